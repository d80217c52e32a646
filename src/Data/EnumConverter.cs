using VALNEVIK.Huxley.RF.API.Data;
using VALNEVIK.Huxley.RF.Resources.Utilities;
using VALNEVIK.Huxley.RF.Resources.Languages;
using System;
using System.Windows.Data;
using System.Globalization;

namespace VALNEVIK.Huxley.RF.Core.Services.Data
{
    /// <summary>
    ///   An enumerated type converter 
    /// </summary>
    public class EnumConverter : IBaseConverter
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
        /// Converts to string.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="parameter">The parameter.</param>
        /// <returns></returns>
        public static string Convert(object value, string parameter = null)
        {
            // Any value that is not an enum, including null, gives null and not an empty string.
            var enumVal = value as Enum;
            if (enumVal == null)
            {
                return null;
            }

            // The localised text comes first. When it is empty, the enum member name is used
            // instead.
            string text = enumVal.GetRFLocalisedText();
            if (string.IsNullOrEmpty(text))
            {
                text = value.ToString();
            }

            // The parameter is a composite format with {0} as the text. For example, "({0})" with
            // "Paid" gives "(Paid)". A format that refers to {1} or higher throws a
            // FormatException.
            return string.IsNullOrEmpty(parameter) ? text : string.Format(parameter, text);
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
