/*
 * Describes a whole user-designed screen: menu identity and descriptions, a screen size defaulting
 * to 1152 by 864, border and background settings, an optional background bitmap, and the list of
 * ScreenSpecItem entries placed on it. The bitmap travels through XML as a byte array under the
 * "Picture" element, with the same converter-based conversion that ScreenSpecItem uses.
 */
using sydetro;

using System.IO;
using System.Drawing;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace sydetro.Type
{
    /// <summary>
    /// 화면 사용자설계 Class
    /// </summary>
    [System.Serializable()]
    public class UIScreenSpec
    {
        [System.Xml.Serialization.XmlIgnore()]
        public System.Drawing.Bitmap BgImage
        {
            get
            {
                return _BgImage;
            }
            set
            {
                _BgImage = value;
            }
        }
        [System.Xml.Serialization.XmlElement("Picture")]
        public byte[] BgImageByteArray
        {
            get
            {
                if (_BgImage != null)
                {
                    TypeConverter tc = TypeDescriptor.GetConverter(_BgImage.GetType());
                    return ((byte[])tc.ConvertTo(_BgImage, typeof(byte[])));
                }
                else
                    return null;
            }
            set
            {
                // The stream stays open because the Bitmap keeps reading from it, and a null array
                // clears the image.
                if (value != null)
                    _BgImage = new Bitmap(new MemoryStream(value));
                else
                    _BgImage = null;
            }
        }
        public string MenuID = "";
        public string MenuName = "";
        public string MenuDesc = "";
        public string UiScreenDesc = "";
        public int UIWidth = 1152;
        public int UIHeight = 864;
        public int BorderSize = 1;
        public ColorStruct BorderColor = new ColorStruct(System.Drawing.Color.Black);
        public ColorStruct BgColor = new ColorStruct(System.Drawing.Color.White);
        /// <summary>
        /// Background transparency defaults to false for the screen.
        /// </summary>
        public bool isBgTrans = false;
        private System.Drawing.Bitmap _BgImage = null;
        /// <summary>
        /// Items are serialized together with the screen, so each one's own Picture element is
        /// nested inside this list.
        /// </summary>
        public List<ScreenSpecItem> Items = new List<ScreenSpecItem>();

        public UIScreenSpec() { }
    }
}
