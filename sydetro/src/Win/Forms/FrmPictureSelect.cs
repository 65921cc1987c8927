/*
 * Shows a grid of picture tiles, one Panel per PictureSelectorData item, inside PanMain,
 * optionally split into groups by full-width header panels, and reports which tile the user picks.
 * Callers queue items with AddData before the form loads, and Load runs MakeData once to build the
 * controls and then lays them out with ReAlign. ReAlign runs again on resize, on filter changes,
 * after a search and after size changes. Layout walks PanMain.Controls in order while search,
 * resizing and removal walk the data list, so AddDataDirect and RemoveData update both together. A
 * click on a tile stores the item in SelectedData, raises ButtonClick and sets DialogResult to OK.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;

using sydetro.Type;
using sydetro.Win.Tool.UI;



namespace sydetro.Win.Forms
{
    public partial class FrmPictureSelect : Form
    {
        #region "---- 오버라이드 이벤트 -----"


        /// <summary>
        /// Event payload for a chosen tile: Key carries the item's Name, and Button tells
        /// subscribers which mouse button made the pick, since the tile handler reacts to any
        /// button.
        /// </summary>
        public class ButtonClickArgs : EventArgs
        {
            public string Key;
            public PictureSelectorData SelectedData;
            public object SelectedSource = null;
            public MouseButtons Button = MouseButtons.None;

            public ButtonClickArgs(string _Key, PictureSelectorData m_SelectedData, Object m_SelectedSource, MouseButtons m_Button)
            {
                Key = _Key;
                SelectedData = m_SelectedData;
                SelectedSource = m_SelectedSource;
                Button = m_Button;
            }

        }

        public event EventHandler<ButtonClickArgs> ButtonClick;
        /// <summary>
        /// Raises ButtonClick only when a handler is attached; pp_MouseClick calls it after
        /// SelectedData and SelectedSource are set, so subscribers can read either the args or the
        /// form fields.
        /// </summary>
        public void OnButtonClick(ButtonClickArgs e)
        {
            if (ButtonClick != null) ButtonClick(this, e);
        }

        /// <summary>
        /// Items in display order; this list must line up with the tile Panels in PanMain.Controls.
        /// </summary>
        private List<PictureSelectorData> data = new List<PictureSelectorData>();
        private string SelectorName = "";
        private string ItemName = "";

        /// <summary>
        /// Layout metrics in pixels: ItemSpace is the gap between tiles and the outer margin,
        /// DefaultSize the tile width and the side of the square image area, DefaultTextHeight the
        /// caption band under it, and DefaultSpace the padding around the image. The constructor
        /// overwrites DefaultSize and DefaultTextHeight.
        /// </summary>
        int ItemSpace = 10;
        int DefaultSize = 120;
        int DefaultTextHeight = 34;
        int DefaultSpace = 5;

        /// <summary>
        /// Result of the pick, read by the caller after the dialog closes; both stay null unless a
        /// tile is picked.
        /// </summary>
        public PictureSelectorData SelectedData = null;
        public object SelectedSource = null;
        /// <summary>
        /// When non-empty, each tile click asks this question first, and only a Yes answer selects
        /// the item.
        /// </summary>
        public string ASKOKMessage = "";

        /// <summary>
        /// Set once by the constructor: whether header panels are built, whether items are sorted
        /// by group first, and whether the search bar is shown.
        /// </summary>
        bool ShowGroupHeader = false;
        bool HeaderOrder = false;
        bool ShowTopSearch = false;

        /// <summary>
        /// Lets MakeData build the controls only once, even if it is called again.
        /// </summary>
        bool isLoaded = false;


        /// <summary>
        /// Drawing resources shared by every tile paint, created once per form rather than on each
        /// Paint event.
        /// </summary>
        Pen ImgBorder = new Pen(Color.WhiteSmoke, 1.0F);

        Font ImgNameFont = new Font("나눔고딕", 10.0F, FontStyle.Regular);
        Brush ImgNameBr = new SolidBrush(Color.Black);
        Brush ImgNameBrDisabled = new SolidBrush(Color.Silver);
        Font NoDataImgNameFont = new Font("나눔고딕", 14.0F, FontStyle.Bold);
        Brush NoDataImgNameBr = new SolidBrush(Color.WhiteSmoke);

        /// <summary>
        /// Alpha 50 of 255 gives a light translucent wash laid over disabled tiles, so their image
        /// still shows through.
        /// </summary>
        Brush DisableBrush = new SolidBrush(Color.FromArgb(50, Color.Silver));

        /// <summary>
        /// Applies the caller's options after InitializeComponent so they override the designer
        /// values: the selector name goes to the window text and MaxTitleLine, the item name labels
        /// the search box, and the search bar shows only when requested. No tiles exist yet; they
        /// are built on Load.
        /// </summary>
        public FrmPictureSelect(string m_SelectorName, string m_ItemName, bool m_ShowGroupHeader = false, bool m_HeaderOrder = false, bool m_ShowTopSearch = false, string m_ASKOKMessage = "", FormWindowState initState = FormWindowState.Maximized,int m_ImgSize = 140, int m_TextHeight = 54)
        {

            // 이 호출은 디자이너에 필요합니다.
            InitializeComponent();
            this.Text = SelectorName = m_SelectorName;
            ItemName = m_ItemName;
            DefaultSize = m_ImgSize;
            ASKOKMessage = m_ASKOKMessage;
            DefaultTextHeight = m_TextHeight;

            MaxTitleLine.Text = SelectorName;

            WindowState = initState;
            ShowGroupHeader = m_ShowGroupHeader;
            HeaderOrder = m_HeaderOrder;
            ShowTopSearch = m_ShowTopSearch;
            lblSearch.Text = ItemName;
            PanSearch.Visible = ShowTopSearch;

            

            // Double buffering on the form reduces flicker while tiles are repainted and moved
            // during ReAlign.
            DoubleBuffered = true;
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            
        }

        /// <summary>
        /// Only queues the item. Its tile is built by MakeData on Load, so an item added this way
        /// after the form has loaded never appears.
        /// </summary>
        public void AddData(PictureSelectorData item)
        {
            data.Add(item);
        }

        /// <summary>
        /// Builds the tile at once, for use after Load. ControlIndex and indexHeader take the
        /// control position and data index from FindIndexByGroupText, and AddCount offsets both for
        /// the n-th item inserted under that header. Example: a header at control 3 whose preceding
        /// tile is data item 2, with AddCount 1, puts the tile at control 4 and data index 3, first
        /// in that group.
        /// </summary>
        public void AddDataDirect(PictureSelectorData item, bool ReAlginNow = false, int indexHeader = -1, int ControlIndex = -1, int AddCount = 0)
        {

            Panel pp = new Panel();
            pp.Name = "btn" + item.Name;
            pp.BorderStyle = BorderStyle.None;
            pp.Click += pp_Click;
            pp.MouseClick += pp_MouseClick;
            pp.Paint += pp_Paint;
            pp.Width = DefaultSize;
            pp.Height = DefaultSize + DefaultTextHeight;
            pp.Cursor = Cursors.Hand;
            if (item.ToolTipText != "") toolTip1.SetToolTip(pp, item.ToolTipText);
            pp.Enabled = item.isEnabled;
            pp.Tag = item;
            item.LinkedControl = pp;


            PanMain.Controls.Add(pp);
            
            // The control is appended and then moved; left at the end, ReAlign would place it
            // after every group.
            if (ControlIndex >=0)  PanMain.Controls.SetChildIndex(pp, ControlIndex + AddCount);

            // A negative indexHeader appends to the list whatever AddCount is.
            if (indexHeader >= 0)
            {
                data.Insert(indexHeader + AddCount, item);
            }
            else
            {
                data.Add(item);
            }
            

            // Callers adding several items can pass false and call ReAlign once at the end.
            if (ReAlginNow) ReAlign();
        }

        /// <summary>
        /// Removes the first item whose Name matches ID, after both pass through ToTrimLower, and
        /// takes its tile out of PanMain at the same time so the two stay aligned. Returns false
        /// when nothing matched. The loop breaks right after removing, so the shifted indices are
        /// never read.
        /// </summary>
        public bool RemoveData(string ID, bool ReAlignNow = true)
        {
            bool Result = false;
            ID = ID.ToTrimLower();
            for (int i=0;i < data.Count; i++)
            {
                PictureSelectorData item = data[i];
                if (item.Name.ToTrimLower() == ID)
                {
                    PanMain.Controls.Remove(item.LinkedControl);
                    data.Remove(item);
                    if (ReAlignNow) ReAlign();
                    Result = true;
                    break;
                }
            }

            return Result;
        }
        /// <summary>
        /// Builds the controls, then runs the first layout through the resize handler, since
        /// nothing has arranged them yet.
        /// </summary>
        private void FrmPictureSelect_Load(object sender, EventArgs e)
        {
            MakeData();

            FrmPictureSelect_Resize(null, null);
        }

        private void FrmPictureSelect_Shown(object sender, EventArgs e)
        {
        }

        

        /// <summary>
        /// Each size change re-flows the tiles, so the number per row follows the panel width.
        /// </summary>
        private void FrmPictureSelect_Resize(object sender, EventArgs e)
        {
            ReAlign();
        }

       

        private void FrmPictureSelect_FormClosing(object sender, FormClosingEventArgs e)
        {
           
        }

        /// <summary>
        /// Closing here leaves SelectedData null and DialogResult Cancel, which lets the caller
        /// tell a dismissal from a pick.
        /// </summary>
        private void lblClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        #endregion

        #region "---- 함수 형식 : Public / Private -----"

        /// <summary>
        /// Builds a group header panel. The title gets two leading spaces as a left indent, and the
        /// 1108-pixel width is only a starting value, because ReAlign stretches each header across
        /// PanMain. ReAlign and FindIndexByGroupText tell headers from tiles by their exact PanelEx
        /// type.
        /// </summary>
        public static PanelEx MakeTopPanelEx(string xKey, string xTitle, Image imgBack)
        {
            PanelEx pp = new PanelEx();
            pp.BorderColorBottom = System.Drawing.Color.Empty;
            pp.BorderColorLeft = System.Drawing.Color.Empty;
            pp.BorderColorRight = System.Drawing.Color.Empty;
            pp.BorderColorTop = System.Drawing.Color.Empty;
            pp.BorderSetType = PanelBorderSetType.None;
            pp.BorderSize = new System.Windows.Forms.Padding(0);
            pp.DoubleBuffering = true;
            pp.Effect = ImageEffect.None;
            pp.FocusAble = false;
            pp.Font = new System.Drawing.Font("나눔고딕", 8.0F);
            pp.ForeColor = Color.SteelBlue;
            pp.HueRotateStep = 5;
            pp.HueRotateTimer = 100;
            pp.IgnoreSetFocus = false;
            pp.ImageBack = imgBack;
            pp.ImageBottomPixel = 1;
            pp.ImageFore = null;
            pp.ImageLeftMargin = 0;
            pp.ImageRightPixel = 1;
            pp.ImageSizeFixed = false;
            pp.ImageTopMargin = 0;
            pp.Location = new System.Drawing.Point(0, 0);
            pp.Name = xKey;
            pp.ScrollPosition = new System.Drawing.Point(0, 0);
            pp.Size = new System.Drawing.Size(1108, 26);
            pp.TabIndex = 123;
            pp.Text = "  " + xTitle;
            pp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            pp.UseAntialias = true;

            return pp;

        }


        /// <summary>
        /// Draws a tile with a border that is red-toned for favorites and gray otherwise, solid
        /// when enabled and dotted when not. The image, or a 'No Data' caption, fills a square
        /// inset by DefaultSpace, and the name goes below it. With DefaultSize 140, DefaultSpace 5
        /// and DefaultTextHeight 54, the image fills 130x130 at (5,5) and the caption box starts at
        /// y = 194 - 54 - 2 = 138.
        /// </summary>
        void pp_Paint(object sender, PaintEventArgs e)
        {

            Panel pp = (Panel)sender;
            PictureSelectorData item = (PictureSelectorData)pp.Tag;
            Graphics g = e.Graphics;

            g.Clear(Color.White);


            if (item.isFavority)
            {
                ControlPaint.DrawBorder(g, pp.ClientRectangle, item.isEnabled?Color.IndianRed:Color.Silver, item.isEnabled?ButtonBorderStyle.Solid:ButtonBorderStyle.Dotted);
            }
            else
            {
                ControlPaint.DrawBorder(g, pp.ClientRectangle, item.isEnabled ? Color.Gainsboro:Color.Silver, item.isEnabled ? ButtonBorderStyle.Solid : ButtonBorderStyle.Dotted);
            }

            int w = DefaultSize - DefaultSpace * 2, h = DefaultSize - DefaultSpace * 2;

            Rectangle ImgRect = new Rectangle(DefaultSpace, DefaultSpace, w, h);

            if (item.Img != null)
            {
                g.DrawImage(item.Img, ImgRect);
            }
            else
            {
                g.DrawString("No Data", NoDataImgNameFont, NoDataImgNameBr, ImgRect, iasm.AllCenterFormat);
            }


            g.DrawRectangle(ImgBorder, ImgRect);


            // DefaultSpace/2 is integer division, so a padding of 5 lifts the caption 2 pixels off
            // the bottom edge.
            RectangleF rfName = new RectangleF(DefaultSpace, pp.Height - DefaultTextHeight - DefaultSpace/2, w, DefaultTextHeight);
            g.DrawString(item.Text, ImgNameFont, item.isEnabled?ImgNameBr :ImgNameBrDisabled, rfName, iasm.AllLeftFormat);

            if (item.isEnabled == false)
            {
                g.FillRectangle(DisableBrush, pp.ClientRectangle);
            }
        }
        /// <summary>
        /// Finds the header whose text matches GroupName. It returns, in Result and ItemIndex, the
        /// data index of the last tile before that header and sets ControlIndex to the header's own
        /// position in PanMain.Controls; these values feed AddDataDirect. The return is -1 both
        /// when no header matches and when the header precedes every tile. The ref arguments stay
        /// untouched when nothing matches.
        /// </summary>
        public int FindIndexByGroupText(string GroupName,ref int ItemIndex, ref int ControlIndex)
        {
            int Result = -1;
            GroupName = GroupName.ToTrimLower();
            int NowIndex = -1;
            for (int i = 0; i < PanMain.Controls.Count; i++)
            {
                Control c = PanMain.Controls[i];
                if (c.GetType() == typeof(PanelEx))
                {
                    PanelEx pp = (PanelEx)c;
                    if (pp.Text.ToTrimLower() == GroupName)
                    {
                        Result = NowIndex;
                        ItemIndex = NowIndex;
                        ControlIndex = i;
                        break;
                    }
                }
                else
                {
                    Panel pp = (Panel)c;
                    PictureSelectorData item = (PictureSelectorData)pp.Tag;
                    // Tracking the latest tile's data index maps a header back to a position in
                    // the list, which holds no header entries.
                    NowIndex = data.IndexOf(item);
                }
            }

            return Result;
        }
        /// <summary>
        /// Builds header panels and tiles from the queued items in one pass. A header is added
        /// whenever an item's GroupHeader differs from the previous item's. Without sorting, a
        /// group split into separate runs gets one header per run. Leading items with an empty
        /// GroupHeader get none, because the tracked header starts empty.
        /// </summary>
        public void MakeData()
        {
            if (isLoaded) return;
            isLoaded = true;

            if (ShowGroupHeader)
            {
                if (HeaderOrder)
                {
                    // The LINQ orderby sort is stable, so items inside a group keep the order they
                    // were added in.
                    var query = from x in data orderby x.GroupHeader select x;
                    data = query.ToList();
                }
            }

            string bfHeader = "";
            Control cHeader;
            cHeader = null;
            for (int i=0;i < data.Count;i++)
            {
                PictureSelectorData item = data[i];
                if ((ShowGroupHeader)&&(item.GroupHeader != bfHeader))
                {

                    PanelEx pp = MakeTopPanelEx("lbl" + item.Name, item.GroupHeader, Properties.Resources.itembg_long10);
                    PanMain.Controls.Add(pp);
                    bfHeader = item.GroupHeader;
                    cHeader = pp;
                }

                // Same tile setup as AddDataDirect; LinkedControl ties the item back to its tile
                // for resizing, removal and search.
                Panel pp2 = new Panel();
                pp2.Name = "btn" + item.Name;
                pp2.BorderStyle = BorderStyle.None;
                pp2.Click += pp_Click;
                pp2.MouseClick += pp_MouseClick;
                pp2.Paint += pp_Paint;
                pp2.Width = DefaultSize;
                pp2.Height = DefaultSize + DefaultTextHeight;
                pp2.Cursor = Cursors.Hand;
                if (item.ToolTipText != "") toolTip1.SetToolTip(pp2, item.ToolTipText);
                pp2.Enabled = item.isEnabled;
                pp2.Tag = item;
                item.LinkedControl = pp2;


                
                PanMain.Controls.Add(pp2);
            }
            


        }

        /// <summary>
        /// A zero argument keeps the current value. Every item's LinkedControl must already exist,
        /// so this belongs after Load. The panel is invalidated at the end because pp_Paint reads
        /// the new sizes.
        /// </summary>
        public void ChangeDataSize(int newWidth, int newDefaultTextHeight = 0)
        {
            // Suspending layout batches the resizes instead of re-laying out the panel for each
            // tile.
            PanMain.SuspendLayout();
            if (newWidth != 0) DefaultSize = newWidth;
            if (newDefaultTextHeight != 0) DefaultTextHeight = newDefaultTextHeight;
            for (int i=0;i < data.Count;i++)
            {
                PictureSelectorData item = data[i];
                Panel ctrl = item.LinkedControl;
                ctrl.Width = DefaultSize;
                ctrl.Height = DefaultSize + DefaultTextHeight;
            }
            

            PanMain.ResumeLayout();

            ReAlign();
            PanMain.Invalidate();
        }

        /// <summary>
        /// Places tiles left to right in rows, walking PanMain.Controls in order, and gives each
        /// visible header its own full-width row. Positions are offset by AutoScrollPosition.Y,
        /// which is zero or negative, so a re-flow while scrolled keeps the view in place. maxY is
        /// measured without that offset so it can size the scroll area.
        /// </summary>
        public void ReAlign()
        {
            Rectangle Area = PanMain.ClientRectangle;
            int x = ItemSpace;
            int y = ItemSpace + PanMain.AutoScrollPosition.Y;
            int maxY = 0;
            Control prevControl = null;

            // Any item flagged by a search switches the layout into search mode, where headers
            // hide and only flagged tiles show.
            bool isSelected = false;
            for (int i = 0; i < data.Count; i++)
            {
                if (data[i].isSelected)
                {
                    isSelected = true;
                    break;
                }
            }

            for (int i = 0; i < PanMain.Controls.Count; i++)
            {
                Control ctrl = PanMain.Controls[i];
                if (ctrl.GetType() == typeof(PanelEx))
                {
                    PanelEx pp = (PanelEx)ctrl;
                    // Headers are hidden under the enabled-only filter and during a search, so
                    // filtered results flow as one continuous grid.
                    if (chkOnlyEnable.Checked)
                    {
                        pp.Visible = false;
                    }
                    else if (isSelected == false)
                    {
                        pp.Visible = true;
                        // x differs from ItemSpace only when the current row holds tiles, so the
                        // header first closes that row using the height of the last placed
                        // control.
                        if (x != ItemSpace)
                        {
                            x = ItemSpace;
                            if (prevControl != null) y = y + prevControl.Height + ItemSpace;
                        }

                        pp.Left = x;
                        pp.Top = y;
                        pp.Width = Area.Width - ItemSpace * 2;

                        y = y + pp.Height + ItemSpace;
                    }
                    else
                    {
                        pp.Visible = false;
                    }
                }
                else
                {
                    Panel pp = (Panel)ctrl;
                    PictureSelectorData item = (PictureSelectorData)pp.Tag;
                    // Enabled is refreshed on each pass so later changes to isEnabled take effect
                    // here.
                    pp.Enabled = item.isEnabled;
                    // Filters stack: favorites-only, then search flags, then enabled-only. A tile
                    // hidden by any of them skips placement and does not become prevControl.
                    if (chkOnlyFav.Checked)
                    {
                        if (item.isFavority == false)
                        {
                            pp.Visible = false;
                            continue;
                        }
                    }
                    if (isSelected)
                    {
                        if (item.isSelected == false)
                        {
                            pp.Visible = false;
                            continue;
                        }
                        else
                        {
                            if ((chkOnlyEnable.Checked)&&(item.isEnabled == false))
                            {
                                pp.Visible = false;
                                continue;
                            }
                            else
                            {
                                pp.Visible = true;
                            }

                        }
                    }
                    else
                    {
                        if ((chkOnlyEnable.Checked) && (item.isEnabled == false))
                        {
                            pp.Visible = false;
                            continue;
                        }
                        pp.Visible = true;
                    }
                    pp.Left = x;
                    pp.Top = y;
                    x = x + DefaultSize + ItemSpace;
                    maxY = Math.Max(maxY, pp.Bottom - PanMain.AutoScrollPosition.Y);

                    // Wraps once the next tile plus room for the vertical scroll bar would not
                    // fit. Example: width 882, size 140, gap 10 and a 17-pixel scroll bar give
                    // tiles at x = 10, 160, 310, 460 and 610; after the fifth, x is 760, and 760 +
                    // 140 + 17 > 882 starts a new row.
                    if (x + DefaultSize + SystemInformation.VerticalScrollBarWidth > Area.Width)
                    {
                        x = ItemSpace;
                        y = y + ctrl.Height + ItemSpace;
                    }
                }
                prevControl = ctrl;
            }
            // Sizes the scrollable area to the panel width and the lowest tile bottom plus a
            // margin; headers do not count toward maxY.
            if ((PanMain.AutoScrollMinSize.Width != Area.Width) || (PanMain.AutoScrollMinSize.Height != maxY))
            {
                PanMain.AutoScroll = true;
                PanMain.AutoScrollMinSize = new Size(Area.Width, maxY + ItemSpace);
            }
        }

        /// <summary>
        /// With DoSearchNow the search runs at once, as if the search button had been clicked.
        /// </summary>
        public void SetSearchText(string SearchText, bool DoSearchNow = false)
        {
            txtSearch.Text = SearchText;
            if (DoSearchNow) btnSearch_Click(txtSearch, null);
        }

        /// <summary>
        /// An enabled item whose text equals the term is handed to PerformClickEx on its tile, and
        /// the search stops there. Otherwise each item whose text, group or tooltip contains the
        /// term is flagged, and the grid shrinks to those items. An empty term clears the search
        /// instead.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            string SrcText = txtSearch.Text.ToTrimLower();

            if (SrcText == "")
            {
                btnCancel_Click(null, null);
                return;
            }
            else
            {
                for (int i = 0; i < data.Count; i++)
                {
                    if (data[i].isEnabled == false) continue;
                    if (data[i].Text.ToTrimLower() == SrcText)
                    {
                        data[i].LinkedControl.PerformClickEx();
                        return;
                    }
                }

                // Disabled items skipped under the enabled-only filter keep their earlier
                // isSelected value, because this loop does not touch them.
                int iSearchCount = 0;
                for (int i = 0; i < data.Count; i++)
                {
                    if ((chkOnlyEnable.Checked)&&(data[i].isEnabled == false))
                    {
                        continue;
                    }
                    else if ((data[i].Text.indexOfEx(SrcText) >= 0) || (data[i].GroupHeader.indexOfEx(SrcText) >= 0) || (data[i].ToolTipText.indexOfEx(SrcText) >= 0))
                    {
                        data[i].isSelected = true;
                        iSearchCount++;
                    }
                    else
                    {
                        data[i].isSelected = false;
                    }
                }


                // With no match, the title, layout and cancel button stay as they were, though the
                // loop above has already rewritten the flags.
                if (iSearchCount == 0)
                {
                    MessageBoxEx.Show("'" + txtSearch.Text + "' 검색어와 일치하는 항목이 없습니다.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    MaxTitleLine.Text = SelectorName + " - '" + txtSearch.Text + "' 검색결과 (총" + ExtensionNumber.FormatNumber(iSearchCount) + "개)";

                    ReAlign();
                    
                    btnCancel.Enabled = true;
                    lblSearch.TextColorBgLabel = Color.Red;


                }
            }
        }

        /// <summary>
        /// Clears every search flag, which returns ReAlign to the full grouped layout, and restores
        /// the title and label color that a search changed. The button stays disabled until the
        /// next successful search.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            btnCancel.Enabled = false;

            for (int i=0;i < data.Count;i++)
            {
                data[i].isSelected = false;
            }


            ReAlign();
            
            MaxTitleLine.Text = SelectorName;
            lblSearch.TextColorBgLabel = Color.Black;
        }
        /// <summary>
        /// Handles clicks from any mouse button. A declined confirmation leaves SelectedData
        /// unchanged and raises nothing. Setting DialogResult to OK closes the form when it was
        /// shown with ShowDialog, after ButtonClick subscribers have run.
        /// </summary>
        private void pp_MouseClick(object sender, MouseEventArgs e)
        {
            if (ASKOKMessage != "")
            {
                if (Type.MessageBoxEx.Show(ASKOKMessage, MessageBoxButtons.YesNo, MessageBoxIcon.Question, -1, "", "", "", "", "", "", "") != System.Windows.Forms.DialogResult.Yes) return;

            }
            Panel pp = (Panel)sender;
            PictureSelectorData item = (PictureSelectorData)pp.Tag;

            SelectedData = item;
            SelectedSource = item.SourceData;

            OnButtonClick(new ButtonClickArgs(item.Name, item, item.SourceData, e.Button));

            DialogResult = DialogResult.OK;
        }

        void pp_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Pressing Enter in the search box runs the same search as the button.
        /// </summary>
        private void txtSearch_EnterKeyUp(object sender, KeyEventArgs e)
        {
            btnSearch_Click(null, null);
        }

        /// <summary>
        /// Gives the tile panel focus when its empty area is clicked.
        /// </summary>
        private void PanMain_Click(object sender, EventArgs e)
        {
            PanMain.Focus();
        }

        /// <summary>
        /// Both filter boxes only re-run the layout; ReAlign reads their state directly.
        /// </summary>
        private void chkOnlyEnable_CheckedChanged(object sender, EventArgs e)
        {
            ReAlign();
        }

        private void chkOnlyFav_CheckedChanged(object sender, EventArgs e)
        {
            ReAlign();
        }
        #endregion

    }
}
