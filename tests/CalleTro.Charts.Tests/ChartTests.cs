/*
 * Checks that Chart.PixelXPositionToXValue maps pixels linearly: with these arguments, pixel 50
 * gives 0, pixel 450 gives 100, and the midpoint 250 gives 50.
 */
using Xunit;

namespace CalleTro.Charts.Tests
{
    public class ChartTests
    {
        [Fact]
        public void PixelXPositionToXValue_MapsPixelLinearlyFromStartToMaxWidth()
        {
            Assert.Equal(50, Chart.PixelXPositionToXValue(50, 450, 100, 250));
            Assert.Equal(0, Chart.PixelXPositionToXValue(50, 450, 100, 50));
            Assert.Equal(100, Chart.PixelXPositionToXValue(50, 450, 100, 450));
        }
    }
}
