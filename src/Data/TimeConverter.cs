using VALNEVIK.Huxley.RF.API.Data;
using VALNEVIK.Huxley.Utilities;
using System;
using System.Windows.Data;
using System.Globalization;

namespace VALNEVIK.Huxley.RF.Core.Services.Data
{
    /// <summary>
    /// A time converter for converting a date in to a time 
    /// </summary>
    public class TimeConverter : IBaseConverter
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
                return DataTypes.Time;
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
            // Current timer counter is stored as an integer representing the number of minutes from midnight of the current day. 
            // Given this fact, we reconstruct the time by forming a timespan and applying it to the current day.
            var v = value.AsInteger();
            if (!v.HasValue)
            {
                return null;
            }

            // The value is the number of minutes since midnight, so 570 becomes 09:30. Only Hours
            // and Minutes are used later, so 1500 minutes wraps round to 01:00.
            var timespan = new TimeSpan(0, v.Value, 0);
            var now = DateUtility.NowForClient();
            // Today's client date is used only to build a DateTime. A negative minute count gives
            // negative hours here, and the constructor throws.
            var time = new DateTime(now.Year, now.Month, now.Day, timespan.Hours, timespan.Minutes, 0, DateTimeKind.Unspecified);

            return Formatter.Instance.ShortTime(time);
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
