/*
 * Edits one DrawingItem in place. The constructor maps the item's DrawType to a SettingType.
 * GraphicsDataSet then fills the controls, and Item_Style relabels the colour rows, moves the
 * buttons and sizes the form. Single types are edited as a start point plus width and height.
 * Multi types are edited as a vertex list copied into Pt, which the list view, btmUpdate and
 * btnRect change and btnSave copies back into Item.Lines. A colour pick is written to Item as soon
 * as it is chosen, while name, size, vertex and text-flag edits reach Item only in btnSave, which
 * also sets AnyChanged and DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using sydetro.Win.Forms;
using sydetro.Type;

namespace sydetro.Win.Forms
{
    public partial class FrmGraphicsControl : Form
    {
        /// <summary>
        /// Set to true only by btnSave_Click, so a caller can tell a saved edit from a plain close.
        /// </summary>
        public bool AnyChanged = false;

        /// <summary>
        /// Vertical gap in pixels that Item_Style adds below the last visible colour row before
        /// placing the buttons or the point group.
        /// </summary>
        private int sp = 45;
        /// <summary>
        /// Margin in pixels that Item_Style adds below btnSave when it sets the form height.
        /// </summary>
        private int sp_bot = 40;

        /// <summary>
        /// The item being edited, not a copy: every assignment in this form changes the caller's
        /// object directly.
        /// </summary>
        public sydetro.Type.DrawingItem Item = null;

        /// <summary>
        /// Working copy of the vertices for Multi items. Row i of listView1 always shows Pt[i],
        /// because both are built in the same loop, and the list view's row index is used directly
        /// as the index into Pt.
        /// </summary>
        List<MutablePoint> Pt = new List<MutablePoint>();

        /// <summary>
        /// For DrawType values the switch does not handle (Error, Cross, Ruller, others), this
        /// keeps the enum default, Single.
        /// </summary>
        private SettingType setType;
       
        System.Windows.Forms.Panel PanHeader;
        public System.Windows.Forms.PictureBox picIcon;
        public System.Windows.Forms.Label lblTitle;
        public System.Windows.Forms.Label lblDesc;
        private sydetro.Win.Tool.UI.ButtonEx btnSave;
        private sydetro.Win.Tool.UI.ButtonEx btnClose;
        public System.Windows.Forms.Label lblDesc2;
        public System.Windows.Forms.Label desc_txX;
        public System.Windows.Forms.Label label1;
        public sydetro.Win.Tool.UI.TextBoxEx txY;
        public sydetro.Win.Tool.UI.TextBoxEx txHeight;
        public sydetro.Win.Tool.UI.TextBoxEx txX;
        public sydetro.Win.Tool.UI.TextBoxEx txWidth;
        private sydetro.Win.Tool.UI.LabelEx title_txX;
        private sydetro.Win.Tool.UI.LabelEx labelEx1;
        public sydetro.Win.Tool.UI.TextBoxEx txTitle;
        private sydetro.Win.Tool.UI.LabelEx title_txTitle;
        private System.Windows.Forms.CheckBox cb3;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.GroupBox grpPoints;
        private sydetro.Win.Tool.UI.LabelEx labelEx2;
        private System.Windows.Forms.Button btmUpdate;
        public sydetro.Win.Tool.UI.TextBoxEx txtSubY;
        private sydetro.Win.Tool.UI.LabelEx labelEx3;
        public sydetro.Win.Tool.UI.TextBoxEx txtSubX;
        private sydetro.Win.Tool.UI.LabelEx labelEx4;
        public System.Windows.Forms.Label lblTypeName;
        private sydetro.Win.Tool.UI.LabelEx lblColor_1;
        private sydetro.Win.Tool.UI.LabelEx lblColor_2;
        private sydetro.Win.Tool.UI.LabelEx lblColor_3;
        private System.Windows.Forms.Panel panColor1;
        private System.Windows.Forms.Panel panColor2;
        private System.Windows.Forms.Panel panColor3;
        private sydetro.Win.Tool.UI.LabelEx lblBorderSize;
        public sydetro.Win.Tool.UI.TextBoxEx txtBorderSize;
        public System.Windows.Forms.Label lblDescMore;
        private sydetro.Win.Tool.UI.ButtonEx btnRect;
        private sydetro.Win.Tool.UI.LabelEx lblLineWidth;
        public sydetro.Win.Tool.UI.TextBoxEx txtLineWidth;
        
        public FrmGraphicsControl(System.Drawing.Image HeaderImg, sydetro.Type.DrawingItem _Item)
        {
            InitializeComponent();
            sydetro.iasm.Project.NormalizeForm(PanHeader, picIcon, lblTitle, lblDesc, null, null, "", "", HorizontalAlignment.Left, 3, false, true, true);
            if (HeaderImg != null)
            {
                this.PanHeader.BackgroundImage = HeaderImg;
            }
            // The item must be non-null here, because the switch reads Item.type straight away.
            Item = _Item;

            string Typestr = "";
            switch (Item.type)
            {
                case DrawType.Error:
                    break;
                case DrawType.Line:
                    setType = SettingType.Multi; //테이타 밖에 없다. 선분만
                    Typestr = "균열";
                    break;

                case DrawType.Circle:
                    setType = SettingType.Single;
                    Typestr = "원";
                    break;

                case DrawType.Rectangle:
                    setType = SettingType.Single;
                    Typestr = "사각형";
                    break;

                case DrawType.Polygon:
                    setType = SettingType.Multi;
                    Typestr = "사각형(자유)";
                    break;

                case DrawType.MultiPolygon:
                    setType = SettingType.Multi; //테이타 밖에 없다.
                    Typestr = "다각형";
                    break;

                case DrawType.Triangle:
                    setType = SettingType.Single;
                    Typestr = "삼각형";
                    break;

                case DrawType.Cross:
                    break;

                case DrawType.Ruller:
                    break;

                default:
                    break;
            }
            lblTypeName.Text = Typestr;
            // Runs after the switch so that setType is already decided when the controls are
            // filled and laid out.
            GraphicsDataSet(Item, setType);
        }


        private void GraphicsDataSet(DrawingItem Dritem, FrmGraphicsControl.SettingType type)
        {
            // Only lines show the line-width row.
            if (Dritem.type == DrawType.Line)
            {
                lblLineWidth.Visible = txtLineWidth.Visible = true;
            }
            else
            {
                lblLineWidth.Visible = txtLineWidth.Visible = false;
            }
            
            this.txTitle.Text = Dritem.Name;
            this.cb3.Checked = Dritem.isText;
            this.txtBorderSize.Text = Dritem.BorderSize.ToString();
            this.txtLineWidth.Text = Dritem.LineWidth.ToString();
            

            lblDescMore.Text = "";
            // Builds a short text tag for each flag that is set; it stays empty when neither
            // isMove nor isText is true.
            if (Dritem.isMove) lblDescMore.Text += "ㆍ편집 ";
            if (Dritem.isText) lblDescMore.Text += "ㆍ텍스트보기 ";

            // Multi disables the X/Y/width/height boxes and leaves them empty. btnSave relies on
            // this by skipping Start/End for Multi.
            if (type == FrmGraphicsControl.SettingType.Multi)
            {
                txX.Enabled = false;
                txY.Enabled = false;
                txWidth.Enabled = false;
                txHeight.Enabled = false;

                // Each row holds a 1-based number plus X and Y to two decimals, and the same point
                // is added to Pt at the same index. For example, the first vertex (3.5, 7) shows
                // as "1", "3.50", "7.00".
                for (int cnt = 0; cnt < Dritem.Lines.Length; cnt++)
                {
                    System.Windows.Forms.ListViewItem addItem = new System.Windows.Forms.ListViewItem((cnt + 1).ToString());
                    addItem.SubItems.Add(Dritem.Lines[cnt].X.ToString("0.00"));
                    addItem.SubItems.Add(Dritem.Lines[cnt].Y.ToString("0.00"));
                    this.listView1.Items.Add(addItem);
                    MutablePoint pnt = new MutablePoint();
                    pnt.Pt = new PointF(Dritem.Lines[cnt].X, Dritem.Lines[cnt].Y);
                    Pt.Add(pnt);
                }
                // btnRect_Click reads exactly indices 0 to 3 of Pt and of the list rows, so the
                // button is offered only when there are exactly four vertices.
                this.btnRect.Visible = Dritem.Lines.Length == 4;
                
                Item_Style(Item.typeStyle, type);

            }
            else if (type == FrmGraphicsControl.SettingType.Single)
            {
                // Single items hide the vertex list and show the bounds as start plus size. For
                // example, Start (10,20) and End (15,50) show X 10, Y 20, width 5, height 30.
                // btnSave turns these back into End.
                grpPoints.Visible = false;
                this.txX.Text = Dritem.Start.X.ToString();
                this.txY.Text = Dritem.Start.Y.ToString();
                this.txWidth.Text = (Dritem.End.X - Dritem.Start.X).ToString();
                this.txHeight.Text = (Dritem.End.Y - Dritem.Start.Y).ToString();
                
                Item_Style(Item.typeStyle, type);
            }
            
        }
        private void FrmGraphicsControl_Load(object sender, EventArgs e)
        {
            // Right-aligns the type label with a 5-pixel margin. For example, a client width of
            // 400 and a label width of 60 give Left 335. This is done on Load, after the form has
            // its final size.
            lblTypeName.Left = (this.ClientRectangle.Width - lblTypeName.Width) - 5;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Closing this way leaves any colour already picked in the item, because
            // panColor3_DoubleClick writes colours straight into Item.
            this.Close();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            
            // The name is always saved. Vertex data is written only for Multi, while Start and End
            // below are written for all other types.
            Item.Name = txTitle.Text;
            if (setType == SettingType.Single)
            {

            }
            else if(setType == SettingType.Multi)
            {
                System.Drawing.PointF[] points = new System.Drawing.PointF[Pt.Count];
                for (int cnt = 0; cnt < points.Length; cnt++)
                {
                    points[cnt] = Pt[cnt].Pt;
                }
                Item.Lines = points;
               
            }
            // An empty or "0" size is replaced by "1" in the text box itself before parsing, so
            // neither BorderSize nor LineWidth is saved as 0.
            if (txtBorderSize.Text == "" || txtBorderSize.Text == "0") txtBorderSize.Text = "1";
            if (txtLineWidth.Text == "" || txtLineWidth.Text == "0") txtLineWidth.Text = "1";
            Item.BorderSize = txtBorderSize.Text.ToFloat();
            Item.LineWidth = txtLineWidth.Text.ToFloat();
            if (setType != SettingType.Multi)
            {
                Item.Start = new PointF(txX.Text.ToFloat(), txY.Text.ToFloat());
                // End is stored as Start plus the typed size. For example, X 10 with width 5 gives
                // End.X 15. This is skipped for Multi, where these boxes are disabled and were
                // never filled.
                Item.End = new PointF(Item.Start.X + txWidth.Text.ToFloat(), Item.Start.Y + txHeight.Text.ToFloat());
            }
            Item.isText = cb3.Checked;
            AnyChanged = true;
            MessageBox.Show("객체 정보가 변경 되었습니다.", "완료", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            // Setting DialogResult to OK is what lets a modal caller see the save. btnClose is
            // wired as Cancel in the designer.
            this.DialogResult = DialogResult.OK;

            this.Close();
        }

        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Nothing is loaded when no row has focus. Otherwise the focused row's index picks the
            // matching point in Pt.
            if (listView1.FocusedItem == null) return;
            txtSubX.Text = Pt[listView1.FocusedItem.Index].Pt.X.ToString("0.00");
            txtSubY.Text = Pt[listView1.FocusedItem.Index].Pt.Y.ToString("0.00");


        }

        private void btmUpdate_Click(object sender, EventArgs e)
        {
            // The edit applies to the focused row. With no focused row, the typed values are
            // ignored and left in the boxes.
            if (listView1.FocusedItem == null) return;
            int listidx = listView1.FocusedItem.Index;
            // Only Pt changes here. Item.Lines is not touched until btnSave copies Pt back.
            Pt[listidx].Pt = new PointF(txtSubX.Text.ToFloat(), txtSubY.Text.ToFloat());
            txtSubX.Text = "";
            txtSubY.Text = "";
            // All rows are rebuilt from Pt instead of patching one row, so numbering and
            // two-decimal formatting stay the same as in GraphicsDataSet.
            listView1.Items.Clear();
            for (int i = 0; i < Pt.Count; i++)
            {
                System.Windows.Forms.ListViewItem addItem = new System.Windows.Forms.ListViewItem((i + 1).ToString());
                addItem.SubItems.Add(Pt[i].Pt.X.ToString("0.00"));
                addItem.SubItems.Add(Pt[i].Pt.Y.ToString("0.00"));
                this.listView1.Items.Add(addItem);
            }
            listView1.Refresh();
        }

        /// <summary>
        /// Shared by all three colour panels and told apart by the panel's Name. panColor1 always
        /// sets BorderColor. panColor2 sets Colors for the fill style and HatchBackColor for the
        /// pattern style. panColor3 sets Colors. These choices match the fields Item_Style reads to
        /// fill each panel.
        /// </summary>
        private void panColor3_DoubleClick(object sender, EventArgs e)
        {
            Panel pan = (Panel)sender;
            if(pan.Name == "panColor1")
            {
                panColor1.BackColor = ColorSet(panColor1.BackColor);
                if (Item.typeStyle == DrawTypeStyle.BorderType)
                {
                    Item.BorderColor = panColor1.BackColor;

                }
                else if (Item.typeStyle == DrawTypeStyle.FillType)
                {
                    Item.BorderColor = panColor1.BackColor;  
                }
                else if (Item.typeStyle == DrawTypeStyle.PattenType)
                {
                    Item.BorderColor = panColor1.BackColor;
                }
                
            }else if(pan.Name == "panColor2") { 
                panColor2.BackColor = ColorSet(panColor2.BackColor);
                // The border style has no second colour, and Item_Style hides this panel for it,
                // so nothing is stored.
                if (Item.typeStyle == DrawTypeStyle.BorderType)
                {
                }else if (Item.typeStyle == DrawTypeStyle.FillType)
                {
                    Item.Colors = panColor2.BackColor;
                }
                else if (Item.typeStyle == DrawTypeStyle.PattenType)
                {
                    Item.HatchBackColor = panColor2.BackColor;

                }
            }
            else if (pan.Name == "panColor3") 
            { 
                panColor3.BackColor = ColorSet(panColor3.BackColor);
                if (Item.typeStyle == DrawTypeStyle.BorderType)
                {
                    
                }
                else if (Item.typeStyle == DrawTypeStyle.FillType)
                {
                    Item.Colors = panColor3.BackColor;
                }
                else if (Item.typeStyle == DrawTypeStyle.PattenType)
                {
                    Item.Colors = panColor3.BackColor;
                }
            }
            
        }

        /// <summary>
        /// Returns col unchanged when the dialog is not confirmed with OK, so a cancel keeps the
        /// panel's current colour. A new ColorDialog is made on every call.
        /// </summary>
        private Color ColorSet(Color col)
        {
            Color Color = new Color();
            Color = col;
            ColorDialog ColorDlg = new ColorDialog();
            if (ColorDlg.ShowDialog() == DialogResult.OK)
            {
                Color = ColorDlg.Color;
            }
            else
            {
            }
            return Color;
        }


        /// <summary>
        /// Shows one, two or three colour rows depending on the style, then puts the buttons
        /// (Single) or the point group (Multi) below the last shown row, with the buttons 10 pixels
        /// under the group. The form height is btnSave.Bottom plus sp_bot.
        /// </summary>
        private void Item_Style(sydetro.Type.DrawTypeStyle drstyle, SettingType Type)
        {
            //배경색은 Item.Colors
            int y, x;
            if (drstyle == sydetro.Type.DrawTypeStyle.BorderType)
            {
                lblColor_1.Text = "테두리색";
                panColor1.BackColor = Item.BorderColor;
                lblColor_2.Visible = lblColor_3.Visible = panColor2.Visible = panColor3.Visible = false;
                if (Type == SettingType.Single)
                {
                    // Shifts up by two row heights for the two hidden rows. For example,
                    // lblColor_1.Bottom 200 and a row height of 25 give 200 + 45 - 50 = 195.
                    btnClose.Top = btnSave.Top = btnRect.Top = y = lblColor_1.Bottom + sp - lblColor_2.Height - lblColor_2.Height;
                    
                }
                else
                {
                    grpPoints.Top = lblColor_1.Bottom + sp - lblColor_2.Height - lblColor_2.Height;
                    btnRect.Top = btnClose.Top = btnSave.Top = y = grpPoints.Bottom + 10;
                }
                this.Height = btnSave.Bottom + sp_bot;
            }
            else if (drstyle == sydetro.Type.DrawTypeStyle.FillType)
            {
                lblColor_1.Text = "테두리색";
                lblColor_2.Text = "배경색";
                panColor1.BackColor = Item.BorderColor;
                panColor2.BackColor = Item.Colors;
                lblColor_3.Visible = panColor3.Visible = false;
                if (Type == SettingType.Single)
                {
                    // One hidden row, so one row height is taken off. For example,
                    // lblColor_2.Bottom 230 and a row height of 25 give 230 + 45 - 25 = 250.
                    btnClose.Top = btnSave.Top = btnRect.Top = y = lblColor_2.Bottom + sp - lblColor_3.Height;
                }
                else
                {
                    grpPoints.Top = lblColor_2.Bottom + sp - lblColor_3.Height;
                    btnClose.Top = btnSave.Top = btnRect.Top = y = grpPoints.Bottom + 10;
                }
                this.Height = btnSave.Bottom + sp_bot;
            }
            else if (drstyle == sydetro.Type.DrawTypeStyle.PattenType)
            {
                lblColor_1.Text = "테두리색";
                lblColor_2.Text = "배경색";
                lblColor_3.Text = "패턴색상";
                panColor1.BackColor = Item.BorderColor;
                panColor2.BackColor = Item.HatchBackColor;
                panColor3.BackColor = Item.Colors;
                if (Type == SettingType.Single)
                {
                    // No row is hidden, so only sp is added, measured from lblColor_2.Bottom.
                    btnClose.Top = btnSave.Top = btnRect.Top = y = lblColor_2.Bottom + sp;
                }
                else
                {
                    grpPoints.Top = lblColor_2.Bottom + sp;
                    btnClose.Top = btnSave.Top = btnRect.Top = y = grpPoints.Bottom + 10;
                }
                this.Height = btnSave.Bottom + sp_bot;
            }
        }

        private void btnRect_Click(object sender, EventArgs e)
        {
            // Only reachable with exactly four vertices (see GraphicsDataSet). Indexing 0 to 3 in
            // Pt and in the list rows depends on that.
            MinMaxPointF MinMaxpf = sydetro.iasm.Graphic.PointMinMax(new PointF[] { Pt[0].Pt, Pt[1].Pt, Pt[2].Pt, Pt[3].Pt });
            string Format = "0.00";
            // The vertices are rewritten in the order (Min.X,Min.Y), (Max.X,Min.Y), (Max.X,Max.Y),
            // (Min.X,Max.Y). For example, Min (9,5) and Max (30,20) give (9,5), (30,5), (30,20),
            // (9,20). Only Pt and the list change; btnSave stores them.
            Pt[0].Pt.X = MinMaxpf.Min.X;
            Pt[0].Pt.Y = MinMaxpf.Min.Y;

            Pt[1].Pt.X = MinMaxpf.Max.X;
            Pt[1].Pt.Y = MinMaxpf.Min.Y;

            Pt[2].Pt.X = MinMaxpf.Max.X;
            Pt[2].Pt.Y = MinMaxpf.Max.Y;

            Pt[3].Pt.X = MinMaxpf.Min.X;
            Pt[3].Pt.Y = MinMaxpf.Max.Y;
            // Updates the existing four rows in place instead of rebuilding them, so the numbering
            // and the focused row are kept.
            for (int i = 0; i < 4; i++)
            {
                listView1.Items[i].SubItems[1].Text = Pt[i].Pt.X.ToString(Format);
                listView1.Items[i].SubItems[2].Text = Pt[i].Pt.Y.ToString(Format);
            }

        }
        /// <summary>
        /// A class wrapper around the PointF struct, so that Pt[i].Pt.X can be assigned in place. A
        /// List&lt;PointF&gt; indexer returns a copy, and that assignment would not compile.
        /// </summary>
        class MutablePoint
        {
            public PointF Pt;
        }
        /// <summary>
        /// Single means editing Start/End through position and size. Multi means editing the Lines
        /// vertex array through the list view.
        /// </summary>
        private enum SettingType {
            Single ,
            Multi
            
        }
    }
}
