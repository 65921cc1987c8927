/*
 * Draws one or more series as line charts on a GraphEx surface, with a checkbox legend docked on
 * the right and a coordinate readout docked at the bottom. Assigning Datas rebuilds the legend and
 * sizes it from the measured series titles. CaluateData (run by RefreshData, on Load, after the
 * settings dialog and on each legend toggle) writes the shared axis bounds
 * P1XMin/P1XMax/P1YMin/P1YMax and their DateTime twins. graphExForceDrawing reads those bounds to
 * draw rulers, frame, series, labels and the mouse cursor. Mouse moves store CursorPos1 and
 * FindDataIndex for that cursor pass. A right click raises a context menu for zoom, copy, save,
 * print and settings, and the same drawing routine can also target a WPF DrawingContext.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using sydetro.Type;
using sydetro.Win.Tool.Graph;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using WPF = System.Windows;
using System.Drawing.Printing;

namespace sydetro.Win.Tool.UI
{
    /// <summary>
    /// Holds three child controls built in InitializeComponent: panel1 for the legend, panelD1
    /// carrying lblState as the status strip, and graphEx1 as the drawing surface. All drawing and
    /// hit testing go through the Gmath helper and the bound fields, so CaluateData has to run
    /// after data or settings change and before the next paint for lines to land on the rulers.
    /// </summary>
    public class SimpleChart : UserControl
    {
        #region Samll Panel Custom Class
        /// <summary>
        /// Carries the target of one drawing call; DrawingType decides which fields
        /// graphExForceDrawing reads. WindowForm uses gr and Gmath, and the caller must supply
        /// both. WPF uses grWPF, while GmathWPF is overwritten inside the method with a helper
        /// built from the target rectangle, so a value set by the caller is not kept.
        /// </summary>
        public class DrawingMode
        {
            public Graphics gr;
            public System.Windows.Media.DrawingContext grWPF;
            public GraphExDraw Gmath;
            public GraphExDrawWPF GmathWPF;
            public SimpleChartDrawingTypes DrawingType = SimpleChartDrawingTypes.WindowForm;
        }
        
        /// <summary>
        /// Legend list that turns each item into a CheckBox stacked top to bottom. A checkbox
        /// toggle writes the new state into the item list's isCheck slot at the same index and then
        /// calls CheckBoxChange with (checked, index). SimpleChart uses that index as the series
        /// index, so item order must match Datas order.
        /// </summary>
        public class PCRChartListBox : PanelD
        {
            #region CheckBox Compare을 위한 것
            /// <summary>
            /// True when the last assigned item list held exactly one entry; the Items setter and
            /// OnVisibleChanged read it to choose between AutoSize and a fixed size with a scroll
            /// extent.
            /// </summary>
            bool isOnlyOne;
            private PCRChartListBoxitem _items = new PCRChartListBoxitem();
            #endregion

            /// <summary>
            /// Starts fixed-size with no scroll extent; the Items setter and OnVisibleChanged set
            /// the real extent once rows exist.
            /// </summary>
            public PCRChartListBox()
            {
                BackColor = Color.Transparent;
                BorderStyle = BorderStyle.FixedSingle;
                AutoSize = false;
                AutoScrollMinSize = new Size(0, 0);
            }

            /// <summary>
            /// Sub Funtion으로 Check시에 Event를 발생시키고자함
            /// </summary>
            public Action<bool, int> CheckBoxChange = null;

            /// <summary>
            /// CheckBox가 가지고 있는 Item과 Text를 가지고 있는 Customize Items
            /// </summary>
            public PCRChartListBoxitem Items
            {
                get
                {
                    return _items;
                }

                // Assigning a list discards every existing checkbox and builds new ones. Each
                // entry must be an object[] with the text at [0] and a Color at [1], or the casts
                // below throw. isCheck must hold at least as many flags as there are entries,
                // since each row reads isCheck[i].
                set
                {
                    _items = value;
                    // Resets the stacking cursor so the first new checkbox sits at the top edge.
                    YPos = 0;
                    Cbitem.Clear();
                    if (Controls.Count != 0)
                        Controls.Clear();
                    // Only a count of exactly one sets the single-item layout; an empty list
                    // counts as multi-item.
                    isOnlyOne = (_items.Count == 1) ? true : false;
                    // Row gap stays 0, so rows are packed by checkbox height alone.
                    int xpos = 0;
                    for (int i = 0; i < _items.Count; i++)
                    {

                        object[] a = (object[]) _items[i];
                        string Text1 = a[0].ToTrim();
                        Color PointColor = (Color) a[1];
                        CheckBox temp = new CheckBox();
                        Cbitem.Add(temp);
                        temp.ForeColor = PointColor;
                        temp.Text = Text1;
                        temp.Padding = new Padding(5, 0, 0, 0);
                        temp.Location = new Point(0, YPos);
                        temp.AutoSize = true;
                        // The index is stored in Tag because one handler shape serves every row;
                        // the handler reads it back to find its isCheck slot and reports it as the
                        // series index.
                        temp.Tag = i;
                        // The handler reads the _items field when the event fires, not the list
                        // captured during building, so it always writes into the current list. It
                        // mirrors Checked into isCheck first and only then notifies
                        // CheckBoxChange, so the callback sees the updated flag.
                        temp.CheckedChanged += (sender, ex) =>
                        {

                            CheckBox Cksender = sender as CheckBox;
                            int idx = Cksender.Tag.ToInteger();
                            if (Cksender.Checked)
                            {
                                _items.isCheck[idx] = true;
                            }
                            else
                            {
                                _items.isCheck[idx] = false;
                            }
                            if (CheckBoxChange != null)
                                CheckBoxChange(_items.isCheck[idx], idx);
                        };
                        // Checked is set after the handler is attached, so rows whose flag is true
                        // raise CheckedChanged here, because a new CheckBox starts unchecked.
                        // DataChange clears CheckBoxChange before assigning Items, so this initial
                        // state does not call back into the chart.
                        temp.Checked = _items.isCheck[i];
                        Controls.Add(temp);
                        // YPos ends as the total stacked height; for example three rows 24 pixels
                        // tall give 72.
                        YPos += temp.Height + xpos;
                    }
                    // When the panel is visible and the rows are taller than it, a vertical scroll
                    // extent of YPos is set. The branch below runs afterwards and overrides these
                    // settings in both cases.
                    if (Visible)
                    {
                        if (YPos > Height)
                        {
                            AutoSize = false;
                            AutoScrollMinSize = new Size(Width - 17, YPos);
                        }
                    }
                    // Final layout: a single row autosizes with a scroll extent of its height, and
                    // any other count returns to fixed size with no scroll extent.
                    // OnVisibleChanged sets the extent to YPos again the next time the panel is
                    // shown.
                    if (isOnlyOne == true)
                    {
                        AutoSize = true;
                        AutoScrollMinSize = new Size(Width - 17, YPos);
                    }
                    else
                    {
                        AutoSize = false;
                        AutoScrollMinSize = new Size(0, 0);
                    }
                }
            }


            /// <summary>
            /// CheckBox에 Check 했는지 여부에 따라 CheckBox를 Check함 ps. 요구되는건 람다식밖에 생각이 안난다.
            /// </summary>
            public void CheckBoxSET(List<bool> m_Check)
            {
                // States are applied only when the count matches the existing checkboxes; a list
                // of another length is ignored without notice. Changing Checked here raises
                // CheckedChanged, so isCheck and CheckBoxChange are updated for each box that
                // actually changes.
                if (Cbitem.Count == m_Check.Count)
                {
                    for (int i = 0; i < m_Check.Count; i++)
                        Cbitem[i].Checked = m_Check[i];
                }
            }

            /// <summary>
            /// Checkboxes in item order; index i here matches index i in _items and in isCheck.
            /// </summary>
            private List<CheckBox> Cbitem = new List<CheckBox>();

            /// <summary>
            /// Height of all stacked rows, recomputed by each Items assignment and reused whenever
            /// the panel becomes visible.
            /// </summary>
            private int YPos = 0;

            /// <summary>
            /// Applies the scroll extent again when the panel becomes visible, using the current
            /// Width and the stacked height YPos. The setter may have run while the panel was
            /// hidden.
            /// </summary>
            protected override void OnVisibleChanged(EventArgs e)
            {
                if (Visible)
                {
                   if (_items != null||_items.Count != 0)
                   {
                       // One row autosizes; several rows stay fixed-size so the YPos extent can
                       // scroll them.
                       if (isOnlyOne)
                       {
                           AutoSize = true;
                           AutoScrollMinSize = new Size(Width - 17, YPos);
                       }
                       else
                       {
                           AutoSize = false;
                           AutoScrollMinSize = new Size(Width - 17, YPos);
                       }
                   }
                   else
                   {
                       AutoSize = false;
                       AutoScrollMinSize = new Size(Width - 17, YPos);
                   }
                }
                base.OnVisibleChanged(e);
            }

            /// <summary>
            /// Takes focus only when the mouse is really inside the client area, so input such as
            /// the mouse wheel reaches this panel while the pointer is over the legend.
            /// </summary>
            protected override void OnMouseEnter(EventArgs e)
            {
                if (ClientRectangle.Contains(PointToClient(System.Windows.Forms.Control.MousePosition)))
                {
                    Focus();
                }
                else
                {
                }

                base.OnMouseEnter(e);
            }

        }

        /// <summary>List Add 함수
        /// 
        /// </summary>
        public class PCRChartListBoxitem : List<object>
        {
            /// <summary>
            /// Only this overload keeps isCheck aligned with the object list. The inherited Add,
            /// Remove and Clear change the objects alone, so index i refers to the same row in both
            /// lists only when every item comes in through here.
            /// </summary>
            public void Add(object _Data, bool _Check)
            {
                base.Add(_Data);
                isCheck.Add(_Check);
            }
            /// <summary>
            /// Check state per item, parallel to the object list; the legend rows read and write it
            /// by index.
            /// </summary>
            public List<bool> isCheck = new List<bool>();
        }

        public class ContextMenuCreateArgs : EventArgs
        {
            /// <summary>
            /// Menu about to be created, handed to ContextMenuCreate subscribers so they can add or
            /// change items.
            /// </summary>
            public ContextMenuStrip Menu;

            public ContextMenuCreateArgs(ContextMenuStrip _Menu)
            {
                this.Menu = _Menu;
            }
        }

        public class ContextMenuNeedShowArgs : EventArgs
        {
            /// <summary>
            /// Menu to show; MouseUpE gives the click location and TargetControl the control to
            /// show it on. OnContextMenuNeedShow shows it itself when nobody subscribes.
            /// </summary>
            public ContextMenuStrip Menu;
            public MouseEventArgs MouseUpE = null;
            public Control TargetControl = null;

            public ContextMenuNeedShowArgs(ContextMenuStrip _Menu, MouseEventArgs _MouseUpE, Control m_TargetControl)
            {
                this.Menu = _Menu;
                this.MouseUpE = _MouseUpE;
                this.TargetControl = m_TargetControl;
            }
        }
        #endregion

        #region Local Object
        /*General Global Value*/
        private bool _isLoadComplete = false;
        /// <summary>
        /// Numeric axis bounds shared by every routine: CaluateData writes them, and the paint
        /// passes, CursorDrawing and the mouse handler use them to map data to pixels and back.
        /// </summary>
        private double P1XMin = 0;          // X[P1]
        private double P1XMax = 0;          // X[P1] Lange
        private double P1YMin = 0;          // Y[P1]
        private double P1YMax = 0;          // Y[P1] Lenge

        /*Date Time data*/
        public DateTime P1dtXMin = DateTime.MaxValue; // 날짜 시간 최소 범위
        /// <summary>
        /// DateTime X bounds start inverted (MaxValue for the minimum, MinValue for the maximum) so
        /// the first series compared in CaluateData replaces them. The settings dialog also uses
        /// these values to fill an empty fixed date range.
        /// </summary>
        public DateTime P1dtXMax = DateTime.MinValue; // 날짜 시간 최대 범위
        /// <summary>
        /// DateTime Y bounds follow the same inverted start and are filled from visible series in
        /// automatic Y mode.
        /// </summary>
        private DateTime P1dtYMin = DateTime.MaxValue; // 날짜 시간 최소 범위
        private DateTime P1dtYMax = DateTime.MinValue; // 날짜 시간 최대 범위

        /// <summary>
        /// Last mouse position inside the graph area. RefreshData sets it to null; CursorDrawing
        /// reads .Value only when FindDataIndex is not empty, and only a mouse move inside the area
        /// fills that list after setting this field.
        /// </summary>
        private PointF? CursorPos1 = null;
        private PCRChartListBox pcrChartListBox1;

        /// <summary>
        /// Point indices found under the mouse. In Synchro mode it lists every point of series 0
        /// within range; in Precision mode it holds one entry per series, with -1 where no point
        /// matched.
        /// </summary>
        private List<int> FindDataIndex = null;
        /// <summary>
        /// Right-click menu, filled once by Context_Initalize from the constructor.
        /// </summary>
        ContextMenuStrip ContextMenu1 = new ContextMenuStrip();
        #endregion
        
        #region Struct Object
        /// <summary>
        /// One GraphExDraw shared by painting, cursor drawing and mouse hit tests. Each paint calls
        /// CreateData on it, so mouse lookups use the geometry of the most recent paint.
        /// </summary>
        GraphExDraw Gmath = new GraphExDraw();

        /*   실제로 그려질 Datas 객체 해당 객체에서 정지 시키면 그래프 Draw는 정지 됨 Null도 무방 */
        private List<sydetro.Type.Series> _Datas = null;

        /*이전 값과 비교하기 위한 값*/
        private List<Series> TempData = null;

        /*CheckBox의 UI Check체크 여부와 State 상태 값 */
        private List<bool> _UiCheck = new List<bool>();


        /// <summary>
        /// Scale is created up front because CaluateData and the paint passes read _Setting.Scale
        /// with no null check; the Setting setter also rejects null.
        /// </summary>
        private SimpleChartInfo _Setting = new SimpleChartInfo() {Scale = new SimpleChartScale()};
        #endregion

        #region Scale
        /// <summary>
        /// Turns only the text box beside the cursor on or off; the cursor line and the dots are
        /// drawn either way.
        /// </summary>
        private bool _ShowDataCusorView = true;
        #endregion
        #region Legend Box
        private bool _ShowLegendBox = true;
        /// <summary>
        /// Starting legend width; DataChange replaces it with the widest measured title plus 35.
        /// </summary>
        private int _LegendBoxWidth = 79;
        /// <summary>
        /// Sum of measured title heights plus 5 per series, set by DataChange; panel1_Resize uses
        /// it as the legend list height when it is not zero.
        /// </summary>
        private int _LegendBoxHeight = 0;
        /// <summary>
        /// Quality set on the Graphics at the end of the frame pass in the GDI path.
        /// </summary>
        private RenderTypes _RenderQuality = RenderTypes.AssumPixelOffsetMode;
        /// <summary>
        /// Selects how mouse hits are found and drawn: Synchro follows series 0 for all series,
        /// Precision searches each series on its own.
        /// </summary>
        private SimpleChartCursorCalCulTypes _SimpleChartCursorCalCulType = SimpleChartCursorCalCulTypes.Synchro;
        #endregion

        #region DrawMargin
        /// <summary>
        /// Inset, in pixels, between the control edge and the plot area; passed to CreateData for
        /// GDI drawing and turned into a Thickness for WPF.
        /// </summary>
        private Padding _GraphMargin = new Padding(35,20,12,31);
        /// <summary>
        /// Quality applied through Var.RenderOption before the series lines are drawn in the GDI
        /// path.
        /// </summary>
        private RenderTypes _DrawRenderTypes = RenderTypes.Snap;
        #endregion
        

        #region Cursor
        /// <summary>
        /// Pen for the vertical cursor line; the default is the stock purple pen shared by the
        /// framework.
        /// </summary>
        private Pen _CursorPen = Pens.Purple;
        /// <summary>
        /// Ruler label size for the GDI rulers; the WPF ruler setups multiply it by 1.3333334.
        /// </summary>
        private float FontXSize = 7;
        private float FontYSize = 7;
        /// <summary>
        /// Legend host docked right; its width follows LegendBoxWidth, or is 0 when the legend is
        /// hidden or there is no data.
        /// </summary>
        private PanelD panel1;
        /// <summary>
        /// Bottom strip that holds lblState.
        /// </summary>
        private PanelD panelD1;
        /// <summary>
        /// Drawing surface that fills the rest of the control; its Paint and mouse events drive the
        /// chart.
        /// </summary>
        private GraphEx graphEx1;
        
        /// <summary>
        /// Shows the data coordinates under the mouse as "X , Y"; it is cleared when a date
        /// conversion goes out of range.
        /// </summary>
        private Label lblState;
        /// <summary>
        /// True while the mouse is inside the graph area; the live paint draws the cursor only when
        /// it is set.
        /// </summary>
        private Boolean viewTF= false;
        private System.ComponentModel.IContainer components = null;
        #endregion
        /// <summary>
        /// 생성자
        /// </summary>
        public SimpleChart()
             {
                // Buffered drawing without separate background erasing avoids flicker on repaint,
                // and ResizeRedraw repaints on every size change. UpdateStyles applies the flags
                // to the window at once.
                DoubleBuffered = true;
                SetStyle(ControlStyles.DoubleBuffer, true);
                SetStyle(ControlStyles.AllPaintingInWmPaint, true); //배경을 그리지 않음
                SetStyle(ControlStyles.UserPaint, true);
                SetStyle(System.Windows.Forms.ControlStyles.OptimizedDoubleBuffer, true);
                SetStyle(ControlStyles.ResizeRedraw, true); //크기를 변경할 때 다시 그림
                UpdateStyles();


                // Must run before anything below, since the following lines use panel1 and
                // graphEx1, which it creates.
                InitializeComponent();
               // The legend list is built in code instead of the designer; panel1_Resize sets its
               // position and size.
               pcrChartListBox1 = new PCRChartListBox();
               panel1.Controls.Add(pcrChartListBox1);

               // Load runs the first RefreshData and marks the control loaded, so Setting
               // assignments after that recompute at once.
               this.Load += SimpleChart_Load;
               this.Resize += PCRChart1_Resize;



               // graphEx1 events drive painting, the cursor readout and the right-click menu;
               // panel1 resizing lays out the legend list again.
               graphEx1.Paint += graphEx1_Paint;
               panel1.Resize += panel1_Resize;
               graphEx1.MouseLeave += graphEx1_MouseLeave;
               graphEx1.MouseMove += graphEx1_MouseMove;
               graphEx1.MouseUp += graphEx1_MouseUp;

             // Sets the graph area size to the surface size it has now, then builds the context
             // menu; the menu must be built only once since building appends items.
             ChartInitalize();
             Context_Initalize();
        }

        /// <summary>
        /// Bounds are computed before _isLoadComplete is set, so the first paint after Load already
        /// has valid bounds.
        /// </summary>
        private void SimpleChart_Load(object sender, EventArgs e)
        {

            RefreshData();
            _isLoadComplete = true;
        }

        #region Refresh And Data Calculate

        /// <summary>
        /// Refresh And Data Calculate 그래프의 빠른 Update를 위해 사용함 ex) 조회시
        /// </summary>
        public void RefreshData()
        {
            // Clears the cursor state so stale point indices are never used on data that may have
            // changed.
            CursorPos1 = null;
            FindDataIndex = new List<int>();
            // Bounds first, then a repaint request, so the next paint uses the new scale.
            CaluateData();
            graphEx1.Invalidate();
        }



        /// <summary>
        /// 실질적으로 Draw되는 Datas List(현재 속도면에서 Async 할 필요성을 못느낌)
        /// </summary>
        public List<Series> Datas
        {
            get
            {
                return _Datas;
            }
            set
            {
                // Only the legend and visibility flags are rebuilt here; axis bounds stay as they
                // were until RefreshData or another CaluateData call, so callers usually follow
                // this with RefreshData.
                _Datas = value;
                DataChange();
            }
        }
        #endregion

        /// <summary>
        /// Rebuilds everything that is kept per series. It refills _UiCheck from each series'
        /// isVisble, measures titles to size the legend, replaces the legend rows and callback, and
        /// forces a legend relayout. CaluateData also calls it when the series count or keys no
        /// longer match, so the legend stays in step with the data.
        /// </summary>
        private void DataChange()
        {
            //1. 체크박스 
            if (_UiCheck.Count != 0)
                _UiCheck.Clear();

            //1.Data 새로 1:1 매칭
            if (_Datas != null)
            {
                // Widest title width measured so far; it becomes the legend width once the loop
                // ends.
                int WidthTemp = 0;
                _LegendBoxHeight = 0;
                for (int i = 0; i < _Datas.Count; i++)
                {
                    // _UiCheck is rebuilt in series order, so index i always names the same series
                    // in _Datas, the flags and the legend.
                    _UiCheck.Add(_Datas[i].isVisble);

                    // A series without a title keeps this zero size, so it adds nothing to the
                    // width and only 5 to the legend height.
                    Size sss = new Size(0,0);
                    try
                    {
                        if (pcrChartListBox1 != null && !string.IsNullOrEmpty(_Datas[i].Title))
                        {
                            bool _IsGDIMessage = true;
                            if (_IsGDIMessage)
                            {
                                // Titles are measured with TextRenderer in the legend's own font,
                                // so the width matches how the checkbox text is laid out.
                                sss = TextRenderer.MeasureText(_Datas[i].Title, pcrChartListBox1.Font);
                            }
                            else
                            {
                                Graphics g = CreateGraphics();//TextSpace
                                sss = g.MeasureString(_Datas[i].Title, pcrChartListBox1.Font).ToSize();
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failed measurement shows the series index, the series count, the font
                        // and the stack trace in a message box, then goes on with a zero size for
                        // that title.
                        MessageBox.Show($"{i}{_Datas.Count}{pcrChartListBox1.Font}" + "\r\n" + ex.Message + "\r\n" + ex.StackTrace, "에러");
                    }

                    // Example: titles measuring 60x13 and 80x13 give WidthTemp 80 and a legend
                    // height of 13+5+13+5 = 36.
                    if (sss.Width > WidthTemp)
                        WidthTemp = sss.Width;
                    _LegendBoxHeight += sss.Height + 5;
                }
                // The legend gets 35 pixels beyond the widest title, so 80 becomes 115. Through
                // the LegendBoxWidth setter panel1 is resized only when the value changes.
                if (_Datas.Count == 1)
                    LegendBoxWidth = WidthTemp + 5 + 30;
                else
                    LegendBoxWidth = WidthTemp + 5 + 30;
            }
            PCRChartListBoxitem Temps = new PCRChartListBoxitem();

            // Empties the old item list before the legend gets a new one; the legend rows
            // themselves are rebuilt when Items is assigned below.
            if (pcrChartListBox1.Items.Count != 0)
                pcrChartListBox1.Items.Clear();
            if (_Datas != null)
            {
                for (int i = 0; i < _Datas.Count; i++)
                {
                    Series Item = _Datas[i];
                    // Each legend row is { Title, PointColor } with isVisble as its starting
                    // check, matching the casts in the PCRChartListBox.Items setter.
                    Temps.Add(new object[] { Item.Title, Item.PointColor }, Item.isVisble);
                }
                // The callback is removed before Items is assigned, because rebuilding sets
                // Checked on each row and would otherwise call back into the chart during setup.
                if (pcrChartListBox1.CheckBoxChange != null)
                    pcrChartListBox1.CheckBoxChange = null;
                pcrChartListBox1.Items = Temps;
                // Legend toggles map to series by index. An index beyond the data, or flags out of
                // step with the series count, is ignored. Otherwise both the series' isVisble and
                // _UiCheck are updated, the bounds are recomputed so hidden series leave the
                // automatic Y range, and the plot repaints. Exceptions inside are swallowed.
                pcrChartListBox1.CheckBoxChange = (bool check, int index) =>
                    {
                        //체크박스 변경시 순서 로 업데이트
                        if (_Datas.Count <= index)
                            return;
                        if (_Datas.Count != _UiCheck.Count)
                            return;
                        try
                        {

                            // A single assignment keeps the series flag and the chart's flag
                            // equal.
                            _Datas[index].isVisble = _UiCheck[index] = check;

                            CaluateData();
                            graphEx1.Invalidate();
                        }
                        catch
                        {
                        }
                    };
            }
            //강제로 Resize 발생
            panel1_Resize(null, null);
        }

        #region Chart Draw ListBox

        /// <summary>
        /// 그래프 범례 CheckBox 지정으로 호출시점 한번 만족 함
        /// </summary>
        public List<Series> UiCheck
        {
            // Returns the same list as Datas; visibility is read through each series' isVisble.
            get
            {
                return _Datas;
            }
            set
            {
                // Unlike Datas, this setter does not rebuild the legend. It refreshes the flags
                // from isVisble, copies them onto the existing checkboxes, then recomputes the
                // bounds and repaints.
                _Datas = value;

                //1. 체크박스
                if (_UiCheck.Count != 0)
                    _UiCheck.Clear();

                if (_Datas != null)
                {
                    for (int i = 0; i < _Datas.Count; i++)
                        _UiCheck.Add(_Datas[i].isVisble);
                }
                // CheckBoxSET does nothing when the new series count differs from the existing
                // checkbox count, so the legend then keeps its old states; setting Datas rebuilds
                // it instead.
                pcrChartListBox1.CheckBoxSET(_UiCheck);



                //Final 스케일등의 계산
                CaluateData();
                //그래프 Invalidate 항상
                graphEx1.Invalidate();
            }
        }
        #endregion

        #region Setting
        
        /// <summary>
        /// 그래프 부가 속성을 설정
        /// </summary>
        public SimpleChartInfo Setting
        {
            get
            {
                return _Setting;
            }

            set
            {
                // Null is ignored, so Setting and Setting.Scale stay non-null for the drawing
                // code. Before Load the new settings are only stored; after Load they also clear
                // the cursor and recompute the bounds.
                if (value == null) return;
                _Setting = value;
                if (_isLoadComplete)
                    RefreshData();

            }
        }

        /// <summary>
        /// 커서 좌/우에 붙는 표시창을 표시함
        /// </summary>
        [Browsable(true), Description("커서 좌/우에 붙는 표시창을 표시함 "), Category("PCRChart 속성")]
        public bool ShowDataCusorView
        {
            get
            {
                return _ShowDataCusorView;
            }

            set
            {
                // Only CursorDrawing reads this flag, so a repaint is enough.
                _ShowDataCusorView = value;
                graphEx1.Invalidate();
            }
        }

        /// <summary>
        /// 우측 그래프 Legend표시 박스를 보여줌
        /// </summary>
        [Browsable(true), Description("우측 그래프 Legend표시 박스를 보여줌 "), Category("PCRChart 속성")]
        public bool ShowLegendBox
        {
            get
            {
                return _ShowLegendBox;
            }

            set
            {
                // Visible: docked right at LegendBoxWidth. Hidden: undocked with zero width.
                // panel1_Resize follows the same flag whenever the panel is laid out again.
                _ShowLegendBox = value;
                if (_ShowLegendBox)
                {
                    panel1.Dock = DockStyle.Right;
                    panel1.Size = new Size(LegendBoxWidth, panel1.Height);
                }
                else
                {
                    panel1.Dock = DockStyle.None;
                    panel1.Size = new Size(0, panel1.Height);
                }
            }
        }


        /// <summary>
        /// 우측 그래프 Legend표시 박스의 크기를 가지고 옴
        /// </summary>
        [Browsable(true), Description("우측 그래프 Legend표시 박스의 크기를 가지고 옴"), Category("PCRChart 속성")]
        public int LegendBoxWidth
        {
            get
            {
                return _LegendBoxWidth;
            }

            set
            {
                // The panel is touched only when the value changes. A changed width raises
                // panel1's Resize, and panel1_Resize then sets the width again according to
                // _ShowLegendBox and the data.
                if (_LegendBoxWidth != value)
                {
                    _LegendBoxWidth = value;
                    panel1.Width = _LegendBoxWidth;
                }
            }

        }




        /// <summary>
        /// 그래프의 전체적인 DrawQuality
        /// </summary>
        [Browsable(true), Description("그래프의 전체적인 DrawQuality"), Category("PCRChart 속성")]
        public RenderTypes RenderQuality
        {
            get
            {
                return _RenderQuality;
            }

            set
            {
                // Repaints only when the value changes; it takes effect at the end of the GDI
                // frame pass.
                if (_RenderQuality != value)
                {
                    _RenderQuality = value;
                    graphEx1.Invalidate();
                }
            }

        }
        #region 강제지정 라인

        /// <summary>
        /// 강제지정 라벨 정보
        /// </summary>
        [Browsable(true), Description("강제지정 라벨 정보"), Category("PCRChart 속성")]
        public List<SimpleChartLableInfo> LableInfo
        {
            get
            {
                return _LableInfo;
            }

            set
            {
                // Labels are vertical marker lines with text at X positions in data units. Null or
                // an empty list draws none, and the setter only repaints.
                _LableInfo = value;
                graphEx1.Invalidate();
            }
        }

        private List<SimpleChartLableInfo> _LableInfo;


        #endregion



        #region 리포팅 데이터 
        /// <summary>
        /// 데이터 중 해당 타입의 데이터만 보여줌 -1 일때 모두 보여줌
        /// </summary>
        [Browsable(true), Description("데이터 중 해당 타입의 데이터만 리포팅 -1 일때 모두 보여줌"), Category("PCRChart 속성")]
        public int ReportType
        {
            get
            {
                return _ReportType;
            }
            // Affects only drawing with isReport true: a label whose Key is -1 is always drawn,
            // and any other label is drawn only when its Key equals this value. The default is 0.
            set
            {
                _ReportType = value;
            }
        }
        private int _ReportType = 0;



        /// <summary>Cursor Position에서 해당 좌표값을 구하는 방식
        /// </summary>
        [Browsable(true), Description("Default = Ture, Cursor Position에서 해당 좌표값을 구할때 Ture가 Default "), Category("PCRChart 속성")]
        public SimpleChartCursorCalCulTypes SimpleChartCursorCalCulType
        {
            get
            {
                return _SimpleChartCursorCalCulType;
            }
            // Changing the mode does not repaint or search again; the new mode applies from the
            // next mouse move.
            set
            {
                _SimpleChartCursorCalCulType = value;
            }
        }

        #endregion

        #region Draw Margin
        /// <summary>
        /// Margin
        /// </summary>
        [Browsable(true), Description("그래프의 영역이동 Margin을 가짐"), Category("PCRChart 속성")]
        public Padding GraphMargin
        {
            get
            {
                return _GraphMargin;
            }
            set
            {
                // Changes where the plot area sits; CreateData uses it on the next paint, and the
                // mouse hit tests follow after that paint.
                _GraphMargin = value;
                graphEx1.Invalidate();
            }
        }


        /// <summary>
        /// Chart RenderQuality
        /// </summary>
        [Browsable(true), Description("그래프 내부의 RenderQuality을 조정함."), Category("PCRChart 속성")]
        public RenderTypes DrawRenderTypes
        {
            get
            {
                return _DrawRenderTypes;
            }
            set
            {
                // Applied just before the series lines in the GDI path, separately from
                // RenderQuality, which covers the frame.
                _DrawRenderTypes = value;
                graphEx1.Invalidate();
            }
        }


        #endregion




        #region Cursor Move
        /// <summary>
        /// 커서 해당지점에 점선 색상
        /// </summary>
        [Browsable(true), Description("커서 해당지점에 점선 색상"), Category("PCRChart 속성")]
        public Pen CursorPen
        {
            get
            {
                return _CursorPen;
            }
            set
            {
                // Only the cursor line uses this pen, so a repaint is enough.
                _CursorPen = value;
                graphEx1.Invalidate();
            }
        }
        #endregion
        #endregion
        #region Graph Function

        private void ChartInitalize()
        {
            // GraphAreaSize is kept equal to the surface size here, on control resize and after
            // legend relayout.
            graphEx1.GraphAreaSize = new Size(graphEx1.Size.Width, graphEx1.Size.Height);
        }

        private void PCRChart1_Resize(object sender, EventArgs e)
        {
            graphEx1.GraphAreaSize = new Size(graphEx1.Size.Width, graphEx1.Size.Height);
        }




        /// <summary>
        /// 데이터 계산 후 Scale을 지정하고 Font를 정한다
        /// </summary>
        public void CaluateData()
        {

            #region Scale data
            // With Datas null no bound changes, so drawing goes on with the last computed scale.
            if (Datas != null) //Min Max 초기화는 ScaleCal 한다.
            {
                // X bounds: automatic mode derives them from all series, whether visible or not,
                // and fixed mode copies them from settings.
                switch (_Setting.Scale.XMode)
                {

                        case SimpleChartScaleMode.Automatic://정상지정시점 (최초폼 출력시
                            if (Datas.Count > 0)
                            {
                                switch (Setting.XAxisType)//double값
                                {
                                    // Numeric X starts inverted at double.MaxValue/double.MinValue
                                    // so the first finite value replaces both; hidden series count
                                    // too, because visibility is not checked here.
                                    case XYType.Value:
                                        P1XMin = double.MaxValue;
                                        P1XMax = double.MinValue;
                                        for (int i = 0; i < Datas.Count; i++)
                                        {
                                            List<SimplePointData> Temps = Datas[i].Pointdata;
                                            if (Temps.Any(Check => !Check.X.isNaNOrInfinity()))
                                            {
                                                // NaN and infinite X values are skipped. A series
                                                // that holds only such values is skipped entirely.
                                                float TP1XMin = (float) Temps.Where(Check => !Check.X.isNaNOrInfinity()).Min(Check => Check.X);
                                                // Each series' extremes are narrowed to float before
                                                // they are compared, so the bounds carry float
                                                // precision; for example 0.1 is kept as about
                                                // 0.100000001490116.
                                                if (P1XMin > TP1XMin) P1XMin = TP1XMin;

                                                float TP1XMax = (float) Temps.Where(Check => !Check.X.isNaNOrInfinity()).Max(Check => Check.X);
                                                if (TP1XMax > P1XMax) P1XMax = TP1XMax;
                                            }
                                        }

                                        // When no series had a finite X, the bounds stay at
                                        // double.MaxValue and double.MinValue; their difference
                                        // overflows to negative infinity, so the margin step is
                                        // skipped and the inverted bounds remain.
                                        double T_AXMax = P1XMax - P1XMin;
                                        if (T_AXMax.isNaNOrInfinity()) //Xmax에 값이 산출 안될시 Return
                                        {
                                        }
                                        else //여유공칸
                                        {
                                            // Margin is a fraction of the span: X from 0 to 100
                                            // with XMargin 0.05 gives 5, so the range becomes -5
                                            // to 105. A zero span uses the value itself: all X at
                                            // 50 gives 2.5, so 47.5 to 52.5; all X at 0 keeps a
                                            // zero-width range.
                                            double T_XMax2 = (P1XMax - P1XMin) * _Setting.Scale.XMargin;
                                             if (T_XMax2 == 0) T_XMax2 = P1XMax * _Setting.Scale.XMargin;
                                            P1XMin -= T_XMax2;
                                            P1XMax += T_XMax2;
                                        }
                                        break;
                                    case XYType.Date:
                                        #region DateTime
                                        // Date X takes the earliest and latest Xdt over the
                                        // non-empty series with no margin; an exception leaves any
                                        // bounds already updated in place.
                                        if (Datas.Count > 0)
                                        {
                                            try
                                            {
                                                P1dtXMin = DateTime.MaxValue;
                                                P1dtXMax = DateTime.MinValue;
                                                for (int i = 0; i < Datas.Count; i++)
                                                {
                                                    List<SimplePointData> Temps = Datas[i].Pointdata;
                                                    if (Temps.Count != 0)
                                                    {
                                                        DateTime TP1XMin = Temps.Min(Check2 => Check2.Xdt);
                                                        if (P1dtXMin > TP1XMin) P1dtXMin = TP1XMin;

                                                        DateTime TP1XMax = Temps.Max(Check2 => Check2.Xdt);
                                                        if (TP1XMax > P1dtXMax) P1dtXMax = TP1XMax;
                                                    }
                                                }
                                            }
                                            catch
                                            {
                                            }
                                        }

                                        // In date mode the numeric X bounds are set to zero, so a
                                        // later range rounding works on zeros instead of leftover
                                        // numbers.
                                        P1XMin = 0;
                                        P1XMax = 0;
                                        #endregion
                                        break;
                                }
                            }

                            break;
                        case SimpleChartScaleMode.FixedValue://고정값
                            // Fixed mode copies both the numeric and the date bounds from the
                            // settings, whichever axis type is active.
                            P1XMax = _Setting.Scale.XMax;
                            P1XMin = _Setting.Scale.XMin;
                            P1dtXMax = _Setting.Scale.XdtMax;
                            P1dtXMin = _Setting.Scale.XdtMin;
                            break;
                    }

                if (_Setting.Scale.isXRange)
                {
                    // Rounds the numeric X bounds outward to the range unit and stores them
                    // through float. In date mode this works on the zeros set above: 0 and 0 with
                    // unit 10 become -10 and 10.
                    double[] Val = CalCulRange(P1XMin, P1XMax, _Setting.Scale.XRangeUnit);
                    P1XMin = (float) Val[0];
                    P1XMax = (float) Val[1];
                }


                switch (_Setting.Scale.YMode)
                {
                    case SimpleChartScaleMode.Automatic:
                        // Y starts at the float extremes, not the double ones, and only visible
                        // series can replace them.
                        P1YMax = float.MinValue; //배율 자동선별 지정지 최소 최대 재설정
                        P1YMin = float.MaxValue;
                        List<double> TempYMax = new List<double>();
                        List<double> TempYMin = new List<double>();
                        List<DateTime> TempdtYMax = new List<DateTime>();
                        List<DateTime> TempdtYMin = new List<DateTime>();


                        // A series count different from the flag count means the list changed
                        // after it was assigned. DataChange rebuilds the legend and flags before
                        // the visible series are read, and TempData keeps the list for later
                        // checks.
                        if (Datas.Count != _UiCheck.Count)
                        {
                            DataChange();
                            TempData = Datas;
                        }
                        else
                        {
                            if (TempData != null)
                            {
                                // With a stored list, a different count, or any position where the
                                // Key differs, also rebuilds through DataChange; the key loop
                                // stops at the first mismatch.
                                if (Datas.Count != TempData.Count)
                                {
                                    DataChange();
                                    TempData = Datas;
                                }
                                else
                                {
                                    for (int i = 0; i < Datas.Count; i++)
                                    {
                                        if (Datas[i].Key != TempData[i].Key)
                                        {
                                            DataChange();
                                            break;
                                        }
                                    }
                                }
                            }
                        }

                        // Only series whose flag is set add to the Y candidates, so a hidden
                        // series never stretches the automatic Y range.
                        for (int i = 0; i < Datas.Count; i++)
                        {
                            Series Temp = Datas[i];

                            // No flags means nothing is visible, and running past the flag list
                            // ends the scan, so a series without a flag is treated as hidden.
                            if (_UiCheck.Count == 0) continue;
                            if (i >= _UiCheck.Count) break;




                            if (_UiCheck[i])
                            {
                                switch (Setting.YAxisType)
                                {
                                    case XYType.Value:
                                        // Only finite Y values count, and a series with none adds
                                        // no candidate.
                                        if (Temp.Pointdata.Any(Check2 => !Check2.Y.isNaNOrInfinity()))
                                        {
                                            TempYMax.Add(Temp.Pointdata.Where(Check2 => !Check2.Y.isNaNOrInfinity()).Max(Check => Check.Y));
                                            TempYMin.Add(Temp.Pointdata.Where(Check2 => !Check2.Y.isNaNOrInfinity()).Min(Check => Check.Y));
                                        }
                                        break;
                                    case XYType.Date:
                                        #region DtY
                                        // Date Y takes the earliest and latest Ydt of each
                                        // non-empty visible series.
                                        if (Temp.Pointdata.Count != 0)
                                        {
                                            TempdtYMax.Add(Temp.Pointdata.Max(Check => Check.Ydt));
                                            TempdtYMin.Add(Temp.Pointdata.Min(Check => Check.Ydt));
                                        }
                                        #endregion
                                        break;
                                }

                            }
                        }

                        switch (Setting.YAxisType)
                        {
                            case XYType.Value:
                                // The overall range is the maximum of the per-series maxima and
                                // the minimum of the per-series minima; with no candidates the
                                // float starting values remain.
                                if (TempYMax.Count != 0)
                                    P1YMax = TempYMax.Max();

                                if (TempYMin.Count != 0)
                                    P1YMin = TempYMin.Min();
                                double T_AYMax = P1YMax - P1YMin;
                                if (T_AYMax.isNaNOrInfinity()) //Xmax에 값이 산출 안될시 Return
                                {
                                }
                                else //여유공칸
                                {
                                    // Margin works as on X: Y from 10 to 30 with YMargin 0.1 gives
                                    // 2, so 8 to 32; a flat series at 5 gives 0.5, so 4.5 to 5.5.
                                    var T_YMax2 = (P1YMax - P1YMin) * _Setting.Scale.YMargin;
                                    if (T_YMax2 == 0) T_YMax2 = P1YMax * _Setting.Scale.YMargin;

                                    P1YMax += T_YMax2;
                                    P1YMin -= T_YMax2;
                                }

                                break;
                            case XYType.Date:
                                #region DateTime
                                // Date Y has no margin, and an empty candidate list keeps the
                                // previous bounds.
                                if (TempdtYMax.Count != 0)
                                    P1dtYMax = TempdtYMax.Max();
                                if (TempdtYMin.Count != 0)
                                    P1dtYMin = TempdtYMin.Min();
                                #endregion
                                break;
                        }
                        break;
                    case SimpleChartScaleMode.FixedValue:
                        // Fixed Y copies both the numeric and the date bounds from the settings.
                        P1YMax = _Setting.Scale.YMax;
                        P1YMin = _Setting.Scale.YMin;
                        P1dtYMax = _Setting.Scale.YdtMax;
                        P1dtYMin = _Setting.Scale.YdtMin;
                        break;
                }

                if (_Setting.Scale.isYRange)
                {
                    // Range rounding on Y applies only to numeric axes; date bounds are left as
                    // they are.
                    switch (Setting.YAxisType)
                    {
                        case XYType.Value:
                            double[] Val = CalCulRange(P1YMin, P1YMax, _Setting.Scale.YRangeUnit);
                            P1YMin = Val[0];
                            P1YMax = Val[1];
                            break;
                        case XYType.Date:
                            break;
                    }


                }
            }
            #endregion
        }

        /// <summary>
        /// RangeUnit 값을 기준으로 저장한다.
        /// </summary>
        /// <param name="Min">그래프 Min</param>
        /// <param name="Max">그래프 Max</param>
        /// <param name="Range">기준점 가령 Min = 0 Max = 110 Range = 10 이라면 Min -10 Max 120 으로 지정함</param>
        private static double[] CalCulRange(double Min, double Max, double Range)
        {
            // Rounds bounds outward by whole range units without flooring to a multiple. A
            // non-negative Max always grows by one unit: 110 with unit 10 gives 120 and 47 gives
            // 57. A negative Max grows only when it is a multiple: -20 gives -10 and -25 stays.
            // Min 0 gives -Range; a positive Min shrinks by one unit only when it is a multiple:
            // 20 gives 10 and 3 stays. A negative Min always drops one unit: -5 gives -15.
            double[] Transfer = {Min, Max};
            double T_XMax = Max / Range;
            double ReTemp = 0;


            if (Max >= 0)
            {
                Max = Range * (T_XMax + 1);
            }
            else if (Max < 0)
            {
                ReTemp = Max % Range;

                if (ReTemp == 0)
                {
                    Max = Range * (T_XMax + 1);
                }
                else
                {
                    Max = Range * (T_XMax);
                }
            }

            if (Min >= 0)
            {
                if (Min == 0)
                {
                    Min = Range * (-1);
                }
                else if (Min > 0)
                {
                    T_XMax = Min / Range;
                    ReTemp = Min % Range;
                    if (ReTemp == 0)
                    {
                        Min = Range * (T_XMax - 1);
                    }
                    else
                    {
                        Min = Range * (T_XMax);
                    }
                }
            }
            else if (Min < 0)
            {
                T_XMax = Min / Range;

                Min = Range * (T_XMax - 1);
            }
            Transfer[0] = Min;
            Transfer[1] = Max;
            return Transfer;
        }




        /// <summary>
        /// 그래프를 그림
        /// </summary>
        private void graphEx1_Paint(object sender, PaintEventArgs e)
        {
            // Live painting always uses the GDI path with the shared Gmath over the whole surface,
            // so mouse hit tests share this paint's geometry.
            graphExForceDrawing(new DrawingMode() {DrawingType = SimpleChartDrawingTypes.WindowForm, gr = e.Graphics, Gmath = Gmath }, new RectangleF(0, 0, graphEx1.Width, graphEx1.Height));
        }

        public void graphExForceDrawing(DrawingMode info, RectangleF Rect, bool isReport = false)
        {
            // The first pass draws the frame: background, grids, ruler ticks and labels, and the
            // plot border. It runs even with no data, so an empty chart still shows its axes. The
            // second pass draws series, labels and the cursor. isReport leaves out the GDI point
            // markers and the cursor and filters labels by ReportType.
            switch (info.DrawingType)
            {
                case SimpleChartDrawingTypes.WindowForm:
                    GraphExDraw GmathGdi = info.Gmath;
                    Graphics Graphics = info.gr;
                    // A fully transparent BackColor skips clearing, leaving whatever the target
                    // already holds.
                    if(graphEx1.BackColor.A != 0)
                        Graphics.Clear(graphEx1.BackColor);
                    // CreateData sets GraphArea and the data-to-pixel mapping from Rect and
                    // GraphMargin; every ruler and transform call below depends on it, so it has
                    // to come first.
                    GmathGdi.CreateData(Rect, GraphMargin, graphEx1, GraphDirect.RightMinus1);
                    // The frame is drawn with this fixed mode; the user's RenderQuality is set
                    // only when the frame pass ends.
                    GmathGdi.RenderOption(Graphics, RenderTypes.AssumPixelOffsetMode);


                    #region GraphAll
                    #region Ruler Mode
                    // Ruler styles are built fresh for each paint from the current font sizes.
                    GraphXYRulerGDI T_PCRXLarge = PCRXLargeSET();
                    GraphXYRulerGDI T_PCRXSmall = PCRXSmallSET();
                    GraphXYRulerGDI T_PCRYLarge = PCRYLargeSET();
                    GraphXYRulerGDI T_PCRYSmall = PCRYSmallSET();
                    RulerTypesGDI TempRuler = null;
                    #endregion



                    // The Snap calls run for both axes before the tick calls for either axis, so
                    // every grid pass comes before any tick or label pass.
                    switch (Setting.XAxisType)
                    {
                        case XYType.Value:

                            // The X ruler keeps the configured X format, and with range rounding
                            // it carries the unit as a fixed step. The same object is passed again
                            // to DrawXRuler after the Y grid pass.
                            TempRuler = new RulerTypesGDI(P1XMin, P1XMax, _Setting.Scale.XRullerFormat);
                            if (_Setting.Scale.isXRange)
                            {
                                TempRuler.isRangeFix = true;
                                TempRuler.RangeValue = _Setting.Scale.XRangeUnit;
                            }
                            GmathGdi.DrawXRulerSnap(Graphics, TempRuler, T_PCRXLarge, T_PCRXSmall, false, true, true, true);
                            break;
                        case XYType.Date:
                            TempRuler = new RulerTypesGDI(P1dtXMin, P1dtXMax, _Setting.Scale.XRullerDateFormat);
                            if (_Setting.Scale.isXRange)
                            {
                                TempRuler.isRangeFix = true;
                                TempRuler.RangeValue = _Setting.Scale.XRangeUnit;
                            }
                            GmathGdi.DrawXRulerSnap(Graphics, TempRuler, T_PCRXLarge, T_PCRXSmall, false, true, true, true);
                            break;
                    }

                    switch (Setting.YAxisType)
                    {
                        case XYType.Value:
                            // The Y grid pass uses empty formats, since it draws no text.
                            GmathGdi.DrawYRulerSnap(Graphics, new RulerTypesGDI(P1YMin, P1YMax, "", ""), T_PCRYLarge, T_PCRYSmall, false, true, true, true);
                            break;
                        case XYType.Date:
                            GmathGdi.DrawYRulerSnap(Graphics, new RulerTypesGDI(P1dtYMin, P1dtYMax, "", ""), T_PCRYLarge, T_PCRYSmall, false, true, true, true);
                            break;
                    }
                    // Tick and label pass for X, using the ruler prepared above for the active
                    // axis type.
                    GmathGdi.DrawXRuler(Graphics, TempRuler, T_PCRXLarge, T_PCRXSmall, false, true, true);

                    switch (Setting.YAxisType)
                    {
                        case XYType.Value:

                            // The default Y label format follows the span: 250 gives F0, 5 gives
                            // F1, 0.5 gives F2, 0.05 gives F3 and 0.005 gives F5. Exactly 10 falls
                            // to F1 and exactly 1 to F2. A configured YRullerFormat always wins.
                            double T_YRullerMinMax = P1YMax - P1YMin;
                            string T_Format = "F0";
                            if (_Setting.Scale.YRullerFormat.IsNullOrEmpty())
                            {
                                if (T_YRullerMinMax > 10)
                                {
                                    T_Format = "F0";
                                }
                                else if (1 < T_YRullerMinMax && T_YRullerMinMax <= 10)
                                {
                                    T_Format = "F1";
                                }
                                else if (0.1f < T_YRullerMinMax && T_YRullerMinMax <= 1)
                                {
                                    T_Format = "F2";
                                }
                                else if (0.01f < T_YRullerMinMax && T_YRullerMinMax <= 0.1f)
                                {
                                    T_Format = "F3";
                                }
                                else
                                {
                                    T_Format = "F5";
                                }
                            }
                            else
                            {
                                T_Format = _Setting.Scale.YRullerFormat;
                            }
                            TempRuler = new RulerTypesGDI(P1YMin, P1YMax, T_Format, "");
                            if (_Setting.Scale.isYRange)
                            {
                                TempRuler.isRangeFix = true;
                                TempRuler.RangeValue = _Setting.Scale.YRangeUnit;
                            }
                            GmathGdi.DrawYRuler(Graphics, TempRuler, T_PCRYLarge, T_PCRYSmall, false, true, true);
                            break;
                        case XYType.Date:

                            TempRuler = new RulerTypesGDI(P1dtYMin, P1dtYMax, _Setting.Scale.YRullerDateFormat);

                            if (_Setting.Scale.isYRange)
                            {
                                TempRuler.isRangeFix = true;
                                TempRuler.RangeValue = _Setting.Scale.YRangeUnit;
                            }
                            GmathGdi.DrawYRuler(Graphics, TempRuler, T_PCRYLarge, T_PCRYSmall, false, true, true);
                            break;
                    }

                    // Border width follows the surface zoom, so it scales with zoomed drawing.
                    float PenWidthGdi = 1 * graphEx1.Zoom;




                    // Three sides are drawn: from GraphZeroPoint up to the top-left, down the
                    // right edge, and from GraphZeroPoint to the bottom-right, leaving the top
                    // edge open.
                    Graphics.DrawLine(new Pen(Brushes.Black, PenWidthGdi), GmathGdi.GraphZeroPoint, GmathGdi.GraphArea.ToLeftTopPoint());
                    Graphics.DrawLine(new Pen(Brushes.Black, PenWidthGdi), GmathGdi.GraphArea.ToRightDownPoint(), GmathGdi.GraphArea.ToRightTopPoint());
                    Graphics.DrawLine(new Pen(Brushes.Black, PenWidthGdi), GmathGdi.GraphZeroPoint, GmathGdi.GraphArea.ToRightDownPoint());


                    // Sets the quality in force when the frame pass ends; the series pass below
                    // sets DrawRenderTypes before it draws lines.
                    GmathGdi.RenderOption(Graphics, RenderQuality);
                    #endregion
                    break;
                case SimpleChartDrawingTypes.WPF:
                    // The WPF helper is built from the target size with its origin at 0,0 and the
                    // same margins, and replaces any GmathWPF the caller supplied.
                    info.GmathWPF = new GraphExDrawWPF(new System.Windows.Rect(0, 0, Rect.Width, Rect.Height), new System.Windows.Thickness(GraphMargin.Left, GraphMargin.Top, GraphMargin.Right, GraphMargin.Bottom), GraphDirect.RightMinus1);
                    GraphExDrawWPF GmathWPF = info.GmathWPF;
                    System.Windows.Media.DrawingContext DCWPF = info.grWPF;

                    /*ScaleMethod*/
                    GraphXYRulerWPF T_PCRWPFXLarge = PCRWPFXLargeSET();
                    GraphXYRulerWPF T_PCRWPFXSmall = PCRWPFXSmallSET();
                    GraphXYRulerWPF T_PCRWPFYLarge = PCRWPFYLargeSET();
                    GraphXYRulerWPF T_PCRWPFYSmall = PCRWPFYSmallSET();

                    // Only the plot area is filled with the control's BackColor; the margins are
                    // left untouched.
                    DCWPF.DrawRectangle(ExtensionDrawing.ToSolidColorBrush(BackColor), null, GmathWPF.GraphArea);
                    switch (Setting.XAxisType)
                    {
                        case XYType.Value:
                            // As in GDI, grid passes for both axes come first, with empty formats.
                            GmathWPF.DrawXRulerSnap(DCWPF, new RulerTypesGDI(P1XMin, P1XMax, "", ""), T_PCRWPFXLarge, T_PCRWPFXSmall, false, true, true, true);
                            break;
                        case XYType.Date:
                            GmathWPF.DrawXRulerSnap(DCWPF, new RulerTypesGDI(P1dtXMin, P1dtXMax, "", ""), T_PCRWPFXLarge, T_PCRWPFXSmall, false, true, true, true);
                            break;
                    }

                    switch (Setting.YAxisType)
                    {
                        case XYType.Value:
                            GmathWPF.DrawYRulerSnap(DCWPF, new RulerTypesGDI(P1YMin, P1YMax, "", ""), T_PCRWPFYLarge, T_PCRWPFYSmall, false, true, true, true);
                            break;
                        case XYType.Date:
                            GmathWPF.DrawYRulerSnap(DCWPF, new RulerTypesGDI(P1dtYMin, P1dtYMax, "", ""), T_PCRWPFYLarge, T_PCRWPFYSmall, false, true, true, true);
                            break;
                    }



                    switch (Setting.XAxisType)
                    {
                        case XYType.Value:
                            // WPF tick labels use the same format, range and date rules as the GDI
                            // path.
                            RulerTypesGDI TempRulerWPF = new RulerTypesGDI(P1XMin, P1XMax, _Setting.Scale.XRullerFormat);
                            if (_Setting.Scale.isXRange)
                            {
                                TempRulerWPF.isRangeFix = true;
                                TempRulerWPF.RangeValue = _Setting.Scale.XRangeUnit;
                            }
                            GmathWPF.DrawXRuler(DCWPF, TempRulerWPF, T_PCRWPFXLarge, T_PCRWPFXSmall, false, true, true);
                            break;
                        case XYType.Date:
                            RulerTypesGDI TempRulerWPFdt = new RulerTypesGDI(P1dtXMin, P1dtXMax, _Setting.Scale.XRullerDateFormat);
                            if (_Setting.Scale.isXRange)
                            {
                                TempRulerWPFdt.isRangeFix = true;
                                TempRulerWPFdt.RangeValue = _Setting.Scale.XRangeUnit;
                            }
                            GmathWPF.DrawXRuler(DCWPF, TempRulerWPFdt, T_PCRWPFXLarge, T_PCRWPFXSmall, false, true, true);
                            break;
                    }

                    switch (Setting.YAxisType)
                    {
                        case XYType.Value:

                            // Same span-based format choice as the GDI Y ruler.
                            double T_YRullerMinMax = P1YMax - P1YMin;
                            string T_Format = "F0";
                            if (_Setting.Scale.YRullerFormat.IsNullOrEmpty())
                            {
                                if (T_YRullerMinMax > 10)
                                {
                                    T_Format = "F0";
                                }
                                else if (1 < T_YRullerMinMax && T_YRullerMinMax <= 10)
                                {
                                    T_Format = "F1";
                                }
                                else if (0.1f < T_YRullerMinMax && T_YRullerMinMax <= 1)
                                {
                                    T_Format = "F2";
                                }
                                else if (0.01f < T_YRullerMinMax && T_YRullerMinMax <= 0.1f)
                                {
                                    T_Format = "F3";
                                }
                                else
                                {
                                    T_Format = "F5";
                                }
                            }
                            else
                            {
                                T_Format = _Setting.Scale.YRullerFormat;
                            }
                            RulerTypesGDI TempRulerY = new RulerTypesGDI(P1YMin, P1YMax, T_Format, "");
                            if (_Setting.Scale.isYRange)
                            {
                                TempRulerY.isRangeFix = true;
                                TempRulerY.RangeValue = _Setting.Scale.YRangeUnit;
                            }
                            GmathWPF.DrawYRuler(DCWPF, TempRulerY, T_PCRWPFYLarge, T_PCRWPFYSmall, false, true, true);
                            break;
                        case XYType.Date:
                            RulerTypesGDI TempRulerYdt = new RulerTypesGDI(P1dtYMin, P1dtYMax, _Setting.Scale.YRullerDateFormat);
                            if (_Setting.Scale.isYRange)
                            {
                                TempRulerYdt.isRangeFix = true;
                                TempRulerYdt.RangeValue = _Setting.Scale.YRangeUnit;
                            }
                            GmathWPF.DrawYRuler(DCWPF, TempRulerYdt, T_PCRWPFYLarge, T_PCRWPFYSmall, false, true, true);
                            break;
                    }


                    // WPF border lines have a fixed width of 1 that does not follow zoom.
                    float PenWidth = 1f;


                    DCWPF.DrawLine(new System.Windows.Media.Pen(System.Windows.Media.Brushes.Black, PenWidth), GmathWPF.GraphZeroPoint, GmathWPF.GraphArea.ToLeftTopPoint());
                    DCWPF.DrawLine(new System.Windows.Media.Pen(System.Windows.Media.Brushes.Black, PenWidth), GmathWPF.GraphArea.ToRightDownPoint(), GmathWPF.GraphArea.ToRightTopPoint());
                    DCWPF.DrawLine(new System.Windows.Media.Pen(System.Windows.Media.Brushes.Black, PenWidth), GmathWPF.GraphZeroPoint, GmathWPF.GraphArea.ToRightDownPoint());

                    break;
            }

            // No data ends the call after the frame, so there are no series, labels or cursor.
            if (_Datas == null || _Datas.Count == 0)
                return;

            switch (info.DrawingType)
            {
                case SimpleChartDrawingTypes.WindowForm:

                    #region Line Generator
                    GraphExDraw GmathGdi = info.Gmath;
                    Graphics Graphics = info.gr;

                    // Series lines use DrawRenderTypes, and clipping keeps any overdraw inside the
                    // plot area.
                    Var.RenderOption(Graphics, _DrawRenderTypes);
                    Graphics.SetClip(GmathGdi.GraphArea);
                    for (int i = 0; i < Datas.Count; i++)
                    {
                        Series Temp = Datas[i];
                        // Series without a flag, or whose flag is off, are skipped, matching the
                        // automatic Y range.
                        if (_UiCheck.Count <= i) continue;
                        if (_UiCheck[i] == false) continue;

                        Pen LinePen = new Pen(Temp.PointColor, 1f);
                        Brush PointBrush = new SolidBrush(Temp.PointColor);



                        // The 1-pixel base width is run through TransValue so it scales with the
                        // helper's mapping.
                        LinePen.Width = GmathGdi.TransValue(LinePen.Width);
                        LinePen.DashStyle = DashStyle.Solid;

                        #region Asme
                        // Each step draws the segment from point j to j+1; the last index has no
                        // successor and ends the loop.
                        for (int j = 0; j < Temp.Pointdata.Count; j++)
                        {
                            if (Temp.Pointdata.Count - 1 == j) //라인그릴 수 없음. continue는 성능 Over
                                break;
                            SimplePointData StartPoint = Temp.Pointdata[j];
                            SimplePointData EndPoint = Temp.Pointdata[j + 1];

                            System.Windows.Point FirstP = new System.Windows.Point();
                            System.Windows.Point SecondP = new System.Windows.Point();

                            switch (Setting.XAxisType)
                            {
                                case XYType.Value:
                                    // Both ends go through the shared bounds, so points outside a
                                    // fixed range map outside GraphArea.
                                    FirstP.X = GmathGdi.TransXDataToPoint(StartPoint.X, P1XMin, P1XMax);
                                    SecondP.X = GmathGdi.TransXDataToPoint(EndPoint.X, P1XMin, P1XMax);
                                    break;
                                case XYType.Date:
                                    FirstP.X = GmathGdi.TransXDataToPoint(StartPoint.Xdt, P1dtXMin, P1dtXMax);
                                    SecondP.X = GmathGdi.TransXDataToPoint(EndPoint.Xdt, P1dtXMin, P1dtXMax);
                                    break;
                            }
                            switch (Setting.YAxisType)
                            {
                                case XYType.Value:
                                    FirstP.Y = GmathGdi.TransYDataToPoint(StartPoint.Y, P1YMin, P1YMax);
                                    SecondP.Y = GmathGdi.TransYDataToPoint(EndPoint.Y, P1YMin, P1YMax);
                                    break;
                                case XYType.Date:
                                    FirstP.Y = GmathGdi.TransYDataToPoint(StartPoint.Ydt, P1dtYMin, P1dtYMax);
                                    SecondP.Y = GmathGdi.TransYDataToPoint(EndPoint.Ydt, P1dtYMin, P1dtYMax);
                                    break;
                            }

                            //그래프 Area를 넘어감 skip 변경
                            if (!GmathGdi.GraphArea.Contains(FirstP.ToPointF())) continue;
                            // Together with the check above, a segment is drawn only when both
                            // ends lie inside GraphArea; a segment crossing the edge is dropped
                            // entirely rather than cut.
                            if (!GmathGdi.GraphArea.Contains(SecondP.ToPointF())) continue;

                            // Ends that map to NaN or infinity, for example from inverted or
                            // zero-width bounds, draw nothing.
                            if (FirstP.isNaNOrInfinity() == false && SecondP.isNaNOrInfinity() == false)
                            {

                                if (isReport == false)
                                {
                                    if (_Setting.ShowDataPoint == true)
                                    {
                                        // Markers: each segment marks its start, and the last
                                        // segment (j equal to Count-2) also marks its end. With 4
                                        // points, j=0 and 1 mark points 0 and 1, and j=2 marks
                                        // points 2 and 3; a dropped segment drops its markers too.
                                        float PenWidth = GmathGdi.TransValue(Temp.PointSize);
                                        if (Temp.Pointdata.Count - 2 == j)
                                        {
                                            Graphics.FillEllipseCenter(PointBrush, FirstP.X, FirstP.Y, PenWidth, PenWidth);
                                            Graphics.FillEllipseCenter(PointBrush, SecondP.X, SecondP.Y, PenWidth, PenWidth);
                                        }
                                        else
                                        {
                                            Graphics.FillEllipseCenter(PointBrush, FirstP.X, FirstP.Y, PenWidth, PenWidth);
                                        }
                                    }
                                }


                                // A segment that fails to draw is skipped, and the remaining
                                // segments still draw.
                                try
                                {
                                    Graphics.DrawLine(LinePen, FirstP.ToPointF(), SecondP.ToPointF());
                                }
                                catch
                                {
                                }
                            }
                        }
                        #endregion
                    }
                    #endregion
                    // Clipping ends here because labels are placed above or below the plot area.
                    Graphics.ResetClip();

                    #region Lable Text
                    if (_LableInfo != null && _LableInfo.Count != 0)
                    {
                        for (int i = 0; i < _LableInfo.Count; i++)
                        {
                            SimpleChartLableInfo Temp = _LableInfo[i];
                            int TempKey = Temp.Key;
                            string Text = Temp.LableText;
                            Color PenColor = Temp.LableColor;
                            bool isScroll = true; //기본값 True
                            // A label tied to a series Key is hidden when that series is hidden;
                            // UiCheck[s] returns the same series object, so this reads its
                            // isVisble. Key -1, or a key with no matching series, is drawn.
                            if (TempKey != -1)
                            {


                                for (int s = 0; s < Datas.Count; s++)
                                {
                                    if (Datas[s].Key == TempKey)
                                    {
                                        isScroll = UiCheck[s].isVisble;
                                        break;
                                    }
                                }



                            }


                            if (isScroll == false) continue;

                            // In report mode only labels with Key -1 or a Key equal to ReportType
                            // remain.
                            if (isReport == true)
                            {
                                if (TempKey != -1)
                                {
                                    if (TempKey != ReportType)
                                        continue;
                                }
                            }


                            double IsXResult = 0;
                            switch (Setting.XAxisType)
                            {
                                case XYType.Value:
                                    IsXResult = GmathGdi.TransXDataToPoint(Temp.Xvalue, P1XMin, P1XMax);
                                    break;
                                case XYType.Date:
                                    IsXResult = GmathGdi.TransXDataToPoint(Temp.Xdtvalue, P1dtXMin, P1dtXMax);
                                    break;
                            }
                            // Only the X position is tested, at the top edge of the area, so a
                            // label outside the plot horizontally is skipped whatever its Y.
                            if (!GmathGdi.GraphArea.Contains((float)IsXResult, GmathGdi.GraphArea.Y)) continue;

                            // The marker line spans the full plot height at the label's X.
                            Graphics.DrawLine(new Pen(PenColor, Temp.LineWidth), new PointF((float)IsXResult, GmathGdi.GraphArea.Bottom), new PointF((float)IsXResult,GmathGdi.GraphArea.Top));

                            GraphTextGDI TextXY = new GraphTextGDI()
                            {
                                Angle = 0f,
                                YAlign = TextYAlignments.Bottom,
                                XAlign = TextXAlignments.Center,
                                FontStyle = System.Drawing.FontStyle.Bold,
                                FontSize = Temp.LableTextSize,
                                FontFamily = new System.Drawing.FontFamily("tahoma"),
                                FontColor = new SolidBrush(Temp.LableTextColor)
                            };
                            // The text is measured first so a Top label can be raised by its own
                            // height above the plot area.
                            SizeF MeasureFont = Graphics.MeasureStringEx(Text,TextXY);
                            switch (Temp.SimpleChartLableLocation)
                            {
                                // Top anchors the text one text height above the area top, Bottom
                                // anchors it at the area bottom, and both add the X and Y offsets.
                                // Custom anchors it at CustomInfo.Yvalue mapped on the numeric Y
                                // bounds, with an optional dot; Custom without CustomInfo draws
                                // only the line.
                                case SimpleChartLableLocations.Top:
                                    Graphics.DrawStringEx(Text, new PointF((float) (IsXResult + Temp.X_Text_Offset), (GmathGdi.GraphArea.Top - MeasureFont.Height + Temp.Y_Text_Offset)), TextXY);
                                    break;
                                case SimpleChartLableLocations.Bottom:
                                    Graphics.DrawStringEx(Text, new PointF((float) (IsXResult + Temp.X_Text_Offset), (GmathGdi.GraphArea.Bottom + Temp.Y_Text_Offset)), TextXY);
                                    break;
                                case SimpleChartLableLocations.Custom:
                                    if (Temp.CustomInfo != null)
                                    {
                                        float IsYResult = (float) GmathGdi.TransYDataToPoint(Temp.CustomInfo.Yvalue, P1YMin, P1YMax);
                                        if (Temp.CustomInfo.PointVisble)
                                        {
                                            Brush PointColor = new SolidBrush(Temp.CustomInfo.PointColor);
                                            float PointSzie = Temp.CustomInfo.PointSize;
                                            Graphics.FillEllipseCenter(PointColor, IsXResult, IsYResult, PointSzie, PointSzie);
                                        }

                                        Graphics.DrawStringEx(Text, new PointF((float) (IsXResult + Temp.X_Text_Offset), IsYResult + Temp.Y_Text_Offset), TextXY);
                                    }
                                    break;
                            }
                        }
                    }
                    #endregion
                    // The cursor is drawn only in live painting, while the mouse is inside the
                    // area and at least one point was found.
                    if (isReport == false)
                    {
                        if (viewTF == true)
                        {
                            if (FindDataIndex != null && FindDataIndex.Count != 0)
                            {
                                CursorDrawing(Graphics, GmathGdi, FindDataIndex, Datas, _UiCheck, graphEx1.Zoom);
                            }
                        }
                    }
                    break;
                case SimpleChartDrawingTypes.WPF:
                    // The WPF data pass builds its own helper with the same geometry as the frame
                    // pass.
                    info.GmathWPF = new GraphExDrawWPF(new System.Windows.Rect(0, 0, Rect.Width, Rect.Height), new System.Windows.Thickness(GraphMargin.Left, GraphMargin.Top, GraphMargin.Right, GraphMargin.Bottom), GraphDirect.RightMinus1);
                    GraphExDrawWPF GmathWPF = info.GmathWPF;
                    System.Windows.Media.DrawingContext DC = info.grWPF;
                    #region Line Generator

                    // PushClip is paired with the Pop after the series loop, which ends clipping
                    // before labels are drawn.
                    DC.PushClip(new System.Windows.Media.RectangleGeometry(GmathWPF.GraphArea));
					for (int i = 0; i < Datas.Count; i++)
                    {
                        Series Temp = Datas[i];
                        if (_UiCheck.Count <= i) continue;
                        if (_UiCheck[i] == false) continue;

                        System.Windows.Media.Pen LinePen = new System.Windows.Media.Pen(new System.Windows.Media.SolidColorBrush(Temp.PointColor.ToMediaColor()), 1);
                        System.Windows.Media.Brush PointBrush = new System.Windows.Media.SolidColorBrush(Temp.PointColor.ToMediaColor());


                        // Same segment walk as GDI, but markers here are drawn whether or not
                        // isReport is set.
                        for (int j = 0; j < Temp.Pointdata.Count; j++)
                        {
                            if (Temp.Pointdata.Count - 1 == j) //라인그릴 수 없음. continue는 성능 Over;
                                break;
                            SimplePointData StartPoint = Temp.Pointdata[j];
                            SimplePointData EndPoint = Temp.Pointdata[j + 1];

                            System.Windows.Point FirstP = new System.Windows.Point();
                            System.Windows.Point SecondP = new System.Windows.Point();

                            switch (Setting.XAxisType)
                            {
                                case XYType.Value:
                                    FirstP.X = GmathWPF.TransXDataToPoint(StartPoint.X, P1XMin, P1XMax);
                                    SecondP.X = GmathWPF.TransXDataToPoint(EndPoint.X, P1XMin, P1XMax);
                                    break;
                                case XYType.Date:
                                    FirstP.X = GmathWPF.TransXDataToPoint(StartPoint.Xdt, P1dtXMin, P1dtXMax);
                                    SecondP.X = GmathWPF.TransXDataToPoint(EndPoint.Xdt, P1dtXMin, P1dtXMax);
                                    break;
                            }
                            switch (Setting.YAxisType)
                            {
                                case XYType.Value:
                                    FirstP.Y = GmathWPF.TransYDataToPoint(StartPoint.Y, P1YMin, P1YMax);
                                    SecondP.Y = GmathWPF.TransYDataToPoint(EndPoint.Y, P1YMin, P1YMax);
                                    break;
                                case XYType.Date:
                                    FirstP.Y = GmathWPF.TransYDataToPoint(StartPoint.Ydt, P1dtYMin, P1dtYMax);
                                    SecondP.Y = GmathWPF.TransYDataToPoint(EndPoint.Ydt, P1dtYMin, P1dtYMax);
                                    break;
                            }

                            //그래프 Area를 넘어감 skip 변경
                            if (!GmathWPF.GraphArea.Contains(FirstP)) continue;
                            if (!GmathWPF.GraphArea.Contains(SecondP)) continue;

                            if (FirstP.isNaNOrInfinity() == false && SecondP.isNaNOrInfinity() == false)
                            {

                                if (_Setting.ShowDataPoint == true)
                                {
                                    // DrawEllipse takes radii, so half the point size is used; a
                                    // PointSize of 6 gives a radius of 3.
                                    float PenWidth = Temp.PointSize / 2;
                                    if (Temp.Pointdata.Count -2 == j)
                                    {
                                        DC.DrawEllipse(PointBrush, null, FirstP, PenWidth, PenWidth);
                                        DC.DrawEllipse(PointBrush, null, SecondP, PenWidth, PenWidth);
                                    }
                                    else
                                    {
                                        DC.DrawEllipse(PointBrush, null, FirstP, PenWidth, PenWidth);
                                    }
                                }

                                DC.DrawLine(LinePen, FirstP, SecondP);
                            }
                        }
                    }
                    #endregion

                    DC.Pop();

                    #region Lable Text
                    if (_LableInfo != null && _LableInfo.Count != 0)
                    {
                        for (int i = 0; i < _LableInfo.Count; i++)
                        {
                            SimpleChartLableInfo Temp = _LableInfo[i];
                            int TempKey = Temp.Key;
                            string Text = Temp.LableText;
                            System.Windows.Media.Color PenColor = Temp.LableColor.ToMediaColor();
                            bool isScroll = true; //기본값 True
                            if (TempKey != -1)
                            {


                                for (int s = 0; s < Datas.Count; s++)
                                {
                                    if (Datas[s].Key == TempKey)
                                    {
                                        isScroll = UiCheck[s].isVisble;
                                        break;
                                    }
                                }
                            }


                            if (isScroll == false) continue;

                            if (isReport == true)
                            {
                                if (TempKey != -1)
                                {
                                    if (TempKey != ReportType)
                                        continue;
                                }
                            }


                            double IsXResult = 0;
                            switch (Setting.XAxisType)
                            {
                                case XYType.Value:
                                    IsXResult = GmathWPF.TransXDataToPoint(Temp.Xvalue, P1XMin, P1XMax);
                                    break;
                                case XYType.Date:
                                    IsXResult = GmathWPF.TransXDataToPoint(Temp.Xdtvalue, P1dtXMin, P1dtXMax);
                                    break;
                            }
                            if (!GmathWPF.GraphArea.Contains(IsXResult, GmathWPF.GraphArea.Y)) continue;

                            DC.DrawLine(new System.Windows.Media.Pen(new System.Windows.Media.SolidColorBrush(PenColor), Temp.LineWidth)
                                , new System.Windows.Point(IsXResult, GmathWPF.GraphArea.Bottom)
                                , new System.Windows.Point(IsXResult, GmathWPF.GraphArea.Top));
                            // Labels are bold Tahoma sized at LableTextSize times 1.333333333333
                            // and centered; their color comes from LableTextColor.
                            System.Windows.Media.FormattedText FM = new System.Windows.Media.FormattedText(Text
                                , System.Globalization.CultureInfo.CurrentCulture
                                , System.Windows.FlowDirection.LeftToRight
                                , new System.Windows.Media.Typeface(new System.Windows.Media.FontFamily ("tahoma"), System.Windows.FontStyles.Normal, System.Windows.FontWeights.Bold, System.Windows.FontStretches.Normal),
                                 Temp.LableTextSize * 1.333333333333,
                                new System.Windows.Media.SolidColorBrush(Temp.LableTextColor.ToMediaColor()));

                            FM.TextAlignment = System.Windows.TextAlignment.Center;


                            System.Windows.Point Point = new System.Windows.Point();
                            switch (Temp.SimpleChartLableLocation)
                            {
                                case SimpleChartLableLocations.Top:

                                    Point = new System.Windows.Point((IsXResult + Temp.X_Text_Offset), (GmathWPF.GraphArea.Top - FM.Height + Temp.Y_Text_Offset));
                                    break;
                                case SimpleChartLableLocations.Bottom:
                                    Point = new System.Windows.Point((IsXResult + Temp.X_Text_Offset), (GmathWPF.GraphArea.Bottom + Temp.Y_Text_Offset));
                                    break;
                                case SimpleChartLableLocations.Custom:
                                    if (Temp.CustomInfo != null)
                                    {
                                        float IsYResult = (float) GmathWPF.TransYDataToPoint(Temp.CustomInfo.Yvalue, P1YMin, P1YMax);
                                        if (Temp.CustomInfo.PointVisble)
                                        {
                                            System.Windows.Media.Brush PointColor = new System.Windows.Media.SolidColorBrush(Temp.CustomInfo.PointColor.ToMediaColor());
                                            float PointSzie = Temp.CustomInfo.PointSize/2;
                                            DC.DrawEllipse(PointColor, null, new System.Windows.Point(IsXResult, IsYResult), PointSzie, PointSzie);
                                        }

                                        Point = new System.Windows.Point((IsXResult + Temp.X_Text_Offset), (IsYResult + Temp.Y_Text_Offset));
                                    }
                                    break;
                            }
                            // The text position is kept inside DrawRect: past the bottom it moves
                            // up by the text height, above the top it snaps to the top, and the
                            // same rule applies horizontally with the text width.
                            if (GmathWPF.DrawRect.Bottom <= Point.Y)
                            {
                                Point.Y = GmathWPF.DrawRect.Bottom - FM.Height;
                            }
                            else if (GmathWPF.DrawRect.Top >= Point.Y)
                            {
                                Point.Y = GmathWPF.DrawRect.Top;
                            }
                            if (GmathWPF.DrawRect.Right <= Point.X)
                            {
                                Point.X = GmathWPF.DrawRect.Right - FM.Width;
                            }
                            else if (GmathWPF.DrawRect.Left >= Point.X)
                            {
                                Point.X = GmathWPF.DrawRect.Left;
                            }
                            DC.DrawText(FM, Point);
                        }
                    }
                    break;
                    #endregion
            }
        }

        private Pen CheckRulerPen()
        {
            Pen rPen = null;
            return rPen;
        }

        /// <summary>
        /// PCR X val.
        /// </summary>
        /// <returns></returns>
        private GraphXYRulerGDI PCRXLargeSET()
        {
                // Major X ruler: labels at FontXSize, centered, offset -15, with dotted silver
                // grid lines. isRullerSnapGrid is set true again further down, and a later
                // assignment replaces this pen with a black pen of width 1.
                GraphXYRulerGDI T_PCRXLarge = new GraphXYRulerGDI();
                T_PCRXLarge.RulerCount = 4;
                T_PCRXLarge.RulerLength = 3;
                T_PCRXLarge.RulerPen = new Pen(Brushes.Black, 0.5f);

                T_PCRXLarge.RulerXAlign = GraphRullerXAlignments.Custom;
                T_PCRXLarge.isRullerSnapGrid = false;
                T_PCRXLarge.RulerText.isTextView = true;
                T_PCRXLarge.RulerText.FontFamily = new System.Drawing.FontFamily("tahoma");
                T_PCRXLarge.RulerText.FontSize = FontXSize;
                T_PCRXLarge.RulerText.FontStyle = System.Drawing.FontStyle.Regular;
                T_PCRXLarge.RulerPen = new Pen(System.Drawing.Brushes.Black, 1);
                T_PCRXLarge.RulerText.XAlign = TextXAlignments.Center;
                T_PCRXLarge.RulerText.YAlign = TextYAlignments.Top;
                T_PCRXLarge.RulerText.Angle = 0;
                T_PCRXLarge.RulerText.TextOffset = -15f;
                T_PCRXLarge.isRullerSnapGrid = true;
                T_PCRXLarge.RullerSnapPen = new Pen(System.Drawing.Brushes.Silver, 0.5f);
                T_PCRXLarge.RullerSnapPen.DashStyle = DashStyle.Dot;

            return T_PCRXLarge;
        }

        /// <summary>
        ///     PCR X Val...
        /// </summary>
        /// <returns></returns>
        private GraphXYRulerGDI PCRXSmallSET()
        {
            // Minor X ruler: shorter ticks, no text and no grid.
            GraphXYRulerGDI T_PCRXSmall = new GraphXYRulerGDI();

            T_PCRXSmall.isRulerShow = true;
            T_PCRXSmall.RulerCount = 4;
            T_PCRXSmall.RulerLength = 2;
            T_PCRXSmall.RulerPen = new Pen(Brushes.Black, 0.5f);

            T_PCRXSmall.RulerXAlign = GraphRullerXAlignments.Custom;
            T_PCRXSmall.isRullerSnapGrid = false;
            T_PCRXSmall.RulerText.isTextView = false;

            T_PCRXSmall.isRullerSnapGrid = false;
            T_PCRXSmall.RullerSnapPen = new Pen(Brushes.Silver, 0.5f);
            T_PCRXSmall.RullerSnapPen.DashStyle = DashStyle.Dot;

            return T_PCRXSmall;
        }

        /// <summary>
        ///     PCR Y value .... 
        /// </summary>
        /// <returns></returns>
        private GraphXYRulerGDI PCRYLargeSET()
        {
                // Major Y ruler: labels right-aligned at FontYSize, offset -8, with dotted silver
                // grid lines.
                GraphXYRulerGDI T_PCRYLarge = new GraphXYRulerGDI();

                T_PCRYLarge.isRulerShow = true;
                T_PCRYLarge.RulerCount = 4;
                T_PCRYLarge.RulerLength = 3;
                T_PCRYLarge.RulerPen = new Pen(System.Drawing.Brushes.Black, 0.5f);

                T_PCRYLarge.RulerYAlign = GraphRullerYAlignments.Custom;
                T_PCRYLarge.RulerText.isTextView = true;
                T_PCRYLarge.RulerText.FontFamily = new System.Drawing.FontFamily("tahoma");
                T_PCRYLarge.RulerText.FontSize = FontYSize;
                T_PCRYLarge.RulerText.FontStyle = FontStyle.Regular;
                T_PCRYLarge.RulerText.XAlign = TextXAlignments.Right;
                T_PCRYLarge.RulerText.YAlign = TextYAlignments.Top;
                T_PCRYLarge.RulerText.Angle = 0;
                T_PCRYLarge.RulerText.TextOffset = -8;
                T_PCRYLarge.isRullerSnapGrid = true;
                T_PCRYLarge.RullerSnapPen = new Pen(System.Drawing.Brushes.Silver, 0.5f);
                T_PCRYLarge.RullerSnapPen.DashStyle = DashStyle.Dot;

            return T_PCRYLarge;
        }


        /// <summary>
        ///     PCR Y Mid ....
        /// </summary>
        /// <returns></returns>
        private GraphXYRulerGDI PCRYSmallSET()
        {
            // Minor Y ruler: short ticks with no text and no grid, although the font fields are
            // filled in.
            GraphXYRulerGDI T_PCRYSmall = new GraphXYRulerGDI();
            T_PCRYSmall.isRulerShow = true;
            T_PCRYSmall.RulerCount = 4;
            T_PCRYSmall.RulerLength = 2;
            T_PCRYSmall.RulerPen = new Pen(System.Drawing.Color.Black, 0.5f);

            T_PCRYSmall.RulerYAlign = GraphRullerYAlignments.Custom;
            T_PCRYSmall.RulerText.isTextView = false;
            T_PCRYSmall.RulerText.FontFamily = new System.Drawing.FontFamily("tahoma");
            T_PCRYSmall.RulerText.FontSize = FontYSize;
            T_PCRYSmall.RulerText.FontStyle = FontStyle.Regular;
            T_PCRYSmall.RulerText.XAlign = TextXAlignments.Center;
            T_PCRYSmall.RulerText.YAlign = TextYAlignments.Top;
            T_PCRYSmall.RulerText.Angle = 0;
            T_PCRYSmall.RulerText.TextOffset = -20;
            T_PCRYSmall.isRullerSnapGrid = false;
            T_PCRYSmall.RullerSnapPen = new Pen(Brushes.Gray, 1f);
            T_PCRYSmall.RullerSnapPen.DashStyle = DashStyle.Dot;
            return T_PCRYSmall;
        }




        /// <summary>
        ///     PCR X val.
        /// </summary>
        /// <returns></returns>
        private GraphXYRulerWPF PCRWPFXLargeSET()
        {
            // WPF major X ruler mirrors the GDI one, but its font size is FontXSize times
            // 1.3333334 and its dotted grid pen is black.
            GraphXYRulerWPF T_PCRXLarge = new GraphXYRulerWPF();
            T_PCRXLarge.RulerCount = 4;
            T_PCRXLarge.RulerLength = 3;
            T_PCRXLarge.RulerPen = new System.Windows.Media.Pen(System.Windows.Media.Brushes.Black, 0.5);
            T_PCRXLarge.RulerXAlign = GraphRullerXAlignments.Custom;
            T_PCRXLarge.isRullerSnapGrid = false;
            T_PCRXLarge.RulerText.isTextView = true;
            T_PCRXLarge.RulerText.FontFamily = new System.Windows.Media.Typeface("tahoma");
            T_PCRXLarge.RulerText.FontSize = FontXSize * 1.3333334F;
            T_PCRXLarge.RulerText.FontStyle = System.Windows.FontStyles.Normal;
            T_PCRXLarge.RulerPen = new System.Windows.Media.Pen(System.Windows.Media.Brushes.Black, 1);
            T_PCRXLarge.RulerText.XAlign = TextXAlignments.Center;
            T_PCRXLarge.RulerText.YAlign = TextYAlignments.Top;
            T_PCRXLarge.RulerText.Angle = 0;
            T_PCRXLarge.RulerText.TextOffset = -15;
            T_PCRXLarge.isRullerSnapGrid = true;
            T_PCRXLarge.RullerSnapPen = new System.Windows.Media.Pen(System.Windows.Media.Brushes.Black, 0.5);
            T_PCRXLarge.RullerSnapPen.DashStyle = System.Windows.Media.DashStyles.Dot;

            return T_PCRXLarge;
        }

        /// <summary>
        ///     PCR X Val...
        /// </summary>
        /// <returns></returns>
        private GraphXYRulerWPF PCRWPFXSmallSET()
        {
            // WPF minor X ruler: short ticks, no text and no grid.
            GraphXYRulerWPF T_PCRXSmall = new GraphXYRulerWPF();

            T_PCRXSmall.isRulerShow = true;
            T_PCRXSmall.RulerCount = 4;
            T_PCRXSmall.RulerLength = 2;
            T_PCRXSmall.RulerPen = new System.Windows.Media.Pen(System.Windows.Media.Brushes.Black, 0.5);

            T_PCRXSmall.RulerXAlign = GraphRullerXAlignments.Custom;
            T_PCRXSmall.isRullerSnapGrid = false;
            T_PCRXSmall.RulerText.isTextView = false;

            T_PCRXSmall.isRullerSnapGrid = false;
            T_PCRXSmall.RullerSnapPen = new System.Windows.Media.Pen(System.Windows.Media.Brushes.Black, 0.5);
            T_PCRXSmall.RullerSnapPen.DashStyle = System.Windows.Media.DashStyles.Dot;

            return T_PCRXSmall;
        }

        /// <summary>
        ///     PCR Y value .... 
        /// </summary>
        /// <returns></returns>
        private GraphXYRulerWPF PCRWPFYLargeSET()
        {
                // WPF major Y ruler mirrors the GDI one with the same font scaling and black
                // dotted grid lines.
                GraphXYRulerWPF T_PCRYLarge = new GraphXYRulerWPF();

                T_PCRYLarge.isRulerShow = true;
                T_PCRYLarge.RulerCount = 4;
                T_PCRYLarge.RulerLength = 3;
                T_PCRYLarge.RulerPen = new System.Windows.Media.Pen(System.Windows.Media.Brushes.Black, 0.5);

                T_PCRYLarge.RulerYAlign = GraphRullerYAlignments.Custom;
                T_PCRYLarge.RulerText.isTextView = true;
                T_PCRYLarge.RulerText.FontFamily = new System.Windows.Media.Typeface("tahoma");
                T_PCRYLarge.RulerText.FontSize = FontYSize * 1.3333334F;
                T_PCRYLarge.RulerText.FontStyle = System.Windows.FontStyles.Normal;
                T_PCRYLarge.RulerText.XAlign = TextXAlignments.Right;
                T_PCRYLarge.RulerText.YAlign = TextYAlignments.Top;
                T_PCRYLarge.RulerText.Angle = 0;
                T_PCRYLarge.RulerText.TextOffset = -8;
                T_PCRYLarge.isRullerSnapGrid = true;
                T_PCRYLarge.RullerSnapPen = new System.Windows.Media.Pen(System.Windows.Media.Brushes.Black, 0.5);
                T_PCRYLarge.RullerSnapPen.DashStyle = System.Windows.Media.DashStyles.Dot;

            return T_PCRYLarge;
        }


        /// <summary>
        ///     PCR Y Mid ....
        /// </summary>
        /// <returns></returns>
        private GraphXYRulerWPF PCRWPFYSmallSET()
        {
            // WPF minor Y ruler: short ticks with no text and no grid.
            GraphXYRulerWPF T_PCRYSmall = new GraphXYRulerWPF();
            T_PCRYSmall.isRulerShow = true;
            T_PCRYSmall.RulerCount = 4;
            T_PCRYSmall.RulerLength = 2;
            T_PCRYSmall.RulerPen = new System.Windows.Media.Pen(System.Windows.Media.Brushes.Black, 0.5);

            T_PCRYSmall.RulerYAlign = GraphRullerYAlignments.Custom;
            T_PCRYSmall.RulerText.isTextView = false;
            T_PCRYSmall.RulerText.FontFamily = new System.Windows.Media.Typeface("tahoma");
            T_PCRYSmall.RulerText.FontSize = FontYSize * 1.3333334F;
            T_PCRYSmall.RulerText.FontStyle = System.Windows.FontStyles.Normal;
            T_PCRYSmall.RulerText.XAlign = TextXAlignments.Center;
            T_PCRYSmall.RulerText.YAlign = TextYAlignments.Top;
            T_PCRYSmall.RulerText.Angle = 0;
            T_PCRYSmall.RulerText.TextOffset = -20;
            T_PCRYSmall.isRullerSnapGrid = false;
            T_PCRYSmall.RullerSnapPen = new System.Windows.Media.Pen(System.Windows.Media.Brushes.Black, 1);
            T_PCRYSmall.RullerSnapPen.DashStyle = System.Windows.Media.DashStyles.Dot;
            return T_PCRYSmall;
        }
        #endregion


        #region ContextMenu

        #region CursorGraphic
        /// <summary>
        /// Three phases: vertical cursor lines, a dot on each visible series at its found point,
        /// then a box of "Title[x] : y" rows next to the mouse. Index follows the FindDataIndex
        /// layout of the current mode, and ShowData gives the visibility flags by series index.
        /// </summary>
        private void CursorDrawing(Graphics gr, GraphExDraw gmath, List<int> Index, List<Series> Data, List<bool> ShowData, float zoom)
        {
            // Sizes and transforms here use the control's Gmath field rather than the gmath
            // argument; the paint path passes the same object.
            float CursorCircleSize = Gmath.TransValue(12f);
            int DrawVisbleCount = 0;


            #region Data Point draw
            List<PointF> PointFList = new List<PointF>();
            switch (SimpleChartCursorCalCulType)
            {
                    case SimpleChartCursorCalCulTypes.Synchro:
                        // Synchro draws one line at the X of series 0's first matched point,
                        // mapped on the numeric X bounds.
                        if (Data.Count != 0)
                        {
                            if (Data[0].Pointdata.Count != 0)
                            {
                                float T_Pos = (float) Gmath.TransXDataToPoint(Data[0].Pointdata[Index[0]].X, P1XMin, P1XMax);
                                if (!T_Pos.isNaNOrInfinity())
                                    gr.DrawLine(CursorPen, new PointF(T_Pos, Gmath.GraphArea.Bottom), new PointF(T_Pos, Gmath.GraphArea.Top));
                            }
                        }

                        break;
                    // Precision draws one line per visible series that has a match; -1 entries are
                    // skipped.
                    case SimpleChartCursorCalCulTypes.Precision:
                        if (Data.Count != 0)
                        {
                            for (int i = 0; i < Data.Count; i++)
                            {
                                if (Data[i].Pointdata.Count != 0)
                                {
                                    int TempFind = Index[i];
                                    if (TempFind == -1) continue;
                                    if (ShowData[i] == false) continue;
                                    float T_Pos = 0;
                                    switch (Setting.XAxisType)
                                    {
                                        case XYType.Value:
                                            T_Pos = (float) Gmath.TransXDataToPoint(Data[i].Pointdata[TempFind].X, P1XMin, P1XMax);
                                            break;
                                        case XYType.Date:
                                            T_Pos = (float) Gmath.TransXDataToPoint(Data[i].Pointdata[TempFind].Xdt, P1dtXMin, P1dtXMax);
                                            break;
                                    }
                                    if (!T_Pos.isNaNOrInfinity())
                                        gr.DrawLine(CursorPen, new PointF(T_Pos, Gmath.GraphArea.Bottom), new PointF(T_Pos, Gmath.GraphArea.Top));
                                }
                            }
                        }
                        break;
            }
            #endregion


            // Dots are drawn for visible series only. The loop stops when flags or indices run
            // out, and the index used depends on the mode.
            for (int i = 0; i < Data.Count; i++)
            {
                if (ShowData.Count <= i) break;
                if (Index.Count == 0) break;
                if (Index.Count <= i) break;
                if (ShowData[i] == false) continue;

                    DrawVisbleCount++;


                    int TempIndex = -1;
                    switch (SimpleChartCursorCalCulType)
                    {
                        case SimpleChartCursorCalCulTypes.Synchro:
                            TempIndex = Index[0];
                            break;
                        case SimpleChartCursorCalCulTypes.Precision:
                            TempIndex = Index[i];
                            break;
                    }
                    
                    // In Synchro mode the index comes from series 0 and may exceed a shorter
                    // series; such series get no dot.
                    if (TempIndex >= Data[i].Pointdata.Count) continue;
                    if (TempIndex == -1) continue;
                    PointF CircleP = new PointF();
                    switch (Setting.XAxisType)
                    {
                        case XYType.Value:
                            CircleP.X = (float) Gmath.TransXDataToPoint(Data[i].Pointdata[TempIndex].X, P1XMin, P1XMax);
                            break;
                        case XYType.Date:
                            CircleP.X = (float) Gmath.TransXDataToPoint(Data[i].Pointdata[TempIndex].Xdt, P1dtXMin, P1dtXMax);
                            break;
                    }
                    switch (Setting.YAxisType)
                    {
                        case XYType.Value:
                            CircleP.Y = (float) Gmath.TransYDataToPoint(Data[i].Pointdata[TempIndex].Y, P1YMin, P1YMax);
                            break;
                        case XYType.Date:
                            CircleP.Y = (float) Gmath.TransYDataToPoint(Data[i].Pointdata[TempIndex].Ydt, P1dtYMin, P1dtYMax);
                            break;
                    }


                    // PointFList counts the dots drawn; the box below appears only when there is
                    // at least one.
                    PointFList.Add(CircleP);
                    gr.FillEllipseCenter(new SolidBrush(Data[i].PointColor), CircleP.X, CircleP.Y, CursorCircleSize, CursorCircleSize);
            }
            
            // Box text: regular 8.5-point Tahoma in black.
            GraphTextGDI TextXY = new GraphTextGDI()
            {
                Angle = 0f,
                YAlign = TextYAlignments.Bottom,
                XAlign = TextXAlignments.Left,
                FontStyle = System.Drawing.FontStyle.Regular,
                FontSize = 8.5f,
                FontFamily = new System.Drawing.FontFamily("tahoma"),
                FontColor = System.Drawing.Brushes.Black
            };
            #region Box Draw

            List<string> BoxString = new List<string>();
            List<Color> BoxColor = new List<Color>();

            float TempMaxMesure = float.MinValue;
            float MesureHeight = 0;
            // Rows follow the same index rules as the dots; X and Y are formatted with each
            // series' own number or date format.
            for (int i = 0; i < Data.Count; i++)
            {
                if (ShowData.Count <= i) break;
                if (Index.Count == 0) break;
                if (Index.Count <= i) break;

                int TempIndex = -1;
                switch (SimpleChartCursorCalCulType)
                {
                        case SimpleChartCursorCalCulTypes.Synchro:
                            TempIndex = Index[0];
                            break;
                        case SimpleChartCursorCalCulTypes.Precision:
                            TempIndex = Index[i];
                            break;
                }

                if (TempIndex >= Data[i].Pointdata.Count) continue;


                    if (TempIndex == -1) continue;

                    string Xpos = "", Ypos = "";


                    switch (Setting.XAxisType)
                    {
                        case XYType.Value:
                            Xpos = Data[i].Pointdata[TempIndex].X.ToString(Data[i].CursorDataFormat);
                            break;
                        case XYType.Date:
                            Xpos = Data[i].Pointdata[TempIndex].Xdt.ToString(Data[i].CursorDateTimeFormat);
                            break;
                    }

                    switch (Setting.YAxisType)
                    {
                        case XYType.Value:
                            Ypos = Data[i].Pointdata[TempIndex].Y.ToString(Data[i].CursorDataFormat);
                            break;
                        case XYType.Date:
                            Ypos = Data[i].Pointdata[TempIndex].Ydt.ToString(Data[i].CursorDateTimeFormat);
                            break;
                    }
                    // Rows are collected only for visible series, and only those count toward
                    // the box size. The drawing loop then walks visible flags while consuming rows
                    // in order.
                if (ShowData[i] == false) continue;

                    BoxString.Add($"{Data[i].Title}[{Xpos}] : {Ypos}");
                    BoxColor.Add(Data[i].PointColor);

                    // Box size: the widest row and the summed row heights, for example rows of
                    // 120x14 and 150x14 give 150 by 28.
                    SizeF MesureSize = gr.MeasureStringEx($"{Data[i].Title}[{Xpos}] : {Ypos}", TextXY);
                    if (TempMaxMesure < MesureSize.Width)
                        TempMaxMesure = MesureSize.Width;
                    MesureHeight += MesureSize.Height;
            }


            if (TempMaxMesure != float.MinValue)
            {
                // 22 pixels are added for the color swatch in front of each row; text starts 14
                // pixels in.
                TempMaxMesure += 22f;
                float PWidth = (gmath.TransValue(10));
                float XMargin = PWidth / 2;
                PointF CenterP = gmath.GraphCenter;
                // The box starts at the mouse and moves 10 pixels right of it. When it would pass
                // the right edge it flips left: mouse X 400, width 172 and area right 420 give X =
                // 400 - 172 - 10 = 218. Passing the bottom moves it up by its height.
                RectangleF DrawR = new RectangleF(CursorPos1.Value.X, CursorPos1.Value.Y, TempMaxMesure, MesureHeight);
                RectangleF DrawZRec;
                float DrawMargin = 10;
                if (DrawR.Right > gmath.GraphArea.Right)
                {
                    if (DrawR.Bottom > gmath.GraphArea.Bottom)
                        DrawZRec = new RectangleF((DrawR.X - DrawR.Width) - DrawMargin, DrawR.Y - DrawR.Height, DrawR.Width, DrawR.Height);
                    else
                        DrawZRec = new RectangleF((DrawR.X - DrawR.Width) - DrawMargin, DrawR.Y, DrawR.Width, DrawR.Height);
                }
                else
                {
                    if (DrawR.Bottom > gmath.GraphArea.Bottom)
                        DrawZRec = new RectangleF((DrawR.X + DrawMargin), DrawR.Y - DrawR.Height, DrawR.Width, DrawR.Height);
                    else
                        DrawZRec = new RectangleF((DrawR.X + DrawMargin), DrawR.Y, DrawR.Width, DrawR.Height);
                }

                if (ShowDataCusorView)
                {
                    if (PointFList.Count >= 1)
                    {
                        gr.FillRectangle(Brushes.White, DrawZRec);
                        gr.DrawRectangle(Pens.Gray, DrawZRec);

                        float YPos = 0;
                        float XPos = 14;

                        // Row pitch is the total height divided by the dot count, so 28 over two
                        // dots gives 14.
                        float MesureHeightQ = MesureHeight / PointFList.Count;
                        float PenHeight = MesureHeightQ / 2;
                        int TempBox = 0;
                        // Visibility flags are walked in order while rows are taken one at a time
                        // through TempBox, so row k belongs to the k-th visible series.
                        for (int i = 0; i < ShowData.Count; i++)
                        {
                            if (ShowData[i] == false) continue;
                            if (TempBox >= BoxString.Count) continue;
                            PointF NewDrawZrectF = new PointF(XPos + DrawZRec.X, DrawZRec.Y + YPos);
                            // A row that would start at or below the box bottom ends the drawing.
                            if (DrawZRec.Bottom <= NewDrawZrectF.Y) break;

                            PointF NewDrawZrectFAdd = new PointF(DrawZRec.X + 3f, NewDrawZrectF.Y + PenHeight - 1);
                            PointF NewDrawZrectFAdd2 = new PointF(DrawZRec.X + 12f, NewDrawZrectF.Y + PenHeight - 1);

                            if (NewDrawZrectFAdd.isNaNOrInfinity() || NewDrawZrectFAdd2.isNaNOrInfinity()) //Point Set Exit
                                continue;
                            if (BoxColor.Count <= TempBox) break;
                            // The swatch is a 4-pixel-thick line from 3 to 12 pixels inside the
                            // box, in the series color.
                            gr.DrawLine(new Pen(BoxColor[TempBox], 4), NewDrawZrectFAdd, NewDrawZrectFAdd2);

                            if (BoxString.Count <= TempBox) break;

                            gr.DrawStringEx(BoxString[TempBox], NewDrawZrectF, TextXY);
                            
                            YPos += MesureHeightQ;
                            TempBox++;
                        }
                    }
                }
            }
            #endregion
        }

        #endregion
        #endregion
        
        #region Context Mesoure
        /// <summary>
        /// Leaving the surface hides the cursor at the next paint; the found indices are kept.
        /// </summary>
        private void graphEx1_MouseLeave(object sender, EventArgs e)
        {
            viewTF = false;
            graphEx1.Invalidate();
        }

        /// <summary>
        /// Inside the plot area this records the position, searches for points near it and updates
        /// the coordinate readout; outside it only hides the cursor. The repaint at the end is
        /// skipped by the early returns.
        /// </summary>
        private void graphEx1_MouseMove(object sender, MouseEventArgs e)
        {
            // Hit tests use GraphArea from the most recent paint, so a move before the first paint
            // tests an empty area.
            if (Gmath == null) return;
            if (Gmath.GraphArea.Contains(e.Location))
            {
                viewTF = true;



                CursorPos1 = e.Location;



                // A new list each move keeps results from different positions apart.
                FindDataIndex = new List<int>();

                #region Data Point Find Analyze
                // Without data the method returns before the readout and the repaint, although the
                // cursor flag is already set.
                if (Datas == null) return;

                switch (SimpleChartCursorCalCulType)
                {
                        // Synchro checks every point of series 0 and keeps each one whose pixel X
                        // lies within CursorFindRange of the mouse. With a range of 5, a point at
                        // 200 matches a mouse at 203, since 195 <= 203 <= 205.
                        case SimpleChartCursorCalCulTypes.Synchro:
                            if(Datas.Count >= 1)
                            {
                                List<SimplePointData> P1Points = Datas[0].Pointdata;
                                for (int i = 0; i < P1Points.Count; i++)
                                {
                                    SimplePointData Temp = P1Points[i];


                                    double IsXResult = 0;
                                    switch (Setting.XAxisType)
                                    {
                                        case XYType.Value:

                                            IsXResult = Gmath.TransXDataToPoint(Temp.X, P1XMin, P1XMax);

                                            if (IsXResult - Datas[0].CursorFindRange <= CursorPos1.Value.X && CursorPos1.Value.X <= IsXResult + Datas[0].CursorFindRange)
                                            {
                                                FindDataIndex.Add(i);
                                            }
                                            else
                                            {
                                                continue;
                                            }
                                            break;
                                        case XYType.Date:
                                            IsXResult = Gmath.TransXDataToPoint(P1Points[i].Xdt, P1dtXMin, P1dtXMax);


                                            if (IsXResult - Datas[0].CursorFindRange <= CursorPos1.Value.X && CursorPos1.Value.X <= IsXResult + Datas[0].CursorFindRange)
                                            {
                                                FindDataIndex.Add(i);
                                            }
                                            else
                                            {
                                                continue;
                                            }
                                            break;
                                    }
                                }
                            }
                            break;
                            
                        // Precision keeps only the first match per series, using that series' own
                        // CursorFindRange, and adds -1 when none matches, so the list holds one
                        // entry per series.
                        case SimpleChartCursorCalCulTypes.Precision:
                            if (Datas.Count >= 1)
                            {
                                for (int i = 0; i < Datas.Count; i++)
                                {
                                    List<SimplePointData> P1Points = Datas[i].Pointdata;
                                    bool AddOk = false;
                                    for (int j = 0; j < P1Points.Count; j++)
                                    {
                                        SimplePointData Temp = P1Points[j];


                                        double IsXResult = 0;
                                        switch (Setting.XAxisType)
                                        {
                                            case XYType.Value:
                                                IsXResult = Gmath.TransXDataToPoint(Temp.X, P1XMin, P1XMax);
                                                break;
                                            case XYType.Date:
                                                IsXResult = Gmath.TransXDataToPoint(Temp.Xdt, P1dtXMin, P1dtXMax);
                                                break;
                                        }
                                        if (IsXResult - Datas[i].CursorFindRange <= CursorPos1.Value.X && CursorPos1.Value.X <= IsXResult + Datas[i].CursorFindRange)
                                        {
                                            AddOk = true;
                                            FindDataIndex.Add(j);
                                            break;
                                        }
                                        else
                                        {
                                            AddOk = false;
                                            continue;
                                        }
                                    }
                                    if (AddOk == false)
                                        FindDataIndex.Add(-1);
                                }
                            }
                            break;
                    
                }
                #endregion






                // Both readouts reverse-map the mouse pixel through the current bounds and use the
                // X-axis format strings from settings.
                string TextX = "", TextY = "";
                switch (Setting.YAxisType)
                {
                    case XYType.Value:
                        TextY = Gmath.TransYPointToData(e.Location.Y, P1YMin, P1YMax).ToString(_Setting.Scale.XRullerFormat); //마우스 문자열 표기 자릿수 변경가능

                        break;
                    case XYType.Date:
                        // Date readouts convert to ticks; a result at or beyond either DateTime
                        // limit clears the label and returns without repainting.
                        long Ticks = Gmath.TransYPointToData(e.Location.Y, P1dtYMin, P1dtYMax);
                        if (Ticks >= DateTime.MaxValue.Ticks)
                        {
                            lblState.Text = "";
                            return; //실수로 오류시 
                        }

                        if (Ticks <= DateTime.MinValue.Ticks)
                        {
                            lblState.Text = "";
                            return; //실수로 오류시 
                        }
                        TextY = new DateTime(Ticks).ToString(_Setting.Scale.XRullerDateFormat);
                        break;
                }

                switch (Setting.XAxisType)
                {
                    case XYType.Value:
                        TextX = Gmath.TransXPointToData(e.Location.X, P1XMin, P1XMax).ToString(_Setting.Scale.XRullerFormat);

                        break;
                    case XYType.Date:
                        long Ticks = Gmath.TransXPointToData(e.Location.X, P1dtXMin, P1dtXMax);
                        if (Ticks >= DateTime.MaxValue.Ticks)
                        {
                            lblState.Text = "";
                            return; //실수로 오류시 
                        }

                        if (Ticks <= DateTime.MinValue.Ticks)
                        {
                            lblState.Text = "";
                            return; //실수로 오류시 
                        }
                        TextX = new DateTime(Ticks).ToString(_Setting.Scale.XRullerDateFormat);
                        break;
                }
                // The readout shows X then Y separated by " , ".
                lblState.Text = $"{TextX} , {TextY}";
            }
            else
            {
                viewTF = false;
            }
            graphEx1.Invalidate();
        }

        private void panel1_Resize(object sender, EventArgs e)
        {
            // With no data, or with the legend hidden, the legend collapses to width 0. Otherwise
            // it takes LegendBoxWidth.
            if (Datas == null || !_ShowLegendBox)
                panel1.Width = 0;
            else
                panel1.Width = LegendBoxWidth;




            // The list sits at (1, 20) and is 6 pixels narrower than the panel. Its height is the
            // measured legend height, capped at the panel height minus 20. For example, a 115x592
            // panel with a legend height of 36 gives a 109x36 list, and a legend height of 700 is
            // capped to 572.
            int StartXPos = 1;
            int StartYPos = 5;
            int MidHeight = 20;
            int DrawWidth = panel1.Width - (StartXPos + StartYPos);

            pcrChartListBox1.Location = new Point(StartXPos, MidHeight);
            pcrChartListBox1.Width = DrawWidth;
            // A zero legend height, as before any data, keeps the list's current height.
            if (_LegendBoxHeight != 0)
                pcrChartListBox1.Height = _LegendBoxHeight;
            int DrawHeight = panel1.Height - MidHeight;
            if (pcrChartListBox1.Height > DrawHeight)
                pcrChartListBox1.Height = DrawHeight;
            // The legend width affects the surface width, so the graph area size is set again
            // here.
            graphEx1.GraphAreaSize = new Size(graphEx1.Size.Width, graphEx1.Size.Height);
        }
        #endregion
        #region ContextMenu

        #region Context
        /// <summary>
        /// Each call appends a complete set of items, which is why it runs once from the
        /// constructor. Item texts come from the resource lookup, and each item calls one graphEx1
        /// action or opens the settings dialog.
        /// </summary>
        public void Context_Initalize()
        {
            ToolStripMenuItem mi22 = new ToolStripMenuItem();

            mi22.Text = sydetro.iasm.Module.GetIasmResource("", "화면 확대", "", "", "");
            mi22.Click += (sender, e) =>
                {
                    graphEx1.ZoomIn();
                };
            ContextMenu1.Items.Add(mi22);

            ToolStripMenuItem mi21 = new ToolStripMenuItem();
            mi21.Text = sydetro.iasm.Module.GetIasmResource("", "화면 축소", "", "", "");
            mi21.Click += (sender, e) =>
                {
                    graphEx1.ZoomOut();
                };
            ContextMenu1.Items.Add(mi21);

            ToolStripMenuItem mi23 = new ToolStripMenuItem();
            mi23.Text = sydetro.iasm.Module.GetIasmResource("", "화면 맞춤", "", "", "");
            mi23.Click += (sender, e) =>
                {
                    graphEx1.ZoomPit(true);
                };
            ContextMenu1.Items.Add(mi23);
            // A "-" text entry becomes a separator between item groups.
            ContextMenu1.Items.Add("-");

            ToolStripMenuItem mi28 = new ToolStripMenuItem();
            mi28.Text = sydetro.iasm.Module.GetIasmResource("", "화면 클립보드 복사", "", "", "");
            mi28.Click += (sender, e) =>
                {
                    graphEx1.CopyClipBoard();
                    MessageBoxEx.Show(sydetro.iasm.Module.GetIasmResource("", "클립보드에 캡처 되었습니다.", "", "", ""), WPF.MessageBoxButton.OK, WPF.MessageBoxImage.Asterisk);
                };
            ContextMenu1.Items.Add(mi28);

            ToolStripMenuItem mi29 = new ToolStripMenuItem();
            mi29.Text = sydetro.iasm.Module.GetIasmResource("", "화면 이미지 저장", "", "", "");
            mi29.Click += (sender, e) =>
                {
                    graphEx1.SaveImage();
                };
            ContextMenu1.Items.Add(mi29);





        ToolStripMenuItem mi24 = new ToolStripMenuItem();
        mi24.Text = sydetro.iasm.Module.GetIasmResource("", "인쇄 설정", "", "", "");
        mi24.Click += (sender, e) =>
        {
                    graphEx1.PrintPageSetup();
        };
        ContextMenu1.Items.Add(mi24);

        ToolStripMenuItem mi26 = new ToolStripMenuItem();
        mi26.Text = sydetro.iasm.Module.GetIasmResource("", "인쇄 미리보기", "", "", "");
        mi26.Click += (sender, e) =>
        {
                    // The preview routes page drawing through graphExForceDrawing in GDI mode with
                    // the shared Gmath and the print area from graphEx1, then opens the preview.
                    graphEx1.DrawingPrintMode = (gg, Area) =>
                    {
                        graphExForceDrawing(new DrawingMode() {DrawingType = SimpleChartDrawingTypes.WindowForm, gr = gg, Gmath = Gmath}, Area);
                    };
                    graphEx1.PrintPreview();
        };
        ContextMenu1.Items.Add(mi26);

        ToolStripMenuItem mi27 = new ToolStripMenuItem();
        mi27.Text = sydetro.iasm.Module.GetIasmResource("", "인쇄", "", "", "");
        mi27.Click += (sender, e) =>
        {
            graphEx1.Print();
        };
        ContextMenu1.Items.Add(mi27);
        ContextMenu1.Items.Add("-");
        
        ToolStripMenuItem mi25 = new ToolStripMenuItem();
        mi25.Text = sydetro.iasm.Module.GetIasmResource("", "설정", "", "", "");
        mi25.Click += (sender, e) =>
        {
            #region 설정용 Window
            // Opens the modal settings dialog, which recomputes and repaints when it closes.
            ShowSetting();
            #endregion
        };
        ContextMenu1.Items.Add(mi25);
    }
        #endregion



    #region Use ContextMenu

    /// <summary>
    /// Only a right-button release opens the menu.
    /// </summary>
    private void graphEx1_MouseUp(object sender, MouseEventArgs e)
    {
        if(e.Button == MouseButtons.Right) 
            CheckNeedContext(sender, e, ContextMenu1);
    }

        /// <summary>
        /// Does nothing for a null menu or a non-right button; a sender that is not a Control falls
        /// back to graphEx1 as the target.
        /// </summary>
        public void CheckNeedContext(object sender, MouseEventArgs e, ContextMenuStrip cc)
        {
            if (cc == null) return;
            if (e.Button != MouseButtons.Right) return;
            Control Temp = (sender as Control);
            if (Temp == null) Temp = graphEx1;
            OnContextMenuNeedShow(cc, e, Temp);
        }
	#endregion


	#region Event
	/// <summary>
        /// ContextMenu 생성시 Event Firer
        /// </summary>
        public event EventHandler<ContextMenuCreateArgs> ContextMenuCreate;

        /// <summary>
        /// ContextMenu 생성시 Event Firer
        /// </summary>
        /// <param name="_Menu"></param>
        public void OnContextMenuCreate(ContextMenuStrip _Menu)
        {
            // With no subscriber nothing happens; subscribers receive the menu inside the event
            // arguments.
            ContextMenuCreateArgs e = new ContextMenuCreateArgs(_Menu);
            if (ContextMenuCreate != null)
            {
                ContextMenuCreate(this, e);
            }
            else
            {
            }
        }


        /// <summary>
        /// ContextMenu 생성시 Event Firer
        /// </summary>
        public void OnContextMenuCreate(ContextMenuCreateArgs e)
        {
            // Same as the overload above, for a caller that already has the arguments object.
            if (ContextMenuCreate != null)
            {
                ContextMenuCreate(this, e);
            }
            else
            {
            }
        }



        /// <summary>
        /// ContextMenu 요청시 Event Firer
        /// </summary>
        public event EventHandler<ContextMenuNeedShowArgs> ContextMenuNeedShow;

        /// <summary>
        /// ContextMenu 요청시 Event Firer
        /// </summary>
        public void OnContextMenuNeedShow(ContextMenuStrip _Menu, MouseEventArgs _MouseUpE, Control m_TargetControl)
        {
            // A subscriber takes over showing the menu completely; without one, the menu opens on
            // the target control 2 pixels right of the release point.
            ContextMenuNeedShowArgs e = new ContextMenuNeedShowArgs(_Menu, _MouseUpE, m_TargetControl);
            if (ContextMenuNeedShow != null)
            {
                ContextMenuNeedShow(this, e);
            }
            else
            {
                if (_Menu != null && m_TargetControl != null)
                    _Menu.Show(m_TargetControl, new Point(_MouseUpE.Location.X + 2, _MouseUpE.Location.Y));
            }
        }

        /// <summary>
        /// ContextMenu 요청시 Event Firer
        /// </summary>
        public void OnContextMenuNeedShow(ContextMenuNeedShowArgs e)
        {
            // Same rule with prebuilt arguments; it uses the mouse location carried in them.
            if (ContextMenuNeedShow != null)
            {
                ContextMenuNeedShow(this, e);
            }
            else
            {
                if (e.Menu != null && e.TargetControl != null)
                    e.Menu.Show(e.TargetControl, new Point(e.MouseUpE.Location.X + 2, e.MouseUpE.Location.Y));
            }
        }
        #endregion
        #endregion
        
        #region ShowSetting
        /// <summary>
        /// Builds a modal dialog for the X and Y scale modes and fixed ranges. Each field writes
        /// into _Setting.Scale as soon as its text changes, so there is no cancel. Range fields are
        /// enabled only in fixed mode, and bounds are recomputed and repainted after the dialog
        /// closes.
        /// </summary>
        public void ShowSetting()
        {
            Form frm = new Form();
            frm.ClientSize = new System.Drawing.Size(790, 110);
            frm.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            frm.ShowIcon = false;
            frm.ShowInTaskbar = false;
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.Text = sydetro.iasm.Module.GetIasmResource("", "설정", "", "", "");

            int MidHeight = 5;
            int MidWidth = 5;

            #region X_MinMax Value
            TextBoxEx X_Min = new TextBoxEx();

            switch (Setting.XAxisType)
            {
                case XYType.Value:
                    TextBoxExStyle(X_Min, sydetro.iasm.Module.GetIasmResource("", "최소값", "", "", ""), 50);
                    X_Min.TextInputMode = InputMode.numericRealWithMinus;
                    X_Min.NumberArea = new double[] {double.MinValue, double.MaxValue};
                    X_Min.TextChange += (senderx, ex) =>
                    {
                        TextBoxEx tTemp = (TextBoxEx) senderx;
                        if (tTemp != null)
                            _Setting.Scale.XMin = tTemp.Text.ToFloat();
                    };
                    X_Min.Text = _Setting.Scale.XMin.ToString();
                    break;
                case XYType.Date:
                    // A fixed date minimum still at its sentinel value is filled from the current
                    // computed bound, so the field opens with a real date.
                    if (_Setting.Scale.XdtMin == DateTime.MaxValue)
                        _Setting.Scale.XdtMin = P1dtXMin;
                    TextBoxExStyle(X_Min, sydetro.iasm.Module.GetIasmResource("", "최소값", "", "", ""), 50);
                    X_Min.TextInputMode = InputMode.DatetimeString;
                    X_Min.NumberArea = new double[] {double.MinValue, double.MaxValue};
                    X_Min.TextChange += (senderx, ex) =>
                    {
                        TextBoxEx tTemp = (TextBoxEx) senderx;
                        if (tTemp != null)
                            P1dtXMin = _Setting.Scale.XdtMin = tTemp.Text.ToDateTime();
                    };
                    X_Min.Text = _Setting.Scale.XdtMin.ToString();
                    break;
            }


            TextBoxEx X_Max = new TextBoxEx();

            switch (Setting.XAxisType)
            {
                case XYType.Value:
                    TextBoxExStyle(X_Max, sydetro.iasm.Module.GetIasmResource("", "최대값", "", "", ""), 50);
                    X_Max.TextInputMode = InputMode.numericRealWithMinus;
                    X_Max.NumberArea = new double[] {double.MinValue, double.MaxValue};
                    X_Max.TextChange += (senderx, ex) =>
                    {
                        TextBoxEx tTemp = (TextBoxEx) senderx;
                        if (tTemp != null)
                            _Setting.Scale.XMax = tTemp.Text.ToFloat();
                    };
                    X_Max.Text = _Setting.Scale.XMax.ToString();
                    break;
                case XYType.Date:
                    // A fixed date maximum still at DateTime.MinValue starts from the current
                    // computed bound.
                    if (_Setting.Scale.XdtMax == DateTime.MinValue)
                        _Setting.Scale.XdtMax = P1dtXMax;
                    TextBoxExStyle(X_Max, sydetro.iasm.Module.GetIasmResource("", "최대값", "", "", ""), 50);
                    X_Max.TextInputMode = InputMode.DatetimeString;
                    X_Max.NumberArea = new double[] {double.MinValue, double.MaxValue};
                    X_Max.TextChange += (senderx, ex) =>
                    {
                        TextBoxEx tTemp = (TextBoxEx) senderx;
                        if (tTemp != null)
                            _Setting.Scale.XdtMax = tTemp.Text.ToDateTime();
                    };
                    X_Max.Text = _Setting.Scale.XdtMax.ToString();
                    break;
            }

            #endregion
            #region XScale
            TextBoxEx XScaleCb = new TextBoxEx();

            TextBoxExStyle(XScaleCb, sydetro.iasm.Module.GetIasmResource("", "X축 스케일", "", "", ""), 100);

            XScaleCb.TextInputMode = InputMode.ComboSelect;
            // The combo lists the scale-mode enum; the text holds the integer value, which the
            // handler parses back and casts to the mode.
            XScaleCb.ListData = SimpleChartScaleMode.Automatic.ToListNameValue();
            XScaleCb.TextChange += (senderx, ex) =>
                {
                    TextBoxEx tTemp = (TextBoxEx) senderx;
                    if (tTemp != null)
                        Setting.Scale.XMode = (SimpleChartScaleMode) tTemp.Text.ToInteger();

                    // Range fields are enabled only for fixed mode, because automatic mode
                    // replaces them on recompute.
                    switch (Setting.Scale.XMode)
                    {
                        case SimpleChartScaleMode.Automatic:
                            X_Max.Enabled = X_Min.Enabled = false;
                            break;
                        case SimpleChartScaleMode.FixedValue:
                            X_Max.Enabled = X_Min.Enabled = true;
                            break;
                    }
                };

            XScaleCb.Text = Setting.Scale.XMode.ToInteger().ToString();
            // Initial enable state follows the stored mode.
            switch (Setting.Scale.XMode)
            {
                case SimpleChartScaleMode.Automatic:
                    X_Max.Enabled = X_Min.Enabled = false;
                    break;
                case SimpleChartScaleMode.FixedValue:
                    X_Max.Enabled = X_Min.Enabled = true;
                    break;
            }
            switch (Setting.XAxisType)
            {
                case XYType.Value:
                    X_Min.Size = X_Max.Size = new Size(290, 30);
                    break;
                case XYType.Date:
                    X_Min.Size = X_Max.Size = new Size(290, 30);
                    break;
            }
            XScaleCb.Size = new Size(180, 30);
            XScaleCb.Location = new Point(MidWidth, MidHeight);
            // Fields sit left to right with 5-pixel gaps: the mode combo at (5, 5) 180 wide, the
            // minimum at (190, 5) 290 wide, the maximum at (485, 5).
            X_Min.Location = new Point(MidWidth + XScaleCb.Location.X + XScaleCb.Width, MidHeight);
            X_Max.Location = new Point(MidWidth + X_Min.Location.X + X_Min.Width, MidHeight);


            frm.Controls.Add(X_Min);
            frm.Controls.Add(X_Max);
            frm.Controls.Add(XScaleCb);
            #endregion
            #region Y_MinMax Value
            TextBoxEx Y_Min = new TextBoxEx();

            switch (Setting.YAxisType)
            {
                case XYType.Value:
                    TextBoxExStyle(Y_Min, sydetro.iasm.Module.GetIasmResource("", "최소값", "", "", ""), 50);
                    Y_Min.TextInputMode = InputMode.numericRealWithMinus;
                    Y_Min.NumberArea = new double[] { double.MinValue, double.MaxValue };
                    Y_Min.TextChange += (senderx, ex) =>
                    {
                        TextBoxEx tTemp = (TextBoxEx)senderx;
                        if (tTemp != null)
                            _Setting.Scale.YMin = tTemp.Text.ToFloat();
                    };
                    Y_Min.Text = _Setting.Scale.YMin.ToString();
                    break;
                case XYType.Date:
                    // Same sentinel fill for the fixed Y date minimum.
                    if (_Setting.Scale.YdtMin == DateTime.MaxValue)
                        _Setting.Scale.YdtMin = P1dtYMin;
                    TextBoxExStyle(Y_Min, sydetro.iasm.Module.GetIasmResource("", "최소값", "", "", ""), 50);
                    Y_Min.TextInputMode = InputMode.DatetimeString;
                    Y_Min.NumberArea = new double[] { double.MinValue, double.MaxValue };
                    Y_Min.TextChange += (senderx, ex) =>
                    {
                        TextBoxEx tTemp = (TextBoxEx)senderx;
                        if (tTemp != null)
                            _Setting.Scale.YdtMin = tTemp.Text.ToDateTime();
                    };
                    Y_Min.Text = _Setting.Scale.YdtMin.ToString();
                    break;
            }


            TextBoxEx Y_Max = new TextBoxEx();

            switch (Setting.YAxisType)
            {
                case XYType.Value:
                    TextBoxExStyle(Y_Max, sydetro.iasm.Module.GetIasmResource("", "최대값", "", "", ""), 50);
                    Y_Max.TextInputMode = InputMode.numericRealWithMinus;
                    Y_Max.NumberArea = new double[] { double.MinValue, double.MaxValue };
                    Y_Max.TextChange += (senderx, ex) =>
                    {
                        TextBoxEx tTemp = (TextBoxEx)senderx;
                        if (tTemp != null)
                            _Setting.Scale.YMax = tTemp.Text.ToFloat();
                    };
                    Y_Max.Text = _Setting.Scale.YMax.ToString();
                    break;
                case XYType.Date:
                    if (_Setting.Scale.YdtMax == DateTime.MaxValue)
                        _Setting.Scale.YdtMax = P1dtYMax;
                    TextBoxExStyle(Y_Max, sydetro.iasm.Module.GetIasmResource("", "최대값", "", "", ""), 50);
                    Y_Max.TextInputMode = InputMode.DatetimeString;
                    Y_Max.NumberArea = new double[] { double.MinValue, double.MaxValue };
                    Y_Max.TextChange += (senderx, ex) =>
                    {
                        TextBoxEx tTemp = (TextBoxEx)senderx;
                        if (tTemp != null)
                            _Setting.Scale.YdtMax = tTemp.Text.ToDateTime();
                    };
                    Y_Max.Text = _Setting.Scale.YdtMax.ToString();
                    break;
            }

            #endregion
            #region YScale
            TextBoxEx YScaleCb = new TextBoxEx();

            TextBoxExStyle(YScaleCb, sydetro.iasm.Module.GetIasmResource("", "Y축 스케일", "", "", ""), 100);

            YScaleCb.TextInputMode = InputMode.ComboSelect;
            YScaleCb.ListData = SimpleChartScaleMode.Automatic.ToListNameValue();
            // Same mode handling as the X combo, enabling the Y range fields only in fixed mode.
            YScaleCb.TextChange += (senderx, ex) =>
            {
                TextBoxEx tTemp = (TextBoxEx)senderx;
                if (tTemp != null)
                    Setting.Scale.YMode = (SimpleChartScaleMode)tTemp.Text.ToInteger();

                switch (Setting.Scale.YMode)
                {
                    case SimpleChartScaleMode.Automatic:
                        Y_Max.Enabled = Y_Min.Enabled = false;
                        break;
                    case SimpleChartScaleMode.FixedValue:
                        Y_Max.Enabled = Y_Min.Enabled = true;
                        break;
                }
            };

            YScaleCb.Text = Setting.Scale.YMode.ToInteger().ToString();
            switch (Setting.Scale.YMode)
            {
                case SimpleChartScaleMode.Automatic:
                    Y_Max.Enabled = Y_Min.Enabled = false;
                    break;
                case SimpleChartScaleMode.FixedValue:
                    Y_Max.Enabled = Y_Min.Enabled = true;
                    break;
            }
            switch (Setting.YAxisType)
            {
                case XYType.Value:
                    Y_Min.Size = Y_Max.Size = new Size(290, 30);
                    break;
                case XYType.Date:
                    Y_Min.Size = Y_Max.Size = new Size(290, 30);
                    break;
            }

            YScaleCb.Size = new Size(180, 30);
            // The Y row starts 5 pixels below the X row: 5 + 5 + 30 = 40.
            YScaleCb.Location = new Point(MidWidth, MidHeight + XScaleCb.Location.Y + XScaleCb.Height);
            Y_Min.Location = new Point(MidWidth + YScaleCb.Location.X + YScaleCb.Width, MidHeight + XScaleCb.Location.Y + XScaleCb.Height);
            Y_Max.Location = new Point(MidWidth + Y_Min.Location.X + Y_Min.Width, MidHeight + XScaleCb.Location.Y + XScaleCb.Height);


            frm.Controls.Add(Y_Min);
            frm.Controls.Add(Y_Max);
            frm.Controls.Add(YScaleCb);
            #endregion
            




            #region Close Btn
            Button CloseBtn = new Button();

            CloseBtn.Font = new System.Drawing.Font("나눔고딕", 8.25F);
            CloseBtn.Text = sydetro.iasm.Module.GetIasmResource("", "닫기", "", "", "");
            CloseBtn.Click += (sender, e) =>
            {
                frm.Close();
            };

            CloseBtn.Size = new Size(60, 25);
            // The close button sits 5 pixels in from the bottom-right: (790 - 60 - 5, 110 - 25 -
            // 5) = (725, 80).
            CloseBtn.Location = new Point(frm.ClientSize.Width - CloseBtn.Width - MidWidth, frm.ClientSize.Height - CloseBtn.Height - MidHeight);
            frm.Controls.Add(CloseBtn);

            #endregion



        // The hook receives the finished dialog and this chart before the dialog opens, so a
        // caller can add or change controls.
        if (SettingForm != null) SettingForm(frm, this);

        // ShowDialog blocks until closed; the form is then disposed and the edited settings are
        // applied.
        frm.ShowDialog();
        frm.Dispose();
        CaluateData();
        graphEx1.Invalidate();
    }

        /// <summary>
        /// Optional hook called by ShowSetting before the dialog is shown.
        /// </summary>
        public Action<Form, SimpleChart> SettingForm = null;
        #region SettingForm Style
        /// <summary>
        /// Applies one look to dialog fields: no border, header shown, transparent background, and
        /// white header text in the non-normal states. Only the header text and width change
        /// between calls.
        /// </summary>
        public void TextBoxExStyle(TextBoxEx Value, string HeaderText, int HeaderWidth)
        {
            Value.AutoFocus = false;
            Value.AutoSelectAll = true;
            Value.AutoTextAlign = true;
            Value.BackColor = System.Drawing.Color.Transparent;
            Value.BorderColorBottom = System.Drawing.Color.Empty;
            Value.BorderColorLeft = System.Drawing.Color.Empty;
            Value.BorderColorRight = System.Drawing.Color.Empty;
            Value.BorderColorTop = System.Drawing.Color.Empty;
            Value.BorderSetType = PanelBorderSetType.None;
            Value.BorderSize = new System.Windows.Forms.Padding(0);

            Value.HeaderBack = null;
            Value.HeaderBack_Disable = null;
            Value.HeaderBack_Enter = null;
            Value.HeaderBack_Error = null;
            Value.HeaderBack_NotMust = null;
            Value.HeaderBack_ReadOnly = null;
            Value.HeaderBorderColor = System.Drawing.Color.Gainsboro;
            Value.HeaderColor = System.Drawing.Color.Black;
            Value.HeaderColor_Disable = System.Drawing.Color.White;
            Value.HeaderColor_Enter = System.Drawing.Color.White;
            Value.HeaderColor_Error = System.Drawing.Color.White;
            Value.HeaderColor_NotMust = System.Drawing.Color.White;
            Value.HeaderColor_ReadOnly = System.Drawing.Color.White;
            Value.HeaderFont = null;
            Value.HeaderSpace = 5;


            Value.HeaderText = HeaderText;
            Value.HeaderVisible = true;
            Value.HeaderWidth = HeaderWidth;
        }
        #endregion
        #endregion





        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the container only when disposing from code; the base class then disposes
            // the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer layout. Controls added later dock first, so panel1 takes the full right edge,
        /// panelD1 the bottom of the rest, and graphEx1 fills what remains; the sizes 68x592,
        /// 446x19 and 446x573 bear that out.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new PanelD();
            this.panelD1 = new PanelD();
            this.lblState = new System.Windows.Forms.Label();
            this.graphEx1 = new GraphEx();
            this.panelD1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BorderColorBottom = System.Drawing.Color.Empty;
            this.panel1.BorderColorLeft = System.Drawing.Color.Empty;
            this.panel1.BorderColorRight = System.Drawing.Color.Empty;
            this.panel1.BorderColorTop = System.Drawing.Color.Empty;
            this.panel1.BorderSetType = PanelBorderSetType.None;
            this.panel1.BorderSize = new System.Windows.Forms.Padding(0);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.DoubleBuffering = true;
            this.panel1.FocusAble = false;
            this.panel1.Location = new System.Drawing.Point(446, 0);
            this.panel1.MouseScroll = false;
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(68, 592);
            this.panel1.TabIndex = 2;
            // 
            // panelD1
            // 
            this.panelD1.BackColor = System.Drawing.Color.White;
            this.panelD1.BorderColorBottom = System.Drawing.Color.Empty;
            this.panelD1.BorderColorLeft = System.Drawing.Color.Empty;
            this.panelD1.BorderColorRight = System.Drawing.Color.Empty;
            this.panelD1.BorderColorTop = System.Drawing.Color.Empty;
            this.panelD1.BorderSetType = PanelBorderSetType.None;
            this.panelD1.BorderSize = new System.Windows.Forms.Padding(0);
            this.panelD1.Controls.Add(this.lblState);
            this.panelD1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelD1.DoubleBuffering = true;
            this.panelD1.FocusAble = false;
            this.panelD1.Location = new System.Drawing.Point(0, 573);
            this.panelD1.MouseScroll = false;
            this.panelD1.Name = "panelD1";
            this.panelD1.Size = new System.Drawing.Size(446, 19);
            this.panelD1.TabIndex = 3;
            // 
            // lblState
            // 
            this.lblState.AutoSize = true;
            this.lblState.Font = new System.Drawing.Font("Tahoma", 8F);
            this.lblState.Location = new System.Drawing.Point(3, 3);
            this.lblState.Name = "lblState";
            this.lblState.Size = new System.Drawing.Size(0, 13);
            this.lblState.TabIndex = 0;
            // 
            // graphEx1
            // 
            this.graphEx1.BorderColorBottom = System.Drawing.Color.Empty;
            this.graphEx1.BorderColorLeft = System.Drawing.Color.Empty;
            this.graphEx1.BorderColorRight = System.Drawing.Color.Empty;
            this.graphEx1.BorderColorTop = System.Drawing.Color.Empty;
            this.graphEx1.BorderSetType = PanelBorderSetType.None;
            this.graphEx1.BorderSize = new System.Windows.Forms.Padding(0);
            this.graphEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.graphEx1.DoubleBuffering = true;
            this.graphEx1.FocusAble = false;
            this.graphEx1.GraphAreaSize = new System.Drawing.Size(0, 0);
            this.graphEx1.IsCustomSize = false;
            this.graphEx1.IsKeyBoardZoom = true;
            this.graphEx1.IsPanScroll = true;
            this.graphEx1.Location = new System.Drawing.Point(0, 0);
            this.graphEx1.MouseScroll = false;
            this.graphEx1.Name = "graphEx1";
            this.graphEx1.Size = new System.Drawing.Size(446, 573);
            this.graphEx1.TabIndex = 1;
            // 
            // SimpleChart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.graphEx1);
            this.Controls.Add(this.panelD1);
            this.Controls.Add(this.panel1);
            this.Name = "SimpleChart";
            this.Size = new System.Drawing.Size(514, 592);
            this.panelD1.ResumeLayout(false);
            this.panelD1.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
