/*
 * Keeps one color in both WPF (System.Windows.Media) and Windows Forms (System.Drawing) form. It
 * can be built from ARGB or RGB bytes, from either color type, from another HColors, or from text
 * through iasm.Convert.ToColor. HColor is the value that every getter and converter reads.
 * FormHcolor is filled only by the constructors, so the A, R, G and B setters change HColor alone
 * and leave it behind.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Media;

namespace sydetro.Type
{
    public class HColors
    {
        public System.Windows.Media.Color HColor = new System.Windows.Media.Color();
        public System.Drawing.Color FormHcolor = new System.Drawing.Color();
        /// <summary>
        /// Copies only HColor, so FormHcolor keeps its empty default. ToColor still returns the
        /// copied color because it reads HColor.
        /// </summary>
        public HColors(HColors Color)
        {
            HColor = Color.HColor;
        }
        public HColors(byte _a, byte _r, byte _g, byte _b)
        {
            HColor = System.Windows.Media.Color.FromArgb(_a, _r, _g, _b);
            FormHcolor = System.Drawing.Color.FromArgb(_a, _r, _g, _b);
        }
        /// <summary>
        /// With no alpha byte both forms are fully opaque: HColor gets 255 explicitly, and the
        /// three-argument Drawing FromArgb also sets alpha to 255.
        /// </summary>
        public HColors(byte _r, byte _g, byte _b)
        {
            HColor = System.Windows.Media.Color.FromArgb((byte)255, _r, _g, _b);
            FormHcolor = System.Drawing.Color.FromArgb(_r, _g, _b);
        }
        public HColors(System.Drawing.Color color)
        {
            HColor = System.Windows.Media.Color.FromArgb(color.A, color.R, color.G, color.B);
            FormHcolor = (System.Drawing.Color)color;
        }
		public HColors(System.Windows.Media.Color Color)
        {
			HColor = System.Windows.Media.Color.FromArgb(Color.A, Color.R, Color.G, Color.B);
			FormHcolor =System.Drawing.Color.FromArgb(HColor.A, HColor.R, HColor.G, HColor.B);
		}

        public HColors(string ColorRGBText)
        {
            System.Drawing.Color tmp = iasm.Convert.ToColor(ColorRGBText);
            HColor = System.Windows.Media.Color.FromArgb(tmp.A, tmp.R, tmp.G, tmp.B);
            FormHcolor = tmp;
        }
        /// <summary>
        /// Rebuilds a Drawing color from HColor and passes it to the string-returning overload of
        /// iasm.Convert.ToColor.
        /// </summary>
        public string ToColorString()
        {
            System.Drawing.Color color = System.Drawing.Color.FromArgb(HColor.A, HColor.R, HColor.G, HColor.B);

            return iasm.Convert.ToColor(color);
        }
		public System.Drawing.Color ToColor()
		{
			System.Drawing.Color color = System.Drawing.Color.FromArgb(HColor.A, HColor.R, HColor.G, HColor.B);

			return color;
		}

		public System.Windows.Media.Color ToSystemColor()
        {
            System.Windows.Media.Color color = System.Windows.Media.Color.FromArgb(HColor.A, HColor.R, HColor.G, HColor.B);

            return color;
        }
        public byte A
        {
            get { return HColor.A; }
            // Assigning into HColor.A works because HColor is a field holding a struct; FormHcolor
            // is not updated.
            set { this.HColor.A = value; }
        }
        public byte R
        {
            get { return HColor.R; }
            set { this.HColor.R = value; }
        }
        public byte G
        {
            get { return HColor.G; }
            set { this.HColor.G = value; }
        }
        public byte B
        {
            get { return HColor.B; }
            set { this.HColor.B = value; }
        }
        /// <summary>
        /// Packs the color as A&lt;&lt;24 + R&lt;&lt;16 + G&lt;&lt;8 + B. The parts do not overlap,
        /// so adding them acts like OR. With A of 128 or more the int is negative: A=255, R=16,
        /// G=32, B=48 gives 0xFF102030, read as -15720400.
        /// </summary>
        public int GetColorToHex
        {
            get
            {
                int A_Left = HColor.A << 24;
                int R_Left = HColor.R << 16;
                int G_Left = HColor.G << 8;
                int B_Left = HColor.B;
                int hex = A_Left + R_Left + G_Left + B_Left;
                return hex;
            }
        }

        /// <summary>
        /// Weighted brightness R*0.30 + G*0.59 + B*0.11, cut to an int and used for all three
        /// channels of an opaque color, so alpha is dropped. R=200, G=100, B=50 gives 60 + 59 + 5.5
        /// = 124.5, so the gray is 124. The weights add up to 1, so the result stays within 0 to
        /// 255.
        /// </summary>
        public System.Drawing.Color GetColorGray
        {
            get
            {
                int nR = (int)(HColor.R * 0.30 + HColor.G * 0.59 + HColor.B * 0.11);
                return System.Drawing.Color.FromArgb(nR, nR, nR);
            }
        }
    }
}
