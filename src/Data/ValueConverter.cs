using VALNEVIK.Huxley.RF.API.Data;
using System;
using System.Windows.Data;
using System.Globalization;

namespace VALNEVIK.Huxley.RF.Core.Services.Data
{
    /// <summary>
    /// An value converter
    /// </summary>
    public class ValueConverter : IBaseConverter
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
                return DataTypes.Default;
            }
        }
        #endregion 

        #endregion 

        #region Public Methods

        #region Convert

        /// <summary>
        /// Converts the number to a string.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public static string Convert(object value, string parameter = null)
        {
            
            // Null is returned only when there is no format. With a format, a null value is passed
            // to string.Format as it is.
            if (string.IsNullOrEmpty(parameter) && value == null)
            {
                return null;
            }

            if (string.IsNullOrEmpty(parameter))
            {
                return value.ToString();
            }

            // The parameter is a composite format, such as "{0:N0}". A format that refers to {1}
            // or higher throws a FormatException.
            return string.Format(parameter, value);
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
