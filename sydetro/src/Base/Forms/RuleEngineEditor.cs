/*
 * Draws a rule tree of operator groups and condition items as a left-to-right diagram on a
 * GDIEditor canvas, and in Editor mode lets the user change that tree. RefreshEditor stores the
 * mode, key list and search key, then assigns Result, whose setter sizes the canvas from the
 * result's column and row counts and asks for a repaint. On each paint, ItemPaint draws a
 * background grid and walks the tree recursively, registering every box with a tag that marks it
 * as a group (1) or an item (2). MouseInfoChange reads that tag to remember the clicked node in
 * LastGroup or LastItem and open a menu or edit dialog; every edit handler then changes the tree
 * and calls ReCalculate, which re-evaluates it and assigns Result again. The toolbar maps
 * zoom-mode codes 0 to 4 onto GDIZoomType values in both directions, with ZoomChanging guarding
 * against re-entry.
 */
namespace sydetro.Base.Forms
{
    using sydetro.Base;
    using sydetro.Base.BigData;
    using sydetro.Properties;
    using sydetro.Type;
    using sydetro.Win.Tool.UI;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Drawing.Printing;
    using System.Windows;
    using System.Windows.Forms;
    using System.Windows.Threading;
    using FontStyle = System.Drawing.FontStyle;
    using Point = System.Windows.Point;

    public partial class RuleEngineEditor : UserControl
    {
        private PanelEx panelEx1;
         
        private GDIEditor gdiEditor1;
        private ContextMenuStrip contextMenuStrip_group;
        private ToolStripMenuItem toolGroupModify;
        private ToolStripMenuItem toolGroupDelete;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem toolSubAddGroup;
        private ToolStripMenuItem toolSubAddItem;
        private ContextMenuStrip contextMenuStrip_item;
        private ToolStripMenuItem toolitemModify;
        private ToolStripMenuItem toolitemDelete;
        private CheckBox chkShowKeyName;
        private TableLayoutPanelEx tableRight;
        private ButtonEx btnPrintPreview;
        private ButtonEx btnPrintSetup;
        private ButtonEx btnSaveImage;
        private ButtonEx btnGDZoomOut;
        private ButtonEx btnGDZoomIn;
        private ButtonEx btnFullWindows;
        public TextBoxEx txtZoomMode;

        /// <summary>
        /// Evaluates the given root itself through ScriptEngine.CheckRuleEngine with a null second
        /// argument. Mode, key list and search key are stored before Result is assigned, because
        /// the Result setter triggers the repaint that reads them.
        /// </summary>
        public void RefreshEditor(string _SearchWinKey , RuleEditorMode _Mode, RuleEngineGroup Root, List<NameValue> _KeyDatas)
        {
            this.Mode = _Mode;
            this.KeyDatas = _KeyDatas;
            this.SearchWinKey = _SearchWinKey;
            this.Result = ScriptEngine.CheckRuleEngine(Root, null, 1, 1);
        }

        /// <summary>
        /// Takes an already evaluated result instead of evaluating a root, so the caller keeps
        /// control of the data used for evaluation. The fields are set before Result for the same
        /// repaint reason as the other overload.
        /// </summary>
        public void RefreshEditor(string _SearchWinKey, RuleEditorMode _Mode, RuleEngineResult _Result, List<NameValue> _KeyDatas)
        {
            this.Mode = _Mode;
            this.KeyDatas = _KeyDatas;
            this.SearchWinKey = _SearchWinKey;
            this.Result = _Result;
        }

        private RuleEngineResult ruleResult = null;
        /// <summary>
        /// Assigning a result resizes the canvas to oneRectX * (MaxColumn + 1) wide and oneRectY *
        /// MaxRow high, e.g. MaxColumn 3 and MaxRow 5 give 400 x 300. Assigning null skips the
        /// resize, keeps the old canvas size and still repaints; the paint handler then returns
        /// without drawing.
        /// </summary>
        public RuleEngineResult Result
        {
            get { return ruleResult; }
            set
            {
                ruleResult = value;
                if (ruleResult != null)
                {
                    System.Windows.Size ss = new System.Windows.Size(oneRectX * (ruleResult.MaxColumn + 1), oneRectY * (ruleResult.MaxRow));
                    gdiEditor1.Initalize_Manual(ss);
                }
                gdiEditor1.InvalidateManager(false);
            }
        }
        /// <summary>
        /// Docking to Fill replaces the designer's fixed location and size. The list values 0 to 4
        /// are the codes that txtZoomMode_TextChange switches on, and Text "2" selects the Ratio
        /// entry to agree with the ZoomMode set just above.
        /// </summary>
        public RuleEngineEditor()
        {
            this.InitializeComponent();
            gdiEditor1.Dock = DockStyle.Fill;
            gdiEditor1.ZoomMode = GDIZoomType.Ratio;


            List<NameValue> dList = new List<NameValue>();
            dList.Add(new NameValue("넓이 맞추기", 0));
            dList.Add(new NameValue("높이 맞추기", 1));
            dList.Add(new NameValue("비율 늘리기", 2));
            dList.Add(new NameValue("확장 늘리기", 3));
            dList.Add(new NameValue("기본 크기", 4));
            txtZoomMode.ListData = dList;
            txtZoomMode.Text = "2";
        }

        /// <summary>
        /// Layout units in canvas coordinates: oneRectX is one column's width, oneRectY one row
        /// slot's height, oneRectH the height of a drawn box, and rh the gap kept to the right of a
        /// group box for its connector lines.
        /// </summary>
        double oneRectX = 100.0;
        double oneRectY = 60;
        double oneRectH = 40;
        double rh = 20;

        /// <summary>
        /// sFont is used for the small captions above and below boxes and for group operator text;
        /// itemFont is used for the condition text inside item boxes.
        /// </summary>
        Font sFont = new Font("Arial", 7, FontStyle.Regular);
        Font itemFont = new Font("나눔고딕", 8, FontStyle.Regular);

        /// <summary>
        /// KeyDatas and SearchWinKey are only passed on to the FrmRuleItem dialog. Mode defaults to
        /// Viewer, in which MouseInfoChange ignores clicks, so editing needs RefreshEditor with
        /// RuleEditorMode.Editor.
        /// </summary>
        public List<NameValue> KeyDatas = null;
        private RuleEditorMode Mode = RuleEditorMode.Viewer;
        public string SearchWinKey = "";
        private void RuleEngineEditor_Load(object sender, EventArgs e)
        {
        }

        private void RuleEngineEditor_Resize(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Draws only in the AfterFullArea pass, so everything appears once per paint. The grid
        /// loops cover rows 0 to MaxRow and columns 0 to MaxColumn + 1 inclusive, i.e. MaxRow + 1
        /// rows by MaxColumn + 2 columns of faint cells under the tree.
        /// </summary>
        private void gdiEditor1_ItemPaint(object sender, ItemPaintArgs e)
        {
            if (e.ItemType != DrawingItemType.AfterFullArea) return;
            if (ruleResult == null || ruleResult.Root == null) return;

            for (int y = 0; y <= ruleResult.MaxRow; y++)
            {
                for (int x = 0; x <= ruleResult.MaxColumn + 1; x++)
                {
                    Rect rr = new Rect(x * oneRectX, y * oneRectY, oneRectX, oneRectY);
                    e.DrawRectangle(Pens.WhiteSmoke, rr);
                }
            }

            itemDraw(e, ruleResult.Root);
        }

        /// <summary>
        /// Draws child groups, then child items, before the group's own box, collecting each
        /// child's rectangle so connector lines can be aimed at them. Parent links are assigned
        /// here on every paint; the delete handlers read Parent to find the list to remove a node
        /// from.
        /// </summary>
        private Rect itemDraw(ItemPaintArgs e, RuleEngineGroup item)
        {
            List<Rect> dirs = new List<Rect>();
            if (item.Groups.Count > 0) { for (int i = 0; i < item.Groups.Count; i++) { item.Groups[i].Parent = item; Rect dir = itemDraw(e, item.Groups[i]); dirs.Add(dir); } }

            if (item.Items.Count > 0) { for (int i = 0; i < item.Items.Count; i++) { item.Items[i].Parent = item;  Rect dir = itemDraw(e, item.Items[i]); dirs.Add(dir); } }

            // Centers the box within the rows the node spans. Example: RowY 2 and UseCell 3 give
            // sY = 60 + (180 - 40) / 2 = 130, so the 40-high box sits in the middle of rows 60 to
            // 240. Cell 2 puts its left edge at x 100, and the width is 100 - 20 = 80 to leave the
            // connector gap.
            double sY = ((item.RowY - 1) * oneRectY) + (((oneRectY * item.UseCell) - oneRectH) / 2.0);
            Rect myRect = new Rect((item.Cell - 1) * oneRectX, sY, oneRectX - rh, oneRectH).Compact(3);
            // The tag {1, group} is what MouseInfoChange later reads to know a group box was hit
            // and which group it was.
            e.AddRectInfo(myRect, new object[] { 1, item });

            // A 20-high strip just above the box holds the span count at the left and the display
            // name at the right.
            Rect dwDisplay = new Rect(myRect.Left, myRect.Top - 20, myRect.Width, 20);
            e.DrawString(item.UseCell.ToString() + "Block", sFont, Brushes.WhiteSmoke, dwDisplay, iasm.AllLeftBottomFormat);
            if (item.DisplayName.ToTrim() != null) e.DrawString(item.DisplayName, sFont, Brushes.Silver, dwDisplay, iasm.AllRightBottomFormat);
            // A group in the first column with an evaluation result is drawn as the whole rule's
            // outcome: a box filled blue for true or red for false, plus a "RULE: true" or "RULE:
            // false" caption below it. Any other group is drawn white with only a small status
            // dot.
            if(item.Cell == 1 && item.RuleResult != null)
            {
                if (item.RuleResult.Value) {
                    e.FillRectangle(Brushes.SteelBlue, myRect, false);
                    e.DrawRectangle(Pens.White, myRect);
                }
                else
                {
                    e.FillRectangle(Brushes.IndianRed, myRect, false);
                    e.DrawRectangle(Pens.Silver, myRect);
                }
                     
                e.DrawStringFull("AND1", item.ConditionAndOr.ToTrimUpper(), sFont.Name, FontStyle.Bold, Brushes.White, myRect, 1, iasm.AllCenterFormat);
                if(item.RuleResult != null)
                {
                    Rect rect = new Rect(myRect.Left, myRect.Bottom + 2, myRect.Width, 30);
                    if (item.RuleResult.Value)
                    {
                        e.DrawStringFull("RULE: FALSE", "RULE: true", sFont.Name, FontStyle.Bold, Brushes.SteelBlue, rect, 1, iasm.AllRightTopFormat);
                    }
                    else
                    {
                        e.DrawStringFull("RULE: FALSE", "RULE: false", sFont.Name, FontStyle.Bold, Brushes.IndianRed, rect, 1, iasm.AllRightTopFormat);
                    }
                }
                    
            }
            else
            {
                e.FillRectangle(Brushes.White, myRect, false);
                e.DrawRectangle(Pens.Silver, myRect);
                e.DrawStringFull("AND1", item.ConditionAndOr.ToTrimUpper(), sFont.Name, FontStyle.Bold, Brushes.SteelBlue, myRect, 1, iasm.AllCenterFormat);

                // A 4 x 4 dot ending 2 pixels inside the bottom-right corner shows this node's own
                // result; no dot is drawn when RuleResult is null.
                Rect ndown = new Rect(myRect.Right - 6, myRect.Bottom - 6, 4, 4);
                if (item.RuleResult == null){}
                else if (item.RuleResult.Value)
                {
                    e.FillRectangle(Brushes.SteelBlue, ndown, false);
                    e.DrawRectangle(Pens.White, ndown);
                }
                else
                {
                    e.FillRectangle(Brushes.IndianRed, ndown, false);
                    e.DrawRectangle(Pens.Silver, ndown);
                    
                }
            }
           
            
            // cc is half the box height, so Top + cc is a box's vertical middle; mm puts the
            // connector trunk halfway into the 20-wide gap right of the group box.
            double cc = oneRectH / 2.0;
            double mm = rh / 2.0;

            // A short stub runs from the middle of the group box's right edge to the trunk
            // position, even when the group has no children.
            e.DrawLine(Pens.Silver, new Point(myRect.Right, myRect.Top + cc) , new Point(myRect.Right + mm, myRect.Top + cc), false);

            // The sentinels track the highest and lowest child midpoints; with no children they
            // stay unchanged and the check below skips the vertical trunk. Each child gets a
            // horizontal branch from the trunk to its left edge.
            double dTop = double.MaxValue;
            double dBottom = double.MinValue;
            for (int z = 0; z < dirs.Count; z++)
            {
                Rect dir = dirs[z];
                double iDow = dir.Top + cc;
                dTop = Math.Min(dTop, iDow);
                dBottom = Math.Max(dBottom, iDow);
                e.DrawLine(Pens.Silver, new Point(myRect.Right + mm, iDow), new Point(dir.Left, iDow), false);
            }
            if (dTop != double.MaxValue && dBottom != double.MinValue)
                e.DrawLine(Pens.Silver, new Point(myRect.Right + mm, dTop), new Point(myRect.Right + mm, dBottom), false);

            return myRect;
        }
        /// <summary>
        /// Draws one condition box at its cell using the same vertical centering as groups but the
        /// full column width, since items have no children and need no connector gap. It returns
        /// the rectangle so the parent can draw a branch to it.
        /// </summary>
        private Rect itemDraw(ItemPaintArgs e, RuleEngineItem item)
        {
            // A node whose DisplayName or ItemKey equals "empty" counts as a placeholder: it gets
            // a silver border, the "입력필요" text instead of its condition, and no status dot or
            // input caption.
            bool display = item.DisplayName =="empty" || item.ItemKey == "empty";
            double sY = ((item.RowY - 1) * oneRectY) + (((oneRectY * item.UseCell) - oneRectH) / 2.0);
            Rect myRect = new Rect((item.Cell - 1) * oneRectX, sY, oneRectX, oneRectH).Compact(3);
            if (display)
            {
                e.FillRectangle(Brushes.White, myRect, false);
                e.DrawRectangle(Pens.Silver, myRect);
            }
            else
            {
                e.FillRectangle(Brushes.White, myRect, false);
                e.DrawRectangle(Pens.Black, myRect);
            }


            // The tag {2, item} marks this box as an item for the hit test in MouseInfoChange.
            e.AddRectInfo(myRect, new object[] { 2, item });
            // The label at the start of the condition text is a fixed word unless the key-name
            // checkbox is ticked, in which case DisplayName is used, or ItemDisplay when
            // DisplayName is blank.
            String etext = "키";

            if (chkShowKeyName.Checked)
            {
                if (item.DisplayName.ToTrim() != "")
                {
                    etext = item.DisplayName;
                }
                else if (item.ItemDisplay.ToTrim() != "")
                {
                    etext = item.ItemDisplay;
                }
            }

            // The caption above the box shows whichever name is not already in the box. Example:
            // DisplayName "A" and ItemDisplay "B" give caption "A" with the box unchecked, and
            // caption "B" with it checked, because "A" then starts the box text.
            String dDisplay = "";
            if (!chkShowKeyName.Checked) 
            {
                if (item.DisplayName.ToTrim() != "" && item.ItemDisplay.ToTrim() != "")
                {
                    dDisplay = item.DisplayName;
                }
                else if (item.DisplayName.ToTrim() != "")
                {
                    dDisplay = item.DisplayName;
                }
                else if (item.ItemDisplay.ToTrim() != "")
                {
                    dDisplay = item.ItemDisplay;
                }
            }
            else
            {
                if (item.DisplayName.ToTrim() != "" && item.ItemDisplay.ToTrim() != "")
                {
                    dDisplay = item.ItemDisplay;
                }
            }
            Rect dwDisplay = new Rect(myRect.Left, myRect.Top - 20, myRect.Width, 20);
            if(dDisplay!=null) e.DrawString(dDisplay, sFont, Brushes.Silver, dwDisplay, iasm.AllRightBottomFormat);

       
            String cdText = "";

            // Between-style operators print the range as "Value ~ ValueEnd"; AnyOf-style operators
            // turn a multi-line Value into a comma-separated list; every other operator prints its
            // single Value.
            if (item.Operator == CalculateOperation.Between || item.Operator == CalculateOperation.NotBetween)
            {
                cdText = etext + " " + BD_DEFINE.ToText(item.Operator, true) + " " + item.Value + " ~ " + item.ValueEnd + " ";
            }
            else if (item.Operator == CalculateOperation.AnyOf || item.Operator == CalculateOperation.NotAnyOf)
            {
                cdText = etext + " " + BD_DEFINE.ToText(item.Operator, true) + item.Value.ReplaceEx("\r\n", "\n").RemoveRight("\n").ReplaceEx("\n", ", ");
            }
            else
            {
                cdText = etext + " " + BD_DEFINE.ToText(item.Operator, true) + " " + item.Value;
            }

            if(display)
            {
                e.DrawString("입력필요", itemFont, Brushes.Silver, myRect, iasm.AllCenterFormat);
            }
            else
            {
                e.DrawString(cdText, itemFont, Brushes.Black, myRect, iasm.AllCenterFormat);
            }
            
            bool noDisplay = true;
            if (display) noDisplay = false;
            if (noDisplay)
            {
                Rect ndown = new Rect(myRect.Right - 6, myRect.Bottom - 6, 4, 4);
                if (item.RuleResult == null) { }
                else
                {
                    if (item.RuleResult.Value)
                    {
                        e.FillRectangle(Brushes.SteelBlue, ndown, false);
                        e.DrawRectangle(Pens.White, ndown);
                    }
                       
                    else
                    {
                        e.FillRectangle(Brushes.IndianRed, ndown, false);
                        e.DrawRectangle(Pens.Silver, ndown);
                    }
                        

                    // Below the box, a 15-high caption shows the input value the item was
                    // evaluated with, only when a result exists.
                    Rect rR1 = new Rect(myRect.Left, myRect.Bottom + 1, myRect.Width - 1, 15);
                
                    e.DrawString("input=" + item.InputValueText, sFont, Brushes.Silver, rR1, iasm.AllRightTopFormat);
                }
            }
                
            return myRect;
        }

        private void btnRuleScreen_Click(object sender, EventArgs e)
        {
            iasm.Forms.ShowFullWindow("전체 화면", gdiEditor1, FormWindowState.Maximized, true);
        }

        /// <summary>
        /// Only in Editor mode and only over a registered box: a right-button release remembers the
        /// hit node and opens the group or item menu at the click point, while a left double-click
        /// goes straight to the matching modify handler. The first element of the tag chooses
        /// between group (1) and item (2).
        /// </summary>
        private void gdiEditor1_MouseInfoChange(object sender, MouseInfoChangeArgs e)
        {
            if (e.EventFlag == MouseEventFlag.MouseUp && e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                if (Mode == RuleEditorMode.Editor && e.LocationData != null)
                {
                    object[] o =  e.LocationData.Tag as object[];
                    int infoType = o[0].ToInteger();
                    if (infoType == 1)
                    {
                        RuleEngineGroup g = o[1] as RuleEngineGroup;
                        LastGroup = g;
                        contextMenuStrip_group.Show(sender as Control, e.Location.ToPoint());
                    }
                    else if(infoType == 2)
                    {
                        RuleEngineItem ri = o[1] as RuleEngineItem;
                        LastItem = ri;
                        contextMenuStrip_item.Show(sender as Control, e.Location.ToPoint());
                    }
                    
                }
            }
            else if (e.EventFlag == MouseEventFlag.MouseDoubleClick && e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                if (Mode == RuleEditorMode.Editor && e.LocationData != null)
                {
                    object[] o = e.LocationData.Tag as object[];
                    int infoType = o[0].ToInteger();
                    if (infoType == 1)
                    {
                        RuleEngineGroup g = o[1] as RuleEngineGroup;
                        LastGroup = g;
                        toolGroupModify_Click(toolGroupModify, null);
                    }
                    else if (infoType == 2)
                    {
                        RuleEngineItem ri = o[1] as RuleEngineItem;
                        LastItem = ri;
                        toolitemModify_Click(toolitemModify, null);
                    }

                }
            }
        }

        /// <summary>
        /// The node chosen by the last right-click or double-click; every menu handler below acts
        /// on these rather than on the menu's sender.
        /// </summary>
        RuleEngineGroup LastGroup = null;
        RuleEngineItem LastItem = null;
        /// <summary>
        /// Shows the group dialog for the remembered group and re-evaluates only when it closes
        /// with OK, so a cancel leaves Result as it was.
        /// </summary>
        private void toolGroupModify_Click(object sender, EventArgs e)
        {
            FrmRuleGroup groupForm = new FrmRuleGroup(LastGroup);
            if(groupForm.ShowDialog() == DialogResult.OK)
            {
                ReCalculate();
            }
        }

        /// <summary>
        /// The root has no Parent and so is never removed here; removing a group drops its whole
        /// subtree from its parent's Groups list before re-evaluation.
        /// </summary>
        private void toolGroupDelete_Click(object sender, EventArgs e)
        {
            if (LastGroup == null || LastGroup.Parent == null) return;
            LastGroup.Parent.Groups.Remove(LastGroup);
            LastGroup = null;
            ReCalculate();
        }

        /// <summary>
        /// A new group from the dialog is appended to the remembered group's Groups list, so it
        /// becomes a child of the group that was right-clicked.
        /// </summary>
        private void toolSubAddGroup_Click(object sender, EventArgs e)
        {
            FrmRuleGroup groupForm = new FrmRuleGroup(null);
            if (groupForm.ShowDialog() == DialogResult.OK)
            {
                RuleEngineGroup c = groupForm.group;
                LastGroup.Groups.Add(c);
                ReCalculate();
            }
        }

        /// <summary>
        /// The item dialog gets the key list and search key supplied through RefreshEditor; on OK
        /// the new item is appended to the remembered group's Items list.
        /// </summary>
        private void toolSubAddItem_Click(object sender, EventArgs e)
        {
            FrmRuleItem itemForm = new FrmRuleItem(null, KeyDatas , SearchWinKey);
            if (itemForm.ShowDialog() == DialogResult.OK)
            {
                LastGroup.Items.Add(itemForm.item);
                ReCalculate();
            }
        }

        /// <summary>
        /// Opens the item dialog for the remembered item and re-evaluates only on OK.
        /// </summary>
        private void toolitemModify_Click(object sender, EventArgs e)
        {
            FrmRuleItem itemForm = new FrmRuleItem(LastItem, KeyDatas, SearchWinKey);
            if (itemForm.ShowDialog() == DialogResult.OK)
            {
                ReCalculate();
            }
        }

        /// <summary>
        /// Removes the remembered item from its parent's Items list, a link set during the last
        /// paint, then re-evaluates.
        /// </summary>
        private void toolitemDelete_Click(object sender, EventArgs e)
        {
            LastItem.Parent.Items.Remove(LastItem);
            LastItem = null;
            ReCalculate();
        }

        public void ReCalculate()
        {
            // This re-evaluates with the previous result's data source so that edits keep the same
            // inputs. It requires a non-null ruleResult. Assigning through the Result setter
            // recomputes the canvas size after adding or removing nodes.
            Result = ScriptEngine.CheckRuleEngine(ruleResult.Root, ruleResult.ReadRuleEngineData , 1, 1);
        }
        /// <summary>
        /// Only a repaint is needed because both itemDraw overloads read the checkbox state while
        /// drawing.
        /// </summary>
        private void chkShowKeyName_CheckedChanged(object sender, EventArgs e)
        {
            gdiEditor1.InvalidateManager(false);
        }
        /// <summary>
        /// Shows the canvas maximized in a full window through iasm.Forms.ShowFullWindow.
        /// </summary>
        private void btnFullWindows_Click(object sender, EventArgs e)
        {
            iasm.Forms.ShowFullWindow("전체화면", gdiEditor1, FormWindowState.Maximized, true);
        }

        /// <summary>
        /// Zooms the canvas and then moves keyboard focus back onto it.
        /// </summary>
        private void btnGDZoomIn_Click(object sender, EventArgs e)
        {
            gdiEditor1.ZoomIn();
            gdiEditor1.Focus();
        }

        private void btnGDZoomOut_Click(object sender, EventArgs e)
        {
            gdiEditor1.ZoomOut();
            gdiEditor1.Focus();
        }

        /// <summary>
        /// Set while a code from the combo box is being applied, so that a nested TextChange caused
        /// by the zoom mode change returns at once instead of applying a mode again.
        /// </summary>
        bool ZoomChanging = false;
        /// <summary>
        /// Codes follow the list built in the constructor: e.g. "0" gives WidthMatch and "3" gives
        /// Stretch. Text that converts to any other number matches no case and leaves the zoom mode
        /// unchanged.
        /// </summary>
        private void txtZoomMode_TextChange(object sender, EventArgs e)
        {
            if (ZoomChanging) return;
            ZoomChanging = true;
            int zm = txtZoomMode.Text.ToInteger();
            switch (zm)
            {
                case 0: gdiEditor1.ZoomMode = GDIZoomType.WidthMatch; gdiEditor1.Focus(); break;
                case 1: gdiEditor1.ZoomMode = GDIZoomType.HeightMatch; gdiEditor1.Focus(); break;
                case 2: gdiEditor1.ZoomMode = GDIZoomType.Ratio; gdiEditor1.Focus(); break;
                case 3: gdiEditor1.ZoomMode = GDIZoomType.Stretch; gdiEditor1.Focus(); break;
                case 4: gdiEditor1.ZoomMode = GDIZoomType.FixMode; gdiEditor1.Focus(); break;
            }
            ZoomChanging = false;
        }

        /// <summary>
        /// Maps a zoom mode back to its combo code; free Zoom has no list entry, so the text is
        /// left as it is for that mode.
        /// </summary>
        private void gdiEditor1_ZoomChanged(object sender, ZoomChangedArgs e)
        {
            switch (e.ZoomMode)
            {
                case GDIZoomType.FixMode: this.txtZoomMode.Text = "4"; break;
                case GDIZoomType.Zoom: break;
                case GDIZoomType.Stretch: this.txtZoomMode.Text = "3"; break;
                case GDIZoomType.Ratio: this.txtZoomMode.Text = "2"; break;
                case GDIZoomType.WidthMatch: this.txtZoomMode.Text = "0"; break;
                case GDIZoomType.HeightMatch: this.txtZoomMode.Text = "1"; break;
            }
        }

        /// <summary>
        /// Saving, print setup and print preview are all handled by the GDIEditor itself from what
        /// it has drawn.
        /// </summary>
        private void btnSaveImage_Click(object sender, EventArgs e)
        {
            gdiEditor1.SaveImageUI(0, true);
        }

        private void gdiEditor1_NeedFileName(object sender, NeedFileNameArgs e)
        {
        }

        private void btnPrintSetup_Click(object sender, EventArgs e)
        {
            gdiEditor1.PrintSetup();
        }

        private void btnPrintPreview_Click(object sender, EventArgs e)
        {
            gdiEditor1.PrintPreView();
        }
    }
}
