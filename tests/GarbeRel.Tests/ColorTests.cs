/*
 * Tests the plug-in's Color conversions between colour names, "r,g,b" text, the 0xRRGGBB number
 * and the OLE number 0xBBGGRR, each way round.
 */
using Xunit;

namespace GarbeRel.Tests
{
    public class ColorTests
    {
        [Fact]
        public void NamesAndRgbText_ConvertBothWays()
        {
            Assert.Equal(0xFF00FFu, Color.FromColorName("Magenta").ColorNumber);
            Assert.Equal("Cyan", new Color(0x00FFFF).ToString());
            Color rgb = Color.FromColorName("51,102,153");
            Assert.Equal(0x336699u, rgb.ColorNumber);
            Assert.Equal("51,102,153", rgb.ToString());
            Assert.Equal(new Color(51, 102, 153), new Color(0x336699));
        }

        [Fact]
        public void OleColours_SwapTheByteOrderBothWays()
        {
            // OLE 0x996633 reads as red 0x33, green 0x66 and blue 0x99, so ColorNumber would be
            // 0x336699.
            Color color = Color.FromOleColorNumber(0x996633);
            Assert.Equal(new byte[] { 0x33, 0x66, 0x99 }, new[] { color.Red, color.Green, color.Blue });
            Assert.Equal(0x996633u, color.ToOleColor());
        }

        [Theory]
        [InlineData("Gris")]
        [InlineData("1,2")]
        [InlineData("1,2,256")]
        public void BadText_GivesNull(string text)
        {
            Assert.Null(Color.FromColorName(text));
        }
    }
}
