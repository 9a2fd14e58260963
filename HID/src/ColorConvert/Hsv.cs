using System;

namespace ColorConvert
{
    /// <summary>
    /// HSV and RGB: hue 0 to 360, saturation and value 0 to 1, channels 0 to 255.
    /// </summary>
    public static class Hsv
    {
        public static void ToRgb(double hue, double saturation, double value, out byte red, out byte green, out byte blue)
        {
            // C# remainder keeps the sign of hue, so adding 360 and reducing again brings negative
            // hues into range. For example, -30 gives 330, so h is 5.5 and sector is 5.
            double h = ((hue % 360) + 360) % 360 / 60;
            int sector = (int)Math.Floor(h);
            double f = h - sector;
            double p = value * (1 - saturation);
            double q = value * (1 - saturation * f);
            double t = value * (1 - saturation * (1 - f));
            double r, g, b;
            switch (sector)
            {
                case 0: r = value; g = t; b = p; break;
                case 1: r = q; g = value; b = p; break;
                case 2: r = p; g = value; b = t; break;
                case 3: r = p; g = q; b = value; break;
                case 4: r = t; g = p; b = value; break;
                default: r = value; g = p; b = q; break;
            }
            red = (byte)Math.Round(r * 255);
            green = (byte)Math.Round(g * 255);
            blue = (byte)Math.Round(b * 255);
        }

        public static void FromRgb(byte red, byte green, byte blue, out double hue, out double saturation, out double value)
        {
            int max = Math.Max(red, Math.Max(green, blue));
            int min = Math.Min(red, Math.Min(green, blue));
            double delta = max - min;
            value = max / 255.0;
            // Black has max 0, so saturation is set to 0 instead of dividing by zero.
            saturation = max == 0 ? 0 : delta / max;
            if (delta == 0)
            {
                hue = 0;
            }
            else if (max == red)
            {
                hue = 60 * ((green - blue) / delta);
            }
            else if (max == green)
            {
                hue = 60 * ((blue - red) / delta + 2);
            }
            else
            {
                hue = 60 * ((red - green) / delta + 4);
            }
            // Only the red branch can go negative, when blue exceeds green. For example, red 255,
            // green 0 and blue 51 give -12, stored as 348.
            if (hue < 0)
            {
                hue += 360;
            }
        }
    }
}
