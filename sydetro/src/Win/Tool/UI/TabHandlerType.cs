/*
 * Declares three tab states (NonSelect, MouseOVer, Selected) and three click positions (Left,
 * Center, Right), then two records that use them. ClickTabList holds a tab's text, key, click
 * position and state. TabList holds text, key, left and right images, and a state that starts as
 * NonSelect.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using sydetro.Win.Tool.UI;

namespace sydetro.Win.Tool.UI
{
    public enum TabMode { NonSelect, MouseOVer, Selected }
    public enum TabClickPos { Left, Center, Right }
}

namespace sydetro.Type
{
    public class ClickTabList
    {
        public String TabText = "";
        public String TabKey = "";
        public TabMode Tabmode = TabMode.NonSelect;
        public TabClickPos TabLocation = TabClickPos.Center;
        /// <summary>
        /// Leaves Tabmode at NonSelect; the four-argument form sets it.
        /// </summary>
        public ClickTabList(string _TabText
                        , string _TabKey
                        , TabClickPos _TabLocation)
        {
            TabText = _TabText; TabKey = _TabKey; TabLocation = _TabLocation;
        }
        public ClickTabList(string _TabText
                        , string _TabKey
                        , TabClickPos _TabLocation
                        , TabMode _Tabmode)
        {

            TabText = _TabText; TabKey = _TabKey; TabLocation = _TabLocation; Tabmode = _Tabmode;
        }
    }
    public class TabList
    {
        public String TabText = "";
        public String TabKey = "";
        public Image LeftImage = null;
        public Image RightImage = null;
        public TabMode mode = TabMode.NonSelect;

        public TabList(string _TabText
                            , string _TabKey
                            , Image _LeftImage
                            , Image _RightImage)
        {

            TabText = _TabText; TabKey = _TabKey;
            LeftImage = _LeftImage;
            RightImage = _RightImage;
        }

    }
}
