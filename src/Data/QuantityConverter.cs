using VALNEVIK.Huxley.RF.API.Data;
using System;
using System.Windows.Data;
using System.Globalization;

namespace VALNEVIK.Huxley.RF.Core.Services.Data
{
    /// <summary>
    /// A quantity converter that converts a <see cref="decimal"/> to a whole number formatted as a quantity if it does not have any fractional with  x, xx fractional has x decimal places
    /// </summary>
    public class QuantityConverter : IBaseConverter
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
                return DataTypes.Decimal;
            }
        }


        #endregion 

        #endregion 

        #region Public Methods

        #region Convert

        /// <summary>
        /// Converts to quantity to number.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="parameter">The parameter.</param>
        /// <returns></returns>
        public static string Convert(object value, string parameter = null)
        {
            var v = value.AsDecimal();
            if (!v.HasValue)
            {
                // A missing or non-numeric value shows the parameter, which may be null.
                return parameter;
            }
            if (!v.Value.IsWholeNumber())
            {
                // Fractional values keep up to six places with no group separator. For example,
                // 2.5 becomes "2.5", and 1.2345678 is rounded to "1.234568".
                return string.Format("{0:0.0#####}", v);
            }

            // Whole values get group separators and no decimals, so 1234 becomes "1,234".
            return string.Format("{0:#,0}", (long)v.Value);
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
