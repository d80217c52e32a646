using VALNEVIK.Huxley.RF.API.Data;
using VALNEVIK.Huxley.Utilities;
using System;
using System.Windows.Data;
using System.Globalization;

namespace VALNEVIK.Huxley.RF.Core.Services.Data
{
    /// <summary>
    /// A currency converter for converting a number in to a string representation of its currency.
    /// If the number is not a valid currency then an appropriate alternatie string representation will be returned.
    /// </summary>
    public class OptionalCurrencyConverter : IBaseConverter
    {
        #region Public Properties

        #region DataType

        /// <summary>
        /// Gets the type of the data that is being converted.
        /// </summary>
        /// <value>The type of the data.</value>
        public DataTypes DataType
        {
            get
            {
                return DataTypes.Currency;
            }
        }


        #endregion 

        #endregion 

        #region Public Methods


        #region Convert

        /// <summary>
        /// Converts to string.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="parameter">The parameter.</param>
        /// <returns></returns>
        public static string Convert(object value, string parameter = null)
        {
            // AsDecimal is an extension on object, so a null value gives no value here and does
            // not throw.
            var v = value.AsDecimal();
            // For a missing or non-numeric value, the parameter itself is shown as the fallback
            // text, and it may be null. Numbers always use two decimal places and are not rounded
            // to an integer.
            return !v.HasValue ? parameter : Huxley.Utilities.Extensions.FormatCurrency(v.Value, false, 2);
        }
        

        /// <summary>
        /// Required implementation for IValueConverter
        /// </summary>
        /// <param name="value"></param>
        /// <param name="targetType"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Convert(value, parameter as string);
        }

        #endregion 

        #region ConvertBack

        /// <summary>
        /// Required implementation for IValueConverter
        /// </summary>
        /// <param name="value"></param>
        /// <param name="targetType"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }

        #endregion 

        #endregion 
    }
}
