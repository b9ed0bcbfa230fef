/*
 * Holds a color as four public byte channels and converts it to and from System.Drawing.Color. The
 * implicit conversion to Color also serves the H, S and L properties. FromHSLA turns hue,
 * saturation and lightness, each on a 0 to 1 scale, plus alpha into channel bytes. H divides the
 * hue in degrees by 360, so both directions use the same scale. The fields are mutable and
 * unvalidated, so any byte combination is allowed.
 */
using W = System.Windows;
using D = System.Drawing;

namespace DrareRa.Utilities.ColorUtilities
{
    public class ColorRGB
    {
        public byte R;

        public byte G;

        public byte B;

        public byte A;

        /// <summary>
        /// A new instance with no arguments is opaque white: every channel, alpha included, starts
        /// at 255.
        /// </summary>
        public ColorRGB()
        {
            R = 255;
            G = 255;
            B = 255;
            A = 255;
        }

        public ColorRGB(D.Color value)
        {
            this.R = value.R;
            this.G = value.G;
            this.B = value.B;
            this.A = value.A;
        }

        /// <summary>
        /// Alpha goes first because Color.FromArgb takes alpha, red, green and blue in that order;
        /// the reverse conversion is explicit and copies the same four bytes.
        /// </summary>
        public static implicit operator System.Drawing.Color(ColorRGB rgb)
        {
            return System.Drawing.Color.FromArgb(rgb.A, rgb.R, rgb.G, rgb.B);
        }

        public static explicit operator ColorRGB(System.Drawing.Color c)
        {
            return new ColorRGB(c);
        }

        public static ColorRGB FromHSL(double H, double S, double L)
        {
            return FromHSLA(H, S, L, 1D);
        }

        public static ColorRGB FromHSLA(double H, double S, double L, double A)
        {
            // Only alpha above 1 is clamped; H, S, L and a negative alpha are used as given, and
            // Convert.ToByte throws OverflowException when a scaled channel rounds outside 0 to
            // 255.
            if (A > 1D)
            {
                A = 1D;
            }

            double r;
            double g;
            double b;
            double temp1;
            double temp2;
            // temp1 becomes the largest channel and temp2, set below as 2L minus temp1, the
            // smallest; for L = 0.5 and S = 1 that gives temp1 = 1 and temp2 = 0.
            if (L <= 0.5D)
            {
                temp1 = L * (1D + S);
            }
            else
            {
                temp1 = L + S - L * S;
            }

            temp2 = L + L - temp1;
            r = L;
            g = L;
            b = L;
            // When temp1 is zero, as for L = 0, all three channels keep the gray value L, which
            // also avoids the division by temp1.
            if (temp1 > 0D)
            {
                double n = (temp1 - temp2) / temp1;
                // Scaling hue by 6 splits the circle into six sectors: i picks the sector and
                // sextant is the fraction within it, so temp3 rises and temp4 falls linearly
                // between temp2 and temp1. With H = 1/3, S = 1 and L = 0.5, i is 2 and sextant is
                // 0, giving r = 0, g = 1, b = 0, pure green. H = 1 wraps to sector 0 through i %
                // 6; a negative H gives a negative remainder that matches no case, leaving the
                // gray value.
                H *= 6D;
                int i = (int)H;
                double sextant = H - i;
                double mid_temp = temp1 * n * sextant;
                double temp3 = temp2 + mid_temp;
                double temp4 = temp1 - mid_temp;
                switch (i % 6)
                {
                    case 0:
                        {
                            r = temp1;
                            g = temp3;
                            b = temp2;
                            break;
                        }

                    case 1:
                        {
                            r = temp4;
                            g = temp1;
                            b = temp2;
                            break;
                        }

                    case 2:
                        {
                            r = temp2;
                            g = temp1;
                            b = temp3;
                            break;
                        }

                    case 3:
                        {
                            r = temp2;
                            g = temp4;
                            b = temp1;
                            break;
                        }

                    case 4:
                        {
                            r = temp3;
                            g = temp2;
                            b = temp1;
                            break;
                        }

                    case 5:
                        {
                            r = temp1;
                            g = temp2;
                            b = temp4;
                            break;
                        }
                }
            }

            // Convert.ToByte rounds each scaled value to the nearest byte, and halves go to the
            // even number.
            ColorRGB result = new ColorRGB
            {
                R = System.Convert.ToByte(r * 255D),
                G = System.Convert.ToByte(g * 255D),
                B = System.Convert.ToByte(b * 255D),
                A = System.Convert.ToByte(A * 255D)
            };
            return result;
        }

        public float H
        {
            get
            {
                // GetHue returns degrees from 0 to 360, so dividing by 360 matches the 0 to 1 hue
                // that FromHSL expects; S and L below come straight from GetSaturation and
                // GetBrightness on the same 0 to 1 scale.
                return ((D.Color)this).GetHue() / 360.0f;
            }
        }

        public float S
        {
            get
            {
                return ((D.Color)this).GetSaturation();
            }
        }

        public float L
        {
            get
            {
                return ((D.Color)this).GetBrightness();
            }
        }
    }
}
