using VALNEVIK.Huxley.RF.API.Data;
using VALNEVIK.Huxley.Utilities;
using System;
using System.Windows.Data;
using System.Globalization;

namespace VALNEVIK.Huxley.RF.Core.Services.Data
{
    /// <summary>
    /// A <see cref="DateTime"/> converter for converting a date in to a string indicating it is overdue
    /// </summary>
    public class OverdueConverter : IBaseConverter
    {
        #region Public Const Fields

        /// <summary>
        /// A flag to indicate that AR Invoice is overdue
        /// </summary>
        public const string Flag = "*";

        #endregion 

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
            var v = value.AsDateTime();
            if (!v.HasValue)
            {
                return null;
            }

            // Only the date part is compared, so a value due today or later is not overdue and
            // shows nothing.
            if (v.Value.Date >= DateUtility.TodayForClient())
            {
                return null;
            }

            // Only overdue dates are shown, each with Flag added. For example, a past date shows
            // as its short date followed by "*".
            return Formatter.Instance.ShortDate(v.Value) + Flag;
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
