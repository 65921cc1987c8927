/*
 * Dialog for defining the path of points along which an animated object moves on a screen. Load
 * takes the project, screen, point info, area and object, snapshots the point info so cancel can
 * restore it, and sets up the simulation panel. The Loaded handler builds a PreviewAnimationPath
 * overlay from any existing points, finds or creates the shape to animate, and wires up the point
 * selector and the edit callback. Preview.Points holds the working points; RefreshPointIndex and
 * PointRefresh copy them into the index selector and the PointInfos list. OK writes them back into
 * Data, and cancel restores the snapshot. Load must run before the window loads, because Loaded
 * reads Data and ObjectData.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;

using sydetro.Type;
using sydetro;
using sydetro.Wpf.Tool.UI;
using GraphicDrawingPannelLibrary;
using LibrarySolution;
using System.Linq.Expressions;

using System.Security.Cryptography;
using DevExpress.Xpf.Grid;
using System.Windows.Controls.Primitives;
using static sydetro.iasm;

namespace ClientSolution
{
    /// <summary>
    /// FrmAnimationMovePointSetting.xaml에 대한 상호 작용 논리 
    /// </summary>
    public partial class FrmAnimationMovePointSetting {

        /// <summary>
        /// Main window, used to prepare the panel for simulation and to turn ObjectData into a
        /// drawable shape.
        /// </summary>
        MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;


        ProjectData PData = null;

        Rect Area;

        GraphicsCommStruct ObjectData = null;

        /// <summary>
        /// Passed unchanged to AnimationPathStart when the path is previewed.
        /// </summary>
        int BeginMoveTimes = 0;

        ScreenData ScData = null;

        /// <summary>
        /// Edited in place: OK replaces its Points, and cancel rolls it back to the snapshot taken
        /// in Load.
        /// </summary>
        public AnimationMovePointInfo Data = null;

        /// <summary>
        /// Both branches of the Loaded handler create this, so later handlers use it without a null
        /// check.
        /// </summary>
        private PreviewAnimationPath Preview = null;

        /// <summary>
        /// The object's shape in the panel; the preview animation runs on it.
        /// </summary>
        private ShapeEx PreviewData = null;

        /// <summary>
        /// Set only in the Loaded handler; true when Data already had points on entry.
        /// </summary>
        bool isPointExist = false;

        /// <summary>
        /// The list view is bound to PointInfos here, before anything fills it, so later rebuilds
        /// of PointInfos show up without rebinding.
        /// </summary>
        public FrmAnimationMovePointSetting() {
            InitializeComponent();
            initListViewPoint();
            this.Loaded += FrmAnimationMovePointSetting_Loaded;
        }

        public void Load(ProjectData m_PData, ScreenData m_ScData, AnimationMovePointInfo m_Data, Rect m_Area, GraphicsCommStruct m_ObjectData, int m_BeginMoveTimes) {
            Area = m_Area;
            PData = m_PData;
            Data = m_Data;
            ScData = m_ScData;
            ObjectData = m_ObjectData;
            BeginMoveTimes = m_BeginMoveTimes;

            // Snapshot taken before any edits, so cancel can also undo name changes and a clear of
            // the points.
            Data.SaveTempData();

            simpannel.SetTag("project", PData);
            simpannel.SETViewOption(PROJECTDEFINE.ObjectCONFIG.VIewOption);
            simpannel.SimulationMode = LibrarySolution.SimulationModes.AnimationMovePoint;
            simpannel.ScreenSizeChange(new Size(ScData.ScreenWidth, ScData.ScreenHeight));
            // Handler the panel calls with a newly drawn animation item; it puts Preview back in
            // the panel, clears isReset so OK and Edit treat the path as present, enables editing
            // and preview start, and selects point 0.
            simpannel.AnimationDrawItemNewAdd = (e) => {
                simpannel.InsertItemAdd(new List<ShapeEx>() { Preview }, false, false);
                Preview.isReset = false;
                Preview.RefreshItem();
                this.btnPointEdit.IsEnabled = true;
                this.btnPointClear.IsEnabled = true;
                this.btnPointPreviewStart.IsEnabled = true;
                this.btnPointPreviewStop.IsEnabled = false;
                RefreshPointIndex();
                if (txtexPointList.ListData != null) {
                    if (txtexPointList.ListData.Count != 0) txtexPointList.Text = txtexPointList.ListData[0].Value;
                }
            };
            // Prepares the panel for this screen.
            main.GraphicDrawingPannelSimulation(simpannel, ScData);

            string LPannel = Module.GetAppResource("__SYS_0795", "전체패널");
            string SPannel = Module.GetAppResource("__SYS_0796", "작업패널");
            // Shows the pointer position relative to the whole panel and to the work panel, one
            // decimal each (12.345 shows as 12.3); it updates only while the panel is in
            // point-setting mode.
            simpannel.MousePointEvent = (totalpt, curpt) => {
                if (simpannel.SimulationMode == LibrarySolution.SimulationModes.AnimationMovePoint)
                    tbMousePos.Text = LPannel + " : " + totalpt.X.ToString("0.0") + "," + totalpt.Y.ToString("0.0") + " ㆍ" + SPannel + " : " + curpt.X.ToString("0.0") + "," + curpt.Y.ToString("0.0");
            };

            // Name edits go straight into Data; cancel undoes them through the snapshot.
            txtexName.EventTextChanged = (e) => {
                Data.Name = e.Text;
            };
            txtexName.Text = Data.Name;
        }

        void FrmAnimationMovePointSetting_Loaded(object sender, RoutedEventArgs e) {
            // With existing points, Preview is built from them and added to the panel, and Add is
            // disabled because a path is present. Without points, Preview stays empty with isReset
            // true, and only Add is enabled.
            if (Data.Points.Count != 0) {
                Preview = new PreviewAnimationPath();
                Preview.Key = -1;
                Preview.DrawLargeType = InsertLargeTypes.전체더블;
                Preview.DrawType = InsertTypes.면;
                Preview.InitPointItem(LibrarySolution.PointFunc.PointTrans(Data.Points), GroupTypes.None, true, true);
                Preview.Frmmain = simpannel;
                simpannel.InsertItemAdd(new List<ShapeEx>() { Preview }, false, false);
                Preview.RefreshItem();
                isPointExist = true;
                this.btnPointAdd.IsEnabled = false;
                UsePreviewbtn(true);

            }
            else {
                Preview = new PreviewAnimationPath();
                Preview.isReset = true;
                isPointExist = false;
                this.btnPointAdd.IsEnabled = true;
                this.btnPointClear.IsEnabled = false;
                this.btnPointEdit.IsEnabled = false;
                UsePreviewbtn(false);
            }

            // Reuses the object's shape if the panel already holds one under its key; otherwise
            // DrawItemTrans creates one.
            int k = ObjectFunc.GetObjectKey(ObjectData);
            var item = simpannel.FindItem(k);
            if (item != null) PreviewData = item;
            else PreviewData = main.DrawItemTrans(simpannel, ObjectData, true, false, false);

            // Gives the animated shape the existing path.
            if(isPointExist) PreviewData.AnimationPathPoints = PointFunc.PointTrans(Data.Points);

            // Zooms to fit once all items are in the panel.
            simpannel.ZoomScreenSize();
            if(isPointExist) RefreshPointIndex();
            // The selector text is a point index. Its handler shows that point as floats, tags
            // both boxes with INDEX so PointEditEvent knows which point they show, and highlights
            // the point. Point 0 cannot be typed in: its boxes and the change button are disabled.
            txtexPointList.EventTextChanged = (ex) => {

                int index = ExtensionString.ToInteger(ex.Text);
                var pt = Preview.Points[index];
                this.txtexPointX.Text = ((float)pt.X).ToString();
                this.txtexPointY.Text = ((float)pt.Y).ToString();

                this.txtexPointX.SetTag("INDEX", index);
                this.txtexPointY.SetTag("INDEX", index);

                if(index == 0) {
                    this.txtexPointX.IsEnabled = false;
                    this.txtexPointY.IsEnabled = false;
                    this.btnptChange.IsEnabled = false;
                }
                else {
                    this.txtexPointX.IsEnabled = true;
                    this.txtexPointY.IsEnabled = true;
                    this.btnptChange.IsEnabled = true;
                }

                Preview.SelectedIndex(index);
            };

            // Selecting the first entry runs the handler above and fills the boxes with point 0.
            if(txtexPointList.ListData != null) {
                if (txtexPointList.ListData.Count != 0) txtexPointList.Text = txtexPointList.ListData[0].Value;
            }

            // Raised after any point change made through PointEditRefresh. The boxes are refreshed
            // only if they show the edited index, and the list row is always updated. Nothing
            // happens until a point has been selected, because INDEX is unset before then.
            Preview.PointEditEvent = (index, pt) => {
                string index_str = txtexPointX.GetTagString("INDEX");
                if(!ExtensionString.IsNullOrEmpty(index_str)) {
                    int int_index = ExtensionString.ToInteger(index_str);
                    if (int_index == index) {
                        txtexPointX.Text = ((float)pt.X).ToString();
                        txtexPointY.Text = ((float)pt.Y).ToString();
                    }
                    PointRefresh(index, pt);
                }
            };
        }

        /// <summary>
        /// Checks X and then Y; only when both are valid is the typed point written to the
        /// highlighted index, which raises PointEditEvent and redraws.
        /// </summary>
        private void btnptChange_Click(object sender, MouseButtonEventArgs e) {
            if (!txtexPointX.isValidInput().isValid)
                MessageBoxEx.Show(Module.GetAppResource("__SYS_1791", "X값이 올바른 값이 아닙니다."), MessageBoxButton.OK, MessageBoxImage.Error);
            else if (!txtexPointY.isValidInput().isValid)
                MessageBoxEx.Show(Module.GetAppResource("__SYS_1792", "Y값이 올바른 값이 아닙니다."), MessageBoxButton.OK, MessageBoxImage.Error);
            else {
                Preview.PointEditRefresh(Preview.IndexPos, new Point(ExtensionString.ToFloat(txtexPointX.Text), ExtensionString.ToFloat(txtexPointY.Text)));
            }

        }

        /// <summary>
        /// Turns both preview buttons on or off together.
        /// </summary>
        private void UsePreviewbtn(bool UseButton) {
            if (UseButton) {
                this.btnPointPreviewStart.IsEnabled = true;
                this.btnPointPreviewStop.IsEnabled = true;
            }
            else {
                this.btnPointPreviewStart.IsEnabled = false;
                this.btnPointPreviewStop.IsEnabled = false;
            }
        }

        /// <summary>
        /// Asks for confirmation before replacing a path that is already drawn. Drawing starts at
        /// the centre of Area: an area at (100,50) sized 200×80 gives the point (200,90).
        /// </summary>
        private void btnPointAdd_Click(object sender, MouseButtonEventArgs e) {
            if (!Preview.isReset) {
                if (MessageBoxEx.Show(Module.GetAppResource("__SYS_1793", "이전 좌표들을 삭제 하고 다시 좌표를 추가 하시겠습니까?"), MessageBoxButton.YesNo, MessageBoxImage.Question) != System.Windows.Forms.DialogResult.Yes) return;
            }
            simpannel.InsertAnimationMove(GraphicDrawingPannelLibrary.InsertTypes.면, Preview, new Point(Area.Left + (Area.Width / 2d), Area.Top + (Area.Height / 2d)), false);

        }


        /// <summary>
        /// Refused only when no path was drawn and no points exist; otherwise the panel enters
        /// point-edit mode on Preview.
        /// </summary>
        private void btnPointEdit_Click(object sender, MouseButtonEventArgs e) {
            if (Preview.isReset) {
                if (Preview.Points.Count == 0) {
                    MessageBoxEx.Show(Module.GetAppResource("__SYS_1794", "좌표가 존재 하지 않습니다."), MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
            }

            simpannel.PointEdit(Preview);

        }

        /// <summary>
        /// Builds one selector entry per point, with both name and value equal to the index i, then
        /// rebuilds the list rows.
        /// </summary>
        void RefreshPointIndex() {
            var list = new List<NameValue>();
            for (int i = 0; i < Preview.Points.Count; i++) {
                list.Add(new NameValue(i.ToString(), i));
            }
            txtexPointList.ListData = list;
            PointRefresh();
        }

        /// <summary>
        /// Row model for lvptlist, bound by the property names in initListViewPoint. It raises no
        /// change notifications, so in-place edits need lvptlist.Items.Refresh.
        /// </summary>
        private class PointInfo{
            int _Index = 0;
            public int Index {
                get { return _Index; }
                set { _Index = value; }
            }
            float _PointX = 0;
            public float PointX {
                get { return _PointX; }
                set { _PointX = value; }
            }
            float _PointY =0;
            public float PointY {
                get { return _PointY; }
                set { _PointY = value; }
            }
            public PointInfo(int m_Index,float m_PointX,float m_PointY) {
                _Index = m_Index;
                _PointX = m_PointX;
                _PointY = m_PointY;
            }
        }

        /// <summary>
        /// The same collection is used for the whole life of the window, because it is the list
        /// view's ItemsSource.
        /// </summary>
        private ObservableCollection<PointInfo> PointInfos = new ObservableCollection<PointInfo>(); 

        /// <summary>
        /// Rebuilds every row from Preview.Points, so row i matches selector entry i.
        /// </summary>
        void PointRefresh() {
            if (PointInfos.Count != 0)
                PointInfos.Clear();

            for (int i = 0; i < Preview.Points.Count; i++) {
                var pt = Preview.Points[i];
                PointInfos.Add(new PointInfo(i, (float)pt.X, (float)pt.Y));
            }
        }

        /// <summary>
        /// Updates one row in place; index must be a valid row of PointInfos.
        /// </summary>
        void PointRefresh(int index,Point pt) {
            PointInfos[index].PointX = (float)pt.X;
            PointInfos[index].PointY = (float)pt.Y;
            lvptlist.Items.Refresh();
        }

        /// <summary>
        /// Overlay that draws the path as a red line with numbered points. Points are kept in panel
        /// coordinates, and RefreshItem shifts them into local coordinates. Point 0 becomes the
        /// figure's start point, and the remaining points go into the polyline segment.
        /// </summary>
        private class PreviewAnimationPath : ShapeEx {
            public Action<int,Point> PointEditEvent = null;
            /// <summary>
            /// True when no path is present yet, either on a fresh start or after Clear; false once
            /// a path is drawn or loaded.
            /// </summary>
            public bool isReset = false;

            public PathGeometry Geometry = new PathGeometry();
            PathFigure LineFirstPoint = new PathFigure();
            PolyLineSegment LinePoints = new PolyLineSegment();

            /// <summary>
            /// -1 means no point is highlighted; any other value is the highlighted point's index.
            /// </summary>
            public int IndexPos = -1;

            /// <summary>
            /// The segment, figure and geometry are chained together once here; RefreshItem only
            /// swaps the points.
            /// </summary>
            public PreviewAnimationPath() {
                LinePoints.IsSmoothJoin = true;
                LinePoints.IsStroked = true;
                LineFirstPoint.Segments.Add(LinePoints);
                Geometry.Figures.Add(LineFirstPoint);
            }

            /// <summary>
            /// Labels point 0 in red and points 1 and up in LawnGreen, 5 units up and left of each
            /// point; a highlighted point gets a yellow circle of radius 6 under its label.
            /// </summary>
            protected override void OnRender(DrawingContext gr) {
                gr.DrawGeometry(null, new Pen(Brushes.Red, 2), Geometry);

                var brushtxt = Brushes.Red;
                if (brushtxt.CanFreeze) brushtxt.Freeze();

                gr.DrawText("0", new Typeface("tahoma"), 18, brushtxt, new Point(LineFirstPoint.StartPoint.X - 5, LineFirstPoint.StartPoint.Y - 5));

                if(IndexPos != -1) {
                    if(IndexPos == 0) {
                        CoreDrawingSelectedIndex(gr, LineFirstPoint.StartPoint);
                    }
                }

                // Numbering starts at 1 because the polyline segment does not include point 0.
                int i = 1;
                foreach (var pt in LinePoints.Points) {

                    if (i == IndexPos) {
                        CoreDrawingSelectedIndex(gr, pt);
                    }

                    gr.DrawText(i.ToString(), new Typeface("tahoma"), 18, Brushes.LawnGreen, new Point(pt.X - 5, pt.Y - 5));
                    i++;
                }
            }

            void CoreDrawingSelectedIndex(DrawingContext gr,Point pt) {
                gr.DrawEllipse(Brushes.Yellow, new Pen(Brushes.White, 1), pt, 6, 6);
            }

            /// <summary>
            /// Subtracts the render origin; for example (150,80) with origin (100,50) becomes
            /// (50,30). It needs at least one point for pts[0].
            /// </summary>
            public override void RefreshItem() {
                List<Point> pts = new List<Point>();
                foreach (var item in Points)
                    pts.Add(new Point(item.X - ShapeExRenderSize.X, item.Y - ShapeExRenderSize.Y));

                LineFirstPoint.StartPoint = pts[0];
                LinePoints.Points.Clear();
                for (int i = 1; i < pts.Count; i++)
                    LinePoints.Points.Add(pts[i]);

                this.InvalidateVisual();
            }

            /// <summary>
            /// Stores the point, notifies the dialog, then redraws.
            /// </summary>
            public override void PointEditRefresh(int index, Point pt) {

                Points[index] = pt;
                if(PointEditEvent != null) PointEditEvent.Invoke(index, pt);
                RefreshItem();
            }

            public void SelectedIndex(int Index) {
                IndexPos = Index;
                this.InvalidateVisual();
            }
        }

        /// <summary>
        /// After confirmation, empties Data.Points (cancel can still restore them), sets isReset,
        /// clears the list, selector and boxes, removes Preview from the panel, and returns the
        /// buttons to the no-point state.
        /// </summary>
        private void btnPointClear_Click(object sender, MouseButtonEventArgs e) {
            if (MessageBoxEx.Show(Module.GetAppResource("__SYS_1795", "좌표를 초기화 하시겠습니까?"), MessageBoxButton.YesNo, MessageBoxImage.Question) == System.Windows.Forms.DialogResult.Yes) {
                Data.Points.Clear();
                Preview.isReset = true;
                RefreshPointIndex();
                if (PointInfos.Count != 0) PointInfos.Clear();
                lvptlist.Items.Refresh();
                txtexPointList.ListData = null;
                txtexPointX.Text = "";
                txtexPointY.Text = "";
                simpannel.itemDelete(new List<ShapeEx>() { Preview }, false);
                simpannel.SelectAllNone(true);
                this.btnPointAdd.IsEnabled = true;
                this.btnPointEdit.IsEnabled = false;
                this.btnPointClear.IsEnabled = false;
                this.btnPointPreviewStart.IsEnabled = false;
                this.btnPointPreviewStop.IsEnabled = false;
            }
        }

        /// <summary>
        /// Requires a drawn path with at least two points, then converts a copy of Preview.Points
        /// into Data.Points.
        /// </summary>
        private void btnokay_Click(object sender,MouseButtonEventArgs e) {
            if (Preview.isReset) MessageBoxEx.Show(Module.GetAppResource("__SYS_1794", "좌표가 존재 하지 않습니다."), MessageBoxButton.OK, MessageBoxImage.Error);
            else if (Preview.Points.Count < 2) MessageBoxEx.Show(Module.GetAppResource("__SYS_1796", "좌표는 최소 2개 이상 지정 해야 합니다."), MessageBoxButton.OK, MessageBoxImage.Error);
            else {
                Point[] pts = new Point[Preview.Points.Count];
                Preview.Points.CopyTo(pts);
                Data.Points = LibrarySolution.PointFunc.PointTrans(pts.ToHwCommList());
                this.DialogResult = true;
                this.Close();
            }
        }

        /// <summary>
        /// 닫기
        /// </summary>
        private void btncancel_Click(object sender, MouseButtonEventArgs e) {
            // Restores the snapshot taken in Load before closing with false.
            Data.SaveTempRestore();
            this.DialogResult = false;
            this.Close();
        }


        /// <summary>
        /// Shifts each point by the animated shape's render origin and plays it in cycle mode with
        /// BeginMoveTimes; Add, Edit and Clear stay off while it plays.
        /// </summary>
        private void btnPointPreviewStart_Click(object sender, MouseButtonEventArgs e) {

            if (Preview != null) {
                if (Preview.Points.Count != 0) {
                    this.btnPointPreviewStart.IsEnabled = false;
                    this.btnPointPreviewStop.IsEnabled = true;

                    HwCommList<Point> pts = new HwCommList<Point>();
                    foreach(var item in Preview.Points) {
                        pts.Add(new Point(item.X - PreviewData.ShapeExRenderSize.X, item.Y - PreviewData.ShapeExRenderSize.Y));
                    }

                    PreviewData.AnimationPathStart(true,
                        PreviewData.ShapeExRenderSize.Size,
                        BeginMoveTimes,
                        new HwCommList<HwCommList<Point>>() { pts }, ShapeEx.AnmationClass.AnimationMode.Cycle);
                    this.btnPointAdd.IsEnabled = false;
                    this.btnPointEdit.IsEnabled = false;
                    this.btnPointClear.IsEnabled = false;
                }
            }
        }

        /// <summary>
        /// Stops playback and re-enables Edit and Clear; Add stays off because a path exists.
        /// </summary>
        private void btnPointPreviewStop_Click(object sender, MouseButtonEventArgs e) {
            if (Preview != null) {
                if (Preview.Points.Count != 0) {
                    this.btnPointPreviewStart.IsEnabled = true;
                    this.btnPointPreviewStop.IsEnabled = false;
                    PreviewData.AnimationPathStop();

                    this.btnPointEdit.IsEnabled = true;
                    this.btnPointClear.IsEnabled = true;
                    this.btnPointAdd.IsEnabled = false;

                }
            }
        }

        /// <summary>
        /// Three columns, NO., X and Y, bound by name to PointInfo; the X and Y columns are 60
        /// wide.
        /// </summary>
        private void initListViewPoint() {
            GridView gridView = new GridView();
            GridViewColumn gvcRowIndex = new GridViewColumn();
            GridViewColumn gvcRowPointX = new GridViewColumn();
            GridViewColumn gvcRowPointY = new GridViewColumn();


            gvcRowIndex.DisplayMemberBinding = new Binding("Index");
            gvcRowIndex.Header = CreateGridViewColumnHeader("NO.", "Index");

            gvcRowPointX.Width = 60;
            gvcRowPointX.DisplayMemberBinding = new Binding("PointX");
            gvcRowPointX.Header = CreateGridViewColumnHeader("X", "PointX");

            gvcRowPointY.Width = 60;
            gvcRowPointY.DisplayMemberBinding = new Binding("PointY");
            gvcRowPointY.Header = CreateGridViewColumnHeader("Y", "PointY");


            gridView.Columns.Add(gvcRowIndex);
            gridView.Columns.Add(gvcRowPointX);
            gridView.Columns.Add(gvcRowPointY);


            lvptlist.View = gridView;
            lvptlist.ItemsSource = PointInfos;


        }

        /// <summary>
        /// The header shows Name, and its element Name is set to the bound property name.
        /// </summary>
        private GridViewColumnHeader CreateGridViewColumnHeader(string Name, string BindName) {
            GridViewColumnHeader gvch = new GridViewColumnHeader();
            gvch.Content = Name;
            gvch.Name = BindName;
            return gvch;
        }
    }
}
