using System.Globalization;

namespace VALNEVIK.Huxley.RF.API.Core.General
{
    /// <summary>
    /// Number settings for calculations and their display.
    /// </summary>
    public static class CalculationUtility
    {
        /// <summary>
        /// The current culture's number format.
        /// </summary>
        public static NumberFormatInfo GetNumberFormatInfo()
        {
            return CultureInfo.CurrentCulture.NumberFormat;
        }
    }
}
