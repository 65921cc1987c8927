namespace sydetro.Win.Tool.UI
{
    partial class ChartSumInfoAdmin
    {
        private System.ComponentModel.IContainer components = null;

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
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.PanRight = new PanelEx();
            this.btnDelete = new ButtonEx();
            this.lblSpace2 = new System.Windows.Forms.Label();
            this.btnEdit = new ButtonEx();
            this.lblSpace1 = new System.Windows.Forms.Label();
            this.btnAdd = new ButtonEx();
            this.PanRight.SuspendLayout();
            this.SuspendLayout();
            // 
            // listView1
            // 
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5});
            this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView1.FullRowSelect = true;
            this.listView1.HideSelection = false;
            this.listView1.Location = new System.Drawing.Point(0, 0);
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(319, 335);
            this.listView1.TabIndex = 1;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
            this.listView1.DoubleClick += new System.EventHandler(this.listView1_DoubleClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "No";
            this.columnHeader1.Width = 52;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "필드명";
            this.columnHeader2.Width = 120;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "표시명";
            this.columnHeader3.Width = 120;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "수행명령";
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "형식";
            // 
            // PanRight
            // 
            this.PanRight.BorderColorBottom = System.Drawing.Color.Silver;
            this.PanRight.BorderColorLeft = System.Drawing.Color.White;
            this.PanRight.BorderColorRight = System.Drawing.Color.Silver;
            this.PanRight.BorderColorTop = System.Drawing.Color.White;
            this.PanRight.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.PanRight.BorderSize = new System.Windows.Forms.Padding(1);
            this.PanRight.Controls.Add(this.btnDelete);
            this.PanRight.Controls.Add(this.lblSpace2);
            this.PanRight.Controls.Add(this.btnEdit);
            this.PanRight.Controls.Add(this.lblSpace1);
            this.PanRight.Controls.Add(this.btnAdd);
            this.PanRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.PanRight.DoubleBuffering = true;
            this.PanRight.Effect = sydetro.Type.ImageEffect.None;
            this.PanRight.FocusAble = false;
            this.PanRight.HueRotateStep = 5;
            this.PanRight.HueRotateTimer = 100;
            this.PanRight.IgnoreSetFocus = false;
            this.PanRight.ImageBack = null;
            this.PanRight.ImageBottomPixel = 1;
            this.PanRight.ImageFore = null;
            this.PanRight.ImageLeftMargin = 0;
            this.PanRight.ImageRightPixel = 1;
            this.PanRight.ImageSizeFixed = false;
            this.PanRight.ImageTopMargin = 0;
            this.PanRight.Location = new System.Drawing.Point(319, 0);
            this.PanRight.Name = "PanRight";
            this.PanRight.Padding = new System.Windows.Forms.Padding(3);
            this.PanRight.PrintBackColor = System.Drawing.Color.White;
            this.PanRight.PrintLike = false;
            this.PanRight.RightUnderText = "";
            this.PanRight.ScrollPosition = new System.Drawing.Point(0, 0);
            this.PanRight.Size = new System.Drawing.Size(81, 335);
            this.PanRight.TabIndex = 0;
            this.PanRight.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.PanRight.UseAntialias = false;
            // 
            // btnDelete
            // 
            this.btnDelete.BackgroundImage = sydetro.Properties.Resources.btn_backlong;
            this.btnDelete.ButtonImage = sydetro.Properties.Resources.btn_delete;
            this.btnDelete.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnDelete.Enabled = false;
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnDelete.Image = null;
            this.btnDelete.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnDelete.ImgWidth = 32;
            this.btnDelete.LeftSpace = 0;
            this.btnDelete.Location = new System.Drawing.Point(3, 123);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 57);
            this.btnDelete.TabIndex = 199;
            this.btnDelete.Text = "삭제";
            this.btnDelete.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnDelete.TopSpace = 0;
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // lblSpace2
            // 
            this.lblSpace2.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblSpace2.Location = new System.Drawing.Point(3, 120);
            this.lblSpace2.Name = "lblSpace2";
            this.lblSpace2.Size = new System.Drawing.Size(75, 3);
            this.lblSpace2.TabIndex = 202;
            // 
            // btnEdit
            // 
            this.btnEdit.BackgroundImage = sydetro.Properties.Resources.btn_backlong;
            this.btnEdit.ButtonImage = sydetro.Properties.Resources.btn_ok;
            this.btnEdit.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnEdit.Enabled = false;
            this.btnEdit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnEdit.Image = null;
            this.btnEdit.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnEdit.ImgWidth = 32;
            this.btnEdit.LeftSpace = 0;
            this.btnEdit.Location = new System.Drawing.Point(3, 63);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(75, 57);
            this.btnEdit.TabIndex = 198;
            this.btnEdit.Text = "변경";
            this.btnEdit.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnEdit.TopSpace = 0;
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // lblSpace1
            // 
            this.lblSpace1.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblSpace1.Location = new System.Drawing.Point(3, 60);
            this.lblSpace1.Name = "lblSpace1";
            this.lblSpace1.Size = new System.Drawing.Size(75, 3);
            this.lblSpace1.TabIndex = 201;
            // 
            // btnAdd
            // 
            this.btnAdd.BackgroundImage = sydetro.Properties.Resources.btn_backlong;
            this.btnAdd.ButtonImage = sydetro.Properties.Resources.btn_plus;
            this.btnAdd.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnAdd.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnAdd.Image = null;
            this.btnAdd.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnAdd.ImgWidth = 32;
            this.btnAdd.LeftSpace = 0;
            this.btnAdd.Location = new System.Drawing.Point(3, 3);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 57);
            this.btnAdd.TabIndex = 200;
            this.btnAdd.Text = "추가";
            this.btnAdd.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnAdd.TopSpace = 0;
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // ChartSumInfoAdmin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.PanRight);
            this.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.Name = "ChartSumInfoAdmin";
            this.Size = new System.Drawing.Size(400, 335);
            this.Load += new System.EventHandler(this.ChartSumInfoAdmin_Load);
            this.Resize += new System.EventHandler(this.ChartSumInfoAdmin_Resize);
            this.PanRight.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private PanelEx PanRight;
        public ButtonEx btnDelete;
        private System.Windows.Forms.Label lblSpace2;
        public ButtonEx btnEdit;
        private System.Windows.Forms.Label lblSpace1;
        public ButtonEx btnAdd;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
    }
}
