using System;
using System.Collections.Generic;
using System.Windows;

namespace sydetro.Wpf.Tool.UI
{
    /// <summary>
    /// Treelistview 컬럼 정보 (헤더 텍스트, 폭, 정렬, 여백)
    /// </summary>
    public class HeaderInfo
    {
        public string Name;
        public double WidthSize;
        public TextAlignment Align;
        public Thickness Margin;

        /// <summary>
        /// WidthSize of the first column is shortened by 19 pixels for the expander. Align is only
        /// applied from the second column on.
        /// </summary>
        public HeaderInfo(string _Name, double _WidthSize, TextAlignment _Align, Thickness _Margin)
        {
            Name = _Name;
            WidthSize = _WidthSize;
            Align = _Align;
            Margin = _Margin;
        }
    }

    /// <summary>
    /// Treelistview 에 넣는 트리 형태의 원본 데이터. Treelistview 가 TreeListViewItemInfo 로 바꾼다.
    /// Item[0..8] 은 두번째 컬럼부터 표시된다.
    /// </summary>
    public class TreeItem
    {
        public string Key;
        public string TreeNameName;
        public List<string> Item;
        public Uri Imagepath;
        public object Tag;
        public object TagData1;
        public object TagData2;
        public object TagData3;
        public object TagData4;
        public object TagData5;
        public List<TreeItem> Children;
        /// <summary>
        /// Copied to the row, where it drives the Visibility of each of its cells.
        /// </summary>
        public Visibility VisibleOrder;

        public TreeItem(string _Key, string _TreeNameName, List<string> _Item, Uri _Imagepath = null, object _Tag = null, object _TagData1 = null, object _TagData2 = null, object _TagData3 = null, object _TagData4 = null, object _TagData5 = null, List<TreeItem> _Children = null, Visibility _VisibleOrder = Visibility.Visible)
        {
            Key = _Key;
            TreeNameName = _TreeNameName;
            // A null list becomes empty, so ConvertTreeListdata can read Item.Count without a
            // check.
            Item = _Item ?? new List<string>();
            Imagepath = _Imagepath;
            Tag = _Tag;
            TagData1 = _TagData1;
            TagData2 = _TagData2;
            TagData3 = _TagData3;
            TagData4 = _TagData4;
            TagData5 = _TagData5;
            // A null Children likewise becomes empty, giving a leaf row.
            Children = _Children ?? new List<TreeItem>();
            VisibleOrder = _VisibleOrder;
        }
    }
}
