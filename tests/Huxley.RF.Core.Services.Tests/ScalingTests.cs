/*
 * Checks Scaling: percentages outside 10 to 300 are clamped to that range, and Scale divides a
 * page size by the percentage, so 200 % turns 800 x 600 into 400 x 300.
 */
using System.Windows;
using VALNEVIK.Huxley.RF.Core.Services.Documents;
using Xunit;

namespace VALNEVIK.Huxley.RF.Core.Services.Tests
{
    public class ScalingTests
    {
        [Fact]
        public void Percentages_AreClampedToTenToThreeHundred()
        {
            var scaling = new Scaling(5, 500);

            Assert.Equal(10, scaling.WidthPercentage);
            Assert.Equal(300, scaling.HeightPercentage);
        }

        [Fact]
        public void Scale_DividesThePageSizeByThePercentage()
        {
            Assert.Equal(new Size(400, 300), new Scaling(200).Scale(new Size(800, 600)));
        }
    }
}
