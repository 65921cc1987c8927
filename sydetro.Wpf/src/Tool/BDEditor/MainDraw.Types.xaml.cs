/*
 * Declares the nested data types that MainDraw works with: group tree nodes, alignment settings,
 * small enums, two binding converters and the records kept for undo. The converters cap a bound
 * width or height at the size of a Grid passed as the converter parameter, and ConvertBack passes
 * the value back unchanged. Each undo container pairs a WorkName with a list of per-item records,
 * so one entry covers every item touched by a single operation. The per-item records hold before
 * and after values side by side, keyed by a string Key and an isGroup flag.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using sydetro;
using sydetro.Wpf;
using sydetro.Type;
using sydetro.Wpf.Graph;
using sydetro.Wpf.Tool.UI;

namespace sydetro.Wpf.Tool.BDEditor
{
    public partial class MainDraw : UserControl
    {
        /// <summary>
        /// Node of the group tree; Parent and Childen are separate fields that nothing here links
        /// together, so code that builds the tree has to keep both sides consistent.
        /// </summary>
        public class GroupDataInfo
        {
            public bool isTop = false;
            public bool isGroup = false;
            public string GroupKey = "";
            public GroupDataInfo Parent = null;
            public List<GroupDataInfo> Childen = new List<GroupDataInfo>();
        }

        /// <summary>
        /// Alignment setting for one item, identified by GroupID and Key, with a second GroupID and
        /// Key pair for the forward or backward group; a new instance starts with every ID at zero
        /// and Backward alignment.
        /// </summary>
        public class AlignmentInfo
        {
            public bool isGroup = false;
            public int GroupID = 0;
            public int Key = 0;
            public int ForwardorBackwardGroupGroupID = 0;
            public int ForwardorBackwardGroupKey = 0;
            public bool isForwardorBackwardGroup = false;
            public Alignments Alignment = Alignments.Backward;
        }
        
        public enum Alignments
        {
                Forward,
                FirstForward,
                Backward,
                FirstBackward
        }

        public enum PreViewLocations
        {
            TopLeft,
            TopRight,
            BottomLeft,
            BottomRight,

        }

        /// <summary>
        /// Limits a bound width to the parameter Grid's Width: with a value of 500 and a Grid Width
        /// of 300 it returns 300, while a value of 200 is returned as is. An auto-sized Grid has a
        /// Width of NaN, and because NaN never compares as less, the value passes through
        /// unchanged.
        /// </summary>
        private class PreviewWidthConverter : System.Windows.Data.IValueConverter
        {
            public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
            {
             if( parameter != null)
                {
                    // The parameter is cast directly, so anything other than a Grid throws here
                    // instead of reaching the null check.
                    Grid m_grid = (Grid)parameter;
                    if( m_grid != null)
                    {
                        if( m_grid.Width < ExtensionObject.ToDouble(value))
                        {
                            return m_grid.Width;
                        }
                    }
                }
                return value;
            }

            public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
            {
                return value;
            }
        }

        /// <summary>
        /// Height counterpart of PreviewWidthConverter: returns the Grid's Height when it is
        /// smaller than the bound value, and otherwise returns the value.
        /// </summary>
        private class PreviewHeightConverter : System.Windows.Data.IValueConverter
        {
            public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
            {
                if (parameter != null)
                {
                    Grid m_grid = (Grid)parameter;
                    if (m_grid != null)
                    {
                        if (m_grid.Height < ExtensionObject.ToDouble(value))
                        {
                            return m_grid.Height;
                        }
                    }
                }
                return value;
            }

            public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
            {
                return value;
            }
        }


        private enum SnapDragType
        {
            None,
            X_Zero,
            X_Max,
            Y_Zero,
            Y_Max
        }

        

        /// <summary>
        /// One undoable modify operation; Items holds a record for each affected item, and
        /// UIDeleteIndex and DataDeleteIndex keep UI and data positions in separate lists.
        /// </summary>
        public class UndoListModifyInfos
        {
            public string WorkName = "";
            public List<UndoListModifyInfo> Items = new List<UndoListModifyInfo>();
            public List<int> UIDeleteIndex = new List<int>();
            public List<int> DataDeleteIndex = new List<int>();
            public UndoListModifyInfos()
            {
            }
        }
        /// <summary>
        /// Holds the state of one item on both sides of a modify, as matching Before and After
        /// pairs of points, angle types, shape values, group flags, index lists and items.
        /// </summary>
        public class UndoListModifyInfo
        {
            public System.Windows.Point[] BeforePoints;
            public System.Windows.Point[] AfterPoints;
            public BD_AngleInfo AngleInfo;
            public ShapeEx.AngleTypes BeforeAngleTypes;
            public ShapeEx.AngleTypes AfterAngleTypes;
            public ClipShapeExItems Copyitems;
            public bool isGroup = false;
            public string Key = "";
            public float BeforeShapeValue1 = 0;
            public float BeforeShapeValue2 = 0;
            public float AfterShapeValue1 = 0;
            public float AfterShapeValue2 = 0;
            public bool BeforeGroup = false;
            public bool AfterGroup = false;
            public List<UndoGroupItemInfo> GroupInfos = new List<UndoGroupItemInfo>();
            public List<int> UIBeforeIndexInfo = new List<int>();
            public List<int> UIAfterIndexInfo = new List<int>();
            public List<int> DataBeforeIndexInfo = new List<int>();
            public List<int> DataAfterIndexInfo = new List<int>();
            public object Beforeitem;
            public object Afteritem;
        }

        /// <summary>
        /// Ties a group key to the list of keys stored with it in UnGroupKey.
        /// </summary>
        public class UndoGroupItemInfo
        {
            public string Groupkey = "";
            public List<string> UnGroupKey = new List<string>();
        }

        /// <summary>
        /// One undoable move, holding one record for each moved item.
        /// </summary>
        public class UndoList_MoveInfos
        {
            public string WorkName = "";
            public List<UndoList_MoveInfo> Items = new List<UndoList_MoveInfo>();
        }

        public class UndoList_MoveInfo
        {
            public System.Windows.Point[] BeforePoints;
             public System.Windows.Point[] AfterPoints;
            public bool isGroup = false;
            public string Key = "";
        }

        /// <summary>
        /// Before and after pair of the two float shape values for one point edit.
        /// </summary>
        public class UndoList_PointEditInfo
        {
            public bool isGroup = false;
            public string Key = "";
            public float BeforeShapeValue1 = 0;
            public float BeforeShapeValue2 = 0;
            public float AfterShapeValue1 = 0;
            public float AfterShapeValue2 = 0;
        }

        public class UndoList_PointEditInfos
        {
            public string WorkName = "";
            public List<UndoList_PointEditInfo> Items = new List<UndoList_PointEditInfo>();
        }
    }
}
