using System;
using System.Globalization;

namespace VALNEVIK.Huxley.Utilities
{
    /// <summary>
    /// Formatting extensions.
    /// </summary>
    public static class Extensions
    {
        /// <summary>
        /// Formats the amount in the current culture's currency format with the given number of
        /// decimal places, rounding it to a whole number first (midpoint away from zero) when asked.
        /// </summary>
        public static string FormatCurrency(this decimal value, bool roundToNearestInteger, int decimalPlaces)
        {
            var amount = roundToNearestInteger ? Math.Round(value, MidpointRounding.AwayFromZero) : value;
            return amount.ToString("C" + decimalPlaces, CultureInfo.CurrentCulture);
        }
    }
}
