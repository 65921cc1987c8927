/*
 * Drawing settings for a tab: fonts and colors for the selected and unselected states, two images,
 * an alpha value defaulting to 100, and a free Tag.
 */
using System.Drawing;

namespace sydetro.Type
{
    public class TabImage
    {
        public Font SelFont = null;
        public Color SelColor;
        public Font DisSelFont = null;
        public Color DisSelColor;

        public Image Trans;
        public Image TransGray;
        public int Alpha = 100;
        public object Tag = null;
    }
}
