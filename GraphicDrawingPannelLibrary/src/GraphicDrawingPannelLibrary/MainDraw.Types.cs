/*
 * Declares the helper types nested in MainDraw: the mouse drag mode enumeration, an adorner that
 * draws a translucent preview image during a drag, snap and alignment descriptors, and the records
 * undo uses to hold before and after states of shapes, groups and layers. The adorner keeps its
 * own top-left position and scales the image by the control's current zoom on every render. The
 * other types only hold data and have no behavior.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Media.Media3D;
using LibrarySolution;

namespace GraphicDrawingPannelLibrary
{
    /// <summary>
    /// MainDraw.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class MainDraw : UserControl
    {
        // 마우스 드래그 모드입니다.
        public enum MouseDragModes
        {
            //일반 모드 입니다.
            Normal,

            // 이동 모드 입니다.
            Panning,

            //부분 줌 모드입니다.
            MousePartZoom,
            Wait,
            ResizeObject,
            AlginObject,
            /// <summary>
            /// The aliases below share their targets' values: Moving, Mode1 and ObjEdit equal
            /// Panning; Mode0, None, Select and SelectRect equal Normal; ObjMove equals
            /// MousePartZoom. Comparisons can't tell an alias from its target, and a switch can't
            /// have case labels for both.
            /// </summary>
            Moving = Panning,
            Mode0 = Normal,
            Mode1 = Panning,
            None = Normal,
            ObjEdit = Panning,
            ObjMove = MousePartZoom,
            Select = Normal,
            SelectRect = Normal
        }
        public class DragPreviewAdorner : Adorner
        {
            public ImageSource PreviewImagePath;
            MainDraw main;

            Size RealSize;
            Point Location = new Point();
            /// <summary>
            /// The adorned element is the MainDraw passed in. A null image leaves RealSize at zero
            /// and PreviewImagePath unset, so nothing is drawn.
            /// </summary>
            public DragPreviewAdorner(MainDraw m_main, BitmapImage m_PreviewImagePath) : base(m_main)
            {
                main = m_main;
                // With hit testing off, the preview doesn't catch mouse input meant for the
                // control beneath it.
                this.IsHitTestVisible = false;
                this.Opacity = 0.6;
                if (m_PreviewImagePath != null)
                {
                    // The size is kept in unscaled pixels; zoom is applied only at render time.
                    RealSize = new Size(m_PreviewImagePath.PixelWidth, m_PreviewImagePath.PixelHeight);
                    PreviewImagePath = m_PreviewImagePath;
                }
            }

            protected override void OnRender(DrawingContext drawingContext)
            {
                if (PreviewImagePath != null)
                    drawingContext.DrawImage(PreviewImagePath, new Rect(Location.X, Location.Y, RealSize.Width * main.CurrentZoom, RealSize.Height * main.CurrentZoom));
            }
            /// <summary>
            /// InvalidateVisual makes WPF call OnRender again, so each move redraws at the new
            /// point with the zoom current at that moment.
            /// </summary>
            public void SetPos(Point m_Location)
            {
                Location = m_Location;
                this.InvalidateVisual();
            }
        }

        enum SnapDragType
        {
            /// <summary>
            /// Only None is set explicitly, to 0; the rest follow as 1 through 4.
            /// </summary>
            None = 0,
            X_Zero,
            X_Max,
            Y_Zero,
            Y_Max,
        }
        /// <summary>
        /// Pairs a coordinate value with the shape it was taken from.
        /// </summary>
        public class DockingValueInfo
        {
            public double Value;
            public ShapeEx Item;

            public DockingValueInfo(double m_Value, ShapeEx m_Item)
            {
                Value = m_Value;
                Item = m_Item;
            }
        }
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
        // 앞 뒤 속성입니다.
        public enum Alignments
        {
            Forward,
            FirstForward,
            Backward,
            FirstBackward
        }
        #region Undo 관련
        /// <summary>
        /// Holds one undoable step: the name of the work and the changes made to each item.
        /// </summary>
        public class UndoListModifyInfos
        {
            public string WorkName = "";
            public List<UndoListModifyInfo> Items = new List<UndoListModifyInfo>();
            public List<int> UIDeleteIndex = new List<int>();
            public List<int> DataDeleteIndex = new List<int>();
        }
        /// <summary>
        /// Most fields come in Before and After pairs, holding the state to restore on undo and the
        /// state to apply again on redo.
        /// </summary>
        public class UndoListModifyInfo
        {
            public Point[] BeforePoints;
            public Point[] AfterPoints;
            public bool isGroup = false;
            public int Key = 0;
            public AngleInfo AngleInfo;

            public ShapeEx.AngleTypes BeforeAngleTypes;
            public ShapeEx.AngleTypes AfterAngleTypes;
            public ClipShapeExItems Copyitems;

            public float BeforeShapeValue1 = 0;
            public float BeforeShapeValue2 = 0;
            public float AfterShapeValue1 = 0;
            public float AfterShapeValue2 = 0;

            public GraphicsCommStruct Beforeitem;
            public GraphicsCommStruct Afteritem;

            public Dictionary<int, GraphicsCommStruct> DicBeforeGraphicsLayer;
            public Dictionary<int, GraphicsCommStruct> DicAfterGraphicsLayer;

            public List<UndoGroupItemInfo> GroupInfos = new List<UndoGroupItemInfo>();

            public bool BeforeGroup = false;
            public bool AfterGroup = false;

            public List<int> UIBeforeIndexInfo = new List<int>();
            public List<int> UIAfterIndexInfo = new List<int>();

            public List<int> DataBeforeIndexInfo = new List<int>();
            public List<int> DataAfterIndexInfo = new List<int>();

            public CharSetting AfterChar;
        }

        public class UndoGroupItemInfo
        {
            public int Groupkey = 0;
            public List<int> GroupChild = new List<int>();
        }
        #endregion
    }


}
