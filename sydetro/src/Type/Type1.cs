/*
 * Carries data between the editor, screen, script and chart parts of the program, mostly as
 * event-argument classes whose constructors copy their parameters into public fields. A few
 * holders also compute values. GraphicData turns a real-size area, zoom factors and a padding,
 * scroll or preview offset into an on-screen Rect. MouseInfoChangeArgs measures drag movement
 * against the args of the matching mouse-down. ItemInfoChangedArgs derives change flags by
 * comparing a previous and a new GdiItemData. Several comparers order strings so that embedded
 * numbers sort by value, and EventHelper runs a callback once before wiring it to a control's
 * change event.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Media;
using System.Drawing;
using sydetro.Win.Tool.UI;
using System.Windows.Forms.DataVisualization.Charting;
using System.Data;
using Point = System.Windows.Point;
using Size = System.Windows.Size;

namespace sydetro.Type
{
    /// <summary>
    /// Carries one change to the image library: the kind of modification, the library type and
    /// folder, and the affected entries keyed by name. The rename fields isNameChange, BeforeName
    /// and AfterName are not constructor parameters, so they stay false and empty unless set after
    /// construction.
    /// </summary>
    public class ImageLibraryEventArgs : EventArgs
    {
        public ImageLibraryModifyTypes ImageLibraryModifyType = ImageLibraryModifyTypes.FileAdd;
        public ImageLibraryTypes DataType = ImageLibraryTypes.Base;
        public string DataTypeFolderName = "";
        public string DataTypeFolderPath = "";
        //File || Folder
        public SortedList<string, List<string>> Datas = new SortedList<string, List<string>>();
        //Name Change
        public bool isNameChange = false;
        public string BeforeName = "";
        public string AfterName = "";

        public ImageLibraryEventArgs(ImageLibraryModifyTypes m_ImageLibraryModifyType, ImageLibraryTypes m_DataType, string m_DataTypeFolderName, string m_DataTypeFolderPath, SortedList<string, List<string>> m_Datas)
            : base()
        {
            ImageLibraryModifyType = m_ImageLibraryModifyType;
            DataType = m_DataType;
            DataTypeFolderName = m_DataTypeFolderName;
            DataTypeFolderPath = m_DataTypeFolderPath;
            // Datas takes the caller's list reference instead of being filled, so the empty list
            // from the field initializer is dropped and later edits to the caller's list show
            // through these args. Passing null leaves Datas null.
            Datas = m_Datas;
        }


    }


    /// <summary>
    /// Pairs a screen's data with the kind of setting change it reports; both are public fields set
    /// once by the constructor.
    /// </summary>
    public class ScreenEventArgs : EventArgs
    {
        public BD_ScreenData SCData;
        public ScreenSettingTypes Type;
        public ScreenEventArgs(BD_ScreenData m_SCData, ScreenSettingTypes m_Type)
            : base()
        {
            SCData = m_SCData;
            Type = m_Type;
        }
    }


    /// <summary>
    /// Only the language and the action come from the constructor. Data, ErrorInfo and ValueControl
    /// stay null until assigned, so a handler has to check them before use.
    /// </summary>
    public class RuleScriptControlArgs : EventArgs
    {
        public BD_ScriptLanguage Type;
        public RuleScriptControlTypes Action;
        public BD_ScriptCommon Data;
        /// <summary>
        /// Callback through which code handling the request can pass back a list of
        /// ScriptCompileError entries instead of returning them.
        /// </summary>
        public Action<List<ScriptCompileError>> ErrorInfo;
        //보안때문에 컨트롤으로 줌
        public Control ValueControl;
        public RuleScriptControlArgs(BD_ScriptLanguage m_Type, RuleScriptControlTypes m_Action)
            : base()
        {
            Type = m_Type;
            Action = m_Action;
        }
    }
    /// <summary>
    /// Carries a project and one screen; isFullSimulation starts false and is not a constructor
    /// parameter.
    /// </summary>
    public class ScreenViewArgs : EventArgs
    {
        public BD_Project PData;
        public BD_ScreenData SData;
        public bool isFullSimulation = false;
        public ScreenViewArgs(BD_Project m_PData, BD_ScreenData m_SData)
            : base()
        {
            PData = m_PData;
            SData = m_SData;
        }
    }

    /// <summary>
    /// Holds a WPF Geometry; GeoData is null until assigned, since the constructor does nothing.
    /// </summary>
    public class DrawResult
    {
        public Geometry GeoData;
        public DrawResult()
        {

        }
    }
    /// <summary>
    /// Target and FileName start as the constructor's arguments; both are plain public fields, so
    /// they can be overwritten after construction.
    /// </summary>
    public class NeedFileNameArgs : EventArgs
    {
        public string Target = "";
        public string FileName = "";
        public NeedFileNameArgs(string m_Target, string m_FileName)
            : base()
        {
            Target = m_Target;
            FileName = m_FileName;
        }
    }
    /// <summary>
    /// Carries no data; only the event type tells the receiver what happened.
    /// </summary>
    public class BeforeShownArgs : EventArgs
    {
        public BeforeShownArgs()
            : base()
        {

        }
    }
    /// <summary>
    /// Carries no data, like BeforeShownArgs.
    /// </summary>
    public class ShownedArgs : EventArgs
    {
        public ShownedArgs()
            : base()
        {

        }
    }

    /// <summary>
    /// GDIEditor = Zoom Callback Value ArgumentEx
    /// </summary>
    public class ZoomChangedArgs : EventArgs
    {
        /// <summary>
        /// Zoom, ZoomX, ZoomY, CanScroll and ZoomMode are copied as given, while ApplyedZoom is not
        /// set by the constructor and stays 0 unless assigned.
        /// </summary>
        public double ApplyedZoom;
        public double Zoom;
        public double ZoomX;
        public double ZoomY;
        public bool CanScroll;
        public GDIZoomType ZoomMode;
        /// <summary>
        /// ZD_ZoomX and ZD_ZoomY are filled only when _zd is positive; for zero or a negative
        /// divisor both stay 0.
        /// </summary>
        public double ZD_ZoomX;
        public double ZD_ZoomY;
        public ZoomChangedArgs(double _Zoom, double _ZoomX, double _ZoomY, bool _CanScroll, GDIZoomType _ZoomMode, double _zd)
            : base()
        {
            Zoom = _Zoom;
            ZoomX = _ZoomX;
            ZoomY = _ZoomY;
            CanScroll = _CanScroll;
            ZoomMode = _ZoomMode;
            if (_zd > 0)
            {
                // Both get the same ratio, narrowed through float and built from Zoom alone. For
                // example, Zoom 1.5 with _zd 0.5 gives 3 for X and Y, whatever ZoomX and ZoomY
                // are.
                ZD_ZoomX = ZD_ZoomY = ((float)(_Zoom / _zd));
            }
        }
    }

    /// <summary>
    /// GDIEditor = Select Mode Event Callback Value ArgumentEx
    /// </summary>
    public class SelectUtilChangedArgs : EventArgs
    {
        /// <summary>
        /// Keeps the select mode from before and after a switch, so a handler can compare the two.
        /// </summary>
        public GDIEditorSelect oldMode;
        public GDIEditorSelect Mode;
        public SelectUtilChangedArgs(GDIEditorSelect _oldMode, GDIEditorSelect _Mode)
            : base()
        {
            oldMode = _oldMode;
            Mode = _Mode;
        }
    }


    public class ScrollChangedArgs : EventArgs
    {
        public System.Drawing.Point ScrollPostion;
        public ScrollChangedArgs(System.Drawing.Point m_AutoScrollPostion)
            : base()
        {
            // Only X is negated: an AutoScrollPosition of (-40, -30) becomes (40, -30). WinForms
            // reports AutoScrollPosition as negative offsets once a control is scrolled.
            ScrollPostion = new System.Drawing.Point(-m_AutoScrollPostion.X, m_AutoScrollPostion.Y);
        }
    }

    /// <summary>
    /// Carries no data; the event alone signals that the selection changed.
    /// </summary>
    public class SelectitemChangedArgs : EventArgs
    {
        public SelectitemChangedArgs()
            : base()
        {

        }
    }

    /// <summary>
    /// Holds the single color handed over by whoever raises the event.
    /// </summary>
    public class ZoomedImageChangedArgs : EventArgs
    {
        public System.Drawing.Color MouseCenterColor;
        public ZoomedImageChangedArgs(System.Drawing.Color _MouseCenterColor)
            : base()
        {
            MouseCenterColor = _MouseCenterColor;
        }
    }


    /// <summary>
    /// GDIEditor Item Data
    /// </summary>
    public class GdiItemData
    {
        /// <summary>
        /// Name is the field ItemInfoChangedArgs compares to flag a rename, while Key is copied by
        /// CopyTo but not compared there.
        /// </summary>
        public string Key;
        public string Name;

        /// <summary>
        /// Nullable, so besides true and false it can be left unset; it stays null unless assigned
        /// or copied in by CopyTo.
        /// </summary>
        public bool? isSelected;

        /// <summary>
        /// 그래픽 실데이터
        /// </summary>
        public object Data;

        /// <summary>
        /// 이동가능 여부 ( 고정시켜야할때 )
        /// </summary>
        public bool CanMove;

        /// <summary>
        /// 변경가능 여부 ( 고정시켜야할때 )
        /// </summary>
        public bool CanSize;

        /// <summary>
        /// 그래픽 실 데이터
        /// </summary>
        public Rect SourceRect = new Rect();

        /// <summary>
        /// 이동 시작점
        /// </summary>
        public Rect MouseStartRect = new Rect();

        /// <summary>
        /// 임시 Col 데이터 [PreSetting : -1]
        /// </summary>
        public int Col;

        /// <summary>
        /// 임시 Row 데이터 [PreSetting : -1]
        /// </summary>
        public int Row;

        /// <summary>
        /// Leaves Key, Name and Data null, both flags false, Col and Row at 0, and the rects at
        /// their initial values. Nothing here sets the -1 that the summaries mention for Col and
        /// Row.
        /// </summary>
        public GdiItemData()
        {

        }
        /// <summary>
        /// Sets every field except isSelected and MouseStartRect, which keep their defaults of null
        /// and the initial Rect.
        /// </summary>
        public GdiItemData(string m_Key, string m_Name, object m_Data, Rect m_SourceRect, bool m_CanMove, bool m_CanSize, int m_Col, int m_Row)
            : base()
        {
            Key = m_Key;
            Name = m_Name;
            Data = m_Data;
            SourceRect = m_SourceRect;
            CanMove = m_CanMove;
            CanSize = m_CanSize;
            Col = m_Col;
            Row = m_Row;
        }

        /// <summary>
        /// Writes onto an existing item instead of creating one, and leaves the target's Col, Row
        /// and MouseStartRect untouched. Data is copied as a reference, so both items then point at
        /// the same graphic object, and a change made through one shows in the other.
        /// </summary>
        public void CopyTo(GdiItemData item)
        {
            item.Key = Key;
            item.Name = Name;
            item.isSelected = isSelected;
            item.Data = Data;
            // Rect is a value type, so the target gets its own equal rect, and later edits to this
            // item's SourceRect do not reach it.
            item.SourceRect = new Rect(SourceRect.X, SourceRect.Y, SourceRect.Width, SourceRect.Height);
            item.CanMove = CanMove;
            item.CanSize = CanSize;
        }
    }

    /// <summary>
    /// Carries the mouse position in pixels and in source coordinates, plus an optional key,
    /// column, row and target select mode. These default to an empty string, 0, 0 and None.
    /// AreaItems starts as an empty list that the constructor does not touch.
    /// </summary>
    public class ManualSelectItemArgs : EventArgs
    {
        public Point MousePixel;
        public Point MouseSource;
        public List<GdiItemData> AreaItems = new List<GdiItemData>();

        public string Key = "";
        public int ColData = 0;
        public int RowData = 0;
        public GDIEditorSelect TargetSelect = GDIEditorSelect.None;

        public ManualSelectItemArgs(Point m_MousePixel, Point m_MouseSource,string m_Key="",int m_ColData=0,int m_RowData=0, GDIEditorSelect m_TargetSelect= GDIEditorSelect.None)
            : base()
        {
            MousePixel = m_MousePixel;
            MouseSource = m_MouseSource;
            Key = m_Key;
            ColData = m_ColData;
            RowData = m_RowData;
            TargetSelect = m_TargetSelect;
        }
    }

    /// <summary>
    /// GDIEditor Item 변경에 대한 Callback Value ArgumentEx
    /// </summary>
    public class ItemInfoChangedArgs : EventArgs
    {
        public ItemChangeData ChangeData;
        public Point MinPts;
        public GdiItemData Item = null;
        public GDIEditor editor = null;
        public string MeasFormat = "";
        public bool SaveHistory = false;
        public bool isFromMouse = false;
        /// <summary>
        /// Builds ChangeData from the previous and new item, then sets flags by comparing them.
        /// m_editor must not be null, because its MeasFormat is read immediately.
        /// </summary>
        public ItemInfoChangedArgs(GDIEditor m_editor, bool m_SaveHistory, GdiItemData m_previtem, GdiItemData m_item, Point m_MinPts, bool m_isFromMouse)
            : base()
        {
            // Item and ChangeData.New_Item end up as the same object reference, m_item.
            Item = m_item;
            isFromMouse = m_isFromMouse;
            editor = m_editor;
            MeasFormat = editor.MeasFormat;
            MinPts = m_MinPts;

            ChangeData = new ItemChangeData();
            // The fresh ItemChangeData's default empty items are overwritten here, so Old_Item or
            // New_Item can end up null.
            ChangeData.Old_Item = m_previtem;
            ChangeData.New_Item = m_item;

            SaveHistory = m_SaveHistory;
            ChangeData.ChangeFlag = GDIItemChangeFlag.None;
            // Name, position and size are compared only when both items exist. Each difference
            // adds its own flag, so one edit can set several: an old rect (10,10,50,20) and a new
            // rect (12,10,60,20) give Moved and SizedChanged together.
            if (ChangeData.Old_Item != null && ChangeData.New_Item != null)
            {
                if (ChangeData.Old_Item.Name != ChangeData.New_Item.Name)
                    ChangeData.ChangeFlag |= GDIItemChangeFlag.NameChanged;

                if ((ChangeData.Old_Item.SourceRect.X != ChangeData.New_Item.SourceRect.X || ChangeData.Old_Item.SourceRect.Y != ChangeData.New_Item.SourceRect.Y))
                    ChangeData.ChangeFlag |= GDIItemChangeFlag.Moved;
                if (ChangeData.Old_Item.SourceRect.Width != ChangeData.New_Item.SourceRect.Width || ChangeData.Old_Item.SourceRect.Height != ChangeData.New_Item.SourceRect.Height)
                    ChangeData.ChangeFlag |= GDIItemChangeFlag.SizedChanged;
            }

            // These null cases cannot overlap with the comparison above. A missing previous item
            // means Added and a missing new item means Deleted; if both are null the flag stays
            // None.
            if (m_previtem == null && m_item != null) ChangeData.ChangeFlag |= GDIItemChangeFlag.Added;
            if (m_previtem != null && m_item == null) ChangeData.ChangeFlag |= GDIItemChangeFlag.Deleted;
        }
    }

    /// <summary>
    /// GDIEditor Item 삭제 전 확인
    /// </summary>
    public class ItemDeleteRequestArgs : EventArgs
    {
        public GdiItemData[] Item = null;
        public GDIEditor editor = null;
        /// <summary>
        /// CanDelete starts true, and the constructor never changes it, so it stays true unless
        /// code receiving the args assigns false. OnlyCheck and ShowMessage are passed through as
        /// given.
        /// </summary>
        public bool CanDelete = true;
        public bool OnlyCheck = false;
        public bool ShowMessage = false;
        public ItemDeleteRequestArgs(GDIEditor m_editor, bool m_OnlyCheck, GdiItemData[] m_item, bool m_ShowMessage)
            : base()
        {
            Item = m_item;
            OnlyCheck = m_OnlyCheck;
            editor = m_editor;
            ShowMessage = m_ShowMessage;
        }
    }
    /// <summary>
    /// Starts with the default flag value and two new empty items; ItemInfoChangedArgs replaces
    /// both items, possibly with null.
    /// </summary>
    public class ItemChangeData
    {
        public GDIItemChangeFlag ChangeFlag;
        public GdiItemData Old_Item = new GdiItemData();
        public GdiItemData New_Item = new GdiItemData();

        public ItemChangeData()
        {

        }
    }

    /// <summary>
    /// Works out where a drawable area of a given real size lands on screen. Each parameterized
    /// constructor records the target, zoom and size and then runs Calculate, which writes
    /// Rectangle and VisibleSize. The parameterless constructor skips Calculate, so Rectangle keeps
    /// its default value until something sets it.
    /// </summary>
    public class GraphicData
    {
        public PaintGraphicMode Mode;
        public Padding AreaPadding = new Padding(0);
        public System.Windows.Forms.Panel TargetControl = null;
        public System.Windows.Controls.Panel CanvasControl = null;
        public System.Windows.Forms.Control PreviewControl = null;
        public Rect PreviewRect = new Rect();
        public Size RealSize;
        public Rect RealRect;
        public Size VisibleSize = new Size(0, 0);
        public double ZoomX;
        public double ZoomY;

        public Rect Rectangle;

        public bool CanClickAdd;
        /// <summary>
        /// Margin in real units that AreaInvalidate adds on every side before scaling it by the
        /// zoom.
        /// </summary>
        private float HelperClickAdd = 1f;

        /// <summary>
        /// Paint Graphic Data
        /// </summary>
        public GraphicData()
        {

        }

        /// <summary>
        /// Paint Graphic Data
        /// </summary>
        /// <param name="target"></param>
        public GraphicData(Padding m_AreaPadding, System.Windows.Forms.Panel target, Size _RealSize, double _ZoomX, double _ZoomY)
        {
            // This WinForms panel variant makes Calculate include the panel's scroll offset.
            // RealRect starts at the origin, so its X and Y add nothing there.
            Mode = PaintGraphicMode.MainPaint;
            AreaPadding = m_AreaPadding;
            TargetControl = target;
            RealSize = _RealSize;
            RealRect = new Rect(0, 0, _RealSize.Width, _RealSize.Height);
            ZoomX = _ZoomX;
            ZoomY = _ZoomY;
            Calculate();
        }

        /// <summary>
        /// Mode comes from the caller here. Passing MainPaint sends Calculate into the main-paint
        /// branch, where neither a canvas nor a panel is set, so Rectangle stays zero-sized.
        /// </summary>
        public GraphicData(PaintGraphicMode _Mode, Rect _PreviewRect, Size _RealSize, Control target, double _ZoomX, double _ZoomY)
        {
            Mode = _Mode;
            PreviewRect = _PreviewRect;
            RealSize = _RealSize;
            RealRect = new Rect(0, 0, _RealSize.Width, _RealSize.Height);
            PreviewControl = target;
            ZoomX = _ZoomX;
            ZoomY = _ZoomY;
            Calculate();
        }
        /// <summary>
        /// This WPF canvas variant defaults the zoom to 1 and leaves AreaPadding at its zero
        /// initial value. No scroll offset is added for a canvas.
        /// </summary>
        public GraphicData(Size _RealSize, System.Windows.Controls.Panel target, double _ZoomX = 1, double _ZoomY = 1)
        {
            Mode = PaintGraphicMode.MainPaint;
            RealSize = _RealSize;
            RealRect = new Rect(0, 0, _RealSize.Width, _RealSize.Height);
            CanvasControl = target;
            ZoomX = _ZoomX;
            ZoomY = _ZoomY;
            Calculate();
        }

        /// <summary>
        /// Only the MainPaint branch scales the size by the zoom. Preview mode takes width and
        /// height from PreviewRect unchanged and uses it only as an offset.
        /// </summary>
        private void Calculate()
        {
            double left = 0;
            double top = 0;
            double width = 0;
            double height = 0;
            if (Mode == PaintGraphicMode.MainPaint)
            {

                // A canvas takes precedence over a WinForms panel when both are set, and its Width
                // and Height become VisibleSize.
                if (CanvasControl != null)
                {
                    left = AreaPadding.Left + (RealRect.X * ZoomX);
                    top = AreaPadding.Top + (RealRect.Y * ZoomY);
                    width = RealRect.Width * ZoomX;
                    height = RealRect.Height * ZoomY;

                    VisibleSize = new Size(CanvasControl.Width, CanvasControl.Height);
                }
                else
                {
                    if (TargetControl != null)
                    {
                        // AutoScrollPosition is negative once scrolled, so it shifts the area left
                        // and up. For example, padding 5, scroll X -100, RealRect.X 0 and ZoomX 2
                        // give a left of -95, and a real width of 300 becomes 600.
                        left = AreaPadding.Left + TargetControl.AutoScrollPosition.X + (RealRect.X * ZoomX);
                        top = AreaPadding.Top + TargetControl.AutoScrollPosition.Y + (RealRect.Y * ZoomY);
                        width = RealRect.Width * ZoomX;
                        height = RealRect.Height * ZoomY;

                        VisibleSize = TargetControl.Size.ToSize();
                    }
                }
            }
            else
            {
                // When Calculate runs from a constructor, RealRect's X and Y are still 0, so left
                // and top equal PreviewRect's own. VisibleSize becomes PreviewRect's size.
                left = PreviewRect.Left + (RealRect.X * ZoomX);
                top = PreviewRect.Top + (RealRect.Y * ZoomY);
                width = PreviewRect.Width;
                height = PreviewRect.Height;

                VisibleSize = PreviewRect.Size;
            }
           
            Rectangle = new Rect(left, top, width, height);
        }
        /// <summary>
        /// Recomputes Rectangle in MainPaint mode with the real origin shifted by the given rect's
        /// X and Y, ignoring its width and height. It reads TargetControl directly, so it needs an
        /// instance built with the WinForms panel constructor. VisibleSize is left as it was.
        /// </summary>
        public void Test(Rect test)
        {
            if (Mode == PaintGraphicMode.MainPaint)
            {
                double left = 0;
                double top = 0;
                double width = 0;
                double height = 0;
                left = AreaPadding.Left + TargetControl.AutoScrollPosition.X + ((RealRect.X + test.X) * ZoomX);
                top = AreaPadding.Top + TargetControl.AutoScrollPosition.Y + ((RealRect.Y + test.Y) * ZoomY);
                width = RealRect.Width * ZoomX;
                height = RealRect.Height * ZoomY;
                Rectangle = new Rect(left, top, width, height);
            }
        }



        /// <summary>
        /// Rectangle grown by HelperClickAdd scaled by the zoom on every side, so the one-unit
        /// border grows with the zoom. For example, Rectangle (10,10,100,50) at zoom 2 gives
        /// (8,8,104,54).
        /// </summary>
        public Rect AreaInvalidate
        {
            get
            {
                return (new Rect(Rectangle.Left - (HelperClickAdd * ZoomX), Rectangle.Y - (HelperClickAdd * ZoomY),
                                Rectangle.Width + ((HelperClickAdd * ZoomX) * 2), Rectangle.Height + ((HelperClickAdd * ZoomY) * 2)));
            }
        }
    }

    /// <summary>
    /// Describes one mouse event in pixel, real and screen coordinates. It can point to the args of
    /// the matching mouse-down through MouseDown_EventData, which ApplyMoveReceagle uses as a
    /// moving anchor.
    /// </summary>
    public class MouseInfoChangeArgs : EventArgs
    {
        public Point Location;
        public Point RealPT;
        public Point ScreenPT;
        public MouseButtons Button;
        public System.Drawing.Point AutoScrollPosition;

        public MouseEventFlag EventFlag;

        public string MeasFormat = "";
        public string DebugText = "";

        public string LocationKey = "";
        public ItemLocationInfo LocationData = null;

        public string MouseDown_LocationKey = "";
        public ItemLocationInfo MouseDown_LocationData = null;
        public MouseInfoChangeArgs MouseDown_EventData = null;

        public MouseInfoChangeArgs()
        {

        }

        /// <summary>
        /// Converts the WinForms integer location into a WPF double point. The location keys,
        /// location data and mouse-down fields keep their defaults.
        /// </summary>
        public MouseInfoChangeArgs(MouseEventFlag m_EventFlag, System.Drawing.Point m_AutoScrollPosition, System.Drawing.Point m_MouseLocation, MouseButtons m_Button, Point m_RealPT, Point m_ScreenPT, string _MeasFormat)
        {
            EventFlag = m_EventFlag;
            AutoScrollPosition = m_AutoScrollPosition;
            Location = new Point(m_MouseLocation.X, m_MouseLocation.Y);
            Button = m_Button;
            RealPT = m_RealPT;
            ScreenPT = m_ScreenPT;
            MeasFormat = _MeasFormat;
        }

        /// <summary>
        /// Requires MouseDown_EventData to be set. It offsets the target by the movement since the
        /// anchor through AddPoint, then moves the anchor to the current Location. Repeated calls
        /// during a drag therefore return increments, not totals: a mouse-down at (100,100) and a
        /// move to (110,95) give (10,-5), and a later move to (112,95) gives (2,0).
        /// </summary>
        public Rect ApplyMoveReceagle(Rect target)
        {
            var movex = Location.X - MouseDown_EventData.Location.X;
            var movey = Location.Y - MouseDown_EventData.Location.Y;
            target = target.AddPoint(movex, movey);
            // This mutates the shared mouse-down args. If both overloads are called for the same
            // event, only the first applies the movement; the second sees a delta of zero.
            MouseDown_EventData.Location = Location;
            return target;
        }
        /// <summary>
        /// Same incremental movement as the Rect overload, applied to a point, and it advances the
        /// same anchor.
        /// </summary>
        public Point ApplyMoveReceagle(Point target)
        {
            var movex = Location.X - MouseDown_EventData.Location.X;
            var movey = Location.Y - MouseDown_EventData.Location.Y;
            target = target.AddPoint(movex, movey);
            MouseDown_EventData.Location = Location;
            return target;
        }
    }

    /// <summary>
    /// Pairs the previous and the new real size; the parameterless constructor leaves both at their
    /// defaults.
    /// </summary>
    public class RealSizeChangedArgs : EventArgs
    {
        public Size LastRealSize;
        public Size RealSize;

        public RealSizeChangedArgs()
        {

        }

        public RealSizeChangedArgs(Size _LastRealSize, Size _RealSize)
        {
            LastRealSize = _LastRealSize;
            RealSize = _RealSize;
        }
    }

    /// <summary>
    /// Type starts as Rectangle. PtData stays null, and RectData keeps its default Rect, until
    /// assigned.
    /// </summary>
    public class ItemLocationInfo
    {
        public string Key;
        //사각형 정보인경우
        public Rect RectData;
        //다각형 정보인경우
        public HwCommList<Point> PtData;
        public ItemLocationICheckType Type = ItemLocationICheckType.Rectangle;
        public object Tag = null;
        public ItemLocationInfo()
        {

        }

    }

    /// <summary>
    /// Bundles paint args, source and real rects, a key setting and a data item. ObjectMode starts
    /// as BD_Data.
    /// </summary>
    public class SystemDrawResult : TagBase
    {
        public ItemPaintArgs e;
        public Rect sourceRect;
        public Rect realRect;

        public KeySetting setting;
        public BD_DATA data;

        public DrawingObjectMode ObjectMode = DrawingObjectMode.BD_Data;
    }

    public static class ExtensionSocket
    {
        /// <summary>
        /// Maps each listed SocketPacket value to a fixed display label, and any value not listed
        /// here yields "unknown".
        /// </summary>
        public static string ToDisplay(this sydetro.Base.Socket.SocketPacket type, string ForceLanguage = "")
        {
            string result = "";
            switch (type)
            {
                case sydetro.Base.Socket.SocketPacket.FENBEMEX:
                    result = "Default";
                    break;
                case sydetro.Base.Socket.SocketPacket.NonePacket:
                    result = "No Packet";
                    break;
                case sydetro.Base.Socket.SocketPacket.ModbusTCP:
                    result = "ModbusTCP";
                    break;
                case sydetro.Base.Socket.SocketPacket.ModbusSerial:
                    result = "ModbusSerial";
                    break;
                case sydetro.Base.Socket.SocketPacket.LengthData:
                    result = "LD";
                    break;
                case sydetro.Base.Socket.SocketPacket.STXLengthCodeDataCrc16ETX:
                    result = "Normal";
                    break;
                case sydetro.Base.Socket.SocketPacket.LongSTXCodeLengthDataCrc16ETX:
                    result = "YPP";
                    break;
                default:
                    result = "unknown";
                    break;

            }
            return result;
        }
    }


    /// <summary>
    /// XML-serializable color wrapper. XmlSerializer skips Color and instead writes ColorAsArgb, a
    /// 32-bit ARGB integer, under the element name BackColor.
    /// </summary>
    [Serializable]
    public class XColors
    {
        public XColors()
        {
        }

        /// <summary>
        /// FromArgb with three components sets alpha to 255. Each component must be 0 to 255, or
        /// FromArgb throws ArgumentException.
        /// </summary>
        public XColors(int r, int g, int b)
        {
            Color = System.Drawing.Color.FromArgb(r, g, b);
        }

        public XColors(System.Drawing.Color _Color)
        {
            Color = _Color;
        }

        [System.Xml.Serialization.XmlIgnore]
        public System.Drawing.Color Color
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElement("BackColor")]
        public int ColorAsArgb
        {
            get
            {
                return Color.ToArgb();
            }
            set
            {
                // Reading back rebuilds the color from the integer, so named colors lose their
                // name. A color saved from Color.Red returns with the same ARGB but does not
                // compare equal to Color.Red with ==, so ToArgb values are the reliable
                // comparison.
                Color = System.Drawing.Color.FromArgb(value);
            }
        }
    }
    /// <summary>
    /// Each helper calls the action once right away with null event args and true. It then
    /// subscribes the action, so every later change calls it with the real args and false.
    /// </summary>
    public static class EventHelper
    {


        /// <summary>
        /// TextChange = enter => 2 Tims Called
        /// </summary>
        /// <param name="target"></param>
        /// <param name="ActionTextChange"></param>
        public static void TextChange(TextBoxEx target, Action<Control, object, bool> ActionTextChange)
        {
            // The first call runs before the handler is attached, so if the action sets the
            // control's value while initializing, that does not come back as a change event. Each
            // call attaches another handler, so wiring the same control twice runs the action
            // twice per change. The handler captures target and ignores sender.
            ActionTextChange(target, null, true);
            target.TextChange += delegate (object sender, EventArgs e)
            {
                ActionTextChange(target, e, false);
            };
        }

        public static void CheckedChanged(CheckBox target, Action<Control, object, bool> ActionTextChange)
        {
            ActionTextChange(target, null, true);
            target.CheckedChanged += delegate (object sender, EventArgs e)
            {
                ActionTextChange(target, e, false);
            };
        }
        /// <summary>
        /// TrackBar raises ValueChanged for values set in code as well as by the user, so those
        /// also reach the action with false.
        /// </summary>
        public static void ValueChanged(TrackBar target, Action<Control, object, bool> ActionTextChange)
        {
            ActionTextChange(target, null, true);
            target.ValueChanged += delegate (object sender, EventArgs e)
            {
                ActionTextChange(target, e, false);
            };
        }
        /// <summary>
        /// SelectedIndexChanged also fires when the index is set in code, including to -1 when the
        /// selection is cleared.
        /// </summary>
        public static void SelectedIndexChanged(ComboBox target, Action<Control, object, bool> ActionTextChange)
        {
            ActionTextChange(target, null, true);
            target.SelectedIndexChanged += delegate (object sender, EventArgs e)
            {
                ActionTextChange(target, e, false);
            };
        }
    }

    /// <summary>
    /// Brings errors from two compiler types into one shape. removeLine is subtracted from the
    /// reported line number.
    /// </summary>
    public class ScriptCompileError
    {
        public int Line;
        public int Column;
        public string ErrorNumber;
        public string ErrorText;
        public string LineText;


        public ScriptCompileError()
        {

        }
        public ScriptCompileError(Microsoft.JScript.JScriptException err,int removeLine = 0)
        {
            this.Line = err.Line - removeLine;
            this.Column = err.Column;
            this.ErrorNumber = err.Number.ToString();
            this.ErrorText = err.Description;
            this.LineText = err.LineText;
        }

        public ScriptCompileError(System.CodeDom.Compiler.CompilerError err, string FunctionFullText, int removeLine = 0)
        {
            this.Line = err.Line - removeLine;
            this.Column = err.Column;
            this.ErrorNumber = err.ErrorNumber;
            this.ErrorText = err.ErrorText;
            try
            {
                // FunctionFullText is split into lines and indexed with the unadjusted err.Line
                // minus one, so it must be the full compiled text. Any exception here, such as
                // from a line beyond the text or a null FunctionFullText, is swallowed and leaves
                // LineText null.
                this.LineText = FunctionFullText.ReplaceEx("\r\n", "\n", false).Split("\n")[err.Line-1];
            } catch { }
        }
    }

    /// <summary>
    /// Holds one script method with its source texts, a callable delegate and a reflected
    /// MethodInfo. Both callables are null until assigned, and ErrorLines starts as an empty list.
    /// </summary>
    public class SharpMethod : ActionResult
    {
        public string Key;
        public string FunctionName;
        public string ScriptText;
        public string FunctionFullText;
        /// <summary>
        /// Debug 에디터이면, 2 ~ System.Line 수정 가능
        /// </summary>
        public int TopLine = 0;
        public Func<SortedList<string, object>, List<object>> FunctionScript = null;
        public System.Reflection.MethodInfo method = null;
        public List<ScriptCompileError> ErrorLines = new List<ScriptCompileError>();

        public SharpMethod()
        {

        }
    }

    /// <summary>
    /// Common result shape for scripts. ErrorLines, ResultList and ScriptBDdata all start empty,
    /// and isNew starts false. MathCalculatorResult adds a double and ScriptRunResult adds its own
    /// result list.
    /// </summary>
    public class ScriptResult: ActionResult
    {
        public string Key;
        public ScriptLanguage Language;
        public SharpMethod scriptmethod;
        public string ScriptText;
        public string FunctionFullText;

        public bool isNew = false;
        public string DeveloperMessage = "";
        public List<ScriptCompileError> ErrorLines = new List<ScriptCompileError>();
        public List<object> ResultList = new List<object>();
        public SortedList<string, ScriptBDVarData> ScriptBDdata = new SortedList<string, ScriptBDVarData>();
    }
    public class MathCalculatorResult : ScriptResult
    {
        public double MathResult;
    }
    public class ScriptRunResult : ScriptResult
    {
        public List<object> ScriptResult = new List<object>();
    }

    /// <summary>
    /// Per-variable record that keeps an input value and an output value side by side, along with
    /// an update flag and the variable's .NET type.
    /// </summary>
    public class ScriptBDVarData
    {
        public int No;
        public string UKey;
        public System.Type DataType;
        public bool isSystem;
        public string VarName;
        public bool isUpdated;
        public object inputValue;
        public object ouputValue;
    }

    public class RuleEngineResult
    {
        public RuleEngineGroup Root;
        public bool Result;
        public int MaxColumn;
        public int MaxRow;
        /// <summary>
        /// RuleEngineItem = Data, string = VarName, object = Data;
        /// </summary>
        public Func<RuleEngineItem, string, object, object> ReadRuleEngineData = null;
    }

    /// <summary>
    /// Pairs a flag with a ServiceControllerStatus. Until assigned, Status is 0, which is not one
    /// of the named ServiceControllerStatus values.
    /// </summary>
    public class ServiceStatus
    {
        public bool HaveService;
        public System.ServiceProcess.ServiceControllerStatus Status;
    }

    public class NaturalComparer : System.Collections.Generic.IComparer<string>
    {
        /// <summary>
        /// Every result is multiplied by this, so descending order only flips the sign: a -1 from
        /// StrCmpLogicalW becomes 1.
        /// </summary>
        private readonly int modifier = 1; // 1 or -1 here

        public NaturalComparer(bool descending)
        {
            if (descending)
                this.modifier = -1;
        }
        public NaturalComparer() : this(false) { }

        /// <summary>
        /// Compares by the lowercase result of iasm.File.GetFileOnlyName, using the Windows
        /// logical order (StrCmpLogicalW), so "img2" comes before "img10". Only when both results
        /// are equal and non-empty are the full strings compared, to break the tie. The sign is
        /// flipped when descending.
        /// </summary>
        public int Compare(string a, string b)
        {
            var c = iasm.File.GetFileOnlyName(a).ToLower();
            var d = iasm.File.GetFileOnlyName(b).ToLower();


            // If both names are empty, the else branch compares two empty strings and returns 0,
            // even when the full strings differ.
            if (c != "" && d != "" && c == d)
            {
                return API.StrCmpLogicalW(a ?? "", b ?? "") * modifier;
            }
            else
                return API.StrCmpLogicalW(c ?? "", d ?? "") * modifier;
        }
    }
    public class NaturalComparerDir : System.Collections.Generic.IComparer<string>
    {
        private readonly int modifier = 1; // 1 or -1 here

        public NaturalComparerDir(bool descending)
        {
            if (descending)
                this.modifier = -1;
        }
        public NaturalComparerDir() : this(false) { }

        /// <summary>
        /// Works the same way as NaturalComparer, but on the values iasm.File.GetFileLastPath
        /// returns after AddRight("\\") has been applied to each argument.
        /// </summary>
        public int Compare(string a, string b)
        {
            //상위 폴더
            a = a.AddRight("\\");
            b = b.AddRight("\\");

            // As in NaturalComparer, equal non-empty values fall back to the full strings, while
            // two empty values compare as equal.
            var c = iasm.File.GetFileLastPath(a).ToLower();
            var d = iasm.File.GetFileLastPath(b).ToLower();


            if (c != "" && d != "" && c == d)
            {
                return API.StrCmpLogicalW(a ?? "", b ?? "") * modifier;
            }
            else
                return API.StrCmpLogicalW(c ?? "", d ?? "") * modifier;
        }
    }

    /// <summary>
    /// Non-generic comparer that splits both strings into alternating runs of digits and non-digits
    /// and compares them run by run.
    /// </summary>
    public class AlphanumComparatorFast : System.Collections.IComparer
    {
        public int Compare(object x, object y)
        {
            string s1 = x as string;
            if (s1 == null)
            {
                // If either argument is not a string, including null, the result is 0, so such
                // items count as equal to anything.
                return 0;
            }
            string s2 = y as string;
            if (s2 == null)
            {
                return 0;
            }

            int len1 = s1.Length;
            int len2 = s2.Length;
            int marker1 = 0;
            int marker2 = 0;

            // Walk through two the strings with two markers.
            while (marker1 < len1 && marker2 < len2)
            {
                // Each do-while below takes at least one character, then keeps going while the
                // next character is a digit exactly when the run's first one is. For example,
                // "ab12c" yields the runs "ab", "12" and "c".
                char ch1 = s1[marker1];
                char ch2 = s2[marker2];

                // Some buffers we can build up characters in for each chunk.
                char[] space1 = new char[len1];
                int loc1 = 0;
                char[] space2 = new char[len2];
                int loc2 = 0;

                // Walk through all following characters that are digits or
                // characters in BOTH strings starting at the appropriate marker.
                // Collect char arrays.
                do
                {
                    space1[loc1++] = ch1;
                    marker1++;

                    if (marker1 < len1)
                    {
                        ch1 = s1[marker1];
                    }
                    else
                    {
                        break;
                    }
                } while (char.IsDigit(ch1) == char.IsDigit(space1[0]));

                do
                {
                    space2[loc2++] = ch2;
                    marker2++;

                    if (marker2 < len2)
                    {
                        ch2 = s2[marker2];
                    }
                    else
                    {
                        break;
                    }
                } while (char.IsDigit(ch2) == char.IsDigit(space2[0]));

                // If we have collected numbers, compare them numerically.
                // Otherwise, if we have strings, compare them alphabetically.
                string str1 = new string(space1);
                string str2 = new string(space2);

                int result;

                // Two digit runs compare by value; any other pair uses string.CompareTo, which is
                // culture-sensitive. For "file9" and "file10", the runs "file" tie, then 9 is less
                // than 10, so the result is negative. A digit run longer than a long can hold
                // makes long.Parse throw OverflowException.
                if (char.IsDigit(space1[0]) && char.IsDigit(space2[0]))
                {
                    long thisNumericChunk = long.Parse(str1);
                    long thatNumericChunk = long.Parse(str2);
                    result = thisNumericChunk.CompareTo(thatNumericChunk);
                }
                else
                {
                    result = str1.CompareTo(str2);
                }

                if (result != 0)
                {
                    return result;
                }
            }
            // When one string runs out while all runs so far were equal, the shorter string sorts
            // first, and equal lengths give 0.
            return len1 - len2;
        }
    }

    /// <summary>
    /// Null on either side gives -1, even when both are null. Any other pair goes to
    /// StringLogicalComparer.
    /// </summary>
    public class NumericComparer : Comparer<string>
    {
        public NumericComparer()
            : base()
        {

        }
        //숫자 우선 (Numeric Precedence)
        public override int Compare(string x, string y)
        {
            if (x != null && y != null)
            {
                return StringLogicalComparer.Compare(x, y);
            }
            else
                return -1;
        }
    }

    public class StringLogicalComparer
    {
        public static int Compare(string s1, string s2)
        {
            // Null sorts before any string and an empty string before any non-empty one. Two
            // nulls, or two empty strings, compare equal.
            if (s1 == null && s2 == null)
                return 0;
            else if (s1 == null)
                return -1;
            else if (s2 == null)
                return 1;

            if (s1.Equals(String.Empty) && s2.Equals(String.Empty))
                return 0;
            else if (s1.Equals(String.Empty))
                return -1;
            else if (s2.Equals(String.Empty))
                return 1;

            // Only the first character is checked here. A string starting with punctuation or a
            // space sorts before one starting with a letter or digit, whatever follows, so "_z"
            // comes before "a".
            bool s1en = char.IsLetterOrDigit(s1, 0);
            bool s2en = char.IsLetterOrDigit(s2, 0);

            if (s1en && !s2en)
                return 1;
            else if (!s1en & s2en)
                return -1;

            int s1Marker = 0, s2Marker = 0;
            int result = 0;

            // Walk through two the strings with two markers.
            while (s1Marker < s1.Length && s2Marker < s2.Length)
            {
                bool s1Dig = char.IsDigit(s1, s1Marker);
                bool s2Dig = char.IsDigit(s2, s2Marker);

                if (!s1Dig && !s2Dig)
                {
                    bool s1Ltr = char.IsLetter(s1, s1Marker);
                    bool s2Ltr = char.IsLetter(s2, s2Marker);

                    // Two letters compare ignoring case and two other non-digits compare by
                    // character code. When only one side is a letter, the non-letter sorts first.
                    if ((s1Ltr & s2Ltr) || (!s1Ltr && !s2Ltr))
                    {
                        if (s1Ltr & s2Ltr)
                        {
                            // Case insensative check
                            result = char.ToLower(s1[s1Marker]).CompareTo(char.ToLower(s2[s2Marker]));
                        }
                        else
                        {
                            // Case sensative check
                            result = s1[s1Marker].CompareTo(s2[s2Marker]);
                        }

                        if (result != 0)
                            return result;
                    }
                    else
                    {
                        // One is a letter.
                        if (!s1Ltr & s2Ltr)
                            return -1;
                        else if (s1Ltr && !s2Ltr)
                            return 1;
                    }
                }
                else if (s1Dig & s2Dig)
                {
                    // CompareNum moves both markers to the last digit of their numbers, so the
                    // shared increments below step past the whole number. For "img2" and "img10",
                    // "img" ties, then 2 against 10 returns -1.
                    result = CompareNum(s1, ref s1Marker, s2, ref s2Marker);
                    if (result != 0)
                        return result;
                }
                else
                {
                    // At the same position, a digit sorts before a non-digit, so "a1" comes before
                    // "ab".
                    if (s1Dig)
                    {
                        //s1 is number s2 is letter
                        return -1;
                    }
                    else if (s2Dig)
                    {
                        //s1 is letter s2 is number
                        return 1;
                    }
                }

                s1Marker++;
                s2Marker++;

                // Both strings ending together means equal. "File2" and "file2" end here with 0,
                // because letters ignore case.
                if (s1Marker >= s1.Length && s2Marker >= s2.Length)
                {
                    //End
                    return 0;
                }
                if (!(s1Marker < s1.Length))
                {
                    //and combined with 10(10) vs 10-100 (10-100)
                    //string1 is done!
                    return -1;
                }
                if (!(s2Marker < s2.Length))
                {
                    //same but in reverse
                    return 1;
                }
            }
            //How did I get here!
            return 0;
        }

        /// <summary>
        /// Compares the digit runs at i1 and i2 by value without parsing, so runs of any length
        /// work. After leading zeros are skipped, the run with more significant digits is larger,
        /// and runs of equal length compare digit by digit.
        /// </summary>
        private static int CompareNum(string s1, ref int i1, string s2, ref int i2)
        {
            // get lengths of entire number, and get the numbers left padded with zeros
            int s1len = i1, s2len = i2;
            int z1start = i1, z2start = i2;
            int s1end = i1, s2end = i2;
            ScanNumEnd(s1, i1, ref s1end, ref z1start);
            ScanNumEnd(s2, i2, ref s2end, ref z2start);

            // taking the longer/larger of the two. if the longer number is less, it would come out as negative
            int tempi1 = i1;
            // The ref markers are left on the last digit for the caller. The original starts are
            // kept so the full runs, leading zeros included, can be measured later.
            i1 = s1end - 1;
            int tempi2 = i2;
            i2 = s2end - 1;
            int z1len = s1end - z1start;
            int z2len = s2end - z2start;

            if (z1len < z2len)
                return -1;
            else if (z1len > z2len)
                return 1;
            else
            {
                //The value strings are the same length so we CAN compare them directly.
                int icnt = z1start;
                int jcnt = z2start;
                for (; icnt <= i1; icnt++, jcnt++)
                {
                    // compare char by char.
                    int result = s1[icnt].CompareTo(s2[jcnt]);
                    if (result != 0)
                        return result;
                }

                // returns non-zero results (positive or negative) if the initial numerical value is equivalent between the two strings.
                var i = s1end - tempi1;
                var j = s2end - tempi2;
                if (i == j)
                    return 0;
                else if (i > j)
                    return -1;
                else
                    return 1;
            }
        }

        /// <summary>
        /// Expects s[start] to be a digit. It sets end to the index after the last digit and
        /// nzStart to the first non-zero digit, or to end when the run is all zeros. For "x0042y"
        /// with start 1, this gives nzStart 3 and end 5.
        /// </summary>
        private static void ScanNumEnd(string s, int start, ref int end, ref int nzStart)
        {
            // returns the last digit position in s (string), after the initial pos (start).
            // done by indirect reference (C# version of passing a pointer)

            // first set indirect references to current position
            nzStart = start;
            end = start;
            bool countZeros = true;
            // as long as the current position is a digit...
            while (char.IsDigit(s, end))
            {
                // increment zero-stripped counter, only when the digit at current position is a zero
                if (countZeros && s[end].Equals('0')) nzStart++;
                else countZeros = false;
                // increment number end pointer
                end++;
                // Checking the length before the next IsDigit keeps a number at the very end of
                // the string from indexing past it; end is then s.Length.
                if (end >= s.Length) return;
            }
            return;
        }
    }

    /// <summary>
    /// Four arrays, each null until assigned; ChartSumInfo holds the same four values for a single
    /// field.
    /// </summary>
    public class ChartSumInfoArray
    {
        public string[] YSumFieldName = null;
        public string[] YSumFieldTitle = null;
        public YSumCommand[] YSumFieldCommand = null;
        public SystemType[] YSumFieldType = null;

        public ChartSumInfoArray()
        {

        }
    }
    public class ChartSumInfo
    {
        public string YSumFieldName;
        public string YSumFieldTitle;
        public YSumCommand YSumFieldCommand;
        public SystemType YSumFieldType;

        public ChartSumInfo()
        {

        }
    }


    /// <summary>
    /// Six arrays, each null until assigned; ChartSeriesInfo holds the same six values for a single
    /// series.
    /// </summary>
    public class ChartSeriesInfoArray
    {
        public SeriesChartType[] YChartType = null;
        public bool[] YChartIsPrimary = null;
        public string[] YChartFormat = null;
        public ColorEx[] YChartColor = null;
        public bool[] YChartIsVisible = null;
        public bool[] YChartIsValueShown = null;

        public ChartSeriesInfoArray()
        {

        }
    }
    public class ChartSeriesInfo
    {
        public SeriesChartType YChartType;
        public bool YChartIsPrimary;
        public string YChartFormat;
        public ColorEx YChartColor;
        public bool YChartIsVisible;
        public bool YChartIsValueShown;

        public ChartSeriesInfo()
        {

        }
    }

    /// <summary>
    /// AutoTransifCan starts true, and the constructor does not change it.
    /// </summary>
    public class ChartTransValueArgs : EventArgs
    {
        public string Key;
        public DataRow Data;
        public TransType EventType;
        public object Value;
        public bool AutoTransifCan = true;
        public ChartTransValueArgs(string _Key, DataRow _Data, TransType _EventType, object _Value)
            : base()
        {
            Key = _Key;
            Data = _Data;
            EventType = _EventType;
            Value = _Value;
        }
    }

    /// <summary>
    /// SQL is a plain public field holding the string passed in; the constructor does nothing else.
    /// </summary>
    public class BeforeDBLoadArgs : EventArgs
    {
        public string SQL;
        public BeforeDBLoadArgs(string _SQL)
            : base()
        {
            SQL = _SQL;
        }
    }

    /// <summary>
    /// DT is the table passed in, and YTitle starts as an empty list that the constructor does not
    /// fill.
    /// </summary>
    public class AfterDBLoadArgs : EventArgs
    {
        public DataTable DT;
        public List<string> YTitle = new List<string>();
        public AfterDBLoadArgs(DataTable _DT)
            : base()
        {
            DT = _DT;
        }
    }
}
