/*
 * Copies one drawn shape across a Row × Column grid on the drawing panel, and for object shapes
 * also steps the device addresses of each copy. Load must run first: it stores the project,
 * screen, panel and source shape, binds the address grid to Datainfos and, unless the shape is a
 * Repeat type, fills the grid with one row per accepted address of the shape's object data. On OK
 * the source points are shifted by multiples of render size plus margin in the chosen direction.
 * For object shapes SETAddress steps every row before each DrawItemCopy call, and all copies reach
 * EventDrawItemAdd as one list.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using DevExpress.Xpf.Core;
using sydetro;
using sydetro.Type;
using sydetro.Wpf.MarkupExtensions;
using sydetro.Wpf;
using GraphicDrawingPannelLibrary;
using LibrarySolution;
using static sydetro.iasm;

namespace ClientSolution
{
    /// <summary>
    /// FrmMultiCopy.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class FrmMultiCopy : DXWindow
    {
        /// <summary>
        /// Read from PROJECTDEFINE.ClientMain when the window is constructed and cast to
        /// MainWindow; a value of any other type makes the cast throw. btnokay_Click uses it to
        /// create every copy through DrawItemCopy.
        /// </summary>
        MainWindow main = (MainWindow)(PROJECTDEFINE.ClientMain);
        /// <summary>
        /// Only builds the XAML controls; none of the fields below are filled until Load is called,
        /// so Load must run before the dialog is shown or OK is pressed.
        /// </summary>
        public FrmMultiCopy()
        {
            InitializeComponent();
        }

        #region 상세 구현부

        /// <summary>
        /// Project, screen, panel and source shape are all supplied by Load and then used unchanged
        /// by the OK handler and the address helpers; Pdata is also passed to every address check
        /// and increment call.
        /// </summary>
        ProjectData Pdata;
        ScreenData Scdata;
        MainDraw Drawpannel;
        ShapeEx Data;
        /// <summary>
        /// Set in Load only when the shape is not a Repeat type and has object data.
        /// SingleAddressCopy and SETAddress both switch on it, so it must be set before either
        /// runs.
        /// </summary>
        ObjectList ObjectType;
        /// <summary>
        /// Rows of the address grid, one per accepted device address of the source object. Under
        /// its "object" tag it also holds the typed object that SingleAddressCopy stored, whose
        /// address fields the rows refer to. DataGridSetting makes it the grid's ItemsSource.
        /// </summary>
        DatainfoList Datainfos = new DatainfoList();
        /// <summary>
        /// Layout direction read by the OK handler; it starts as BTL and is changed only by
        /// rb_LRB_Click.
        /// </summary>
        AlignTypes AlignType = AlignTypes.BTL;

        /// <summary>
        /// Builds the 10 × 10 image shown inside a direction radio button from the named file,
        /// stretched to fill and centred; Load calls it once for each of the eight buttons.
        /// </summary>
        Image CreateBack(String filename)
        {
            var img = new Image();
            img.Source = IMGME.GetBitmapImage(filename);
            img.Stretch = Stretch.Fill;
            img.Width = img.Height = 10;
            img.HorizontalAlignment = System.Windows.HorizontalAlignment.Center;
            img.VerticalAlignment = System.Windows.VerticalAlignment.Center;
            return img;
        }

        /// <summary>
        /// Shared click handler for all eight direction radio buttons: it compares the sender with
        /// each button in turn and stores the matching AlignTypes value. A sender that matches none
        /// of them leaves AlignType unchanged.
        /// </summary>
        private void rb_LRB_Click(object sender, RoutedEventArgs e)
        {
            RadioButton Rb = sender as RadioButton;
            if (Rb == this.rb_RLB)
                this.AlignType = AlignTypes.RLB;
            else if (Rb == this.rb_LRB)
                this.AlignType = AlignTypes.LRB;
            else if (Rb == this.rb_LRT)
                this.AlignType = AlignTypes.LRT;
            else if (Rb == this.rb_RLT)
                this.AlignType = AlignTypes.RLT;
            else if (Rb == this.rb_TBL)
                this.AlignType = AlignTypes.TBL;
            else if (Rb == this.rb_BTL)
                this.AlignType = AlignTypes.BTL;
            else if (Rb == this.rb_TBR)
                this.AlignType = AlignTypes.TBR;
            else if (Rb == this.rb_BTR)
                this.AlignType = AlignTypes.BTR;
        }

        /// <summary>
        /// Stores the inputs, puts icons on the direction buttons and builds the grid columns. It
        /// then either disables the address controls for Repeat shapes or collects the source
        /// object's addresses, and finally sets the input ranges and defaults.
        /// </summary>
        public void Load(ProjectData m_Pdata, ScreenData m_Scdata,
                            MainDraw m_Drawpannel, ShapeEx m_Data)
        {
            Pdata = m_Pdata;
            Scdata = m_Scdata;
            Drawpannel = m_Drawpannel;
            Data = m_Data;

            this.rb_RLB.Content = CreateBack("RLB.png");
            this.rb_LRB.Content = CreateBack("LRB.png");
            this.rb_LRT.Content = CreateBack("LRT.png");
            this.rb_RLT.Content = CreateBack("RLT.png");
            this.rb_TBL.Content = CreateBack("TBL.png");
            this.rb_BTL.Content = CreateBack("BTL.png");
            this.rb_TBR.Content = CreateBack("TBR.png");
            this.rb_BTR.Content = CreateBack("BTR.png");

            // Must run before DatagridViewAddress so the grid is already bound to Datainfos when
            // rows are added; the ObservableCollection then shows each new row as it arrives.
            DataGridSetting();

            // Repeat shapes get no address grid: the grid, increment box and apply button are
            // disabled, ObjectType keeps its default and Datainfos stays empty.
            if (Data.DrawLargeType == InsertLargeTypes.Repeat)
            {
                this.graddr.IsEnabled = false;
                this.txtaddrincrese.IsEnabled = false;
                this.btnalladdr.IsEnabled = false;
            }
            else
            {
                // With no object data nothing is collected, ObjectType keeps its default, and the
                // grid stays enabled but empty.
                if (Data.ObjectData != null)
                {
                    // The object kind decides which fields SingleAddressCopy reads now and which
                    // type SETAddress copies for each copy later.
                    ObjectType = ObjectFunc.GetObjectObjectList(Data.ObjectData);
                    DatagridViewAddress(Data.ObjectData);
                }
            }

            // Row and column counts get the range 1..100 and default to 1. With both at 1 the OK
            // handler makes no copies, since the only cell is (0,0), the original (1 × 1 − 1 = 0).
            txtcopyrow.NumberArea = txtcopycolumn.NumberArea = new double[] { 1, 100 };
            txtcopyrow.Text = txtcopycolumn.Text = "1";
            // Margins are added once per step between neighbouring copies; they get the range
            // 1..100 and default to 1.
            txtymargin.NumberArea = txtxmargin.NumberArea = new double[] { 1, 100 };
            txtymargin.Text = txtxmargin.Text = "1";
            this.rb_LRB.IsChecked = true;

            // The increment box allows 0..1000, but btnalladdr_Click casts the value to byte, so
            // only 0..255 arrive in the rows unchanged.
            txtaddrincrese.NumberArea = new double[] { 0, 1000 };
            txtaddrincrese.Text = "1";
        }

        private void btnokay_Click(object sender, MouseButtonEventArgs e)
        {
            btnokay.Focusable = true;

            // The busy cursor set here is reset to Arrow at the end of the action below.
            this.Cursor = Cursors.AppStarting;
            // The copy work is handed to BeginInvokeEx at ContextIdle priority instead of running
            // inline. The DialogResult and Close calls at the end of this handler follow right
            // after this call returns.
            this.BeginInvokeEx(new Action(() =>
            {
                // Collects every copy returned by DrawItemCopy so that all of them can be reported
                // to the panel in a single EventDrawItemAdd call.
                List<ShapeEx> AddItem = new List<ShapeEx>();

                // Counts and margins are read as integers from the text boxes each time OK is
                // pressed, so the values in the boxes at that moment are the ones used.
                int Row = txtcopyrow.Text.ToInteger();
                int Column = txtcopycolumn.Text.ToInteger();
                int ymargin = txtymargin.Text.ToInteger();
                int xmargin = txtxmargin.Text.ToInteger();


                GraphicsLayer ga = new GraphicsLayer();
                // Works on a copy of the source object's graphics layer. Only its points are used,
                // as the template each copy is offset from.
                ga = ObjectFunc.GetGraphicsLayerItem(Data.ObjectData).CopyHwCommStruct<GraphicsLayer>();

                // Without a layer the action ends here and no copy is made.
                if (ga == null)
                    return;

                // Number of copies, not counting the original, which stays at grid cell (0,0).
                // Example: 2 rows × 3 columns gives 6 − 1 = 5 copies.
                int MaxCount = (Row * Column) - 1;
                int CopyCount = 0;
                // Source points as a Point list; each copy gets all of these points shifted by one
                // shared x offset and one shared y offset.
                List<Point> LS = PointFunc.PointTrans(ga.Point);

                // Row-major layouts: the outer loop walks rows and moves in y, and the inner loop
                // walks columns and moves in x. LRB and LRT both add the x offset; LRB adds the y
                // offset and LRT subtracts it.
                if (AlignType == AlignTypes.LRB || AlignType == AlignTypes.LRT)
                {
                    #region 왼쪽에서 오른쪽

                    for (int i = 0; i < Row; i++)
                    {
                        // Row step is render height plus the y margin, so yaddvalue = i × (Height
                        // + ymargin), and row 0 gives 0. Example: Height 20, ymargin 1, row 2
                        // gives 2 × 20 + 2 × 1 = 42.
                        double yaddvalue = 0;
                        if (i == 0)
                            yaddvalue = i * Data.ShapeExRenderSize.Height;
                        else
                            yaddvalue = i * Data.ShapeExRenderSize.Height + ymargin * i;

                        for (int l = 0; l < Column; l++)
                        {
                            // Cell (0,0) is the source shape itself, so no copy is made there and
                            // CopyCount is not incremented.
                            if (l == 0 && i == 0)
                            {
                                //본 오브젝트이므로 패스
                            }
                            else
                            {
                                // Guard on the number of copies made; its break leaves only the
                                // inner loop.
                                if (CopyCount > MaxCount)
                                    break;

                                double xaddvalue = 0;

                                // Column step is render width plus the x margin: xaddvalue = l ×
                                // (Width + xmargin). Example: Width 50, xmargin 1, Height 20,
                                // ymargin 1 puts the copy in row 1, column 2 at x + 102 and y ±
                                // 21.
                                if (l == 0)
                                    xaddvalue = Data.ShapeExRenderSize.Width * l;
                                else
                                    xaddvalue = Data.ShapeExRenderSize.Width * l + xmargin * l;

                                // Builds the shifted point list for this copy. Only LRB and LRT
                                // reach this branch, so one of the two cases below sets x and y.
                                HwCommList<Point> PointsGroup = new HwCommList<Point>();
                                for (int p = 0; p < LS.Count; p++)
                                {
                                    double x = 0;
                                    double y = 0;

                                    if (AlignType == AlignTypes.LRB)
                                    {
                                        x = LS[p].X + xaddvalue;
                                        y = LS[p].Y + yaddvalue;
                                    }
                                    else if (AlignType == AlignTypes.LRT)
                                    {
                                        x = LS[p].X + xaddvalue;
                                        y = LS[p].Y - yaddvalue;
                                    }
                                    PointsGroup.Add(new Point(x,
                                                                    y));
                                }

                                // When CheckFullObjectData returns true, no copy is made at this
                                // cell and the inner loop stops. The outer loop still moves on to
                                // the next row and runs the check again there.
                                if (ObjectFunc.CheckFullObjectData(Pdata, Scdata, Data.ObjectData))
                                    break;

                                // Only object-type shapes step their addresses. SETAddress runs
                                // once per copy on the same rows, so each call starts from the
                                // addresses the previous call left, and it also puts a fresh
                                // object on Data's "object" tag before the copy is drawn.
                                if (Data.DrawLargeType == InsertLargeTypes.Object)
                                    SETAddress(Data);

                                // DrawItemCopy receives the panel, the screen, the source shape, a
                                // new object number from CreateScreenObjectNo, the shifted points
                                // with CopyPointType.Multi and, in this branch only, the
                                // txtexmemocopy text as a bool. The other three branches pass true
                                // in that position.
                                AddItem.Add(main.DrawItemCopy(Drawpannel, Scdata, Data,
                                                              ObjectFunc.CreateScreenObjectNo(Scdata),
                                                              true, 0, false, CopyPointType.Multi, PointsGroup, txtexmemocopy.Text.ToBool()));

                                // Counts only copies actually made; cells cut off by the full-data
                                // check do not add to it.
                                CopyCount += 1;
                            }
                        }
                    }
                    #endregion
                }
                else if (AlignType == AlignTypes.RLB || AlignType == AlignTypes.RLT)
                {
                    #region 오른쪽에서 왼쪽

                    for (int i = 0; i < Row; i++)
                    {
                        double yaddvalue = 0;
                        if (i == 0)
                            yaddvalue = i * Data.ShapeExRenderSize.Height;
                        else
                            yaddvalue = i * Data.ShapeExRenderSize.Height + ymargin * i;


                        for (int l = 0; l < Column; l++)
                        {
                            if (l == 0 && i == 0)
                            {
                                //본 오브젝트이므로 패스
                            }
                            else
                            {
                                if (CopyCount > MaxCount)
                                    break;

                                double xaddvalue = 0;

                                // For every column index the loop reaches, xaddvalue = l × (Width
                                // + xmargin), the same step as in the left-to-right branch.
                                if (l == Column)
                                    xaddvalue = 0;
                                else
                                    xaddvalue = Data.ShapeExRenderSize.Width * l + xmargin * l;

                                HwCommList<Point> PointsGroup = new HwCommList<Point>();
                                for (int p = 0; p < LS.Count; p++)
                                {
                                    double x = 0;
                                    double y = 0;

                                    if (AlignType == AlignTypes.RLB)
                                    {
                                        x = LS[p].X - xaddvalue;
                                        y = LS[p].Y + yaddvalue;
                                    }
                                    else if (AlignType == AlignTypes.RLT)
                                    {
                                        x = LS[p].X - xaddvalue;
                                        y = LS[p].Y - yaddvalue;
                                    }
                                    PointsGroup.Add(new Point(x, y));
                                }

                                // Same stop rule as above: a true result ends the current row and
                                // the outer loop continues with the next one.
                                if (ObjectFunc.CheckFullObjectData(Pdata, Scdata, Data.ObjectData))
                                    break;

                                if (Data.DrawLargeType == InsertLargeTypes.Object)
                                    SETAddress(Data);

                                // The last argument is true here, unlike the left-to-right branch,
                                // which passes the txtexmemocopy value.
                                AddItem.Add(main.DrawItemCopy(Drawpannel, Scdata, Data,
                                                              ObjectFunc.CreateScreenObjectNo(Scdata),
                                                              true, 0, false, CopyPointType.Multi, PointsGroup, true));

                                CopyCount += 1;
                            }
                        }
                    }

                    #endregion
                }
                else if (AlignType == AlignTypes.TBR || AlignType == AlignTypes.BTR)
                {
                    #region 위에서 아래

                    for (int i = 0; i < Column; i++)
                    {
                        // Column step: xaddvalue = i × (Width + xmargin), and column 0 gives 0.
                        double xaddvalue = 0;
                        if (i == 0)
                            xaddvalue = i * Data.ShapeExRenderSize.Width;
                        else
                            xaddvalue = i * Data.ShapeExRenderSize.Width + xmargin * i;

                        // The inner loop walks rows within the current column; cell (0,0) is again
                        // the original and is skipped.
                        for (int l = 0; l < Row; l++)
                        {
                            if (l == 0 && i == 0)
                            {
                                //본 오브젝트이므로 패스
                            }
                            else
                            {
                                if (CopyCount > MaxCount)
                                    break;

                                double yaddvalue = 0;

                                // Within the loop yaddvalue = l × (Height + ymargin). Example:
                                // Height 20, ymargin 2, row 3 gives 60 + 6 = 66.
                                if (l == Row)
                                    yaddvalue = 0;
                                else
                                    yaddvalue = Data.ShapeExRenderSize.Height * l + ymargin * l;

                                HwCommList<Point> PointsGroup = new HwCommList<Point>();
                                for (int p = 0; p < LS.Count; p++)
                                {
                                    double x = 0;
                                    double y = 0;

                                    if (AlignType == AlignTypes.TBR)
                                    {
                                        x = LS[p].X + xaddvalue;
                                        y = LS[p].Y + yaddvalue;
                                    }
                                    else if (AlignType == AlignTypes.BTR)
                                    {
                                        x = LS[p].X + xaddvalue;
                                        y = LS[p].Y - yaddvalue;
                                    }
                                    PointsGroup.Add(new Point(x, y));
                                }

                                if (ObjectFunc.CheckFullObjectData(Pdata, Scdata, Data.ObjectData))
                                    break;

                                if (Data.DrawLargeType == InsertLargeTypes.Object)
                                    SETAddress(Data);

                                AddItem.Add(main.DrawItemCopy(Drawpannel, Scdata, Data,
                                                              ObjectFunc.CreateScreenObjectNo(Scdata),
                                                              true, 0, false, CopyPointType.Multi, PointsGroup, true));

                                CopyCount += 1;
                            }
                        }
                    }


                    #endregion
                }
                else if (AlignType == AlignTypes.BTL || AlignType == AlignTypes.TBL)
                {
                    #region 아래에서 위

                    for (int i = 0; i < Column; i++)
                    {
                        double xaddvalue = 0;
                        if (i == 0)
                            xaddvalue = i * Data.ShapeExRenderSize.Width;
                        else
                            xaddvalue = i * Data.ShapeExRenderSize.Width + xmargin * i;

                        for (int l = 0; l < Row; l++)
                        {
                            if (l == 0 && i == 0)
                            {
                                //본 오브젝트이므로 패스
                            }
                            else
                            {
                                if (CopyCount > MaxCount)
                                    break;

                                double yaddvalue = 0;

                                if (l == Row)
                                    yaddvalue = 0;
                                else
                                    yaddvalue = Data.ShapeExRenderSize.Height * l + ymargin * l;

                                HwCommList<Point> PointsGroup = new HwCommList<Point>();
                                for (int p = 0; p < LS.Count; p++)
                                {
                                    double x = 0;
                                    double y = 0;

                                    // Only TBL and BTL reach this loop, so x always shrinks by
                                    // xaddvalue while y moves by plus or minus yaddvalue.
                                    if (AlignType == AlignTypes.TBL)
                                    {
                                        x = LS[p].X - xaddvalue;
                                        y = LS[p].Y + yaddvalue;
                                    }
                                    else if (AlignType == AlignTypes.BTL)
                                    {
                                        x = LS[p].X - xaddvalue;
                                        y = LS[p].Y - yaddvalue;
                                    }
                                    PointsGroup.Add(new Point(x, y));
                                }

                                // Same full-data stop as in the other branches: it ends the
                                // current column, not the whole layout.
                                if (ObjectFunc.CheckFullObjectData(Pdata, Scdata, Data.ObjectData))
                                    break;

                                if (Data.DrawLargeType == InsertLargeTypes.Object)
                                    SETAddress(Data);

                                AddItem.Add(main.DrawItemCopy(Drawpannel, Scdata, Data,
                                                              ObjectFunc.CreateScreenObjectNo(Scdata),
                                                              true, 0, false, CopyPointType.Multi, PointsGroup, true));

                                CopyCount += 1;

                            }
                        }
                    }

                    #endregion
                }

                // Every copy made in this run is handed over in one list. If a handler is
                // attached, the list is passed even when it is empty because no copy was made.
                if (Drawpannel.EventDrawItemAdd != null)
                    Drawpannel.EventDrawItemAdd(AddItem);

                // Removes the "object" tag that SETAddress set on the source shape, so the last
                // stepped object does not stay attached to the original after copying.
                if (Data.GetTag("object") != null)
                    Data.RemoveTag("object");

                this.Cursor = Cursors.Arrow;

            }), DispatcherPriority.ContextIdle);
            // Setting DialogResult requires the window to have been opened with ShowDialog; true
            // tells the caller that OK was chosen.
            this.DialogResult = true;
            this.Close();
        }

        private void btncancel_Click(object sender, MouseButtonEventArgs e)
        {
            // False tells the ShowDialog caller that the copy was cancelled; no shape is drawn.
            this.DialogResult = false;
            this.Close();
        }
        #endregion

        #region 주소 구송부
        /// <summary>
        /// Applies the single increment box value to every grid row. The int is cast to byte, so in
        /// an unchecked context only the low 8 bits stay: 300 becomes 44 and 256 becomes 0. Each
        /// assignment raises PropertyChanged, so the grid shows the new values.
        /// </summary>
        private void btnalladdr_Click(object sender, MouseButtonEventArgs e)
        {


            if (Datainfos.Count != 0)
            {
                int num = txtaddrincrese.Text.ToInteger();
                foreach (Datainfo dt in Datainfos)
                {
                    dt.Increse = (byte)num;
                }
            }
        }

        #region 주소처리
        /// <summary>
        /// Steps the addresses for the next copy and sets an object of the source's kind on the
        /// shape's "object" tag. It returns at once when the grid has no rows, which is the case
        /// for every kind whose SingleAddressCopy branch adds no rows.
        /// </summary>
        private void SETAddress(ShapeEx Data)
        {
            if (Datainfos.Count == 0) return;
            Data.SetTag("addr", null);
            // Each row's Addr1 is passed by reference together with that row's own Increse, so
            // rows step independently of each other.
            foreach (Datainfo dt in Datainfos)
            {
                AddressFunc.AddressincreseCalCul(Pdata, ref dt.Addr1, dt.Increse);
            }

            // Takes the object that SingleAddressCopy stored under the list's "object" tag, copies
            // it and sets the copy on Data. The rows' Addr1 values were taken from that stored
            // object's own address fields, so the two share those AddressData instances until
            // something replaces them.
            switch (ObjectType)
            {
                case ObjectList.Lamp:
                    GraphicBitLamp Lamp = new GraphicBitLamp();
                    // The as-cast relies on the stored object matching ObjectType, which holds
                    // because SingleAddressCopy stores it under the same switch value.
                    Lamp = (Datainfos.GetTag("object") as GraphicBitLamp).CopyHwCommStruct<GraphicBitLamp>();

                    Data.SetTag("object", Lamp);
                    break;
                case ObjectList.BITSWITCH:
                    GraphicBitSwitch BitSwitch = new GraphicBitSwitch();
                    BitSwitch = (Datainfos.GetTag("object") as GraphicBitSwitch).CopyHwCommStruct<GraphicBitSwitch>();

                    Data.SetTag("object", BitSwitch);
                    break;
                case ObjectList.WORDSWITCH:
                    GraphicWordSwitch Word = new GraphicWordSwitch();
                    Word = (Datainfos.GetTag("object") as GraphicWordSwitch).CopyHwCommStruct<GraphicWordSwitch>();

                    Data.SetTag("object", Word);
                    break;
                case ObjectList.SCREENCHANGESW:
                    GraphicScreenChangeSw ScreenSW = new GraphicScreenChangeSw();
                    ScreenSW = (Datainfos.GetTag("object") as GraphicScreenChangeSw).CopyHwCommStruct<GraphicScreenChangeSw>();

                    Data.SetTag("object", ScreenSW);
                    break;
                case ObjectList.NUMINPUT:
                    GraphicNumberInput NInput = new GraphicNumberInput();
                    NInput = (Datainfos.GetTag("object") as GraphicNumberInput).CopyHwCommStruct<GraphicNumberInput>();

                    Data.SetTag("object", NInput);
                    break;
                case ObjectList.NUMVIEW:
                    GraphicNumberDisplay NView = new GraphicNumberDisplay();
                    NView = (Datainfos.GetTag("object") as GraphicNumberDisplay).CopyHwCommStruct<GraphicNumberDisplay>();

                    Data.SetTag("object", NView);
                    break;
                case ObjectList.AsciiInput:
                    GraphicASCIIInput Ainput = new GraphicASCIIInput();
                    Ainput = (Datainfos.GetTag("object") as GraphicASCIIInput).CopyHwCommStruct<GraphicASCIIInput>();

                    Data.SetTag("object", Ainput);
                    break;
                case ObjectList.ASCIIDisplay:
                    GraphicASCIIDisplay ASciiView = new GraphicASCIIDisplay();
                    ASciiView = (Datainfos.GetTag("object") as GraphicASCIIDisplay).CopyHwCommStruct<GraphicASCIIDisplay>();

                    Data.SetTag("object", ASciiView);
                    break;
                case ObjectList.BITWINDOW:
                    GraphicBitWindows BitWindow = new GraphicBitWindows();
                    BitWindow = (Datainfos.GetTag("object") as GraphicBitWindows).CopyHwCommStruct<GraphicBitWindows>();

                    Data.SetTag("object", BitWindow);
                    break;
                case ObjectList.WORDWINDOW:
                    GraphicWordWindows WordWindow = new GraphicWordWindows();
                    WordWindow = (Datainfos.GetTag("object") as GraphicWordWindows).CopyHwCommStruct<GraphicWordWindows>();

                    Data.SetTag("object", WordWindow);
                    break;
                case ObjectList.BITMETA:
                    GraphicBitMeg BitMeg = new GraphicBitMeg();
                    BitMeg = (Datainfos.GetTag("object") as GraphicBitMeg).CopyHwCommStruct<GraphicBitMeg>();

                    Data.SetTag("object", BitMeg);
                    break;
                case ObjectList.WORDMETA:
                    GraphicWordMeg WordMeg = new GraphicWordMeg();
                    WordMeg = (Datainfos.GetTag("object") as GraphicWordMeg).CopyHwCommStruct<GraphicWordMeg>();

                    Data.SetTag("object", WordMeg);
                    break;
                case ObjectList.PANEL:
                    GraphicPanelRect Panel = new GraphicPanelRect();
                    Panel = (Datainfos.GetTag("object") as GraphicPanelRect).CopyHwCommStruct<GraphicPanelRect>();

                    Data.SetTag("object", Panel);
                    break;
                case ObjectList.StatisticsGraph:
                    GraphicStatisticsGraph SGraph = new GraphicStatisticsGraph();
                    SGraph = (Datainfos.GetTag("object") as GraphicStatisticsGraph).CopyHwCommStruct<GraphicStatisticsGraph>();

                    Data.SetTag("object", SGraph);
                    break;
                case ObjectList.Pie:
                    GraphicPie Pie = new GraphicPie();
                    Pie = (Datainfos.GetTag("object") as GraphicPie).CopyHwCommStruct<GraphicPie>();

                    Data.SetTag("object", Pie);
                    break;
                case ObjectList.GraphicPanelCircle:
                    GraphicPanelCircle Circle = new GraphicPanelCircle();
                    Circle = (Datainfos.GetTag("object") as GraphicPanelCircle).CopyHwCommStruct<GraphicPanelCircle>();

                    Data.SetTag("object", Circle);
                    break;

                case ObjectList.TableList:
                    GraphicTableList BtnNo = new GraphicTableList();
                    BtnNo = (Datainfos.GetTag("object") as GraphicTableList).CopyHwCommStruct<GraphicTableList>();

                    Data.SetTag("object", BtnNo);
                    break;
                case ObjectList.TableListEditor:
                    GraphicTableListEditor TBtnNo = new GraphicTableListEditor();
                    TBtnNo = (Datainfos.GetTag("object") as GraphicTableListEditor).CopyHwCommStruct<GraphicTableListEditor>();

                    Data.SetTag("object", TBtnNo);
                    break;
                case ObjectList.NLamp:
                    GraphicNLamp NLamp = new GraphicNLamp();
                    NLamp = (Datainfos.GetTag("object") as GraphicNLamp).CopyHwCommStruct<GraphicNLamp>();

                    Data.SetTag("object", NLamp);
                    break;
                case ObjectList.WordLamp:
                    GraphicWordLamp WLamp = new GraphicWordLamp();
                    WLamp = (Datainfos.GetTag("object") as GraphicWordLamp).CopyHwCommStruct<GraphicWordLamp>();

                    Data.SetTag("object", WLamp);
                    break;
                case ObjectList.REALTREND:
                    GraphicRealTrend RTrend = new GraphicRealTrend();
                    RTrend = (Datainfos.GetTag("object") as GraphicRealTrend).CopyHwCommStruct<GraphicRealTrend>();

                    Data.SetTag("object", RTrend);
                    break;
                case ObjectList.REALRATE:
                    GraphicRealDistribution RDistribution = new GraphicRealDistribution();
                    RDistribution = (Datainfos.GetTag("object") as GraphicRealDistribution).CopyHwCommStruct<GraphicRealDistribution>();

                    Data.SetTag("object", RDistribution);
                    break;
                case ObjectList.OptionList:
                    GraphicOptionList OptionList = new GraphicOptionList();
                    OptionList = (Datainfos.GetTag("object") as GraphicOptionList).CopyHwCommStruct<GraphicOptionList>();

                    Data.SetTag("object", OptionList);
                    break;
                case ObjectList.Multimedia:
                    GraphicMultimedia Mu = new GraphicMultimedia();
                    Mu = (Datainfos.GetTag("object") as GraphicMultimedia).CopyHwCommStruct<GraphicMultimedia>();

                    Data.SetTag("object", Mu);
                    break;

                case ObjectList.PointMove:
                    GraphicPointMove PMove = new GraphicPointMove();
                    PMove = (Datainfos.GetTag("object") as GraphicPointMove).CopyHwCommStruct<GraphicPointMove>();

                    Data.SetTag("object", PMove);
                    break;
                // These kinds are not copied here; Data's "object" tag is left as it was.
                case ObjectList.PRESETVALUE:
                    break;
                case ObjectList.EDITSETWORD:
                    break;
                case ObjectList.LOADSWITCH:
                    break;
                case ObjectList.COUNTSW:
                    break;
                case ObjectList.EDITSWWORD:
                    break;
                case ObjectList.ACTSWITCH:
                    break;
                case ObjectList.STATE:
                    break;
                case ObjectList.GRAPHHISTORY:
                    break;
                case ObjectList.RECIPE:
                    break;
                case ObjectList.CLOCK:
                    break;
                case ObjectList.QUERYWORDBACK:
                    break;
                case ObjectList.QUERYWORDLINE:
                    break;
                case ObjectList.ROBOTRECIPE:
                    break;
                case ObjectList.FLOAT:
                    break;
                case ObjectList.BOOL:
                    break;
                case ObjectList.MultiLine:
                    break;
            }
        }



        /// <summary>
        /// Takes a typed copy of the source object, stores it under Datainfos' "object" tag, and
        /// adds one grid row per address field of that kind. Which fields are read depends on
        /// ObjectType and, for some kinds, on the object's own settings. Kinds whose case only
        /// breaks add no rows and store no object.
        /// </summary>
        private void SingleAddressCopy(GraphicsCommStruct CopyAddress)
        {
            switch (ObjectType)
            {

                // The GetAppResource result becomes the row's Desc; here it is built from the
                // object's type name followed by an address label.
                case ObjectList.Lamp:
                    GraphicBitLamp BitLampItem = new GraphicBitLamp();
                    BitLampItem = (CopyAddress as GraphicBitLamp).CopyHwCommStruct<GraphicBitLamp>();
                    Datainfos.SetTag("object", BitLampItem);
                    AddressDataInvaildCheck(BitLampItem.Address, Module.GetAppResource("", ObjectFunc.GetObjectType(BitLampItem) + Module.GetAppResource("", "주소", "", "", ""), "", "", ""));
                    break;
                case ObjectList.NLamp:
                    GraphicNLamp NLampItem = new GraphicNLamp();
                    NLampItem = (CopyAddress as GraphicNLamp).CopyHwCommStruct<GraphicNLamp>();
                    Datainfos.SetTag("object", NLampItem);
                    // The number of device rows follows StateCount: 3–4 states add Device1–2, 5–8
                    // add Device1–3, and 9–16 add Device1–4. Any other count, such as 2 or 17,
                    // adds no rows for this lamp, although the object is still stored.
                    if (NLampItem.StateCount >= 3 && NLampItem.StateCount <= 4)
                    {
                        AddressDataInvaildCheck(NLampItem.Device1, Module.GetAppResource("__SYS_1896", " " + Module.GetAppResource("__SYS_0688", "디바이스주소1", "", "", ""), "", "", ""));
                        AddressDataInvaildCheck(NLampItem.Device2, Module.GetAppResource("__SYS_1896", " " + Module.GetAppResource("__SYS_0689", "디바이스주소2", "", "", ""), "", "", ""));
                    }
                    else if (NLampItem.StateCount >= 5 && NLampItem.StateCount <= 8)
                    {
                        AddressDataInvaildCheck(NLampItem.Device1, Module.GetAppResource("__SYS_1896", " " + Module.GetAppResource("__SYS_0688", "디바이스주소1", "", "", ""), "", "", ""));
                        AddressDataInvaildCheck(NLampItem.Device2, Module.GetAppResource("__SYS_1896", " " + Module.GetAppResource("__SYS_0689", "디바이스주소2", "", "", ""), "", "", ""));
                        AddressDataInvaildCheck(NLampItem.Device3, Module.GetAppResource("__SYS_1896", " " + Module.GetAppResource("__SYS_0690", "디바이스주소3", "", "", ""), "", "", ""));
                    }
                    else if (NLampItem.StateCount >= 9 && NLampItem.StateCount <= 16)
                    {
                        AddressDataInvaildCheck(NLampItem.Device1, Module.GetAppResource("__SYS_1896", " " + Module.GetAppResource("__SYS_0688", "디바이스주소1", "", "", ""), "", "", ""));
                        AddressDataInvaildCheck(NLampItem.Device2, Module.GetAppResource("__SYS_1896", " " + Module.GetAppResource("__SYS_0689", "디바이스주소2", "", "", ""), "", "", ""));
                        AddressDataInvaildCheck(NLampItem.Device3, Module.GetAppResource("__SYS_1896", " " + Module.GetAppResource("__SYS_0690", "디바이스주소3", "", "", ""), "", "", ""));
                        AddressDataInvaildCheck(NLampItem.Device4, Module.GetAppResource("__SYS_1896", " " + Module.GetAppResource("__SYS_0691", "디바이스주소4", "", "", ""), "", "", ""));
                    }

                    break;
                case ObjectList.WordLamp:
                    GraphicWordLamp WordLampItem = new GraphicWordLamp();
                    WordLampItem = (CopyAddress as GraphicWordLamp).CopyHwCommStruct<GraphicWordLamp>();
                    Datainfos.SetTag("object", WordLampItem);
                    AddressDataInvaildCheck(WordLampItem.AddressTrans.Address, Module.GetAppResource("", ObjectFunc.GetObjectType(WordLampItem) + Module.GetAppResource("", "주소", "", "", ""), "", "", ""));

                    // Each word condition goes through NumberTranserInvaildCheck with a 1-based
                    // number in its label, so the rows of the third condition carry "3" in their
                    // Desc.
                    int Wcount = 1;
                    foreach (NumberTranser NTranser in WordLampItem.Conditions)
                    {
                        NumberTranserInvaildCheck(NTranser, Wcount.ToString() + Module.GetAppResource("__SYS_1897", "워드조건" + Wcount.ToString(), "", "", ""));
                        Wcount = Wcount + 1;
                    }
                    break;
                case ObjectList.BITSWITCH:
                    GraphicBitSwitch BitSwitchItem = new GraphicBitSwitch();
                    BitSwitchItem = (CopyAddress as GraphicBitSwitch).CopyHwCommStruct<GraphicBitSwitch>();
                    Datainfos.SetTag("object", BitSwitchItem);
                    AddressDataInvaildCheck(BitSwitchItem.FunctionSetting.Bit.Address, Module.GetAppResource("", ObjectFunc.GetObjectType(BitSwitchItem) + Module.GetAppResource("", "주소", "", "", ""), "", "", ""));
                    // Lamp condition addresses are added only when the lamp is used: a bit address
                    // for BitOn and BitOff conditions, and the word condition's addresses for
                    // Word. Other condition types add nothing.
                    if (BitSwitchItem.FunctionSetting.Bit.UseLamp)
                    {
                        if (BitSwitchItem.FunctionSetting.Bit.LampCondition.TransType == TranslateType.BitOn || BitSwitchItem.FunctionSetting.Bit.LampCondition.TransType == TranslateType.BitOff)
                        {
                            AddressDataInvaildCheck(BitSwitchItem.FunctionSetting.Bit.LampCondition.BitAddress, Module.GetAppResource("__SYS_0700", "램프조건-비트", "", "", ""));
                        }
                        else if (BitSwitchItem.FunctionSetting.Bit.LampCondition.TransType == TranslateType.Word)
                        {
                            NumberTranserInvaildCheck(BitSwitchItem.FunctionSetting.Bit.LampCondition.NumberCondition, Module.GetAppResource("__SYS_1898", "램프조건-워드", "", "", ""));
                        }
                    }

                    break;
                case ObjectList.WORDSWITCH:
                    GraphicWordSwitch WordSwitchItem = new GraphicWordSwitch();
                    WordSwitchItem = (CopyAddress as GraphicWordSwitch).CopyHwCommStruct<GraphicWordSwitch>();
                    Datainfos.SetTag("object", WordSwitchItem);
                    // The base device is checked in every case. NumberValue is added only for the
                    // write, add and subtract functions; other function types add just the base
                    // device.
                    AddressDataInvaildCheck(WordSwitchItem.FunctionSetting.Word.NumberAddress.Address, Module.GetAppResource("", ObjectFunc.GetObjectType(WordSwitchItem) + Module.GetAppResource("", "기본 디바이스", "", "", ""), "", "", ""));
                    switch (WordSwitchItem.FunctionSetting.Word.FuntionType)
                    {
                        case WordFunctionType.WORDWRITEVALUE:
                            NumberDataInvaildCheck(WordSwitchItem.FunctionSetting.Word.NumberValue, Module.GetAppResource("__SYS_0695", "값 쓰기 주소", "", "", ""));
                            break;
                        case WordFunctionType.WORDADD:
                            NumberDataInvaildCheck(WordSwitchItem.FunctionSetting.Word.NumberValue, Module.GetAppResource("__SYS_0696", "값 더하기 주소", "", "", ""));
                            break;
                        case WordFunctionType.WORDSUB:
                            NumberDataInvaildCheck(WordSwitchItem.FunctionSetting.Word.NumberValue, Module.GetAppResource("__SYS_0697", "값 빼기 주소", "", "", ""));
                            break;
                    }
                    break;
                case ObjectList.SCREENCHANGESW:
                    GraphicScreenChangeSw ScreenSW = new GraphicScreenChangeSw();
                    ScreenSW = (CopyAddress as GraphicScreenChangeSw).CopyHwCommStruct<GraphicScreenChangeSw>();
                    Datainfos.SetTag("object", ScreenSW);
                    // Only device-control screen switches contribute an address; other screen
                    // functions add no rows.
                    if (ScreenSW.FunctionSetting.ScreenChange.ScreenFunction == ScreenFunctionType.SCREENDEVICECONTROL)
                        AddressDataInvaildCheck(ScreenSW.FunctionSetting.ScreenChange.Address, Module.GetAppResource("", ObjectFunc.GetObjectType(ScreenSW) + Module.GetAppResource("", "기본 디바이스", "", "", ""), "", "", ""));
                    break;
                case ObjectList.PRESETVALUE:
                    break;
                case ObjectList.EDITSETWORD:
                    break;
                case ObjectList.LOADSWITCH:
                    break;
                case ObjectList.COUNTSW:
                    break;
                case ObjectList.EDITSWWORD:
                    break;
                case ObjectList.ACTSWITCH:
                    break;
                case ObjectList.NUMINPUT:
                    GraphicNumberInput NInputItem = new GraphicNumberInput();
                    NInputItem = (CopyAddress as GraphicNumberInput).CopyHwCommStruct<GraphicNumberInput>();
                    Datainfos.SetTag("object", NInputItem);
                    AddressDataInvaildCheck(NInputItem.Address, Module.GetAppResource("", ObjectFunc.GetObjectType(NInputItem) + Module.GetAppResource("", "주소", "", "", ""), "", "", ""));
                    break;
                case ObjectList.NUMVIEW:
                    GraphicNumberDisplay NViewItem = new GraphicNumberDisplay();
                    NViewItem = (CopyAddress as GraphicNumberDisplay).CopyHwCommStruct<GraphicNumberDisplay>();
                    Datainfos.SetTag("object", NViewItem);
                    AddressDataInvaildCheck(NViewItem.Address, Module.GetAppResource("", ObjectFunc.GetObjectType(NViewItem) + Module.GetAppResource("", "주소", "", "", ""), "", "", ""));
                    break;
                case ObjectList.AsciiInput:
                    GraphicASCIIInput AsciiInputItem = new GraphicASCIIInput();
                    AsciiInputItem = (CopyAddress as GraphicASCIIInput).CopyHwCommStruct<GraphicASCIIInput>();
                    Datainfos.SetTag("object", AsciiInputItem);
                    AddressDataInvaildCheck(AsciiInputItem.Address, Module.GetAppResource("", ObjectFunc.GetObjectType(AsciiInputItem) + Module.GetAppResource("", "주소", "", "", ""), "", "", ""));
                    break;
                case ObjectList.ASCIIDisplay:
                    GraphicASCIIDisplay AsciiViewItem = new GraphicASCIIDisplay();
                    AsciiViewItem = (CopyAddress as GraphicASCIIDisplay).CopyHwCommStruct<GraphicASCIIDisplay>();
                    Datainfos.SetTag("object", AsciiViewItem);
                    AddressDataInvaildCheck(AsciiViewItem.Address, Module.GetAppResource("", ObjectFunc.GetObjectType(AsciiViewItem) + Module.GetAppResource("", "주소", "", "", ""), "", "", ""));
                    break;
                case ObjectList.STATE:
                    break;
                case ObjectList.BITWINDOW:
                    GraphicBitWindows BitWindow = new GraphicBitWindows();
                    BitWindow = (CopyAddress as GraphicBitWindows).CopyHwCommStruct<GraphicBitWindows>();
                    Datainfos.SetTag("object", BitWindow);
                    AddressDataInvaildCheck(BitWindow.FunctionSetting.BitWindow.Address, Module.GetAppResource("", ObjectFunc.GetObjectType(BitWindow) + Module.GetAppResource("", "주소", "", "", ""), "", "", ""));
                    break;
                case ObjectList.WORDWINDOW:
                    GraphicWordWindows WordWindow = new GraphicWordWindows();
                    WordWindow = (CopyAddress as GraphicWordWindows).CopyHwCommStruct<GraphicWordWindows>();
                    Datainfos.SetTag("object", WordWindow);
                    AddressDataInvaildCheck(WordWindow.FunctionSetting.WordWindow.Address.AddressInfo.Address, Module.GetAppResource("", ObjectFunc.GetObjectType(WordWindow) + Module.GetAppResource("", "주소", "", "", ""), "", "", ""));
                    break;
                case ObjectList.BITMETA:
                    GraphicBitMeg BitMeg = new GraphicBitMeg();
                    BitMeg = (CopyAddress as GraphicBitMeg).CopyHwCommStruct<GraphicBitMeg>();
                    Datainfos.SetTag("object", BitMeg);
                    AddressDataInvaildCheck(BitMeg.Address, Module.GetAppResource("", ObjectFunc.GetObjectType(BitMeg) + Module.GetAppResource("", "주소", "", "", ""), "", "", ""));
                    break;
                case ObjectList.WORDMETA:
                    GraphicWordMeg WordMeg = new GraphicWordMeg();
                    WordMeg = (CopyAddress as GraphicWordMeg).CopyHwCommStruct<GraphicWordMeg>();
                    Datainfos.SetTag("object", WordMeg);
                    AddressDataInvaildCheck(WordMeg.Address.Address, Module.GetAppResource("", ObjectFunc.GetObjectType(WordMeg) + Module.GetAppResource("", "주소", "", "", ""), "", "", ""));
                    break;
                case ObjectList.PANEL:
                    GraphicPanelRect Panel = new GraphicPanelRect();
                    Panel = (CopyAddress as GraphicPanelRect).CopyHwCommStruct<GraphicPanelRect>();
                    Datainfos.SetTag("object", Panel);
                    AddressDataInvaildCheck(Panel.Address.AddressInfo.Address, Module.GetAppResource("", ObjectFunc.GetObjectType(Panel) + Module.GetAppResource("", "주소", "", "", ""), "", "", ""));
                    // Panel, Pie and circle objects also contribute their range start and end
                    // values, and each value is checked only when it is present.
                    if (Panel.Address.NumberArea != null)
                    {
                        if (Panel.Address.NumberArea.StartValue != null)
                            NumberDataInvaildCheck(Panel.Address.NumberArea.StartValue, Module.GetAppResource("__SYS_0703", "최소값", "", "", ""));
                        if (Panel.Address.NumberArea.EndValue != null)
                            NumberDataInvaildCheck(Panel.Address.NumberArea.EndValue, Module.GetAppResource("__SYS_0704", "최대값", "", "", ""));
                    }
                    break;
                case ObjectList.StatisticsGraph:
                    GraphicStatisticsGraph SGraph = new GraphicStatisticsGraph();
                    SGraph = (CopyAddress as GraphicStatisticsGraph).CopyHwCommStruct<GraphicStatisticsGraph>();

                    Datainfos.SetTag("object", SGraph);
                    AddressDataInvaildCheck(SGraph.Address.Address, Module.GetAppResource("", ObjectFunc.GetObjectType(SGraph) + Module.GetAppResource("", "주소", "", "", ""), "", "", ""));

                    break;
                case ObjectList.GRAPHHISTORY:
                    break;
                case ObjectList.Pie:
                    GraphicPie Pie = new GraphicPie();
                    Pie = (CopyAddress as GraphicPie).CopyHwCommStruct<GraphicPie>();
                    Datainfos.SetTag("object", Pie);
                    AddressDataInvaildCheck(Pie.Address.AddressInfo.Address, Module.GetAppResource("", ObjectFunc.GetObjectType(Pie) + Module.GetAppResource("", "주소", "", "", ""), "", "", ""));
                    if (Pie.Address.NumberArea != null)
                    {
                        if (Pie.Address.NumberArea.StartValue != null)
                            NumberDataInvaildCheck(Pie.Address.NumberArea.StartValue, Module.GetAppResource("__SYS_0703", "최소값", "", "", ""));
                        if (Pie.Address.NumberArea.EndValue != null)
                            NumberDataInvaildCheck(Pie.Address.NumberArea.EndValue, Module.GetAppResource("__SYS_0704", "최대값", "", "", ""));
                    }
                    break;
                case ObjectList.GraphicPanelCircle:
                    GraphicPanelCircle Circle = new GraphicPanelCircle();
                    Circle = (CopyAddress as GraphicPanelCircle).CopyHwCommStruct<GraphicPanelCircle>();
                    Datainfos.SetTag("object", Circle);
                    AddressDataInvaildCheck(Circle.Address.AddressInfo.Address, Module.GetAppResource("", ObjectFunc.GetObjectType(Circle) + Module.GetAppResource("", "주소", "", "", ""), "", "", ""));
                    if (Circle.Address.NumberArea != null)
                    {
                        if (Circle.Address.NumberArea.StartValue != null)
                            NumberDataInvaildCheck(Circle.Address.NumberArea.StartValue, Module.GetAppResource("__SYS_0703", "최소값", "", "", ""));
                        if (Circle.Address.NumberArea.EndValue != null)
                            NumberDataInvaildCheck(Circle.Address.NumberArea.EndValue, Module.GetAppResource("__SYS_0704", "최대값", "", "", ""));
                    }
                    break;
                case ObjectList.RECIPE:
                    break;
                case ObjectList.CLOCK:
                    break;
                case ObjectList.REALTREND:
                    GraphicRealTrend RTrendItem = new GraphicRealTrend();
                    RTrendItem = (CopyAddress as GraphicRealTrend).CopyHwCommStruct<GraphicRealTrend>();
                    Datainfos.SetTag("object", RTrendItem);
                    int count = 1;
                    // Each trend address gets its own row, labelled with its 1-based position in
                    // the list.
                    foreach (GraphicRealTrendAddressInfo RT in RTrendItem.AddressInfos)
                    {
                        AddressDataInvaildCheck(RT.AddressEx, Module.GetAppResource("__SYS_0707", "디바이스목록", "", "", "") + " " + count.ToString() + Module.GetAppResource("__SYS_0017", "번호", "", "", ""));
                        count++;
                    }
                    break;
                case ObjectList.QUERYWORDBACK:
                    break;
                case ObjectList.QUERYWORDLINE:
                    break;
                case ObjectList.REALRATE:
                    GraphicRealDistribution RealItem = new GraphicRealDistribution();
                    RealItem = (CopyAddress as GraphicRealDistribution).CopyHwCommStruct<GraphicRealDistribution>();
                    Datainfos.SetTag("object", RealItem);
                    int Rcount = 1;
                    // One row per distribution entry, taken from its control device address and
                    // numbered from 1.
                    foreach (GraphicRealDistributionInfo GT in RealItem.Infos)
                    {
                        AddressDataInvaildCheck(GT.ControlDeviceEx.Address, Module.GetAppResource("__SYS_0707", "디바이스목록", "", "", "") + " " + Rcount.ToString() + Module.GetAppResource("__SYS_0017", "번호", "", "", "") + Module.GetAppResource("__SYS_1728", "제어디바이스", "", "", ""));
                        Rcount++;
                    }
                    break;
                case ObjectList.OptionList:
                    break;
                case ObjectList.Multimedia:
                    break;
                case ObjectList.TableList:
                    GraphicTableList BtnNo = new GraphicTableList();
                    BtnNo = (CopyAddress as GraphicTableList).CopyHwCommStruct<GraphicTableList>();
                    Datainfos.SetTag("object", BtnNo);
                    AddressDataInvaildCheck(BtnNo.Address, Module.GetAppResource("", ObjectFunc.GetObjectType(BtnNo) + Module.GetAppResource("", "주소", "", "", ""), "", "", ""));
                    break;
                case ObjectList.TableListEditor:
                    GraphicTableListEditor TBtnNo = new GraphicTableListEditor();
                    TBtnNo = (CopyAddress as GraphicTableListEditor).CopyHwCommStruct<GraphicTableListEditor>();
                    Datainfos.SetTag("object", TBtnNo);
                    AddressDataInvaildCheck(TBtnNo.Address, Module.GetAppResource("", ObjectFunc.GetObjectType(TBtnNo) + Module.GetAppResource("", "주소", "", "", ""), "", "", ""));
                    break;
                case ObjectList.PointMove:
                    break;
                case ObjectList.ROBOTRECIPE:
                    break;
                case ObjectList.FLOAT:
                    break;
                case ObjectList.BOOL:
                    break;

                // Any kind not listed here adds nothing.
                default:
                    break;
            }
        }

        /// <summary>
        /// Adds a grid row for one address when AddressFunc.InvaildCheckAddressData returns true
        /// and the device is not tag-based. A null address adds nothing. The row gets the address's
        /// display text, the given label and a starting increment of 1.
        /// </summary>
        private void AddressDataInvaildCheck(AddressData AddressData, String CheckString)
        {
            if (AddressData == null)
                return;

            bool Find = false;
            if (AddressFunc.InvaildCheckAddressData(Pdata, AddressData, ref Find))
            {
                if (AddressData.Device.UseTag == false)
                {
                    Datainfo Item1 = new Datainfo();
                    Item1.Desc = CheckString;
                    Item1.DeviceAddr = AddressFunc.GetAddressDisplay(Pdata, AddressData, true);
                    // The row keeps the very AddressData instance passed in, which is a field of
                    // the object stored under the list's "object" tag, so the row and that object
                    // share it.
                    Item1.Addr1 = AddressData;
                    Item1.Increse = 1;

                    Datainfos.Add(Item1);
                }
            }
        }

        /// <summary>
        /// Only number data whose ValueType is NumberValueType.Value is forwarded, through its
        /// ValueAddress; any other value type adds no row.
        /// </summary>
        private void NumberDataInvaildCheck(NumberData AddressData, String CheckString)
        {
            if (AddressData == null)
                return;

            if (AddressData.ValueType == NumberValueType.Value)
                AddressDataInvaildCheck(AddressData.ValueAddress, CheckString);
        }

        /// <summary>
        /// Adds rows for a number condition: first its base address, then, when a NumberArea
        /// exists, the start value, the middle value and the end value, each with its own suffix on
        /// the label. MiddleValue belongs to the condition itself but is still checked only when
        /// NumberArea is not null.
        /// </summary>
        private void NumberTranserInvaildCheck(NumberTranser AddressData, String CheckString)
        {
            if (AddressData == null)
                return;

            AddressDataInvaildCheck(AddressData.AddressInfo.Address, CheckString + Module.GetAppResource("__SYS_1899", " - 기준값", "", "", ""));

            if (AddressData.NumberArea != null)
            {
                if (AddressData.NumberArea.StartValue != null)
                {
                    NumberDataInvaildCheck(AddressData.NumberArea.StartValue, CheckString + Module.GetAppResource("__SYS_1900", " - A항 주소", "", "", ""));
                }
                if (AddressData.MiddleValue != null)
                {
                    NumberDataInvaildCheck(AddressData.MiddleValue, CheckString + Module.GetAppResource("__SYS_1901", " - B항 주소", "", "", ""));
                }
                if (AddressData.NumberArea.EndValue != null)
                {
                    NumberDataInvaildCheck(AddressData.NumberArea.EndValue, CheckString + Module.GetAppResource("__SYS_1902", " - C항 주소", "", "", ""));
                }
            }
        }

        /// <summary>
        /// Called once from Load. It fills Datainfos from the source object and, if nothing
        /// qualified, disables the grid, the increment box and the apply button so that no
        /// increment can be set.
        /// </summary>
        private void DatagridViewAddress(GraphicsCommStruct CopyAddress)
        {
            SingleAddressCopy(CopyAddress);
            if (Datainfos.Count == 0)
            {
                this.graddr.IsEnabled = false;
                this.txtaddrincrese.IsEnabled = false;
                this.btnalladdr.IsEnabled = false;
            }
        }

        /// <summary>
        /// ObservableCollection of grid rows with a string-keyed side store. Changes to the tags
        /// raise no collection notifications; only adding or removing rows does.
        /// </summary>
        public class DatainfoList : ObservableCollection<Datainfo>
        {

            public string[] TagKeys
            {
                get
                {
                    return TagLists.Keys.ToArray<string>();
                }
            }

            /// <summary>
            /// Replacing an existing key with null removes the key, while adding a new key with
            /// null stores a null entry. A null key throws from SortedList.
            /// </summary>
            public void SetTag(string Key, object Data)
            {
                if (TagLists == null) TagLists = new SortedList<string, object>();

                if (this.TagLists == null)
                    return;

                if (TagLists.ContainsKey(Key))
                {
                    TagLists.Remove(Key);
                    if (Data != null)
                    {
                        TagLists.Add(Key, Data);
                    }
                }
                else
                {
                    if (this.TagLists == null)
                        return;

                    this.TagLists.Add(Key, Data);
                }
            }

            /// <summary>
            /// Returns null for a blank key and for a missing key. Lookups are case-sensitive,
            /// because the SortedList uses the default string comparer.
            /// </summary>
            public object GetTag(string Key)
            {
                if (Key.ToTrim() == "")
                    return null;

                object ret = null;

                if (TagLists == null) TagLists = new SortedList<string, object>();

                if (this.TagLists == null)
                    return ret;

                if (this.TagLists.ContainsKey(Key))
                    ret = this.TagLists[Key];

                return ret;
            }

            /// <summary>
            /// Returns false when the key is absent.
            /// </summary>
            public bool RemoveTag(string Key)
            {
                return this.TagLists.Remove(Key);
            }

            /// <summary>
            /// Gives "" for a blank key, a missing key or a null value, and otherwise the value's
            /// ToString().
            /// </summary>
            public string GetTagString(string Key)
            {

                if (Key.ToTrim() == "")
                    return "";

                object ret = this.GetTag(Key);

                if (ret == null)
                    return "";

                return ret.ToString();
            }
            /// <summary>
            /// Keys are kept sorted, and TagKeys returns them in that order.
            /// </summary>
            public SortedList<string, object> TagLists = new SortedList<string, object>();


        }
        /// <summary>
        /// One grid row: the display text and label of an address, the AddressData itself, and its
        /// increment for each copy. DeviceAddr and Desc are set only before the row is added to
        /// Datainfos; Increse is the only property that raises PropertyChanged.
        /// </summary>
        public class Datainfo : INotifyPropertyChanged
        {
            #region Event정의

            public event PropertyChangedEventHandler PropertyChanged;
            /// <summary>
            /// Raises PropertyChanged for the given name when a handler is attached; the grid's
            /// two-way binding on Increse listens to it.
            /// </summary>
            private void OnPropertyChanged(string prop)
            {
                if (PropertyChanged != null)
                {
                    this.PropertyChanged(this, new PropertyChangedEventArgs(prop));
                }
            }
            #endregion
            #region 변수정의

            private string _DeviceAddr = "";
            /// <summary>
            /// A field, which is what lets SETAddress pass it by ref to AddressincreseCalCul; C#
            /// cannot pass a property by ref.
            /// </summary>
            public AddressData Addr1;
            private string _Desc = "";
            private int _Increse = 0;

            #endregion
            #region 프로퍼티

            public string DeviceAddr
            {
                get
                {
                    return _DeviceAddr;
                }
                set
                {
                    _DeviceAddr = value;
                }
            }

            public string Desc
            {
                get
                {
                    return _Desc;
                }
                set
                {
                    _Desc = value;
                }
            }
            /// <summary>
            /// Increment applied to Addr1 for each copy. It is set to 1 when the row is created,
            /// edited in the grid through a two-way binding, or overwritten for all rows by
            /// btnalladdr_Click.
            /// </summary>
            public int Increse
            {
                get
                {
                    return _Increse;
                }
                set
                {
                    _Increse = value;
                    this.OnPropertyChanged("Increse");
                }
            }
            #endregion

            #region tag

            /// <summary>
            /// The same kind of tag store as DatainfoList, kept per row; the same null-value and
            /// blank-key rules apply.
            /// </summary>
            public string[] TagKeys
            {
                get
                {
                    return TagLists.Keys.ToArray<string>();
                }
            }

            public void SetTag(string Key, object Data)
            {
                if (TagLists == null) TagLists = new SortedList<string, object>();

                if (this.TagLists == null)
                    return;

                if (TagLists.ContainsKey(Key))
                {
                    TagLists.Remove(Key);
                    if (Data != null)
                    {
                        TagLists.Add(Key, Data);
                    }
                }
                else
                {
                    if (this.TagLists == null)
                        return;

                    this.TagLists.Add(Key, Data);
                }
            }

            public object GetTag(string Key)
            {
                if (Key.ToTrim() == "")
                    return null;

                object ret = null;

                if (TagLists == null) TagLists = new SortedList<string, object>();

                if (this.TagLists == null)
                    return ret;

                if (this.TagLists.ContainsKey(Key))
                    ret = this.TagLists[Key];

                return ret;
            }

            public bool RemoveTag(string Key)
            {
                return this.TagLists.Remove(Key);
            }

            public string GetTagString(string Key)
            {

                if (Key.ToTrim() == "")
                    return "";

                object ret = this.GetTag(Key);

                if (ret == null)
                    return "";

                return ret.ToString();
            }
            public SortedList<string, object> TagLists = new SortedList<string, object>();

            #endregion
        }
        /// <summary>
        /// Text column whose editor takes only digit input; it is used for the increment column.
        /// </summary>
        public class DataGriDecimalColumn : DataGridTextColumn
        {
            /// <summary>
            /// Each time a cell enters edit mode, its TextBox gets the input method switched off
            /// and a PreviewTextInput filter added, and then base preparation runs.
            /// DataGridTextColumn supplies a TextBox as the editing element, which the as-cast
            /// expects.
            /// </summary>
            protected override object PrepareCellForEdit(FrameworkElement editingElement, RoutedEventArgs editingEventArgs)
            {

                TextBox edit = editingElement as TextBox;
                System.Windows.Input.InputMethod.SetIsInputMethodEnabled(edit, false);
                edit.PreviewTextInput += OnPreviewTextInput;
                return base.PrepareCellForEdit(editingElement, editingEventArgs);

            }

            /// <summary>
            /// Marks the input as handled, which drops it, unless every character is a digit or the
            /// text is exactly the current culture's negative sign.
            /// </summary>
            private void OnPreviewTextInput(object sender, TextCompositionEventArgs e)
            {
                e.Handled = AreAllValidNumericChars(e.Text) ? false : true;
            }

            /// <summary>
            /// Example: "7" and "42" pass, and "4a" fails on 'a'. A lone "-" passes under a culture
            /// whose NegativeSign is "-", because the digit loop is skipped. An empty string passes
            /// too. char.IsDigit accepts any Unicode decimal digit, not only 0–9.
            /// </summary>
            private Boolean AreAllValidNumericChars(String str)
            {

                Boolean ret = true;
                int len = str.Length;

                if (System.Globalization.NumberFormatInfo.CurrentInfo.NegativeSign != str)
                {
                    for (int i = 0; i < len; i++)
                    {
                        char c = str[i];
                        ret &= char.IsDigit(c);
                    }
                }

                return ret;
            }
        }
        /// <summary>
        /// Builds the three grid columns in code (device address, increment, description). It
        /// limits the grid to single full-row selection with no adding, deleting or resizing of
        /// rows, and binds it to Datainfos. SelectionUnit is assigned twice, and the later FullRow
        /// value is the one that holds.
        /// </summary>
        private void DataGridSetting()
        {
            dg.AutoGenerateColumns = false;
            dg.SelectionUnit = DataGridSelectionUnit.Cell;
            dg.CanUserAddRows = false;
            dg.CanUserDeleteRows = false;
            dg.CanUserResizeRows = false;
            dg.RowDetailsVisibilityMode = System.Windows.Controls.DataGridRowDetailsVisibilityMode.Collapsed;
            dg.SelectionMode = System.Windows.Controls.DataGridSelectionMode.Single;
            dg.SelectionUnit = System.Windows.Controls.DataGridSelectionUnit.FullRow;
            dg.EnableRowVirtualization = true;
            dg.EnableColumnVirtualization = true;
            dg.IsSynchronizedWithCurrentItem = true;
            VirtualizingPanel.SetIsVirtualizing(dg, true);
            // Rows have a fixed height of 20, and with row and column virtualization only the
            // visible rows are realized.
            dg.RowHeight = 20;

            // Read-only column: a template that shows DeviceAddr; all header texts come from app
            // resources.
            DataGridTemplateColumn NameColumn = new DataGridTemplateColumn();
            NameColumn.CanUserSort = false;
            NameColumn.HeaderTemplate = CreateHeader(Module.GetAppResource("__SYS_1722", "디바이스주소", "", "", ""), 100, 15);
            NameColumn.CellTemplate = CreateTextBlock("DeviceAddr");


            DataGriDecimalColumn AddressColumn = new DataGriDecimalColumn();
            AddressColumn.CanUserSort = false;
            AddressColumn.HeaderTemplate = CreateHeader(Module.GetAppResource("__SYS_1903", "주소증가", "", "", ""), 100, 15);
            // Two-way binding that writes each keystroke back to Increse. Text that cannot convert
            // to int, such as a lone "-", is reported as a validation error through
            // ValidatesOnExceptions, and Increse keeps its old value.
            Binding bind = new Binding("Increse");
            bind.Mode = BindingMode.TwoWay;
            bind.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
            bind.ValidatesOnExceptions = true;
            bind.NotifyOnValidationError = true;
            AddressColumn.Binding = bind;
            // Centres the number both in display mode and in the editing TextBox.
            Style elementStyle = new Style(typeof(TextBlock));
            elementStyle.Setters.Add(new Setter(TextBlock.HorizontalAlignmentProperty, HorizontalAlignment.Center));
            AddressColumn.ElementStyle = elementStyle;
            Style stileEdit = new Style(typeof(TextBox));
            stileEdit.Setters.Add(new Setter(TextBox.TextAlignmentProperty,TextAlignment.Center));
            AddressColumn.EditingElementStyle = stileEdit;

            // Read-only description column showing each row's Desc label.
            DataGridTemplateColumn IODescColumn = new DataGridTemplateColumn();
            IODescColumn.CanUserSort = false;
            IODescColumn.HeaderTemplate = CreateHeader(Module.GetAppResource("__SYS_0032", "설명", "", "", ""), 100, 15);
            IODescColumn.CellTemplate = CreateTextBlock("Desc");

            dg.Columns.Add(NameColumn);
            dg.Columns.Add(AddressColumn);
            dg.Columns.Add(IODescColumn);
            // The binding already updates Increse while the user types, before CellEditEnding
            // fires.
            dg.CellEditEnding += dg_CellEditEnding;

            // From here on, rows added to Datainfos show up in the grid.
            dg.ItemsSource = Datainfos;

        }

        void dg_CellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
            if (e.EditAction == DataGridEditAction.Commit
                )
            {
            }
        }


        /// <summary>
        /// Header template: a centred TextBlock of fixed size showing the given text, with 5-unit
        /// margins left and right; every column uses 100 × 15.
        /// </summary>
        private DataTemplate CreateHeader(String Name, double HeaderWidth, double HeaderHeight)
        {
            DataTemplate ret = new DataTemplate();
            FrameworkElementFactory create = new FrameworkElementFactory(typeof(TextBlock));
            create.SetValue(TextBlock.TextProperty, Name);
            create.SetValue(TextBlock.MarginProperty, new Thickness(5, 0, 5, 0));
            create.SetValue(TextBlock.TextAlignmentProperty, TextAlignment.Center);
            create.SetValue(TextBlock.HeightProperty, (double)HeaderHeight);
            create.SetValue(TextBlock.WidthProperty, (double)HeaderWidth);
            create.SetValue(TextBlock.HorizontalAlignmentProperty, HorizontalAlignment.Center);
            create.SetValue(TextBlock.VerticalAlignmentProperty, VerticalAlignment.Stretch);


            ret.VisualTree = create;
            return ret;
        }
        /// <summary>
        /// Cell template: a TextBlock bound to the named row property that fills the cell on a
        /// light gray background. A left padding of 5 is added only for left alignment; both
        /// callers use the centred default.
        /// </summary>
        private System.Windows.DataTemplate CreateTextBlock(String BindingName, TextAlignment Align = TextAlignment.Center)
        {

            System.Windows.DataTemplate ret = new System.Windows.DataTemplate();
            System.Windows.FrameworkElementFactory create = new System.Windows.FrameworkElementFactory(typeof(System.Windows.Controls.TextBlock));
            create.SetBinding(System.Windows.Controls.TextBlock.TextProperty, new System.Windows.Data.Binding(BindingName));
            create.SetValue(System.Windows.Controls.TextBlock.TextAlignmentProperty, Align);
            if (Align == TextAlignment.Left)
                create.SetValue(System.Windows.Controls.TextBlock.PaddingProperty, new Thickness(5, 0, 0, 0));
            create.SetValue(System.Windows.Controls.TextBlock.BackgroundProperty, System.Windows.Media.Brushes.LightGray);
            create.SetValue(System.Windows.Controls.TextBlock.VerticalAlignmentProperty, VerticalAlignment.Stretch);
            create.SetValue(System.Windows.Controls.TextBlock.HorizontalAlignmentProperty, HorizontalAlignment.Stretch);

            ret.VisualTree = create;
            return ret;
        }

        /// <summary>
        /// The eight layout directions and the signs btnokay_Click applies to each. The row-major
        /// ones are LRB (+x +y), LRT (+x −y), RLB (−x +y) and RLT (−x −y). The column-major ones
        /// are TBR (+x +y), BTR (+x −y), TBL (−x +y) and BTL (−x −y).
        /// </summary>
        private enum AlignTypes
        {
            RLB,
            LRB,
            LRT,
            RLT,
            TBL,
            BTL,
            TBR,
            BTR,
        }
        #endregion
        #endregion
    }
}
