/*
 * Implements a user control that hosts one ToolStrip as a tool palette of text headers, image
 * buttons and thin divider lines. Each Add method first looks the name up in a registry of
 * ToolStripItemData tags. If the name is already there, the existing item is restyled in place;
 * otherwise a new item is inserted. Resizing the strip stretches the items flagged for it to the
 * strip's width. Button clicks and drag-and-drop are forwarded as events. ToolStripEx picks the
 * strip's render mode from the operating-system check or from a forced mode.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using sydetro.Type;
using System.Drawing.Drawing2D;

namespace sydetro.Win.Tool.UI
{
    using static sydetro.Type.Var;
    using Type;
    using STR = ExtensionString;

    public class ToolBox : UserControl
    {
        /// <summary>
        /// The only child control; every item the Add methods create lives in its Items collection,
        /// and InitToolBox switches it to Flow layout filling this control.
        /// </summary>
        private ToolStripEx toolStrip1;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Numbers the unnamed lines added by ADDToolBoxLine(); ClearToolBox resets it so generated
        /// names start over.
        /// </summary>
        private int LineCnt = 0;
        private int HeaderCnt = 0;

        /// <summary>
        /// Backing flag read first by every mouse and drag handler; while it is false those
        /// handlers return at once, so buttons only react to clicks.
        /// </summary>
        private bool m_CanDragDrop = false;
        [Description("Tool Box항목에 대한 Drag Drop 기능 사용여부"), Category("VELRANIA"), Browsable(true)]
        public bool CanDragDrop
        {
            get
            {
                return m_CanDragDrop;
            }
            set
            {
                m_CanDragDrop = value;
                // Keeps the strip's AllowDrop in step with the flag so drop events follow this
                // property.
                toolStrip1.AllowDrop = m_CanDragDrop;
            }
        }

        /// <summary>
        /// Raised from toolStrip1_DragDrop with the original DragEventArgs, so the subscriber reads
        /// the dragged ToolStripButton from e.Data.
        /// </summary>
        public event DragEventHandler OnItemDroped;
        private void FireDragEventArgs(DragEventArgs e)
        {
            if (OnItemDroped != null) OnItemDroped(this, e);
        }

        /// <summary>
        /// Raised when a button made by ADDToolBoxCORE is clicked, carrying its registered key and
        /// the button.
        /// </summary>
        public event ItemClickEventHandler OnItemClick;
        private void FireItemClick(ItemClickEventArgs e)
        {
            if (OnItemClick != null) OnItemClick(this, e);
        }

        /// <summary>
        /// Items carrying a ToolStripItemData tag, in the order they were added;
        /// FindToolStripButton searches only this list, so a separator made in vertical-stack
        /// layout, which is never registered, cannot be found by name.
        /// </summary>
        private List<ToolStripItemData> ToolItems = new List<ToolStripItemData>();

        public ToolBox()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because it overrides the designer's
            // VerticalStackWithOverflow layout and None dock.
            InitToolBox();
        }

        private void ToolBox_Load(object sender, EventArgs e)
        {

        }

        private void ToolBox_Resize(object sender, EventArgs e)
        {

        }

        private void InitToolBox()
        {
            // With Flow layout, the Add methods take their non-stack branches: AutoSize off and
            // width stretching enabled.
            toolStrip1.LayoutStyle = ToolStripLayoutStyle.Flow;
            toolStrip1.Dock = DockStyle.Fill;
        }

        public void ArrangeToolBox()
        {
            // Calls the resize handler, which ignores its arguments, so callers can re-stretch
            // items after adding them without waiting for a size change.
            toolStrip1_Resize(null, null);
        }

        private void toolStrip1_Resize(object sender, EventArgs e)
        {
            if (toolStrip1.LayoutStyle != ToolStripLayoutStyle.VerticalStackWithOverflow)
            {
                for (int i = 0; i < ToolItems.Count; i++)
                {
                    ToolStripItemData Tool = ToolItems[i];
                    // Example: a strip 292 px wide with a left margin of 5 gives width 282,
                    // leaving the same gap on both sides. Only items flagged NeedResize are
                    // stretched (headers, label lines and non-flow left-right buttons).
                    if (Tool.NeedResize) Tool.Tool.Width = toolStrip1.Width - Tool.Tool.Margin.Left * 2;
                }
            }
        }

        /// <summary>
        /// Adds or restyles a label keyed by ItemName; the default empty colour becomes white. An
        /// existing label is updated in place and its TagData replaced, without being inserted
        /// again. If the key belongs to another item type, null is returned and the strip is left
        /// alone. AddedIndex below 0 appends; otherwise the label is inserted at that position.
        /// </summary>
        public ToolStripLabel ADDToolBoxHader(string ItemName, string itemText, Color itemColor = new Color(), Bitmap backImage = null, int itemHeight = 26, object dTAG = null, int AddedIndex = -1)
        {
            HeaderCnt++;
            if (itemColor.IsEmpty) itemColor = Color.White;

            ToolStripLabel ret = new ToolStripLabel();
            ret.Name = ItemName;

            bool isFind = false;
            ToolStripItem foundItem = FindToolStripButton(ItemName);
            if (foundItem != null)
            {
                if (foundItem.GetType() != typeof(ToolStripLabel))
                {
                    return null;
                }
                else
                {
                    isFind = true;
                    ret = (ToolStripLabel)foundItem;
                    ToolStripItemData itemajax = (ToolStripItemData)ret.Tag;
                    itemajax.TagData = dTAG;
                }
            }
            else
            {
                // New headers are registered with NeedResize, so toolStrip1_Resize stretches them
                // across the strip.
                ret.Tag = new ToolStripItemData(ItemName, ret, true, dTAG);
                ToolItems.Add(((ToolStripItemData)ret.Tag));
            }

            if (toolStrip1.LayoutStyle == ToolStripLayoutStyle.VerticalStackWithOverflow)
            {
                ret.AutoSize = true;
            }
            else
            {
                ret.AutoSize = false;
            }
            ret.BackgroundImage = backImage;
            ret.ForeColor = itemColor;
            ret.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
            // Starts at the full strip width; the next resize subtracts the margins.
            ret.Size = new System.Drawing.Size(toolStrip1.Width, itemHeight);
            ret.Text = itemText;
            if (!isFind)
            {
                if (AddedIndex < 0)
                {
                    toolStrip1.Items.Add(ret);
                }
                else
                {
                    toolStrip1.Items.Insert(AddedIndex, ret);
                }
            }
            return ret;
        }

        /// <summary>
        /// LR places the image left of the text and TB places it above. These two non-_Flow
        /// wrappers pass -1 box sizes, so the size is always computed; only the _Flow pair let the
        /// caller fix the width or height.
        /// </summary>
        public ToolStripButton ADDToolBoxLR(string ItemName, string itemText, Bitmap itemImage, int IMGSIZE = 26, object dTAG = null, int AddedIndex = -1)
        {
            return ADDToolBoxCORE(true, false, ItemName, itemText, itemImage, IMGSIZE, -1, -1, dTAG, AddedIndex);
        }

        public ToolStripButton ADDToolBoxTB(string ItemName, string itemText, Bitmap itemImage, int IMGSIZE = 26, object dTAG = null, int AddedIndex = -1)
        {
            return ADDToolBoxCORE(false, false, ItemName, itemText, itemImage, IMGSIZE, -1, -1, dTAG, AddedIndex);
        }

        public ToolStripButton ADDToolBoxLR_Flow(string ItemName, string itemText, Bitmap itemImage, int IMGSIZE = 26, int BoxSizeWidth = -1, int BoxSizeHeight = -1, object dTAG = null, int AddedIndex = -1)
        {
            return ADDToolBoxCORE(true, true, ItemName, itemText, itemImage, IMGSIZE, BoxSizeWidth, BoxSizeHeight, dTAG, AddedIndex);
        }

        public ToolStripButton ADDToolBoxTB_Flow(string ItemName, string itemText, Bitmap itemImage, int IMGSIZE = 26, int BoxSizeWidth = -1, int BoxSizeHeight = -1, object dTAG = null, int AddedIndex = -1)
        {
            return ADDToolBoxCORE(false, true, ItemName, itemText, itemImage, IMGSIZE, BoxSizeWidth, BoxSizeHeight, dTAG, AddedIndex);
        }

        /// <summary>
        ///  Tool Box에 항목을 추가한다. 단 Flow인 경우는 Tool Box의 크기에 따라 둘러쌓이기 때문에 이미지 크기보다 -1로 크기를 지정했을 경우는 이미지에 맞게 자동으로 크기가 조절된다.
        /// </summary>
        private ToolStripButton ADDToolBoxCORE(bool isLR, bool isFlow, string ItemName, string itemText, Bitmap itemImage, int IMGSIZE = 26, int BoxSizeWidth = -1, int BoxSizeHeight = -1, object dTAG = null, int AddedIndex = -1)
        {
            // Same duplicate rules as ADDToolBoxHader: a key held by another item type returns
            // null, and an existing button is restyled but neither reinserted nor given new
            // handlers.
            ToolStripButton ret = new ToolStripButton();

            bool isFind = false;
            ToolStripItem foundItem = FindToolStripButton(ItemName);
            if (foundItem != null)
            {
                if (foundItem.GetType() != typeof(ToolStripButton))
                {
                    return null;
                }
                else
                {
                    isFind = true;
                    ret = (ToolStripButton)foundItem;
                }
            }

            // The caption is measured with the button's font after RenderOption prepares the
            // graphics, so the computed box fits the text.
            Graphics gr = CreateGraphics();
            RenderOption(gr, RenderTypes.RenderOnPaint);
            System.Drawing.SizeF textSize = gr.MeasureString(itemText, ret.Font);

            if (toolStrip1.LayoutStyle == ToolStripLayoutStyle.VerticalStackWithOverflow)
            {
                ret.AutoSize = true;
            }
            else
            {
                ret.AutoSize = false;
            }

            ret.Image = itemImage.ResizeBitmap(IMGSIZE, IMGSIZE);
            // The image is scaled once to an IMGSIZE square, and ImageScaling None stops the strip
            // from rescaling it.
            ret.ImageScaling = ToolStripItemImageScaling.None;

            // An existing button keeps its Name, since lookup compares keys only after ToTrimLower
            // and the stored name may differ from ItemName.
            if (!isFind) ret.Name = ItemName;

            int retSizeW = BoxSizeWidth;
            int retSizeH = BoxSizeHeight;
            if (isLR)
            {
                ret.Margin = new Padding(5, 2, 5, 2);
                ret.Padding = new Padding(2, 3, 4, 3);

                // Example: IMGSIZE 26 and text measured 60.4 by 14.2 give width 26+60+10 = 96 and
                // height max(26, 14.2) + 4 = 30; the leading space added to Text separates the
                // caption from the image.
                if (retSizeW < 0) retSizeW = IMGSIZE + (int)textSize.Width + 10;
                if (retSizeH < 0) retSizeH = (int)Math.Max(IMGSIZE, textSize.Height) + 4;

                ret.TextImageRelation = TextImageRelation.ImageBeforeText;
                ret.ImageAlign = ContentAlignment.MiddleLeft;
                ret.Text = " " + itemText;
            }
            else
            {
                ret.Margin = new Padding(2, 2, 2, 2);
                ret.Padding = new Padding(2, 3, 2, 3);

                // Example with the same values: width max(26, 60.4) → 60 + 4 = 64, height 26 + 14
                // + 8 = 48.
                if (retSizeW < 0) retSizeW = (int)Math.Max(IMGSIZE, textSize.Width) + 4;
                if (retSizeH < 0) retSizeH = IMGSIZE + (int)textSize.Height + 8;
                // When the height is computed it already leaves room for both, so the image and
                // text are overlaid at top and bottom; a caller-fixed height uses ImageAboveText
                // and lets the button arrange them.
                if (BoxSizeHeight < 0)
                {
                    ret.TextImageRelation = TextImageRelation.Overlay;
                    ret.ImageAlign = ContentAlignment.TopCenter;
                    ret.TextAlign = ContentAlignment.BottomCenter;
                }
                else
                {
                    ret.TextImageRelation = TextImageRelation.ImageAboveText;
                    ret.ImageAlign = ContentAlignment.TopCenter;
                }
                ret.Text = itemText == null ? "" : itemText;
            }
            ret.Size = new System.Drawing.Size(retSizeW, retSizeH);
            if (!isFind)
            {
                if (AddedIndex < 0)
                {
                    toolStrip1.Items.Add(ret);
                }
                else
                {
                    toolStrip1.Items.Insert(AddedIndex, ret);
                }

                // Only left-right, non-flow buttons outside vertical-stack layout stretch with the
                // strip; the others keep the box size computed above.
                bool needResize = false;
                if (toolStrip1.LayoutStyle != ToolStripLayoutStyle.VerticalStackWithOverflow)
                {
                    if (!isFlow & isLR) needResize = true;
                }

                ret.Tag = new ToolStripItemData(ItemName, ret, needResize, dTAG);
                ToolItems.Add(((ToolStripItemData)ret.Tag));
                // Handlers are attached only when the button is created, so updating an existing
                // key does not make one click fire twice.
                ret.Click += new System.EventHandler(this.ret_Click);
                ret.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ToolBoxItem_MouseDown);
                ret.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ToolBoxItem_MouseMove);
                ret.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ToolBoxItem_MouseUp);
            }
            else
            {
                // For an existing button only the user tag changes; the key stays as first
                // registered.
                ToolStripItemData itemajax = (ToolStripItemData)ret.Tag;
                itemajax.TagData = dTAG;
            }
            return ret;
        }

        private void ret_Click(object sender, EventArgs e)
        {
            ToolStripButton item = (ToolStripButton)sender;
            ToolStripItemData itemajax = (ToolStripItemData)item.Tag;
            // A button without a tag is ignored; otherwise subscribers get the registered key, not
            // the button's Name.
            if (itemajax == null) return;

            ItemClickEventArgs arg = new ItemClickEventArgs(itemajax.Key, item);
            FireItemClick(arg);
        }

        /// <summary>
        /// Tool Box에 Menu를 하나 추가한다. 이 Menu는 현재는 구분 Line으로 처리된다.
        /// 현재는 ToolStripSeparator를 이용하여 구현되어 있으나 구현에 따라 Label로 바꿀 수도 있다. 현재는 Label로 구현해 놓았음
        /// </summary>
        public ToolStripItem ADDToolBoxLine(string ItemName, int AddedIndex = -1, object dTAG = null)
        {
            // Named divider. An existing item with the key is reused; otherwise a separator is
            // made in vertical-stack layout and a label elsewhere. Only the label form is styled
            // and registered. A found item that is neither a separator nor a label is just renamed
            // and returned.
            ToolStripItem ret = null;
            System.Windows.Forms.ToolStripSeparator retSep = null;
            ToolStripLabel retLbl = null;
            bool isFind = false;
            ToolStripItem foundItem = FindToolStripButton(ItemName);
            if (foundItem != null)
            {
                isFind = true;
                ret = foundItem;
                if (ret.GetType() == typeof(ToolStripSeparator))
                {
                    retSep = (ToolStripSeparator)ret;
                }
                else if (ret.GetType() == typeof(ToolStripLabel))
                {
                    retLbl = (ToolStripLabel)ret;
                }
            }
            else
            {
                if (toolStrip1.LayoutStyle == ToolStripLayoutStyle.VerticalStackWithOverflow)
                {
                    retSep = new System.Windows.Forms.ToolStripSeparator();
                    ret = retSep;
                }
                else
                {
                    retLbl = new ToolStripLabel();
                    ret = retLbl;
                }
            }
            ret.Name = ItemName;
            if (retLbl != null)
            {
                ret.Paint += new System.Windows.Forms.PaintEventHandler(ToolBoxLine_Paint);
                ret.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
                ret.AutoSize = false;
                ret.BackColor = Color.Silver;
                // With AutoSize off, height 1 and ToolBoxLine_Paint filling the label with its
                // BackColor, it draws as a thin silver rule; the margin of 3 spaces it from its
                // neighbours.
                ret.Height = 1;
                if (!isFind)
                {
                    ret.Tag = new ToolStripItemData(ItemName, ret, true, dTAG);
                    ToolItems.Add(((ToolStripItemData)ret.Tag));
                }
                else
                {
                    ToolStripItemData itemajax = (ToolStripItemData)ret.Tag;
                    itemajax.TagData = dTAG;
                }
            }
            if (!isFind)
            {
                if (AddedIndex < 0)
                {
                    toolStrip1.Items.Add(ret);
                }
                else
                {
                    toolStrip1.Items.Insert(AddedIndex, ret);
                }
            }
            return ret;
        }

        /// <summary>
        /// Tool Box에 Menu를 하나 추가한다. 이 Menu는 현재는 구분 Line으로 처리된다.
        /// 현재는 ToolStripSeparator를 이용하여 구현되어 있으나 구현에 따라 Label로 바꿀 수도 있다. 현재는 Label로 구현해 놓았음
        /// </summary>
        public ToolStripItem ADDToolBoxLine(int AddedIndex = -1, object dTAG = null)
        {
            // Example: after ClearToolBox the first call names its line TOOLLINE1 and the third
            // TOOLLINE3; in non-stack layout these names are registered keys that
            // FindToolStripButton can find.
            LineCnt++;

            ToolStripItem ret = null;
            if (toolStrip1.LayoutStyle == ToolStripLayoutStyle.VerticalStackWithOverflow)
            {
                ret = new ToolStripSeparator();
                ret.Name = "TOOLLINE" + LineCnt.ToString();
            }
            else
            {
                ret = new ToolStripLabel();
                ret.Name = "TOOLLINE" + LineCnt.ToString();
                ret.Paint += new System.Windows.Forms.PaintEventHandler(ToolBoxLine_Paint);
                ret.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
                ret.AutoSize = false;
                ret.BackColor = Color.Silver;
                ret.Height = 1;
                // Registered with NeedResize so the rule spans the strip's width.
                ret.Tag = new ToolStripItemData(ret.Name, ret, true, dTAG);
                ToolItems.Add(((ToolStripItemData)ret.Tag));
            }

            if (AddedIndex < 0)
            {
                toolStrip1.Items.Add(ret);
            }
            else
            {
                toolStrip1.Items.Insert(AddedIndex, ret);
            }
            return ret;
        }

        private void ToolBoxLine_Paint(object sender, PaintEventArgs e)
        {
            RenderOption(e.Graphics, RenderTypes.RenderOnPaint);
            // Clears the whole item area with its BackColor instead of the default label painting,
            // so the item shows as a solid bar.
            e.Graphics.Clear(((ToolStripItem)sender).BackColor);
        }

        public void ClearToolBox()
        {
            // Strip items and the registry are emptied together and the counters reset, so old
            // keys can be added again and line names restart at TOOLLINE1.
            toolStrip1.Items.Clear();
            LineCnt = 0;
            HeaderCnt = 0;
            ToolItems = new List<ToolStripItemData>();
        }

        private void ToolBoxItem_MouseUp(object sender, MouseEventArgs e)
        {
            if (!m_CanDragDrop) return;

            ToolStripButton item = (ToolStripButton)sender;
            ToolStripItemData itemajax = (ToolStripItemData)item.Tag;
            if (itemajax == null) return;
            // Ends the press recorded by MouseDown, so a later move with the left button up does
            // not start a drag.
            itemajax.MouseDown = false;
        }

        private void ToolBoxItem_MouseMove(object sender, MouseEventArgs e)
        {
            if (!m_CanDragDrop) return;

            var item = (ToolStripButton)sender;
            ToolStripItemData itemajax = null;
            try
            {
                // The cast sits in a try, so a tag of another type counts as no data instead of
                // throwing.
                itemajax = (ToolStripItemData)item.Tag;
            }
            catch { }
            if (itemajax == null) return;
            // A drag starts only on a move after a recorded press with the left button held; the
            // button itself is the drag data, which toolStrip1_DragEnter recognises by its type.
            if (itemajax.MouseDown)
            {
                if (e.Button == MouseButtons.Left)
                    toolStrip1.DoDragDrop(item, DragDropEffects.Move);
            }
        }

        private void ToolBoxItem_MouseDown(object sender, MouseEventArgs e)
        {
            if (!m_CanDragDrop) return;

            ToolStripButton item = (ToolStripButton)sender;
            ToolStripItemData itemajax = (ToolStripItemData)item.Tag;
            if (itemajax == null) return;
            itemajax.MouseDown = true;
        }

        private void toolStrip1_DragDrop(object sender, DragEventArgs e)
        {
            if (!m_CanDragDrop) return;
            // Passes the drop straight to OnItemDroped; the control does not reorder items itself.
            FireDragEventArgs(e);
        }

        private void toolStrip1_DragEnter(object sender, DragEventArgs e)
        {
            if (!m_CanDragDrop) return;

            // Only a ToolStripButton payload is accepted, as a move; any other data gets no drop
            // effect.
            if (e.Data.GetDataPresent(typeof(ToolStripButton)))
            {
                e.Effect = DragDropEffects.Move;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Walks the registry in insertion order and returns the first item whose key equals Key
        /// after both pass through ToTrimLower, or null; the Add methods use this to choose between
        /// update and insert.
        /// </summary>
        public ToolStripItem FindToolStripButton(string Key)
        {
            Key = Key.ToTrimLower();
            ToolStripItem ret = null;
            for (int i = 0; i < ToolItems.Count; i++)
            {
                ToolStripItemData tg = ToolItems[i];
                if (tg.Key.ToTrimLower() == Key)
                {
                    ret = tg.Tool;
                    break;
                }
            }
            return ret;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.toolStrip1 = new ToolStripEx();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.AllowDrop = true;
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.toolStrip1.Location = new System.Drawing.Point(99, 274);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.toolStrip1.Size = new System.Drawing.Size(94, 74);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStrip1.DragDrop += new System.Windows.Forms.DragEventHandler(this.toolStrip1_DragDrop);
            this.toolStrip1.DragEnter += new System.Windows.Forms.DragEventHandler(this.toolStrip1_DragEnter);
            this.toolStrip1.Resize += new System.EventHandler(this.toolStrip1_Resize);
            // 
            // ToolBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.toolStrip1);
            this.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.Name = "ToolBox";
            this.Size = new System.Drawing.Size(292, 623);
            this.Load += new System.EventHandler(this.ToolBox_Load);
            this.Resize += new System.EventHandler(this.ToolBox_Resize);
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// A ToolStrip that chooses its own render mode. A ForceMode other than Custom pins that mode;
    /// Custom means Professional when isOverVista is true and System otherwise.
    /// </summary>
    public class ToolStripEx : ToolStrip
    {
        bool isOverVista = false;
        public ToolStripRenderMode ForceMode = ToolStripRenderMode.Custom;
        private System.ComponentModel.IContainer components = null;

        public ToolStripEx()
        {
            InitializeComponent();
            // Evaluated once at construction; CheckRender reads the stored result every time.
            isOverVista = sydetro.iasm.ComputerInfo.isOverVista();
        }

        /// <summary>
        /// Set on the first completed layout so that render mode is applied once from there; later
        /// layouts skip it.
        /// </summary>
        private bool firstFire = false;
        private void ToolStripEx_LayoutCompleted(object sender, EventArgs e)
        {
            if (!firstFire)
            {
                firstFire = true;
                CheckRender();
            }
        }

        /// <summary>
        /// Each assignment is guarded by an inequality test because setting RenderMode raises
        /// RendererChanged, which calls CheckRender again; the test stops that nested call without
        /// another change. A custom Renderer set from outside makes RenderMode report Custom, so it
        /// is replaced too.
        /// </summary>
        public void CheckRender()
        {
            if (ForceMode != ToolStripRenderMode.Custom)
            {
                if (this.RenderMode != ForceMode) this.RenderMode = ForceMode;
            }
            else
            {
                if (isOverVista)
                {
                    if (this.RenderMode != ToolStripRenderMode.Professional) this.RenderMode = ToolStripRenderMode.Professional;
                }
                else
                {
                    if (this.RenderMode != ToolStripRenderMode.System) this.RenderMode = ToolStripRenderMode.System;
                }
            }
        }

        private void ToolStripEx_RendererChanged(object sender, EventArgs e)
        {
            // Runs on every renderer change, so the chosen mode comes back whenever something else
            // alters it.
            CheckRender();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ToolStripEx
            // 
            this.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.Size = new System.Drawing.Size(186, 60);
            this.LayoutCompleted += new System.EventHandler(this.ToolStripEx_LayoutCompleted);
            this.RendererChanged += new System.EventHandler(this.ToolStripEx_RendererChanged);
            this.ResumeLayout(false);
        }
    }
}
