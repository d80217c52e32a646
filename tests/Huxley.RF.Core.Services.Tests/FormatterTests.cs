/*
 * Pins down Formatter's text output: an account number as the type, a hyphen and the number padded
 * to at least four digits, three spaces of indentation per level beyond the first, and short dates
 * in the current thread's culture.
 */
using System;
using System.Globalization;
using System.Threading;
using VALNEVIK.Huxley.RF.Core.Services.Data;
using Xunit;

namespace VALNEVIK.Huxley.RF.Core.Services.Tests
{
    public class FormatterTests
    {
        [Fact]
        public void AccountNumber_PadsTheNumberToFourDigitsWithoutCuttingIt()
        {
            Assert.Equal("2-0045", Formatter.Instance.AccountNumber(2, 45));
            // A number longer than four digits is kept whole.
            Assert.Equal("2-12345", Formatter.Instance.AccountNumber(2, 12345));
        }

        [Fact]
        public void PaddedAccountNumber_AddsThreeSpacesPerLevelBeyondTheFirst()
        {
            Assert.Equal("      2-0045", Formatter.Instance.PaddedAccountNumber(3, "2-0045"));
            // Level 0 is out of range, while level 1 adds no spaces.
            Assert.Throws<ArgumentOutOfRangeException>(() => Formatter.Instance.PaddedAccountNumber(0, "2-0045"));
        }

        [Fact]
        public void ShortDate_FollowsACultureChange()
        {
            // The culture is saved and restored in finally so later tests on the same thread keep
            // their culture.
            var culture = Thread.CurrentThread.CurrentCulture;
            try
            {
                var date = new DateTime(2026, 12, 14);
                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-GB");
                Assert.Equal("14/12/2026", Formatter.Instance.ShortDate(date));
                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                Assert.Equal("12/14/2026", Formatter.Instance.ShortDate(date));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }
    }
}
