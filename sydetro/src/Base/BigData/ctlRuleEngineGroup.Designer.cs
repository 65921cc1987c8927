namespace sydetro.Base.BigData
{
    partial class ctlRuleEngineGroup
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 구성 요소 디자이너에서 생성한 코드

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlRuleEngineGroup));
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tableLayoutPanelEx2 = new sydetro.Win.Tool.UI.TableLayoutPanelEx();
            this.PanGroups = new sydetro.Win.Tool.UI.PanelEx();
            this.tableLayoutPanelEx9 = new sydetro.Win.Tool.UI.TableLayoutPanelEx();
            this.btnDeleteGroups = new System.Windows.Forms.PictureBox();
            this.btnAddGroups = new System.Windows.Forms.PictureBox();
            this.TableBtnGroups = new sydetro.Win.Tool.UI.TableLayoutPanelEx();
            this.btnGroups = new System.Windows.Forms.PictureBox();
            this.label5 = new System.Windows.Forms.Label();
            this.panItems = new sydetro.Win.Tool.UI.PanelEx();
            this.tableLayoutPanelEx5 = new sydetro.Win.Tool.UI.TableLayoutPanelEx();
            this.btnDeleteItems = new System.Windows.Forms.PictureBox();
            this.btnAddItems = new System.Windows.Forms.PictureBox();
            this.TableBtnItems = new sydetro.Win.Tool.UI.TableLayoutPanelEx();
            this.btnItems = new System.Windows.Forms.PictureBox();
            this.label3 = new System.Windows.Forms.Label();
            this.DisplayName = new sydetro.Win.Tool.UI.TextBoxEx();
            this.descDisplayName = new System.Windows.Forms.Label();
            this.ConditionAndOr = new sydetro.Win.Tool.UI.TextBoxEx();
            this.descConditionAndOr = new System.Windows.Forms.Label();
            this.descGroups = new System.Windows.Forms.Label();
            this.descitems = new System.Windows.Forms.Label();
            this.StructDescription = new sydetro.Win.Tool.UI.PanelEx();
            this.StructName = new sydetro.Win.Tool.UI.PanelEx();
            this.tableLayoutPanelEx2.SuspendLayout();
            this.PanGroups.SuspendLayout();
            this.tableLayoutPanelEx9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnDeleteGroups)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddGroups)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnGroups)).BeginInit();
            this.panItems.SuspendLayout();
            this.tableLayoutPanelEx5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnDeleteItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnItems)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanelEx2
            // 
            this.tableLayoutPanelEx2.ColumnCount = 2;
            this.tableLayoutPanelEx2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tableLayoutPanelEx2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanelEx2.Controls.Add(this.PanGroups, 0, 3);
            this.tableLayoutPanelEx2.Controls.Add(this.panItems, 0, 4);
            this.tableLayoutPanelEx2.Controls.Add(this.DisplayName, 0, 1);
            this.tableLayoutPanelEx2.Controls.Add(this.descDisplayName, 1, 1);
            this.tableLayoutPanelEx2.Controls.Add(this.ConditionAndOr, 0, 2);
            this.tableLayoutPanelEx2.Controls.Add(this.descConditionAndOr, 1, 2);
            this.tableLayoutPanelEx2.Controls.Add(this.descGroups, 1, 3);
            this.tableLayoutPanelEx2.Controls.Add(this.descitems, 1, 4);
            this.tableLayoutPanelEx2.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanelEx2.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.tableLayoutPanelEx2.Location = new System.Drawing.Point(0, 71);
            this.tableLayoutPanelEx2.Name = "tableLayoutPanelEx2";
            this.tableLayoutPanelEx2.RowCount = 6;
            this.tableLayoutPanelEx2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 2F));
            this.tableLayoutPanelEx2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableLayoutPanelEx2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableLayoutPanelEx2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableLayoutPanelEx2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableLayoutPanelEx2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelEx2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelEx2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelEx2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelEx2.Size = new System.Drawing.Size(711, 160);
            this.tableLayoutPanelEx2.TabIndex = 43;
            // 
            // PanGroups
            // 
            this.PanGroups.BorderColorBottom = System.Drawing.Color.Empty;
            this.PanGroups.BorderColorLeft = System.Drawing.Color.Empty;
            this.PanGroups.BorderColorRight = System.Drawing.Color.Empty;
            this.PanGroups.BorderColorTop = System.Drawing.Color.Empty;
            this.PanGroups.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.PanGroups.BorderSize = new System.Windows.Forms.Padding(0);
            this.PanGroups.Controls.Add(this.tableLayoutPanelEx9);
            this.PanGroups.Controls.Add(this.TableBtnGroups);
            this.PanGroups.Controls.Add(this.btnGroups);
            this.PanGroups.Controls.Add(this.label5);
            this.PanGroups.DoubleBuffering = true;
            this.PanGroups.Effect = sydetro.Type.ImageEffect.None;
            this.PanGroups.FocusAble = false;
            this.PanGroups.Font = new System.Drawing.Font("나눔고딕", 9F, System.Drawing.FontStyle.Bold);
            this.PanGroups.HueRotateStep = 5;
            this.PanGroups.HueRotateTimer = 100;
            this.PanGroups.IgnoreSetFocus = false;
            this.PanGroups.ImageBack = ((System.Drawing.Image)(resources.GetObject("PanGroups.ImageBack")));
            this.PanGroups.ImageBottomPixel = 1;
            this.PanGroups.ImageFore = null;
            this.PanGroups.ImageLeftMargin = 0;
            this.PanGroups.ImageRightPixel = 1;
            this.PanGroups.ImageSizeFixed = false;
            this.PanGroups.ImageTopMargin = 0;
            this.PanGroups.Location = new System.Drawing.Point(3, 81);
            this.PanGroups.MouseScroll = false;
            this.PanGroups.Name = "PanGroups";
            this.PanGroups.Padding = new System.Windows.Forms.Padding(1);
            this.PanGroups.PrintBackColor = System.Drawing.Color.White;
            this.PanGroups.PrintLike = false;
            this.PanGroups.RightUnderText = "";
            this.PanGroups.ScrollPosition = new System.Drawing.Point(0, 0);
            this.PanGroups.Size = new System.Drawing.Size(491, 32);
            this.PanGroups.TabIndex = 43;
            this.PanGroups.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.PanGroups.UseAntialias = false;
            // 
            // tableLayoutPanelEx9
            // 
            this.tableLayoutPanelEx9.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanelEx9.ColumnCount = 2;
            this.tableLayoutPanelEx9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tableLayoutPanelEx9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanelEx9.Controls.Add(this.btnDeleteGroups, 1, 0);
            this.tableLayoutPanelEx9.Controls.Add(this.btnAddGroups, 0, 0);
            this.tableLayoutPanelEx9.Dock = System.Windows.Forms.DockStyle.Right;
            this.tableLayoutPanelEx9.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.tableLayoutPanelEx9.Location = new System.Drawing.Point(428, 1);
            this.tableLayoutPanelEx9.Name = "tableLayoutPanelEx9";
            this.tableLayoutPanelEx9.RowCount = 1;
            this.tableLayoutPanelEx9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelEx9.Size = new System.Drawing.Size(62, 30);
            this.tableLayoutPanelEx9.TabIndex = 5;
            // 
            // btnDeleteGroups
            // 
            this.btnDeleteGroups.BackColor = System.Drawing.Color.Transparent;
            this.btnDeleteGroups.BackgroundImage = global::sydetro.Properties.Resources.minus;
            this.btnDeleteGroups.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnDeleteGroups.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDeleteGroups.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnDeleteGroups.Enabled = false;
            this.btnDeleteGroups.Location = new System.Drawing.Point(34, 3);
            this.btnDeleteGroups.Margin = new System.Windows.Forms.Padding(3, 3, 7, 3);
            this.btnDeleteGroups.Name = "btnDeleteGroups";
            this.btnDeleteGroups.Size = new System.Drawing.Size(25, 24);
            this.btnDeleteGroups.TabIndex = 6;
            this.btnDeleteGroups.TabStop = false;
            this.btnDeleteGroups.Click += new System.EventHandler(this.btnDeleteGroups_Click);
            // 
            // btnAddGroups
            // 
            this.btnAddGroups.BackColor = System.Drawing.Color.Transparent;
            this.btnAddGroups.BackgroundImage = global::sydetro.Properties.Resources.plus;
            this.btnAddGroups.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnAddGroups.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAddGroups.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAddGroups.Location = new System.Drawing.Point(3, 3);
            this.btnAddGroups.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.btnAddGroups.Name = "btnAddGroups";
            this.btnAddGroups.Size = new System.Drawing.Size(28, 24);
            this.btnAddGroups.TabIndex = 5;
            this.btnAddGroups.TabStop = false;
            this.btnAddGroups.Click += new System.EventHandler(this.btnAddGroups_Click);
            // 
            // TableBtnGroups
            // 
            this.TableBtnGroups.BackColor = System.Drawing.Color.Transparent;
            this.TableBtnGroups.ColumnCount = 19;
            this.TableBtnGroups.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnGroups.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnGroups.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnGroups.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnGroups.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnGroups.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnGroups.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnGroups.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnGroups.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnGroups.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnGroups.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnGroups.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnGroups.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnGroups.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnGroups.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnGroups.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnGroups.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnGroups.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnGroups.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 81F));
            this.TableBtnGroups.Dock = System.Windows.Forms.DockStyle.Left;
            this.TableBtnGroups.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.TableBtnGroups.Location = new System.Drawing.Point(165, 1);
            this.TableBtnGroups.Name = "TableBtnGroups";
            this.TableBtnGroups.RowCount = 1;
            this.TableBtnGroups.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TableBtnGroups.Size = new System.Drawing.Size(433, 30);
            this.TableBtnGroups.TabIndex = 3;
            this.TableBtnGroups.CellPaint += new System.Windows.Forms.TableLayoutCellPaintEventHandler(this.TableBtnGroups_CellPaint);
            this.TableBtnGroups.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TableBtnGroups_MouseClick);
            this.TableBtnGroups.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TableBtnGroups_MouseMove);
            // 
            // btnGroups
            // 
            this.btnGroups.BackColor = System.Drawing.Color.Transparent;
            this.btnGroups.BackgroundImage = global::sydetro.Properties.Resources.icon_setting;
            this.btnGroups.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnGroups.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnGroups.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnGroups.Location = new System.Drawing.Point(130, 1);
            this.btnGroups.Name = "btnGroups";
            this.btnGroups.Padding = new System.Windows.Forms.Padding(5);
            this.btnGroups.Size = new System.Drawing.Size(35, 30);
            this.btnGroups.TabIndex = 0;
            this.btnGroups.TabStop = false;
            this.btnGroups.Click += new System.EventHandler(this.btnGroups_Click);
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Dock = System.Windows.Forms.DockStyle.Left;
            this.label5.Location = new System.Drawing.Point(1, 1);
            this.label5.Name = "label5";
            this.label5.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label5.Size = new System.Drawing.Size(129, 30);
            this.label5.TabIndex = 4;
            this.label5.Text = "연산자 그룹";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panItems
            // 
            this.panItems.BorderColorBottom = System.Drawing.Color.Empty;
            this.panItems.BorderColorLeft = System.Drawing.Color.Empty;
            this.panItems.BorderColorRight = System.Drawing.Color.Empty;
            this.panItems.BorderColorTop = System.Drawing.Color.Empty;
            this.panItems.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.panItems.BorderSize = new System.Windows.Forms.Padding(0);
            this.panItems.Controls.Add(this.tableLayoutPanelEx5);
            this.panItems.Controls.Add(this.TableBtnItems);
            this.panItems.Controls.Add(this.btnItems);
            this.panItems.Controls.Add(this.label3);
            this.panItems.DoubleBuffering = true;
            this.panItems.Effect = sydetro.Type.ImageEffect.None;
            this.panItems.FocusAble = false;
            this.panItems.Font = new System.Drawing.Font("나눔고딕", 9F, System.Drawing.FontStyle.Bold);
            this.panItems.HueRotateStep = 5;
            this.panItems.HueRotateTimer = 100;
            this.panItems.IgnoreSetFocus = false;
            this.panItems.ImageBack = ((System.Drawing.Image)(resources.GetObject("panItems.ImageBack")));
            this.panItems.ImageBottomPixel = 1;
            this.panItems.ImageFore = null;
            this.panItems.ImageLeftMargin = 0;
            this.panItems.ImageRightPixel = 1;
            this.panItems.ImageSizeFixed = false;
            this.panItems.ImageTopMargin = 0;
            this.panItems.Location = new System.Drawing.Point(3, 119);
            this.panItems.MouseScroll = false;
            this.panItems.Name = "panItems";
            this.panItems.Padding = new System.Windows.Forms.Padding(1);
            this.panItems.PrintBackColor = System.Drawing.Color.White;
            this.panItems.PrintLike = false;
            this.panItems.RightUnderText = "";
            this.panItems.ScrollPosition = new System.Drawing.Point(0, 0);
            this.panItems.Size = new System.Drawing.Size(491, 32);
            this.panItems.TabIndex = 45;
            this.panItems.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.panItems.UseAntialias = false;
            // 
            // tableLayoutPanelEx5
            // 
            this.tableLayoutPanelEx5.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanelEx5.ColumnCount = 2;
            this.tableLayoutPanelEx5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tableLayoutPanelEx5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanelEx5.Controls.Add(this.btnDeleteItems, 1, 0);
            this.tableLayoutPanelEx5.Controls.Add(this.btnAddItems, 0, 0);
            this.tableLayoutPanelEx5.Dock = System.Windows.Forms.DockStyle.Right;
            this.tableLayoutPanelEx5.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.tableLayoutPanelEx5.Location = new System.Drawing.Point(428, 1);
            this.tableLayoutPanelEx5.Name = "tableLayoutPanelEx5";
            this.tableLayoutPanelEx5.RowCount = 1;
            this.tableLayoutPanelEx5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelEx5.Size = new System.Drawing.Size(62, 30);
            this.tableLayoutPanelEx5.TabIndex = 5;
            // 
            // btnDeleteItems
            // 
            this.btnDeleteItems.BackColor = System.Drawing.Color.Transparent;
            this.btnDeleteItems.BackgroundImage = global::sydetro.Properties.Resources.minus;
            this.btnDeleteItems.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnDeleteItems.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDeleteItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnDeleteItems.Enabled = false;
            this.btnDeleteItems.Location = new System.Drawing.Point(34, 3);
            this.btnDeleteItems.Margin = new System.Windows.Forms.Padding(3, 3, 7, 3);
            this.btnDeleteItems.Name = "btnDeleteItems";
            this.btnDeleteItems.Size = new System.Drawing.Size(25, 24);
            this.btnDeleteItems.TabIndex = 6;
            this.btnDeleteItems.TabStop = false;
            this.btnDeleteItems.Click += new System.EventHandler(this.btnDeleteItems_Click);
            // 
            // btnAddItems
            // 
            this.btnAddItems.BackColor = System.Drawing.Color.Transparent;
            this.btnAddItems.BackgroundImage = global::sydetro.Properties.Resources.plus;
            this.btnAddItems.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnAddItems.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAddItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAddItems.Location = new System.Drawing.Point(3, 3);
            this.btnAddItems.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.btnAddItems.Name = "btnAddItems";
            this.btnAddItems.Size = new System.Drawing.Size(28, 24);
            this.btnAddItems.TabIndex = 5;
            this.btnAddItems.TabStop = false;
            this.btnAddItems.Click += new System.EventHandler(this.btnAddItems_Click);
            // 
            // TableBtnItems
            // 
            this.TableBtnItems.BackColor = System.Drawing.Color.Transparent;
            this.TableBtnItems.ColumnCount = 19;
            this.TableBtnItems.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnItems.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnItems.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnItems.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnItems.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnItems.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnItems.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnItems.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnItems.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnItems.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnItems.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnItems.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnItems.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnItems.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnItems.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnItems.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnItems.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnItems.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnItems.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 81F));
            this.TableBtnItems.Dock = System.Windows.Forms.DockStyle.Left;
            this.TableBtnItems.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.TableBtnItems.Location = new System.Drawing.Point(165, 1);
            this.TableBtnItems.Name = "TableBtnItems";
            this.TableBtnItems.RowCount = 1;
            this.TableBtnItems.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TableBtnItems.Size = new System.Drawing.Size(433, 30);
            this.TableBtnItems.TabIndex = 3;
            this.TableBtnItems.CellPaint += new System.Windows.Forms.TableLayoutCellPaintEventHandler(this.TableBtnItems_CellPaint);
            this.TableBtnItems.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TableBtnItems_MouseClick);
            this.TableBtnItems.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TableBtnItems_MouseMove);
            // 
            // btnItems
            // 
            this.btnItems.BackColor = System.Drawing.Color.Transparent;
            this.btnItems.BackgroundImage = global::sydetro.Properties.Resources.icon_setting;
            this.btnItems.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnItems.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnItems.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnItems.Location = new System.Drawing.Point(130, 1);
            this.btnItems.Name = "btnItems";
            this.btnItems.Padding = new System.Windows.Forms.Padding(5);
            this.btnItems.Size = new System.Drawing.Size(35, 30);
            this.btnItems.TabIndex = 0;
            this.btnItems.TabStop = false;
            this.btnItems.Click += new System.EventHandler(this.btnItems_Click);
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Dock = System.Windows.Forms.DockStyle.Left;
            this.label3.Location = new System.Drawing.Point(1, 1);
            this.label3.Name = "label3";
            this.label3.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label3.Size = new System.Drawing.Size(129, 30);
            this.label3.TabIndex = 4;
            this.label3.Text = "조건 목록";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // DisplayName
            // 
            this.DisplayName.AutoFocus = false;
            this.DisplayName.AutoSelectAll = true;
            this.DisplayName.AutoTextAlign = true;
            this.DisplayName.BackColor = System.Drawing.SystemColors.Control;
            this.DisplayName.BorderColorBottom = System.Drawing.Color.Empty;
            this.DisplayName.BorderColorLeft = System.Drawing.Color.Empty;
            this.DisplayName.BorderColorRight = System.Drawing.Color.Empty;
            this.DisplayName.BorderColorTop = System.Drawing.Color.Empty;
            this.DisplayName.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.DisplayName.BorderSize = new System.Windows.Forms.Padding(0);
            this.DisplayName.CalendarChecked = false;
            this.DisplayName.CalendarShowCheck = false;
            this.DisplayName.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.DisplayName.CheckNoData = "0";
            this.DisplayName.CheckNoDisplay = "아니오";
            this.DisplayName.CheckYesData = "1";
            this.DisplayName.CheckYesDisplay = "예";
            this.DisplayName.Colors = System.Drawing.SystemColors.Desktop;
            this.DisplayName.ComboBoxSelected = -1;
            this.DisplayName.DataBackColor = System.Drawing.Color.White;
            this.DisplayName.DataType = typeof(string);
            this.DisplayName.Default = "";
            this.DisplayName.DescText = "";
            this.DisplayName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DisplayName.DoubleBuffering = false;
            this.DisplayName.EnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(246)))));
            this.DisplayName.Error = false;
            this.DisplayName.FileFilter = "All File|*.*";
            this.DisplayName.FocusAble = false;
            this.DisplayName.FocusShowToolTip = true;
            this.DisplayName.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.DisplayName.Fonts = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.DisplayName.ForeColor = System.Drawing.Color.Black;
            this.DisplayName.FormatString = "";
            this.DisplayName.HeaderBack = ((System.Drawing.Image)(resources.GetObject("DisplayName.HeaderBack")));
            this.DisplayName.HeaderBack_Disable = null;
            this.DisplayName.HeaderBack_Enter = null;
            this.DisplayName.HeaderBack_Error = null;
            this.DisplayName.HeaderBack_NotMust = null;
            this.DisplayName.HeaderBack_ReadOnly = null;
            this.DisplayName.HeaderBorderColor = System.Drawing.Color.Gainsboro;
            this.DisplayName.HeaderColor = System.Drawing.Color.Black;
            this.DisplayName.HeaderColor_Disable = System.Drawing.Color.White;
            this.DisplayName.HeaderColor_Enter = System.Drawing.Color.White;
            this.DisplayName.HeaderColor_Error = System.Drawing.Color.White;
            this.DisplayName.HeaderColor_NotMust = System.Drawing.Color.White;
            this.DisplayName.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.DisplayName.HeaderFont = null;
            this.DisplayName.HeaderSpace = 5;
            this.DisplayName.HeaderText = "@표시명";
            this.DisplayName.HeaderVisible = true;
            this.DisplayName.HeaderWidth = 130;
            this.DisplayName.isNumberKeyDownDisable = false;
            this.DisplayName.ListData = null;
            this.DisplayName.Location = new System.Drawing.Point(3, 5);
            this.DisplayName.Mask = "";
            this.DisplayName.MaxLength = 32767;
            this.DisplayName.MouseScroll = false;
            this.DisplayName.Multiline = false;
            this.DisplayName.MustInput = false;
            this.DisplayName.Name = "DisplayName";
            this.DisplayName.NumberArea = null;
            this.DisplayName.NumberMask = "";
            this.DisplayName.PrintBackColor = System.Drawing.SystemColors.Control;
            this.DisplayName.PrintLike = false;
            this.DisplayName.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.DisplayName.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.DisplayName.ReadOnlyBorderColor = System.Drawing.Color.Silver;
            this.DisplayName.ReadOnlyColor = System.Drawing.Color.White;
            this.DisplayName.SelectorFontNameShow = true;
            this.DisplayName.Size = new System.Drawing.Size(491, 32);
            this.DisplayName.TabIndex = 1;
            this.DisplayName.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.DisplayName.TextBoxLeftAdj = 0;
            this.DisplayName.TextBoxTopAdj = 0;
            this.DisplayName.TextInputMode = sydetro.Type.InputMode.Normal;
            this.DisplayName.TextMargin = 5;
            this.DisplayName.Unit = "";
            this.DisplayName.UseCalendar = true;
            this.DisplayName.UseManualPadding = false;
            // 
            // descDisplayName
            // 
            this.descDisplayName.AutoSize = true;
            this.descDisplayName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.descDisplayName.Location = new System.Drawing.Point(500, 2);
            this.descDisplayName.Name = "descDisplayName";
            this.descDisplayName.Size = new System.Drawing.Size(208, 38);
            this.descDisplayName.TabIndex = 32;
            this.descDisplayName.Text = "@설명";
            // 
            // ConditionAndOr
            // 
            this.ConditionAndOr.AutoFocus = false;
            this.ConditionAndOr.AutoSelectAll = true;
            this.ConditionAndOr.AutoTextAlign = true;
            this.ConditionAndOr.BackColor = System.Drawing.SystemColors.Control;
            this.ConditionAndOr.BorderColorBottom = System.Drawing.Color.Empty;
            this.ConditionAndOr.BorderColorLeft = System.Drawing.Color.Empty;
            this.ConditionAndOr.BorderColorRight = System.Drawing.Color.Empty;
            this.ConditionAndOr.BorderColorTop = System.Drawing.Color.Empty;
            this.ConditionAndOr.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.ConditionAndOr.BorderSize = new System.Windows.Forms.Padding(0);
            this.ConditionAndOr.CalendarChecked = false;
            this.ConditionAndOr.CalendarShowCheck = false;
            this.ConditionAndOr.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.ConditionAndOr.CheckNoData = "0";
            this.ConditionAndOr.CheckNoDisplay = "아니오";
            this.ConditionAndOr.CheckYesData = "1";
            this.ConditionAndOr.CheckYesDisplay = "예";
            this.ConditionAndOr.Colors = System.Drawing.SystemColors.Desktop;
            this.ConditionAndOr.ComboBoxSelected = -1;
            this.ConditionAndOr.DataBackColor = System.Drawing.Color.White;
            this.ConditionAndOr.DataType = typeof(string);
            this.ConditionAndOr.Default = "";
            this.ConditionAndOr.DescText = "";
            this.ConditionAndOr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ConditionAndOr.DoubleBuffering = false;
            this.ConditionAndOr.EnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(246)))));
            this.ConditionAndOr.Error = false;
            this.ConditionAndOr.FileFilter = "All File|*.*";
            this.ConditionAndOr.FocusAble = false;
            this.ConditionAndOr.FocusShowToolTip = true;
            this.ConditionAndOr.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.ConditionAndOr.Fonts = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.ConditionAndOr.ForeColor = System.Drawing.Color.Black;
            this.ConditionAndOr.FormatString = "";
            this.ConditionAndOr.HeaderBack = ((System.Drawing.Image)(resources.GetObject("ConditionAndOr.HeaderBack")));
            this.ConditionAndOr.HeaderBack_Disable = null;
            this.ConditionAndOr.HeaderBack_Enter = null;
            this.ConditionAndOr.HeaderBack_Error = null;
            this.ConditionAndOr.HeaderBack_NotMust = null;
            this.ConditionAndOr.HeaderBack_ReadOnly = null;
            this.ConditionAndOr.HeaderBorderColor = System.Drawing.Color.Gainsboro;
            this.ConditionAndOr.HeaderColor = System.Drawing.Color.Black;
            this.ConditionAndOr.HeaderColor_Disable = System.Drawing.Color.White;
            this.ConditionAndOr.HeaderColor_Enter = System.Drawing.Color.White;
            this.ConditionAndOr.HeaderColor_Error = System.Drawing.Color.White;
            this.ConditionAndOr.HeaderColor_NotMust = System.Drawing.Color.White;
            this.ConditionAndOr.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.ConditionAndOr.HeaderFont = null;
            this.ConditionAndOr.HeaderSpace = 5;
            this.ConditionAndOr.HeaderText = "@연산자";
            this.ConditionAndOr.HeaderVisible = true;
            this.ConditionAndOr.HeaderWidth = 130;
            this.ConditionAndOr.isNumberKeyDownDisable = false;
            this.ConditionAndOr.ListData = null;
            this.ConditionAndOr.Location = new System.Drawing.Point(3, 43);
            this.ConditionAndOr.Mask = "";
            this.ConditionAndOr.MaxLength = 32767;
            this.ConditionAndOr.MouseScroll = false;
            this.ConditionAndOr.Multiline = false;
            this.ConditionAndOr.MustInput = false;
            this.ConditionAndOr.Name = "ConditionAndOr";
            this.ConditionAndOr.NumberArea = null;
            this.ConditionAndOr.NumberMask = "";
            this.ConditionAndOr.PrintBackColor = System.Drawing.SystemColors.Control;
            this.ConditionAndOr.PrintLike = false;
            this.ConditionAndOr.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.ConditionAndOr.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.ConditionAndOr.ReadOnlyBorderColor = System.Drawing.Color.Silver;
            this.ConditionAndOr.ReadOnlyColor = System.Drawing.Color.White;
            this.ConditionAndOr.SelectorFontNameShow = true;
            this.ConditionAndOr.Size = new System.Drawing.Size(491, 32);
            this.ConditionAndOr.TabIndex = 3;
            this.ConditionAndOr.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.ConditionAndOr.TextBoxLeftAdj = 0;
            this.ConditionAndOr.TextBoxTopAdj = 0;
            this.ConditionAndOr.TextInputMode = sydetro.Type.InputMode.ComboSelect;
            this.ConditionAndOr.TextMargin = 5;
            this.ConditionAndOr.Unit = "";
            this.ConditionAndOr.UseCalendar = true;
            this.ConditionAndOr.UseManualPadding = false;
            // 
            // descConditionAndOr
            // 
            this.descConditionAndOr.AutoSize = true;
            this.descConditionAndOr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.descConditionAndOr.Location = new System.Drawing.Point(500, 40);
            this.descConditionAndOr.Name = "descConditionAndOr";
            this.descConditionAndOr.Size = new System.Drawing.Size(208, 38);
            this.descConditionAndOr.TabIndex = 33;
            this.descConditionAndOr.Text = "@설명";
            // 
            // descGroups
            // 
            this.descGroups.AutoSize = true;
            this.descGroups.Dock = System.Windows.Forms.DockStyle.Fill;
            this.descGroups.Location = new System.Drawing.Point(500, 78);
            this.descGroups.Name = "descGroups";
            this.descGroups.Size = new System.Drawing.Size(208, 38);
            this.descGroups.TabIndex = 48;
            this.descGroups.Text = "@설명";
            // 
            // descitems
            // 
            this.descitems.AutoSize = true;
            this.descitems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.descitems.Location = new System.Drawing.Point(500, 116);
            this.descitems.Name = "descitems";
            this.descitems.Size = new System.Drawing.Size(208, 38);
            this.descitems.TabIndex = 49;
            this.descitems.Text = "@설명";
            // 
            // StructDescription
            // 
            this.StructDescription.BackColor = System.Drawing.Color.Ivory;
            this.StructDescription.BorderColorBottom = System.Drawing.Color.Silver;
            this.StructDescription.BorderColorLeft = System.Drawing.Color.Silver;
            this.StructDescription.BorderColorRight = System.Drawing.Color.Gainsboro;
            this.StructDescription.BorderColorTop = System.Drawing.Color.Silver;
            this.StructDescription.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.StructDescription.BorderSize = new System.Windows.Forms.Padding(1, 0, 1, 1);
            this.StructDescription.Dock = System.Windows.Forms.DockStyle.Top;
            this.StructDescription.DoubleBuffering = true;
            this.StructDescription.Effect = sydetro.Type.ImageEffect.None;
            this.StructDescription.FocusAble = false;
            this.StructDescription.Font = new System.Drawing.Font("나눔고딕", 8.249999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.StructDescription.HueRotateStep = 5;
            this.StructDescription.HueRotateTimer = 100;
            this.StructDescription.IgnoreSetFocus = false;
            this.StructDescription.ImageBack = null;
            this.StructDescription.ImageBottomPixel = 1;
            this.StructDescription.ImageFore = null;
            this.StructDescription.ImageLeftMargin = 0;
            this.StructDescription.ImageRightPixel = 1;
            this.StructDescription.ImageSizeFixed = false;
            this.StructDescription.ImageTopMargin = 0;
            this.StructDescription.Location = new System.Drawing.Point(0, 37);
            this.StructDescription.MouseScroll = false;
            this.StructDescription.Name = "StructDescription";
            this.StructDescription.Padding = new System.Windows.Forms.Padding(1);
            this.StructDescription.PrintBackColor = System.Drawing.Color.White;
            this.StructDescription.PrintLike = false;
            this.StructDescription.RightUnderText = "";
            this.StructDescription.ScrollPosition = new System.Drawing.Point(0, 0);
            this.StructDescription.Size = new System.Drawing.Size(711, 34);
            this.StructDescription.TabIndex = 42;
            this.StructDescription.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.StructDescription.UseAntialias = false;
            // 
            // StructName
            // 
            this.StructName.BorderColorBottom = System.Drawing.Color.Empty;
            this.StructName.BorderColorLeft = System.Drawing.Color.Empty;
            this.StructName.BorderColorRight = System.Drawing.Color.Empty;
            this.StructName.BorderColorTop = System.Drawing.Color.Empty;
            this.StructName.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.StructName.BorderSize = new System.Windows.Forms.Padding(0);
            this.StructName.Dock = System.Windows.Forms.DockStyle.Top;
            this.StructName.DoubleBuffering = true;
            this.StructName.Effect = sydetro.Type.ImageEffect.None;
            this.StructName.FocusAble = false;
            this.StructName.Font = new System.Drawing.Font("나눔고딕", 11F, System.Drawing.FontStyle.Bold);
            this.StructName.HueRotateStep = 5;
            this.StructName.HueRotateTimer = 100;
            this.StructName.IgnoreSetFocus = false;
            this.StructName.ImageBack = ((System.Drawing.Image)(resources.GetObject("StructName.ImageBack")));
            this.StructName.ImageBottomPixel = 1;
            this.StructName.ImageFore = null;
            this.StructName.ImageLeftMargin = 0;
            this.StructName.ImageRightPixel = 1;
            this.StructName.ImageSizeFixed = false;
            this.StructName.ImageTopMargin = 0;
            this.StructName.Location = new System.Drawing.Point(0, 0);
            this.StructName.MouseScroll = false;
            this.StructName.Name = "StructName";
            this.StructName.Padding = new System.Windows.Forms.Padding(1);
            this.StructName.PrintBackColor = System.Drawing.Color.White;
            this.StructName.PrintLike = false;
            this.StructName.RightUnderText = "";
            this.StructName.ScrollPosition = new System.Drawing.Point(0, 0);
            this.StructName.Size = new System.Drawing.Size(711, 37);
            this.StructName.TabIndex = 41;
            this.StructName.Text = "@RuleEngine 그룹(연산자)";
            this.StructName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.StructName.UseAntialias = false;
            // 
            // ctlRuleEngineGroup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanelEx2);
            this.Controls.Add(this.StructDescription);
            this.Controls.Add(this.StructName);
            this.Name = "ctlRuleEngineGroup";
            this.Size = new System.Drawing.Size(711, 339);
            this.tableLayoutPanelEx2.ResumeLayout(false);
            this.tableLayoutPanelEx2.PerformLayout();
            this.PanGroups.ResumeLayout(false);
            this.tableLayoutPanelEx9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnDeleteGroups)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddGroups)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnGroups)).EndInit();
            this.panItems.ResumeLayout(false);
            this.tableLayoutPanelEx5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnDeleteItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnItems)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolTip toolTip1;
        private sydetro.Win.Tool.UI.TableLayoutPanelEx tableLayoutPanelEx2;
        private sydetro.Win.Tool.UI.PanelEx PanGroups;
        private sydetro.Win.Tool.UI.TableLayoutPanelEx tableLayoutPanelEx9;
        private System.Windows.Forms.PictureBox btnDeleteGroups;
        private System.Windows.Forms.PictureBox btnAddGroups;
        private sydetro.Win.Tool.UI.TableLayoutPanelEx TableBtnGroups;
        private System.Windows.Forms.PictureBox btnGroups;
        private System.Windows.Forms.Label label5;
        private sydetro.Win.Tool.UI.PanelEx panItems;
        private sydetro.Win.Tool.UI.TableLayoutPanelEx tableLayoutPanelEx5;
        private System.Windows.Forms.PictureBox btnDeleteItems;
        private System.Windows.Forms.PictureBox btnAddItems;
        private sydetro.Win.Tool.UI.TableLayoutPanelEx TableBtnItems;
        private System.Windows.Forms.PictureBox btnItems;
        private System.Windows.Forms.Label label3;
        private sydetro.Win.Tool.UI.TextBoxEx DisplayName;
        private System.Windows.Forms.Label descDisplayName;
        private sydetro.Win.Tool.UI.TextBoxEx ConditionAndOr;
        private System.Windows.Forms.Label descConditionAndOr;
        private System.Windows.Forms.Label descGroups;
        private System.Windows.Forms.Label descitems;
        private sydetro.Win.Tool.UI.PanelEx StructDescription;
        private sydetro.Win.Tool.UI.PanelEx StructName;
    }
}
