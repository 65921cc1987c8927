/*
 * Draws a month as a grid: one row per CalendarGridData record and one column per day, with a
 * row-number column, optional group columns, a title column and optional extra "etc" columns on
 * the right. SetTitle must run first, because it fixes the column layout and sets the flag that
 * lets ChangeMonth work. ChangeMonth runs from Resize, the Page and Month setters and RefreshData;
 * through CheckingSize it computes column widths, paging, MaxX/MaxY and the hit-test rectangle
 * DayAreaRect, and then invalidates. DoPaint draws from those cached values and also positions the
 * six week labels. Records live in AllData and are found by key after ExtensionString.ToTrimLower.
 * Mouse handlers turn the point stored on MouseDown into a row and a day index, then raise
 * CalendarGridWork with a DBWriteMode, or NeedUploadForm for the attachment item.
 */
using sydetro.Type;
using System;
using System.Collections.Generic;

using System.Linq;
using System.Data;

using System.Windows.Forms;
using System.Drawing;
using sydetro.Events;
using System.ComponentModel;

namespace sydetro.Win.Tool.UI
{
    /// <summary>
    /// Derives from PanelD and paints everything itself in DoPaint. The only child controls are the
    /// week labels and the group title label that sit in the top strip.
    /// </summary>
    public class CalendarGrid : PanelD
    {
        #region 데이터및 변수선언

        /// <summary>
        /// Every row record in display order. A page shows the slice from (Page-1)*PageSize up to
        /// Page*PageSize, so the list order is the on-screen row order.
        /// </summary>
        public List<CalendarGridData> AllData = new List<CalendarGridData>();
        /// <summary>
        /// Number of group columns, copied from the GroupTitleName length by SetTitle; zero turns
        /// off all group drawing and merging in DoPaint.
        /// </summary>
        int _MaxGroupCnt = 0;
        /// <summary>
        /// One-based current page. Writing this public field directly skips the Page setter, so no
        /// relayout happens; CheckingSize later lowers it to TotalPage if it is too large.
        /// </summary>
        public int _Page = 1;
        /// <summary>
        /// View over the table given to SetTableAttch; it stays null until that method gets a
        /// non-null table.
        /// </summary>
        public DataView vwTableAttch = null;
        /// <summary>
        /// Hit-test area for the mouse handlers, rebuilt in CheckingSize. It starts at the first
        /// day column, spans the day and etc columns, and is only as tall as the rows on the
        /// current page.
        /// </summary>
        Rectangle DayAreaRect = new Rectangle();

        /// <summary>
        /// When true, DoPaint gives each calendar week its own label; when false, label 0 stretches
        /// across all days and RefreshData hides labels 1 to 5.
        /// </summary>
        public bool DayGridMode = true;
        /// <summary>
        /// Suffix written after each day number in the header row.
        /// </summary>
        public string DayUnit = "일";

        /// <summary>
        /// Selects what ClearAllData does: DayRecordMode drops the records, any other mode keeps
        /// them and only empties their day items.
        /// </summary>
        CalendarGridDataMode _DataMode = CalendarGridDataMode.MonthMode;
        public CalendarGridDataMode DataMode
        {
            set
            {
                _DataMode = value;
            }
            get
            {
                return _DataMode;
            }
        }


        /// <summary>
        /// Pens rebuilt in CheckingSize from _GroupTitleBgColor. The four group arrays below run in
        /// parallel and are indexed by group column.
        /// </summary>
        Pen[] _GroupTitlePen = null;
        Color[] _GroupTitleBgColor = null;
        int[] _GroupTitleWidth = null;
            string[] _GroupTitleName = null;


        /// <summary>
        /// Text drawn in bold in the title column header cell.
        /// </summary>
        string _TitleName = "";
        Color _TitleBgColor = Color.White;
        /// <summary>
        /// Brush source for the title column background; SetTitle recreates it from the configured
        /// color.
        /// </summary>
        Pen _TitleBgPen = new Pen(Color.White);
        string _TitleGrpName = "";
            /// <summary>
            /// Width of the title column; it is subtracted from the client width before the day
            /// width is computed.
            /// </summary>
            int _TitleWidth = 50;
            /// <summary>
            /// When true, the Page and Month setters store the new value but skip ChangeMonth.
            /// </summary>
            bool _ShowOnlyFunction = false;
            /// <summary>
            /// When true, CheckingSize derives PageSize from the available height instead of
            /// keeping the configured value.
            /// </summary>
            bool _AutoPageSize = false;
            /// <summary>
            /// ChangeMonth returns at once until SetTitle sets this, so every computed width and
            /// count stays at its initial value before that call.
            /// </summary>
            bool _SetTitled = false;
            string[] _DefField = null;
            /// <summary>
            /// Read only in the Load handler, which shows the attachment menu item and its
            /// separator.
            /// </summary>
            bool _UseMenuUploader = false;

            Color _NoBgColor = Color.White;
            /// <summary>
            /// Brush source for the row-number column background, recreated by SetTitle.
            /// </summary>
            Pen _NoBgPen = new Pen(Color.White);


            /// <summary>
            /// Always holds the first day of a month; it starts at the first day of the current
            /// month and the Month setter normalizes later values.
            /// </summary>
            DateTime _Month = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
        Color _BorderColor = Color.FromArgb(93, 140, 201);
        /// <summary>
        /// Used for every grid line and label border; the BorderColor setter replaces it.
        /// </summary>
        Pen _BoderColorPen = new Pen(Color.FromArgb(93, 140, 201));
        Pen _TitleColor = new Pen(Color.Black);
        Font _TitleFont = new Font("나눔고딕", 8);
        Font _TitleMainFont = new Font("나눔고딕", 8, FontStyle.Bold);


        /// <summary>
        /// The day header row is filled in two halves on screen: this color on the top half and the
        /// next one on the bottom half.
        /// </summary>
        Pen _TitleBgColor1 = new Pen(Color.FromArgb(221, 231, 244));
        Pen _TitleBgColor2 = new Pen(Color.FromArgb(203, 218, 238));


        /// <summary>
        /// The S pair shades Sunday headers and the A pair shades Saturday headers, top and bottom
        /// halves, on screen only.
        /// </summary>
        Pen _TitleBgColorS1 = new Pen(Color.FromArgb(244, 221, 221));
        Pen _TitleBgColorS2 = new Pen(Color.FromArgb(238, 203, 203));
        Pen _TitleBgColorA1 = new Pen(Color.FromArgb(221, 244, 239));
        Pen _TitleBgColorA2 = new Pen(Color.FromArgb(203, 238, 233));

        /// <summary>
        /// Single flat header fill used instead of the two halves when printing.
        /// </summary>
        Pen _TitlePrintColor = new Pen(Color.WhiteSmoke);



        /// <summary>
        /// Fills the whole row area behind the data rows.
        /// </summary>
        Pen _DayBack = new Pen(Color.White);
            /// <summary>
            /// Default fill for a day cell that has an item whose BgColor is empty.
            /// </summary>
            Pen _DayBackData = new Pen(Color.Ivory);




        /// <summary>
        /// Outline drawn around every day cell that shows an item, in screen and print mode.
        /// </summary>
        Pen _DayDataBorder = new Pen(Color.FromArgb(39, 77, 132), 1f);
        /// <summary>
        /// Its brush paints item text when the item has no ForeColor.
        /// </summary>
        Pen _ItemColor = new Pen(Color.Black);
            Font _ItemFont = new Font("나눔고딕", 8);



            /// <summary>
            /// Height of the top strip that holds the week labels and the group title label.
            /// </summary>
            int _Height_Week = 16;
            /// <summary>
            /// Height of the header row with the day numbers; on screen it is shaded as two halves
            /// of Height_Day/2 each.
            /// </summary>
            int _Height_Day = 26;

            /// <summary>
            /// Row height in pixels; SetTitle overwrites it, and its own default is 35.
            /// </summary>
            int _ItemHeight = 25;
            /// <summary>
            /// Width of the row-number column; SetTitle overwrites it only through its parameter
            /// list.
            /// </summary>
            int _NoWidth = 22;
            /// <summary>
            /// Sum of the group column widths, recomputed in ChangeMonth through
            /// GetGroupTitleWidth.
            /// </summary>
            int _GroupWidth;
            /// <summary>
            /// Days in the shown month, set in ChangeMonth; the row loop in DoPaint uses this
            /// field, while the header loop uses the MaxDay getter.
            /// </summary>
            int _MaxDay;
            int _DayAreaWidth;
            int _DayAreaHeight;
            /// <summary>
            /// Width of one day column, derived in ChangeMonth and corrected in CheckingSize so
            /// that all days fit in DayAreaWidth.
            /// </summary>
            int _OneDayWidth;
            int _PageSize = 20;

            /// <summary>
            /// Day on which a new week label starts; ChangeMonth resets it to Sunday on every call.
            /// </summary>
            DayOfWeek _WeekStart;
            /// <summary>
            /// Centered, ellipsis-trimmed format for all grid text, created fresh in ChangeMonth.
            /// </summary>
            StringFormat _StrFormat;
            int _TotalPage;

            /// <summary>
            /// Number of rows actually shown on the current page, which can be fewer than PageSize
            /// on the last page.
            /// </summary>
            int _CurPageDataCount = 0;
            /// <summary>
            /// First and last page numbers of the current block of ten page links, computed in
            /// CheckingSize.
            /// </summary>
            int _PagingStart = 1;
            int _PagingEnd = 1;

            /// <summary>
            /// Week labels; GetWeekLabel maps indexes 0 to 5 onto them, and DoPaint sets their Left
            /// and Width.
            /// </summary>
            private Label lblwn3;
            private Label lblwn5;
            private Label lblwn1;
            private Label lblwn2;
        
            private Label lblwn4;

            private Label lblwn0;

            /// <summary>
            /// When set, AddData filters this view by dtGridField.Field equal to the record key and
            /// uses the first matching row as the record's Data.
            /// </summary>
            public DataView AutoMonthData = null;
            public FieldData dtStartField = null;
            public FieldData dtGridField = null;
            /// <summary>
            /// The three etc arrays run in parallel: width, title and field name per extra column.
            /// These columns sit after day 31 in Days, so the column at index i reads Days[31 + i].
            /// </summary>
            string[] _EtcField = null;
            int[] _EtcWidth = null;
            string[] _EtcTitle = null;
            /// <summary>
            /// Running x position while DoPaint lays out columns; ChangeMonth resets it to 0.
            /// </summary>
            int _curX = 0;


            /// <summary>
            /// Right edge and bottom edge of the drawn grid; vertical lines run down to MaxY and
            /// horizontal lines run across to MaxX.
            /// </summary>
            int _MaxX;
            int _MaxY;

            /// <summary>
            /// Counts etc columns by the EtcWidth length, so widths decide how many extra columns
            /// exist, even if titles or fields are shorter.
            /// </summary>
            public int EtcFieldCount
            {
                get
                {
                    if (EtcWidth == null) return 0; else return EtcWidth.Length;
                }
            }
            /// <summary>
            /// Replacing the widths does not update tcWidth or the layout until ChangeMonth runs
            /// again.
            /// </summary>
            public int[] EtcWidth
            {
                get
                {
                    return _EtcWidth;
                }
                set
                {
                    _EtcWidth = value;
                }
            }
            public string[] EtcTitle
            {
                get
                {
                    return _EtcTitle;
                }
                set
                {
                    _EtcTitle = value;
                }
            }
            public string[] EtcField
            {
                get
                {
                    return _EtcField;
                }
                set
                {
                    _EtcField = value;
                }
            }
        

        /// <summary>
        /// Total width of all etc columns, summed in ChangeMonth and used to find where the etc
        /// area starts inside DayAreaRect.
        /// </summary>
        int tcWidth = 0;
            /// <summary>
            /// Set on every MouseDown. ClickCheck, the menu Opening handler and the menu item
            /// handlers read it, so they depend on a press having been recorded first.
            /// </summary>
            MouseEventArgs LastMouseLocation = null;

            #endregion



        #region 데이터속성
            /// <summary>
            /// Takes effect the next time ChangeMonth runs CheckingSize.
            /// </summary>
            public bool AutoPageSize
            {
                set
                {
                    _AutoPageSize = value;
                }
                get
                {
                    return _AutoPageSize;
                }
            }

            public bool UseMenuUploader
            {
                set
                {
                    _UseMenuUploader = value;
                }
                get
                {
                    return _UseMenuUploader;
                }
            }

            /// <summary>
            /// Number of records in AllData, or 0 if the list is null.
            /// </summary>
            public int TotalCount
            {
                get
                {
                    if (AllData != null)
                        return AllData.Count;
                    else
                        return 0;
                }
            }

            [Description("일반 일자에 있는일 색상입니다"), Category("VELRANIA"), Browsable(true)]
            public Pen ItemColor
            {
                get
                {
                    return _ItemColor;
                }
                set
                {
                    // Only swaps the pen; the grid repaints with it at the next invalidate.
                    if (_ItemColor != value) { _ItemColor = value; };
                }
            }



            [Description("일반 일자의 폰트입니다."), Category("VELRANIA"), Browsable(true)]
            public Font ItemFont
            {
                get
                {
                    return _ItemFont;
                }
                set
                {
                    if (_ItemFont != value) { _ItemFont = value; };
                }
            }


            /// <summary>
            /// Changing the page relays out at once unless _ShowOnlyFunction is set. An
            /// out-of-range value is lowered to TotalPage inside CheckingSize.
            /// </summary>
            [Description("현재 페이지 입니다."), Category("VELRANIA"), Browsable(true)]
            public int Page
            {
                get
                {
                    return _Page;
                }
                set
                {
                    if (_Page != value)
                    {
                        _Page = value;
                        if (_ShowOnlyFunction) return;
                        ChangeMonth(false, this.ClientRectangle);
                    }
                }
            }
            /// <summary>
            /// No relayout here; the new width applies the next time ChangeMonth runs.
            /// </summary>
            [Description("타이틀의 넓이 입니다."), Category("VELRANIA"), Browsable(true)]
            public int TitleWidth
            {
                get
                {
                    return _TitleWidth;
                }
                set
                {
                    _TitleWidth = value;
                }
            }

            [Description("타이틀의 명칭입니다."), Category("VELRANIA"), Browsable(true)]
            public string TitleName
            {
                get
                {
                    return _TitleName;
                }
                set
                {
                    _TitleName = value;
                }
            }

        /// <summary>
        /// Shown in lblTitleGrp, which DoPaint stretches from the left edge to the end of the title
        /// column.
        /// </summary>
        [Description("타이틀 위의 그룹 명칭입니다."), Category("VELRANIA"), Browsable(true)]
        public string TitleGrpName
        {
            get
            {
                return _TitleGrpName;
            }
            set
            {
                _TitleGrpName = value;
            }
        }

        /// <summary>
        /// Setting names here does not update _MaxGroupCnt; only SetTitle does that.
        /// </summary>
        [Description("그룹 타이틀명입니다."), Category("VELRANIA"), Browsable(true)]
            public string[] GroupTitleName
            {
                get
                {
                    return _GroupTitleName;
                }
                set
                {
                    _GroupTitleName = value;
                }
            }


            [Description("기본 필드값 입니다"), Category("VELRANIA"), Browsable(true)]
            public string[] DefField
            {
                get
                {
                    return _DefField;
                }
                set
                {
                    _DefField = value;
                }
            }


            /// <summary>
            /// The year and month are compared, so setting any day of the month already shown does
            /// nothing. Otherwise the value becomes the first of that month, the page returns to 1
            /// through the field (no second relayout) and the grid relays out.
            /// </summary>
            [Description("표시할 대상 월입니다"), Category("VELRANIA"), Browsable(true)]
            public DateTime Month
            {
                get
                {
                    return _Month;
                }
                set
                {
                    if (_Month.Year == value.Year && _Month.Month == value.Month)
                    {
                    }
                    else
                    {
                        DateTime dt = new DateTime(value.Year, value.Month, 1);
                        _Month = dt;
                        this._Page = 1;
                        if (_ShowOnlyFunction) return;
                        ChangeMonth(false, this.ClientRectangle);
                    }

                }
            }

            /// <summary>
            /// The pen is rebuilt from the color so that lines and label borders follow the change.
            /// </summary>
            [Description("모든 Border 색상입니다."), Category("VELRANIA"), Browsable(true)]
            public Color BorderColor
            {
                get
                {
                    return _BorderColor;
                }
                set
                {
                    _BorderColor = value;
                    _BoderColorPen = new Pen(_BorderColor);
                }
            }

            /// <summary>
            /// This setter and the similar ones below only store the value; nothing is recomputed
            /// until ChangeMonth runs.
            /// </summary>
            [Description("설명"), Category("VELRANIA"), Browsable(true)]
            public int Height_Week
            {
                get
                {
                    return _Height_Week;
                }
                set
                {
                    if (_Height_Week != value)
                    {
                        _Height_Week = value;
                    }
                }
            }

            [Description("설명"), Category("VELRANIA"), Browsable(true)]
            public int Height_Day
            {
                get
                {
                    return _Height_Day;
                }
                set
                {
                    if (_Height_Day != value)
                    {
                        _Height_Day = value;
                    }
                }
            }

            [Description("설명"), Category("VELRANIA"), Browsable(true)]
            public int ItemHeight
            {
                get
                {
                    return _ItemHeight;
                }
                set
                {
                    if (_ItemHeight != value)
                    {
                        _ItemHeight = value;
                    }
                }
            }

            [Description("설명"), Category("VELRANIA"), Browsable(true)]
            public int NoWidth
            {
                get
                {
                    return _NoWidth;
                }
                set
                {
                    if (_NoWidth != value)
                    {
                        _NoWidth = value;
                    }
                }
            }

            [Description("설명"), Category("VELRANIA"), Browsable(true)]
            public int GroupWidth
            {
                get
                {
                    return _GroupWidth;
                }
                set
                {
                    if (_GroupWidth != value)
                    {
                        _GroupWidth = value;
                    }
                }
            }

            /// <summary>
            /// The getter works from Month rather than the stored field: the first of the next
            /// month minus one day. For February 2024 that is March 1 minus one day, so 29. The
            /// setter writes _MaxDay, which ChangeMonth overwrites.
            /// </summary>
            [Description("설명"), Category("VELRANIA"), Browsable(true)]
            public int MaxDay
            {
                get
                {
                    DateTime dt = this.Month;
                    dt = dt.AddMonths(1);
                    dt= dt.AddDays(-1);
                    return dt.Day;
                }
                set
                {
                    if (_MaxDay != value)
                    {
                        _MaxDay = value;
                    }
                }
            }

            /// <summary>
            /// Computed in ChangeMonth as the client width minus the number, group, title and etc
            /// columns; CheckingSize may shrink it to OneDayWidth*MaxDay.
            /// </summary>
            [Description("설명"), Category("VELRANIA"), Browsable(true)]
            public int DayAreaWidth
            {
                get
                {
                    return _DayAreaWidth;
                }
                set
                {
                    if (_DayAreaWidth != value)
                    {
                        _DayAreaWidth = value;
                    }
                }
            }
            [Description("설명"), Category("VELRANIA"), Browsable(true)]
            public int DayAreaHeight
            {
                get
                {
                    return _DayAreaHeight;
                }
                set
                {
                    if (_DayAreaHeight != value)
                    {
                        _DayAreaHeight = value;
                    }
                }
            }

            [Description("설명"), Category("VELRANIA"), Browsable(true)]
            public int OneDayWidth
            {
                get
                {
                    return _OneDayWidth;
                }
                set
                {
                    if (_OneDayWidth != value)
                    {
                        _OneDayWidth = value;
                    }
                }
            }

            [Description("설명"), Category("VELRANIA"), Browsable(true)]
            public int PageSize
            {
                get
                {
                    return _PageSize;
                }
                set
                {
                    if (_PageSize != value)
                    {
                        _PageSize = value;
                    }
                }
            }
            /// <summary>
            /// Start of the ten-page block that holds the current page; pages 1 to 10 give 1, page
            /// 13 gives 11.
            /// </summary>
            [Description("설명"), Category("VELRANIA"), Browsable(true)]
            public int PagingStart
            {
                get
                {
                    return _PagingStart;
                }
            }

            [Description("설명"), Category("VELRANIA"), Browsable(true)]
            public int PagingEnd
            {
                get
                {
                    return _PagingEnd;
                }
            }

            /// <summary>
            /// Becomes true at the first day that holds at least one item. The break leaves only
            /// the inner loop, so the other records are still scanned, but the result stays true.
            /// </summary>
            [Description("어떤 데이타든 존재하는지 여부 (DayaItem데이타)"), Category("VELRANIA"), Browsable(true)]
            public bool AnyData
            {
                get
                {
                    bool isAny = false;
                    for (int i = 0; i < AllData.Count; i++)
                    {
                        for (int j = 0; j < AllData[i].Days.Length; j++)
                        {
                            if (AllData[i].Days[j].Items.Count > 0)
                            {
                                isAny = true;
                                break;
                                
                            }
                        }
                    }
                    return isAny;
                }
            }

            [Description("설명"), Category("VELRANIA"), Browsable(true)]
            public int curX
            {
                get
                {
                    return _curX;
                }
                set
                {
                    if (_curX != value)
                    {
                        _curX = value;
                    }
                }
            }

            [Description("설명"), Category("VELRANIA"), Browsable(true)]
            public DayOfWeek WeekStart
            {
                get
                {
                    return _WeekStart;
                }
                set
                {
                    if (_WeekStart != value)
                    {
                        _WeekStart = value;
                    }
                }
            }

            [Description("설명"), Category("VELRANIA"), Browsable(true)]
            public StringFormat StrFormat
            {
                get
                {
                    return _StrFormat;
                }
                set
                {
                    if (_StrFormat != value)
                    {
                        _StrFormat = value;
                    }
                }
            }

            /// <summary>
            /// Page count from CheckingSize; it is at least 1 even when AllData is empty.
            /// </summary>
            [Description("설명"), Category("VELRANIA"), Browsable(true)]
            public int TotalPage
            {
                get
                {
                    return _TotalPage;
                }
                set
                {
                    if (_TotalPage != value)
                    {
                        _TotalPage = value;
                    }
                }
            }

            /// <summary>
            /// For example, 45 records with PageSize 20 give 5 rows on page 3; DoPaint sizes the
            /// row backgrounds from this count.
            /// </summary>
            [Description("설명"), Category("VELRANIA"), Browsable(true)]
            public int CurPageDataCount
            {
                get
                {
                    return _CurPageDataCount;
                }
                set
                {
                    if (_CurPageDataCount != value)
                    {
                        _CurPageDataCount = value;
                    }
                }
            }

            [Description("설명"), Category("VELRANIA"), Browsable(true)]
            public int MaxX
            {
                get
                {
                    return _MaxX;
                }
                set
                {
                    if (_MaxX != value)
                    {
                        _MaxX = value;
                    }
                }
            }

            [Description("설명"), Category("VELRANIA"), Browsable(true)]
            public int MaxY
            {
                get
                {
                    return _MaxY;
                }
                set
                {
                    if (_MaxY != value)
                    {
                        _MaxY = value;
                    }
                }
            }

            #endregion

        #region 이벤트
        /// <summary>
        /// Raised by the attachment menu item with the record title, record number and a key built
        /// from the record key and the day.
        /// </summary>
        public event NeedUploadFormEventHandler NeedUploadForm;
        /// <summary>
        /// Raises the event only when a handler is attached.
        /// </summary>
        public void OnNeedUploadForm(NeedUploadFormEventArgs e)
        {
            if (NeedUploadForm != null) NeedUploadForm(this, e);
        }

        /// <summary>
        /// Raised by double-click and by the context menu items with a date or an etc field name, a
        /// DBWriteMode, the record and the day.
        /// </summary>
        public event CalendarGridWorkEventHandler CalendarGridWork;
        public void OnCalendarGridWork(CalendarGridWorkEventArgs e)
        {
            if (CalendarGridWork != null) CalendarGridWork(this, e);
        }
        #endregion


        /// <summary>
        /// Turns on double buffering and user painting because the whole grid is drawn by hand in
        /// Paint; without them each redraw would flicker.
        /// </summary>
        public CalendarGrid()
        {
            InitializeComponent();
            base.SetStyle(ControlStyles.DoubleBuffer, true);
            base.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            base.SetStyle(ControlStyles.UserPaint, true);
            base.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.DoubleBuffered = true;
        }

        private void CalendarGrid_Load(object sender, EventArgs e)
        {
            // The attachment item and its separator start hidden, so UseMenuUploader must be set
            // before the control loads to show them.
            if (UseMenuUploader) lbltsMenu5.Visible = tsMenu5.Visible = true;
        }

        private void CalendarGrid_Paint(object sender, PaintEventArgs e)
        {
            // Paints over the full client area using the values that the last ChangeMonth
            // computed.
            Rectangle c = this.ClientRectangle;
            Graphics g = e.Graphics;
            Var.RenderOption(e.Graphics);
            DoPaint(c, g);



        }
        /// <summary>
        /// Draws the whole grid: an optional print header, backgrounds, the header columns, the day
        /// header with its week labels, the etc headers, the data rows with merged group cells, and
        /// an optional print footer. It reads widths, MaxX/MaxY, CurPageDataCount and _StrFormat
        /// from the last ChangeMonth, so a print caller should first run ChangeMonth with the same
        /// rectangle and fonts.
        /// </summary>
        public void DoPaint(Rectangle c, Graphics g,bool isPrintMode =false, Font TitleFnt=null, string PrintTitle = "", string PrintSubTitle="", Font PrintPageStringFont=null, string PrinterCompanyName="", string MainCompany="")
        {
            int printTitleHeight = 0;
            if (isPrintMode && TitleFnt != null)
            {
                // The print title carries the year and month. Its measured height plus 6 becomes
                // printTitleHeight, and every later y coordinate is shifted down by it.
                string Title2 = PrintTitle + " ( " + this.Month.Year.ToString() + "년 " + this.Month.Month.ToString() + "월 )";
                printTitleHeight = (int)g.MeasureString(Title2, TitleFnt).Height + 6;
                StringFormat f = new StringFormat();
                f.Alignment = StringAlignment.Near;
                f.LineAlignment = StringAlignment.Center;
                g.DrawString(Title2, TitleFnt, new Pen(Color.Black).Brush, new Rectangle(c.Left, c.Top, c.Width, printTitleHeight), f);
              

                string s = "Page : " + this.Page.ToString();
                // PrintPageStringFont is measured here, so a print call that passes TitleFnt also
                // needs a page-string font. The page text width plus 20 keeps room on the right
                // for the subtitle.
                int len = (int)g.MeasureString(s, PrintPageStringFont).Width + 20;
                if(PrintSubTitle!="")
                {
                    f.Alignment = StringAlignment.Far;
                    // The subtitle is right-aligned but ends len+20 pixels before the right edge,
                    // so it does not overlap the page number.
                    g.DrawString(PrintSubTitle, TitleFnt, new Pen(Color.Black).Brush, new Rectangle(c.Left, c.Top, c.Width - len - 20, printTitleHeight), f);
                }
                f.Alignment = StringAlignment.Far;
                f.LineAlignment = StringAlignment.Far;
                g.DrawString(s, PrintPageStringFont, new SolidBrush(Color.Black),new Rectangle(c.Left, c.Top,c.Width-30, printTitleHeight-8),f);
            }
            // The one-pixel margin is the same in print and screen mode.
            int firstMargin = 1;
            if (isPrintMode) firstMargin = 1;
            // Row slice for this page; for example Page 2 with PageSize 20 covers indexes 20 to
            // 39.
            int startPageIndex = (Page - 1) * PageSize;
            int endPageIndex = Page * PageSize;

                if (isPrintMode)
                {
                    g.FillRectangle(_TitlePrintColor.Brush, c.Left, printTitleHeight + c.Top + Height_Week, MaxX - c.Left, Height_Day);
                }
                else
                {
                    // The screen header uses two colored halves; the print header above uses one
                    // flat color.
                    g.FillRectangle(_TitleBgColor1.Brush, c.Left, printTitleHeight + c.Top + Height_Week, MaxX, Height_Day / 2);
                    g.FillRectangle(_TitleBgColor2.Brush, c.Left, printTitleHeight + c.Top + Height_Week + Height_Day / 2, MaxX, Height_Day / 2);
                }


                // Backgrounds only cover the rows present on this page, so a short last page
                // leaves the area below unfilled.
                g.FillRectangle(_DayBack.Brush, c.Left, printTitleHeight + c.Top + Height_Week + Height_Day, MaxX, CurPageDataCount * ItemHeight);
                g.FillRectangle(_NoBgPen.Brush, c.Left, printTitleHeight + c.Top + Height_Week + Height_Day, NoWidth, CurPageDataCount * ItemHeight);

                // Ends at the x where the title column starts, after the number and group columns.
                int nGrpWidth = c.Left + NoWidth;
                if (_MaxGroupCnt > 0)
                {
                    curX = c.Left + NoWidth;
                    for (int i = 0; i < _MaxGroupCnt; i++)
                    {
                        try
                        {
                            // A missing pen for a group is skipped by the catch, and the width is
                            // still added so later columns keep their places.
                            g.FillRectangle(_GroupTitlePen[i].Brush, curX, printTitleHeight + c.Top + Height_Week + Height_Day, _GroupTitleWidth[i], CurPageDataCount * ItemHeight);
                        }
                        catch { }
                        curX += _GroupTitleWidth[i];
                        nGrpWidth += _GroupTitleWidth[i];
                     
                    }
                }


                g.FillRectangle(_TitleBgPen.Brush, nGrpWidth, printTitleHeight + c.Top + Height_Week + Height_Day, TitleWidth, CurPageDataCount * ItemHeight);





                curX = c.Left;
                // Leftmost vertical line, from the top of the header row down to MaxY.
                g.DrawLine(_BoderColorPen, curX, printTitleHeight + c.Top + Height_Week, curX, MaxY);

                RectangleF noRect = new RectangleF(curX, printTitleHeight + c.Top + Height_Week + firstMargin, NoWidth, Height_Day);
                g.DrawString("NO", _TitleFont, _TitleColor.Brush, noRect, _StrFormat);




                // Moves past the number column and draws its right border.
                curX = curX + NoWidth;
                g.DrawLine(_BoderColorPen, curX, printTitleHeight + c.Top + Height_Week, curX, MaxY);


                for (int i = 0; i < _MaxGroupCnt; i++)
                {
                    // A missing width falls back to 50 and a missing name falls back to a numbered
                    // default, so shorter arrays still produce _MaxGroupCnt header cells.
                    int w = 50;
                    try
                    {
                        w = _GroupTitleWidth[i];
                    }
                    catch
                    {
                    }

                    RectangleF grpRect = new RectangleF(curX, printTitleHeight + c.Top + Height_Week + firstMargin, w, Height_Day);
                    string s = "구분" + (i + 1).ToString();
                    try
                    {
                        s = _GroupTitleName[i];
                    }
                    catch
                    {
                    }

                    g.DrawString(s, _TitleFont, _TitleColor.Brush, grpRect, _StrFormat);
                    curX += w;

                    g.DrawLine(_BoderColorPen, curX, printTitleHeight + c.Top + Height_Week, curX, MaxY);
                }

                // Left edge of the title column, kept so that each row can draw its title there
                // later.
                int fxX = curX;
                RectangleF titleRect = new RectangleF(curX, printTitleHeight + c.Top + Height_Week + firstMargin, TitleWidth, Height_Day);
                g.DrawString(this._TitleName, _TitleMainFont, _TitleColor.Brush, titleRect, _StrFormat);
                curX = curX + TitleWidth;

                g.DrawLine(_BoderColorPen, curX, printTitleHeight + c.Top + Height_Week, curX, MaxY);

                // The group title label sits in the top strip, from x=0 to the right edge of the
                // title column.
                this.InitWeekLabel(this.lblTitleGrp, this._Height_Week);
                this.lblTitleGrp.Left = 0;
                this.lblTitleGrp.Width = curX;
                this.lblTitleGrp.Text = TitleGrpName;
            


            DateTime dt = this.Month;
            int weekIndex = 0;
            // The first week label always starts at the first day column.
            lblwn0.Left = curX;
            for (int i = 1; i <= this.MaxDay; i++)
            {
                RectangleF dayRect = new RectangleF(curX, printTitleHeight + c.Top + Height_Week + firstMargin, OneDayWidth, Height_Day);
                // Top and bottom halves of this day's header cell, used for weekend shading.
                RectangleF rectTop = new RectangleF(curX + firstMargin, printTitleHeight + c.Top + Height_Week, OneDayWidth, Height_Day / 2);
                RectangleF rectBot = new RectangleF(curX + firstMargin, printTitleHeight + c.Top + Height_Week + Height_Day/2, OneDayWidth, Height_Day / 2);

                // A new week starts at every WeekStart day except day 1. The open label is closed
                // at this column's left edge and the next one begins there; for a month starting
                // on Wednesday, day 5 is Sunday, so label 0 covers days 1 to 4 and label 1 starts
                // at day 5.
                if (dt.DayOfWeek == this._WeekStart && i != 1)
                {
                    Label lblw = GetWeekLabel(weekIndex);
                    this.InitWeekLabel(lblw, this._Height_Week);
                    lblw.Width = curX - lblw.Left + firstMargin;
                    weekIndex++;
                    Label lblwNn = GetWeekLabel(weekIndex);
                    lblwNn.Left = curX;

                }
                // curX moves before shading, but the shading rectangles were built from the old
                // curX, so they still cover this day; the line below then marks this day's right
                // border.
                curX += OneDayWidth;
                if (!isPrintMode)
                {
                    if (dt.DayOfWeek == DayOfWeek.Saturday)
                    {
                        
                        g.FillRectangle(_TitleBgColorA1.Brush, rectTop);
                        g.FillRectangle(_TitleBgColorA2.Brush, rectBot);
                    }
                    else if (dt.DayOfWeek == DayOfWeek.Sunday)
                    {
                        g.FillRectangle(_TitleBgColorS1.Brush, rectTop);
                        g.FillRectangle(_TitleBgColorS2.Brush, rectBot);
                    }
                }

                
                g.DrawLine(_BoderColorPen, curX, printTitleHeight + c.Top + Height_Week, curX, MaxY);
                g.DrawString(i.ToString() + DayUnit, _TitleFont, _TitleColor.Brush, dayRect, _StrFormat);
                dt = dt.AddDays(1);
            }
            // Closes the last label at the end of the day columns. When DayGridMode is off, label
            // 0 is stretched instead across all the days.
            if (this.DayGridMode)
            {
                Label lblw = GetWeekLabel(weekIndex);
                this.InitWeekLabel(lblw, this._Height_Week);
                lblw.Width = curX - lblw.Left + firstMargin;
            }
            else
            {
                Label lblw = GetWeekLabel(0);
                this.InitWeekLabel(lblw, this._Height_Week);
                lblw.Width = curX - lblw.Left + firstMargin;
            }

            // A Sunday-based month touches at most six weeks (a 31-day month starting on Saturday
            // starts weeks on days 2, 9, 16, 23 and 30), so weekIndex stays within the six labels.
            if (this.DayGridMode)
            {
                for (int i = 0; i <= weekIndex; i++)
                {
                    Label lblw = GetWeekLabel(i);
                    lblw.Visible = true;
                }
            }

            // Labels after the last week used this month are hidden; in non-day mode this also
            // hides the week labels that RefreshData did not hide.
            for (int i = weekIndex + 1; i <= 5; i++)
            {
                Label lblw = GetWeekLabel(i);
                lblw.Visible = false;
            }

            // Etc headers follow the last real day; a missing title is skipped, while the width
            // still moves curX.
            if (this._EtcWidth != null)
            {
                for (int i = 0; i < _EtcWidth.Length; i++)
                {
                    RectangleF etcRect = new RectangleF(curX, printTitleHeight + c.Top + Height_Week + firstMargin, _EtcWidth[i], Height_Day);
                    curX += _EtcWidth[i];
                    g.DrawLine(_BoderColorPen, curX, printTitleHeight + c.Top + Height_Week, curX, MaxY);
                    try
                    {
                        g.DrawString(_EtcTitle[i], _TitleFont, _TitleColor.Brush, etcRect, _StrFormat);
                    }
                    catch
                    { }
                }
            }


            // Two horizontal lines mark the top and bottom of the header row, after which tcY is
            // the top of the first data row.
            int tcY = Height_Week + c.Top + printTitleHeight;
            g.DrawLine(_BoderColorPen, c.Left, tcY, this.MaxX, tcY);
            tcY = tcY +  Height_Day ;
            g.DrawLine(_BoderColorPen, c.Left, tcY, this.MaxX, tcY);


            string[] lastGroup = null;
            int[] lastGroupCnt = null;
            if (_MaxGroupCnt > 0)
            {
                // Seeded with the first row of the page so that the first row does not end a run.
                // Each group column keeps its own current value and its run length.
                lastGroup = new string[_MaxGroupCnt];
                lastGroupCnt = new int[_MaxGroupCnt];
                if (AllData.Count > 0)
                {
                    for (int i = 0; i < lastGroup.Length; i++)
                    {
                        try
                        {
                            lastGroup[i] = AllData[startPageIndex].Group[i];
                        }
                        catch { }
                        lastGroupCnt[i] = 0;
                    }
                }
            }




            // Only ever set to true, so the final flush after the loop depends on _MaxGroupCnt
            // alone.
            bool isNotCheckdGroup = true;
            for (int K = startPageIndex; K < endPageIndex; K++)
            {
                if (K < AllData.Count)
                {
                    // The row's bottom line is drawn before its contents.
                    g.DrawLine(_BoderColorPen, c.Left, tcY + ItemHeight, this.MaxX, tcY + ItemHeight);
                    CalendarGridData data = AllData[K];
                    RectangleF rowNoRect = new RectangleF(c.Left, tcY, NoWidth, ItemHeight);
                    // The row number counts across all pages, so with PageSize 20 page 2 starts at
                    // 21.
                    g.DrawString((K + 1).ToString(), _TitleFont, _TitleColor.Brush, rowNoRect, _StrFormat);

                    RectangleF rowTitleRect = new RectangleF(fxX, tcY, TitleWidth, ItemHeight);
                    g.DrawString(data.Title, _TitleFont, _TitleColor.Brush, rowTitleRect, _StrFormat);

                    int fxGX = this._NoWidth + c.Left;



                    for (int i = 0; i < this._MaxGroupCnt; i++)
                    {
                        // When a group value changes, the finished run is drawn as one merged cell
                        // that reaches lastGroupCnt rows up from this row's top. With values A, A,
                        // B, the third row draws an A cell two rows tall and starts a new run of
                        // 1. Each group column merges on its own.
                        if (lastGroup[i] != data.Group[i])
                        {
                            RectangleF grpRect = new RectangleF(fxGX, tcY - lastGroupCnt[i] * ItemHeight, _GroupTitleWidth[i], lastGroupCnt[i] * ItemHeight);
                            g.FillRectangle(_GroupTitlePen[i].Brush, grpRect.Left + firstMargin, grpRect.Top + 1, grpRect.Width - 1, grpRect.Height - 2);

                            g.DrawString(lastGroup[i], _TitleFont, _TitleColor.Brush, grpRect, _StrFormat);
                            lastGroup[i] = data.Group[i];
                            lastGroupCnt[i] = 1;
                            isNotCheckdGroup = true;
                        }
                        else
                        {
                            lastGroupCnt[i]++;
                        }
                        fxGX = fxGX + _GroupTitleWidth[i];
                    }


                    // Day cells start right after the title column.
                    int fx = fxX + TitleWidth;
                    // X runs over days 1 to 31 and then over the etc columns. Days after _MaxDay
                    // are skipped without moving fx, so etc columns follow the last real day; with
                    // no etc columns the loop stops there. For February with 28 days and two etc
                    // columns, X 29 to 31 are skipped and X 32 and 33 use _EtcWidth[0] and [1] and
                    // Days[31] and [32].
                    for (int X = 1; X <= 31 + this.EtcFieldCount; X++)
                    {
                        int dayItemWidth = this.OneDayWidth;
                        if (X > this._MaxDay)
                        {
                            if (EtcFieldCount > 0)
                            {
                                if (X <= 31)
                                {
                                    continue;
                                }
                                else
                                    dayItemWidth = _EtcWidth[X - 32];
                            }
                            else
                                break;
                        }
                        CalendarGridDay day = null;
                        // A Days array that is too short leaves day null, and the cell is left
                        // blank.
                        try
                        {
                            day = data.Days[X - 1];
                        }
                        catch
                        {
                        }


                        {
                            // Only the first item of a day is shown, and only when its title is
                            // not empty after ExtensionString.ToTrim.
                            if (day != null && day.Items.Count > 0 && ExtensionString.ToTrim(day.Items[0].Title) != "")
                            {
                                RectangleF rcF = new RectangleF(fx, tcY, dayItemWidth, this.ItemHeight + 0.5f);

                                // Screen mode fills the cell with the item's BgColor or the
                                // default; print mode draws only the outline.
                                if (!isPrintMode)
                                {
                                    Brush b1 = this._DayBackData.Brush;
                                    if (day.Items[0].BgColor != Color.Empty)
                                        b1 = new Pen(day.Items[0].BgColor).Brush;

                                    g.FillRectangle(b1, rcF.Left + 1, rcF.Top + 1, rcF.Width - 1, rcF.Height - 2);
                                }
                                g.DrawRectangle(this._DayDataBorder, rcF.Left, rcF.Top, rcF.Width, rcF.Height);

                                // An item with an icon shows the icon instead of its title.
                                if (day.Items[0].ImgIcon == null)
                                {
                                    Brush b2 = this._ItemColor.Brush;
                                    if (day.Items[0].ForeColor != Color.Empty)
                                        b2 = new Pen(day.Items[0].ForeColor).Brush;

                                    g.DrawString(day.Items[0].Title, this._ItemFont, b2, rcF, _StrFormat);
                                }
                                else
                                {
                                    // An icon that fits is drawn centered at its own size; a
                                    // larger one is scaled into the cell.
                                    if (day.Items[0].ImgIcon.Width <= rcF.Width && day.Items[0].ImgIcon.Height <= rcF.Height)
                                    {
                                        g.DrawImage(day.Items[0].ImgIcon, rcF.Left + (rcF.Width - day.Items[0].ImgIcon.Width) / 2, rcF.Top + (rcF.Height - day.Items[0].ImgIcon.Height) / 2, day.Items[0].ImgIcon.Width, day.Items[0].ImgIcon.Height);
                                    }
                                    else
                                    {
                                        g.DrawImage(day.Items[0].ImgIcon, rcF);
                                    }

                                }






                            }
                            // fx moves for every column shown, whether the cell was drawn or not,
                            // so later cells stay aligned.
                            fx = fx + dayItemWidth;
                        }
                    }
                    tcY = tcY + ItemHeight;
                }
            }
            // Draws the last open run of each group column, ending at the bottom of the last row
            // drawn.
            if (_MaxGroupCnt > 0 & isNotCheckdGroup)
            {
                int fxGX = this._NoWidth + c.Left;

                for (int i = 0; i < this._GroupTitleName.Length; i++)
                {
                    
                    RectangleF grpRect = new RectangleF(fxGX, tcY - lastGroupCnt[i] * ItemHeight, _GroupTitleWidth[i], lastGroupCnt[i] * ItemHeight);
                    try
                    {
                        g.FillRectangle(_GroupTitlePen[i].Brush, grpRect.Left + firstMargin, grpRect.Top + 1, grpRect.Width - 1, grpRect.Height - 2);
                    }
                    catch { };
                    
                    g.DrawString(lastGroup[i], _TitleFont, _TitleColor.Brush, grpRect, _StrFormat);
                    fxGX = fxGX + _GroupTitleWidth[i];
                }
            }

            if (isPrintMode)
            {
                // The print footer puts the current date and time, preceded by MainCompany when
                // given, on the right and PrinterCompanyName on the left, in one line placed 10
                // pixels above the bottom of the page rectangle.
                string dStr = "Date : " + DateTime.Now.ToLongDateString() + " " + DateTime.Now.ToLongTimeString();
                if (MainCompany != "") dStr = MainCompany + "   " + dStr;
                StringFormat f = new StringFormat();
                f.LineAlignment = StringAlignment.Near;

                float len = g.MeasureString(dStr, PrintPageStringFont).Height;
                if (g.MeasureString(dStr, PrintPageStringFont).Height > len) len = g.MeasureString(dStr, PrintPageStringFont).Height;


                float dTop = c.Bottom - len - 10;

                RectangleF dRect = new RectangleF(c.Left, dTop, c.Width, len);
                if (PrinterCompanyName != "") 
                {
                    f.Alignment = StringAlignment.Near;
                    g.DrawString(PrinterCompanyName, PrintPageStringFont, new SolidBrush(Color.Black), dRect, f);
                }
                f.Alignment = StringAlignment.Far;
                g.DrawString(dStr, PrintPageStringFont, new SolidBrush(Color.Black), dRect, f);
                
            }

        }
        #region 라벨 컨트롤
        /// <summary>
        /// 해당 주일 라벨에 Top,Left,Width,Height 값을 설정합니다.
        /// </summary>
        /// <param name="lbl">라벨</param>
        /// <param name="_Height_Week">라벨 높이</param>
        public void InitWeekLabel(Label lbl, int _Height_Week)
        {
            lbl.Top = 0;
            lbl.Height = _Height_Week;
        }

        /// <summary>
        /// 해당 주차에대한 라벨을 가져옵니다.
        /// </summary>
        /// <param name="index">주차</param>
        /// <returns></returns>
        public Label GetWeekLabel(int index)
        {
            // Indexes outside 0 to 5 give null.
            Label lbl = null;
            if (index == 0)
            {
                lbl = lblwn0;
            }
            else if (index == 1)
            {
                lbl = lblwn1;
            }
            else if (index == 2)
            {
                lbl = lblwn2;
            }
            else if (index == 3)
            {
                lbl = lblwn3;
            }
            else if (index == 4)
            {
                lbl = lblwn4;
            }
            else if (index == 5)
            {
                lbl = lblwn5;
            }
            return lbl;
        }
        #endregion

        private void CalendarGrid_Resize(object sender, EventArgs e)
        {
            // Every size change relays out, so the column widths and, with AutoPageSize, the rows
            // per page follow the control size.
            ChangeMonth(false, this.ClientRectangle);

           

        }

        #region 그리드 속성 호출 함수
        /// <summary>
        /// 해당월이 바꼈을 경우 설정값들을 설정해줍니다.
        /// </summary>
        /// <param name="isChangeMonth">바꼈는지 여부</param>
        /// <param name="c">틀 사각형</param>

        public void ChangeMonth(bool isChangeMonth, Rectangle c, bool PrintMode = false, Font TitleFnt = null, Font PrintPageStringFont = null)
        {

            // Nothing is computed before SetTitle has run.
            if (!_SetTitled) return;
            _GroupWidth = GetGroupTitleWidth();
            this.tcWidth = 0;
            if(this._EtcWidth!=null)
            {
                for (int i = 0; i < _EtcWidth.Length; i++)
                    tcWidth = tcWidth + _EtcWidth[i];

            }
            int printTitleHeight = 0;
            int pageStringHeight = 0;

            // Print heights are measured with a throwaway Graphics that is disposed at once. The
            // print title gets the same +6 that DoPaint adds, so the row area loses exactly the
            // header height.
            if (PrintMode && TitleFnt != null)
            {
                Graphics g = this.CreateGraphics();
                printTitleHeight = (int)g.MeasureString("테스트", TitleFnt).Height + 6;
                g.Dispose();
            }
            if (PrintPageStringFont != null)
            {
                Graphics g = this.CreateGraphics();
                pageStringHeight = (int)g.MeasureString("오전AM11PAGE", PrintPageStringFont).Height;
                g.Dispose();
            }
            // Last day of the month: the first of the next month minus one day.
            this._MaxDay = this.Month.AddMonths(1).AddDays(-1).Day;
            this._DayAreaWidth = c.Width - _GroupWidth - this.TitleWidth - this._NoWidth - tcWidth - c.Left;
            // The height left for rows after the week strip, the header row, the print title and
            // the page-string line.
            this._DayAreaHeight = c.Height - this._Height_Week - this._Height_Day - c.Top - printTitleHeight - pageStringHeight;
            // Rounding up can make the days wider than the area; CheckingSize takes one pixel back
            // when that happens.
            this._OneDayWidth = (int)Math.Ceiling((decimal)((double)_DayAreaWidth / (double)_MaxDay));
            curX = 0;


            // Week labels always start on Sunday, whatever was set through WeekStart.
            _WeekStart = DayOfWeek.Sunday;
            _StrFormat = new StringFormat();
            _StrFormat.Alignment = StringAlignment.Center;
            _StrFormat.LineAlignment = StringAlignment.Center;
            _StrFormat.Trimming = StringTrimming.EllipsisCharacter;

            CheckingSize(PrintMode,c, printTitleHeight);





        }
        /// <summary>
        /// Derives the paging values, final column widths, the number of rows on this page, the
        /// grid extents, the group pens and the hit-test rectangle, all from the values ChangeMonth
        /// just set.
        /// </summary>
        private void CheckingSize(bool PrintMode, Rectangle c, int TitleHeight = 0)
        {
            if (_AutoPageSize)
            {
                // The integer division already rounds down before the cast, so 500/35 gives 14
                // rows.
                this._PageSize = (int)Math.Ceiling((decimal)(_DayAreaHeight / this._ItemHeight));
            }
            // A zero or negative count, for example from a very short control, falls back to 15
            // rows.
            if (_PageSize <= 0)
                _PageSize = 15;

            try
            {
                // For example, 45 records with 20 per page give 45/20 = 2.25, rounded up to 3
                // pages.
                this._TotalPage = (int)Math.Ceiling((decimal)((double)AllData.Count / (double)_PageSize));
            }
            catch
            {
            }
            // An empty list still counts as one page, and a page beyond the end is lowered to the
            // last page.
            if (_TotalPage == 0)
                _TotalPage = 1;
            if (this._Page > this._TotalPage) this._Page = this._TotalPage;
            int a = 10;
            // Groups pages in blocks of ten: page 13 gives floor(12/10)*10+1 = 11 to 20, and the
            // end is then lowered to TotalPage if there are fewer pages.
            this._PagingStart = (int)Math.Floor((decimal)(this.Page - 1) / (decimal)10) * a + 1;

            this._PagingEnd = this.PagingStart + a - 1;
            if (this._PagingStart > this._TotalPage) this._PagingStart = this._TotalPage;
            if (this._PagingEnd > this._TotalPage) this._PagingEnd = this._TotalPage;

            if (this._PagingStart <= 0) _PagingStart = 1;
            if (this._PagingEnd <= 0) _PagingEnd = 1;

            // Rounding up overshoots by less than one pixel per day, so one decrement is always
            // enough: 27*31 = 837 > 825 gives 26, and the area becomes 26*31 = 806.
            if (_OneDayWidth * this._MaxDay > _DayAreaWidth)
            {
                this._OneDayWidth = this._OneDayWidth - 1;
                this._DayAreaWidth = this._OneDayWidth * this._MaxDay;
            }
            if (_AutoPageSize)
            {
                if (_PageSize * this._ItemHeight > _DayAreaHeight)
                    this._PageSize = _PageSize - 1;
            }

            this._CurPageDataCount = 0;
            // Counts only indexes that exist, so the last page can hold fewer rows than PageSize.
            for (int i = (Page - 1) * _PageSize; i < Page * _PageSize; i++)
            {
                if (i < AllData.Count) this._CurPageDataCount++;
            }

            // Right edge of the grid is the sum of all column widths, using the corrected day
            // width.
            this.MaxX = c.Left + this._NoWidth + this._GroupWidth + this.TitleWidth + this._OneDayWidth * this._MaxDay + tcWidth;
            this.MaxY = c.Top + TitleHeight + this._Height_Week + this._Height_Day + this._CurPageDataCount * this._ItemHeight;
            // Print mode adds 2 pixels so the last bottom line lies inside the area.
            if (PrintMode) this.MaxY = this.MaxY + 2;

            if (_GroupTitleName != null)
            if (_GroupTitleName.Length > 0)
            {
                _GroupTitlePen = new Pen[_GroupTitleName.Length];
                for (int i = 0; i < _GroupTitleName.Length; i++)
                {
                    // The colors array is indexed by the name count; SetTitle fills it with white
                    // when no colors were given.
                    _GroupTitlePen[i] = new Pen(_GroupTitleBgColor[i]);
                
                }
            }

            // Leaves out the print title height because it is only used for hit-testing on screen.
            // Its width covers both the day and the etc columns.
            DayAreaRect = new Rectangle(c.Left + _NoWidth + _GroupWidth + TitleWidth, _Height_Week + _Height_Day + c.Top, _DayAreaWidth + tcWidth, this._CurPageDataCount * this._ItemHeight);

            // Print mode does not invalidate because the caller draws onto its own Graphics.
            if (!PrintMode)this.Invalidate();

        }
        #endregion

        #region 데이터 관련 함수
        /// <summary>
        /// 데이터를 새로고침합니다.
        /// </summary>
        public void RefreshData()
        {

            // Outside day-grid mode, only label 0 remains, as a single caption over the whole day
            // area.
            if (!DayGridMode)
            {
                Label lblw1 = this.lblwn1;
                Label lblw2 = this.lblwn2;
                Label lblw3 = this.lblwn3;
                Label lblw4 = this.lblwn4;
                Label lblw5 = this.lblwn5;
                lblw5.Visible = lblw4.Visible = lblw3.Visible = lblw2.Visible = lblw1.Visible = false;
                lblwn0.Visible = true;
                lblwn0.Text = "데이터";
            }
            else
            {

            }
            // Page counts depend on AllData.Count, so this relayout is needed after records are
            // added or removed.
            this.ChangeMonth(false, this.ClientRectangle);

        }
        #endregion


        public void SetTableAttch(DataTable dt)
        {
            // A null table keeps the previous view.
            if (dt == null) return;
            vwTableAttch = new DataView(dt);   
        }

        #region 정보 관련 함수
        /// <summary>
        /// 그룹 타이틀의 길이를 계산해서 가져옵니다
        /// </summary>
        /// <returns></returns>
        public int GetGroupTitleWidth()
        {
            int result = 0;
            // Sums the widths only when names are set too; for example widths 60 and 40 give 100.
            if(this._GroupTitleName!=null && this._GroupTitleWidth!=null)
            {
                for(int i=0;i<_GroupTitleWidth.Length; i++)
                {
                    result = result + _GroupTitleWidth[i];
                }
            }
            return result;
        }
        #endregion

        #region 컨트롤 세팅 함수

        /// <summary>
        /// 제목을 설정합니다
        /// </summary>
        /// <param name="m_TitleGrpName">제목그룹이름</param>
        /// <param name="m_TitleName">제목이름</param>
        /// <param name="m_TitleWidth">제목넓이</param>
        /// <param name="m_TitleBgColor">제목 배경색</param>
        /// <param name="m_GroupTitleName">그룹 이름</param>
        /// <param name="m_GroupTitleWidth">그룹 넓이</param>
        /// <param name="m_GroupTitleBgColor">그룹 배경색</param>
        /// <param name="m_NoWidth">No 넓이</param>
        /// <param name="m_NoBgColor">No 배경색</param>
        /// <param name="m_AutoPageSize">자동 페이지 사이즈</param>
        /// <param name="m_PageSize">페이지 갯수</param>
        /// <param name="m_DefField">디폴트 문자</param>
        /// <param name="m_ItemHeight">아이템 높이</param>
        /// <param name="m_EtcTitle">설명 제목</param>
        /// <param name="m_EtcField">설명 필드</param>
        /// <param name="m_EtcWidth">설명 넓이</param>
        public void SetTitle(string m_TitleGrpName, string m_TitleName, int m_TitleWidth = 50, Color m_TitleBgColor = new Color(), string[] m_GroupTitleName = null, int[] m_GroupTitleWidth = null, Color[] m_GroupTitleBgColor = null, int m_NoWidth = 25, Color m_NoBgColor = new Color(), bool m_AutoPageSize = false, int m_PageSize = 20, string[] m_DefField = null, int m_ItemHeight = 35, string[] m_EtcTitle = null, string[] m_EtcField = null, int[] m_EtcWidth = null)
        {
            _SetTitled = true;
            _TitleGrpName = m_TitleGrpName;
            _TitleName = m_TitleName;
            if (m_GroupTitleName != null) _GroupTitleName = m_GroupTitleName;
            if (m_GroupTitleWidth != null) _GroupTitleWidth = m_GroupTitleWidth;

            _DefField = m_DefField;
            this._TitleWidth = m_TitleWidth;
            this._PageSize = m_PageSize;
            this._AutoPageSize = m_AutoPageSize;
            this._GroupTitleBgColor = m_GroupTitleBgColor;
            this._TitleBgColor = m_TitleBgColor;
            this._NoBgColor = m_NoBgColor;
            this._ItemHeight = m_ItemHeight;

            // An empty Color from the default parameter becomes white.
            if (_TitleBgColor.IsEmpty) _TitleBgColor = Color.White;
            if (_NoBgColor.IsEmpty) _NoBgColor = Color.White;

            _TitleBgPen = new Pen(_TitleBgColor);
            _NoBgPen = new Pen(_NoBgColor);




            if (_GroupTitleName != null && _GroupTitleWidth == null)
            {
                _GroupTitleWidth = new int[_GroupTitleName.Length];
                for (int i = 0; i < _GroupTitleWidth.Length; i++)
                {
                    _GroupTitleWidth[i] = 50;
                }
            }
            if (_GroupTitleName != null && _GroupTitleBgColor == null)
            {
                _GroupTitleBgColor = new Color[_GroupTitleName.Length];
                for (int i = 0; i < _GroupTitleBgColor.Length; i++)
                {
                    _GroupTitleBgColor[i] = Color.White;
                }
            }

            // Counts groups from the names only, so the widths and colors arrays must have at
            // least as many entries.
            _MaxGroupCnt = 0;
            if (_GroupTitleName != null)
            {
                _MaxGroupCnt = _GroupTitleName.Length;
            }

            // These are stored as given, so passing null removes the etc columns.
            this._EtcTitle = m_EtcTitle;
            this._EtcField = m_EtcField;
            this._EtcWidth = m_EtcWidth;


        }
        #endregion

        #region 데이터 세팅 함수
        /// <summary>
        /// 전체 데이터를 삭제합니다.
        /// </summary>
        public void ClearAllData()
        {
            // In DayRecordMode all rows go away; in other modes the rows stay and only their day
            // items are cleared.
            if (this.DataMode == CalendarGridDataMode.DayRecordMode)
            {
                AllData = new List<CalendarGridData>();
            }
            else
            {
                ClearData();
            }

        }
        /// <summary>
        /// 전체 데이터를 삭제합니다.(DayItem의 데이터만 삭제)
        /// </summary>
        public void ClearData()
        {
            for(int i=0; i<AllData.Count; i++)
            {
                for(int j=0; j<AllData[i].Days.Length; j++)
                {
                    // Null day slots are skipped.
                    if (AllData[i].Days[j] != null)
                        AllData[i].Days[j].Items.Clear();
                }
            }
        }

        public CalendarGridData GetData(string Key)
        {
            CalendarGridData data = null;
            // Keys are compared after ExtensionString.ToTrimLower on both sides; the first match
            // wins, and the result is null when none matches.
            Key = ExtensionString.ToTrimLower(Key);
            for (int i = 0; i < AllData.Count; i++)
            {
                if (ExtensionString.ToTrimLower(AllData[i].Key) == Key)
                {
                    data = AllData[i];
                    break;
                }
            }
            return data;
        }
        public CalendarGridItem GetData(CalendarGridDay tDay, string Key)
        {
            CalendarGridItem data = null;
            // Searches one day's items with the same key comparison; null if nothing matches.
            Key = ExtensionString.ToTrimLower(Key);
            for (int i = 0; i < tDay.Items.Count; i++)
            {
                if (ExtensionString.ToTrimLower(tDay.Items[i].Key) == Key)
                {
                    data = tDay.Items[i];
                    break;
                }
            }
            return data;
        }

        /// <summary>
        /// Builds one record and appends it. A record with the same key is removed first, so
        /// re-adding a key moves that row to the end of the grid.
        /// </summary>
        public void AddData(bool isFixed, string Key, string Title, object Data, string[] Group = null,  bool DayUniqueData = true, CalendarGridDay[] Days = null, string[] DefFieldValue=null)
        {
            CalendarGridData data = new CalendarGridData();
            data.Key = Key;
            data.Title = Title;
            data.Group = Group;
            data.isFixed = isFixed;
            if (AutoMonthData != null)
            {
                // Single quotes are doubled inside the filter literal, so a key a'b becomes
                // 'a''b'. The first matching row replaces the Data argument; with no match the
                // argument is kept.
                AutoMonthData.RowFilter = this.dtGridField.Field + " = '" + (Key ?? "").Replace("'", "''") + "'";
                if (AutoMonthData.Count > 0)
                {

                    Data = AutoMonthData[0].Row;
                }
            }

            data.Data = Data;
            
            if(DefFieldValue!=null)
            {
                for (int i = 0; i < DefFieldValue.Length; i++)
                {
                    // Replaces the {title} and {key} placeholders inside the caller's array
                    // itself, so the same array passed again no longer holds them.
                    if(DefFieldValue[i].IndexOf("{title}")>=0) DefFieldValue[i] = DefFieldValue[i].Replace("{title}", Title);
                    if (DefFieldValue[i].IndexOf("{key}") >= 0) DefFieldValue[i] = DefFieldValue[i].Replace("{key}", Key);


                }
            }
            data.DefFieldValue = DefFieldValue;
            data.DayUniqueData = DayUniqueData;
            if (Days != null)
            {
                data.Days = Days;
                // Each non-null slot gets day number i+1 and a link back to its record, and its
                // items get the same day and a link to their slot, so position in the array
                // decides the day.
                for (int i = 0; i < data.Days.Length; i++)
                {
                    if (data.Days[i] != null)
                    {
                        data.Days[i].Day = i + 1;
                        data.Days[i].parent = data;
                        for (int j = 0; j < data.Days[i].Items.Count; j++)
                        {
                            data.Days[i].Items[j].parent = data.Days[i];
                            data.Days[i].Items[j].Day = i + 1;
                        }
                    }

                }
            }

            CalendarGridData tData = this.GetData(Key);
            if(tData!=null) this.AllData.Remove(tData);
            AllData.Add(data);

        }


        
        public void SetDayData(string mainKey, CalendarGridDay[] Days)
        {
            // An unknown key is ignored. Otherwise the whole Days array is replaced and renumbered
            // the same way AddData does it.
            CalendarGridData data= GetData(mainKey);

            if (data == null) return;

            if (Days != null)
            {
                data.Days = Days;
                for (int i = 0; i < data.Days.Length; i++)
                {
                    if (data.Days[i] != null)
                    {
                        data.Days[i].Day = i + 1;
                        data.Days[i].parent = data;
                        for (int j = 0; j < data.Days[i].Items.Count; j++)
                        {
                            data.Days[i].Items[j].parent = data.Days[i];
                            data.Days[i].Items[j].Day = i + 1;
                        }
                    }

                }
            }
        }
        /// <summary>
        /// Day is one-based and must lie within the record's Days array. An empty slot gets a new
        /// day, and an item with the same key is replaced by the new one, which goes to the end of
        /// the item list.
        /// </summary>
        public void AddDayData(string mainKey, int Day, CalendarGridItem item)
        {
            CalendarGridData data = GetData(mainKey);
            if (data == null) return;

            if (data.Days[Day - 1] == null) data.Days[Day - 1] = new CalendarGridDay();

            CalendarGridDay day = data.Days[Day-1];

            CalendarGridItem tItem = this.GetData(day, item.Key);
            if (tItem != null) day.Items.Remove(tItem);
            item.parent = day;
            item.Day = Day;
            day.Items.Add(item);


        }

        #endregion

        private void lblw_Paint(object sender, PaintEventArgs e)
        {
            Control lbl = (Control)sender;
            // Ends early when VisibleREAL() returns false.
            if (lbl.VisibleREAL() == false) return;
            Var.RenderOption(e.Graphics);

            string name = lbl.Name.ToLower();
            // Week labels draw their right edge inside the label and their bottom edge one pixel
            // below it. Other labels use the full client size, so their right and bottom edges
            // fall outside and only the top and left show.
            if (name.Length >= 5 && name.Substring(0, 5) == "lblwn")
            {
                e.Graphics.DrawRectangle(_BoderColorPen, 0, 0, lbl.ClientRectangle.Width - 1, lbl.ClientRectangle.Height);

            }
            else
            {
                e.Graphics.DrawRectangle(_BoderColorPen, lbl.ClientRectangle);
            }
        }

        private void CalendarGrid_MouseMove(object sender, MouseEventArgs e)
        {
            // Inside the day area the cursor turns into a hand and a tooltip is found; outside it
            // the tooltip is cleared and the default cursor comes back.
            if (e.Location.X >= DayAreaRect.Left && e.Location.X <= DayAreaRect.Right && e.Location.Y >= DayAreaRect.Top && e.Location.Y <= DayAreaRect.Bottom)
            {
                if (this.Cursor != Cursors.Hand) this.Cursor = Cursors.Hand;

                // Row and column come from the offset divided by the cell size: with ItemHeight 35
                // and OneDayWidth 26, a point 80 down and 60 across gives row 2 and column 2,
                // which is the third row on the page, day 3.
                int r = (int)Math.Floor((decimal)((double)(e.Location.Y - DayAreaRect.Top) / (double)_ItemHeight));
                int ca = (int)Math.Floor((decimal)((double)(e.Location.X - DayAreaRect.Left) / (double)_OneDayWidth));
                MouseEventArgs loc = e;
                string fName = "";
                int etType = -1;
                // Inside the etc area the day column is replaced by 31 + i, matching where DoPaint
                // reads etc cells in Days.
                if (this._EtcWidth != null && loc.Location.X >= DayAreaRect.Right - tcWidth && loc.Location.X <= DayAreaRect.Right)
                {
                    int cx = DayAreaRect.Right - tcWidth;
                    for (int i = 0; i < _EtcWidth.Length; i++)
                    {
                        if (loc.Location.X >= cx && loc.Location.X <= cx + _EtcWidth[i])
                        {
                            fName = _EtcField[i];
                            etType = i;
                            ca = 31 + i;
                            break;
                        }
                        cx += _EtcWidth[i];
                    }
                }

                CalendarGridData data = null;
                CalendarGridDay day = null;
                // Rows past the end of the list or columns past the Days array leave data or day
                // null, and the tooltip is cleared.
                try
                {
                    data = AllData[r + (Page - 1) * PageSize];
                    day = data.Days[ca];
                }
                catch { }
                if (data != null && day != null)
                {
                    if (day != null && day.Items.Count > 0)
                    {
                        string s = day.Items[0].Title;
                        // A title equal to the fixed placeholder text gives no tooltip. The
                        // description is added on a second line unless it equals its own
                        // placeholder text.
                        if (s != "제목없음")
                        {
                            if (day.Items[0].Desc != "설명없음")
                                s = s + "\r\n" + day.Items[0].Desc;
                            // The tooltip is only reset when the text changes, so moving inside
                            // one cell does not restart it.
                            if (toolTip1.GetToolTip(this) != s)
                            {
                                toolTip1.SetToolTip(this, s);
                            }
                        }
                        else
                        {
                            toolTip1.SetToolTip(this, "");
                        }
                    }
                    else
                    {
                        toolTip1.SetToolTip(this, "");
                    }
                }
                else
                {
                    toolTip1.SetToolTip(this, "");
                }



            }
            else
            {
                toolTip1.SetToolTip(this, "");
                if (this.Cursor != Cursors.Default) this.Cursor = Cursors.Default;
            }
        }

        private void CalendarGrid_MouseClick(object sender, MouseEventArgs e)
        {


        }

        private void CalendarGrid_DoubleClick(object sender, EventArgs e)
        {
            // Uses the point stored by the last MouseDown, because DoubleClick carries no
            // location.
            ClickCheck();
        }

        private void CalendarGrid_MouseDown(object sender, MouseEventArgs e)
        {
            LastMouseLocation = e;
        }


        /// <summary>
        /// Resolves the last pressed point the same way MouseMove does. An etc cell raises NEW with
        /// its field name; a day with items raises MODIFY and an empty day raises NEW, both with
        /// the date built from Month and column+1. A missing day slot raises nothing.
        /// </summary>
        public void ClickCheck()
        {
            MouseEventArgs e = LastMouseLocation;
            if (e.Location.X >= DayAreaRect.Left && e.Location.X <= DayAreaRect.Right && e.Location.Y >= DayAreaRect.Top && e.Location.Y <= DayAreaRect.Bottom)
            {

                int r = (int)Math.Floor((decimal)((double)(e.Location.Y - DayAreaRect.Top) / (double)_ItemHeight));
                int ca = (int)Math.Floor((decimal)((double)(e.Location.X - DayAreaRect.Left) / (double)_OneDayWidth));

                MouseEventArgs loc = e;
                string fName = "";
                int etType = -1;
                if (this._EtcWidth != null && loc.Location.X >= DayAreaRect.Right - tcWidth && loc.Location.X <= DayAreaRect.Right)
                {
                    int cx = DayAreaRect.Right - tcWidth;
                    for (int i = 0; i < _EtcWidth.Length; i++)
                    {
                        if (loc.Location.X >= cx && loc.Location.X <= cx + _EtcWidth[i])
                        {
                            fName = _EtcField[i];
                            etType = i;
                            ca = 31 + i;
                            break;
                        }
                        cx += _EtcWidth[i];
                    }
                }

                CalendarGridData data = null;
                CalendarGridDay day = null;
                try
                {
                    data = AllData[r + (Page - 1) * PageSize];
                    day = data.Days[ca];
                }
                catch { }


                if (data != null)
                {
                    if (etType >= 0)
                    {
                        OnCalendarGridWork(new CalendarGridWorkEventArgs(fName, sydetro.Type.DBWriteMode.NEW, data, day));
                    }
                    else
                    {
                        if (day != null)
                        {
                            DateTime S = new DateTime(Month.Year, Month.Month, ca + 1);
                            if (day.Items.Count > 0)
                            {

                                OnCalendarGridWork(new CalendarGridWorkEventArgs(S, sydetro.Type.DBWriteMode.MODIFY, data, day));
                            }
                            else
                            {
                                OnCalendarGridWork(new CalendarGridWorkEventArgs(S, sydetro.Type.DBWriteMode.NEW, data, day));
                            }

                        }
                    }
                }






            }
            else
            {

            }
        }

        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            // Enables the menu items for the point where the right button went down. The first
            // item needs a point inside the day area; the second to fourth need an etc cell or a
            // day with items; the attachment item needs a resolved day that is not an etc cell.
            MouseEventArgs loc = this.LastMouseLocation;

            bool t1 = true;
            bool t2 = false;
            bool t3 = false;
            bool t4 = false;
            bool t5 = false;
            if (loc.Location.X >= DayAreaRect.Left && loc.Location.X <= DayAreaRect.Right && loc.Location.Y >= DayAreaRect.Top && loc.Location.Y <= DayAreaRect.Bottom)
            {

                int r = (int)Math.Floor((decimal)((double)(loc.Location.Y - DayAreaRect.Top) / (double)_ItemHeight));
                int ca = (int)Math.Floor((decimal)((double)(loc.Location.X - DayAreaRect.Left) / (double)_OneDayWidth));
                string fName = "";
                int etType = -1;
                if (this._EtcWidth != null && loc.Location.X >= DayAreaRect.Right - tcWidth && loc.Location.X <= DayAreaRect.Right)
                {
                    int cx = DayAreaRect.Right - tcWidth;
                    for (int i = 0; i < _EtcWidth.Length; i++)
                    {
                        if (loc.Location.X >= cx && loc.Location.X <= cx + _EtcWidth[i])
                        {
                            fName = _EtcField[i];
                            etType = i;
                            ca = 31 + i;
                            break;
                        }
                        cx += _EtcWidth[i];
                    }
                }

                CalendarGridData data = null;
                CalendarGridDay day = null;
                try
                {
                    data = AllData[r + (Page - 1) * PageSize];
                    day = data.Days[ca];
                }
                catch { }
                if (data != null && etType >= 0)
                {
                    t2 = true;
                    t3 = true;
                    t4 = true;
                }
                else if (data != null && day != null)
                {
                    DateTime S = new DateTime(Month.Year, Month.Month, ca + 1);
                    if (day.Items.Count > 0)
                    {
                        t2 = true;
                        t3 = true;
                        t4 = true;
                    }
                    t5 = true;
                }
            }
            else
            {
                // Outside the day area every item ends up disabled.
                t1 = false;
            }
            tsMenu1.Enabled = t1;
            tsMenu2.Enabled = t2;
            tsMenu3.Enabled = t3;
            tsMenu4.Enabled = t4;
            tsMenu5.Enabled = t5;
        }
      
        /// <summary>
        /// Raises the same events as a double-click at the pressed point.
        /// </summary>
        private void tsMenu1_Click(object sender, EventArgs e)
        {
            MouseEventArgs loc = this.LastMouseLocation;

            if (loc.Location.X >= DayAreaRect.Left && loc.Location.X <= DayAreaRect.Right && loc.Location.Y >= DayAreaRect.Top && loc.Location.Y <= DayAreaRect.Bottom)
            {

                int r = (int)Math.Floor((decimal)((double)(loc.Location.Y - DayAreaRect.Top) / (double)_ItemHeight));
                int ca = (int)Math.Floor((decimal)((double)(loc.Location.X - DayAreaRect.Left) / (double)_OneDayWidth));
                string fName = "";
                int etType = -1;
                if (this._EtcWidth != null && loc.Location.X >= DayAreaRect.Right - tcWidth && loc.Location.X <= DayAreaRect.Right)
                {
                    int cx = DayAreaRect.Right - tcWidth;
                    for (int i = 0; i < _EtcWidth.Length; i++)
                    {
                        if (loc.Location.X >= cx && loc.Location.X <= cx + _EtcWidth[i])
                        {
                            fName = _EtcField[i];
                            etType = i;
                            ca = 31 + i;
                            break;
                        }
                        cx += _EtcWidth[i];
                    }
                }

                CalendarGridData data = null;
                CalendarGridDay day = null;
                try
                {
                    data = AllData[r + (Page - 1) * PageSize];
                    day = data.Days[ca];
                }
                catch { }


                if (data != null)
                {
                    if (etType >= 0)
                    {
                        OnCalendarGridWork(new CalendarGridWorkEventArgs(fName, sydetro.Type.DBWriteMode.NEW, data, day));
                    }
                    else
                    {
                        if (day != null)
                        {
                            DateTime S = new DateTime(Month.Year, Month.Month, ca + 1);
                            if (day.Items.Count > 0)
                            {

                                OnCalendarGridWork(new CalendarGridWorkEventArgs(S, sydetro.Type.DBWriteMode.MODIFY, data, day));
                            }
                            else
                            {
                                OnCalendarGridWork(new CalendarGridWorkEventArgs(S, sydetro.Type.DBWriteMode.NEW, data, day));
                            }

                        }
                    }
                }






            }
            else
            {

            }
        }

        /// <summary>
        /// Like the first item, except that an etc cell raises MODIFY.
        /// </summary>
        private void tsMenu2_Click(object sender, EventArgs e)
        {
            MouseEventArgs loc = this.LastMouseLocation;
            if (loc.Location.X >= DayAreaRect.Left && loc.Location.X <= DayAreaRect.Right && loc.Location.Y >= DayAreaRect.Top && loc.Location.Y <= DayAreaRect.Bottom)
            {

                int r = (int)Math.Floor((decimal)((double)(loc.Location.Y - DayAreaRect.Top) / (double)_ItemHeight));
                int ca = (int)Math.Floor((decimal)((double)(loc.Location.X - DayAreaRect.Left) / (double)_OneDayWidth));
                string fName = "";
                int etType = -1;
                if (this._EtcWidth != null && loc.Location.X >= DayAreaRect.Right - tcWidth && loc.Location.X <= DayAreaRect.Right)
                {
                    int cx = DayAreaRect.Right - tcWidth;
                    for (int i = 0; i < _EtcWidth.Length; i++)
                    {
                        if (loc.Location.X >= cx && loc.Location.X <= cx + _EtcWidth[i])
                        {
                            fName = _EtcField[i];
                            etType = i;
                            ca = 31 + i;
                            break;
                        }
                        cx += _EtcWidth[i];
                    }
                }

                CalendarGridData data = null;
                CalendarGridDay day = null;
                try
                {
                    data = AllData[r + (Page - 1) * PageSize];
                    day = data.Days[ca];
                }
                catch { }


                if (data != null)
                {
                    if (etType >= 0)
                    {
                        OnCalendarGridWork(new CalendarGridWorkEventArgs(fName, sydetro.Type.DBWriteMode.MODIFY, data, day));
                    }
                    else
                    {
                        if (day != null)
                        {
                            DateTime S = new DateTime(Month.Year, Month.Month, ca + 1);
                            if (day.Items.Count > 0)
                            {

                                OnCalendarGridWork(new CalendarGridWorkEventArgs(S, sydetro.Type.DBWriteMode.MODIFY, data, day));
                            }
                            else
                            {
                                OnCalendarGridWork(new CalendarGridWorkEventArgs(S, sydetro.Type.DBWriteMode.NEW, data, day));
                            }

                        }
                    }
                }






            }
            else
            {

            }
        }

        /// <summary>
        /// Raises Delete for an etc cell or for a day that has items; an empty day raises nothing.
        /// </summary>
        private void tsMenu3_Click(object sender, EventArgs e)
        {
            MouseEventArgs loc = this.LastMouseLocation;
            if (loc.Location.X >= DayAreaRect.Left && loc.Location.X <= DayAreaRect.Right && loc.Location.Y >= DayAreaRect.Top && loc.Location.Y <= DayAreaRect.Bottom)
            {

                int r = (int)Math.Floor((decimal)((double)(loc.Location.Y - DayAreaRect.Top) / (double)_ItemHeight));
                int ca = (int)Math.Floor((decimal)((double)(loc.Location.X - DayAreaRect.Left) / (double)_OneDayWidth));
                string fName = "";
                int etType = -1;
                if (this._EtcWidth != null && loc.Location.X >= DayAreaRect.Right - tcWidth && loc.Location.X <= DayAreaRect.Right)
                {
                    int cx = DayAreaRect.Right - tcWidth;
                    for (int i = 0; i < _EtcWidth.Length; i++)
                    {
                        if (loc.Location.X >= cx && loc.Location.X <= cx + _EtcWidth[i])
                        {
                            fName = _EtcField[i];
                            etType = i;
                            ca = 31 + i;
                            break;
                        }
                        cx += _EtcWidth[i];
                    }
                }

                CalendarGridData data = null;
                CalendarGridDay day = null;
                try
                {
                    data = AllData[r + (Page - 1) * PageSize];
                    day = data.Days[ca];
                }
                catch { }


                if (data != null)
                {
                    if (etType >= 0)
                    {
                        OnCalendarGridWork(new CalendarGridWorkEventArgs(fName, sydetro.Type.DBWriteMode.Delete, data, day));
                    }
                    else
                    {
                        if (day != null)
                        {
                            DateTime S = new DateTime(Month.Year, Month.Month, ca + 1);
                            if (day.Items.Count > 0)
                            {

                                OnCalendarGridWork(new CalendarGridWorkEventArgs(S, sydetro.Type.DBWriteMode.Delete, data, day));
                            }
                        }
                    }
                }






            }
            else
            {

            }
        }

        /// <summary>
        /// Raises VIEW for a day with items; an etc cell raises NEW with its field name, and an
        /// empty day raises nothing.
        /// </summary>
        private void tsMenu4_Click(object sender, EventArgs e)
        {
            MouseEventArgs loc = this.LastMouseLocation;
            if (loc.Location.X >= DayAreaRect.Left && loc.Location.X <= DayAreaRect.Right && loc.Location.Y >= DayAreaRect.Top && loc.Location.Y <= DayAreaRect.Bottom)
            {

                int r = (int)Math.Floor((decimal)((double)(loc.Location.Y - DayAreaRect.Top) / (double)_ItemHeight));
                int ca = (int)Math.Floor((decimal)((double)(loc.Location.X - DayAreaRect.Left) / (double)_OneDayWidth));
                string fName = "";
                int etType = -1;
                if (this._EtcWidth != null && loc.Location.X >= DayAreaRect.Right - tcWidth && loc.Location.X <= DayAreaRect.Right)
                {
                    int cx = DayAreaRect.Right - tcWidth;
                    for (int i = 0; i < _EtcWidth.Length; i++)
                    {
                        if (loc.Location.X >= cx && loc.Location.X <= cx + _EtcWidth[i])
                        {
                            fName = _EtcField[i];
                            etType = i;
                            ca = 31 + i;
                            break;
                        }
                        cx += _EtcWidth[i];
                    }
                }

                CalendarGridData data = null;
                CalendarGridDay day = null;
                try
                {
                    data = AllData[r + (Page - 1) * PageSize];
                    day = data.Days[ca];
                }
                catch { }


                if (data != null)
                {
                    if (etType >= 0)
                    {
                        OnCalendarGridWork(new CalendarGridWorkEventArgs(fName, sydetro.Type.DBWriteMode.NEW, data, day));
                    }
                    else
                    {
                        if (day != null)
                        {
                            DateTime S = new DateTime(Month.Year, Month.Month, ca + 1);
                            if (day.Items.Count > 0)
                            {

                                OnCalendarGridWork(new CalendarGridWorkEventArgs(S, sydetro.Type.DBWriteMode.VIEW, data, day));
                            }

                        }
                    }
                }






            }
            else
            {

            }
        }

        /// <summary>
        /// Asks the host for the attachment form of one day cell; etc cells do nothing.
        /// </summary>
        private void tsMenu5_Click(object sender, EventArgs e)
        {
            MouseEventArgs loc = this.LastMouseLocation;
            if (loc.Location.X >= DayAreaRect.Left && loc.Location.X <= DayAreaRect.Right && loc.Location.Y >= DayAreaRect.Top && loc.Location.Y <= DayAreaRect.Bottom)
            {

                int r = (int)Math.Floor((decimal)((double)(loc.Location.Y - DayAreaRect.Top) / (double)_ItemHeight));
                int ca = (int)Math.Floor((decimal)((double)(loc.Location.X - DayAreaRect.Left) / (double)_OneDayWidth));
                string fName = "";
                int etType = -1;
                if (this._EtcWidth != null && loc.Location.X >= DayAreaRect.Right - tcWidth && loc.Location.X <= DayAreaRect.Right)
                {
                    int cx = DayAreaRect.Right - tcWidth;
                    for (int i = 0; i < _EtcWidth.Length; i++)
                    {
                        if (loc.Location.X >= cx && loc.Location.X <= cx + _EtcWidth[i])
                        {
                            fName = _EtcField[i];
                            etType = i;
                            ca = 31 + i;
                            break;
                        }
                        cx += _EtcWidth[i];
                    }
                }

                CalendarGridData data = null;
                CalendarGridDay day = null;
                try
                {
                    data = AllData[r + (Page - 1) * PageSize];
                    day = data.Days[ca];
                }
                catch
                {
                }


                if (data != null)
                {
                    if (etType >= 0)
                    {
                    }
                    else
                    {
                        if (day != null)
                        {
                            DateTime s = new DateTime(Month.Year, Month.Month, ca + 1);
                            DataRow dr = null;
                            int recordNo = 0;
                            string tableDayItem = "";
                            if (data.Data != null)
                            {
                                // The record number comes from the RecordNo column of the row
                                // stored as Data, either a DataRow or the row behind a
                                // DataRowView; without Data it stays 0.
                                if (data.Data.GetType() == typeof(DataRow))
                                {
                                    dr = (DataRow)data.Data;
                                }
                                else if (data.Data.GetType() == typeof(DataRowView))
                                {

                                    dr = ((DataRowView)data.Data).Row;
                                }
                                recordNo = dr["RecordNo"].ToInteger();
                            }
                            // The key is the record key, an underscore and the day number, so
                            // record A01 on day 5 gives A01_5.
                            tableDayItem = data.Key + "_" + (ca + 1).ToString();
                            NeedUploadFormEventArgs arg = new NeedUploadFormEventArgs(data.Title, recordNo, tableDayItem);
                            this.OnNeedUploadForm(arg);
                        }
                    }
                }

            }
            else
            {

            }
        }

        #region 디자이너 코드
        private Label lblTitleGrp;
        public ToolTip toolTip1;
        public ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem tsMenu1;
        private ToolStripMenuItem tsMenu2;
        private ToolStripMenuItem tsMenu4;
        private ToolStripMenuItem tsMenu3;
        private ToolStripSeparator lbltsMenu5;
        private ToolStripMenuItem tsMenu5;
        /// <summary>
        /// Holds the tooltip and context menu so that Dispose can release them together.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Disposing the container also disposes the tooltip and the context menu created inside
        /// it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the six week labels and the group title label, all bordered by lblw_Paint, and
        /// the context menu with its items in the order 1, 2, 4, 3, separator, attachment. It wires
        /// the load, paint, mouse and resize handlers; the attachment item and its separator start
        /// hidden until Load checks UseMenuUploader.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblwn3 = new Label();
            this.lblwn5 = new Label();
            this.lblwn1 = new Label();
            this.lblwn2 = new Label();
            this.lblwn4 = new Label();
            this.lblwn0 = new Label();
            this.lblTitleGrp = new Label();
            this.toolTip1 = new ToolTip(this.components);
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.tsMenu1 = new ToolStripMenuItem();
            this.tsMenu2 = new ToolStripMenuItem();
            this.tsMenu4 = new ToolStripMenuItem();
            this.tsMenu3 = new ToolStripMenuItem();
            this.tsMenu5 = new ToolStripMenuItem();
            this.lbltsMenu5 = new ToolStripSeparator();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblwn3
            // 
            this.lblwn3.AutoEllipsis = true;
            this.lblwn3.BackColor = Color.FromArgb(227, 239, 255);
            this.lblwn3.ForeColor = SystemColors.ActiveCaption;
            this.lblwn3.Location = new Point(188, 10);
            this.lblwn3.Name = "lblwn3";
            this.lblwn3.Size = new Size(85, 17);
            this.lblwn3.TabIndex = 5;
            this.lblwn3.Text = "넷째주";
            this.lblwn3.TextAlign = ContentAlignment.TopCenter;
            this.lblwn3.UseMnemonic = false;
            this.lblwn3.Paint += new PaintEventHandler(this.lblw_Paint);
            // 
            // lblwn5
            // 
            this.lblwn5.AutoEllipsis = true;
            this.lblwn5.BackColor = Color.FromArgb(227, 239, 255);
            this.lblwn5.ForeColor = SystemColors.ActiveCaption;
            this.lblwn5.Location = new Point(292, 10);
            this.lblwn5.Name = "lblwn5";
            this.lblwn5.Size = new Size(85, 17);
            this.lblwn5.TabIndex = 6;
            this.lblwn5.Text = "여섯째주";
            this.lblwn5.TextAlign = ContentAlignment.TopCenter;
            this.lblwn5.UseMnemonic = false;
            this.lblwn5.Paint += new PaintEventHandler(this.lblw_Paint);
            // 
            // lblwn1
            // 
            this.lblwn1.AutoEllipsis = true;
            this.lblwn1.BackColor = Color.FromArgb(227, 239, 255);
            this.lblwn1.ForeColor = SystemColors.ActiveCaption;
            this.lblwn1.Location = new Point(84, 10);
            this.lblwn1.Name = "lblwn1";
            this.lblwn1.Size = new Size(85, 17);
            this.lblwn1.TabIndex = 7;
            this.lblwn1.Text = "둘째주";
            this.lblwn1.TextAlign = ContentAlignment.TopCenter;
            this.lblwn1.UseMnemonic = false;
            this.lblwn1.Paint += new PaintEventHandler(this.lblw_Paint);
            // 
            // lblwn2
            // 
            this.lblwn2.AutoEllipsis = true;
            this.lblwn2.BackColor = Color.FromArgb(227, 239, 255);
            this.lblwn2.ForeColor = SystemColors.ActiveCaption;
            this.lblwn2.Location = new Point(136, 10);
            this.lblwn2.Name = "lblwn2";
            this.lblwn2.Size = new Size(85, 17);
            this.lblwn2.TabIndex = 1;
            this.lblwn2.Text = "셋째주";
            this.lblwn2.TextAlign = ContentAlignment.TopCenter;
            this.lblwn2.UseMnemonic = false;
            this.lblwn2.Paint += new PaintEventHandler(this.lblw_Paint);
            // 
            // lblwn4
            // 
            this.lblwn4.AutoEllipsis = true;
            this.lblwn4.BackColor = Color.FromArgb(227, 239, 255);
            this.lblwn4.ForeColor = SystemColors.ActiveCaption;
            this.lblwn4.Location = new Point(240, 10);
            this.lblwn4.Name = "lblwn4";
            this.lblwn4.Size = new Size(85, 17);
            this.lblwn4.TabIndex = 2;
            this.lblwn4.Text = "다섯째주";
            this.lblwn4.TextAlign = ContentAlignment.TopCenter;
            this.lblwn4.UseMnemonic = false;
            this.lblwn4.Paint += new PaintEventHandler(this.lblw_Paint);
            // 
            // lblwn0
            // 
            this.lblwn0.AutoEllipsis = true;
            this.lblwn0.BackColor = Color.FromArgb(227, 239, 255);
            this.lblwn0.ForeColor = SystemColors.ActiveCaption;
            this.lblwn0.Location = new Point(32, 10);
            this.lblwn0.Name = "lblwn0";
            this.lblwn0.Size = new Size(85, 14);
            this.lblwn0.TabIndex = 3;
            this.lblwn0.Text = "첫째주";
            this.lblwn0.TextAlign = ContentAlignment.TopCenter;
            this.lblwn0.UseMnemonic = false;
            this.lblwn0.Paint += new PaintEventHandler(this.lblw_Paint);
            // 
            // lblTitleGrp
            // 
            this.lblTitleGrp.AutoEllipsis = true;
            this.lblTitleGrp.BackColor = SystemColors.GradientInactiveCaption;
            this.lblTitleGrp.ForeColor = SystemColors.ActiveCaption;
            this.lblTitleGrp.Location = new Point(466, 13);
            this.lblTitleGrp.Name = "lblTitleGrp";
            this.lblTitleGrp.Size = new Size(85, 14);
            this.lblTitleGrp.TabIndex = 3;
            this.lblTitleGrp.Text = "구분";
            this.lblTitleGrp.TextAlign = ContentAlignment.TopCenter;
            this.lblTitleGrp.UseMnemonic = false;
            this.lblTitleGrp.Paint += new PaintEventHandler(this.lblw_Paint);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] {
            this.tsMenu1,
            this.tsMenu2,
            this.tsMenu4,
            this.tsMenu3,
            this.lbltsMenu5,
            this.tsMenu5});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new Size(163, 142);
            this.contextMenuStrip1.Opening += new CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // tsMenu1
            // 
            this.tsMenu1.Name = "tsMenu1";
            this.tsMenu1.Size = new Size(162, 22);
            this.tsMenu1.Text = "신규 추가";
            this.tsMenu1.Click += new EventHandler(this.tsMenu1_Click);
            // 
            // tsMenu2
            // 
            this.tsMenu2.Name = "tsMenu2";
            this.tsMenu2.Size = new Size(162, 22);
            this.tsMenu2.Text = "편집";
            this.tsMenu2.Click += new EventHandler(this.tsMenu2_Click);
            // 
            // tsMenu4
            // 
            this.tsMenu4.Name = "tsMenu4";
            this.tsMenu4.Size = new Size(162, 22);
            this.tsMenu4.Text = "조회";
            this.tsMenu4.Click += new EventHandler(this.tsMenu4_Click);
            // 
            // tsMenu3
            // 
            this.tsMenu3.Name = "tsMenu3";
            this.tsMenu3.Size = new Size(162, 22);
            this.tsMenu3.Text = "삭제";
            this.tsMenu3.Click += new EventHandler(this.tsMenu3_Click);
            // 
            // tsMenu5
            // 
            this.tsMenu5.Name = "tsMenu5";
            this.tsMenu5.Size = new Size(162, 22);
            this.tsMenu5.Text = "첨부파일 관리자";
            this.tsMenu5.Visible = false;
            this.tsMenu5.Click += new EventHandler(this.tsMenu5_Click);
            // 
            // lbltsMenu5
            // 
            this.lbltsMenu5.Name = "lbltsMenu5";
            this.lbltsMenu5.Size = new Size(159, 6);
            this.lbltsMenu5.Visible = false;
            // 
            // CalendarGrid
            // 
            this.ContextMenuStrip = this.contextMenuStrip1;
            this.Controls.Add(this.lblwn3);
            this.Controls.Add(this.lblwn5);
            this.Controls.Add(this.lblwn1);
            this.Controls.Add(this.lblwn2);
            this.Controls.Add(this.lblwn4);
            this.Controls.Add(this.lblTitleGrp);
            this.Controls.Add(this.lblwn0);
            this.Font = new Font("나눔고딕", 9F);
            this.Name = "CalendarGrid";
            this.Size = new Size(739, 656);
            this.Load += new EventHandler(this.CalendarGrid_Load);
            this.Paint += new PaintEventHandler(this.CalendarGrid_Paint);
            this.DoubleClick += new EventHandler(this.CalendarGrid_DoubleClick);
            this.MouseClick += new MouseEventHandler(this.CalendarGrid_MouseClick);
            this.MouseDown += new MouseEventHandler(this.CalendarGrid_MouseDown);
            this.MouseMove += new MouseEventHandler(this.CalendarGrid_MouseMove);
            this.Resize += new EventHandler(this.CalendarGrid_Resize);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
