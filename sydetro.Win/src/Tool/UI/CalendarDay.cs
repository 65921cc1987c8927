/*
 * Represents one day cell of a month calendar: it paints a two-band header with the day number
 * (and optionally the month), and hosts one control per calendar item in the PanWork body. AddData
 * turns each CalendarItem into a flat Button, or into an image Label when the item has an icon.
 * ResizeCheck then stacks or flows those controls and shows the "more" label when some do not fit.
 * Clicks, double-clicks and context-menu choices are forwarded to the parent Calendar held in
 * opener. The right mouse-down handlers record which control was hit, and the menu Opening and
 * Click handlers read that record. opener must be set before Load, because Load, AddData and the
 * tooltips use it.
 */
using System.ComponentModel;
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Collections.Generic;
using sydetro.Type;
using sydetro.Events;
using sydetro.Win.Forms;
using sydetro.Win.Tool;

namespace sydetro.Win.Tool.UI
{
    /// <summary>
    /// CalendarDay에 대한 요약 설명입니다.
    /// </summary>
    public class CalendarDay : PanelD
    {
        /// <summary>
        /// Lies inside PanWork, is tagged "more", and is skipped by every layout loop through that
        /// tag. It is shown only when ResizeCheck hid at least one item; clicking it opens the full
        /// list for the day.
        /// </summary>
        private Label lblMore;
        /// <summary>
        /// The five menu items are add (tsMenu1), edit (tsMenu2), delete (tsMenu3), view (tsMenu4)
        /// and date change (tsMenu5). Load prefixes their text with opener.ItemName, and
        /// contextMenuStrip1_Opening decides which are enabled.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem tsMenu1;
        private System.Windows.Forms.ToolStripMenuItem tsMenu2;
        private System.Windows.Forms.ToolStripMenuItem tsMenu3;
        private System.Windows.Forms.ToolStripMenuItem tsMenu4;
        /// <summary>
        /// Assigned as the ContextMenuStrip of both this control and PanWork, so a right-click on
        /// the header or the body opens the same menu.
        /// </summary>
        public System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        /// <summary>
        /// The body area below the header. It holds lblMore and one control per item, and its
        /// BackColor is the day-state colour chosen in CheckChange.
        /// </summary>
        public System.Windows.Forms.Panel PanWork;
        private System.Windows.Forms.ToolStripMenuItem tsMenu5;

        /// <summary>
        /// RowNo and ColNo are plain stored values; nothing in this class reads them.
        /// </summary>
        private int _RowNo = 0;
        [Description("해당 컨트롤의 Row No 입니다"), Category("IASM"), Browsable(true)]
        public int RowNo
        {
            get { return _RowNo; }
            set { _RowNo = value; }
        }
        private int _ColNo = 0;
        [Description("해당 컨트롤의 Col No 입니다"), Category("IASM"), Browsable(true)]
        public int ColNo
        {
            get { return _ColNo; }
            set { _ColNo = value; }
        }


        /// <summary>
        /// Defaults to the current date and time. CheckChange compares it with isSameDay rather
        /// than by equality, so the time part does not matter there.
        /// </summary>
        private DateTime _MonthDay = DateTime.Now;
        /// <summary>
        /// Half the header height. The header is drawn as two bands of THeight pixels each, so the
        /// default 9 gives an 18-pixel header and puts PanWork at Top 1 + 18 + 1 = 20, matching the
        /// designer location.
        /// </summary>
        int THeight = 9;
        [Description("타이틀의 높이 반값입니다."), Category("IASM"), Browsable(true)]
        public int TitleHeightHalf
        {
            get { return THeight; }
            // CheckChange both re-lays out PanWork, whose Top depends on THeight, and repaints the
            // header.
            set { if (THeight != value) { THeight = value; CheckChange(); } }
        }
        [Description("해당 컨트롤이 표시해야 하는 일자 입니다."), Category("IASM"), Browsable(true)]
        public DateTime MonthDay
        {
            get { return _MonthDay; }
            // A new date can change whether this is today, so the body colour is recomputed
            // through CheckChange.
            set { if (_MonthDay != value) { _MonthDay = value; CheckChange(); } }
        }
        [Description("달을 보여줄지 여부입니다."), Category("IASM"), Browsable(true)]
        public bool ShowMonth
        {
            get { return _ShowMonth; }
            // ShowMonth only changes the header text, so only the header strip is invalidated.
            set { if (_ShowMonth != value) { _ShowMonth = value; RefreshHeader(); } }
        }
        [Description("일자가 현제월에 해당하는지 여부 입니다."), Category("IASM"), Browsable(true)]
        /// <summary>
        /// 일자가 현제월에 해당하는지 여부
        /// </summary>
        public bool isCurrentMonth
        {
            get { return _isCurrentMonth; }
            // Affects both the body colour and the header font and colour, so the full CheckChange
            // runs.
            set { if (_isCurrentMonth != value) { _isCurrentMonth = value; CheckChange(); } }
        }
        [Description("선택되었는지 여부 입니다."), Category("IASM"), Browsable(true)]
        public bool isSelected
        {
            get { return _isSelected; }
            set { if (_isSelected != value) { _isSelected = value; CheckChange(); } }
        }

        [Description("타이틀 부분의 폰트입니다."), Category("IASM"), Browsable(true)]
        public Font TitleFont
        {
            get { return _TitleFont; }
            // Unlike the bool setters, the font and colour setters refresh even when the same
            // value is assigned.
            set { _TitleFont = value; RefreshHeader(); }
        }
        [Description("타이틀 부분의 폰트입니다.[제외시]"), Category("IASM"), Browsable(true)]
        public Font TitleFontNot
        {
            get { return _TitleFontNot; }
            set { _TitleFontNot = value; RefreshHeader(); }
        }
        [Description("타이틀 부분의 폰트입니다.[선택시]"), Category("IASM"), Browsable(true)]
        public Font TitleFontSel
        {
            get { return _TitleFontSel; }
            set { _TitleFontSel = value; RefreshHeader(); }
        }

        [Description("타이틀의 Font 색상입니다."), Category("IASM"), Browsable(true)]
        public Color TitleColor
        {
            // Colours are held in Pen objects. The property gets and sets Pen.Color, and
            // CalendarDay_Paint fills with the pen's Brush.
            get { return _TitleColor.Color; }
            set { _TitleColor.Color = value; RefreshHeader(); }
        }
        [Description("타이틀의 Font 색상입니다.[제외시]"), Category("IASM"), Browsable(true)]
        public Color TitleColorNot
        {
            get { return _TitleColorNot.Color; }
            set { _TitleColorNot.Color = value; RefreshHeader(); }
        }
        [Description("타이틀의 Font 색상입니다.[선택시]"), Category("IASM"), Browsable(true)]
        public Color TitleColorSel
        {
            get { return _TitleColorSel.Color; }
            set { _TitleColorSel.Color = value; RefreshHeader(); }
        }

        [Description("타이틀의 배경 윗부분색입니다."), Category("IASM"), Browsable(true)]
        public Color TitleBgColor1
        {
            get { return _TitleBgColor1.Color; }
            set { _TitleBgColor1.Color = value; RefreshHeader(); }
        }
        [Description("타이틀의 배경 아래 부분색입니다."), Category("IASM"), Browsable(true)]
        public Color TitleBgColor2
        {
            get { return _TitleBgColor2.Color; }
            set { _TitleBgColor2.Color = value; RefreshHeader(); }
        }
        [Description("메인 부분의 색상입니다."), Category("IASM"), Browsable(true)]
        public Color DayBack
        {
            get { return _DayBack.Color; }
            // Body colours are applied to PanWork.BackColor by CheckChange, so a change shows at
            // once if it matches the current day state.
            set { _DayBack.Color = value; CheckChange(); }
        }
        [Description("오늘일때 메인 부분의 색상입니다."), Category("IASM"), Browsable(true)]
        public Color DayBackToday
        {
            get { return _DayBackToday.Color; }
            set { _DayBackToday.Color = value; CheckChange(); }
        }
        [Description("메인 부분의 색상입니다.[선택시]"), Category("IASM"), Browsable(true)]
        public Color DayBackSel
        {
            get { return _DayBackSel.Color; }
            set { _DayBackSel.Color = value; CheckChange(); }
        }
        [Description("메인 부분의 색상입니다.[제외시]"), Category("IASM"), Browsable(true)]
        public Color DayBackNot
        {
            get { return _DayBackNot.Color; }
            set { _DayBackNot.Color = value; CheckChange(); }
        }


        #region Data관련
        /// <summary>
        /// Items already added to this day. AddData uses the list only to reject duplicate keys,
        /// and ClearData empties it.
        /// </summary>
        List<sydetro.Type.CalendarItem> CalendarData = new List<sydetro.Type.CalendarItem>();
        /// <summary>
        /// Pixel gap used as the margin and as the spacing between item controls, in both layout
        /// modes.
        /// </summary>
        public int BtnSpace = 5;
        /// <summary>
        /// Chooses the layout mode in ResizeCheck. Each AddData overwrites it according to whether
        /// that item has an icon, so the last added item decides the mode.
        /// </summary>
        public bool isDataIcon = false;
        /// <summary>
        /// Widest icon seen since the last ClearData. ResizeCheck adds it to the measured text
        /// width of labels that show text.
        /// </summary>
        public int MaxImageWidthData = 0;
        /// <summary>
        /// 표시창이 작아 숨겨진 부분이 있는지 여부
        /// </summary>
        bool HaveHideItem = false;
        #endregion
        /// <summary>
        /// 상위 Container
        /// </summary>
        public Calendar opener = null;

        /// <summary>
        /// 선택되었는지 여부
        /// </summary>
        bool _isSelected = false;
        /// <summary>
        /// 일자가 현제월에 해당하는지 여부
        /// </summary>
        bool _isCurrentMonth = false;
        /// <summary>
        /// 달을 보여줄지 여부
        /// </summary>
        bool _ShowMonth = false;

        /// <summary>
        /// 버튼부분의 폰트
        /// </summary>
        Font _ButtonFont = new Font("verdana", 8);
        /// <summary>
        /// 타이틀 부분의 폰트
        /// </summary>
        Font _TitleFont = new Font("verdana", 8);
        /// <summary>
        /// 타이틀 부분의 폰트[제외시]
        /// </summary>
        Font _TitleFontNot = new Font("verdana", 8);
        /// <summary>
        /// 타이틀 부분의 폰트[선택시]
        /// </summary>
        Font _TitleFontSel = new Font("verdana", 8, FontStyle.Bold);

        /// <summary>
        /// 타이틀의 Font 색상
        /// </summary>
        Pen _TitleColor = new Pen(Color.Black);
        /// <summary>
        /// 타이틀의 Font 색상[제외시]
        /// </summary>
        Pen _TitleColorNot = new Pen(Color.Gray);
        /// <summary>
        /// 타이틀의 Font 색상[선택시]
        /// </summary>
        Pen _TitleColorSel = new Pen(Color.SteelBlue);

        /// <summary>
        /// 타이틀의 배경 윗부분색
        /// </summary>
        Pen _TitleBgColor1 = new Pen(Color.FromArgb(221, 231, 244));
        /// <summary>
        /// 타이틀의 배경 아래 부분색
        /// </summary>
        Pen _TitleBgColor2 = new Pen(Color.FromArgb(203, 218, 238));

        /// <summary>
        /// 메인 부분의 색상
        /// </summary>
        Pen _DayBack = new Pen(Color.White);
        /// <summary>
        /// 메인 부분의 색상[선택시]
        /// </summary>
        Pen _DayBackSel = new Pen(Color.FromArgb(230, 237, 247));
        /// <summary>
        /// 메인 부분의 색상[제외시]
        /// </summary>
        Pen _DayBackNot = new Pen(Color.FromArgb(230, 230, 230));
        /// <summary>
        /// 메인 부분의 색상
        /// </summary>
        Pen _DayBackToday = new Pen(Color.Ivory);

        #region Form Control
        //아이템의 위치를 정하기 전에 Body의 크기가 먼저 조정되어 문제가 되므 Load시 크기조정을 다시한다.
        bool isLoadComplete = false;
        #endregion
        #region Context Menu
        /// <summary>
        /// clickedCtrl is the item control hit by the last right mouse-down, or null when the click
        /// was elsewhere. LastClickisPanWork is true only for an item hit; the menu handlers rely
        /// on both.
        /// </summary>
        Control clickedCtrl = null;
        bool LastClickisPanWork = false;
        MouseEventArgs LastClickArgs = null;
        #endregion
        /// <summary>
        /// Owns contextMenuStrip1 and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public CalendarDay()
        {
            // The designer setup creates PanWork, the menu and lblMore. The item layout waits
            // until Load sets isLoadComplete.
            InitializeComponent();
        }

        private void CalendarDay_Load(object sender, EventArgs e)
        {
            // opener is dereferenced here, so it must be assigned before the control loads.
            tsMenu1.Text = opener.ItemName + " 추가";
            tsMenu2.Text = opener.ItemName + " 편집";
            tsMenu3.Text = opener.ItemName + " 삭제";
            tsMenu4.Text = opener.ItemName + " 조회";			
            tsMenu5.Text = opener.ItemName + " 일자변경";

            // Resize events before this point are ignored. A layout run here puts items placed
            // before load into their final positions.
            isLoadComplete = true;
            CalendarDay_Resize(null, null);
        }

        private void CalendarDay_Resize(object sender, System.EventArgs e)
        {
            // Before Load the item positions are not yet valid, so the body is not resized.
            if (!isLoadComplete) return;
            Rectangle r = ClientRectangle;

            PanWork.Left = 1;
            // PanWork sits one pixel below the 2 × THeight header. For example, with a 158×197
            // control and THeight 9, PanWork gets Top 20, Width 157 and Height 177.
            PanWork.Top = 1 + THeight * 2 + 1;
            PanWork.Width = r.Width - 1;
            PanWork.Height = r.Height - PanWork.Top;

            // lblMore is placed at PanWork's bottom-right with a 3-pixel margin. With PanWork at
            // 157×177 and the designer's 36×14 label, that is Top 160 and Left 118.
            lblMore.Top = PanWork.Height - lblMore.Height - 3;
            lblMore.Left = PanWork.Width - lblMore.Width - 3;

            // Passes this cell's own panel and settings. HaveHideItem comes back through ref, and
            // lblMore's visibility is set inside.
            ResizeCheck(PanWork, ref HaveHideItem, isDataIcon, BtnSpace, MaxImageWidthData, lblMore);
        }
        private void CalendarDay_Shown(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// CalendarItem의 크기및 위치를 조정한다.
        /// </summary>
        /// <param name="m_pWork">부모Panel</param>
        /// <param name="m_HaveHideItem">숨겨진 컨트롤 Visible</param>
        /// <param name="m_isDataIcon">이미지 Menu 든 아니면 글자</param>
        /// <param name="m_BtnSpace">컨트롤간의 간격</param>
        /// <param name="m_MaxImageWidthData">이미지중 최대폭</param>
        /// <param name="m_lblMore">more visible</param>
        public void ResizeCheck(Panel m_pWork, ref bool m_HaveHideItem, bool m_isDataIcon, int m_BtnSpace, int m_MaxImageWidthData, Label m_lblMore)
        {
            // An empty panel is left as it is, including the visibility of m_lblMore. The method
            // takes its panel and label as parameters, so it can lay out a panel other than
            // PanWork.
            if (m_pWork.Controls.Count > 0)
            {
                int Maxheight = m_pWork.Height;
                // Reserves room for the more label: its height plus 6. For example, 177 − 14 − 6 =
                // 157 usable pixels.
                if (m_lblMore != null) Maxheight = m_pWork.Height - m_lblMore.Height - 6;
                m_HaveHideItem = false;
                // Text mode stacks the item controls as full-width rows.
                if (!m_isDataIcon)
                {
                    int y = m_BtnSpace;
                    for (int i = 0; i < m_pWork.Controls.Count; i++)
                    {
                        Control ctrl = m_pWork.Controls[i];
                        // Item controls carry their CalendarItem in Tag, and lblMore carries
                        // "more"; only lblMore is skipped.
                        if (ctrl.Tag.ToString() == "more") continue;
                        ctrl.Top = y;
                        // Keeps the width symmetric around the control's Left. With Left 5 in a
                        // 157-wide panel, the width is 147.
                        ctrl.Width = m_pWork.Width - ctrl.Left * 2;
                        // Rows advance by height plus 2. With 22-pixel buttons and BtnSpace 5,
                        // tops are 5, 29, 53 and so on.
                        y += ctrl.Height + 2;
                        // A row whose bottom passes Maxheight is hidden. Every later row starts
                        // below it, so those are hidden too.
                        if (ctrl.Top + ctrl.Height > Maxheight)
                        {
                            m_HaveHideItem = true;
                            ctrl.Visible = false;
                        }
                        else
                        {
                            ctrl.Visible = true;
                        }
                    }
                }
                else
                {
                    // Icon mode flows controls left to right with wrapping, in three passes. The
                    // first counts lines and sizes the text labels, the second records each line's
                    // tallest control, and the third places the controls.
                    Graphics gg = this.CreateGraphics();

                    #region 행라인수 계산
                    int LineHeight = 0;
                    int Width = m_BtnSpace;
                    int y1 = m_BtnSpace;
                    int LineCount = 1;
                    for (int i = 0; i < m_pWork.Controls.Count; i++)
                    {
                        Control ctrl = m_pWork.Controls[i];
                        if (ctrl.Tag.ToString() == "more") continue;
                        if (ctrl.GetType() == typeof(Label))
                        {
                            Label lbl = (Label)ctrl;
                            // AddData gives icon-only labels MiddleLeft text alignment and the
                            // icon's width. Those keep their width, while labels showing text are
                            // resized.
                            if (lbl.TextAlign == System.Drawing.ContentAlignment.MiddleLeft)
                            {
                            }
                            else
                            {
                                SizeF ss = gg.MeasureString(ctrl.Text, ctrl.Font);
                                // Width is the widest icon, plus 8, plus the text width. For
                                // example, a 16-pixel icon and text measured at 40.3 give 16 + 8 +
                                // 40 = 64.
                                ctrl.Width = m_MaxImageWidthData + 8 + (int)ss.Width;
                            }
                        }
                        // Width is the x where the next control would start. With client width
                        // 157, BtnSpace 5 and 64-wide controls, the first ends Width at 74 and the
                        // second at 143. The third needs 143 + 64 = 207 > 157, so it wraps to a
                        // new line.
                        if (Width + ctrl.Width > m_pWork.ClientRectangle.Width)
                        {
                            Width = m_BtnSpace;
                            y1 += LineHeight + m_BtnSpace;
                            LineCount++;
                            LineHeight = 0;
                        }

                        // Tracks the tallest control on the current line, and Width then moves
                        // past this control plus the gap.
                        if (ctrl.Height > LineHeight) LineHeight = ctrl.Height;
                        Width += ctrl.Width + m_BtnSpace;
                    }
                    #endregion
                    // The Graphics was needed only for MeasureString in the first pass.
                    gg.Dispose();
                    #region 행라인수만큼 배열을 만들어 각 행의 최대폭을 구함
                    LineHeight = 0;
                    Width = m_BtnSpace;
                    y1 = m_BtnSpace;
                    // Sized from the first pass. Widths do not change after it, so this pass makes
                    // the same wrap decisions and LineCount is reused as the line index.
                    int[] lineMaxHeight = new int[LineCount];
                    LineCount = 0;
                    for (int i = 0; i < m_pWork.Controls.Count; i++)
                    {
                        Control ctrl = m_pWork.Controls[i];
                        if (ctrl.Tag.ToString() == "more") continue;
                        if (Width + ctrl.Width > m_pWork.ClientRectangle.Width)
                        {
                            Width = m_BtnSpace;
                            y1 += LineHeight + m_BtnSpace;
                            lineMaxHeight[LineCount] = LineHeight;
                            LineHeight = 0;
                            LineCount++;
                        }
                        if (ctrl.Height > LineHeight) LineHeight = ctrl.Height;
                        Width += ctrl.Width + m_BtnSpace;
                    }
                    // The last line never triggers a wrap, so its height is stored after the loop.
                    lineMaxHeight[LineCount] = LineHeight;
                    #endregion
                    LineCount = 0;
                    Width = m_BtnSpace;
                    y1 = m_BtnSpace;
                    for (int i = 0; i < m_pWork.Controls.Count; i++)
                    {
                        Control ctrl = m_pWork.Controls[i];
                        if (ctrl.Tag.ToString() == "more") continue;
                        if (Width + ctrl.Width > m_pWork.ClientRectangle.Width)
                        {
                            Width = m_BtnSpace;
                            // Moves down by the finished line's tallest height plus the gap.
                            y1 += lineMaxHeight[LineCount] + m_BtnSpace;
                            LineCount++;
                        }
                        ctrl.Left = Width;
                        ctrl.Top = y1;
                        // Every control on a line is stretched to that line's tallest height, so
                        // icons on one line share a top and a bottom.
                        ctrl.Height = lineMaxHeight[LineCount];
                        Width += ctrl.Width + m_BtnSpace;
                        // Same overflow rule as text mode; hidden controls are still positioned,
                        // so later layout runs can reveal them.
                        if (ctrl.Top + ctrl.Height > Maxheight)
                        {
                            m_HaveHideItem = true;
                            ctrl.Visible = false;
                        }
                        else
                        {
                            ctrl.Visible = true;
                        }
                    }
                }

                // The more label shows exactly when this run hid at least one item.
                if (m_lblMore != null) m_lblMore.Visible = m_HaveHideItem;
            }
        }

        /// <summary>
        /// 데이타 추가
        /// </summary>
        /// <param name="data"></param>
        public void AddData(CalendarItem data)
        {
            // Keys are compared case-insensitively. A second item whose key matches an existing
            // one only in letter case is ignored, and the first item stays.
            bool isFind = false;
            string SrcKey = data.Key.ToLower();
            for (int i = 0; i < CalendarData.Count; i++)
            {
                if (CalendarData[i].Key.ToLower() == SrcKey)
                {
                    isFind = true;
                    break;
                }
            }
            if (isFind) return;

            // Items without an icon become flat Buttons; items with one become clickable Labels
            // showing the image.
            if (data.ImgIcon == null)
            {
                this.isDataIcon = false;
                data.Btn = new Button();
                data.Btn.AutoEllipsis = false;
                data.Btn.Click += new EventHandler(Btn_Click);
                data.Btn.Enter += new System.EventHandler(this.Btn_Enter);
                data.Btn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Btn_MouseDown);

                data.Btn.BackColor = data.btnBackColor;
                data.Btn.ForeColor = data.btnForeColor;
                data.Btn.FlatStyle = FlatStyle.Flat;
                data.Btn.FlatAppearance.BorderColor = Color.Silver;
                // Hover and press colours reuse the header's two band colours.
                data.Btn.FlatAppearance.MouseOverBackColor = TitleBgColor1;
                data.Btn.FlatAppearance.MouseDownBackColor = TitleBgColor2;

                data.Btn.TabStop = false;
                data.Btn.Font = _ButtonFont;
                data.Btn.Left = BtnSpace;
                data.Btn.Height = 22;
                data.Btn.Text = data.Title;
                data.Btn.Width = PanWork.Width - data.Btn.Left * 2;
                // An initial position from the count of panel controls (including lblMore). The
                // ResizeCheck call at the end of this method replaces it.
                data.Btn.Top = BtnSpace + PanWork.Controls.Count * (data.Btn.Height - 1);
                // The Tag links the control back to its item for the click and menu handlers.
                // ResizeCheck also relies on every item control having a non-null Tag.
                data.Btn.Tag = data;

                // Tooltips live on the parent Calendar's toolTip1, so ClearData removes them
                // through the same object.
                opener.toolTip1.SetToolTip(data.Btn, data.Title + "\n" + data.Desc);

                PanWork.Controls.Add(data.Btn);
            }
            else
            {
                // Tracks the widest icon for the text-label width formula in ResizeCheck.
                if (data.ImgIcon.Width > MaxImageWidthData) MaxImageWidthData = data.ImgIcon.Width;
                this.isDataIcon = true;
                data.Pcx = new Label();
                data.Pcx.Font = _ButtonFont;
                data.Pcx.Cursor = Cursors.Hand;
                data.Pcx.Click += new EventHandler(Pcx_Click);
                data.Pcx.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Pcx_MouseDown);
                data.Pcx.BackColor = Color.Transparent;
                data.Pcx.Image = data.ImgIcon;

                if (data.ShowText)
                {
                    data.Pcx.ImageAlign = ContentAlignment.MiddleLeft;
                    // MiddleRight marks a label that shows text, which ResizeCheck resizes to fit
                    // the icon and the measured text.
                    data.Pcx.TextAlign = ContentAlignment.MiddleRight;
                    data.Pcx.Text = data.Title;
                    opener.toolTip1.SetToolTip(data.Pcx, data.Desc);
                }
                else
                {
                    // MiddleLeft marks an icon-only label. ResizeCheck leaves its width at the
                    // icon width set next.
                    data.Pcx.TextAlign = ContentAlignment.MiddleLeft;
                    data.Pcx.Width = data.ImgIcon.Width;
                    // When title and description are equal, the text is shown once in the tooltip
                    // instead of twice.
                    if (data.Title == data.Desc)
                    {
                        opener.toolTip1.SetToolTip(data.Pcx, data.Desc);
                    }
                    else
                    {
                        opener.toolTip1.SetToolTip(data.Pcx, data.Title + "\n" + data.Desc);
                    }
                }

                data.Pcx.Height = data.ImgIcon.Height;
                data.Pcx.Tag = data;
                PanWork.Controls.Add(data.Pcx);
            }
            CalendarData.Add(data);
            // Re-lays out immediately, so the new control joins the flow and the more label is
            // updated.
            CalendarDay_Resize(null, null);
        }
        private void Btn_Enter(object sender, System.EventArgs e)
        {
            // Hands focus back to the button's parent as soon as a button gains it. Any exception
            // from that is swallowed.
            Control ctrl = (Control)sender;
            try
            {
                ctrl.Parent.Focus();
            }
            catch { }
        }

        /// <summary>
        /// Removes every item control while keeping lblMore, and resets the icon width used for
        /// text labels.
        /// </summary>
        public void ClearData()
        {
            MaxImageWidthData = 0;
            lblMore.Visible = false;
            for (int i = 0; i < PanWork.Controls.Count; i++)
            {
                Control ctrl = PanWork.Controls[i];
                // lblMore, tagged "more", is the only control kept in the panel.
                if (ctrl.Tag != null && ctrl.Tag.ToString() == "more")
                {
                }
                else
                {
                    PanWork.Controls.RemoveAt(i);
                    opener.toolTip1.SetToolTip(ctrl, null);
                    ctrl.Dispose();
                    // RemoveAt shifts later controls down one index, so the index is stepped back
                    // to avoid skipping the next control.
                    i--;
                }
            }
            // The removed controls are disposed here, and isDataIcon keeps its last value
            // until the next AddData.
            CalendarData.Clear();
        }

        public void RefreshHeader()
        {
            // Repaints only the header strip: x 1, y 1, the client width minus 2, and 2 × THeight
            // pixels high.
            Invalidate(new Rectangle(1, 1, ClientRectangle.Width - 2, this.THeight * 2));
        }

        /// <summary>
        /// Picks the body colour by priority: selected, then today, then the current month, then
        /// any other day. A selected day that is also today gets DayBackSel. BackColor is assigned
        /// only when it differs.
        /// </summary>
        public void CheckChange()
        {
            if (isSelected)
            {
                if (PanWork.BackColor != _DayBackSel.Color) PanWork.BackColor = _DayBackSel.Color;
            }
            else
            {
                if (this.MonthDay.isSameDay(DateTime.Now))
                {
                    if (PanWork.BackColor != _DayBackToday.Color) PanWork.BackColor = _DayBackToday.Color;
                }
                else
                {
                    if (this.isCurrentMonth)
                    {
                        if (PanWork.BackColor != _DayBack.Color) PanWork.BackColor = _DayBack.Color;
                    }
                    else
                    {
                        if (PanWork.BackColor != _DayBackNot.Color) PanWork.BackColor = _DayBackNot.Color;
                    }
                }
            }
            // Re-lays out PanWork and repaints the header, since the header font and colour depend
            // on the same state flags.
            CalendarDay_Resize(null, null);
            RefreshHeader();
        }

        private void CalendarDay_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            Rectangle rc = ClientRectangle;
            if (e == null) return;
            // Applies the shared rendering options from sydetro.Type.Var before drawing.
            sydetro.Type.Var.RenderOption(e.Graphics, RenderTypes.DPP);

            // Two flat bands of THeight pixels each, stacked to form the header.
            e.Graphics.FillRectangle(_TitleBgColor1.Brush, new Rectangle(new Point(1, 1), new Size(rc.Width - 1, THeight)));
            e.Graphics.FillRectangle(_TitleBgColor2.Brush, new Rectangle(new Point(1, 1 + THeight), new Size(rc.Width - 1, THeight)));

            // Header style: selected days use the Sel font and colour, other days in the current
            // month use the normal ones, and the remaining days use Not. Today has no header style
            // of its own.
            Font fnt = this.TitleFontSel;
            Brush c = this._TitleColorSel.Brush;
            if (!this.isSelected)
            {
                if (this.isCurrentMonth)
                {
                    fnt = this.TitleFont;
                    c = this._TitleColor.Brush;
                }
                else
                {
                    fnt = this.TitleFontNot;
                    c = this._TitleColorNot.Brush;
                }
            }
            // The text is the day followed by "일", or with ShowMonth the month is prefixed. For
            // example, March 5 becomes "3월5일".
            string drawtxt = MonthDay.Day.ToString() + "일";
            if (ShowMonth)
            {
                drawtxt = MonthDay.Month.ToString() + "월" + MonthDay.Day.ToString() + "일";
            }
            SizeF ssz = e.Graphics.MeasureString(drawtxt, fnt);
            // Centres the text vertically in the 2 × THeight header, then adds 1. With THeight 9
            // and a 14-pixel text height, y = (18 − 14) / 2 + 1 = 3.
            PointF pt = new PointF(4, (float)(THeight * 2 - ssz.Height) / 2 + 1);
            e.Graphics.DrawString(drawtxt, fnt, c, pt);
        }
        #region Data내부에서 Click 이벤트를 처리
        private void Btn_Click(object sender, EventArgs e)
        {
            OnClickWork(sender);
        }
        private void Pcx_Click(object sender, EventArgs e)
        {
            OnClickWork(sender);
        }

        /// <summary>
        /// Btn Click시 Hide, Close, Click 순으로 처리해야 되기 때문에 별도의 work를 따로만듬
        /// </summary>
        /// <param name="frm"></param>
        /// <param name="sender"></param>
        public void Btn_Click(FrmCalendarMore frm, object sender)
        {
            frm.Hide();
            OnClickWork(sender);
            frm.Close();
        }

        /// <summary>
        /// Pcx Click시 Hide, Close, Click 순으로 처리해야 되기 때문에 별도의 work를 따로만듬
        /// </summary>
        /// <param name="frm"></param>
        /// <param name="sender"></param>
        public void Pcx_Click(FrmCalendarMore frm, object sender)
        {
            frm.Hide();
            OnClickWork(sender);
            frm.Close();
        }
        /// <summary>
        /// PcBox,Btn 의 이벤트에서 호출됨
        /// </summary>
        /// <param name="sender"></param>
        public void OnClickWork(object sender)
        {
            // Only controls tagged with a CalendarItem whose CanEdit is true go on to the opener.
            // The request is a View write mode with the Edit more-mode.
            Control ctrl = (Control)sender;
            if (ctrl.Tag == null) return;
            if (ctrl.Tag.GetType() != typeof(sydetro.Type.CalendarItem)) return;

            sydetro.Type.CalendarItem item = (sydetro.Type.CalendarItem)ctrl.Tag;
            if (!item.CanEdit) return;

            if (opener != null) opener.OnCalendarItemWork(MonthDay, ctrl, DBWriteMode.View, item, CalendarItemMoreMode.Edit);
        }
        #endregion

        private void lblMore_Click(object sender, EventArgs e)
        {
            // Opens the list form modally. It is given this cell, PanWork and a title made of the
            // full date followed by "전체 조회".
            FrmCalendarMore frm = new FrmCalendarMore(this.opener, this, PanWork, MonthDay.Year.ToString() + "년" + MonthDay.Month.ToString() + "월" + MonthDay.Day.ToString() + "일 전체 조회");
            frm.ShowDialog(this);
        }


        private void PanWork_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Re-raises body clicks as clicks on the day cell itself. The event args keep
            // PanWork's coordinates.
            this.OnMouseClick(e);
        }

        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // A right-click off any item leaves only "add" available and forgets any earlier item
            // hit.
            if (!LastClickisPanWork)
            {
                tsMenu1.Enabled = true;
                tsMenu2.Enabled = false;
                tsMenu3.Enabled = false;
                tsMenu4.Enabled = false;
                tsMenu5.Enabled = false;

                clickedCtrl = null;
            }
            else
            {
                if (clickedCtrl != null && clickedCtrl.Tag != null && clickedCtrl.Tag.GetType() == typeof(CalendarItem))
                {
                    CalendarItem sitem = (CalendarItem)clickedCtrl.Tag;
                    // An item that opts out of the context menu cancels the menu entirely.
                    if (!sitem.ShowContextMenu)
                    {
                        e.Cancel = true;
                        return;
                    }
                    if (!sitem.CanEdit)
                    {
                        tsMenu1.Enabled = false;
                        tsMenu2.Enabled = false;
                        tsMenu3.Enabled = false;
                        tsMenu4.Enabled = false;
                        tsMenu5.Enabled = false;
                    }
                    else
                    {
                        tsMenu1.Enabled = true;
                        tsMenu2.Enabled = true;
                        tsMenu3.Enabled = true;
                        tsMenu4.Enabled = true;
                        // The date-change entry follows the item's own CanChangeDate, while the
                        // other four entries are simply enabled.
                        tsMenu5.Enabled = sitem.CanChangeDate;
                    }
                }
                else
                {
                    // An item hit whose Tag is not a CalendarItem enables every entry.
                    tsMenu1.Enabled = true;
                    tsMenu2.Enabled = true;
                    tsMenu3.Enabled = true;
                    tsMenu4.Enabled = true;
                    tsMenu5.Enabled = true;
                }
            }
        }

        private void CalendarDay_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Right-clicks on the header area, the body or the more label mark the click as not
            // being on an item. Only the item handlers below record a control.
            if (e.Button == MouseButtons.Right)
            {
                LastClickisPanWork = false;
                LastClickArgs = e;
                clickedCtrl = null;
            }
        }

        private void PanWork_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                LastClickisPanWork = false;
                LastClickArgs = e;
                clickedCtrl = null;
            }
        }

        private void lblMore_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                LastClickisPanWork = false;
                LastClickArgs = e;
                clickedCtrl = null;
            }
        }

        private void Pcx_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // Records the right-clicked item control, so the menu that opens next acts on it.
                LastClickisPanWork = true;
                LastClickArgs = e;
                clickedCtrl = (Control)sender;
            }
        }

        private void Btn_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                LastClickisPanWork = true;
                LastClickArgs = e;
                clickedCtrl = (Control)sender;
            }
        }

        #region 조그만 컨텍스트 메뉴
        private void tsMenu1_Click(object sender, System.EventArgs e)
        {
            if (opener == null) return;
            // Adding needs no item: the request goes to the opener with a null item and this cell
            // as the control.
            opener.OnCalendarItemWork(MonthDay, this, DBWriteMode.Insert, null, CalendarItemMoreMode.Edit);
        }

        private void tsMenu2_Click(object sender, System.EventArgs e)
        {
            // The edit, delete and view handlers act only on a recorded item control tagged with a
            // CalendarItem. Otherwise they return without a request.
            if (opener == null) return;
            if (clickedCtrl == null) return;
            if (clickedCtrl.Tag == null) return;
            if (clickedCtrl.Tag.GetType() != typeof(sydetro.Type.CalendarItem)) return;
            sydetro.Type.CalendarItem ci = (sydetro.Type.CalendarItem)clickedCtrl.Tag;
            opener.OnCalendarItemWork(MonthDay, clickedCtrl, DBWriteMode.Update, ci, CalendarItemMoreMode.Edit);
        }

        private void tsMenu3_Click(object sender, System.EventArgs e)
        {
            if (opener == null) return;
            if (clickedCtrl == null) return;
            if (clickedCtrl.Tag == null) return;
            if (clickedCtrl.Tag.GetType() != typeof(sydetro.Type.CalendarItem)) return;
            sydetro.Type.CalendarItem ci = (sydetro.Type.CalendarItem)clickedCtrl.Tag;
            opener.OnCalendarItemWork(MonthDay, clickedCtrl, DBWriteMode.Delete, ci, CalendarItemMoreMode.Edit);
        }

        private void tsMenu4_Click(object sender, System.EventArgs e)
        {
            if (opener == null) return;
            if (clickedCtrl == null) return;
            if (clickedCtrl.Tag == null) return;
            if (clickedCtrl.Tag.GetType() != typeof(sydetro.Type.CalendarItem)) return;
            sydetro.Type.CalendarItem ci = (sydetro.Type.CalendarItem)clickedCtrl.Tag;
            opener.OnCalendarItemWork(MonthDay, clickedCtrl, DBWriteMode.View, ci, CalendarItemMoreMode.Edit);
        }

        public void OnCalendarItemWork(FrmCalendarMore frm, Control tcontrol, DBWriteMode _Mode, CalendarItem _item)
        {
            // Hides the list form and forwards the request, with this cell's date, to the opener.
            if (frm != null) frm.Hide();
            opener.OnCalendarItemWork(MonthDay, tcontrol, _Mode, _item, CalendarItemMoreMode.Edit);
            if (frm != null) frm.Hide();
        }
        #endregion

        private void PanWork_DoubleClick(object sender, EventArgs e)
        {
            // Lets the opener's day-click handler decide whether to add. If it sets DoAddNew, the
            // same path as the "add" menu runs. opener must be set.
            CalendarItemDayClickEventArgs ee = new CalendarItemDayClickEventArgs(this.MonthDay, this);
            this.opener.OnCalendarItemDayClick(ee);
            if (ee.DoAddNew) tsMenu1_Click(null, null);
        }

        private void CalendarDay_DoubleClick(object sender, EventArgs e)
        {
            CalendarItemDayClickEventArgs ee = new CalendarItemDayClickEventArgs(this.MonthDay, this);
            this.opener.OnCalendarItemDayClick(ee);
            if (ee.DoAddNew) tsMenu1_Click(null, null);
        }

        private void tsMenu5_Click(object sender, EventArgs e)
        {
            if (opener == null) return;
            if (clickedCtrl == null) return;
            if (clickedCtrl.Tag == null) return;
            if (clickedCtrl.Tag.GetType() != typeof(sydetro.Type.CalendarItem)) return;
            sydetro.Type.CalendarItem ci = (sydetro.Type.CalendarItem)clickedCtrl.Tag;
            // tsMenu5 starts hidden in InitializeComponent. When used, it asks for a new date in a
            // modal dialog seeded with the item's date.
            FrmCalendarChangeDate frm = new FrmCalendarChangeDate(ci.Date);
            frm.ShowDialog();
            if (frm.isChanged)
            {
                DateTime newtime = frm.NewDateTime;
                DataRow dr = (DataRow)ci.Data;
                // On a confirmed change, the request goes to the opener with the new date and the
                // DataChange more-mode.
                opener.OnCalendarItemWork(newtime, clickedCtrl, DBWriteMode.View, ci, CalendarItemMoreMode.DataChange);
            }
        }

        /// <summary>
        /// 사용중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components holds the context menu strip created in InitializeComponent.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 구성 요소 디자이너에서 생성한 코드
        /// <summary>
        /// The menu strip lists its items in the order add, edit, view, delete, date change. The
        /// PanWork size and location set here are replaced by CalendarDay_Resize after Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.PanWork = new System.Windows.Forms.Panel();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsMenu1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenu2 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenu4 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenu3 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenu5 = new System.Windows.Forms.ToolStripMenuItem();
            this.lblMore = new System.Windows.Forms.Label();
            this.PanWork.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // PanWork
            // 
            this.PanWork.BackColor = System.Drawing.Color.White;
            this.PanWork.ContextMenuStrip = this.contextMenuStrip1;
            this.PanWork.Controls.Add(this.lblMore);
            this.PanWork.Location = new System.Drawing.Point(1, 20);
            this.PanWork.Name = "PanWork";
            this.PanWork.Size = new System.Drawing.Size(156, 175);
            this.PanWork.TabIndex = 1;
            this.PanWork.DoubleClick += new System.EventHandler(this.PanWork_DoubleClick);
            this.PanWork.MouseClick += new System.Windows.Forms.MouseEventHandler(this.PanWork_MouseClick);
            this.PanWork.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PanWork_MouseDown);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenu1,
            this.tsMenu2,
            this.tsMenu4,
            this.tsMenu3,
            this.tsMenu5});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(153, 136);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // tsMenu1
            // 
            this.tsMenu1.Name = "tsMenu1";
            this.tsMenu1.Size = new System.Drawing.Size(152, 22);
            this.tsMenu1.Text = "신규 추가";
            this.tsMenu1.Click += new System.EventHandler(this.tsMenu1_Click);
            // 
            // tsMenu2
            // 
            this.tsMenu2.Name = "tsMenu2";
            this.tsMenu2.Size = new System.Drawing.Size(152, 22);
            this.tsMenu2.Text = "편집";
            this.tsMenu2.Click += new System.EventHandler(this.tsMenu2_Click);
            // 
            // tsMenu4
            // 
            this.tsMenu4.Name = "tsMenu4";
            this.tsMenu4.Size = new System.Drawing.Size(152, 22);
            this.tsMenu4.Text = "조회";
            this.tsMenu4.Click += new System.EventHandler(this.tsMenu4_Click);
            // 
            // tsMenu3
            // 
            this.tsMenu3.Name = "tsMenu3";
            this.tsMenu3.Size = new System.Drawing.Size(152, 22);
            this.tsMenu3.Text = "삭제";
            this.tsMenu3.Click += new System.EventHandler(this.tsMenu3_Click);
            // 
            // tsMenu5
            // 
            this.tsMenu5.Name = "tsMenu5";
            this.tsMenu5.Size = new System.Drawing.Size(152, 22);
            this.tsMenu5.Text = "일자변경";
            this.tsMenu5.Visible = false;
            this.tsMenu5.Click += new System.EventHandler(this.tsMenu5_Click);
            // 
            // lblMore
            // 
            this.lblMore.AutoSize = true;
            this.lblMore.BackColor = System.Drawing.Color.Transparent;
            this.lblMore.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblMore.ForeColor = System.Drawing.Color.DarkGray;
            this.lblMore.Location = new System.Drawing.Point(112, 155);
            this.lblMore.Name = "lblMore";
            this.lblMore.Size = new System.Drawing.Size(36, 14);
            this.lblMore.TabIndex = 0;
            this.lblMore.Tag = "more";
            this.lblMore.Text = "more";
            this.lblMore.Visible = false;
            this.lblMore.Click += new System.EventHandler(this.lblMore_Click);
            this.lblMore.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblMore_MouseDown);
            // 
            // CalendarDay
            // 
            this.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.ContextMenuStrip = this.contextMenuStrip1;
            this.Controls.Add(this.PanWork);
            this.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.Size = new System.Drawing.Size(158, 197);
            this.Load += new System.EventHandler(this.CalendarDay_Load);
            this.Shown += new System.EventHandler(this.CalendarDay_Shown);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.CalendarDay_Paint);
            this.DoubleClick += new System.EventHandler(this.CalendarDay_DoubleClick);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CalendarDay_MouseDown);
            this.Resize += new System.EventHandler(this.CalendarDay_Resize);
            this.PanWork.ResumeLayout(false);
            this.PanWork.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
