/*
 * Pairs an icon with the display name and type name text of a file type.
 */
using System;
using System.Drawing;

namespace sydetro.Type
{
    public class FileTypeIcon
    {
        public Icon ICON;
        public string szDisplayName;
        public string szTypeName;
    }
}
