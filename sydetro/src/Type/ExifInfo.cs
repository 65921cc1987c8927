using System;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace sydetro.Type
{
    /// <summary>
    /// One image metadata entry. Fields start empty, with HaveData false until filled.
    /// </summary>
    public class ExifInfo
    {
        public int ID = 0;
        public ExIFID FLAG;
        public string Name = "";
        public string Value = "";
        public PropertyItem p = null;
        public bool HaveData = false;

        public ExifInfo()
        {

        }
    }
}
