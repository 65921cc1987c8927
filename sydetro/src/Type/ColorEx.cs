/*
 * Wraps a Color so it can be XML-serialized as HTML and RGBA strings, and converts implicitly to
 * and from Color and to Pen. The Color property is excluded from XML; ColorHtml and ColorRGB both
 * read and write it. One Brush and one Pen can be cached. CheckBrush and CheckPen build them only
 * when missing, while CreateBrush and CreatePen dispose the old object and build a new one.
 * Changing Color does not refresh the cached objects.
 */
using System;
using System.Drawing;
using System.Xml.Serialization;

namespace sydetro.Type
{
    [Serializable()]
    public class ColorEx
    {
        private Color m_color;
        [XmlIgnore()]
        public Brush loadedBrush = null;
        [XmlIgnore()]
        public Pen loadedPen = null;

        public ColorEx()
        { }
        public ColorEx(Color color)
        {
            this.m_color = color;
        }
        [XmlIgnore()]
        public Color Color
        {
            get
            {
                return m_color;
            }
            set
            {
                m_color = value;
            }
        }
        public string ColorHtml
        {
            get
            {
                return System.Drawing.ColorTranslator.ToHtml(Color);
            }
            set
            {
                Color = System.Drawing.ColorTranslator.FromHtml(value);
            }
        }

        public string ColorRGB
        {
            get
            {
                // Order is R,G,B,A; for example, opaque red gives "255,0,0,255".
                return Color.R.ToString() + "," + Color.G.ToString() + "," + Color.B.ToString() + "," + Color.A.ToString();
            }
            set
            {
                // Three parts are read as R,G,B with full alpha. With four parts the alpha comes
                // from SP[3] and is passed first to FromArgb. Any other count leaves the color
                // unchanged. Each part is cast to byte, so 256 becomes 0.
                string[] SP = ExtensionString.Split(value, ",");
                if (SP.Length == 3)
                    Color = Color.FromArgb((byte)ExtensionString.ToInteger(SP[0]), (byte)ExtensionString.ToInteger(SP[1]), (byte)ExtensionString.ToInteger(SP[2]));
                else if (SP.Length == 4)
                    Color = Color.FromArgb((byte)ExtensionString.ToInteger(SP[3]), (byte)ExtensionString.ToInteger(SP[0]), (byte)ExtensionString.ToInteger(SP[1]), (byte)ExtensionString.ToInteger(SP[2]));
            }

        }

        /// <summary>
        /// Reads colorEx.Color, so converting a null ColorEx throws.
        /// </summary>
        public static implicit operator Color(ColorEx colorEx)
        {
            return colorEx.Color;
        }
        public static implicit operator ColorEx(Color color)
        {
            return new ColorEx(color);
        }
        /// <summary>
        /// Each conversion allocates a new Pen, separate from loadedPen, which the receiver is
        /// responsible for disposing.
        /// </summary>
        public static implicit operator Pen(ColorEx color)
        {
            return new Pen((Color)color);
        }

        public Int32 ToArgb()
        {
            return Color.ToArgb();
        }


        public void CheckBrush()
        {
            if (loadedBrush == null)
                CreateBrush();
        }
        public void CreateBrush()
        {
            if (loadedBrush != null)
                loadedBrush.Dispose();
            loadedBrush = new SolidBrush(Color);
        }

        public void CheckPen()
        {
            if (loadedPen == null)
                CreatePen();
        }
        public void CreatePen()
        {
            if (loadedPen != null)
                loadedPen.Dispose();
            loadedPen = new Pen(Color);
        }
    }
}
