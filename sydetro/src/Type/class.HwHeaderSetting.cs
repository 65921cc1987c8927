/*
 * Settings holder for one header entry: a Name, a Display text, a .NET Type and an integer Size,
 * filled by the four-argument constructor or set one field at a time.
 */
using System.Drawing;

namespace sydetro.Type
{
    public class HwHeaderSetting
    {
        public string Name;
        public string Display;
        public global::System.Type Type;
        public int Size;
        public HwHeaderSetting()
        {
        }

        public HwHeaderSetting(string m_Name, string m_Display, global::System.Type m_Type, int m_Size)
        {
            this.Name = m_Name;
            this.Display = m_Display;
            this.Type = m_Type;
            this.Size = m_Size;
        }
    }
}
