using System;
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
            Assert.Equal("2-12345", Formatter.Instance.AccountNumber(2, 12345));
        }

        [Fact]
        public void PaddedAccountNumber_AddsThreeSpacesPerLevelBeyondTheFirst()
        {
            Assert.Equal("      2-0045", Formatter.Instance.PaddedAccountNumber(3, "2-0045"));
            Assert.Throws<ArgumentOutOfRangeException>(() => Formatter.Instance.PaddedAccountNumber(0, "2-0045"));
        }
    }
}
