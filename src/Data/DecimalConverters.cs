using VALNEVIK.Huxley.RF.API.Data;
using System;
using System.Windows.Data;
using System.Globalization;

namespace VALNEVIK.Huxley.RF.Core.Services.Data
{
    #region DecimalFormatting

    public class DecimalFormatting
    {
        #region Public Static Methods

        #region ParseParameter


        /// <summary>
        /// Parses a value that was passed in to a <see cref="DecimalFormatting"/> structure.
        /// </summary>
        /// <param name="parameter">The parameter to parse and map.</param>
        /// <returns>A <see cref="DecimalFormatting"/> representing the parsed parameter or defaults if the parameter was null or in an incorrect format.</returns>
        public static DecimalFormatting ParseParameter(object parameter)
        {
            return Parse(parameter as string);
        }

        #endregion 

        #region Parse

        private static DecimalFormatting Parse(string parameter)
        {
            // Only the exact text "T" turns on rounding. AsInteger("T") fails, so the places then
            // fall back to 2.
            var roundToInteger = parameter == "T";
            // A null or non-numeric parameter means two places, and "0" means none. Negative
            // numbers are not rejected here.
            int decimalPlaces = parameter.AsInteger() ?? 2;
            return new DecimalFormatting { RoundToNearestInteger = roundToInteger, DecimalPlaces = decimalPlaces };
        }

        #endregion 

        #endregion 

        #region Public Fields

        /// <summary>
        /// The number of decimal places to be displayed.
        /// </summary>
        public int DecimalPlaces;

        /// <summary>
        /// A flag to indicate whether the number should be rounded to the nearest integer.
        /// </summary>
        public bool RoundToNearestInteger;
        #endregion

    }

    #endregion 

    #region ObjectCoercion

    /// <summary>
    /// Extension methods to self cast an object of the specified type or return the matching null value.
    /// </summary>
    public static class ObjectCoercion
    {
        #region Public Static Methods

        #region AsDateTime

        /// <summary>
        /// Attempts to cast the specified object as a DateTime
        /// </summary>
        /// <param name="obj">The object to attempt to cast as DateTime</param>
        /// <returns></returns>
        public static DateTime? AsDateTime(this object obj)
        {
            if (obj == null)
            {
                return null;
            }

            if (obj is DateTime)
            {
                return (DateTime)obj;
            }

            DateTime parsed;
            // Non-DateTime values go through their string form and are parsed with the current
            // culture.
            return DateTime.TryParse(obj.ToString(), out parsed) ? parsed : (DateTime?)null;
        }

        #endregion 

        #region AsDecimal

        /// <summary>
        /// Attempts to cast the specified object as a Decimal
        /// </summary>
        /// <param name="obj">The object to attempt to cast as Decimal</param>
        /// <returns></returns>
        public static decimal? AsDecimal(this object obj)
        {
            if (obj == null)
            {
                return null;
            }

            if (obj is decimal)
            {
                return (decimal)obj;
            }

            if (obj is double)
            {
                // Casting a double that is NaN, infinite or outside the decimal range throws an
                // OverflowException.
                return (decimal)(double)obj;
            }

            decimal parsed;
            // Other types, such as int or string, go through ToString and are parsed with the
            // current culture. Text like "abc" gives null.
            return decimal.TryParse(obj.ToString(), out parsed) ? parsed : (decimal?)null;
        }

        #endregion 

        #region AsInteger

        /// <summary>
        /// Attempts to cast the specified object as an Integer.
        /// </summary>
        /// <param name="obj">The object to attempt to cast as Integer</param>
        /// <returns></returns>
        public static int? AsInteger(this object obj)
        {
            if (obj == null)
            {
                return null;
            }

            if (obj is int)
            {
                return (int)obj;
            }

            int parsed;
            return int.TryParse(obj.ToString(), out parsed) ? parsed : (int?)null;
        }

        #endregion 

        #region IsWholeNumber

        /// <summary>
        /// Determines if a given decimal value is a whole number (ie has no fractional part
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static bool IsWholeNumber(this decimal value)
        {
            // The cast to long truncates, so 2.5 becomes 2 and leaves -0.5, which is not a whole
            // number. Values outside the long range throw an OverflowException.
            return (decimal)(long)value - value == 0;
        }
        


        #endregion 

        #endregion 

    }

    #endregion 

    /// <summary>
    /// A decimal to string formatter
    /// </summary>
    public class DecimalConverter : IBaseConverter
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
        /// Converts the decimal to a string.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public static string Convert(object value, string parameter = null)
        {
            var v = value.AsDecimal();
            // The value always gets two places with group separators, so 1234.5 becomes
            // "1,234.50". A missing value shows the parameter, or empty text when the parameter is
            // null.
            return !v.HasValue ? (parameter ?? string.Empty) : v.Value.ToString("#,##0.00");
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
