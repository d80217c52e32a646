/*
 * A lazily created singleton that formats dates and times using the current culture's short
 * patterns, and builds account numbers as a type code and zero-padded number, optionally indented
 * by level. While AutoRefresh is on, culture data and patterns are re-read on every call.
 */
using System;
using System.Globalization;
using VALNEVIK.Huxley.API.Entities;

namespace VALNEVIK.Huxley.RF.Core.Services.Data
{
    public class Formatter
    {
        public bool AutoRefresh { get; set; }

        public CultureInfo Locale
        {
            get
            {
                // ClearCachedData makes the culture re-read system settings, so a change of
                // regional format takes effect without a restart.
                if (AutoRefresh) CultureInfo.CurrentCulture.ClearCachedData();
                return CultureInfo.CurrentCulture;
            }
        }

        /// <summary>
        /// Read again on each access while AutoRefresh is on; otherwise cached on first use, so
        /// later culture changes do not reach this pattern.
        /// </summary>
        public string ShortDatePattern { get { return (AutoRefresh ? null : _shortDatePattern) ??
                (_shortDatePattern = Locale.DateTimeFormat.ShortDatePattern); } }

        /// <summary>
        /// Cached or re-read by the same rule as ShortDatePattern.
        /// </summary>
        public string ShortTimePattern { get { return (AutoRefresh ? null : _shortTimePattern) ??
                (_shortTimePattern = Locale.DateTimeFormat.ShortTimePattern); } }

        public string ShortDateTimePattern { get { return ShortDatePattern + " " + ShortTimePattern; } }

        private string _shortDatePattern;
        private string _shortTimePattern;

        /// <summary>
        /// AutoRefresh starts on, so nothing is cached until a caller turns it off.
        /// </summary>
        private Formatter()
        {
            AutoRefresh = true;
        }

        private static Formatter _Instance;
        /// <summary>
        /// Created on first access and reused after that.
        /// </summary>
        public static Formatter Instance { get { return _Instance ?? (_Instance = new Formatter()); } }
        
        public string ShortDateTime(DateTime date)
        {
            return date.ToString(ShortDateTimePattern);
        }

        public string ShortDate(DateTime date)
        {
            return date.ToString(ShortDatePattern);
        }

        public string ShortTime(DateTime date)
        {
            return date.ToString(ShortTimePattern);
        }

        public string AccountNumber(int type, int accountNo)
        {
            return AccountNumber((AccountType)type, accountNo);
        }

        public string AccountNumber(short type, int accountNo)
        {
            return AccountNumber((AccountType)type, accountNo);
        }

        public string AccountNumber(AccountType type, int accountNo)
        {
            // The enum's numeric value comes first, then the number padded to four digits: type 2
            // with number 15 gives "2-0015". Longer numbers are not cut, so 123456 stays whole.
            return (int) type + "-" + accountNo.ToString().PadLeft(4, '0');
        }

        private string PaddedText(int level, string text)
        {
            // Three spaces per level above one: level 1 adds none, level 3 adds six. Level 0 or
            // below gives a negative count, and the string constructor throws
            // ArgumentOutOfRangeException.
            return new string(' ', (3 * (level - 1))) + text;
        }

        public string PaddedAccountNumber(int level, AccountType type, int accountNo)
        {
            return PaddedAccountNumber(level, AccountNumber(type, accountNo));
        }

        public string PaddedAccountNumber(int level, string formattedAccountNumber)
        {
            return PaddedText(level,formattedAccountNumber);
        }
    }
}
