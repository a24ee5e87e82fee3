/*
 * Represents a color through abstract RGBA accessors and a shared perceptual distance. SKRgbaColor
 * stores the four 0–255 components, which are set directly or parsed from hex through
 * SKUtils.HexToRgba255, and formats them back as hex.
 */
using System;

namespace TaltaDex
{
    public abstract class SKColor
    {
        public abstract void RgbaComponents(out int red, out int green, out int blu, out int alpha);
        public abstract string HexRepresentation();

        public SKColor()
        {}

        public SKColor(string hexColor)
        {}

        /// <summary>
        /// Distances between color with rgb color space
        /// http://www.compuphase.com/cmetric.htm
        /// </summary>
        /// <param name="otherColor"></param>
        public double DistanceFromColor(SKColor otherColor)
        {
            int r1,g1,b1,a1;
            RgbaComponents(out r1,out g1,out b1, out a1);

            int r2, g2, b2, a2;
            otherColor.RgbaComponents(out r2, out g2, out b2, out a2);

            // Weighted Euclidean distance that ignores alpha; the red and blue weights shift with
            // the mean red. Black against white gives rmean 127 and a sum of 162308 + 260100 +
            // 162562, so about 764.8.
            long rmean = (r1 + r2) / 2;
            long r = r1 - r2;
            long g = g1 - g2;
            long b = b1 - b2;
            return Math.Sqrt((((512 + rmean) * r * r) >> 8) + 4 * g * g + (((767 - rmean) * b * b) >> 8));
        }
    }

    public class SKRgbaColor : SKColor
    {
        protected int r = 0;
        protected int g = 0;
        protected int b = 0;
        /// <summary>
        /// Components default to opaque black.
        /// </summary>
        protected int a = 255;
        
        public SKRgbaColor()
        {}

        public SKRgbaColor(int red, int green, int blu, int alpha)
        {
            r = red;
            g = green;
            b = blu;
            a = alpha;
        }

        public SKRgbaColor(string hexColor)
        {
            SKUtils.HexToRgba255(hexColor, out r, out g, out b, out a);
        }

        public static SKRgbaColor FromArgbComponents(int red, int green, int blu, int alpha)
        {
            return new SKRgbaColor(red, green, blu, alpha);
        }

        public static SKRgbaColor FromHexString(string hexColor)
        {
            return new SKRgbaColor(hexColor);
        }

        public override void RgbaComponents(out int red, out int green, out int blu, out int alpha)
        {
            red = r;
            green = g;
            blu = b;
            alpha = a;
        }

        public override string HexRepresentation()
        {
            // Opaque colors print as #RRGGBB and others as #RRGGBBAA, with two uppercase hex
            // digits per component in the 0–255 range. For example, (255,136,0,128) gives
            // "#FF880080".
            if(a == 255)
                return string.Format("#{0:X2}{1:X2}{2:X2}", r, g, b);

            return string.Format("#{0:X2}{1:X2}{2:X2}{3:X2}", r, g, b, a);
        }

    }
}
