/*
 * Edits a screen layout held in a UIScreenSpec. A canvas panel, sized from the entered width and
 * height, shows the background, and each ScreenSpecItem appears as a transparent Label on that
 * canvas whose Tag is the item and whose position and size are the item's rectangle. The
 * constructor copies spec values into the header fields, Load builds the labels and radio state,
 * and Shown arms the width and height handlers. The mouse, the arrow keys and the context menu
 * move, resize, add, delete and restack labels, with SelItem marking the selected one and paint
 * handlers drawing background and captions live. Save writes label geometry back into the items,
 * rebuilds ScreenData.Items in control order, renders a bitmap preview and closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using sydetro.Type;
using sydetro;
using sydetro.Win;
using sydetro.Win.Tool.UI;
using sydetro.Win.Forms;
namespace sydetro.Win.Forms
{
    public partial class FrmScreenSpec : Form
    {
        public UIScreenSpec ScreenData = null;
        /// <summary>
        /// Filled only by the save handler, with the background and all items rendered at canvas
        /// size.
        /// </summary>
        public Bitmap ScreenPreview = null;
        /// <summary>
        /// Set only by the save handler right before closing; stays false when the form closes
        /// through Close or the cancel key.
        /// </summary>
        public bool isSaved = false;
        /// <summary>
        /// Becomes true in Shown. Until then the width and height text handlers ignore changes, so
        /// filling the boxes in the constructor doesn't resize a second time.
        /// </summary>
        public bool isLoadComplete = false;
        /// <summary>
        /// Label currently selected. ItemPaint gives it a red frame and the arrow keys act on it;
        /// null means no selection.
        /// </summary>
        Label SelItem = null;
        /// <summary>
        /// The constructor sets these four formats to place captions inside an item: size text
        /// top-left, type name bottom-right, item name centred and sequence number top-right.
        /// </summary>
        StringFormat AllSizeFormat = new StringFormat();
        StringFormat AllModeFormat = new StringFormat();
        StringFormat AllItemFormat = new StringFormat();
        StringFormat AllSeqFormat = new StringFormat();
        
        /// <summary>
        /// The spec argument is read at once for the header texts, so a spec has to be passed
        /// despite the null default.
        /// </summary>
        public FrmScreenSpec(Image TitleBg , UIScreenSpec _ScreenData = null)
        {
            InitializeComponent();
            this.ScreenData = _ScreenData;
            iasm.Project.NormalizeForm(PanHeader, picIcon, null, null, null, PanBottom, "", "", HorizontalAlignment.Right, 3, false, true, true);
            // Double buffering on the form keeps flicker down while labels are dragged and
            // repainted.
            this.SetStyle(ControlStyles.DoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer, true);
            MenuID.Text = ScreenData.MenuID;
            MenuName.Text = ScreenData.MenuName;
            MenuDesc.Text = ScreenData.MenuDesc;
            UiScreenDesc.Text = ScreenData.UiScreenDesc;
            UIWidth.Text = ScreenData.UIWidth.ToString();
            UIHeight.Text = ScreenData.UIHeight.ToString();
            PanBottom.Left =-1;
            AllSizeFormat.LineAlignment = StringAlignment.Near;
            AllSizeFormat.Alignment = StringAlignment.Near;
            AllSizeFormat.Trimming = StringTrimming.EllipsisCharacter;

            AllModeFormat.LineAlignment = StringAlignment.Far;
            AllModeFormat.Alignment = StringAlignment.Far;
            AllModeFormat.Trimming = StringTrimming.EllipsisCharacter;

            AllItemFormat.LineAlignment = StringAlignment.Center;
            AllItemFormat.Alignment = StringAlignment.Center;
            AllItemFormat.Trimming = StringTrimming.EllipsisCharacter;

            AllSeqFormat.LineAlignment = StringAlignment.Near;
            AllSeqFormat.Alignment = StringAlignment.Far;
            AllSeqFormat.Trimming = StringTrimming.EllipsisCharacter;

            // A supplied title image replaces the designer's header background; the same header
            // image is later handed to the item editor dialog.
            if (TitleBg !=null)  PanHeader.BackgroundImage = TitleBg;
            // Fill docking lets the canvas take the space between header and bottom panel;
            // ReSizeScreen then sets its exact size and sizes the form around it.
            PanImage.Dock = DockStyle.Fill;

            // Called directly because the text handlers are still held back by isLoadComplete at
            // this point.
            ReSizeScreen();
            
        }

        private void FrmScreenSpec_Load(object sender, EventArgs e)
        {
           
            // Runs after the constructor, so the radio buttons and labels are built from the spec
            // it stored.
            LoadData();
        }

        private void FrmScreenSpec_Shown(object sender, EventArgs e)
        {
            isLoadComplete = true;
           
        }
        private void FrmScreenSpec_Resize(object sender, EventArgs e)
        {
            Rectangle fn = this.ClientRectangle;
            // Description fields stretch to end 10 pixels left of the icon, and the close button
            // stays 5 pixels from the right client edge.
            MenuDesc.Width = picIcon.Left - 10 - MenuDesc.Left;
            UiScreenDesc.Width = picIcon.Left - 10 - UiScreenDesc.Left;
            btnClose.Left = fn.Width - btnClose.Width - 5;
            

        }

        private void UIWidth_TextChange(object sender, EventArgs e)
        {
            if (!isLoadComplete) return;
            ReSizeScreen();
        }

        private void UIHeight_TextChange(object sender, EventArgs e)
        {
            if (!isLoadComplete) return;
            ReSizeScreen();
        }
        /// <summary>
        /// Reads the entered width and height, applies them to the canvas and to the spec, and
        /// resizes the form so the canvas fits exactly. For example, 800 x 600 with the canvas top
        /// at 80 and a 40-pixel bottom panel gives a client size of 800 x 720.
        /// </summary>
        private void ReSizeScreen()
        {
            PanImage.Size = new Size(UIWidth.Text.ToInteger(), UIHeight.Text.ToInteger());
            ScreenData.UIWidth =UIWidth.Text.ToInteger();
            ScreenData.UIHeight = UIHeight.Text.ToInteger();
            // The client height stacks the canvas top, the canvas height and the bottom panel.
            this.ClientSize = new Size(ScreenData.UIWidth, (PanImage.Top + ScreenData.UIHeight + PanBottom.Height));
            
            PanImage.Invalidate();
        }

        private void UiScreenDesc_TextChange(object sender, EventArgs e)
        {
            // The description goes to the spec on every text change; unlike width and height it is
            // not held back by isLoadComplete.
            ScreenData.UiScreenDesc = UiScreenDesc.Text;
        }

        private void FrmScreenSpec_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void FrmScreenSpec_KeyUp(object sender, KeyEventArgs e)
        {
           
        }
        /// <summary>
        /// KeyPreview is on, so arrow keys reach this handler even when a child control has focus.
        /// A plain arrow moves the selection 1 pixel and Ctrl+arrow moves it min_grid (10) pixels.
        /// Shift+arrow changes width (left/right) or height (up/down) by 1, and Ctrl+Shift by 10.
        /// Without a selection nothing happens.
        /// </summary>
        private void FrmScreenSpec_KeyDown(object sender, KeyEventArgs e)
        {
            if (SelItem != null)
            {
                bool isRefresh = false;
                if (e.KeyCode == Keys.Left)
                {
                    if (e.Control && !e.Shift)
                    {
                        ChangeSelItem(-min_grid,0,0,0);
                    }
                    else if (e.Shift)
                    {
                        if (e.Control)
                                ChangeSelItem(0,0,-min_grid,0);
                        else
                                ChangeSelItem(0,0,-1,0);
                    }
                    else
                    {
                        ChangeSelItem(-1,0,0,0);
                    }
                    isRefresh = true;
                }



                else if (e.KeyCode == Keys.Right)
                {
                    if (e.Control && !e.Shift)
                    {
                        ChangeSelItem(min_grid, 0,0,0);
                    }
                    else if (e.Shift)
                    {
                        if (e.Control)
                                ChangeSelItem(0,0,min_grid,0);
                        else
                                ChangeSelItem(0,0,1,0);
                    }
                    else
                    {
                        ChangeSelItem(1,0,0,0);
                    }
                    isRefresh = true;
                }

 

                else if (e.KeyCode == Keys.Up)
                {
                    if (e.Control && !e.Shift)
                    {
                        ChangeSelItem(0,-min_grid,0,0);
                    }
                    else if (e.Shift)
                    {
                        if (e.Control)
                                ChangeSelItem(0,0,0,-min_grid);
                        else
                                ChangeSelItem(0,0,0,-1);
                    }
                    else
                    {
                        ChangeSelItem(0,-1,0,0);
                    }
                    isRefresh = true;
                }



                else if (e.KeyCode == Keys.Down)
                {
                    if (e.Control && !e.Shift)
                    {
                        ChangeSelItem(0,min_grid,0,0);
                    }
                    else if (e.Shift)
                    {
                        if (e.Control)
                                ChangeSelItem(0,0,0,min_grid);
                        else
                                ChangeSelItem(0,0,0,1);
                    }
                    else
                    {
                        ChangeSelItem(0,1,0,0);
                    }
                    isRefresh = true;
                }

                // Only the changed label is repainted, so its caption shows the new coordinates.
                if (isRefresh) { SelItem.Invalidate(); }
            }
        }
        private void FrmScreenSpec_KeyPress(object sender, KeyPressEventArgs e)
        {
            
        }
 
        /// <summary>
        /// Shifts the selected label by x,y and grows or shrinks it by width,height, never letting
        /// either side go under min_Width (30). For example, width 35 with width -10 gives 25,
        /// which isn't above 30, so it snaps to 30. Position has no bound, so a label can be pushed
        /// past the canvas edge.
        /// </summary>
        private void ChangeSelItem(int x,int y,int width,int height)
        {
            SelItem.Left += x;
            SelItem.Top += y;
            if (width != 0)
            {
                if (SelItem.Width + width > min_Width)
                {
                    SelItem.Width = SelItem.Width + width;
                }
                else
                {
                    if (SelItem.Width != min_Width) SelItem.Width = min_Width;
                }
            }
            if (height != 0)
            {
                // Height is limited by the same min_Width value as width.
                if (SelItem.Height + height > min_Width)
                {
                    SelItem.Height = SelItem.Height + height;
                }
                else
                {
                    if (SelItem.Height != min_Width) SelItem.Height = min_Width;
                }
            }
        }
        /// <summary>
        /// A click on the form outside the canvas clears the selection and repaints the canvas.
        /// </summary>
        private void FrmScreenSpec_Click(object sender, EventArgs e)
        {
            SelItem = null;
            PanImage.Invalidate();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
           
            // Stays disabled while the save runs, so a second click can't start another pass.
            btnSave.Enabled = false;
            // The radio choice decides the background. Transparent and plain colour both drop the
            // background image; the image option keeps whatever image was loaded.
            if (rdo1.Checked)
            {
                ScreenData.isBgTrans = true;
                ScreenData.BgImage = null;
            }
            else if (rdo2.Checked)
            {
                ScreenData.isBgTrans = false;
                ScreenData.BgColor.Color = iBgColor.BackColor;
                ScreenData.BgImage = null;
            }
            else if (rdo3.Checked)
            {
                ScreenData.isBgTrans = false;
            }

            // Clearing the selection first keeps the red selection frame out of the preview
            // bitmap.
            SelItem = null;
            ScreenPreview = new Bitmap(PanImage.Width, PanImage.Height, PixelFormat.Format32bppArgb);
            Graphics gphPreview = Graphics.FromImage(ScreenPreview);
            gphPreview.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
            gphPreview.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            // The background is drawn first. Items then go from the last control index down to 0,
            // so index 0, the front-most control in WinForms z-order, is drawn last and ends up on
            // top, as on screen.
            MainPaint(gphPreview);
            // The item list is rebuilt from the labels, so deletions and restacking done on the
            // canvas only reach the spec here. Its order follows control index, front-most first.
            ScreenData.Items.Clear();
            for (int i = PanImage.Controls.Count - 1; i >= 0; i--)
            {
                Label otemp0 = (Label)PanImage.Controls[i];
                if (otemp0.Tag != null) ItemPaint(otemp0, gphPreview, true);
            }
            for (int i = 0; i < PanImage.Controls.Count; i++)
            {
                Label otemp1 = (Label)PanImage.Controls[i];
                if (otemp1.Tag == null) continue;
                ScreenSpecItem sitem = (ScreenSpecItem)otemp1.Tag;
                sitem.X = otemp1.Left;
                sitem.Y = otemp1.Top;
                sitem.Width = otemp1.Width;
                sitem.Height = otemp1.Height;
                ScreenData.Items.Add(sitem);
            }
            btnSave.Enabled = true;
            isSaved = true;
            this.Close();
            
        }
        private void btnImage_Click(object sender, EventArgs e)
        {
            // The filter becomes "All Images (*.gif,*.jpg,*.png,*.bmp)|*.gif;*.jpg;*.png;*.bmp",
            // because the pattern part needs semicolons.
            String strImageType = "*.gif,*.jpg,*.png,*.bmp";

            openFileDialog1.FileName = "";
            openFileDialog1.Filter = "All Images (" + strImageType + ")|" + strImageType.Replace(",", ";");
            openFileDialog1.Multiselect = false;
            openFileDialog1.Title = "배경 이미지 파일을 선택하십시요.";
            if (openFileDialog1.ShowDialog() == DialogResult.OK && openFileDialog1.FileName != "")
            {
                // The loaded image is copied into a new Bitmap kept on the spec. MainPaint shows
                // it only while the image option is active.
                ScreenData.BgImage = new Bitmap(Image.FromFile(openFileDialog1.FileName));
                PanImage.Invalidate();
            }
        }

        private void PanImage_MouseClick(object sender, MouseEventArgs e)
        {
            ImageClickFrom(sender, e,true);
        }
        /// <summary>
        /// Opens the item editor for a double-clicked label. The label's current geometry is
        /// written to the item first, because drags and arrow keys change only the label. After a
        /// save in the editor, LoadItem finds the label by the returned item's key and reapplies
        /// the item.
        /// </summary>
        private void lblItem_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            Label oLbl = (Label)sender;
            if (oLbl == null) return;
            if (oLbl.Tag == null) return;
            ScreenSpecItem sitem = (ScreenSpecItem)oLbl.Tag;
            sitem.X = oLbl.Left;
            sitem.Y = oLbl.Top;
            sitem.Width = oLbl.Width;
            sitem.Height = oLbl.Height;
            FrmScreenSpecItemcs fn = new FrmScreenSpecItemcs(PanHeader.BackgroundImage, sitem);
            fn.ShowDialog();
            if (fn.isSave)
            {
                LoadItem(fn.Item);
            }
        }
        /// <summary>
        /// A right-click selects the label and opens the menu at the click point. The point is
        /// turned into screen coordinates by adding the form, canvas and label offsets. Left clicks
        /// do nothing here; selection on a left press happens in MouseDown.
        /// </summary>
        private void lblItem_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {

            }
            else
            {

                if (sender.GetType() == typeof(Label))
                {
                    Label oLbl = (Label)sender;
                    SelItem = oLbl;
                    SelItem.Invalidate();
                    // Add is off because a label was hit; Delete, Front and Back act on the label
                    // stored in the menu's Tag.
                    MenuItemAdd.Enabled = false;
                    MenuItemDel.Enabled = true;
                    MenuItemTop.Enabled = true;
                    MenuItemBottom.Enabled = true;
                    contextMenuStrip1.Tag = oLbl;
                    contextMenuStrip1.Show(this.Left + PanImage.Left + oLbl.Left + e.X, this.Top + PanImage.Top + oLbl.Top + e.Y);
                }
             
            }
        }
        /// <summary>
        /// A left click clears the selection and repaints the label that was selected. A right
        /// click opens the menu: on a label it targets that label. Anywhere else, including the
        /// canvas that PanImage_MouseClick passes, only Add is offered and the Tag is cleared, so
        /// the other menu handlers return early. The restack items are disabled on both right-click
        /// paths here.
        /// </summary>
        private void ImageClickFrom(object sender,MouseEventArgs e, bool isBackClick)
        {
            if (e.Button == MouseButtons.Left)
            {
                Label oTemp = SelItem;
                SelItem = null;
				if (oTemp !=null)oTemp.Invalidate();
            }
            else
            {
                
                if (sender.GetType() == typeof(Label))
                {
                    Label oLbl = (Label)sender;
                    SelItem = oLbl;
                    SelItem.Invalidate();
                    MenuItemAdd.Enabled = false;
                    MenuItemDel.Enabled = true;
                    contextMenuStrip1.Tag = oLbl;
                    contextMenuStrip1.Show(this.Left + PanImage.Left + oLbl.Left + oLbl.Width , this.Top + PanImage.Top + oLbl.Top + oLbl.Height);
                }
                else
                {
                    MenuItemAdd.Enabled = true;
                    MenuItemDel.Enabled = false;
                    contextMenuStrip1.Tag = null;
                    contextMenuStrip1.Show(this.Left + PanImage.Left + e.X, this.Top + PanImage.Top + e.Y);
                }
                MenuItemTop.Enabled = MenuItemBottom.Enabled = false;
            }
        
        }
        private void MenuItemAdd_Click(object sender, EventArgs e)
        {
            // The key joins the menu ID, the next item number and two random numbers. For example,
            // menu ID M01 with two items and draws 123 and 4567 gives "M01_item3_123_4567". The
            // random parts keep keys apart once deletions make the item number repeat.
            int rnd1 = Var.RND.Next(10, 99999999);
            int rnd2 = Var.RND.Next(10, 99999999);
            ScreenSpecItem sitem = new ScreenSpecItem();
            string keystring = MenuID.Text + "_item" + (ScreenData.Items.Count + 1).ToString() + "_" + rnd1.ToString() + "_" + rnd2.ToString();
            sitem.ItemKey = keystring;
            // The display number counts labels on the canvas, not items in the spec.
            sitem.ItemName = "화면아이템" + (PanImage.Controls.Count + 1).ToString();
            sitem.ItemDesc = "";
            LoadItem(sitem);
            // Every label is repainted because each shows its own sequence number.
            RefreshALL();
            
         }
        /// <summary>
        /// Removes the label held in the menu's Tag after a Yes answer. A failed cast or a null Tag
        /// leaves oLbl null and the handler returns. The item stays in ScreenData.Items until save
        /// rebuilds that list.
        /// </summary>
        private void MenuItemDel_Click(object sender, EventArgs e)
        {
            Label oLbl=null;
            try
            {
                oLbl= (Label)(contextMenuStrip1.Tag);
            }
            catch
            {}
            if (oLbl == null) return;
            if (oLbl.Tag == null) return;
            ScreenSpecItem sitem = (ScreenSpecItem)oLbl.Tag;
            if (MessageBox.Show( sitem.ItemName + " 항목을 정말 삭제하시겠습니까?" , "삭제확인"  , MessageBoxButtons.YesNo, MessageBoxIcon.Question )
                != DialogResult.Yes) return;
            PanImage.Controls.Remove(oLbl);
            RefreshALL();

        }

        private void MenuItemTop_Click(object sender, EventArgs e)
        {
            Label oLbl = null;
            try
            {
                oLbl = (Label)(contextMenuStrip1.Tag);
            }
            catch
            { }
            if (oLbl == null) return;
            // Index 0 is the front of the z-order. Moving a label there changes the "NO" caption
            // of other labels, hence RefreshALL.
            PanImage.Controls.SetChildIndex(oLbl, 0);
            RefreshALL();
        }
        private void MenuItemBottom_Click(object sender, EventArgs e)
        {
            Label oLbl = null;
            try
            {
                oLbl = (Label)(contextMenuStrip1.Tag);
            }
            catch
            { }
            if (oLbl == null) return;
            // The last index is the back of the z-order.
            PanImage.Controls.SetChildIndex(oLbl, PanImage.Controls.Count-1);
            RefreshALL();
        }
        /// <summary>
        /// Repaints every label so sequence numbers follow changes in control index.
        /// </summary>
        public void RefreshALL()
        {
            for (int i = 0; i < PanImage.Controls.Count; i++)
            {
                PanImage.Controls[i].Invalidate();
            }
        }
        /// <summary>
        /// Adds a label for an item or updates the one already shown. The lookup searches PanImage
        /// with the item's key, which is also the name given to new labels, so an item already on
        /// the canvas is found and reused. Mouse and paint handlers are attached only when a label
        /// is created, so loading an item again never subscribes twice.
        /// </summary>
        public void LoadItem(ScreenSpecItem item)
        {
            bool isNew = false;
            Label lblItem = null;
            Control ofind= talroRo.Forms.FindControl(PanImage, item.ItemKey, false);
            if (ofind == null)
            {
                isNew = true;
                lblItem = new Label();
                lblItem.Name = item.ItemKey;

                lblItem.MouseDown += new MouseEventHandler(lblItem_MouseDown);
                lblItem.MouseUp += new MouseEventHandler(lblItem_MouseUp);
                lblItem.MouseMove += new MouseEventHandler(lblItem_MouseMove);
                lblItem.MouseClick += new MouseEventHandler(lblItem_MouseClick);
                
                lblItem.Paint += new PaintEventHandler(lblItem_Paint);
                lblItem.MouseDoubleClick += new MouseEventHandler(lblItem_MouseDoubleClick);
            }
            else
            {
                lblItem = (Label)ofind;
            }
            // Transparent and borderless: the label's whole look comes from lblItem_Paint.
            lblItem.BackColor = Color.Transparent;
            lblItem.BorderStyle = BorderStyle.None;
            lblItem.Location = new System.Drawing.Point(item.X, item.Y);
            lblItem.Size = new System.Drawing.Size(item.Width, item.Height);
            lblItem.TabIndex = ScreenData.Items.Count + 1;
            lblItem.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // The Tag links label and item, and the handlers skip labels whose Tag is null.
            lblItem.Tag = item;
            if (isNew) PanImage.Controls.Add(lblItem);
            else       lblItem.Invalidate();
        }
        /// <summary>
        /// Checks the radio that matches the spec: transparent, otherwise colour when there is no
        /// image and image when there is one. Setting Checked fires rdoCheckChange, which enables
        /// the matching controls. Every item then gets its label.
        /// </summary>
        public void LoadData()
        {

            if (ScreenData.isBgTrans) { rdo1.Checked = true; }
            else
            {
                if (ScreenData.BgImage ==null) rdo2.Checked = true; else rdo3.Checked = true;
            }
            iBgColor.BackColor = ScreenData.BgColor.ToColor();
            for (int i = 0; i < ScreenData.Items.Count; i++)
            {
                LoadItem(ScreenData.Items[i]);
            }
        }
        /// <summary>
        /// Paints the canvas background into any Graphics, either the panel on screen or the
        /// preview bitmap during save. Transparent draws nothing. With the colour option or no
        /// image the surface is cleared to BgColor; otherwise the image's top-left, panel-sized
        /// pixel region is drawn at the same size into the panel rectangle.
        /// </summary>
        public void MainPaint(Graphics g)
        {
            if (!ScreenData.isBgTrans)
            {
                if (ScreenData.BgImage == null || rdo2.Checked )
                {
                    g.Clear(ScreenData.BgColor.ToColor());
                }
                else
                {
                    g.DrawImage(ScreenData.BgImage, this.PanImage.ClientRectangle, 
                   0, 0, PanImage.Width, PanImage.Height , GraphicsUnit.Pixel);
                }
 
                
            }
            // The rectangle shrinks by the pen width. For example, 800 x 600 with border 2 is
            // drawn as 798 x 598 from 0,0.
            if (ScreenData.BorderSize > 0)
            {
                Pen pn = new Pen(ScreenData.BorderColor.ToColor(), ScreenData.BorderSize);
                g.DrawRectangle(pn, new Rectangle(0, 0, PanImage.ClientRectangle.Width - ScreenData.BorderSize, PanImage.ClientRectangle.Height - ScreenData.BorderSize));
            }
        }

        /// <summary>
        /// Paints one item. On screen (isFromSave false), g belongs to the label, so drawing starts
        /// at 0,0 and Clear fills the whole label. During save, g is the preview bitmap, so offsets
        /// move to the label's Left and Top, and a filled rectangle takes the place of Clear, which
        /// would wipe the whole bitmap.
        /// </summary>
        public void ItemPaint(Label lblItem, Graphics g,bool isFromSave)
        {
            if (lblItem.Tag == null) return;
            ScreenSpecItem o = (ScreenSpecItem)lblItem.Tag;

            int newLeft = 0;
            int newTop = 0;
            if (isFromSave)
            {
                newLeft = lblItem.Left;
                newTop = lblItem.Top;
            }

            if (!o.isBgTrans)
            {
                if (o.BgImage == null)
                {
                    if (isFromSave)
                        g.FillRectangle(new SolidBrush(o.BgColor.ToColor()), newLeft, newTop, lblItem.Width, lblItem.Height);
                    else
                        g.Clear(o.BgColor.ToColor());
                }
                else
                {
                    g.DrawImage(o.BgImage, new Rectangle(newLeft, newTop, lblItem.ClientRectangle.Width, lblItem.ClientRectangle.Height),
                        0, 0, lblItem.Width, lblItem.Height, GraphicsUnit.Pixel);
                }
            }
            // The selected label gets a 3-pixel red frame in place of its own border.
            if (SelItem == lblItem)
            {
                Pen pn = new Pen(Color.Red, 3);
                g.DrawRectangle(pn, new Rectangle(newLeft, newTop, lblItem.ClientRectangle.Width - o.BorderSize, lblItem.ClientRectangle.Height - o.BorderSize));
            }
            else
            {
                if (o.BorderSize > 0)
                {
                    Pen pn1 = new Pen(o.BorderColor.ToColor(), o.BorderSize);
                    g.DrawRectangle(pn1, new Rectangle(newLeft, newTop, lblItem.ClientRectangle.Width - o.BorderSize, lblItem.ClientRectangle.Height - o.BorderSize));
                }
            }
            
            // Fonts are created on an item's first paint, sized from its font settings, and kept
            // on the item for later paints.
            if (o.SizeFont == null) o.SizeFont = new System.Drawing.Font("나눔고딕", o.FontSizeSize, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            if (o.ModeFont == null) o.ModeFont = new System.Drawing.Font("나눔고딕", o.FontModeSize, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            if (o.ItemFont == null) o.ItemFont = new System.Drawing.Font("나눔고딕", o.FontSize, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // Captions sit in a rectangle inset 2 pixels from each edge.
            Rectangle theRectangle = new Rectangle(2+newLeft, 2+newTop, lblItem.ClientRectangle.Width - 4, lblItem.ClientRectangle.Height-4);
            // For example, a label at 10,20 sized 100 x 40 shows "10,20 100x40" top-left.
            g.DrawString(lblItem.Left.ToString() + "," + lblItem.Top.ToString() + " " + lblItem.Width.ToString() + "x" + lblItem.Height.ToString(), o.SizeFont, new Pen(o.SizeColor.ToColor()).Brush, theRectangle, AllSizeFormat);
            // The sequence number is the control index plus one, found by the label's name, so it
            // changes when labels are restacked.
            g.DrawString( "NO " + (PanImage.Controls.IndexOfKey(lblItem.Name) +1).ToString() +"  ", o.SizeFont, new Pen(o.SizeColor.ToColor()).Brush, theRectangle, AllSeqFormat);
            g.DrawString(o.GetItemTypeName() , o.ModeFont, new Pen(o.ModeColor.ToColor()).Brush, theRectangle, AllModeFormat);
            g.DrawString(o.ItemName, o.ItemFont, new Pen(o.ForerColor.ToColor()).Brush, theRectangle, AllItemFormat);
        }
        private void PanImage_Paint(object sender, PaintEventArgs e)
        {
            Var.RenderOption(e.Graphics, RenderTypes.Text);
            MainPaint(e.Graphics);
        }
        private void lblItem_Paint(object sender, PaintEventArgs e)
        {
            Var.RenderOption(e.Graphics, RenderTypes.Text);
            ItemPaint((Label)sender, e.Graphics,false);
        }
        /// <summary>
        /// Drag state shared by MouseDown, MouseMove and MouseUp: 0 idle, 1 move, 2 width, 3
        /// height, 4 both. The From values hold the press point in label coordinates.
        /// </summary>
        public Int32 itemMoveMode = 0;
        public int itemMoveFromx = 0;
        public int itemMoveFromy = 0;
        public int itemMoveMeLeft = 0;
        public int itemMoveMeTop = 0;
        /// <summary>
        /// startPoint is the label's top-left in screen coordinates. theRectangle is the dashed
        /// frame now drawn on screen, kept so it can be erased.
        /// </summary>
        Point startPoint;
        Rectangle theRectangle = new Rectangle(new Point(0, 0), new Size(0, 0));
        /// <summary>
        /// A left press selects the label, repaints the old and the new selection, and picks the
        /// drag mode from where the press landed. A press within ItemSizeWidth (5) pixels of the
        /// right edge resizes width, of the bottom edge height, and of both edges the corner;
        /// anywhere else moves. For example, on a 100-wide label X from 95 to 100 counts as the
        /// right edge.
        /// </summary>
        private void lblItem_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            if (sender.GetType() != typeof(Label)) return;
            Label lblItem = (Label)sender;
            if (lblItem.Tag == null) return;
            ScreenSpecItem o = (ScreenSpecItem)lblItem.Tag;

            Label preSelItem = null;
            if (SelItem != null) preSelItem = SelItem;



            SelItem = lblItem;
            SelItem.Invalidate();
            if (preSelItem != null) preSelItem.Invalidate();
            itemMoveFromx = e.X;
            itemMoveFromy = e.Y;
            int sizex = lblItem.Width - ItemSizeWidth;
            int sizey = lblItem.Height - ItemSizeWidth;
            bool NearsizeX = false;
            bool NearsizeY = false;
            if (e.X >= sizex && e.X <= lblItem.Width) NearsizeX = true;
            if (e.Y >= sizey && e.Y <= lblItem.Height) NearsizeY = true;

            if (!NearsizeX && !NearsizeY)
            { lblItem.Cursor = System.Windows.Forms.Cursors.Hand; itemMoveMode = 1; }
            else if (NearsizeX && NearsizeY) { lblItem.Cursor = System.Windows.Forms.Cursors.SizeNWSE; itemMoveMode = 4; }
            else if (NearsizeX) { lblItem.Cursor = System.Windows.Forms.Cursors.SizeWE; itemMoveMode = 2; }
            else if (NearsizeY) { lblItem.Cursor = System.Windows.Forms.Cursors.SizeNS; itemMoveMode = 3; }
            startPoint = ((Control)sender).PointToScreen(new Point(0, 0));
            // Reset so the first erase in MouseMove doesn't redraw a frame left from an earlier
            // drag.
            theRectangle = new Rectangle();
        }
        /// <summary>
        /// min_Width is the smallest width or height the arrow keys allow, min_grid the Ctrl step
        /// and ItemSizeWidth the edge grab zone.
        /// </summary>
        Int32 min_Width=30;
        Int32 min_grid = 10;
        Int32 ItemSizeWidth = 5;
        private void lblItem_MouseMove(object sender, MouseEventArgs e)
        {
            if (sender.GetType() != typeof(Label)) return;
            Label lblItem = (Label)sender;

            // With no left button held, only the cursor changes to show which edge zone is under
            // the mouse. It is assigned only when it differs.
            if (e.Button != MouseButtons.Left)
            {
                if (lblItem != null)
                {
                    int sizex = lblItem.Width - ItemSizeWidth;
                    int sizey = lblItem.Height - ItemSizeWidth;
                    bool NearsizeX = false;
                    bool NearsizeY = false;
                    if (e.X >= sizex && e.X <= lblItem.Width) NearsizeX = true;
                    if (e.Y >= sizey && e.Y <= lblItem.Height) NearsizeY = true;

                    if (!NearsizeX && !NearsizeY)
                    { if (lblItem.Cursor != System.Windows.Forms.Cursors.Default) lblItem.Cursor = System.Windows.Forms.Cursors.Default; }
                    else if (NearsizeX && NearsizeY) { if (lblItem.Cursor != System.Windows.Forms.Cursors.SizeNWSE) lblItem.Cursor = System.Windows.Forms.Cursors.SizeNWSE; }
                    else if (NearsizeX) { if (lblItem.Cursor != System.Windows.Forms.Cursors.SizeWE) lblItem.Cursor = System.Windows.Forms.Cursors.SizeWE; }
                    else if (NearsizeY) { if (lblItem.Cursor != System.Windows.Forms.Cursors.SizeNS) lblItem.Cursor = System.Windows.Forms.Cursors.SizeNS; }
                }
            }
            else
            {
                
                // Moving shifts the label by the offset from the press point. Because e.X and e.Y
                // are label-relative and the label moves with the mouse, the press point is back
                // under the cursor after each shift, so the fixed itemMoveFromx/y stays valid.
                if (itemMoveMode == 1)
                {
                    if (e.X != itemMoveFromx || e.Y != itemMoveFromy)
                    {
                        int movex = e.X - itemMoveFromx;
                        int movey = e.Y - itemMoveFromy;

                        lblItem.Left += movex;
                        lblItem.Top += movey;

                    }
                }
                else
                {
                    // Resizing only draws a dashed XOR frame from the label's screen top-left to
                    // the cursor; the first call erases the previous frame by drawing it again.
                    // The label itself changes size on MouseUp. A width drag keeps the current
                    // height, and a height drag the current width.
                    if (itemMoveMode > 1)
                    {
                        Point CurrentPoint = ((Control)sender).PointToScreen(new Point(e.X, e.Y));
                        int width = CurrentPoint.X - startPoint.X;
                        int height = CurrentPoint.Y - startPoint.Y;
                        if (itemMoveMode == 2) height = lblItem.Height;
                        else if (itemMoveMode == 3) width = lblItem.Width;
                        ControlPaint.DrawReversibleFrame(theRectangle, this.BackColor, FrameStyle.Dashed);
                        theRectangle = new Rectangle(startPoint.X, startPoint.Y, width, height);
                        ControlPaint.DrawReversibleFrame(theRectangle, this.BackColor, FrameStyle.Dashed);
                    }
                }
               
            }
        }

        /// <summary>
        /// Ends a drag by applying the offset between press and release to the label. For example,
        /// a width drag pressed at X 97 on a 100-wide label and released at X 137 makes it 140
        /// wide. The min_Width limit used by the arrow keys is not applied on this path.
        /// </summary>
        private void lblItem_MouseUp(object sender, MouseEventArgs e)
        {

            
            if (e.Button != MouseButtons.Left) return;
            if (sender.GetType() != typeof(Label)) return;
            Label lblItem = (Label)sender;
            if (itemMoveMode == 1)
            {
                if (e.X != itemMoveFromx || e.Y != itemMoveFromy)
                {
                    int movex = e.X - itemMoveFromx;
                    int movey = e.Y - itemMoveFromy;

                    lblItem.Left += movex;
                    lblItem.Top += movey;
                    
                }
            }
            else if (itemMoveMode == 2)
            {
                if (e.X != itemMoveFromx)
                {
                    int sizex = e.X - itemMoveFromx;
                    lblItem.Width += sizex;
                    
                }
            }
            else if (itemMoveMode == 3)
            {
                if (e.Y != itemMoveFromy)
                {
                    int sizey = e.Y - itemMoveFromy;
                    lblItem.Height += sizey;
                    
                }
            }
            else if (itemMoveMode == 4)
            {
                if (e.X != itemMoveFromx || e.Y != itemMoveFromy)
                {
                    int sizex = e.X - itemMoveFromx;

                    int sizey = e.Y - itemMoveFromy;

                    lblItem.Width += sizex;
                    lblItem.Height += sizey;
                   
                }
            }
            // Erases the last dashed frame of a resize, then resets the mode and the cursor.
            if (itemMoveMode > 1) ControlPaint.DrawReversibleFrame(theRectangle, this.BackColor, FrameStyle.Dashed);
            itemMoveMode = 0;
            lblItem.Cursor = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// The colour swatch opens the dialog at its current colour. On OK, the swatch, the spec
        /// colour and the canvas are updated.
        /// </summary>
        private void iBgColor_MouseClick(object sender, MouseEventArgs e)
        {
            Label iColor = (Label)sender;
            colorDialog1.Color = iColor.BackColor;
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                iColor.BackColor = colorDialog1.Color;
                ScreenData.BgColor.Color = colorDialog1.Color;
                PanImage.Invalidate();
                 
            }
        }

        private void rdo1_CheckedChanged(object sender, EventArgs e)
        {
            rdoCheckChange();
        }

        private void rdo2_CheckedChanged(object sender, EventArgs e)
        {
            rdoCheckChange();
        }

        private void rdo3_CheckedChanged(object sender, EventArgs e)
        {
            rdoCheckChange();
        }
        /// <summary>
        /// Shared by all three radio handlers. CheckedChanged fires both for the button losing the
        /// check and for the one gaining it, but reading the current state makes both calls agree.
        /// Only the colour option enables the swatch, and only the image option enables the image
        /// button.
        /// </summary>
        private void rdoCheckChange()
        {
            if ( rdo1.Checked )
            {
                iBgColor.Enabled = false;
                btnImage.Enabled = false;
                ScreenData.isBgTrans = true;
                PanImage.Invalidate();
            }
            else if ( rdo2.Checked)
            {
                iBgColor.Enabled = true;
                btnImage.Enabled = false;
                ScreenData.isBgTrans = false;
                PanImage.Invalidate();
            }
            else if (rdo3.Checked)
            {
                iBgColor.Enabled = false;
                btnImage.Enabled = true;
                ScreenData.isBgTrans = false;
                PanImage.Invalidate();
            }

        }
    }
}
