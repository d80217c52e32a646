/*
 * Tests DecimalFormatting.ParseParameter and the AsDecimal, IsWholeNumber and AsDateTime
 * extensions, which give null for text they cannot read, as "abc" and "x" show.
 */
using System;
using VALNEVIK.Huxley.RF.Core.Services.Data;
using Xunit;

namespace VALNEVIK.Huxley.RF.Core.Services.Tests
{
    public class ObjectCoercionTests
    {
        [Fact]
        public void ParseParameter_ReadsRoundingAndDecimalPlaces()
        {
            // "T" turns rounding on and keeps the default of two decimal places, "0" sets zero
            // places with no rounding, and null falls back to two places.
            var rounded = DecimalFormatting.ParseParameter("T");
            Assert.True(rounded.RoundToNearestInteger);
            Assert.Equal(2, rounded.DecimalPlaces);

            var none = DecimalFormatting.ParseParameter("0");
            Assert.False(none.RoundToNearestInteger);
            Assert.Equal(0, none.DecimalPlaces);

            Assert.Equal(2, DecimalFormatting.ParseParameter(null).DecimalPlaces);
        }

        [Fact]
        public void AsDecimal_TakesDoublesAndRejectsText()
        {
            Assert.Null("abc".AsDecimal());
            Assert.Equal(2.5m, 2.5d.AsDecimal());
        }

        [Fact]
        public void IsWholeNumber_IsFalseForAFraction()
        {
            Assert.False(2.5m.IsWholeNumber());
            Assert.True(3m.IsWholeNumber());
        }

        [Fact]
        public void AsDateTime_ParsesDateTextAndRejectsOtherText()
        {
            // A date string with no time parses to midnight of that day.
            Assert.Equal(new DateTime(2024, 3, 15), "2024-03-15".AsDateTime());
            Assert.Null("x".AsDateTime());
        }
    }
}
