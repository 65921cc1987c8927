/*
 * Holds Int32 constants and sequential-layout structs for passing desktop component, wallpaper and
 * option data to native Windows calls through P/Invoke marshalling. The AD_APPLY and COMP_ELEM
 * groups are single-bit flags to be combined with bitwise OR, while the COMP_TYPE and WPSTYLE
 * groups are plain ordinal values. Structs nest by value, so the marshalled _tagCOMPONENT carries
 * a full _tagCOMPPOS and two _tagCOMPSTATEINFO blocks inline.
 */
using System;
using System.Runtime.InteropServices;

namespace sydetro.Win.Extension
{
    public class _win32
    {
        /// <summary>
        /// AD_APPLY_ALL is 7, which is SAVE (1) | HTMLGEN (2) | REFRESH (4); FORCE,
        /// BUFFERED_REFRESH and DYNAMICREFRESH lie outside it and must be ORed in separately.
        /// </summary>
        public const Int32 AD_APPLY_ALL = 7;
        public const Int32 AD_APPLY_BUFFERED_REFRESH = 16;
        public const Int32 AD_APPLY_DYNAMICREFRESH = 32;
        public const Int32 AD_APPLY_FORCE = 8;
        public const Int32 AD_APPLY_HTMLGEN = 2;
        public const Int32 AD_APPLY_REFRESH = 4;
        public const Int32 AD_APPLY_SAVE = 1;
        /// <summary>
        /// COMP_ELEM_ALL is 32767, the sum of all fifteen single-bit COMP_ELEM flags from 1 to
        /// 16384, so it selects every element at once.
        /// </summary>
        public const Int32 COMP_ELEM_ALL = 32767;
        public const Int32 COMP_ELEM_CHECKED = 2;
        public const Int32 COMP_ELEM_CURITEMSTATE = 16384;
        public const Int32 COMP_ELEM_DIRTY = 4;
        public const Int32 COMP_ELEM_FRIENDLYNAME = 1024;
        public const Int32 COMP_ELEM_NOSCROLL = 8;
        public const Int32 COMP_ELEM_ORIGINAL_CSI = 4096;
        public const Int32 COMP_ELEM_POS_LEFT = 16;
        public const Int32 COMP_ELEM_POS_TOP = 32;
        public const Int32 COMP_ELEM_POS_ZINDEX = 256;
        public const Int32 COMP_ELEM_RESTORED_CSI = 8192;
        public const Int32 COMP_ELEM_SIZE_HEIGHT = 128;
        public const Int32 COMP_ELEM_SIZE_WIDTH = 64;
        public const Int32 COMP_ELEM_SOURCE = 512;
        public const Int32 COMP_ELEM_TYPE = 1;
        public const Int32 COMP_ELEM_SUBSCRIBEDURL = 2048;
        /// <summary>
        /// COMP_TYPE values are ordinals 0 to 3, not bits, so they are not meant to be combined.
        /// </summary>
        public const Int32 COMP_TYPE_CONTROL = 3;
        public const Int32 COMP_TYPE_HTMLDOC = 0;
        public const Int32 COMP_TYPE_PICTURE = 1;
        public const Int32 COMP_TYPE_WEBSITE = 2;
        public const Int32 COMPONENT_DEFAULT_LEFT = 65535;
        public const Int32 COMPONENT_DEFAULT_TOP = 65535;
        public const Int32 IS_FULLSCREEN = 2;
        public const Int32 IS_NORMAL = 1;
        public const Int32 IS_SPLIT = 4;
        /// <summary>
        /// MAX_PATH matches the 260-character SizeConst on wszFriendlyName.
        /// </summary>
        public const Int32 MAX_PATH = 260;
        /// <summary>
        /// WPSTYLE_MAX is 3, one past the highest style, STRETCH at 2.
        /// </summary>
        public const Int32 WPSTYLE_CENTER = 0;
        public const Int32 WPSTYLE_MAX = 3;
        public const Int32 WPSTYLE_STRETCH = 2;
        public const Int32 WPSTYLE_TILE = 1;

        /// <summary>
        /// Sequential layout with CharSet.Auto keeps fields in declared order and marshals
        /// ByValTStr strings as fixed-size inline character buffers whose width follows the
        /// platform default.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public struct _tagCOMPONENT
        {
            public Int32 dwSize;
            public Int32 dwID;
            public Int32 iComponentType;
            /// <summary>
            /// UnmanagedType.Bool marshals each flag as a 4-byte Win32 BOOL rather than one byte,
            /// which keeps the offsets of the later fields aligned with the native layout.
            /// </summary>
            [MarshalAs(UnmanagedType.Bool)]
            public bool fChecked;
            [MarshalAs(UnmanagedType.Bool)]
            public bool fDirty;
            [MarshalAs(UnmanagedType.Bool)]
            public bool fNoScroll;
            public _tagCOMPPOS cpPos;
            /// <summary>
            /// ByValTStr reserves exactly SizeConst characters inside the struct; a longer string
            /// is cut to fit along with its terminating null.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            public string wszFriendlyName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 2084)]
            public string wszSource;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 2084)]
            public string wszSubscribedURL;
            public Int32 dwCurItemState;
            public _tagCOMPSTATEINFO csiOriginal;
            public _tagCOMPSTATEINFO csiRestored;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public struct _tagCOMPONENTSOPT
        {
            public Int32 dwSize;
            [MarshalAs(UnmanagedType.Bool)]
            public bool fEnableComponents;
            [MarshalAs(UnmanagedType.Bool)]
            public bool fActiveDesktop;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public struct _tagCOMPPOS
        {
            /// <summary>
            /// All fields are private and the struct declares no members, so managed code sees only
            /// default zeros or what native marshalling writes in.
            /// </summary>
            private Int32 dwSize;
            private Int32 iLeft;
            private Int32 iTop;
            private Int32 dwWidth;
            private Int32 dwHeight;
            private Int32 izIndex;
            [MarshalAs(UnmanagedType.Bool)]
            private bool fCanResize;
            [MarshalAs(UnmanagedType.Bool)]
            private bool fCanResizeX;
            [MarshalAs(UnmanagedType.Bool)]
            private bool fCanResizeY;
            private Int32 iPreferredLeftPercent;
            private Int32 iPreferredTopPercent;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public struct _tagCOMPSTATEINFO
        {
            /// <summary>
            /// Like _tagCOMPPOS, these fields are private and only filled by marshalling.
            /// </summary>
            private Int32 dwSize;
            private Int32 iLeft;
            private Int32 iTop;
            private Int32 dwWidth;
            private Int32 dwHeight;
            private Int32 dwItemState;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public struct _tagWALLPAPEROPT
        {
            public Int32 dwSize;
            public Int32 dwStyle;
        }
    }
}
