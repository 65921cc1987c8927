/*
 * Declares the enums and public-field structs that describe a skin: package info, per-control
 * image placement, tab images, splash items, and how skin packs are built and refreshed.
 * SkinButtonWork, SkinDotWork and the first three SkinImageWork members reuse SkinSpecialWork's
 * numbers, so those values carry over by a plain cast.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace sydetro.Type
{
    public enum SkinBarDirection
    {
        Horizontal = 1,
        Vertical = 2,
        /// <summary>
        /// LeftAndRight and UpperAndLower alias Horizontal (1) and Vertical (2).
        /// </summary>
        LeftAndRight = Horizontal,
        UpperAndLower = Vertical
    }

    public enum SkinBoxArea
    {
        /// <summary>
        /// The eight border positions start at 1 and include no middle-centre entry. ReSizeBar and
        /// CloseBar follow as 9 and 10.
        /// </summary>
        TopLeft = 1,
        TopCenter = 2,
        TopRight = 3,
        MiddleLeft = 4,
        MiddleRight = 5,
        BottomRight = 6,
        BottomCenter = 7,
        BottomLeft = 8,
        ReSizeBar = 9,
        CloseBar = 10
    }

    public enum SkinButtonWork
    {
        /// <summary>
        /// Values 4–7 equal SkinSpecialWork.ButtonTopMin through ButtonTopSystem, so
        /// (SkinSpecialWork)SkinButtonWork.Close gives ButtonTopClose (6).
        /// </summary>
        ButtonTopMin = 4,
        ButtonTopMax = 5,
        ButtonTopClose = 6,
        ButtonTopSystem = 7,
        Close = ButtonTopClose,
        Maximize = ButtonTopMax
    }

    public enum SkinDotWork
    {
        /// <summary>
        /// Values 8 and 9 match SkinSpecialWork.WorkDotProgress and WorkDotComplete.
        /// </summary>
        WorkDotProgress = 8,
        WorkDotComplete = 9
    }

    public enum SkinImageWork
    {
        Normal = 0,
        ReSizeBar = 1,
        MoveBar = 2,
        /// <summary>
        /// None is 3, which in SkinSpecialWork is ButtonNormal, so casting None across gives
        /// ButtonNormal rather than a "none" value.
        /// </summary>
        None = 3
    }

    public struct SkinInfo
    {
        public string skinID;
        public string skinName;
        public string skinDesc;
        public string productID;
        public string productName;
        public int skinInfoCount;
        public string skinVersion;
    }

    public struct SkinItemInfo
    {
        public string formName;
        public string parentID;
        public string controlID;
        public string desc;
        public string imageName;
        /// <summary>
        /// Position and size are held as strings and must be parsed to numbers before layout use.
        /// All four are null in a default instance.
        /// </summary>
        public string left;
        public string top;
        public string width;
        public string height;
        public bool backgroundLargeHeight;
        public bool backgroundLargeWidth;
        /// <summary>
        /// Defaults to Normal (0) when the struct is default-initialised.
        /// </summary>
        public SkinSpecialWork specialWork;
        public bool isForeImage;
        public string skinType;
    }

    public enum SkinPackMake
    {
        /// <summary>
        /// None is 1, so default(SkinPackMake) is 0 and unnamed. SkinPackMakeMode below has the
        /// same property.
        /// </summary>
        None = 1,
        WriteSki = 2,
        PackingOnly = 3,
        WriteAndPacking = 4
    }

    public enum SkinPackMakeMode
    {
        None = 1,
        SkinPackManager = 2
    }

    public enum SkinRefreshMode
    {
        EveryTime = 0,
        Every5Time = 1
    }

    public enum SkinSpecialWork
    {
        Normal = 0,
        ReSizeBar = 1,
        MoveBar = 2,
        ButtonNormal = 3,
        ButtonTopMin = 4,
        ButtonTopMax = 5,
        ButtonTopClose = 6,
        ButtonTopSystem = 7,
        WorkDotProgress = 8,
        WorkDotComplete = 9,
        ProgressBar = 10,
        ProgressBarLabel = 11,
        FormCaption = 12,
        FormMessage = 13,
        Box10 = 14,
        Bar3 = 15,
        TabButton = 16,
        ImageOnOff = 17,
        /// <summary>
        /// The values run 0–17 and then jump to Splash (20) and Login (30), leaving 18, 19 and
        /// 21–29 unused.
        /// </summary>
        Splash = 20,
        Login = 30
    }

    public enum SkinTabDirection
    {
        Horizontal = 1,
        Vertical = 2,
        /// <summary>
        /// horizental is an alias of Horizontal (1).
        /// </summary>
        horizental = Horizontal
    }

    public struct SkinTabInfo
    {
        public int index;
        public string imageNameNormal;
        public string imageNameSelected;
        public string imageNameDisabled;
        /// <summary>
        /// The struct holds references to a PictureBox and three Images, so copies share those
        /// objects instead of duplicating them.
        /// </summary>
        public PictureBox targetControl;
        public Image imgNormal;
        public Image imgSelected;
        public Image imgDisabled;
        public int status;
    }

    public struct SplashItem
    {
        public bool Show;
        public int Left;
        public int Top;
        public int Width;
        public int Height;
        /// <summary>
        /// Colours, font face and alignment are strings, not Color or Font values, so they need
        /// converting before use with drawing types.
        /// </summary>
        public string FontColor;
        public string FontFace;
        public int FontSize;
        public string TextAlign;
        public string BackColor;
        /// <summary>
        /// Holds a Control reference, so copying the struct shares the same control.
        /// </summary>
        public Control targetControl;
        public string imageName;
    }

    public enum SplashMode
    {
        DeveloperManual = 0,
        SkinSplash = 1,
        UseSplashBMP = 2,
        LocalRandom = 3
    }
}
