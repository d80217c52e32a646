using VALNEVIK.Huxley.RF.API.Core.General;
using VALNEVIK.Huxley.RF.API.Data;
using VALNEVIK.Huxley.RF.Resources.Languages;
using System;
using System.Windows.Data;
using System.Globalization;

namespace VALNEVIK.Huxley.RF.Core.Services.Data
{
    /// <summary>
    /// A percentage formatter.
    /// </summary>
    /// <remarks>
    /// Default is two decimal places.
    /// </remarks>
    public class PercentageConverter : IBaseConverter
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
                return DataTypes.Percentage;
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
            var v = value.AsDecimal();
            // Any non-null parameter, even an empty one, switches to one decimal place, and its
            // text is not otherwise used.
            if (parameter != null)
            {
                if (!v.HasValue)
                {
                    // Null gives null. Any other non-numeric value is shown as it is.
                    return value == null ? null : value.ToString();
                }

                // Zero is reported as not available rather than as 0%.
                if (v == 0)
                {
                    return RFStrings.Report_Text_NotAvailable;
                }

                var v1dp = Math.Round(v.Value, 1, MidpointRounding.AwayFromZero);

                // The value is rounded away from zero, so 12.35 becomes 12.4. How many decimals
                // appear depends on the NumberFormatInfo supplied.
                return v1dp.ToString("N", CalculationUtility.GetNumberFormatInfo()) + "%";
            }
            // The value is not multiplied by 100, so 0.5 becomes "0.50%". Without a parameter, a
            // missing value gives null.
            return !v.HasValue ? parameter : v.Value.ToString("#,##0.00") + "%";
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
