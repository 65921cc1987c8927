/*
 * Shows one month as a grid of day cells, with weekday headers along the top and week labels down
 * the left, and places dated items into those cells. Setting Month moves it to the first of the
 * month and calls ChangeMonth(true). That call asks CalculateCalendar for the grid's first and
 * last dates, its row and column counts and its weekday names, caches them in the Save_ fields and
 * resets every cell. A resize calls ChangeMonth(false), which reuses that cache and only moves and
 * sizes the cells, so their items survive. AddData maps each day of an item onto a cell index from
 * the same cached start date, so it places nothing until a layout has run.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using sydetro.Type;
using sydetro.DB;
using sydetro.Events;

namespace sydetro.Win.Tool.UI
{
    /// <summary>
    /// Month grid control built on PanelD. It owns up to 49 lazily created CalendarDay cells and
    /// the header, week and border labels around them.
    /// </summary>
    public class Calendar : PanelD
    {
        /// <summary>
        /// The Save_ fields cache the grid that CalculateCalendar returned at the last month
        /// change. ChangeMonth(false) lays out from them and AddData maps dates with them, so both
        /// keep working between month changes.
        /// </summary>
        private DayOfWeek Save_WeekStart;
        private DateTime Save_MonthLastDay;
        private int Save_ColCnt;
        private int Save_RowCnt;
        private String[] Save_WeekName;
        private int Save_OneCol;
        private int Save_OneRow;

        private Label lblw0;
        private Label lblw1;
        private Label lblw2;
        private Label lblw3;
        private Label lblw5;
        private Label lblw4;
        private Label lblw6;
        private Label lblLineR;
        private Label lblLineB;
        private Label lblwn0;
        private Label lblwn1;
        private Label lblwn2;
        private Label lblwn3;
        private Label lblwn4;
        private Label lblwn6;
        private Label lblwn5;
        /// <summary>
        /// Public so callers can attach tooltips to the cells or to items.
        /// </summary>
        public ToolTip toolTip1;

        

        /// <summary>
        /// 관리되는 항목의 이름입니다. ex> __ 일정
        /// </summary>
        [System.ComponentModel.Description("관리되는 항목의 이름입니다. ex> __ 일정"),
          System.ComponentModel.Category("IASM"),
          System.ComponentModel.Browsable(true)]
        public string ItemName
        {
            get { return _ItemName; }
            set { _ItemName = value; }
        }

        /// <summary>
        /// 표시할 대상 월입니다
        /// </summary>
        [System.ComponentModel.Description("표시할 대상 월입니다"),
          System.ComponentModel.Category("IASM"),
          System.ComponentModel.Browsable(true)]
        public DateTime Month
        {
            get { return _Month; }
            set {
                // The same year and month does nothing, so assigning a date within the shown month
                // neither rebuilds the grid nor clears cell data.
                if (_Month.Year == value.Year && _Month.Month == value.Month) { 
                } else {
                    // The day and time are dropped. Month is therefore always the first of a month
                    // at midnight, which ChangeMonth relies on when it marks the first day and the
                    // day before it.
                    _Month = new DateTime(value.Year, value.Month, 1);
                    ChangeMonth(true);
                }
            }
        }

        /// <summary>
        /// 모든 Border 색상입니다.
        /// </summary>
        [System.ComponentModel.Description("모든 Border 색상입니다."),
          System.ComponentModel.Category("IASM"),
          System.ComponentModel.Browsable(true)]
        public Color BorderColor
        {
            get { return _BorderColor; }
            set {
                _BorderColor = value;
                // A new pen is built because lblw_Paint draws the label borders with
                // _BoderColorPen, not with the colour itself.
                _BoderColorPen = new Pen(_BorderColor);
            }
        }
        /// <summary>
        /// Header부분의 높이(반)값 입니다.
        /// </summary>
        [System.ComponentModel.Description("Header부분의 높이(반)값 입니다."),
          System.ComponentModel.Category("IASM"),
          System.ComponentModel.Browsable(true)]
        public int TitleHeightHalf
        {
            get { return _TitleHeightHalf; }
            set { _TitleHeightHalf = value; }
        }

        /// <summary>
        /// 타이틀 부분의 폰트입니다.
        /// </summary>
        [System.ComponentModel.Description("타이틀 부분의 폰트입니다."),
          System.ComponentModel.Category("IASM"),
          System.ComponentModel.Browsable(true)]
        public Font TitleFont
        { 
            get{ return _TitleFont;} 
            set{ _TitleFont = value;}
        }
        /// <summary>
        /// 타이틀 부분의 폰트입니다.[제외시]
        /// </summary>
        [System.ComponentModel.Description("타이틀 부분의 폰트입니다.[제외시]"),
          System.ComponentModel.Category("IASM"),
          System.ComponentModel.Browsable(true)]
        public Font TitleFontNot
        {
            get { return _TitleFontNot; }
            set { _TitleFontNot = value; }
        }
        /// <summary>
        /// 타이틀 부분의 폰트입니다.[선택시]
        /// </summary>
        [System.ComponentModel.Description("타이틀 부분의 폰트입니다.[선택시]"),
          System.ComponentModel.Category("IASM"),
          System.ComponentModel.Browsable(true)]
        public Font TitleFontSel
        {
            get { return _TitleFontSel; }
            set { _TitleFontSel = value; }
        }
        /// <summary>
        /// 타이틀의 Font 색상입니다.
        /// </summary>  
        [System.ComponentModel.Description("타이틀의 Font 색상입니다."),
          System.ComponentModel.Category("IASM"),
          System.ComponentModel.Browsable(true)]
        public Color TitleColor
        {
            // These colours are stored in Pen objects only as holders; the getter and setter read
            // and write the pen's Color.
            get { return _TitleColor.Color; }
            set { _TitleColor.Color = value; }
        }
        /// <summary>
        /// 타이틀의 Font 색상입니다.[제외시]
        /// </summary> 
        [System.ComponentModel.Description("타이틀의 Font 색상입니다.[제외시]"),
          System.ComponentModel.Category("IASM"),
          System.ComponentModel.Browsable(true)]
        public Color TitleColorNot
        {
            get { return _TitleColorNot.Color; }
            set { _TitleColorNot.Color = value; }
        }
        /// <summary>
        /// 타이틀의 Font 색상입니다.[선택시]
        /// </summary> 
        [System.ComponentModel.Description("타이틀의 Font 색상입니다.[선택시]"),
          System.ComponentModel.Category("IASM"),
          System.ComponentModel.Browsable(true)]
        public Color TitleColorSel
        {
            get { return _TitleColorSel.Color; }
            set { _TitleColorSel.Color = value; }
        }

        /// <summary>
        /// 타이틀의 배경 윗부분색입니다.
        /// </summary>
        [System.ComponentModel.Description("타이틀의 배경 윗부분색입니다."),
          System.ComponentModel.Category("IASM"),
          System.ComponentModel.Browsable(true)]
        public Color TitleBgColor1
        {
            get { return _TitleBgColor1.Color; }
            set { _TitleBgColor1.Color = value; }
        }
        /// <summary>
        /// 타이틀의 배경 아래 부분색입니다.
        /// </summary>
        [System.ComponentModel.Description("타이틀의 배경 아래 부분색입니다."),
          System.ComponentModel.Category("IASM"),
          System.ComponentModel.Browsable(true)]
        public Color TitleBgColor2
        {
            get { return _TitleBgColor2.Color; }
            set { _TitleBgColor2.Color = value; }
        }
        /// <summary>
        /// 메인 부분의 색상입니다.
        /// </summary>
        [System.ComponentModel.Description("메인 부분의 색상입니다."),
          System.ComponentModel.Category("IASM"),
          System.ComponentModel.Browsable(true)]
        public Color DayBack
        {
            get { return _DayBack.Color; }
            set { _DayBack.Color = value; }
        }
        /// <summary>
        /// 메인 부분의 색상입니다.[선택시]
        /// </summary>
        [System.ComponentModel.Description("메인 부분의 색상입니다.[선택시]"),
          System.ComponentModel.Category("IASM"),
          System.ComponentModel.Browsable(true)]
        public Color DayBackSel
        {
            get { return _DayBackSel.Color; }
            set { _DayBackSel.Color = value; }
        }
        /// <summary>
        /// 메인 부분의 색상입니다.[제외시]
        /// </summary>
        [System.ComponentModel.Description("메인 부분의 색상입니다.[제외시]"),
          System.ComponentModel.Category("IASM"),
          System.ComponentModel.Browsable(true)]
        public Color DayBackNot
        {
            get { return _DayBackNot.Color; }
            set { _DayBackNot.Color = value; }
        }

        /// <summary>
        /// 표시되는 달력의 시작일 입니다.
        /// </summary>
        [System.ComponentModel.Description("표시되는 달력의 시작일 입니다."),
          System.ComponentModel.Category("IASM"),
          System.ComponentModel.Browsable(true)]
        public DateTime CalendarStart
        {
            // Before the first month change this holds the construction time, not a grid date.
            get { return Save_calStart; }
        }
        /// <summary>
        /// 표시되는 달력의 끝일 입니다.
        /// </summary>
        [System.ComponentModel.Description("표시되는 달력의 끝일 입니다."),
          System.ComponentModel.Category("IASM"),
          System.ComponentModel.Browsable(true)]
        public DateTime CalendarEnd
        {
            get { return Save_calEnd; }
        }
        /// <summary>
        /// 이번달의 마지막 일자입니다.
        /// </summary>
        [System.ComponentModel.Description("이번달의 마지막 일자입니다."),
          System.ComponentModel.Category("IASM"),
          System.ComponentModel.Browsable(true)]
        public DateTime MonthLastDay
        {
            get { return Save_MonthLastDay; }
        }

        public event CalendarItemWorkEventHandler CalendarItemWork;
        /// <summary>
        /// Raises CalendarItemWork with a freshly built argument object, and only when there is at
        /// least one subscriber.
        /// </summary>
        public void OnCalendarItemWork(DateTime SelDate, Control ctl, DBWriteMode _Mode, CalendarItem _item, CalendarItemMoreMode _CmdMode = CalendarItemMoreMode.Normal)
        {
            if (CalendarItemWork != null)
            {
                CalendarItemWorkEventArgs e = new CalendarItemWorkEventArgs(SelDate, ctl, _Mode, _item, _CmdMode);
                CalendarItemWork(this, e);
            }
        }

        public event CalendarItemDayClickEventHandler CalendarItemDayClick;
        
        /// <summary>
        /// Passes the caller's argument object through unchanged, and only when there is at least
        /// one subscriber.
        /// </summary>
        public void OnCalendarItemDayClick(CalendarItemDayClickEventArgs e)
        {
            if (CalendarItemDayClick != null)
            {
                CalendarItemDayClick(this, e);
            }
        }

        #region ==========  속성 =========

        /// <summary>
        /// 캘린더의 각 아이템입니다.
        /// </summary>
        private CalendarDay[] DayControl = new CalendarDay[49];
        /// <summary>
        /// AddData appends the same item once for every day it is placed on, so an item spanning
        /// three days appears three times.
        /// </summary>
        private List<CalendarItem> CalendarData = new List<CalendarItem>();

        /// <summary>
        /// Starts at the first of the current month, the same form the Month setter enforces.
        /// </summary>
        DateTime _Month = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);

        Color _BorderColor = Color.FromArgb(93, 140, 201);
        Pen _BoderColorPen = new Pen(Color.FromArgb(93, 140, 201));

        int _TitleHeightHalf = 9;
        Font _TitleFont = new Font("verdana", 8);
        Font _TitleFontNot = new Font("verdana", 8);
        Font _TitleFontSel = new Font("verdana", 8, FontStyle.Bold);
        Pen _TitleColor = new Pen(Color.Black);
        Pen _TitleColorNot = new Pen(Color.Gray);
        Pen _TitleColorSel = new Pen(Color.SteelBlue);
        Pen _TitleBgColor1 = new Pen(Color.FromArgb(221, 231, 244));
        Pen _TitleBgColor2 = new Pen(Color.FromArgb(203, 218, 238));

        Pen _DayBack = new Pen(Color.White);
        Pen _DayBackSel = new Pen(Color.FromArgb(230, 237, 247));
        Pen _DayBackNot = new Pen(Color.FromArgb(230, 230, 230));
        Pen _DayBackToday = new Pen(Color.Ivory);
        String _ItemName = "";

        bool LoadComplete = false;

        /// <summary>
        /// These are placeholders until ChangeMonth(true) fills them. AddData does not read them
        /// while Save_ColCnt is still zero.
        /// </summary>
        DateTime Save_calStart = DateTime.Now;
        DateTime Save_calEnd = DateTime.Now;

        /// <summary>
        /// Bottom and right edges of the laid-out cells. ChangeMonth recomputes them and uses them
        /// to position the right and bottom border lines.
        /// </summary>
        int wtMaxHeight = 0;
        int wtMaxWidth = 0;
        /// <summary>
        /// The cell currently marked selected. The mouse handlers clear its mark when another cell
        /// is picked, and a month change sets it to null.
        /// </summary>
        CalendarDay lastSelDay = null;
        #endregion ==========  속성 =========

        private System.ComponentModel.IContainer components = null;

        public Calendar()
        {
            
            InitializeComponent();
        }

        private void Calendar_Load(object sender, EventArgs e)
        {
            LoadComplete = true;

            // Runs the first layout once the control has loaded. Because Save_ColCnt is still
            // zero, ChangeMonth upgrades this call to a full month change.
            Calendar_Resize(null, null);

        }

        private void Calendar_Paint(object sender, PaintEventArgs e)
        {

        }

        private void Calendar_Resize(object sender, EventArgs e)
        {
            // A resize only repositions the cells. Their dates and items stay because
            // isChangeMonth is false.
            ChangeMonth(false);

        }
        private void Calendar_Shown(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Lays out the weekday headers, week labels and day cells for the current client size.
        /// With isChangeMonth true it also recomputes the grid dates and resets each visible cell's
        /// date, flags and data. With false it keeps the cells' content and only moves and sizes
        /// them.
        /// </summary>
        public void ChangeMonth(bool isChangeMonth)
        {
            // Nothing is cached before the first month change, so a plain relayout is upgraded to
            // a full one; the column count of zero marks that state.
            if (Save_ColCnt == 0 && isChangeMonth == false) isChangeMonth = true;

            DayOfWeek WeekStart = DayOfWeek.Sunday;

            int monthDay = (Month.AddMonths(1).AddDays(-1)).Day;
            DateTime MonthLastDay = new DateTime(Month.Year, Month.Month, monthDay);
            DateTime calStart = Month;
            DateTime calEnd = Month;

            int ColCnt = 7;
            int RowCnt = 0;
            String[] WeekName = new string[ColCnt];
            int OneCol = 0;
            int OneRow = 0;


            if (isChangeMonth)
            {

                CalendarDateInfo cDateInfo = sydetro.iasm.Convert.CalculateCalendar(Month);
    
    
                Save_WeekStart = cDateInfo.WeekStart;
                Save_MonthLastDay = cDateInfo.MonthLastDay;
                Save_calStart = cDateInfo.calStart;
                Save_calEnd = cDateInfo.calEnd;
                Save_ColCnt = cDateInfo.ColCnt;
                Save_RowCnt = cDateInfo.RowCnt;
                Save_WeekName = cDateInfo.WeekName;
                Save_OneCol = cDateInfo.OneCol;
                Save_OneRow = cDateInfo.OneRow;
            }

            // From here on only the cached values are used. A resize therefore lays out exactly
            // the grid computed at the last month change.
            WeekStart = Save_WeekStart;
            MonthLastDay = Save_MonthLastDay;
            calStart = Save_calStart;
            calEnd = Save_calEnd;
            ColCnt = Save_ColCnt;
            RowCnt = Save_RowCnt;
            WeekName = Save_WeekName;
            OneCol = Save_OneCol;
            OneRow = Save_OneRow;


            // 19 pixels on the left hold the week labels and 20 on top hold the weekday headers;
            // the cells fill the rest.
            int left = 19;
            int top = 20;
            Rectangle wkTarget = new Rectangle(left, top, this.ClientRectangle.Width - 15, this.ClientRectangle.Height - 25 - 2);
            // Each cell is one pixel narrower and shorter than an even share. For a 645×573 client
            // with 6 rows, the width is (645−15)/7−1 = 89 and the height is (573−27)/6−1 = 90.
            OneCol = wkTarget.Width / ColCnt - 1;
            OneRow = wkTarget.Height / RowCnt - 1;

            int wkLeft = left;
            // Each call returns the next header's left edge. With a column width of 89 the headers
            // start at 19, 108, 197 and so on, and wkLeft ends at 19+7×89 = 642.
            wkLeft = ControlWeekName(lblw0, WeekName[0], wkLeft, OneCol, top);
            wkLeft = ControlWeekName(lblw1, WeekName[1], wkLeft, OneCol, top);
            wkLeft = ControlWeekName(lblw2, WeekName[2], wkLeft, OneCol, top);
            wkLeft = ControlWeekName(lblw3, WeekName[3], wkLeft, OneCol, top);
            wkLeft = ControlWeekName(lblw4, WeekName[4], wkLeft, OneCol, top);
            wkLeft = ControlWeekName(lblw5, WeekName[5], wkLeft, OneCol, top);
            wkLeft = ControlWeekName(lblw6, WeekName[6], wkLeft, OneCol, top);

            // Week labels five to seven are shown only when the grid has that many rows. Labels
            // one to four are always left visible.
            if(RowCnt < 5) { 
                lblwn4.Visible = false;
            } else {
                lblwn4.Visible = true;
            }

            if (RowCnt < 6)
            {
                lblwn5.Visible = false;
            }
            else
            {
                lblwn5.Visible = true;
            }

            if (RowCnt < 7)
            {
                lblwn6.Visible = false;
            }
            else
            {
                lblwn6.Visible = true;
            }

            if(isChangeMonth)
            {
                lastSelDay = null;
            }

            wtMaxWidth = 0;
            wtMaxHeight = 0;

            DateTime wtDt = calStart;
            // weDt is the day before the month starts and weDt2 the day after it ends. Together
            // with the first and last day they are the four cells marked with ShowMonth.
            DateTime weDt = Month.AddDays(-1);
            DateTime weDt2 = MonthLastDay.AddDays(1);
            // wtDt walks the grid one day per cell, row by row from calStart. On a relayout it
            // still advances but is not assigned, because cell dates change only on a month
            // change.
            for (int cnt = 1; cnt <= RowCnt; ++cnt)
            {
                Label lWeek = null;
                if (cnt == 1) { lWeek = lblwn0; }
                else if (cnt == 2) { lWeek = lblwn1; }
                else if (cnt == 3) { lWeek = lblwn2; }
                else if (cnt == 4) { lWeek = lblwn3; }
                else if (cnt == 5) { lWeek = lblwn4; }
                else if (cnt == 6) { lWeek = lblwn5; }
                else if (cnt == 7) { lWeek = lblwn6; }

                lWeek.Left = 0;
                lWeek.Width = left;
                // Each week label sits below its row's title band, which is TitleHeightHalf×2
                // high. With 9 and a row height of 90, the second label starts at 20+90+19 = 129
                // and is 72 high.
                lWeek.Top = top + (cnt - 1) * OneRow + TitleHeightHalf * 2 + 1;
                lWeek.Height = OneRow - TitleHeightHalf * 2;

                for(int col = 1;col <= ColCnt; ++col)
                {
                    // Cells are stored row-major with ColCnt per row. For example, column 3 of row
                    // 2 gives 2+7 = 9. The 49-slot array therefore fits at most 7 rows of 7.
                    int idx = col - 1 + (cnt - 1) * ColCnt;
                    // A cell is created the first time its slot is needed and then reused. The
                    // fonts and colours are copied only here, so changing those Calendar
                    // properties later does not reach cells that already exist.
                    if(DayControl[idx] == null)
                    {
                        DayControl[idx] = new CalendarDay();
                        DayControl[idx].opener = this;
                        // Both the cell and its inner PanWork panel get a right-button handler, so
                        // a press on either one selects the cell.
                        base.Controls.Add(DayControl[idx]);
                        DayControl[idx].Click += new System.EventHandler(this.Calendar_Click);
                        DayControl[idx].MouseClick += new MouseEventHandler(this.Calendar_MouseClick);
                        DayControl[idx].MouseDown +=  new MouseEventHandler(this.Calendar_MouseDown);
                        DayControl[idx].PanWork.MouseDown +=  new MouseEventHandler(this.PanWork_MouseDown);

                        DayControl[idx].TitleFont = TitleFont;
                        DayControl[idx].TitleFontNot = TitleFontNot;
                        DayControl[idx].TitleFontSel = TitleFontSel;
                        DayControl[idx].TitleColor = TitleColor;
                        DayControl[idx].TitleColorNot = TitleColorNot;
                        DayControl[idx].TitleColorSel = TitleColorSel;
                        DayControl[idx].TitleBgColor1 = TitleBgColor1;
                        DayControl[idx].TitleBgColor2 = TitleBgColor2;
                        DayControl[idx].DayBack = DayBack;
                        DayControl[idx].DayBackSel = DayBackSel;
                        DayControl[idx].DayBackNot = DayBackNot;
                        
                    }
                    DayControl[idx].TitleHeightHalf = TitleHeightHalf;
                    DayControl[idx].Visible = true;
                    DayControl[idx].ColNo = col;
                    DayControl[idx].RowNo = cnt;
                    // Only a month change rewrites a cell's date and flags and clears its items. A
                    // relayout leaves them as they were.
                    if(isChangeMonth)
                    {
                        DayControl[idx].ClearData();
                        DayControl[idx].MonthDay = wtDt;
                        DayControl[idx].Name = "Day" + col.ToString() + "_" + cnt.ToString();
                        // Compares the month only, not the year. A leading or trailing cell is
                        // marked outside the month when its month number differs from the shown
                        // one.
                        if (wtDt.Month == Month.Month)
                        {
                            DayControl[idx].isCurrentMonth = true;
                        }
                        else
                        {
                            DayControl[idx].isCurrentMonth = false;
                        }

                        DayControl[idx].isSelected = false;
                        // ShowMonth is set on the first and last day of the month and on the days
                        // just outside them, by matching month and day. In a 31-day month starting
                        // on a Wednesday, that covers the Tuesday before, day 1, day 31 and the
                        // day after.
                        if(Month.Month == wtDt.Month && Month.Day == wtDt.Day
                            || MonthLastDay.Month == wtDt.Month && MonthLastDay.Day == wtDt.Day
                            || weDt.Month == wtDt.Month && weDt.Day == wtDt.Day
                            || weDt2.Month == wtDt.Month && weDt2.Day == wtDt.Day
                            )
                        {
                            DayControl[idx].ShowMonth = true;
                        }
                        else
                        {
                            DayControl[idx].ShowMonth = false;
                        }
                    }


                    DayControl[idx].Left = wkTarget.Left + (col - 1) * OneCol;
                    DayControl[idx].Top = wkTarget.Top + (cnt - 1) * OneRow;
                    DayControl[idx].Width = OneCol;
                    DayControl[idx].Height = OneRow;
                    
                    // The cell's back colour is the border colour. Presumably the cell's own
                    // drawing leaves a margin showing it as grid lines.
                    DayControl[idx].BackColor = this.BorderColor;

                    // Cells are visited in order, so after the loop this is the bottom of the last
                    // row. Width takes the maximum right edge.
                    wtMaxHeight = DayControl[idx].Top + DayControl[idx].Height;
                    if (DayControl[idx].Left + DayControl[idx].Width > wtMaxWidth)
                        wtMaxWidth = DayControl[idx].Left + DayControl[idx].Width;

                    wtDt = wtDt.AddDays(1);
                    
                }
            }

            // Slots beyond the current grid, such as the sixth row after moving to a five-row
            // month, are hidden. On a month change their items are also dropped.
            for (int i = RowCnt * ColCnt; i < DayControl.Length; i++)
            {
                if (DayControl[i] != null)
                {
                    DayControl[i].Visible = false;
                    if (isChangeMonth) DayControl[i].ClearData();
                }
            }

            lblLineR.BackColor = this._BorderColor;
            // A one-pixel vertical line at the cells' right edge, from the top of the control down
            // to the last row. Child index 0 puts it in front of the cells.
            lblLineR.Left = wtMaxWidth;
            lblLineR.Width = 1;
            lblLineR.Top = 0;
            lblLineR.Height = wtMaxHeight;
            base.Controls.SetChildIndex(lblLineR, 0);

            lblLineB.BackColor = this._BorderColor;
            lblLineB.Left = left;
            // A one-pixel horizontal line under the last row, spanning the header width computed
            // above: 642−19 = 623 in the earlier example.
            lblLineB.Width = wkLeft - lblLineB.Left;
            lblLineB.Top = wtMaxHeight;
            lblLineB.Height = 1;
            base.Controls.SetChildIndex(lblLineB, 0);
        }

        /// <summary>
        /// A right-button press selects the cell before any context menu handling, so the cell
        /// under the pointer is the selected one. The previous selection is cleared only when it is
        /// a different cell.
        /// </summary>
        private void Calendar_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                CalendarDay cday = (CalendarDay)sender;

                cday.isSelected = true;
                if (lastSelDay != null && cday != lastSelDay)
                {
                    lastSelDay.isSelected = false;
                }
                lastSelDay = cday;
            }
        }
        private void PanWork_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                Panel panel = (Panel)sender;

                // The sender is the PanWork panel, so the owning cell is reached through its
                // parent. This relies on PanWork being a direct child of a CalendarDay.
                CalendarDay cday = (CalendarDay)panel.Parent;

                cday.isSelected = true;
                if (lastSelDay != null && cday != lastSelDay)
                {
                    lastSelDay.isSelected = false;
                }
                lastSelDay = cday;
            }
        }

        private void Calendar_MouseClick(object sender, MouseEventArgs e)
        {
            // Same selection rule as the right-button handlers, but it runs on every mouse click
            // on a cell.
            CalendarDay cday = (CalendarDay)sender;

            cday.isSelected = true;
            
            if (lastSelDay != null && cday != lastSelDay)
            {
                lastSelDay.isSelected = false;
            }
            lastSelDay = cday;
        }
        private void Calendar_Click(object sender, EventArgs e)
        {
            CalendarDay cday = (CalendarDay)sender;

            cday.isSelected = true;
            
            if (lastSelDay != null && cday != lastSelDay)
            {
                lastSelDay.isSelected = false;
            }
            lastSelDay = cday;
        }

        /// <summary>
        /// Places one weekday header in the top band, with the given width and height, and returns
        /// the left edge for the next header so the calls can be chained.
        /// </summary>
        public int ControlWeekName(Label ctl, String Text, int tLeft, int OneColWidth, int hweekHeight)
        {
            ctl.Text = Text;
            ctl.Top = 0;
            ctl.Left = tLeft;
            ctl.Width = OneColWidth;
            ctl.Height = hweekHeight;
            return tLeft + OneColWidth;
        }

        private void lblw_Paint(object sender, PaintEventArgs e)
        {
            Control ctl = (Control)sender;

            // Sets up rendering on the label's Graphics before the border is drawn; RenderOption's
            // effects are defined elsewhere.
            Var.RenderOption(e.Graphics, RenderTypes.FontAngleOn);

            String NameCmp = ctl.Name.ToLower();
            // Week-number labels, identified by the lblwn name prefix, draw their rectangle one
            // pixel shorter so the bottom edge lands inside the label. Header labels use the full
            // client rectangle, whose right and bottom edges fall one pixel outside and are
            // clipped.
            if (NameCmp.Length >= 5 && NameCmp.Substring(0, 5) == "lblwn")
            { 
                e.Graphics.DrawRectangle(_BoderColorPen, 0, 0, ctl.ClientRectangle.Width, ctl.ClientRectangle.Height - 1);
            }
            else
            {
                e.Graphics.DrawRectangle(_BoderColorPen, ctl.ClientRectangle);
            }
        }

        /// <summary>
        /// Empties the item list and every created cell, hidden ones included. The grid dates and
        /// layout are kept, so AddData can be called right afterwards.
        /// </summary>
        public void ClearData()
        {
            CalendarData.Clear();
            for(int i = 0; i < DayControl.Length; i ++)
            {
                if(DayControl[i] != null)
                {
                    DayControl[i].ClearData();
                }
            }
        }

        /// <summary>
        /// Places one item on every grid cell from the start day through the end day. Empty colours
        /// default to white background and black text.
        /// </summary>
        public void AddData(DateTime Date, DateTime EndDate, string Key, string Title, string Desc, Image ImgIcon, bool ShowText, object Data, bool CanChangeDate, bool isManual, bool canEdit = true, bool showContextMenu = true, Color btnBackColor = default, Color btnForeColor = default, object TagData = null)
        {
            if (btnBackColor.IsEmpty)
                btnBackColor = Color.White;

            if (btnForeColor.IsEmpty)
                btnForeColor = Color.Black;

            CalendarItem item = new CalendarItem();
            item.Date = Date;
            item.EndDate = EndDate;
            item.Key = Key;
            item.Title = Title;
            item.Desc = Desc;
            item.Data = Data;
            item.Btn = null;
            item.Pcx = null;
            item.ImgIcon = ImgIcon;
            item.ShowText = ShowText;
            item.isManual = isManual;
            item.CanChangeDate = CanChangeDate;
            item.CanEdit = canEdit;
            item.btnBackColor = btnBackColor;
            item.btnForeColor = btnForeColor;
            item.ShowContextMenu = showContextMenu;
            item.TagData = TagData;

            DayOfWeek WeekStart = Save_WeekStart;
            DateTime MonthLastDay = Save_MonthLastDay;
            DateTime calStart = Save_calStart;
            DateTime calEnd = Save_calEnd;
            
            int ColCnt = Save_ColCnt;
            int RowCnt = Save_RowCnt;
            String[] WeekName = Save_WeekName;
            int OneCol = Save_OneCol;
            int OneRow = Save_OneRow;

            // A zero column count means no month layout has run yet, so there is no grid to map
            // dates onto and the item is dropped.
            if (ColCnt == 0) return;

            // Only the calendar date is kept for the start cell, so an item starting at 15:00
            // begins in that day's cell.
            DateTime targetDate = new DateTime(Date.Year, Date.Month, Date.Day);
            DateTime targetEndDate = new DateTime(EndDate.Year, EndDate.Month, EndDate.Day);

            // If the start day lies before the visible grid, placement starts at the first
            // visible cell. Items that begin before the grid therefore still appear from its
            // top-left cell. Items that begin after the grid are not placed.
            if (calEnd.Subtract(targetDate).TotalSeconds < 0) return;
            if (targetDate.Subtract(calStart).TotalSeconds < 0)
            {
                targetDate = new DateTime(calStart.Year, calStart.Month, calStart.Day);
            }


            for(;;) { 
                // day is the one-based position in the grid counted from calStart. li and ri split
                // it into a row offset and a remainder. For example, day 3 gives idx 2, day 7
                // gives li=1 and ri=0 and so idx 6, and day 8 gives idx 7.
                int day = (int)(Math.Floor(targetDate.Subtract(calStart).TotalDays)) + 1;//얻고자 하는 날자 : targetDate
                int li = (int)(Math.Floor((decimal)(day / ColCnt)));
                int ri = (int)(Math.Floor((decimal)(day % ColCnt)));
                int idx = ri - 1 + li * ColCnt;
                try
                {
                    // A date past the last cell produces an out-of-range or empty slot. The
                    // exception ends placement there, so an item running past the grid fills only
                    // its visible days.
                    DayControl[idx].AddData(item);
                }
                catch
                {
                    return;
                }

                CalendarData.Add(item);
                targetDate = targetDate.AddDays(1);
                // The loop stops against the untruncated end time. An item from the 10th at 09:00
                // to the 12th at 08:00 is placed on the 10th, 11th and 12th. An end before the
                // start still places the first day once.
                if (EndDate.Subtract(targetDate).TotalMinutes < 0) break;
            }
        }

        /// <summary>
        /// Disposes the designer's component container, which owns toolTip1, then lets the base
        /// class dispose the child controls.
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
        /// Creates the header, week and border labels with their initial styles and sizes. It wires
        /// the label paint handler and the control's Load, Shown, Paint and Resize events.
        /// ChangeMonth later overwrites every label position and size set here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblw0 = new System.Windows.Forms.Label();
            this.lblw1 = new System.Windows.Forms.Label();
            this.lblw2 = new System.Windows.Forms.Label();
            this.lblw3 = new System.Windows.Forms.Label();
            this.lblw5 = new System.Windows.Forms.Label();
            this.lblw4 = new System.Windows.Forms.Label();
            this.lblw6 = new System.Windows.Forms.Label();
            this.lblLineR = new System.Windows.Forms.Label();
            this.lblLineB = new System.Windows.Forms.Label();
            this.lblwn0 = new System.Windows.Forms.Label();
            this.lblwn1 = new System.Windows.Forms.Label();
            this.lblwn2 = new System.Windows.Forms.Label();
            this.lblwn3 = new System.Windows.Forms.Label();
            this.lblwn4 = new System.Windows.Forms.Label();
            this.lblwn6 = new System.Windows.Forms.Label();
            this.lblwn5 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // lblw0
            // 
            this.lblw0.BackColor = System.Drawing.Color.FromArgb(227, 239, 255);
            this.lblw0.Font = new System.Drawing.Font("나눔고딕", 9F, System.Drawing.FontStyle.Bold);
            this.lblw0.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lblw0.Location = new System.Drawing.Point(18, 9);
            this.lblw0.Name = "lblw0";
            this.lblw0.Size = new System.Drawing.Size(38, 12);
            this.lblw0.TabIndex = 0;
            this.lblw0.Text = "label1";
            this.lblw0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblw0.Paint += new System.Windows.Forms.PaintEventHandler(this.lblw_Paint);
            // 
            // lblw1
            // 
            this.lblw1.BackColor = System.Drawing.Color.FromArgb(227, 239, 255);
            this.lblw1.Font = new System.Drawing.Font("나눔고딕", 9F, System.Drawing.FontStyle.Bold);
            this.lblw1.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lblw1.Location = new System.Drawing.Point(83, 9);
            this.lblw1.Name = "lblw1";
            this.lblw1.Size = new System.Drawing.Size(38, 12);
            this.lblw1.TabIndex = 0;
            this.lblw1.Text = "label1";
            this.lblw1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblw1.Paint += new System.Windows.Forms.PaintEventHandler(this.lblw_Paint);
            // 
            // lblw2
            // 
            this.lblw2.BackColor = System.Drawing.Color.FromArgb(227, 239, 255);
            this.lblw2.Font = new System.Drawing.Font("나눔고딕", 9F, System.Drawing.FontStyle.Bold);
            this.lblw2.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lblw2.Location = new System.Drawing.Point(143, 9);
            this.lblw2.Name = "lblw2";
            this.lblw2.Size = new System.Drawing.Size(38, 12);
            this.lblw2.TabIndex = 0;
            this.lblw2.Text = "label1";
            this.lblw2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblw2.Paint += new System.Windows.Forms.PaintEventHandler(this.lblw_Paint);
            // 
            // lblw3
            // 
            this.lblw3.BackColor = System.Drawing.Color.FromArgb(227, 239, 255);
            this.lblw3.Font = new System.Drawing.Font("나눔고딕", 9F, System.Drawing.FontStyle.Bold);
            this.lblw3.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lblw3.Location = new System.Drawing.Point(208, 9);
            this.lblw3.Name = "lblw3";
            this.lblw3.Size = new System.Drawing.Size(38, 12);
            this.lblw3.TabIndex = 0;
            this.lblw3.Text = "label1";
            this.lblw3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblw3.Paint += new System.Windows.Forms.PaintEventHandler(this.lblw_Paint);
            // 
            // lblw5
            // 
            this.lblw5.BackColor = System.Drawing.Color.FromArgb(227, 239, 255);
            this.lblw5.Font = new System.Drawing.Font("나눔고딕", 9F, System.Drawing.FontStyle.Bold);
            this.lblw5.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lblw5.Location = new System.Drawing.Point(328, 9);
            this.lblw5.Name = "lblw5";
            this.lblw5.Size = new System.Drawing.Size(38, 12);
            this.lblw5.TabIndex = 0;
            this.lblw5.Text = "label1";
            this.lblw5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblw5.Paint += new System.Windows.Forms.PaintEventHandler(this.lblw_Paint);
            // 
            // lblw4
            // 
            this.lblw4.BackColor = System.Drawing.Color.FromArgb(227, 239, 255);
            this.lblw4.Font = new System.Drawing.Font("나눔고딕", 9F, System.Drawing.FontStyle.Bold);
            this.lblw4.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lblw4.Location = new System.Drawing.Point(268, 9);
            this.lblw4.Name = "lblw4";
            this.lblw4.Size = new System.Drawing.Size(38, 12);
            this.lblw4.TabIndex = 0;
            this.lblw4.Text = "label1";
            this.lblw4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblw4.Paint += new System.Windows.Forms.PaintEventHandler(this.lblw_Paint);
            // 
            // lblw6
            // 
            this.lblw6.BackColor = System.Drawing.Color.FromArgb(227, 239, 255);
            this.lblw6.Font = new System.Drawing.Font("나눔고딕", 9F, System.Drawing.FontStyle.Bold);
            this.lblw6.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lblw6.Location = new System.Drawing.Point(393, 9);
            this.lblw6.Name = "lblw6";
            this.lblw6.Size = new System.Drawing.Size(38, 12);
            this.lblw6.TabIndex = 0;
            this.lblw6.Text = "label1";
            this.lblw6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblw6.Paint += new System.Windows.Forms.PaintEventHandler(this.lblw_Paint);
            // 
            // lblLineR
            // 
            this.lblLineR.Font = new System.Drawing.Font("나눔고딕", 9F, System.Drawing.FontStyle.Bold);
            this.lblLineR.Location = new System.Drawing.Point(473, 9);
            this.lblLineR.Name = "lblLineR";
            this.lblLineR.Size = new System.Drawing.Size(38, 12);
            this.lblLineR.TabIndex = 1;
            // 
            // lblLineB
            // 
            this.lblLineB.Location = new System.Drawing.Point(517, 9);
            this.lblLineB.Name = "lblLineB";
            this.lblLineB.Size = new System.Drawing.Size(38, 12);
            this.lblLineB.TabIndex = 1;
            // 
            // lblwn0
            // 
            this.lblwn0.BackColor = System.Drawing.Color.FromArgb(227, 239, 255);
            this.lblwn0.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lblwn0.Location = new System.Drawing.Point(575, 11);
            this.lblwn0.Name = "lblwn0";
            this.lblwn0.Size = new System.Drawing.Size(38, 12);
            this.lblwn0.TabIndex = 0;
            this.lblwn0.Text = "첫\r\n째\r\n주";
            this.lblwn0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblwn0.Paint += new System.Windows.Forms.PaintEventHandler(this.lblw_Paint);
            // 
            // lblwn1
            // 
            this.lblwn1.BackColor = System.Drawing.Color.FromArgb(227, 239, 255);
            this.lblwn1.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lblwn1.Location = new System.Drawing.Point(575, 107);
            this.lblwn1.Name = "lblwn1";
            this.lblwn1.Size = new System.Drawing.Size(38, 12);
            this.lblwn1.TabIndex = 0;
            this.lblwn1.Text = "둘\r\n째\r\n주";
            this.lblwn1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblwn1.Paint += new System.Windows.Forms.PaintEventHandler(this.lblw_Paint);
            // 
            // lblwn2
            // 
            this.lblwn2.BackColor = System.Drawing.Color.FromArgb(227, 239, 255);
            this.lblwn2.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lblwn2.Location = new System.Drawing.Point(575, 133);
            this.lblwn2.Name = "lblwn2";
            this.lblwn2.Size = new System.Drawing.Size(38, 12);
            this.lblwn2.TabIndex = 0;
            this.lblwn2.Text = "셋\r\n째\r\n주";
            this.lblwn2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblwn2.Paint += new System.Windows.Forms.PaintEventHandler(this.lblw_Paint);
            // 
            // lblwn3
            // 
            this.lblwn3.BackColor = System.Drawing.Color.FromArgb(227, 239, 255);
            this.lblwn3.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lblwn3.Location = new System.Drawing.Point(575, 159);
            this.lblwn3.Name = "lblwn3";
            this.lblwn3.Size = new System.Drawing.Size(38, 12);
            this.lblwn3.TabIndex = 0;
            this.lblwn3.Text = "넷\r\n째\r\n주";
            this.lblwn3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblwn3.Paint += new System.Windows.Forms.PaintEventHandler(this.lblw_Paint);
            // 
            // lblwn4
            // 
            this.lblwn4.BackColor = System.Drawing.Color.FromArgb(227, 239, 255);
            this.lblwn4.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lblwn4.Location = new System.Drawing.Point(575, 186);
            this.lblwn4.Name = "lblwn4";
            this.lblwn4.Size = new System.Drawing.Size(38, 12);
            this.lblwn4.TabIndex = 0;
            this.lblwn4.Text = "다\r\n섯\r\n째\r\n주";
            this.lblwn4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblwn4.Paint += new System.Windows.Forms.PaintEventHandler(this.lblw_Paint);
            // 
            // lblwn6
            // 
            this.lblwn6.BackColor = System.Drawing.Color.FromArgb(227, 239, 255);
            this.lblwn6.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lblwn6.Location = new System.Drawing.Point(575, 238);
            this.lblwn6.Name = "lblwn6";
            this.lblwn6.Size = new System.Drawing.Size(38, 12);
            this.lblwn6.TabIndex = 0;
            this.lblwn6.Text = "label1";
            this.lblwn6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblwn6.Paint += new System.Windows.Forms.PaintEventHandler(this.lblw_Paint);
            // 
            // lblwn5
            // 
            this.lblwn5.BackColor = System.Drawing.Color.FromArgb(227, 239, 255);
            this.lblwn5.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lblwn5.Location = new System.Drawing.Point(575, 212);
            this.lblwn5.Name = "lblwn5";
            this.lblwn5.Size = new System.Drawing.Size(38, 12);
            this.lblwn5.TabIndex = 0;
            this.lblwn5.Text = "여\r\n섯\r\n째\r\n주";
            this.lblwn5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblwn5.Paint += new System.Windows.Forms.PaintEventHandler(this.lblw_Paint);
            // 
            // Calendar
            // 
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.lblLineB);
            this.Controls.Add(this.lblLineR);
            this.Controls.Add(this.lblw6);
            this.Controls.Add(this.lblw3);
            this.Controls.Add(this.lblw4);
            this.Controls.Add(this.lblw5);
            this.Controls.Add(this.lblw1);
            this.Controls.Add(this.lblw2);
            this.Controls.Add(this.lblwn3);
            this.Controls.Add(this.lblwn5);
            this.Controls.Add(this.lblwn1);
            this.Controls.Add(this.lblwn6);
            this.Controls.Add(this.lblwn2);
            this.Controls.Add(this.lblwn4);
            this.Controls.Add(this.lblwn0);
            this.Controls.Add(this.lblw0);
            this.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.Size = new System.Drawing.Size(645, 573);
            this.Load += new System.EventHandler(this.Calendar_Load);
            this.Shown += new System.EventHandler(this.Calendar_Shown);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.Calendar_Paint);
            this.Resize += new System.EventHandler(this.Calendar_Resize);
            this.ResumeLayout(false);

        }

    }
}
