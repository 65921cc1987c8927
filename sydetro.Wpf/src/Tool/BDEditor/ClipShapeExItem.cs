/*
 * Serializable containers for copied editor shapes. ClipShapeExItems holds the screen data and a
 * list of ClipShapeExItem entries. Each entry carries a key, group info, member objects and nested
 * tag lists. GroupItemList gathers ShapeEx objects under one group key.
 */
using sydetro.Type;
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Controls;
using HelixToolkit.Wpf;
using System.Windows.Media.Animation;
using System.Windows.Interop;
using System.Windows.Threading;

namespace sydetro.Wpf.Tool.BDEditor
{
    [Serializable]
	[ProtoContract]
    public class ClipShapeExItems
    {
        public BD_ScreenData ScData;
        public List<ClipShapeExItem> items = new List<ClipShapeExItem>();
        /// <summary>
        /// ProjectHashCode starts at 0 while ScreenDataHashCode starts at -1.
        /// </summary>
        public int ProjectHashCode = 0;
        public int ScreenDataHashCode = -1;
    } 
    [Serializable]
	[ProtoContract]
    public class ClipShapeExItem
    {
        public string Key;
        public object Groupinfo;
        public bool isGroup = false;
        //isGroup이 false이며 하나의 그룹에 여러개의 도형이 있는 경우
        public List<object> items = new List<object>();
        /// <summary>
        /// Null until assigned. Each outer key maps to a SortedList&lt;string, object&gt;, the same
        /// type ImageCanvas.CopyTagList returns.
        /// </summary>
        public SortedList<string, SortedList<string, object>> TagList = null;
    }
    /// <summary>
    /// Not serializable: it holds live ShapeEx objects grouped by GroupKey, and its items list
    /// starts empty.
    /// </summary>
    public class GroupItemList
    {
        public string GroupKey = "";
        public List<ShapeEx> items = new List<ShapeEx>();
    }
}
