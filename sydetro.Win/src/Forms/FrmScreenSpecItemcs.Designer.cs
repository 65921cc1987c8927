namespace sydetro.Win.Forms
{
    partial class FrmScreenSpecItemcs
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmScreenSpecItemcs));
            this.iItemKey = new System.Windows.Forms.Label();
            this.iItemType = new System.Windows.Forms.ComboBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rdo3 = new System.Windows.Forms.RadioButton();
            this.rdo2 = new System.Windows.Forms.RadioButton();
            this.iBgColor = new System.Windows.Forms.Label();
            this.rdo1 = new System.Windows.Forms.RadioButton();
            this.iBgImage = new System.Windows.Forms.PictureBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.iBorderSize = new sydetro.Win.Tool.UI.TextBoxEx();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.iBorderColor = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.iFontModeSize = new sydetro.Win.Tool.UI.TextBoxEx();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.iModeColor = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.iFontSizeSize = new sydetro.Win.Tool.UI.TextBoxEx();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.iSizeColor = new System.Windows.Forms.Label();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.iFontSize = new sydetro.Win.Tool.UI.TextBoxEx();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.iForerColor = new System.Windows.Forms.Label();
            this.PanBottom = new System.Windows.Forms.Panel();
            this.btnSave = new sydetro.Win.Tool.UI.ButtonEx();
            this.btnClose = new sydetro.Win.Tool.UI.ButtonEx();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.Line0b = new System.Windows.Forms.GroupBox();
            this.iHeight = new sydetro.Win.Tool.UI.TextBoxEx();
            this.iY = new sydetro.Win.Tool.UI.TextBoxEx();
            this.iWidth = new sydetro.Win.Tool.UI.TextBoxEx();
            this.iX = new sydetro.Win.Tool.UI.TextBoxEx();
            this.iItemDesc = new sydetro.Win.Tool.UI.TextBoxEx();
            this.iItemName = new sydetro.Win.Tool.UI.TextBoxEx();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.PanHeader = new System.Windows.Forms.Panel();
            this.picIcon = new System.Windows.Forms.PictureBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblItem3 = new System.Windows.Forms.Label();
            this.lblItem2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblItem1 = new System.Windows.Forms.Label();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iBgImage)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.PanBottom.SuspendLayout();
            this.PanHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // iItemKey
            // 
            this.iItemKey.BackColor = System.Drawing.Color.Ivory;
            this.iItemKey.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.iItemKey, "iItemKey");
            this.iItemKey.Name = "iItemKey";
            // 
            // iItemType
            // 
            this.iItemType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.iItemType, "iItemType");
            this.iItemType.FormattingEnabled = true;
            this.iItemType.Name = "iItemType";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rdo3);
            this.groupBox2.Controls.Add(this.rdo2);
            this.groupBox2.Controls.Add(this.iBgColor);
            this.groupBox2.Controls.Add(this.rdo1);
            this.groupBox2.Controls.Add(this.iBgImage);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // rdo3
            // 
            resources.ApplyResources(this.rdo3, "rdo3");
            this.rdo3.Name = "rdo3";
            this.rdo3.TabStop = true;
            this.rdo3.UseVisualStyleBackColor = true;
            this.rdo3.CheckedChanged += new System.EventHandler(this.rdo3_CheckedChanged);
            // 
            // rdo2
            // 
            resources.ApplyResources(this.rdo2, "rdo2");
            this.rdo2.Name = "rdo2";
            this.rdo2.TabStop = true;
            this.rdo2.UseVisualStyleBackColor = true;
            this.rdo2.CheckedChanged += new System.EventHandler(this.rdo2_CheckedChanged);
            // 
            // iBgColor
            // 
            this.iBgColor.BackColor = System.Drawing.Color.Ivory;
            this.iBgColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.iBgColor.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.iBgColor, "iBgColor");
            this.iBgColor.Name = "iBgColor";
            this.iBgColor.MouseClick += new System.Windows.Forms.MouseEventHandler(this.iBorderColor_MouseClick);
            // 
            // rdo1
            // 
            resources.ApplyResources(this.rdo1, "rdo1");
            this.rdo1.Name = "rdo1";
            this.rdo1.TabStop = true;
            this.rdo1.UseVisualStyleBackColor = true;
            this.rdo1.CheckedChanged += new System.EventHandler(this.rdo1_CheckedChanged);
            // 
            // iBgImage
            // 
            this.iBgImage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.iBgImage, "iBgImage");
            this.iBgImage.Name = "iBgImage";
            this.iBgImage.TabStop = false;
            this.iBgImage.Click += new System.EventHandler(this.iBgImage_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.iBorderSize);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.iBorderColor);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // iBorderSize
            // 
            this.iBorderSize.AutoFocus = false;
            this.iBorderSize.AutoSelectAll = true;
            this.iBorderSize.AutoTextAlign = true;
            this.iBorderSize.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.iBorderSize, "iBorderSize");
            this.iBorderSize.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.iBorderSize.CalendarChecked = false;
            this.iBorderSize.CalendarShowCheck = false;
            this.iBorderSize.CheckNoData = "0";
            this.iBorderSize.CheckYesData = "1";
            this.iBorderSize.ComboBoxSelected = -1;
            this.iBorderSize.DataBackColor = System.Drawing.Color.White;
            this.iBorderSize.DataType = typeof(string);
            this.iBorderSize.Default = "";
            this.iBorderSize.DoubleBuffering = false;
            this.iBorderSize.EnterColor = System.Drawing.Color.FromArgb(252, 252, 246);
            this.iBorderSize.Error = false;
            this.iBorderSize.FocusAble = false;
            this.iBorderSize.HeaderBack = null;
            this.iBorderSize.HeaderBack_Disable = null;
            this.iBorderSize.HeaderBack_Enter = null;
            this.iBorderSize.HeaderBack_Error = null;
            this.iBorderSize.HeaderBack_NotMust = null;
            this.iBorderSize.HeaderBack_ReadOnly = null;
            this.iBorderSize.HeaderColor = System.Drawing.Color.White;
            this.iBorderSize.HeaderColor_Disable = System.Drawing.Color.White;
            this.iBorderSize.HeaderColor_Enter = System.Drawing.Color.White;
            this.iBorderSize.HeaderColor_Error = System.Drawing.Color.White;
            this.iBorderSize.HeaderColor_NotMust = System.Drawing.Color.White;
            this.iBorderSize.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.iBorderSize.HeaderFont = null;
            this.iBorderSize.HeaderSpace = 5;
            this.iBorderSize.HeaderVisible = true;
            this.iBorderSize.HeaderWidth = 80;
            this.iBorderSize.ListData = null;
            this.iBorderSize.Mask = "";
            this.iBorderSize.MaxLength = 32767;
            this.iBorderSize.Multiline = false;
            this.iBorderSize.MustInput = false;
            this.iBorderSize.Name = "iBorderSize";
            this.iBorderSize.NumberMask = "";
            this.iBorderSize.PrintBackColor = System.Drawing.SystemColors.Control;
            this.iBorderSize.PrintLike = false;
            this.iBorderSize.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.iBorderSize.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.iBorderSize.ReadOnlyColor = System.Drawing.SystemColors.Control;
            this.iBorderSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.iBorderSize.TextBoxLeftAdj = 0;
            this.iBorderSize.TextBoxTopAdj = 0;
            this.iBorderSize.TextInputMode = sydetro.Type.InputMode.Number;
            this.iBorderSize.TextMargin = 5;
            this.iBorderSize.UseCalendar = true;
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.LightBlue;
            this.label7.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label7.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.LightBlue;
            this.label6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label6.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // iBorderColor
            // 
            this.iBorderColor.BackColor = System.Drawing.Color.Ivory;
            this.iBorderColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.iBorderColor.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.iBorderColor, "iBorderColor");
            this.iBorderColor.Name = "iBorderColor";
            this.iBorderColor.MouseClick += new System.Windows.Forms.MouseEventHandler(this.iBorderColor_MouseClick);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.iFontModeSize);
            this.groupBox4.Controls.Add(this.label9);
            this.groupBox4.Controls.Add(this.label10);
            this.groupBox4.Controls.Add(this.iModeColor);
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // iFontModeSize
            // 
            this.iFontModeSize.AutoFocus = false;
            this.iFontModeSize.AutoSelectAll = true;
            this.iFontModeSize.AutoTextAlign = true;
            this.iFontModeSize.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.iFontModeSize, "iFontModeSize");
            this.iFontModeSize.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.iFontModeSize.CalendarChecked = false;
            this.iFontModeSize.CalendarShowCheck = false;
            this.iFontModeSize.CheckNoData = "0";
            this.iFontModeSize.CheckYesData = "1";
            this.iFontModeSize.ComboBoxSelected = -1;
            this.iFontModeSize.DataBackColor = System.Drawing.Color.White;
            this.iFontModeSize.DataType = typeof(string);
            this.iFontModeSize.Default = "";
            this.iFontModeSize.DoubleBuffering = false;
            this.iFontModeSize.EnterColor = System.Drawing.Color.FromArgb(252, 252, 246);
            this.iFontModeSize.Error = false;
            this.iFontModeSize.FocusAble = false;
            this.iFontModeSize.HeaderBack = null;
            this.iFontModeSize.HeaderBack_Disable = null;
            this.iFontModeSize.HeaderBack_Enter = null;
            this.iFontModeSize.HeaderBack_Error = null;
            this.iFontModeSize.HeaderBack_NotMust = null;
            this.iFontModeSize.HeaderBack_ReadOnly = null;
            this.iFontModeSize.HeaderColor = System.Drawing.Color.White;
            this.iFontModeSize.HeaderColor_Disable = System.Drawing.Color.White;
            this.iFontModeSize.HeaderColor_Enter = System.Drawing.Color.White;
            this.iFontModeSize.HeaderColor_Error = System.Drawing.Color.White;
            this.iFontModeSize.HeaderColor_NotMust = System.Drawing.Color.White;
            this.iFontModeSize.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.iFontModeSize.HeaderFont = null;
            this.iFontModeSize.HeaderSpace = 5;
            this.iFontModeSize.HeaderVisible = true;
            this.iFontModeSize.HeaderWidth = 80;
            this.iFontModeSize.ListData = null;
            this.iFontModeSize.Mask = "";
            this.iFontModeSize.MaxLength = 32767;
            this.iFontModeSize.Multiline = false;
            this.iFontModeSize.MustInput = false;
            this.iFontModeSize.Name = "iFontModeSize";
            this.iFontModeSize.NumberMask = "";
            this.iFontModeSize.PrintBackColor = System.Drawing.SystemColors.Control;
            this.iFontModeSize.PrintLike = false;
            this.iFontModeSize.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.iFontModeSize.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.iFontModeSize.ReadOnlyColor = System.Drawing.SystemColors.Control;
            this.iFontModeSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.iFontModeSize.TextBoxLeftAdj = 0;
            this.iFontModeSize.TextBoxTopAdj = 0;
            this.iFontModeSize.TextInputMode = sydetro.Type.InputMode.Number;
            this.iFontModeSize.TextMargin = 5;
            this.iFontModeSize.UseCalendar = true;
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.LightBlue;
            this.label9.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label9.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.LightBlue;
            this.label10.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label10.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // iModeColor
            // 
            this.iModeColor.BackColor = System.Drawing.Color.Ivory;
            this.iModeColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.iModeColor.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.iModeColor, "iModeColor");
            this.iModeColor.Name = "iModeColor";
            this.iModeColor.MouseClick += new System.Windows.Forms.MouseEventHandler(this.iBorderColor_MouseClick);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.iFontSizeSize);
            this.groupBox5.Controls.Add(this.label12);
            this.groupBox5.Controls.Add(this.label13);
            this.groupBox5.Controls.Add(this.iSizeColor);
            resources.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.TabStop = false;
            // 
            // iFontSizeSize
            // 
            this.iFontSizeSize.AutoFocus = false;
            this.iFontSizeSize.AutoSelectAll = true;
            this.iFontSizeSize.AutoTextAlign = true;
            this.iFontSizeSize.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.iFontSizeSize, "iFontSizeSize");
            this.iFontSizeSize.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.iFontSizeSize.CalendarChecked = false;
            this.iFontSizeSize.CalendarShowCheck = false;
            this.iFontSizeSize.CheckNoData = "0";
            this.iFontSizeSize.CheckYesData = "1";
            this.iFontSizeSize.ComboBoxSelected = -1;
            this.iFontSizeSize.DataBackColor = System.Drawing.Color.White;
            this.iFontSizeSize.DataType = typeof(string);
            this.iFontSizeSize.Default = "";
            this.iFontSizeSize.DoubleBuffering = false;
            this.iFontSizeSize.EnterColor = System.Drawing.Color.FromArgb(252, 252, 246);
            this.iFontSizeSize.Error = false;
            this.iFontSizeSize.FocusAble = false;
            this.iFontSizeSize.HeaderBack = null;
            this.iFontSizeSize.HeaderBack_Disable = null;
            this.iFontSizeSize.HeaderBack_Enter = null;
            this.iFontSizeSize.HeaderBack_Error = null;
            this.iFontSizeSize.HeaderBack_NotMust = null;
            this.iFontSizeSize.HeaderBack_ReadOnly = null;
            this.iFontSizeSize.HeaderColor = System.Drawing.Color.White;
            this.iFontSizeSize.HeaderColor_Disable = System.Drawing.Color.White;
            this.iFontSizeSize.HeaderColor_Enter = System.Drawing.Color.White;
            this.iFontSizeSize.HeaderColor_Error = System.Drawing.Color.White;
            this.iFontSizeSize.HeaderColor_NotMust = System.Drawing.Color.White;
            this.iFontSizeSize.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.iFontSizeSize.HeaderFont = null;
            this.iFontSizeSize.HeaderSpace = 5;
            this.iFontSizeSize.HeaderVisible = true;
            this.iFontSizeSize.HeaderWidth = 80;
            this.iFontSizeSize.ListData = null;
            this.iFontSizeSize.Mask = "";
            this.iFontSizeSize.MaxLength = 32767;
            this.iFontSizeSize.Multiline = false;
            this.iFontSizeSize.MustInput = false;
            this.iFontSizeSize.Name = "iFontSizeSize";
            this.iFontSizeSize.NumberMask = "";
            this.iFontSizeSize.PrintBackColor = System.Drawing.SystemColors.Control;
            this.iFontSizeSize.PrintLike = false;
            this.iFontSizeSize.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.iFontSizeSize.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.iFontSizeSize.ReadOnlyColor = System.Drawing.SystemColors.Control;
            this.iFontSizeSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.iFontSizeSize.TextBoxLeftAdj = 0;
            this.iFontSizeSize.TextBoxTopAdj = 0;
            this.iFontSizeSize.TextInputMode = sydetro.Type.InputMode.Number;
            this.iFontSizeSize.TextMargin = 5;
            this.iFontSizeSize.UseCalendar = true;
            // 
            // label12
            // 
            this.label12.BackColor = System.Drawing.Color.LightBlue;
            this.label12.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label12.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // label13
            // 
            this.label13.BackColor = System.Drawing.Color.LightBlue;
            this.label13.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label13.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // iSizeColor
            // 
            this.iSizeColor.BackColor = System.Drawing.Color.Ivory;
            this.iSizeColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.iSizeColor.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.iSizeColor, "iSizeColor");
            this.iSizeColor.Name = "iSizeColor";
            this.iSizeColor.MouseClick += new System.Windows.Forms.MouseEventHandler(this.iBorderColor_MouseClick);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.iFontSize);
            this.groupBox6.Controls.Add(this.label15);
            this.groupBox6.Controls.Add(this.label16);
            this.groupBox6.Controls.Add(this.iForerColor);
            resources.ApplyResources(this.groupBox6, "groupBox6");
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.TabStop = false;
            // 
            // iFontSize
            // 
            this.iFontSize.AutoFocus = false;
            this.iFontSize.AutoSelectAll = true;
            this.iFontSize.AutoTextAlign = true;
            this.iFontSize.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.iFontSize, "iFontSize");
            this.iFontSize.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.iFontSize.CalendarChecked = false;
            this.iFontSize.CalendarShowCheck = false;
            this.iFontSize.CheckNoData = "0";
            this.iFontSize.CheckYesData = "1";
            this.iFontSize.ComboBoxSelected = -1;
            this.iFontSize.DataBackColor = System.Drawing.Color.White;
            this.iFontSize.DataType = typeof(string);
            this.iFontSize.Default = "";
            this.iFontSize.DoubleBuffering = false;
            this.iFontSize.EnterColor = System.Drawing.Color.FromArgb(252, 252, 246);
            this.iFontSize.Error = false;
            this.iFontSize.FocusAble = false;
            this.iFontSize.HeaderBack = null;
            this.iFontSize.HeaderBack_Disable = null;
            this.iFontSize.HeaderBack_Enter = null;
            this.iFontSize.HeaderBack_Error = null;
            this.iFontSize.HeaderBack_NotMust = null;
            this.iFontSize.HeaderBack_ReadOnly = null;
            this.iFontSize.HeaderColor = System.Drawing.Color.White;
            this.iFontSize.HeaderColor_Disable = System.Drawing.Color.White;
            this.iFontSize.HeaderColor_Enter = System.Drawing.Color.White;
            this.iFontSize.HeaderColor_Error = System.Drawing.Color.White;
            this.iFontSize.HeaderColor_NotMust = System.Drawing.Color.White;
            this.iFontSize.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.iFontSize.HeaderFont = null;
            this.iFontSize.HeaderSpace = 5;
            this.iFontSize.HeaderVisible = true;
            this.iFontSize.HeaderWidth = 80;
            this.iFontSize.ListData = null;
            this.iFontSize.Mask = "";
            this.iFontSize.MaxLength = 32767;
            this.iFontSize.Multiline = false;
            this.iFontSize.MustInput = false;
            this.iFontSize.Name = "iFontSize";
            this.iFontSize.NumberMask = "";
            this.iFontSize.PrintBackColor = System.Drawing.SystemColors.Control;
            this.iFontSize.PrintLike = false;
            this.iFontSize.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.iFontSize.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.iFontSize.ReadOnlyColor = System.Drawing.SystemColors.Control;
            this.iFontSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.iFontSize.TextBoxLeftAdj = 0;
            this.iFontSize.TextBoxTopAdj = 0;
            this.iFontSize.TextInputMode = sydetro.Type.InputMode.Number;
            this.iFontSize.TextMargin = 5;
            this.iFontSize.UseCalendar = true;
            // 
            // label15
            // 
            this.label15.BackColor = System.Drawing.Color.LightBlue;
            this.label15.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label15.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // label16
            // 
            this.label16.BackColor = System.Drawing.Color.LightBlue;
            this.label16.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label16.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // iForerColor
            // 
            this.iForerColor.BackColor = System.Drawing.Color.Ivory;
            this.iForerColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.iForerColor.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.iForerColor, "iForerColor");
            this.iForerColor.Name = "iForerColor";
            this.iForerColor.MouseClick += new System.Windows.Forms.MouseEventHandler(this.iBorderColor_MouseClick);
            // 
            // PanBottom
            // 
            this.PanBottom.Controls.Add(this.btnSave);
            this.PanBottom.Controls.Add(this.btnClose);
            resources.ApplyResources(this.PanBottom, "PanBottom");
            this.PanBottom.Name = "PanBottom";
            // 
            // btnSave
            // 
            this.btnSave.BackgroundImage = sydetro.Win.Properties.Resources.btn_backlong;
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.ButtonImage = sydetro.Win.Properties.Resources.btn_save;
            this.btnSave.Name = "btnSave";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackgroundImage = sydetro.Win.Properties.Resources.btn_backlong;
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.ButtonImage = sydetro.Win.Properties.Resources.btn_close;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // Line0b
            // 
            this.Line0b.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.Line0b, "Line0b");
            this.Line0b.Name = "Line0b";
            this.Line0b.TabStop = false;
            // 
            // iHeight
            // 
            this.iHeight.AutoFocus = false;
            this.iHeight.AutoSelectAll = true;
            this.iHeight.AutoTextAlign = true;
            this.iHeight.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.iHeight, "iHeight");
            this.iHeight.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.iHeight.CalendarChecked = false;
            this.iHeight.CalendarShowCheck = false;
            this.iHeight.CheckNoData = "0";
            this.iHeight.CheckYesData = "1";
            this.iHeight.ComboBoxSelected = -1;
            this.iHeight.DataBackColor = System.Drawing.Color.White;
            this.iHeight.DataType = typeof(string);
            this.iHeight.Default = "";
            this.iHeight.DoubleBuffering = false;
            this.iHeight.EnterColor = System.Drawing.Color.FromArgb(252, 252, 246);
            this.iHeight.Error = false;
            this.iHeight.FocusAble = false;
            this.iHeight.HeaderBack = null;
            this.iHeight.HeaderBack_Disable = null;
            this.iHeight.HeaderBack_Enter = null;
            this.iHeight.HeaderBack_Error = null;
            this.iHeight.HeaderBack_NotMust = null;
            this.iHeight.HeaderBack_ReadOnly = null;
            this.iHeight.HeaderColor = System.Drawing.Color.White;
            this.iHeight.HeaderColor_Disable = System.Drawing.Color.White;
            this.iHeight.HeaderColor_Enter = System.Drawing.Color.White;
            this.iHeight.HeaderColor_Error = System.Drawing.Color.White;
            this.iHeight.HeaderColor_NotMust = System.Drawing.Color.White;
            this.iHeight.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.iHeight.HeaderFont = null;
            this.iHeight.HeaderSpace = 5;
            this.iHeight.HeaderVisible = true;
            this.iHeight.HeaderWidth = 80;
            this.iHeight.ListData = null;
            this.iHeight.Mask = "";
            this.iHeight.MaxLength = 32767;
            this.iHeight.Multiline = false;
            this.iHeight.MustInput = false;
            this.iHeight.Name = "iHeight";
            this.iHeight.NumberMask = "";
            this.iHeight.PrintBackColor = System.Drawing.SystemColors.Control;
            this.iHeight.PrintLike = false;
            this.iHeight.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.iHeight.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.iHeight.ReadOnlyColor = System.Drawing.SystemColors.Control;
            this.iHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.iHeight.TextBoxLeftAdj = 0;
            this.iHeight.TextBoxTopAdj = 0;
            this.iHeight.TextInputMode = sydetro.Type.InputMode.Normal;
            this.iHeight.TextMargin = 5;
            this.iHeight.UseCalendar = true;
            // 
            // iY
            // 
            this.iY.AutoFocus = false;
            this.iY.AutoSelectAll = true;
            this.iY.AutoTextAlign = true;
            this.iY.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.iY, "iY");
            this.iY.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.iY.CalendarChecked = false;
            this.iY.CalendarShowCheck = false;
            this.iY.CheckNoData = "0";
            this.iY.CheckYesData = "1";
            this.iY.ComboBoxSelected = -1;
            this.iY.DataBackColor = System.Drawing.Color.White;
            this.iY.DataType = typeof(string);
            this.iY.Default = "";
            this.iY.DoubleBuffering = false;
            this.iY.EnterColor = System.Drawing.Color.FromArgb(252, 252, 246);
            this.iY.Error = false;
            this.iY.FocusAble = false;
            this.iY.HeaderBack = null;
            this.iY.HeaderBack_Disable = null;
            this.iY.HeaderBack_Enter = null;
            this.iY.HeaderBack_Error = null;
            this.iY.HeaderBack_NotMust = null;
            this.iY.HeaderBack_ReadOnly = null;
            this.iY.HeaderColor = System.Drawing.Color.White;
            this.iY.HeaderColor_Disable = System.Drawing.Color.White;
            this.iY.HeaderColor_Enter = System.Drawing.Color.White;
            this.iY.HeaderColor_Error = System.Drawing.Color.White;
            this.iY.HeaderColor_NotMust = System.Drawing.Color.White;
            this.iY.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.iY.HeaderFont = null;
            this.iY.HeaderSpace = 5;
            this.iY.HeaderVisible = true;
            this.iY.HeaderWidth = 80;
            this.iY.ListData = null;
            this.iY.Mask = "";
            this.iY.MaxLength = 32767;
            this.iY.Multiline = false;
            this.iY.MustInput = false;
            this.iY.Name = "iY";
            this.iY.NumberMask = "";
            this.iY.PrintBackColor = System.Drawing.SystemColors.Control;
            this.iY.PrintLike = false;
            this.iY.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.iY.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.iY.ReadOnlyColor = System.Drawing.SystemColors.Control;
            this.iY.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.iY.TextBoxLeftAdj = 0;
            this.iY.TextBoxTopAdj = 0;
            this.iY.TextInputMode = sydetro.Type.InputMode.Normal;
            this.iY.TextMargin = 5;
            this.iY.UseCalendar = true;
            // 
            // iWidth
            // 
            this.iWidth.AutoFocus = false;
            this.iWidth.AutoSelectAll = true;
            this.iWidth.AutoTextAlign = true;
            this.iWidth.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.iWidth, "iWidth");
            this.iWidth.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.iWidth.CalendarChecked = false;
            this.iWidth.CalendarShowCheck = false;
            this.iWidth.CheckNoData = "0";
            this.iWidth.CheckYesData = "1";
            this.iWidth.ComboBoxSelected = -1;
            this.iWidth.DataBackColor = System.Drawing.Color.White;
            this.iWidth.DataType = typeof(string);
            this.iWidth.Default = "";
            this.iWidth.DoubleBuffering = false;
            this.iWidth.EnterColor = System.Drawing.Color.FromArgb(252, 252, 246);
            this.iWidth.Error = false;
            this.iWidth.FocusAble = false;
            this.iWidth.HeaderBack = null;
            this.iWidth.HeaderBack_Disable = null;
            this.iWidth.HeaderBack_Enter = null;
            this.iWidth.HeaderBack_Error = null;
            this.iWidth.HeaderBack_NotMust = null;
            this.iWidth.HeaderBack_ReadOnly = null;
            this.iWidth.HeaderColor = System.Drawing.Color.White;
            this.iWidth.HeaderColor_Disable = System.Drawing.Color.White;
            this.iWidth.HeaderColor_Enter = System.Drawing.Color.White;
            this.iWidth.HeaderColor_Error = System.Drawing.Color.White;
            this.iWidth.HeaderColor_NotMust = System.Drawing.Color.White;
            this.iWidth.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.iWidth.HeaderFont = null;
            this.iWidth.HeaderSpace = 5;
            this.iWidth.HeaderVisible = true;
            this.iWidth.HeaderWidth = 80;
            this.iWidth.ListData = null;
            this.iWidth.Mask = "";
            this.iWidth.MaxLength = 32767;
            this.iWidth.Multiline = false;
            this.iWidth.MustInput = false;
            this.iWidth.Name = "iWidth";
            this.iWidth.NumberMask = "";
            this.iWidth.PrintBackColor = System.Drawing.SystemColors.Control;
            this.iWidth.PrintLike = false;
            this.iWidth.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.iWidth.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.iWidth.ReadOnlyColor = System.Drawing.SystemColors.Control;
            this.iWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.iWidth.TextBoxLeftAdj = 0;
            this.iWidth.TextBoxTopAdj = 0;
            this.iWidth.TextInputMode = sydetro.Type.InputMode.Normal;
            this.iWidth.TextMargin = 5;
            this.iWidth.UseCalendar = true;
            // 
            // iX
            // 
            this.iX.AutoFocus = false;
            this.iX.AutoSelectAll = true;
            this.iX.AutoTextAlign = true;
            this.iX.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.iX, "iX");
            this.iX.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.iX.CalendarChecked = false;
            this.iX.CalendarShowCheck = false;
            this.iX.CheckNoData = "0";
            this.iX.CheckYesData = "1";
            this.iX.ComboBoxSelected = -1;
            this.iX.DataBackColor = System.Drawing.Color.White;
            this.iX.DataType = typeof(string);
            this.iX.Default = "";
            this.iX.DoubleBuffering = false;
            this.iX.EnterColor = System.Drawing.Color.FromArgb(252, 252, 246);
            this.iX.Error = false;
            this.iX.FocusAble = false;
            this.iX.HeaderBack = null;
            this.iX.HeaderBack_Disable = null;
            this.iX.HeaderBack_Enter = null;
            this.iX.HeaderBack_Error = null;
            this.iX.HeaderBack_NotMust = null;
            this.iX.HeaderBack_ReadOnly = null;
            this.iX.HeaderColor = System.Drawing.Color.White;
            this.iX.HeaderColor_Disable = System.Drawing.Color.White;
            this.iX.HeaderColor_Enter = System.Drawing.Color.White;
            this.iX.HeaderColor_Error = System.Drawing.Color.White;
            this.iX.HeaderColor_NotMust = System.Drawing.Color.White;
            this.iX.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.iX.HeaderFont = null;
            this.iX.HeaderSpace = 5;
            this.iX.HeaderVisible = true;
            this.iX.HeaderWidth = 80;
            this.iX.ListData = null;
            this.iX.Mask = "";
            this.iX.MaxLength = 32767;
            this.iX.Multiline = false;
            this.iX.MustInput = false;
            this.iX.Name = "iX";
            this.iX.NumberMask = "";
            this.iX.PrintBackColor = System.Drawing.SystemColors.Control;
            this.iX.PrintLike = false;
            this.iX.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.iX.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.iX.ReadOnlyColor = System.Drawing.SystemColors.Control;
            this.iX.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.iX.TextBoxLeftAdj = 0;
            this.iX.TextBoxTopAdj = 0;
            this.iX.TextInputMode = sydetro.Type.InputMode.Normal;
            this.iX.TextMargin = 5;
            this.iX.UseCalendar = true;
            // 
            // iItemDesc
            // 
            this.iItemDesc.AutoFocus = false;
            this.iItemDesc.AutoSelectAll = true;
            this.iItemDesc.AutoTextAlign = true;
            this.iItemDesc.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.iItemDesc, "iItemDesc");
            this.iItemDesc.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.iItemDesc.CalendarChecked = false;
            this.iItemDesc.CalendarShowCheck = false;
            this.iItemDesc.CheckNoData = "0";
            this.iItemDesc.CheckYesData = "1";
            this.iItemDesc.ComboBoxSelected = -1;
            this.iItemDesc.DataBackColor = System.Drawing.Color.White;
            this.iItemDesc.DataType = typeof(string);
            this.iItemDesc.Default = "";
            this.iItemDesc.DoubleBuffering = false;
            this.iItemDesc.EnterColor = System.Drawing.Color.FromArgb(252, 252, 246);
            this.iItemDesc.Error = false;
            this.iItemDesc.FocusAble = false;
            this.iItemDesc.HeaderBack = null;
            this.iItemDesc.HeaderBack_Disable = null;
            this.iItemDesc.HeaderBack_Enter = null;
            this.iItemDesc.HeaderBack_Error = null;
            this.iItemDesc.HeaderBack_NotMust = null;
            this.iItemDesc.HeaderBack_ReadOnly = null;
            this.iItemDesc.HeaderColor = System.Drawing.Color.White;
            this.iItemDesc.HeaderColor_Disable = System.Drawing.Color.White;
            this.iItemDesc.HeaderColor_Enter = System.Drawing.Color.White;
            this.iItemDesc.HeaderColor_Error = System.Drawing.Color.White;
            this.iItemDesc.HeaderColor_NotMust = System.Drawing.Color.White;
            this.iItemDesc.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.iItemDesc.HeaderFont = null;
            this.iItemDesc.HeaderSpace = 5;
            this.iItemDesc.HeaderVisible = true;
            this.iItemDesc.HeaderWidth = 80;
            this.iItemDesc.ListData = null;
            this.iItemDesc.Mask = "";
            this.iItemDesc.MaxLength = 32767;
            this.iItemDesc.Multiline = false;
            this.iItemDesc.MustInput = false;
            this.iItemDesc.Name = "iItemDesc";
            this.iItemDesc.NumberMask = "";
            this.iItemDesc.PrintBackColor = System.Drawing.SystemColors.Control;
            this.iItemDesc.PrintLike = false;
            this.iItemDesc.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.iItemDesc.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.iItemDesc.ReadOnlyColor = System.Drawing.SystemColors.Control;
            this.iItemDesc.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.iItemDesc.TextBoxLeftAdj = 0;
            this.iItemDesc.TextBoxTopAdj = 0;
            this.iItemDesc.TextInputMode = sydetro.Type.InputMode.Normal;
            this.iItemDesc.TextMargin = 5;
            this.iItemDesc.UseCalendar = true;
            // 
            // iItemName
            // 
            this.iItemName.AutoFocus = false;
            this.iItemName.AutoSelectAll = true;
            this.iItemName.AutoTextAlign = true;
            this.iItemName.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.iItemName, "iItemName");
            this.iItemName.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.iItemName.CalendarChecked = false;
            this.iItemName.CalendarShowCheck = false;
            this.iItemName.CheckNoData = "0";
            this.iItemName.CheckYesData = "1";
            this.iItemName.ComboBoxSelected = -1;
            this.iItemName.DataBackColor = System.Drawing.Color.White;
            this.iItemName.DataType = typeof(string);
            this.iItemName.Default = "";
            this.iItemName.DoubleBuffering = false;
            this.iItemName.EnterColor = System.Drawing.Color.FromArgb(252, 252, 246);
            this.iItemName.Error = false;
            this.iItemName.FocusAble = false;
            this.iItemName.HeaderBack = null;
            this.iItemName.HeaderBack_Disable = null;
            this.iItemName.HeaderBack_Enter = null;
            this.iItemName.HeaderBack_Error = null;
            this.iItemName.HeaderBack_NotMust = null;
            this.iItemName.HeaderBack_ReadOnly = null;
            this.iItemName.HeaderColor = System.Drawing.Color.White;
            this.iItemName.HeaderColor_Disable = System.Drawing.Color.White;
            this.iItemName.HeaderColor_Enter = System.Drawing.Color.White;
            this.iItemName.HeaderColor_Error = System.Drawing.Color.White;
            this.iItemName.HeaderColor_NotMust = System.Drawing.Color.White;
            this.iItemName.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.iItemName.HeaderFont = null;
            this.iItemName.HeaderSpace = 5;
            this.iItemName.HeaderVisible = true;
            this.iItemName.HeaderWidth = 80;
            this.iItemName.ListData = null;
            this.iItemName.Mask = "";
            this.iItemName.MaxLength = 32767;
            this.iItemName.Multiline = false;
            this.iItemName.MustInput = false;
            this.iItemName.Name = "iItemName";
            this.iItemName.NumberMask = "";
            this.iItemName.PrintBackColor = System.Drawing.SystemColors.Control;
            this.iItemName.PrintLike = false;
            this.iItemName.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.iItemName.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.iItemName.ReadOnlyColor = System.Drawing.SystemColors.Control;
            this.iItemName.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.iItemName.TextBoxLeftAdj = 0;
            this.iItemName.TextBoxTopAdj = 0;
            this.iItemName.TextInputMode = sydetro.Type.InputMode.Normal;
            this.iItemName.TextMargin = 5;
            this.iItemName.UseCalendar = true;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // PanHeader
            // 
            this.PanHeader.BackgroundImage = sydetro.Win.Properties.Resources.defaultlibrary;
            this.PanHeader.Controls.Add(this.picIcon);
            this.PanHeader.Controls.Add(this.lblTitle);
            this.PanHeader.Controls.Add(this.label20);
            this.PanHeader.Controls.Add(this.label21);
            resources.ApplyResources(this.PanHeader, "PanHeader");
            this.PanHeader.Name = "PanHeader";
            // 
            // picIcon
            // 
            this.picIcon.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.picIcon, "picIcon");
            this.picIcon.Name = "picIcon";
            this.picIcon.TabStop = false;
            // 
            // lblTitle
            // 
            resources.ApplyResources(this.lblTitle, "lblTitle");
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Name = "lblTitle";
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.BackColor = System.Drawing.Color.Transparent;
            this.label20.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.label20.Name = "label20";
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.BackColor = System.Drawing.Color.Transparent;
            this.label21.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.label21.Name = "label21";
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.LightBlue;
            this.label5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label5.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.LightBlue;
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label3.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.LightBlue;
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label4.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.LightBlue;
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label2.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // lblItem3
            // 
            this.lblItem3.BackColor = System.Drawing.Color.LightBlue;
            this.lblItem3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblItem3.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.lblItem3, "lblItem3");
            this.lblItem3.Name = "lblItem3";
            // 
            // lblItem2
            // 
            this.lblItem2.BackColor = System.Drawing.Color.LightBlue;
            this.lblItem2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblItem2.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.lblItem2, "lblItem2");
            this.lblItem2.Name = "lblItem2";
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.LightBlue;
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label1.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // lblItem1
            // 
            this.lblItem1.BackColor = System.Drawing.Color.LightBlue;
            this.lblItem1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblItem1.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.lblItem1, "lblItem1");
            this.lblItem1.Name = "lblItem1";
            // 
            // FrmScreenSpecItemcs
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btnClose;
            this.Controls.Add(this.PanHeader);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.Line0b);
            this.Controls.Add(this.PanBottom);
            this.Controls.Add(this.iHeight);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.iY);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.iWidth);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.iX);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.iItemType);
            this.Controls.Add(this.lblItem3);
            this.Controls.Add(this.lblItem2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblItem1);
            this.Controls.Add(this.iItemDesc);
            this.Controls.Add(this.iItemName);
            this.Controls.Add(this.iItemKey);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "FrmScreenSpecItemcs";
            this.Load += new System.EventHandler(this.FrmScreenSpecItemcs_Load);
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.iBgImage)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.PanBottom.ResumeLayout(false);
            this.PanHeader.ResumeLayout(false);
            this.PanHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblItem3;
        private System.Windows.Forms.Label lblItem2;
        private System.Windows.Forms.Label lblItem1;
        private sydetro.Win.Tool.UI.TextBoxEx iItemDesc;
        private sydetro.Win.Tool.UI.TextBoxEx iItemName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label iItemKey;
        private System.Windows.Forms.ComboBox iItemType;
        private sydetro.Win.Tool.UI.TextBoxEx iHeight;
        private sydetro.Win.Tool.UI.TextBoxEx iY;
        private sydetro.Win.Tool.UI.TextBoxEx iWidth;
        private sydetro.Win.Tool.UI.TextBoxEx iX;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton rdo1;
        private System.Windows.Forms.RadioButton rdo3;
        private System.Windows.Forms.RadioButton rdo2;
        private System.Windows.Forms.Label iBgColor;
        private System.Windows.Forms.PictureBox iBgImage;
        private System.Windows.Forms.GroupBox groupBox3;
        private sydetro.Win.Tool.UI.TextBoxEx iBorderSize;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label iBorderColor;
        private System.Windows.Forms.GroupBox groupBox4;
        private sydetro.Win.Tool.UI.TextBoxEx iFontModeSize;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label iModeColor;
        private System.Windows.Forms.GroupBox groupBox5;
        private sydetro.Win.Tool.UI.TextBoxEx iFontSizeSize;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label iSizeColor;
        private System.Windows.Forms.GroupBox groupBox6;
        private sydetro.Win.Tool.UI.TextBoxEx iFontSize;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label iForerColor;
        private System.Windows.Forms.Panel PanBottom;
        private sydetro.Win.Tool.UI.ButtonEx btnSave;
        private sydetro.Win.Tool.UI.ButtonEx btnClose;
        private System.Windows.Forms.Panel PanHeader;
        private System.Windows.Forms.PictureBox picIcon;
        public System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox Line0b;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
    }
}
