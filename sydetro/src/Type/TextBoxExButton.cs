/*
 * Serializable description of one image button: a key, its image, lspace and tspace values,
 * tooltip text. The full constructor's optional parameters give the same defaults as the field
 * initializers, 0 for both spaces and an empty tooltip.
 */
using sydetro.Type;
using System;
using System.Drawing;

namespace sydetro.Type
{
    [Serializable]
    public class TextBoxExButton
    {
        public string Key;
        public Image img;
        public int lspace = 0;
        public int tspace = 0;
        public string ToolTipText = "";

        public TextBoxExButton()
        {
        }

        public TextBoxExButton(string m_Key, Image m_img, int m_lspace = 0, int m_tspace = 0, string m_ToolTipText = "")
        {
            Key = m_Key;
            img = m_img;
            lspace = m_lspace;
            tspace = m_tspace;
            ToolTipText = m_ToolTipText;
        }
    }
}
