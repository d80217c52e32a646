using System;

namespace VALNEVIK.Huxley.Utilities
{
    /// <summary>
    /// Dates and times as the client machine sees them.
    /// </summary>
    public static class DateUtility
    {
        /// <summary>
        /// The local date.
        /// </summary>
        public static DateTime TodayForClient()
        {
            return DateTime.Today;
        }

        /// <summary>
        /// The local date and time.
        /// </summary>
        public static DateTime NowForClient()
        {
            return DateTime.Now;
        }
    }
}
