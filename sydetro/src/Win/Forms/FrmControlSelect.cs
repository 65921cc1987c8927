/*
 * Lays out caller-supplied controls, each wrapped in a ColtrolSelectorData entry added through
 * AddData, either as a grid of bordered panels inside PanMain or as pages of a TabControl, and
 * lets the user pick one. MakeControlData builds one host (Panel or TabPage) per entry when the
 * form loads. Each entry's LinkedControl points at its host, and each host's Tag points back at
 * the entry. ReAlign then positions the panel hosts from ColumnCount, the search flags
 * (isSelected) and the enabled-only checkbox. Mode changes made after Load go through
 * SetChangeMode, which clears and rebuilds the hosts. Clicking a panel records SelectedData and
 * SelectedSource, raises ButtonClick and sets DialogResult to OK.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using sydetro.Win.Tool;
using sydetro.Win.Tool.UI;
using sydetro;
using sydetro.Type;

namespace sydetro.Win.Forms
{
    public partial class FrmControlSelect : Form
    {
        /// <summary>
        /// Entries in insertion order. MakeControlData replaces this list with a sorted copy when
        /// ShowGroupHeader and HeaderOrder are both true, so a reference taken from DATA before a
        /// build can end up pointing at the old list.
        /// </summary>
        private List<ColtrolSelectorData> data = new List<ColtrolSelectorData>();
        public List<ColtrolSelectorData> DATA
        { get { return data; } }
        private string SelectorName = "";
        private string ItemName = "";
        /// <summary>
        /// Gap in pixels used as the outer margin and as the spacing between panels, both in
        /// ReAlign and in the width formula of MakeControlData.
        /// </summary>
        int ItemSpace = 10;
        /// <summary>
        /// Stays null until pp_Click handles a selectable panel; it is set before ButtonClick is
        /// raised and before DialogResult becomes OK.
        /// </summary>
        public ColtrolSelectorData SelectedData = null;
        public object SelectedSource = null;
        public string ASKOKMessage = "";
        private bool ShowGroupHeader = false;
        /// <summary>
        /// Only takes effect together with ShowGroupHeader; sorting by GroupHeader makes equal
        /// headers contiguous, so each header strip is emitted once.
        /// </summary>
        private bool HeaderOrder = false;
        private bool ShowTopSearch = false;
        private bool CanSelect = true;
        /// <summary>
        /// When true, every panel host gets a 30-pixel top padding, and pp_Paint draws the hosted
        /// control's Text in that strip.
        /// </summary>
        private bool ShowControlTop = false;

        /// <summary>
        /// The optional top checkbox also acts as the enabled-only filter in ReAlign and in
        /// btnSearch_Click.
        /// </summary>
        public bool isCheckedTop
        {
            get { return chkOnlyEnable.Checked; }
        }

        public ColtrolSelectorMode Mode
        {
            get
            {
                return _mode;
            }
            set
            {
                _mode = value;
            }
        }
        private ColtrolSelectorMode _mode = ColtrolSelectorMode.MultiColumns;

        public int ColumnCount
        {
            get
            {
                return _ColumnCount;
            }
            set
            {
                _ColumnCount = value;
            }
        }
        private int _ColumnCount = 1;
        /// <summary>
        /// False until FrmControlSelect_Load finishes. Before that, SetChangeMode only stores the
        /// mode, and CmdMode_SelectedIndexChanged ignores events, including the one raised when
        /// Load sets CmdMode.Text.
        /// </summary>
        bool LoadComplete = false;

        /// <summary>
        /// Both flags are computed before ColumnCount is overwritten. For example, ColumnCount 2
        /// and NewColumn 3 gives isColumnChange true, and then ColumnCount becomes 3. CmdMode
        /// passes -1 for tab mode, so the count is kept.
        /// </summary>
        public void SetChangeMode(ColtrolSelectorMode newMode, int NewColumn)
        {
            bool isModeChange = (newMode != Mode);
            bool isColumnChange = (NewColumn != ColumnCount);
            //NewColumn = 0 이면 변경하지 않는 옵션으로 간주하고 기존 설정으로 유지함.
            if (NewColumn > 0)
                ColumnCount = NewColumn;

            // From here on the search strip follows the mode, whatever ShowTopSearch was in the
            // constructor.
            PanSearch.Visible = (newMode == ColtrolSelectorMode.MultiColumns);
            // Leaving multi-column mode clears the search flags, so switching back shows every
            // panel again.
            if (newMode != ColtrolSelectorMode.MultiColumns)
                foreach (var xdata in data)
                    xdata.isSelected = false;

            // The hosts are not built yet, so storing the mode is enough; Load builds them under
            // this mode.
            if (LoadComplete == false)
            {
                Mode = newMode;
                return;
            }

            if (isModeChange)
            {
                // isLoaded is reset so MakeControlData does not return early. ClearControlData
                // runs while Mode still holds the old value, so RemoveControlData detaches the old
                // kind of host (tab pages or panels) before the new mode is set.
                isLoaded = false;
                ClearControlData();
                Mode = newMode;
                MakeControlData();
                ReAlign();
            }
            else if (isColumnChange)
            {
                // Only the column count changed, so the existing hosts are kept and ReAlign
                // recomputes their widths.
                Mode = newMode;
                ReAlign();
            }

        }

        /// <summary>
        /// Rebuilds every host under the current mode, using the same sequence as a mode change.
        /// </summary>
        public void RefreahALL()
        {
            isLoaded = false;
            ClearControlData();
            MakeControlData();
            ReAlign();
        }

        public event EventHandler<ButtonClickArgs> ButtonClick;
        public class ButtonClickArgs : EventArgs
        {
            public string Key;
            public ColtrolSelectorData SelectedData;
            public object SelectedSource = null;

            public ButtonClickArgs(string _Key, ColtrolSelectorData m_SelectedData, object m_SelectedSource)
            {
                Key = _Key;
                SelectedData = m_SelectedData;
                SelectedSource = m_SelectedSource;
            }
        }


        /// <summary>
        /// Does nothing when there are no subscribers.
        /// </summary>
        public void OnButtonClick(ButtonClickArgs e)
        {
            if (ButtonClick != null)
                ButtonClick(this, e);
        }

        /// <summary>
        /// An empty m_TopCheckText hides the checkbox; otherwise the text becomes its caption.
        /// initState is applied before Load runs, and Load later overrides the search strip
        /// visibility according to Mode.
        /// </summary>
        public FrmControlSelect(string m_SelectorName, string m_ItemName, bool m_CanSelect, bool m_ShowControlTop, bool m_ShowGroupHeader = false, bool m_HeaderOrder = false, bool m_ShowTopSearch = false, bool showClose = false, string m_TopCheckText = "", string m_ASKOKMessage = "", FormWindowState initState = FormWindowState.Maximized)
        {
            InitializeComponent();
            this.Text = SelectorName = m_SelectorName;
            lblClose.Visible = showClose;
            if (m_TopCheckText == "")
            {
                chkOnlyEnable.Visible = false;
            }
            else
            {
                chkOnlyEnable.Text = m_TopCheckText;
            }
            ItemName = m_ItemName;
            CanSelect = m_CanSelect;
            ASKOKMessage = m_ASKOKMessage;
            MaxTitleLine.Text = SelectorName;
            ShowControlTop = m_ShowControlTop;
            this.WindowState = initState;
            ShowGroupHeader = m_ShowGroupHeader;
            HeaderOrder = m_HeaderOrder;
            ShowTopSearch = m_ShowTopSearch;
            lblSearch.Text = ItemName;
            PanSearch.Visible = ShowTopSearch;
        }

        /// <summary>
        /// Drawing objects kept for the lifetime of the form and shared by pp_Paint across all
        /// panels.
        /// </summary>
        Pen ImgBorder = new Pen(Color.Silver, 1);
        Font ImgNameFont = new Font("나눔고딕", 10);
        Brush ImgNameBr = new SolidBrush(Color.SteelBlue);
        Brush ImgNameBrDisabled = new SolidBrush(Color.Silver);

        Font NoDataImgNameFont = new Font("나눔고딕", 14, FontStyle.Bold);
        Brush NoDataImgNameBr = new SolidBrush(Color.WhiteSmoke);

        /// <summary>
        /// Silver at alpha 50 of 255, laid over disabled panels so their content looks dimmed.
        /// </summary>
        Brush DisableBrush = new SolidBrush(Color.FromArgb(50, Color.Silver));

        /// <summary>
        /// Both sides pass through ToTrimLower, so IDs differing only in case or outer spaces count
        /// as equal. The loop stops at the first match.
        /// </summary>
        public bool HaveData(string ID)
        {
            bool rv = false;
            ID = ID.ToTrimLower();
            for (int i = 0; i < data.Count; i++)
            {
                var idat = data[i];
                if (idat.ID.ToTrimLower() == ID)
                { rv = true; break; }
            }
            return rv;
        }

        /// <summary>
        /// Detaches every host from PanMain or tabMain; in tab mode the hosted control is taken off
        /// its page before the page is removed. PanMain.Controls.Clear also drops tabMain and the
        /// group header strips, which data does not track. Entries stay unless includeAllData is
        /// true, and the result is always true.
        /// </summary>
        public bool RemoveControlData(bool includeAllData = false)
        {
            bool rv = false;
            for (int i = 0; i < data.Count; i++)
            {
                var idat = data[i];
                if (Mode == ColtrolSelectorMode.TabPage)
                {
                    var itab = (TabPage)idat.LinkedControl;
                    itab.Controls.Remove(idat.Control);

                    tabMain.TabPages.Remove(itab);
                }
                else
                {
                    PanMain.Controls.Remove(idat.LinkedControl);
                }
            }
            PanMain.Controls.Clear();
            if (includeAllData)
                data.Clear();

            rv = true;
            return rv;
        }

        /// <summary>
        /// Removes only the first entry whose ID matches, together with its host, then re-lays the
        /// grid. Breaking right after data.Remove also stops iteration over the list that was just
        /// changed. Returns false when nothing matches.
        /// </summary>
        public bool RemoveData(string ID)
        {
            bool rv = false;
            ID = ID.ToTrimLower();
            for (int i = 0; i < data.Count; i++)
            {
                var idat = data[i];
                if (idat.ID.ToTrimLower() == ID)
                {
                    if (Mode == ColtrolSelectorMode.TabPage)
                    {
                        var itab = (TabPage)idat.LinkedControl;
                        itab.Controls.Remove(idat.Control);

                        tabMain.TabPages.Remove(itab);
                    }
                    else
                    {
                        PanMain.Controls.Remove(idat.LinkedControl);
                    }
                    data.Remove(idat);

                    ReAlign();
                    rv = true;
                    break;
                }
            }
            return rv;
        }


        /// <summary>
        /// Swaps the hosted control of the matching entry while reusing its existing host. If
        /// Control is not a Form, the cast throws, the catch swallows it, isForm stays false and
        /// the control is added as-is.
        /// </summary>
        public void RefreshControl(string ID, Control Control)
        {
            ID = ID.ToTrimLower();
            for (int i = 0; i < data.Count; i++)
            {
                var idat = data[i];
                if (idat.ID.ToTrimLower() == ID)
                {
                    if (Mode == ColtrolSelectorMode.TabPage)
                    {
                        var itab = (TabPage)idat.LinkedControl;
                        itab.Controls.Remove(idat.Control);

                        bool isForm = false;
                        try
                        {
                            var frm = (Form)Control;
                            frm.WindowState = FormWindowState.Normal;
                            frm.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
                            // A Form has to stop being top-level before it can be added as a
                            // child; Show is called only after it has been added.
                            frm.TopLevel = false;
                            frm.TopMost = false;
                            // The placeholder size is replaced once tpage_Resize or
                            // tabMain_SelectedIndexChanged sizes the page's first child to the
                            // page.
                            frm.Size = new Size(100, 100);
                            isForm = true;
                        }
                        catch { }

                        itab.Controls.Add(Control);

                        if (isForm)
                        {
                            var frm2 = (Form)Control;
                            frm2.Show();
                        }

                        itab.Enabled = idat.isEnabled;
                        idat.LinkedControl = itab;
                        idat.Control = Control;
                    }
                    else
                    {
                        idat.LinkedControl.Controls.Remove(idat.Control);

                        bool isForm = false;
                        try
                        {
                            var frm = (Form)Control;
                            frm.WindowState = FormWindowState.Normal;
                            frm.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
                            frm.TopLevel = false;
                            frm.TopMost = false;
                            // In a panel host the form fills the panel inside its padding.
                            frm.Dock = DockStyle.Fill;
                            isForm = true;
                        }
                        catch { }

                        idat.LinkedControl.Controls.Add(Control);

                        if (isForm)
                        {
                            var frm2 = (Form)Control;
                            frm2.Show();
                        }

                        idat.LinkedControl.Enabled = idat.isEnabled;
                        idat.Control = Control;
                    }
                    ReAlign();
                    break;
                }
            }
        }

        /// <summary>
        /// Same matching as HaveData; returns null when no entry matches.
        /// </summary>
        public ColtrolSelectorData GetData(string ID)
        {
            ColtrolSelectorData rv = null;
            ID = ID.ToTrimLower();
            for (int i = 0; i < data.Count; i++)
            {
                var idat = data[i];
                if (idat.ID.ToTrimLower() == ID)
                {
                    rv = idat;
                    break;
                }
            }
            return rv;
        }

        /// <summary>
        /// The new entry starts enabled. It is not shown until the next MakeControlData, which runs
        /// at Load or on a rebuild.
        /// </summary>
        public ColtrolSelectorData AddData(String ID, string GroupHeader, float HeightLevel, Control Control, object SourceData = null)
        {
            ColtrolSelectorData dat = new ColtrolSelectorData();
            dat.ID = ID;
            dat.isEnabled = true;
            dat.GroupHeader = GroupHeader;
            dat.HeightLevel = HeightLevel;
            dat.SourceData = SourceData;
            dat.Control = Control;
            data.Add(dat);
            return dat;
        }

        public void AddData(ColtrolSelectorData item)
        {
            data.Add(item);
        }

        /// <summary>
        /// CmdMode.Text is set while LoadComplete is still false, so its SelectedIndexChanged
        /// returns early. The text selects the matching item, e.g. ColumnCount 3 selects the third
        /// item.
        /// </summary>
        private void FrmControlSelect_Load(object sender, EventArgs e)
        {
            if (Mode == ColtrolSelectorMode.TabPage)
            {
                CmdMode.Text = "탭방식";
            }
            else
            { CmdMode.Text = ColumnCount + "열"; }

            MakeControlData();
            // Runs the first ReAlign now that the hosts exist.
            FrmControlSelect_Resize(null, null); //강제 갱신

            LoadComplete = true;
            PanSearch.Visible = (Mode == ColtrolSelectorMode.MultiColumns);
        }

        private void FrmControlSelect_Shown(object sender, EventArgs e)
        {

        }

        private void FrmControlSelect_Resize(object sender, EventArgs e)
        {
            ReAlign();
            this.Invalidate();
        }

        /// <summary>
        /// Closes each hosted Form. A non-Form control throws at the cast, and the catch skips it.
        /// </summary>
        private void FrmControlSelect_FormClosing(object sender, FormClosingEventArgs e)
        {
            for (int i = 0; i < data.Count; i++)
            {
                if (data[i].Control != null)
                {
                    try
                    {
                        Form frm = (Form)data[i].Control; //try를 써야함.
                        frm.Close();
                    }
                    catch
                    { }
                }
            }
        }

        private void lblClose_Click(object sender, EventArgs e)
        {
            // Cancel tells a modal caller that nothing was picked.
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        public void ClearControlData()
        {
            RemoveControlData(false);
            PanMain.Controls.Clear();
        }

        /// <summary>
        /// isLoaded prevents a second build until a clear resets it. LoadedContolCount counts
        /// builds: the first one only suspends layout, while later ones hide PanMain during the
        /// rebuild.
        /// </summary>
        bool isLoaded = false;
        int LoadedContolCount = 0;
        TabControl tabMain = null;
        public void MakeControlData()
        {
            if (isLoaded == true)
                return;

            isLoaded = true;
            LoadedContolCount++;
            if (LoadedContolCount > 1)
            {
                PanMain.Visible = false;
            }
            else
            {
                PanMain.SuspendLayout();
            }
            if (ShowGroupHeader)
            {
                if (HeaderOrder)
                {
                    // LINQ orderby is stable, so entries sharing a header keep their insertion
                    // order.
                    var qry = from x in data
                              orderby x.GroupHeader
                              select x;
                    data = qry.ToList();
                }
            }

            if (Mode == ColtrolSelectorMode.TabPage)
            {

                // tabMain is sized to PanMain here, and PanMain_Resize keeps it that way.
                tabMain = new TabControl();
                tabMain.Name = "tabMain";
                tabMain.Location = new Point(0, 0);
                tabMain.Size = PanMain.Size;
                tabMain.SelectedIndexChanged += tabMain_SelectedIndexChanged;
                PanMain.Controls.Add(tabMain);
                for (int i = 0; i < data.Count; i++)
                {
                    ColtrolSelectorData dat = data[i];

                    System.Type type = dat.Control.GetType();

                    // The tab caption comes from the hosted control's Text.
                    TabPage tp = new TabPage(dat.Control.Text);

                    tabMain.TabPages.Add(tp);
                    tp.Resize += tpage_Resize;

                    bool isForm = false;
                    try
                    {
                        var frm = (Form)dat.Control;
                        frm.WindowState = FormWindowState.Normal;
                        frm.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
                        frm.TopLevel = false;
                        frm.TopMost = false;
                        // The form is left undocked; the page's Resize handler sizes it instead.
                        frm.Dock = DockStyle.None;
                        frm.Location = new Point(0, 0);
                        isForm = true;
                    }
                    catch { }

                    tp.Controls.Add(dat.Control);

                    if (isForm)
                    {
                        var frm = (Form)dat.Control;
                        frm.Show();
                    }

                    if (CanSelect)
                        tp.Cursor = Cursors.Hand;

                    if (dat.ToolTipText != "")
                        toolTip1.SetToolTip(tp, dat.ToolTipText);

                    tp.Enabled = dat.isEnabled;
                    tp.Tag = dat;
                    dat.LinkedControl = tp;
                }

                // Setting SelectedIndex to 0 when it is already 0 raises no event, so the handler
                // is called directly to size the first page's control.
                if (tabMain.TabPages.Count > 0)
                {
                    if (tabMain.SelectedIndex != 0)
                    {
                        tabMain.SelectedIndex = 0;
                    }
                    else
                    {
                        tabMain_SelectedIndexChanged(tabMain, null);
                    }
                }
            }
            else
            {
                // xdata holds the previous entry's header. A header strip is inserted whenever it
                // changes, so without HeaderOrder the headers A, B, A produce three strips.
                string xdata = "";
                PanelEx PanTop = null;
                for (int i = 0; i < data.Count; i++)
                {
                    ColtrolSelectorData dat = data[i];

                    System.Type type = dat.Control.GetType();



                    if (ShowGroupHeader)
                    {
                        if (dat.GroupHeader != xdata)
                        {
                            var xtop = MakeTopPanelEx("lbl" + dat.ID, dat.GroupHeader, Properties.Resources.itembg_long10);
                            PanMain.Controls.Add(xtop);
                            xdata = dat.GroupHeader;
                            PanTop = xtop;
                        }
                    }

                    Panel p = new Panel();
                    int xpad = 1;
                    if (ShowControlTop)
                        xpad = 30;
                    // Padding is 1 pixel on each side; the top is 30 pixels when ShowControlTop
                    // reserves room for the caption strip.
                    p.Padding = new Padding(1, xpad, 1, 1);
                    p.Name = "btn" + dat.ID;
                    p.BorderStyle = System.Windows.Forms.BorderStyle.None;
                    p.Click += pp_Click;
                    p.Paint += pp_Paint;

                    bool isForm = false;
                    try
                    {
                        var frm = (Form)dat.Control;
                        frm.WindowState = FormWindowState.Normal;
                        frm.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
                        frm.TopLevel = false;
                        frm.TopMost = false;
                        frm.MouseClick += tForm_MouseClick;
                        isForm = true;
                    }
                    catch { }

                    p.Controls.Add(dat.Control);

                    if (isForm)
                    {
                        var frm = (Form)dat.Control;
                        frm.Show();
                        // Dock is set after Show, once the form is a child of the panel.
                        frm.Dock = DockStyle.Fill;
                    }
                    // For example, with PanMain 882 pixels wide, ColumnCount 2, ItemSpace 10 and a
                    // 17-pixel scrollbar, the width is (882 - 30 - 17) / 2 = 417. A HeightLevel of
                    // 0.5 then gives a height of 208 after truncation.
                    p.Width = ((PanMain.Width - (ItemSpace * (ColumnCount + 1))) - SystemInformation.VerticalScrollBarWidth) / ColumnCount;
                    p.Height = (int)(p.Width * dat.HeightLevel);
                    if (CanSelect)
                        p.Cursor = Cursors.Hand;


                    if (dat.ToolTipText != "")
                        toolTip1.SetToolTip(p, dat.ToolTipText);

                    p.Enabled = dat.isEnabled;
                    p.Tag = dat;
                    dat.LinkedControl = p;
                    PanMain.Controls.Add(p);
                }
            }
            // Undoes whichever hiding or layout suspension was chosen at the top of the method.
            if (LoadedContolCount > 1)
            {
                PanMain.Visible = true;
            }
            else
            {
                PanMain.ResumeLayout();
            }
        }

        /// <summary>
        /// Clicks inside a hosted form move focus back to PanMain.
        /// </summary>
        private void tForm_MouseClick(object sender, MouseEventArgs e)
        {
            PanMain.Focus();
        }

        private void tabMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Controls[0] is the hosted control, the only child added to each page.
            if (tabMain.SelectedTab != null)
                tabMain.SelectedTab.Controls[0].Size = tabMain.SelectedTab.ClientRectangle.Size;
        }

        private void tpage_Resize(object sender, EventArgs e)
        {
            TabPage tp = (TabPage)sender;
            tp.Controls[0].Size = tp.ClientRectangle.Size;
        }

        /// <summary>
        /// Tab mode needs no positioning because the TabControl lays out its pages. Panel mode
        /// walks PanMain.Controls in insertion order, placing header strips and entry panels left
        /// to right and wrapping rows.
        /// </summary>
        public void ReAlign()
        {
            if (Mode == ColtrolSelectorMode.TabPage)
            {

                PanMain.AutoScroll = false;
            }
            else
            {
                Rectangle Rectx = PanMain.ClientRectangle;
            int xx = ItemSpace;
            // AutoScrollPosition.Y is zero or negative, so starting from it places controls in the
            // current scrolled coordinates; xMax subtracts it again to measure the content height.
            int yy = ItemSpace + PanMain.AutoScrollPosition.Y;
            int xMax = 0;

            Control xlink = null;

            // If any entry is flagged by a search, only the flagged entries are shown, and header
            // strips are hidden.
            bool isSeleted = false;
            for (int j = 0; j < data.Count; j++)
            {
                if (data[j].isSelected)
                { isSeleted = true; break; }
            }
            int cWidth = ((PanMain.Width - (ItemSpace * (ColumnCount + 1))) - SystemInformation.VerticalScrollBarWidth) / ColumnCount;
            for (int i = 0; i < PanMain.Controls.Count; i++)
            {
                Control pan = PanMain.Controls[i];
                // Header strips are exactly PanelEx, while entry hosts are plain Panel; every
                // non-PanelEx child is cast to Panel here.
                if (pan.GetType() == typeof(PanelEx))
                {
                    PanelEx pan2 = (PanelEx)pan;
                    if (chkOnlyEnable.Checked)
                    {
                        pan2.Visible = false;
                    }
                    else if (!isSeleted)
                    {
                        pan2.Visible = true;
                        // A partly filled row is closed before a header, using the height of the
                        // last processed control (xlink) to advance yy.
                        if (xx != ItemSpace)
                        {
                            xx = ItemSpace;
                            if(xlink!=null)
                            yy += xlink.Height + ItemSpace;
                        }
                        pan2.Left = xx;
                        pan2.Top = yy;
                        pan2.Width = Rectx.Width - (ItemSpace * 2) - SystemInformation.VerticalScrollBarWidth;
                        yy += pan2.Height + ItemSpace;
                        xx = xx;
                    }
                    else
                    {
                        pan2.Visible = false;
                    }
                }
                else
                {
                    Panel pan2 = (Panel)pan;
                    ColtrolSelectorData xdat = (ColtrolSelectorData)pan2.Tag;
                    pan2.Enabled = xdat.isEnabled;

                    if (isSeleted)
                    {
                        if (xdat.isSelected == false)
                        { pan2.Visible = false; continue; }
                        else
                        {
                            if (chkOnlyEnable.Checked)
                                if (xdat.isEnabled == false)
                                {
                                    pan2.Visible = false;
                                    continue;
                                }

                            pan2.Visible = true;
                        }
                    }
                    else
                    {
                        if (chkOnlyEnable.Checked)
                            if (xdat.isEnabled == false)
                            {
                                pan2.Visible = false;
                                continue;
                            }
                        pan2.Visible = true;
                    }

                    pan2.Left = xx;
                    pan2.Top = yy;
                    pan2.Width = cWidth;
                    pan2.Height = (int)(pan2.Width * xdat.HeightLevel);

                    xMax = Math.Max(xMax, pan2.Bottom - PanMain.AutoScrollPosition.Y);
                    xx += pan2.Width + ItemSpace;
                    // Wraps when the next slot would pass the right edge. With client width 882
                    // and cWidth 417, the second panel leaves xx at 864, and 874 >= 865 wraps,
                    // giving two panels per row. The row advance uses the height of the panel that
                    // ends the row.
                    if (xx + ItemSpace >= PanMain.ClientRectangle.Width - SystemInformation.VerticalScrollBarWidth)
                    {
                        xx = ItemSpace; yy += pan.Height + ItemSpace;
                    }
                }
                    // Entry panels hidden through continue never reach this line, so xlink is the
                    // last header or placed panel.
                    xlink = pan;
                }

                if (PanMain.AutoScrollMinSize.Width != Rectx.Width - SystemInformation.VerticalScrollBarWidth ||
                PanMain.AutoScrollMinSize.Height != xMax)
                {
                    PanMain.AutoScroll = true;
                    // The scroll area gets the measured content height plus ItemSpace as a bottom
                    // margin.
                    PanMain.AutoScrollMinSize = new Size(Rectx.Width - SystemInformation.VerticalScrollBarWidth, xMax + ItemSpace);
                }
            }
        }

        /// <summary>
        /// Creates a group header strip. The 1108 width is replaced by ReAlign, which uses the
        /// 26-pixel height when advancing yy. Two leading spaces indent the title.
        /// </summary>
        public static PanelEx MakeTopPanelEx(string xKey, string xTitle, Image imgBack)
        {
            var lblmaxTopLine = new PanelEx();
            lblmaxTopLine.BorderColorBottom = System.Drawing.Color.Empty;
            lblmaxTopLine.BorderColorLeft = System.Drawing.Color.Empty;
            lblmaxTopLine.BorderColorRight = System.Drawing.Color.Empty;
            lblmaxTopLine.BorderColorTop = System.Drawing.Color.Empty;
            lblmaxTopLine.BorderSetType = PanelBorderSetType.None;
            lblmaxTopLine.BorderSize = new System.Windows.Forms.Padding(0);
            lblmaxTopLine.Effect = sydetro.Type.ImageEffect.None;
            lblmaxTopLine.FocusAble = false;
            lblmaxTopLine.Font = new System.Drawing.Font("나눔고딕", 8F);
            lblmaxTopLine.ForeColor = System.Drawing.Color.SteelBlue;
            lblmaxTopLine.HueRotateStep = 5;
            lblmaxTopLine.HueRotateTimer = 100;
            lblmaxTopLine.IgnoreSetFocus = false;
            lblmaxTopLine.ImageBack = imgBack;
            lblmaxTopLine.ImageBottomPixel = 1;
            lblmaxTopLine.ImageFore = null;
            lblmaxTopLine.ImageLeftMargin = 0;
            lblmaxTopLine.ImageRightPixel = 1;
            lblmaxTopLine.ImageSizeFixed = false;
            lblmaxTopLine.ImageTopMargin = 0;
            lblmaxTopLine.Location = new System.Drawing.Point(0, 0);
            lblmaxTopLine.Name = xKey;
            lblmaxTopLine.ScrollPosition = new System.Drawing.Point(0, 0);
            lblmaxTopLine.Size = new System.Drawing.Size(1108, 26);
            lblmaxTopLine.TabIndex = 123;
            lblmaxTopLine.Text = "  " + xTitle;
            lblmaxTopLine.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lblmaxTopLine.UseAntialias = true;
            return lblmaxTopLine;
        }

        /// <summary>
        /// Clears the panel to white, then draws a solid Gainsboro border for enabled entries or a
        /// dotted Silver one for disabled entries. When ShowControlTop is set it also draws the
        /// caption strip, and disabled entries get the translucent overlay.
        /// </summary>
        private void pp_Paint(object sender, PaintEventArgs e)
        {
            Panel pan = (Panel)sender;
            ColtrolSelectorData xdat = (ColtrolSelectorData)pan.Tag;
            Graphics xg = e.Graphics;
            xg.Clear(Color.White);

            System.Windows.Forms.ControlPaint.DrawBorder(xg, pan.ClientRectangle, xdat.isEnabled ? Color.Gainsboro : Color.Silver, xdat.isEnabled ? ButtonBorderStyle.Solid : ButtonBorderStyle.Dotted);


            if (ShowControlTop)
            {
                var rect = new Rectangle(0, 0, pan.Width, pan.Padding.Top);
                xg.DrawRectangle(ImgBorder, rect);

                xg.DrawString(xdat.Control.Text, NoDataImgNameFont, xdat.isEnabled ? ImgNameBr : ImgNameBrDisabled, rect, iasm.AllCenterFormat);
            }

            if (xdat.isEnabled == false)
                xg.FillRectangle(DisableBrush, pan.ClientRectangle);
        }

        /// <summary>
        /// Returns early when CanSelect is false, and when ASKOKMessage is set and the user does
        /// not answer Yes. On a modally shown form, setting DialogResult to OK closes it after
        /// ButtonClick handlers have run.
        /// </summary>
        private void pp_Click(object sender, EventArgs e)
        {
            PanMain.Focus();
            if (CanSelect == false)
                return;
            if (ASKOKMessage != "")
            {
                if (MessageBoxEx.Show(ASKOKMessage,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    return;
            }

            PanMain.Focus();

            if (sender.GetType() == typeof(TabPage))
            {
                TabPage tp = (TabPage)sender;
                var xdat = (ColtrolSelectorData)tp.Tag;
                SelectedData = xdat;
                SelectedSource = xdat.SourceData;
                OnButtonClick(new ButtonClickArgs(xdat.ID, xdat, xdat.SourceData));
            }
            else
            {
                Panel pan = (Panel)sender;
                var xdat = (ColtrolSelectorData)pan.Tag;
                SelectedData = xdat;
                SelectedSource = xdat.SourceData;
                OnButtonClick(new ButtonClickArgs(xdat.ID, xdat, xdat.SourceData));
            }


            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Empty text acts like Cancel. First, an enabled entry whose Text equals the query exactly
        /// is clicked through its host, and the method returns without setting any search flags.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            var xtst1 = txtSearch.Text.ToTrimLower();
            if (xtst1 == "")
            {
                btnCancel_Click(null, null);
                return;
            }


            int i;
            //제목으로 정확히 같은 것 검색
            for (i = 0; i < data.Count; i++)
            {
                if (data[i].isEnabled == false)
                    continue;
                if (data[i].Control.Text.ToTrimLower() == xtst1)
                {
                    data[i].LinkedControl.PerformClickEx();
                    return;
                }
            }

            //Helper Text로 검색, Control Test로 검색
            int xcnt = 0;
            // Otherwise, each entry whose Text, GroupHeader or ToolTipText contains the query is
            // flagged, and each other entry is unflagged. Disabled entries skipped under the
            // enabled-only filter keep their previous flags.
            for (i = 0; i < data.Count; i++)
            {
                if (chkOnlyEnable.Checked)
                {
                    if (data[i].isEnabled == false)
                        continue;
                }

                if (data[i].Control.Text.indexOfEx(xtst1) >= 0 ||
                    data[i].GroupHeader.indexOfEx(xtst1) >= 0 ||
                    data[i].ToolTipText.indexOfEx(xtst1) >= 0)
                {
                    data[i].isSelected = true;
                    xcnt++;
                }
                else
                { data[i].isSelected = false; continue; }
            }
            // With no match, only a message is shown and ReAlign is not called. With matches, the
            // title shows the count, ReAlign shows only the flagged panels, and Cancel becomes
            // available.
            if (xcnt == 0)
            {
                MessageBoxEx.Show("'" + txtSearch.Text + "' 검색어와 일치하는 항목이 없습니다.", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                MaxTitleLine.Text = SelectorName + " - '" + txtSearch.Text + "' 검색결과 (총" + xcnt.FormatNumber() + "개)";
                ReAlign();
                btnCancel.Enabled = true;
                lblSearch.TextColorBgLabel = Color.Red;
            }
        }

        /// <summary>
        /// Clears every search flag, shows all panels again, and restores the title and the label
        /// colour.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            btnCancel.Enabled = false;
            for (int i = 0; i < data.Count; i++)
            {
                data[i].isSelected = false;
            }
            ReAlign();
            MaxTitleLine.Text = SelectorName;
            lblSearch.TextColorBgLabel = Color.Black;
        }

        private void txtSearch_EnterKeyUp(object sender, KeyEventArgs e)
        {
            // Pressing Enter runs the same search as the button.
            btnSearch_Click(null, null);
        }

        private void PanMain_Click(object sender, EventArgs e)
        {
            PanMain.Focus();
        }

        private void chkOnlyEnable_CheckedChanged(object sender, EventArgs e)
        {
            // The checkbox only changes visibility, so a re-layout is enough.
            ReAlign();
        }

        private void PanMain_Scroll(object sender, ScrollEventArgs e)
        {
            // Repaints the form so the panels redraw at their scrolled positions.
            this.Invalidate();
        }

        /// <summary>
        /// Ignored until Load finishes. The tab item switches to TabPage mode; any other item has
        /// its suffix stripped and the leading digit parsed as the column count, e.g. the third
        /// item gives 3.
        /// </summary>
        private void CmdMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (LoadComplete == false)
                return;

            if (CmdMode.Text == "탭방식")
            {
                SetChangeMode(ColtrolSelectorMode.TabPage, -1);
            }
            else
            {
                SetChangeMode(ColtrolSelectorMode.MultiColumns, CmdMode.Text.RemoveRight("열").ToInteger());
            }
            PanMain.Focus();

        }

        private void PanMain_Resize(object sender, EventArgs e)
        {
            // tabMain exists only after a tab-mode build and is kept sized to PanMain.
            if (tabMain != null)
            {
                tabMain.Location = new Point(0, 0);
                tabMain.Size = PanMain.Size;
            }
        }
    }
}
