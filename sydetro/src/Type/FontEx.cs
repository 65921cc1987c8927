/*
 * Describes a font by family, size and style for XML storage and caches one Font built from them.
 * CheckFont builds only when nothing is cached. CreateFont disposes the old Font, replaces an
 * empty family and a non-positive size with the defaults, and builds a new one. Converting to Font
 * returns the cached object, which stays null until one of these runs.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Xml.Serialization;

namespace sydetro.Type
{
    public class FontEx
    {
        public string FamilyName = "돋움";
        public float emSize = 9;
        public FontStyle Style;
        [XmlIgnore()]
        public Font loadedFont = null;

        public FontEx()
        { }
        /// <summary>
        /// The family, size and style fields keep their defaults here, so a later CreateFont
        /// rebuilds from those values rather than from the wrapped font.
        /// </summary>
        public FontEx(Font m_loadedFont)
        {
            loadedFont = m_loadedFont;
        }
        public FontEx(string m_FamilyName, float m_emSize, FontStyle m_Style)
        {
            FamilyName = m_FamilyName;
            emSize = m_emSize;
            Style = m_Style;
        }

        public void CheckFont()
        {
            if (loadedFont == null)
                CreateFont();
        }
        public void CreateFont()
        {
            if (loadedFont != null)
                loadedFont.Dispose();
            if (FamilyName == "")
                FamilyName = "돋움";
            if (emSize <= 0)
                emSize = 9;
            loadedFont = new Font(FamilyName, emSize, Style);
        }
        public static implicit operator Font(FontEx fontEx)
        {
            return fontEx.loadedFont;
        }
        public static implicit operator FontEx(Font font)
        {
            return new FontEx(font);
        }
        public FontEx Multify(float m)
        {
            // Factors 0 and 1 return this same instance. Otherwise a new FontEx is returned with
            // no Font built yet; for example, 9 × 1.5 gives size 13.5.
            if (m == 0 || m == 1) return this;

            return new FontEx(this.FamilyName, emSize * m, this.Style);
        }
    }
}
