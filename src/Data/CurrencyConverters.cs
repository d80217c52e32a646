using VALNEVIK.Huxley.RF.API.Core.General;
using VALNEVIK.Huxley.RF.API.Data;
using VALNEVIK.Huxley.Utilities;
using System;
using System.Windows.Data;
using System.Globalization;
using System.Threading;

namespace VALNEVIK.Huxley.RF.Core.Services.Data
{
    /// <summary>
    /// A currency converter base class
    /// </summary>
    public abstract class BaseCurrencyConverter : IBaseConverter
    {
        #region Public Properties

        #region DataType

        /// <summary>
        /// Gets the type of the data that is being converted.
        /// </summary>
        /// <value>The type of the data.</value>
        public virtual DataTypes DataType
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

        public abstract object Convert(object value, Type targetType, object parameter, CultureInfo culture);

        #endregion 

        #region ConvertBack

        public abstract object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture);
        #endregion 

        #endregion 

        #region Public Static Methods

        #region Reset

        /// <summary>
        /// Used when the localisation changes to flush any cached localised values
        /// </summary>
        public static void Reset()
        {
            // This puts back the default delegate and throws away any replacement assigned to
            // HideCurrencySymbolFn. The setting is read again on every call, not cached.
            HideCurrencySymbolFn = () => CompanySettings.Instance.HideCurrencyOnReports;
        }

        #endregion 

        #region HideCurrencySymbolFn

        /// <summary>
        /// Determines whether the currency symbol is hidden on reports.
        /// </summary>
        public static Func<bool> HideCurrencySymbolFn = () => CompanySettings.Instance.HideCurrencyOnReports;

        #endregion 


        #endregion 
    }

    /// <summary>
    /// A currency converter for a <see cref="decimal"/> amount where negative suffixes are made blank
    /// </summary>
    public class BlankCurrencyConverter : BaseCurrencyConverter
    {
        #region Public Static Properties

        #region PostiveNumberSuffix

        /// <summary>
        /// Gets the postive number suffix.
        /// </summary>
        /// <value>The postive number suffix.</value>
        public static string PostiveNumberSuffix
 => "  ";

        #endregion

        #region NegativeNumberSuffix

        /// <summary>
        /// Gets the negative number suffix.
        /// </summary>
        /// <value>The negative number suffix.</value>
        public static string NegativeNumberSuffix
 => "  ";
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
            if (!v.HasValue)
            {
                return string.Empty;
            }

            // Zero shows as blank in the same way a missing value does.
            if (v.Value == 0)
            {
                return string.Empty;
            }


            // Both suffixes are two spaces, so the amounts line up with CrCurrencyConverter
            // columns, where a credit ends in "cr".
            var suffixValue = GetNumberSuffix(v.Value);
            // The "c" format uses the current thread culture, so negatives keep that culture's own
            // sign style, for example a minus sign or brackets.
            var result = (v.Value.ToString("c") + suffixValue);
            return RemoveCurrencySymbol(result);
        }

        #endregion 

        #region GetNumberSuffix

        private static string GetNumberSuffix(decimal amount)
        {
            return amount >= 0 ? PostiveNumberSuffix : NegativeNumberSuffix;
        }

        #endregion 

        #region RemoveCurrencySymbol

        private static string RemoveCurrencySymbol(string result)
        {
            if (BaseCurrencyConverter.HideCurrencySymbolFn())
            {
                // The symbol removed comes from the same culture used to format the amount, so it
                // matches. Every occurrence of the symbol is removed.
                result = result.Replace(Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencySymbol, string.Empty);
            }
            return result;
        }
        #endregion 


        #region Convert

        /// <summary>
        /// Required implementation for IValueConverter
        /// </summary>
        /// <param name="value"></param>
        /// <param name="targetType"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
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
        public override object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }

        #endregion 

        #endregion 
    }

    /// <summary>
    /// A currency converter for converting a <see cref="decimal"/> amount in to a currency amount where negative uses "cr"
    /// </summary>
    public class CrCurrencyConverter : BaseCurrencyConverter
    {
        #region Public Static Properties

        #region PostiveNumberSuffix

        /// <summary>
        /// Gets the postive number suffix.
        /// </summary>
        /// <value>The postive number suffix.</value>
        public static string PostiveNumberSuffix
 => "  ";

        #endregion

        #region NegativeNumberSuffix

        /// <summary>
        /// Gets the negative number suffix.
        /// </summary>
        /// <value>The negative number suffix.</value>
        public static string NegativeNumberSuffix
 => "cr";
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
            if (!v.HasValue)
            {
                return string.Empty;
            }

            // The suffix must be chosen before Abs, because Abs drops the sign.
            var suffixValue = GetNumberSuffix(v.Value);
            // The sign is carried only by the suffix. Under an en-GB culture, -12.5 gives
            // "£12.50cr" and 12.5 gives "£12.50  ". Zero counts as positive.
            v = Math.Abs(v.Value);
            var result = (v.Value.ToString("c") + suffixValue);
            return RemoveCurrencySymbol(result);
        }

        #endregion 

        #region GetNumberSuffix

        private static string GetNumberSuffix(decimal amount)
        {
            return amount >= 0 ? PostiveNumberSuffix : NegativeNumberSuffix;
        }

        #endregion 

        #region RemoveCurrencySymbol

        private static string RemoveCurrencySymbol(string result)
        {
            if (BaseCurrencyConverter.HideCurrencySymbolFn())
            {
                result = result.Replace(Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencySymbol, string.Empty);
            }
            return result;
        }
        #endregion 

        #region Convert

        /// <summary>
        /// Required implementation for IValueConverter
        /// </summary>
        /// <param name="value"></param>
        /// <param name="targetType"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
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
        public override object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }

        #endregion 

        #endregion 
    }

    /// <summary>
    /// A currency converter for converting a <see cref="decimal"/> amount in to a currency amount.
    /// </summary>
    public class CurrencyConverter : IBaseConverter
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
            var v = value.AsDecimal();
            if (!v.HasValue)
            {
                return string.Empty;
            }


            // The parameter may have been passed as an x:string to indicate an explicit number of decimal places.
            // If the parameter was not applied then the default will be used.
            var formatting = DecimalFormatting.ParseParameter(parameter);
            return Huxley.Utilities.Extensions.FormatCurrency(v.Value, formatting.RoundToNearestInteger, formatting.DecimalPlaces);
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
