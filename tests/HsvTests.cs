/*
 * Checks that HSV to RGB conversion hits a pure colour and that FromRgb recovers hue and
 * saturation.
 */
using ColorConvert;
using Xunit;

public class HsvTests
{
    [Fact]
    public void APickedColourShowsAtThePointItWasPickedFrom()
    {
        byte red, green, blue;
        Hsv.ToRgb(120, 1, 1, out red, out green, out blue);
        Assert.Equal(new byte[] { 0, 255, 0 }, new[] { red, green, blue });
        for (int hue = 0; hue < 360; hue += 15)
        {
            Hsv.ToRgb(hue, 0.5, 1, out red, out green, out blue);
            double h, s, v;
            Hsv.FromRgb(red, green, blue, out h, out s, out v);
            // One degree either way allows for byte rounding in the RGB step.
            Assert.InRange(h, hue - 1, hue + 1);
            Assert.InRange(s, 0.49, 0.51);
        }
    }
}
