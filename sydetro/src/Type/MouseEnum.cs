/*
 * Enums for the GDI editor: its mode, selection tool, item change flags and zoom type.
 */
using System;

namespace sydetro.Type {
    public enum GDIEditorMode {
        Manual = 0,
        ImageViewer = 1,
    }
    public enum GDIEditorSelect {
        None = 0,
        SelectOne = 1,
        SelectMulti = 2,
        ZoomMove = 5,
        AreaZoom = 6,
        Meas_Line = 7,
        Meas_Area = 8,
        TextTool = 20
    }

    public enum GDIItemChangeFlag {
        None = 0,
        Moved = 1,
        SizedChanged = 2,
        NameChanged = 4,
        Added = 8,
        Deleted = 16,
        /// <summary>
        /// The custom flags set bit 0x8000 plus a low bit. So Custom1 &amp; Moved is 1, and a bit
        /// test for Moved also matches Custom1.
        /// </summary>
        Custom1 = 0x8001,
        Custom2 = 0x8002,
        Custom4 = 0x8004,
        Custom8 = 0x8008
    }

    public enum GDIZoomType {
        FixMode = 0,
        Zoom = 1,
        Stretch = 2,
        Ratio = 3,
        WidthMatch = 4,
        HeightMatch = 5,
        Full = 6
    }
}
