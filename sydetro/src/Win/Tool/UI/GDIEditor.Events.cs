/*
 * Declares the editor control's state and its public events. The fields hold the zoom factors,
 * grid, ruler and border styling, preview-panel wiring, mouse-drag and measurement state, and
 * print settings. Most On* methods invoke their event only when a handler is attached.
 * OnZoomChanged also writes the applied percentage into the registered zoom combo boxes.
 * OnMouseInfoChange maps the mouse position into unzoomed content coordinates, hit-tests it
 * against List_Location_Info, and keeps the pressed item in the MouseDown_* fields from MouseDown
 * until MouseUp. The constructor sets up double-buffered painting, hooks the wheel handlers,
 * computes the initial layout and raises a first zoom notification.
 */
#pragma warning disable 1591

namespace sydetro.Win.Tool.UI
{
    using sydetro.Type;

    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    using ComboBox = System.Windows.Forms.ComboBox;
    using Panel = System.Windows.Forms.Panel;
    using Point = System.Drawing.Point;
    using Rectangle = System.Drawing.Rectangle;
    using Size = System.Drawing.Size;
    using Type = sydetro.Type;
    using UserControl = System.Windows.Forms.UserControl;



    /// <summary>
    /// 갤러리형태로 이름있는(GDIEditorDrawBD_DrawItem[] object를 가진) 컨트롤들을 배치하고.<br />
    /// 해당 객체에는 [double X, double Y] Location, [double Wdith, double Height] Size, [double radian] Angle 을 가짐<br />
    /// 마우스 이벤트를 받을수있으며. 배경과 여백에 대해 색상을 지정할수 있다. 또한 배경에 대해 아이템간 줌효과 처리<br />
    /// 그리고 객체는 Image or GDIEditorDrawObject[前景 or 背景] 로 구분<br />
    /// 객체를 GDIEditorDrawObject[CFG/SUB/SEQ] 타입으로 구분시킴
    /// </summary>
    public partial class GDIEditor : UserControl
    {
        /// <summary>
        /// Set to true only at the end of the constructor, after the grid colours are checked and
        /// before the first layout and zoom notification run.
        /// </summary>
        bool _isLoadComplete = false;
        bool _isShown = false;

        double _ZoomMax = 100d;

        double _ZoomMin = 0.05f;

        /// <summary>
        /// These use the WPF System.Windows.Size struct, which holds double width and height. The
        /// rest of the control uses the integer System.Drawing.Size alias.
        /// </summary>
        System.Windows.Size _RealSize = new System.Windows.Size(0, 0);
        System.Windows.Size _ForcedSize = new System.Windows.Size(0, 0);

        /// <summary>
        /// The pens and brushes below are created once with the control and reused for every paint,
        /// so no GDI object is created per frame.
        /// </summary>
        string BitmapFileName = "";
        Bitmap bmp = null;
        Pen GridLinePen = new Pen(Color.Silver);
        Pen GridBorderPen = new Pen(Color.Gray, 2);
        Brush HeaderTextBrush = new SolidBrush(Color.Black);
        /// <summary>
        /// Unit label for real-size values. It is kept as plain text and never converted here.
        /// </summary>
        public string RealSizeUnit = "pixel";
        /// <summary>
        /// .NET numeric format string passed into every MouseInfoChangeArgs built by
        /// OnMouseInfoChange. "0.00" always shows two decimals, so 3.14159 becomes "3.14" and 2
        /// becomes "2.00".
        /// </summary>
        public string MeasFormat = "0.00";
        private double _SnapWidth = 150;
        private double _SnapHeight = 100;
        int _ColumnCount = 0;
        int _LineCount = 0;
        /// <summary>
        /// _Zoom, _ZoomX and _ZoomY are factors where 1 means 100 %. OnZoomChanged reports _ZoomX
        /// as 100 × _ZoomX, rounded up.
        /// </summary>
        double _Zoom = 1d;
        double _ZoomStep = 1.2f;
        double _ZoomX = 1d;
        double _ZoomY = 1d;
        /// <summary>
        /// Divisor for the reported zoom. When it is zero or negative, OnZoomChanged reports
        /// _ZoomX. Otherwise it reports _Zoom / _zd, so _Zoom 1.5 with _zd 0.5 gives 3.0, which is
        /// shown as 300 %.
        /// </summary>
        double _zd = 0;
        double _zdr = 0;
        bool _ShowGrid = false;
        bool _ShowFullBorder = true;
        /// <summary>
        /// Empty margin around the drawing area. All four sides start at zero.
        /// </summary>
        System.Windows.Forms.Padding _AreaPadding = new System.Windows.Forms.Padding(0, 0, 0, 0);
        Color _GridLineColor = Color.Silver;
        /// <summary>
        /// Defaults to a custom dash. The dash length is taken from _GridLineDashSize below.
        /// </summary>
        DashStyle _GridLineDash = System.Drawing.Drawing2D.DashStyle.Custom;
        float _GridLineSize = 1;
        float _GridLineDashSize = 4f;
        Color _GridBorderColor = Color.DimGray;
        double _GridBorderSize = 2d;
        Type.GDIEditorMode _Mode = Type.GDIEditorMode.Manual;
        Type.GDIEditorSelect _SelectUtil = Type.GDIEditorSelect.None;
        /// <summary>
        /// Starts in FixMode. PanMain_Resize recalculates the layout on every resize unless this is
        /// GDIZoomType.Zoom.
        /// </summary>
        Type.GDIZoomType _ZoomMode = Type.GDIZoomType.FixMode;
        /// <summary>
        /// The key-display font, brush and pen below are fixed red Tahoma 7 pt objects, shared by
        /// every key drawn.
        /// </summary>
        bool _ShowKey = false;
        Font ShowKeyFont = new Font("Tahoma", 7f, FontStyle.Regular);
        Brush ShowKeyBr = new SolidBrush(Color.Red);
        Pen ShowKeyPen = new Pen(Color.Red);
        public Point LastMousePosition = new System.Drawing.Point();

        #region 미리보기 부분 종속변수 및 실행부분

        /// <summary>
        /// The preview panel currently attached through PreviewControl, or null when none is
        /// attached.
        /// </summary>
        Panel ppw = null;

        /// <summary>
        /// 미리보기 패널을 지정합니다.
        /// </summary>

        public Panel PreviewControl
        {
            get { return ppw; }

            // The old panel's Paint and mouse handlers are removed before the field is replaced,
            // so a detached panel no longer drives this editor.
            set
            {
                // Assigning the same panel again does nothing. Without this check the handlers
                // would be added a second time, and each event would then run them twice.
                if (value != ppw)
                {
                    if (ppw != null)
                    {
                        ppw.Paint -= Preview_Paint;
                        ppw.MouseDown -= Preview_MouseDown;
                        ppw.MouseMove -= Preview_MouseMove;
                        ppw.MouseUp -= Preview_MouseUp;
                    }
                    ppw = value;
                    // Setting null only detaches, which leaves the control without a preview
                    // panel.
                    if (ppw != null)
                    {
                        ppw.Paint += Preview_Paint;
                        ppw.MouseDown += Preview_MouseDown;
                        ppw.MouseMove += Preview_MouseMove;
                        ppw.MouseUp += Preview_MouseUp;
                    }
                }
            }
        }
        int _PreviewDrawAlpha = 100;

        private bool _PreviewDrawInside = true;

        /// <summary>
        /// 미리보기 패널에 강조되어 그려지는 부분이 안쪽인지 여부를 지정(만일 false로 지정될경우)<br />
        /// 강조되어 그려지는 부분은 현재 보여지는 이미지/컨텐츠 전체영역으로 지정된다.
        /// </summary>
        [Description("미리보기 패널 강조 부분이 안쪽인지 여부")]
        [Localizable(true)]
        [Browsable(true)]
        [Category("VELRANIA")]
        public bool PreviewDrawInside
        {
            get { return _PreviewDrawInside; }
            set { _PreviewDrawInside = value; }
        }

        /// <summary>
        /// Takes effect only when the main grid is also shown, as stated on the property below.
        /// </summary>
        bool _PreviewShowGrid = true;
        /// <summary>
        /// 미리보기 패널에서 그리드를 보여줄지 여부, 단 ShowGrid가 true이어야 함.
        /// </summary>
        [Description("미리보기 패널에서 그리드 보이기 여부(단 ShowGrid=true인경우에만 적용)")]
        [Localizable(true)]
        [Browsable(true)]
        [Category("VELRANIA")]
        public bool PreviewShowGrid
        {
            get { return _PreviewShowGrid; }
            set { _PreviewShowGrid = value; }
        }
        #endregion

        #region 확인된 이벤트
        /// <summary>
        /// 로드 완료시점에서 발생
        /// </summary>
        public event EventHandler<Type.BeforeShownArgs> BeforeShown;
       
        /// <summary>
        /// 로드 완료시점에서 발생
        /// </summary>
        public void OnBeforeShown(Type.BeforeShownArgs e)
        {
            // The null check avoids invoking an event that has no subscribers, which would throw.
            // The other On* raisers below follow the same pattern.
            if (BeforeShown != null)
                BeforeShown(this, e);
        }
        /// <summary>
        /// 로드 완료시점에서 발생
        /// </summary>
        public event EventHandler<Type.ShownedArgs> Showned;
       
        /// <summary>
        /// 로드 완료시점에서 발생
        /// </summary>
        public void OnShowned(Type.ShownedArgs e)
        {
            if (Showned != null)
                Showned(this, e);
        }
        /// <summary>
        /// 줌이 적용될 때마다 발생
        /// </summary>
        public event EventHandler<Type.ZoomChangedArgs> ZoomChanged;
        
        /// <summary>
        /// 줌이 적용될 때마다 발생
        /// </summary>
        public void OnZoomChanged(Type.ZoomChangedArgs e)
        {
            // The flag stays set while the combo box texts are rewritten and the ZoomChanged
            // handlers run. It is cleared before each of the two returns.
            BlockingZoomCombo = true;
            // When callers have set ZoomComboBoxBlocking, the combo boxes keep their text and
            // e.ApplyedZoom is left as the caller built it. Only the event is forwarded.
            if (ZoomComboBoxBlocking == true)
            {
                if (ZoomChanged != null)
                    ZoomChanged(this, e);
                BlockingZoomCombo = false;
                return;
            }
            // Math.Ceiling rounds up. With no divisor, _ZoomX 0.333 gives 33.3, which becomes 34
            // and is shown as "34 %".
            if (_zd <= 0f)
            {
                e.ApplyedZoom = (int)Math.Ceiling(_ZoomX * 100);
                for (int i = 0; i < ZoomComboBoxs.Count; i++)
                {
                    ZoomComboBoxs[i].Text = e.ApplyedZoom.ToString() + " %";
                }
            }
            else
            {

                // With a positive divisor the shown zoom is relative to _zd. For example, _Zoom
                // 0.6 with _zd 0.4 gives 1.5, shown as "150 %".
                double z = _Zoom / _zd;
                e.ApplyedZoom = (int)Math.Ceiling(z * 100);
                // Every registered combo box gets the same text, so several zoom inputs stay in
                // step.
                for (int i = 0; i < ZoomComboBoxs.Count; i++)
                {
                    ZoomComboBoxs[i].Text = e.ApplyedZoom.ToString() + " %";
                }
            }
            // Handlers run after the combo boxes are updated, so a handler that reads a combo's
            // text sees the new percentage.
            if (ZoomChanged != null)
                ZoomChanged(this, e);
            BlockingZoomCombo = false;
        }

        bool _ShowRuller = false;

        /// <summary>
        /// Declared here without a raiser in this section.
        /// </summary>
        public event EventHandler<Type.ItemPaintArgs> ItemPaint;
        
        /// <summary>
        /// 우측 컨텍스트 메뉴 누를시 발생
        /// </summary>
        public event EventHandler<RightContextArgs> RightContext;
        /// <summary>
        /// 우측 컨텍스트 메뉴 누를시 발생
        /// </summary>
        public void OnRightContext(RightContextArgs e)
        {
            if (RightContext != null)
                RightContext(this, e);
        }
        /// <summary>
        /// 파일 열기 요구시
        /// </summary>
        public event EventHandler<Type.NeedFileNameArgs> NeedFileName;
        /// <summary>
        /// 파일 열기 요구시
        /// </summary>
        public void OnNeedFileName(Type.NeedFileNameArgs e)
        {
            if (NeedFileName != null)
                NeedFileName(this, e);
        }

        /// <summary>
        /// 마우스 좌표에 대한 정보제공
        /// </summary>
        public event EventHandler<MouseInfoChangeArgs> MouseInfoChange;

        /// <summary>
        /// 마우스 정보 발생
        /// </summary>
        /// <param name="eventflag"></param>
        /// <param name="MouseLocation"></param>
        /// <param name="Button"></param>
        public void OnMouseInfoChange(MouseEventFlag eventflag, Point MouseLocation, MouseButtons Button)
        {
            // All the hit testing below runs only when a MouseInfoChange handler is attached.
            // Without one, the MouseDown_* fields are neither set nor cleared.
            if (MouseInfoChange != null)
            {
                #region 마우스 인포 변화정보 처리몸구 부분
                //*******마우스 인포 변화정보 처리몸구 부분
                double xs = 0;
                double ys = 0;
                // WinForms reports AutoScrollPosition as negative once the panel has scrolled, so
                // subtracting it adds the scrolled distance. Scrolled 200 right with X 50 and
                // ZoomX 2, the content X is (50 + 200) / 2 = 125.
                double xss = PanMain.AutoScrollPosition.X;
                double yss = PanMain.AutoScrollPosition.Y;
                System.Windows.Point _BaseNow = new System.Windows.Point((MouseLocation.X - xss) / ZoomX - xs, (MouseLocation.Y - yss) / ZoomY - ys);
                System.Windows.Point _BaseNow2 = new System.Windows.Point((MouseLocation.X - xss) / ZoomX, (MouseLocation.Y - yss) / ZoomY);


                // The event args carry the raw and scrolled positions, the button, both content
                // points and the measurement format.
                MouseInfoChangeArgs ie = new MouseInfoChangeArgs(eventflag, PanMain.AutoScrollPosition, MouseLocation, Button, _BaseNow, _BaseNow2, MeasFormat);

                // The key starts empty and the data null, so a position over no item reports an
                // empty key.
                ie.LocationKey = "";
                ie.LocationData = null;
                // Every entry is tested and nothing breaks out of the loop. When items overlap,
                // the last matching entry in list order wins, both for the reported key and for
                // the MouseDown_* capture.
                for (int i = 0; i < List_Location_Info.Count; i++)
                {
                    ItemLocationInfo item = List_Location_Info[i];

                    switch (item.Type)
                    {
                        case ItemLocationICheckType.Rectangle:
                            {
                                // rectOK means the plain bounding rectangle decides the hit.
                                // rectlineOK carries the result of a shape-specific test when
                                // rectOK is turned off.
                                bool rectOK = true;
                                bool rectlineOK = true;
                                if (item.Tag != null)
                                {
                                    object[] tags = item.Tag as object[];
                                    if (tags != null && tags.Length > 0)
                                    {
                                        // Entries tagged "item" carry their drawing object in the
                                        // second tag slot. These use the shape's own geometry
                                        // instead of the bounding rectangle.
                                        if (tags[0].ToString() == "item")
                                        {
                                            rectOK = false;
                                            Type.EditorCommStruct bd = tags[1] as Type.EditorCommStruct;
                                            // This compares exact runtime types, so a subclass of
                                            // one of these shapes falls through to the final else
                                            // branch.
                                            System.Type tp = bd.GetType();
                                            // The geometry is built from the item's rectangle in
                                            // unzoomed content units, the same space as _BaseNow2.
                                            System.Windows.Media.RectangleGeometry rg = new System.Windows.Media.RectangleGeometry(item.RectData);

                                            //***
                                            if (tp == typeof(Type.BD_DrawRect))
                                            {
                                                Type.BD_DrawRect cDD = bd as Type.BD_DrawRect;
                                                if (cDD != null)
                                                {
                                                    // An unfilled rectangle is hit only near its
                                                    // outline. StrokeContains tests within half the pen
                                                    // width of the edge, so an outline thickness of 2
                                                    // gives a pen of 5, which counts points within 2.5
                                                    // units on either side.
                                                    if (cDD.GraphicLayer.FigureFill.FillMode == BD_FillMode.None)
                                                    {
                                                        if (rg.StrokeContains(new System.Windows.Media.Pen(null, cDD.GraphicLayer.OutLine.LineThickness + 3), _BaseNow2) == false)
                                                        {
                                                            rectlineOK = false;
                                                        }
                                                        else
                                                        {

                                                        }
                                                    }
                                                    // A filled shape counts any point inside it. The
                                                    // tolerance is in content units, so on screen it
                                                    // grows as the zoom increases.
                                                    if (cDD.GraphicLayer.FigureFill.FillMode != BD_FillMode.None && rectlineOK == true)
                                                    {
                                                        if (rg.FillContains(_BaseNow2) == false)
                                                            rectlineOK = false;
                                                        else
                                                        {

                                                        }
                                                    }

                                                }
                                            }
                                            else if (tp == typeof(Type.BD_DrawRoundRectangle))
                                            {
                                                // The round rectangle is tested with the same
                                                // square-cornered rg built above, using the same
                                                // outline and fill rules as the plain rectangle.
                                                Type.BD_DrawRoundRectangle cDD = bd as Type.BD_DrawRoundRectangle;
                                                if (cDD != null)
                                                {
                                                    if (cDD.GraphicLayer.FigureFill.FillMode == BD_FillMode.None)
                                                    {
                                                        if (rg.StrokeContains(new System.Windows.Media.Pen(null, cDD.GraphicLayer.OutLine.LineThickness + 3), _BaseNow2) == false)
                                                        {
                                                            rectlineOK = false;
                                                        }
                                                        else
                                                        {

                                                        }
                                                    }
                                                    if (cDD.GraphicLayer.FigureFill.FillMode != BD_FillMode.None && rectlineOK == true)
                                                    {
                                                        if (rg.FillContains(_BaseNow2) == false)
                                                            rectlineOK = false;
                                                        else
                                                        {

                                                        }
                                                    }
                                                }
                                            }
                                            else if (tp == typeof(Type.BD_DrawCircle))
                                            {

                                                Type.BD_DrawCircle cDD = bd as Type.BD_DrawCircle;
                                                if (cDD != null)
                                                {
                                                    System.Windows.Media.EllipseGeometry eg = new System.Windows.Media.EllipseGeometry(item.RectData);
                                                    if (cDD.GraphicLayer.FigureFill.FillMode == BD_FillMode.None)
                                                    {
                                                        // Circles take their thickness from FigureLine,
                                                        // while rectangles take it from OutLine. The outline
                                                        // tested here is the ellipse inscribed in the item's
                                                        // bounding rect.
                                                        if (eg.StrokeContains(new System.Windows.Media.Pen(null, cDD.GraphicLayer.FigureLine.LineThickness + 3), _BaseNow2) == false)
                                                        {
                                                            rectlineOK = false;
                                                        }
                                                        else
                                                        {

                                                        }


                                                    }

                                                    // For a filled circle, the inscribed ellipse's
                                                    // interior decides the hit.
                                                    if (cDD.GraphicLayer.FigureFill.FillMode != BD_FillMode.None && rectlineOK == true)
                                                    {
                                                        if (eg.FillContains(_BaseNow2) == false)
                                                            rectlineOK = false;
                                                        else
                                                        {

                                                        }
                                                    }
                                                }

                                            }
                                            else if (tp == typeof(Type.BD_DrawChord))
                                            {
                                                Type.BD_DrawChord cDD = bd as Type.BD_DrawChord;
                                                if (cDD != null)
                                                {
                                                    // An ItemPaintArgs instance is created only to reach
                                                    // its chord-geometry helper. The chord is built from
                                                    // the item rectangle and the shape's start and end
                                                    // angles in the counterclockwise direction.
                                                    Type.ItemPaintArgs il = new ItemPaintArgs();
                                                    System.Windows.Media.GeometryGroup gr = il.Geometry_ChordShape(item.RectData, cDD.StartAngle, cDD.EndAngle, EllipseDirection.Counterclockwise);
                                                    if (cDD.GraphicLayer.FigureFill.FillMode == BD_FillMode.None)
                                                    {
                                                        if (gr.StrokeContains(new System.Windows.Media.Pen(null, cDD.GraphicLayer.FigureLine.LineThickness + 3), _BaseNow2) == false)
                                                        {
                                                            rectlineOK = false;

                                                        }
                                                        else
                                                        {

                                                        }
                                                    }

                                                    if (cDD.GraphicLayer.FigureFill.FillMode != BD_FillMode.None && rectlineOK == true)
                                                    {
                                                        if (gr.FillContains(_BaseNow2) == false)
                                                            rectlineOK = false;
                                                        else
                                                        {


                                                        }
                                                    }
                                                }
                                            }
                                            else if (tp == typeof(Type.BD_DrawArc))
                                            {
                                                // An arc is always tested on its stroke, whatever
                                                // its fill mode, with the figure line thickness plus
                                                // 3 as the pen width.
                                                Type.BD_DrawArc cDD = bd as Type.BD_DrawArc;
                                                if (cDD != null)
                                                {
                                                    Type.ItemPaintArgs il = new ItemPaintArgs();
                                                    System.Windows.Media.GeometryGroup gr = il.Geometry_ArcShape(item.RectData, cDD.StartAngle, cDD.EndAngle, EllipseDirection.Counterclockwise);
                                                    if (gr.StrokeContains(new System.Windows.Media.Pen(null, cDD.GraphicLayer.FigureLine.LineThickness + 3), _BaseNow2) == false)
                                                    {
                                                        rectlineOK = false;

                                                    }
                                                    else
                                                    {

                                                    }
                                                }
                                            }
                                            else if (tp == typeof(Type.BD_DrawFan))
                                            {
                                                // The fan follows the same rule as the chord:
                                                // outline tolerance when unfilled, interior when
                                                // filled.
                                                Type.BD_DrawFan cDD = bd as Type.BD_DrawFan;
                                                if (cDD != null)
                                                {
                                                    Type.ItemPaintArgs il = new ItemPaintArgs();
                                                    System.Windows.Media.GeometryGroup gr = il.Geometry_FanShape(item.RectData, cDD.StartAngle, cDD.EndAngle, EllipseDirection.Counterclockwise, 0);
                                                    if (cDD.GraphicLayer.FigureFill.FillMode == BD_FillMode.None)
                                                    {
                                                        if (gr.StrokeContains(new System.Windows.Media.Pen(null, cDD.GraphicLayer.FigureLine.LineThickness + 3), _BaseNow2) == false)
                                                        {
                                                            rectlineOK = false;

                                                        }
                                                        else
                                                        {

                                                        }
                                                    }
                                                    if (cDD.GraphicLayer.FigureFill.FillMode != BD_FillMode.None && rectlineOK == true)
                                                    {
                                                        if (gr.FillContains(_BaseNow2) == false)
                                                            rectlineOK = false;
                                                        else
                                                        {

                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // Any other tagged object type switches back to the
                                                // bounding-rectangle test below.
                                                rectOK = true;
                                                rectlineOK = false;
                                            }


                                        }
                                    }
                                }
                                // Untagged entries, entries whose tag is not "item", and
                                // unrecognised item types are matched by plain containment in
                                // their rectangle.
                                if (rectOK == true)
                                {
                                    System.Windows.Media.RectangleGeometry rg = new System.Windows.Media.RectangleGeometry(item.RectData);
                                    if (rg.FillContains(_BaseNow2) == true)
                                    {
                                        ie.LocationKey = item.Key;
                                        ie.LocationData = item;
                                        // Only a MouseDown records the pressed item. These fields
                                        // then persist through the moves until the MouseUp that
                                        // follows.
                                        if (eventflag == MouseEventFlag.MouseDown)
                                        {
                                            MouseDown_LocationKey = item.Key;
                                            MouseDown_LocationData = item;
                                            MouseDown_EventData = ie;
                                        }
                                    }
                                    else
                                    {

                                    }
                                }
                                else
                                {

                                    // For the shapes checked above, the shape-specific result
                                    // alone decides the hit.
                                    if (rectlineOK == true)
                                    {
                                        ie.LocationKey = item.Key;
                                        ie.LocationData = item;
                                        if (eventflag == MouseEventFlag.MouseDown)
                                        {
                                            MouseDown_LocationKey = item.Key;
                                            MouseDown_LocationData = item;
                                            MouseDown_EventData = ie;
                                        }
                                    }
                                }
                            }
                            break;
                        case ItemLocationICheckType.Points:
                            {
                                // Exactly two points form a line segment. A fixed pen width of 4
                                // counts points within 2 content units of it.
                                if (item.PtData.Count == 2)
                                {
                                    System.Windows.Media.LineGeometry lg = new System.Windows.Media.LineGeometry();
                                    lg.StartPoint = item.PtData[0];
                                    lg.EndPoint = item.PtData[1];
                                    if (lg.StrokeContains(new System.Windows.Media.Pen(null, 4), _BaseNow2) == true)
                                    {
                                        ie.LocationKey = item.Key;
                                        ie.LocationData = item;
                                        if (eventflag == MouseEventFlag.MouseDown)
                                        {
                                            MouseDown_LocationKey = item.Key;
                                            MouseDown_LocationData = item;
                                            MouseDown_EventData = ie;
                                        }
                                    }
                                    else
                                    {

                                    }
                                }
                                else if (item.PtData.Count > 2)
                                {
                                    // Three or more points are joined into a closed outline by
                                    // appending the start point. Only the stroke is tested, so
                                    // points inside the polygon do not match. Fewer than two
                                    // points never match.
                                    System.Windows.Media.PathGeometry rg = new System.Windows.Media.PathGeometry();
                                    System.Windows.Media.PathFigure psl = new System.Windows.Media.PathFigure();

                                    psl.StartPoint = item.PtData[0];
                                    System.Windows.Media.PolyLineSegment lgs = new System.Windows.Media.PolyLineSegment();
                                    lgs.IsSmoothJoin = true;
                                    lgs.IsStroked = true;
                                    for (int j = 1; j < item.PtData.Count; j++)
                                        lgs.Points.Add(item.PtData[j]);
                                    lgs.Points.Add(psl.StartPoint);
                                    psl.Segments.Add(lgs);
                                    rg.Figures.Add(psl);
                                    if (rg.StrokeContains(new System.Windows.Media.Pen(null, 4), _BaseNow2) == true)
                                    {
                                        ie.LocationKey = item.Key;
                                        ie.LocationData = item;
                                        if (eventflag == MouseEventFlag.MouseDown)
                                        {
                                            MouseDown_LocationKey = item.Key;
                                            MouseDown_LocationData = item;
                                            MouseDown_EventData = ie;
                                        }
                                    }
                                    else
                                    {

                                    }
                                }
                                else
                                {
                                }
                            }
                            break;
                        case ItemLocationICheckType.Polygon:
                            {

                                // Unlike the Points case, the Polygon case reads the first point
                                // with no count check.
                                System.Windows.Media.PathGeometry rg = new System.Windows.Media.PathGeometry();
                                System.Windows.Media.PathFigure psl = new System.Windows.Media.PathFigure();

                                psl.StartPoint = item.PtData[0];
                                System.Windows.Media.PolyLineSegment lgs = new System.Windows.Media.PolyLineSegment();
                                lgs.IsSmoothJoin = true;
                                lgs.IsStroked = true;
                                for (int j = 1; j < item.PtData.Count; j++)
                                    lgs.Points.Add(item.PtData[j]);
                                lgs.Points.Add(psl.StartPoint);
                                psl.Segments.Add(lgs);
                                rg.Figures.Add(psl);
                                // Polygons are tested on their interior first.
                                if (rg.FillContains(_BaseNow2) == true)
                                {
                                    bool rectlineOK = true;
                                    if (item.Tag != null)
                                    {
                                        object[] tags = item.Tag as object[];
                                        if (tags != null && tags.Length > 0)
                                        {
                                            if (tags[0].ToString() == "item")
                                            {
                                                // For an unfilled BD_DrawPolygon, the point must
                                                // also lie near the outline. A thickness of 1 gives
                                                // a pen of 4, so a hit needs to be inside and within
                                                // 2 units of the edge. Any other tag object keeps
                                                // the interior-only rule.
                                                Type.BD_DrawPolygon p = tags[1] as Type.BD_DrawPolygon;
                                                if (p != null)
                                                {
                                                    if (p.GraphicLayer.FigureFill.FillMode == BD_FillMode.None)
                                                    {
                                                        if (rg.StrokeContains(new System.Windows.Media.Pen(null, p.GraphicLayer.FigureLine.LineThickness + 3), _BaseNow2) == false)
                                                        {
                                                            rectlineOK = false;

                                                        }
                                                        else
                                                        {

                                                        }
                                                    }

                                                }


                                            }
                                        }
                                    }

                                    if (rectlineOK == true)
                                    {

                                        ie.LocationKey = item.Key;
                                        ie.LocationData = item;
                                        if (eventflag == MouseEventFlag.MouseDown)
                                        {
                                            MouseDown_LocationKey = item.Key;
                                            MouseDown_LocationData = item;
                                            MouseDown_EventData = ie;
                                        }
                                    }
                                }
                                else
                                {
                                }
                            }
                            break;
                        // Circle entries are skipped and never produce a hit.
                        case ItemLocationICheckType.Circle:
                            break;
                            //*******마우스 인포 변화정보 처리몸구 부분
                            #endregion
                    }

                }
                // Each event copies the press state, so handlers receiving a move or up event can
                // tell which item the drag started on.
                ie.MouseDown_LocationKey = MouseDown_LocationKey;
                ie.MouseDown_LocationData = MouseDown_LocationData;
                ie.MouseDown_EventData = MouseDown_EventData;
                MouseInfoChange(this, ie);

                // The press state is cleared only after the MouseUp handlers have run, so those
                // handlers still see where the press began.
                if (eventflag == MouseEventFlag.MouseUp)
                {
                    MouseDown_LocationKey = "";
                    MouseDown_LocationData = null;
                    MouseDown_EventData = null;

                }
            }
        }
        /// <summary>
        /// 리얼사이즈가 바뀜
        /// </summary>
        public event EventHandler<RealSizeChangedArgs> RealSizeChanged;
        /// <summary>
        /// 리얼사이즈가 바뀜
        /// </summary>
        public void OnRealSizeChanged(RealSizeChangedArgs e)
        {
            if (RealSizeChanged != null)
            {


                RealSizeChanged(this, e);
            }
        }

        /// <summary>
        /// 줌된 이미지 왜곡정도가 바뀜
        /// </summary>
        public event EventHandler<ZoomedImageChangedArgs> ZoomedImageChanged;
        /// <summary>
        /// 줌된 이미지 왜곡정도가 바뀜
        /// </summary>
        public void OnZoomedImageChanged(ZoomedImageChangedArgs e)
        {
            if (ZoomedImageChanged != null)
                ZoomedImageChanged(this, e);
        }

        /// <summary>
        /// 선택된 도구가 바뀜
        /// </summary>
        public event EventHandler<SelectUtilChangedArgs> SelectUtilChanged;



        /// <summary>
        /// 선택된 도구가 바뀜
        /// </summary>
        public void OnSelectUtilChanged(SelectUtilChangedArgs e)
        {
            if (SelectUtilChanged != null)
                SelectUtilChanged(this, e);
        }

        /// <summary>
        /// 스크롤이 바뀜
        /// </summary>
        public event EventHandler<ScrollChangedArgs> ScrollChanged;

        /// <summary>
        /// 스크롤이 바뀜
        /// </summary>
        public void OnScrollChanged(ScrollChangedArgs e)
        {
            if (ScrollChanged != null)
                ScrollChanged(this, e);
        }
        /// <summary>
        /// 선택된 아이템을 이동(크기변경 포함)
        /// </summary>
        public event EventHandler<SelectitemChangedArgs> SelectitemChanged;

        /// <summary>
        /// 선택된 아이템을 이동(크기변경 포함)
        /// </summary>
        public void OnSelectitemChanged(SelectitemChangedArgs e = null)
        {
            if (SelectitemChanged != null)
                SelectitemChanged(this, e);
        }
        /// <summary>
        /// 아이템 직접 선택시 인코드를 알려줘야 한다.
        /// </summary>
        public event EventHandler<ManualSelectItemArgs> ManualSelectItem;
        /// <summary>
        /// 아이템 직접 선택시 인코드를 알려줘야 한다.
        /// </summary>
        public void OnManualSelectItem(ManualSelectItemArgs e)
        {
            if (ManualSelectItem != null)
            {
                ManualSelectItem(this, e);
            }
        }
        /// <summary>
        /// 아이템 정보가 바뀜
        /// </summary>
        public event EventHandler<ItemInfoChangedArgs> ItemInfoChanged;
        /// <summary>
        /// 아이템 정보가 바뀜
        /// </summary>
        public void OnItemInfoChanged(ItemInfoChangedArgs e)
        {
            if (e.SaveHistory == true)
            {
            }
            if (ItemInfoChanged != null)
            {
                ItemInfoChanged(this, e);
            }
        }

        /// <summary>
        /// 아이템 삭제시 발생
        /// </summary>
        public event EventHandler<ItemDeleteRequestArgs> ItemDeleteRequest;
        /// <summary>
        /// 아이템 삭제시 발생
        /// </summary>
        public void OnItemDeleteRequest(ItemDeleteRequestArgs e)
        {
            if (ItemDeleteRequest != null)
                ItemDeleteRequest(this, e);
        }
        /// <summary>
        /// 측정된 선의 정보제공
        /// </summary>
        public event EventHandler<MeasLineCompleteArgs> MeasLineComplete;
        /// <summary>
        /// 측정된 선의 정보제공
        /// </summary>
        public void OnMeasLineComplete(MeasLineCompleteArgs e)
        {
            if (MeasLineComplete != null)
                MeasLineComplete(this, e);
        }
        /// <summary>
        /// 측정된 면적 정보제공
        /// </summary>
        public event EventHandler<MeasAreaCompleteArgs> MeasAreaComplete;
        /// <summary>
        /// Color.Empty on every side means no border colour has been set.
        /// </summary>
        Color _BorderColorTop = Color.Empty;
        Color _BorderColorLeft = Color.Empty;
        Color _BorderColorRight = Color.Empty;
        Color _BorderColorBottom = Color.Empty;
        /// <summary>
        /// PanMain의 Border크기
        /// </summary>
        public System.Windows.Forms.Padding _BorderSize = new System.Windows.Forms.Padding(0, 0, 0, 0);
        /// <summary>
        /// 측정된 면적 정보제공
        /// </summary>
        public void OnMeasAreaComplete(MeasAreaCompleteArgs e)
        {
            if (MeasAreaComplete != null)
                MeasAreaComplete(this, e);
        }

        /// <summary>
        /// 텍스트 툴 개체 생성 완료시
        /// </summary>
        public event EventHandler<TextToolCompleteArgs> TextToolComplete;
        /// <summary>
        /// 텍스트 툴 개체 생성 완료시
        /// </summary>
        public void OnTextToolComplete(TextToolCompleteArgs e)
        {
            if (TextToolComplete != null)
                TextToolComplete(this, e);
        }
        #endregion

        /// <summary>
        /// Zoomed 효과 적용색상
        /// </summary>
        Color _ZoomedColor = Color.White;

        /// <summary>
        /// Zoomed 효과 적용알파값
        /// </summary>
        int _Zoomedalpha = 255;
        /// <summary>
        /// Zoomed 효과 적용배율(ex: 이미지 width 100 * _ZoomedZoom 100 == 200)
        /// </summary>
        int _ZoomedZoom = 2;
        /// <summary>
        /// Starts at 10. Its use is not shown in this section.
        /// </summary>
        int _ZoomedRulCnt = 10;

        /// <summary>
        /// Zoomed 효과 적용결과값 _ZoomedZoom 과 달리 패널크기 및 그리는 마우스크기와 연관되는 값임.
        /// </summary>
        public double _ZoomedScale = 1;
        /// <summary>
        /// Panel for the zoomed (magnified) view. It is null until one is assigned.
        /// </summary>
        Panel _ZoomedPanel = null;

        /// <summary>
        /// 줌된 이미지 영역을 갱신할지 여부
        /// </summary>
        public bool ZoomedPanelUpdate = true;

        /// <summary>
        /// 줌된 이미지의 폰트
        /// </summary>
        public Font MagniFont = new Font("나눔고딕", 8f, FontStyle.Regular);
        /// <summary>
        /// 줌된 이미지의 중앙줄 색상
        /// </summary>
        public Color MouseCenterColor = new Color();

        #region draw item attribute

        #region Ruller
        /// <summary>
        /// Ruler thickness, together with the ruler font and step values below.
        /// </summary>
        float _RullerSize = 15;
        /// <summary>
        /// 폰트
        /// </summary>
        private Font _Rullerfont = new Font("tahoma", 6.5f, FontStyle.Regular);
        /// <summary>
        /// DirectionVertical makes GDI+ lay strings out vertically, for ruler labels drawn along a
        /// side edge.
        /// </summary>
        StringFormat _drawformat = new StringFormat(StringFormatFlags.DirectionVertical);
        float _RullerPer = 10;
        public float ClickAdd = 1;
        #endregion
      
        #endregion

        /// <summary>
        /// List of the selected items, so several items can be selected at once.
        /// </summary>
        public List<GdiItemData> SelectedItem = new List<GdiItemData>();

        public System.Windows.Point MinPts = new System.Windows.Point(0, 0);

        /// <summary>
        /// Flags for mirroring the X and Y axes. Both start off.
        /// </summary>
        public bool _ReverseX = false;
        public bool _ReverseY = false;

        Type.RenderTypes _DrawingQuality = RenderTypes.UsingVelraniaSetting;
     
        /// <summary>
        /// 툴팁 데이타
        /// </summary>
        public System.Collections.Generic.SortedList<string, string> ToolTipData = new SortedList<string, string>();

        /// <summary>
        /// Starts with no border set type.
        /// </summary>
        public PanelBorderSetType _BorderSetType = PanelBorderSetType.None;

        #region 마우스 이벤트에 대한 체크부분

        /// <summary>
        /// PanMain에 마우스다운시 발생한 체크키 값, PanMain_MouseUp시 사라짐
        /// </summary>
        public string MouseDown_LocationKey = "";
        /// <summary>
        /// PanMain에 마우스다운시 발생한 체크Item 값, PanMain_MouseUp시 사라짐
        /// </summary>
        public Type.ItemLocationInfo MouseDown_LocationData = null;
        /// <summary>
        /// PanMain에 마우스다운시 발생한 체크MouseInfoChangeArgs 값, PanMain_MouseUp시 사라짐
        /// </summary>
        public Type.MouseInfoChangeArgs MouseDown_EventData = null;
        #endregion
        #region 줌 결합콤보박스 처리부분
        /// <summary>
        /// 작동을 잠시 막아야 할때
        /// </summary>
        public bool BlockPaint = false;

        /// <summary>
        /// Flag for whether PanMain is in the middle of painting.
        /// </summary>
        bool is_PanMain_Painting = false;
        #region ZOOM입력 함수와 변수 결합부분
        /// <summary>
        /// Set only by OnZoomChanged while it runs. ZoomComboBoxBlocking, by contrast, is chosen by
        /// callers to stop the combo rewrite altogether.
        /// </summary>
        bool BlockingZoomCombo = false;
        /// <summary>
        /// Combo boxes that mirror the zoom. OnZoomChanged writes its "N %" text into each entry.
        /// </summary>
        List<System.Windows.Forms.ComboBox> ZoomComboBoxs = new List<ComboBox>();
        /// <summary>
        /// 줌 콤보박스 변경에 따른 이벤트 발생 막음
        /// </summary>
        public bool ZoomComboBoxBlocking = false;
        #endregion
        #endregion

        System.Windows.Size _LastRealSize = new System.Windows.Size(0, 0);

        /// <summary>
        /// A WPF double-based size, like _RealSize.
        /// </summary>
        public System.Windows.Size ZDRealSized = new System.Windows.Size();

        bool is_CorePaing = false;

        bool _isZoomWorking = false;

        bool PreviewMouseDown = false;

        #region 업데이트 관련 부분
        /// <summary>
        /// Update state: a pending-validate flag, a tick counter and a WinForms timer. The timer is
        /// null until it is created.
        /// </summary>
        bool doValidateNow = false;
        int BaseTimerCount = 0;
        System.Windows.Forms.Timer TimerValidate = null;
        #endregion

        #region 초기화 준비부분

        /// <summary>
        /// Keys of the visible items, with a StringWriter alongside for building text from them.
        /// </summary>
        List<String> VisibleKeys = new List<string>();
        System.IO.StringWriter VisibleKeysSTR = new System.IO.StringWriter();
        /// <summary>
        /// 새로생성된 아이템(localkey)
        /// </summary>
        int AnyNewData = 0;
        /// <summary>
        /// 좌표정보
        /// </summary>
        public List<Type.ItemLocationInfo> List_Location_Info = new List<Type.ItemLocationInfo>();
        /// <summary>
        /// The same kind of location entries, held in a SortedList keyed by string. Keys must be
        /// unique.
        /// </summary>
        public SortedList<string, Type.ItemLocationInfo> ALL_Location_Info = new SortedList<string, Type.ItemLocationInfo>();
        #endregion

        /// <summary>
        /// Mouse position and scroll offsets captured when a drag starts, so later moves can be
        /// measured against them.
        /// </summary>
        int ClickStartX = 0;
        int ClickStartY = 0;
        int ClickStartScrollX = 0;
        int ClickStartScrollY = 0;
        /// <summary>
        /// Drag state flags: scroll-drag mode, whether that drag moved, and whether a tool press
        /// was made and moved.
        /// </summary>
        bool ScrollMouseMode = false;
        bool ScrollAnyMoved = false;
        bool UtilMouseDowned = false;
        bool UtilMouseMoved = false;
        #region 클릭으로레이어팅 방지
        /// <summary>
        /// -1 means no column or row has been recorded yet.
        /// </summary>
        int LastColindex = -1;
        int LastRowindex = -1;
        #endregion
        bool ValidatingMove = false;

        /// <summary>
        /// State of the area-zoom rubber band. The flag shows whether the reversible frame is
        /// drawn, and the rectangle holds the area in WPF double coordinates.
        /// </summary>
        bool AreaZoomis_DrawReversibleFrame = false;
        System.Windows.Rect AreaZoom_Rect = new System.Windows.Rect();
        /// <summary>
        /// 판넬을 줌시 판넬범위를 벗어나게 확대시킬수 있는지?
        /// </summary>
        public bool AreaZoom_RectOverZoom = false;

        /// <summary>
        /// State for the area and line measurement tools: whether the frame is drawn, the current
        /// rectangle, and the line's start and end points.
        /// </summary>
        bool Meas_Areais_DrawReversibleFrame = false;
        System.Windows.Rect Meas_Area_CurrentRect = new System.Windows.Rect();
        System.Windows.Point Meas_Line_CurrentStart = new System.Windows.Point();
        System.Windows.Point Meas_Line_CurrentEnd = new System.Windows.Point();
        bool SelectedItemDown = false;
        /// <summary>
        /// 선택된 아이템이 이동중인지?
        /// </summary>
        public bool SelectedItemMoving = false;
        /// <summary>
        /// PanMain고정적으로 반응했는지?
        /// </summary>
        public bool isFixMouseDown = false;
        /// <summary>
        /// PanMain고정적으로 반응했는지?
        /// </summary>
        public bool isFixMouseMove = false;
        /// <summary>
        /// PanMain고정적으로 반응했는지?
        /// </summary>
        public bool isFixMouseUp = false;
        /// <summary>
        /// Automatic measurement state. It holds a line start and end, an area flag, and the
        /// rectangle kept while the mouse is down.
        /// </summary>
        bool auto_meas = false;
        System.Windows.Point auto_Measstart = new System.Windows.Point();
        System.Windows.Point auto_Measend = new System.Windows.Point();
        bool auto_area = false;
        /// <summary>
        /// 마우스다운중에 이곳에 영역정보 발생
        /// </summary>
        System.Windows.Rect auto_measrect = new System.Windows.Rect();

        public System.Drawing.Color AreaZoomColor = System.Drawing.Color.Red;


        /// <summary>
        /// Colours and dash style for the current zoom area outline.
        /// </summary>
        public System.Drawing.Color ZoomArea_Current_Color = Color.White;
        public DashStyle ZoomArea_Dash = DashStyle.Dash;

        /// <summary>
        /// Each measurement overlay has a cached text size, starting at zero, and its own bold
        /// Tahoma 9 pt font.
        /// </summary>
        System.Drawing.SizeF Meas_Area_measfnt = new System.Drawing.SizeF(0, 0);
        Font Meas_Area_fnt = new System.Drawing.Font("Tahoma", 9, System.Drawing.FontStyle.Bold);

        /// <summary>
        /// The area overlay is white while current and yellow for the last result. The line overlay
        /// below uses the same pair.
        /// </summary>
        public System.Drawing.Color Meas_Area_Current_Color = Color.White;
        public System.Drawing.Color Meas_Area_Last_Color = Color.Yellow;

        System.Drawing.SizeF Meas_Line_measfnt = new System.Drawing.SizeF(0, 0);
        Font Meas_Line_fnt = new System.Drawing.Font("Tahoma", 9, System.Drawing.FontStyle.Bold);

        public System.Drawing.Color Meas_Line_Current_Color = Color.White;
        public System.Drawing.Color Meas_Line_Last_Color = Color.Yellow;

        #region 정렬 부분
        /// <summary>
        /// 폰트간 이격거리
        /// </summary>
        int FontSpace = 3;
        #endregion

        /// <summary>
        /// 수식 처리 완료 후 동작하는 액션
        /// </summary>
        public Action<string, DateTime> ProcessDebug = null;

        /// <summary>
        /// 이미지 생성완료후 이 데이터 참조함
        /// </summary>
        public MathMainMax MathMinMaxData = null;


        #region 클립보드 저장시
        /// <summary>
        /// 최근 저장된 이미지
        /// </summary>
        string LastSaveImageFile = "";
        #endregion

        #region 프린터 정보


        /// <summary>
        /// 프린트 실행전
        /// </summary>
        int PrinterDefaultMargin = 50;

        /// <summary>
        /// Print state: whether page setup ran, and the last margin rectangle.
        /// </summary>
        bool pageSetuped = false;
        System.Drawing.Rectangle MarinLastValue = new Rectangle();
        #endregion

        #region 스크립트 실행 명령
        bool PageSetupIsOK = false;
        #endregion Print

        private System.ComponentModel.IContainer components = null;

        public GDIEditor()
        {
            // The UserPaint, AllPaintingInWmPaint and optimized double-buffer styles paint into an
            // off-screen buffer and skip the separate background erase. This cuts flicker when the
            // canvas is redrawn.
            this.DoubleBuffered = true;
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.UserPaint, true);
            // The whole control is repainted on every resize instead of only the newly exposed
            // strip.
            this.ResizeRedraw = true;
            SetStyle(ControlStyles.Selectable, true);
            // The panel setup below comes after InitializeComponent, which creates the designer
            // child controls.
            InitializeComponent();
            // TabStop lets PanMain take focus. WinForms delivers mouse wheel messages to the
            // focused control.
            PanMain.TabStop = true;
            PanOutSide.Dock = DockStyle.Fill;

            // The wheel handlers are attached to PanMain, not to the outer control.
            PanMain.MouseWheel += GDIEditor_MouseWheel;
            PanMain.WheelChaned += PanMain_WheelChaned;

            if (Mode == Type.GDIEditorMode.Manual)
            {
            }
            CheckGridLineColor();
            CheckGridBorderColor();
            // The flag is set before the first layout pass and zoom notification, so both already
            // run in the loaded state.
            _isLoadComplete = true;
           
            // The layout is computed first, so the zoom values passed to the event below are the
            // ones this layout produced.
            CalculateBaack(true);
            // No handler can be attached and no combo box registered while the constructor runs.
            // This call therefore only fills in e.ApplyedZoom, for example 100 when _ZoomX is 1.
            OnZoomChanged(new Type.ZoomChangedArgs(Zoom, _ZoomX, _ZoomY, CanScroll, _ZoomMode, _zd));
        }
        private void GDIEditor_Load(object sender, EventArgs e)
        {


        }

        private void PanMain_Resize(object sender, EventArgs e)
        {
            // A control or panel with zero or negative width or height is forced back to 100×100
            // before the layout is used.
            if (this.Width <= 0 || this.Height <= 0) this.Size = new Size(100, 100);
            if (PanMain.Width <= 0 || PanMain.Height <= 0) PanMain.Size = new Size(100, 100);
            // In Zoom mode the layout is not recalculated on resize, so the current zoom is kept.
            if (_ZoomMode != GDIZoomType.Zoom)
                CalculateBaack(true);
        }
    }
}
