using VALNEVIK.Huxley.RF.API.Data;
using VALNEVIK.Huxley.Utilities;
using System;
using System.Windows.Data;
using System.Globalization;

namespace VALNEVIK.Huxley.RF.Core.Services.Data
{
    /// <summary>
    /// A date converter for converting a <see cref="DateTime"/> amount in to a date format.
    /// </summary>
    public class DateConverter : IBaseConverter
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
                return DataTypes.Date;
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
            // Strings are parsed with the current culture. Anything that cannot be parsed,
            // including null, gives null.
            var v = value.AsDateTime();
            return !v.HasValue ? null : Formatter.Instance.ShortDate(v.Value);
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
