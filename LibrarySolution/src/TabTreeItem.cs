/*
 * Holds one tab tree entry: a key, label text, a default flag and two images, where the second
 * image falls back to the first when none is given. One constructor takes bitmaps; the other loads
 * them from strings through IMGME.GetBitmapImage.
 */
using sydetro;
using sydetro.Wpf.MarkupExtensions;
using System.Windows.Media.Imaging;

namespace LibrarySolution
{
    public class TabTreeItem
    {
        /// <summary>
        /// Stays -1 until a constructor sets it.
        /// </summary>
        public int Key = -1;
        public string Text = "";
        public BitmapSource IMG = null;
        public BitmapSource IMG2 = null;
        public bool isDefault = false;
        public TabTreeItem(int m_Key, string m_Text, BitmapSource m_IMG, bool m_isDefalut, BitmapSource m_IMG2 = null)
        {
            Key = m_Key;
            Text = m_Text;
            IMG = m_IMG;
            IMG2 = (m_IMG2 == null ? m_IMG : m_IMG2);
            isDefault = m_isDefalut;
        }

        public TabTreeItem(int m_Key, string m_Text, string m_IMG, bool m_isDefalut, string m_IMG2 = "")
        {
            Key = m_Key;
            Text = m_Text;
            // An empty string leaves IMG null; an empty m_IMG2, which is the default, reuses IMG.
            if (!m_IMG.IsNullOrEmpty()) IMG = IMGME.GetBitmapImage(m_IMG);
            if (!m_IMG2.IsNullOrEmpty()) IMG2 = IMGME.GetBitmapImage(m_IMG2);
            else IMG2 = IMG;
            isDefault = m_isDefalut;
        }
    }
}
