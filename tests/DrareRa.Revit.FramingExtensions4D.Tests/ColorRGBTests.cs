/*
 * Checks HSL-to-RGB conversion on known colours, what happens to an alpha above one, reading hue,
 * saturation and lightness back, and lossless conversion to and from System.Drawing.Color.
 */
using System.Drawing;
using DrareRa.Utilities.ColorUtilities;
using Xunit;

namespace DrareRa.Revit.FramingExtensions4D.Tests
{
    public class ColorRGBTests
    {
        /// <summary>
        /// Hue is a fraction of the circle, so 0.25 is 90 degrees and gives 127.5 rounded to 128
        /// red with full green. Zero saturation at lightness 0.5 gives grey 128.
        /// </summary>
        [Theory]
        [InlineData(0, 1, 0.5, 255, 0, 0)]
        [InlineData(0, 0, 0.5, 128, 128, 128)]
        [InlineData(0.25, 1, 0.5, 128, 255, 0)]
        public void FromHSLGivesTheBytesOfKnownColours(double h, double s, double l, byte r, byte g, byte b)
        {
            var color = ColorRGB.FromHSL(h, s, l);

            Assert.Equal(new[] { r, g, b, (byte)255 }, new[] { color.R, color.G, color.B, color.A });
        }

        [Fact]
        public void FromHSLAHoldsAlphaAtOne()
        {
            // Alpha 2 ends as 255, the same as alpha one.
            Assert.Equal(255, ColorRGB.FromHSLA(0, 1, 0.5, 2).A);
        }

        [Fact]
        public void HueSaturationAndLightnessReadBackAndDrawingColoursKeepAllChannels()
        {
            var red = new ColorRGB(Color.FromArgb(255, 0, 0));
            var original = Color.FromArgb(10, 20, 30, 40);

            // Implicit conversion back to Color; ToArgb compares all four channels, including
            // alpha 10.
            Color back = (ColorRGB)original;

            Assert.Equal(new[] { 0f, 1f, 0.5f }, new[] { red.H, red.S, red.L });
            Assert.Equal(original.ToArgb(), back.ToArgb());
        }
    }
}
