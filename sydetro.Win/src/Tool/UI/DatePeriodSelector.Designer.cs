namespace sydetro.Win.Tool.UI
{
    partial class DatePeriodSelector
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DatePeriodSelector));
            this.PanOneDaySelect = new System.Windows.Forms.Panel();
            this.lblDesc1 = new System.Windows.Forms.Label();
            this.dtOneDaySelect = new System.Windows.Forms.DateTimePicker();
            this.PanOneWeekSelect = new System.Windows.Forms.Panel();
            this.lblOneWeekSelectSE = new System.Windows.Forms.Label();
            this.lblOneWeekSelect = new System.Windows.Forms.Label();
            this.lblDesc2 = new System.Windows.Forms.Label();
            this.dtOneWeekSelect = new System.Windows.Forms.DateTimePicker();
            this.PanOneMonthSelect = new System.Windows.Forms.Panel();
            this.lblDesc3 = new System.Windows.Forms.Label();
            this.dtOneMonthSelect = new System.Windows.Forms.DateTimePicker();
            this.PanOneYearSelect = new System.Windows.Forms.Panel();
            this.lblDesc4 = new System.Windows.Forms.Label();
            this.dtOneYearSelect = new System.Windows.Forms.DateTimePicker();
            this.PanMultiHourSelect = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.lblDesc5 = new System.Windows.Forms.Label();
            this.dtMultiHourSelect2 = new System.Windows.Forms.DateTimePicker();
            this.dtMultiHourSelect1 = new System.Windows.Forms.DateTimePicker();
            this.PanMultiMonthSelect = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.lblDesc6 = new System.Windows.Forms.Label();
            this.dtMultiMonthSelect2 = new System.Windows.Forms.DateTimePicker();
            this.dtMultiMonthSelect1 = new System.Windows.Forms.DateTimePicker();
            this.PanMultiYearSelect = new System.Windows.Forms.Panel();
            this.label10 = new System.Windows.Forms.Label();
            this.lblDesc7 = new System.Windows.Forms.Label();
            this.dtMultiYearSelect2 = new System.Windows.Forms.DateTimePicker();
            this.dtMultiYearSelect1 = new System.Windows.Forms.DateTimePicker();
            this.PanNavi = new System.Windows.Forms.Panel();
            this.btnNext = new sydetro.Win.Tool.UI.ButtonEx();
            this.btnPrev = new sydetro.Win.Tool.UI.ButtonEx();
            this.label3 = new System.Windows.Forms.Label();
            this.PanLastDataCount = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.txtLast = new sydetro.Win.Tool.UI.TextBoxEx();
            this.label1 = new System.Windows.Forms.Label();
            this.PanAllPeriod = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.PanNone = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.PanOneHourSelect = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.dtOneHourSelect = new System.Windows.Forms.DateTimePicker();
            this.PanMultiDaySelect = new System.Windows.Forms.Panel();
            this.label9 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.dtMultiDaySelect2 = new System.Windows.Forms.DateTimePicker();
            this.dtMultiDaySelect1 = new System.Windows.Forms.DateTimePicker();
            this.PanOneDaySelect.SuspendLayout();
            this.PanOneWeekSelect.SuspendLayout();
            this.PanOneMonthSelect.SuspendLayout();
            this.PanOneYearSelect.SuspendLayout();
            this.PanMultiHourSelect.SuspendLayout();
            this.PanMultiMonthSelect.SuspendLayout();
            this.PanMultiYearSelect.SuspendLayout();
            this.PanNavi.SuspendLayout();
            this.PanLastDataCount.SuspendLayout();
            this.PanAllPeriod.SuspendLayout();
            this.PanNone.SuspendLayout();
            this.PanOneHourSelect.SuspendLayout();
            this.PanMultiDaySelect.SuspendLayout();
            this.SuspendLayout();
            // 
            // PanOneDaySelect
            // 
            this.PanOneDaySelect.Controls.Add(this.lblDesc1);
            this.PanOneDaySelect.Controls.Add(this.dtOneDaySelect);
            resources.ApplyResources(this.PanOneDaySelect, "PanOneDaySelect");
            this.PanOneDaySelect.Name = "PanOneDaySelect";
            // 
            // lblDesc1
            // 
            resources.ApplyResources(this.lblDesc1, "lblDesc1");
            this.lblDesc1.ForeColor = System.Drawing.Color.LightGray;
            this.lblDesc1.Name = "lblDesc1";
            // 
            // dtOneDaySelect
            // 
            resources.ApplyResources(this.dtOneDaySelect, "dtOneDaySelect");
            this.dtOneDaySelect.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtOneDaySelect.Name = "dtOneDaySelect";
            this.dtOneDaySelect.TabStop = false;
            this.dtOneDaySelect.ValueChanged += new System.EventHandler(this.dtOneDaySelect_ValueChanged);
            // 
            // PanOneWeekSelect
            // 
            this.PanOneWeekSelect.Controls.Add(this.lblOneWeekSelectSE);
            this.PanOneWeekSelect.Controls.Add(this.lblOneWeekSelect);
            this.PanOneWeekSelect.Controls.Add(this.lblDesc2);
            this.PanOneWeekSelect.Controls.Add(this.dtOneWeekSelect);
            resources.ApplyResources(this.PanOneWeekSelect, "PanOneWeekSelect");
            this.PanOneWeekSelect.Name = "PanOneWeekSelect";
            // 
            // lblOneWeekSelectSE
            // 
            this.lblOneWeekSelectSE.BackColor = System.Drawing.SystemColors.HighlightText;
            this.lblOneWeekSelectSE.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblOneWeekSelectSE.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblOneWeekSelectSE, "lblOneWeekSelectSE");
            this.lblOneWeekSelectSE.Name = "lblOneWeekSelectSE";
            // 
            // lblOneWeekSelect
            // 
            this.lblOneWeekSelect.BackColor = System.Drawing.Color.Gainsboro;
            this.lblOneWeekSelect.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblOneWeekSelect.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblOneWeekSelect, "lblOneWeekSelect");
            this.lblOneWeekSelect.Name = "lblOneWeekSelect";
            // 
            // lblDesc2
            // 
            resources.ApplyResources(this.lblDesc2, "lblDesc2");
            this.lblDesc2.ForeColor = System.Drawing.Color.LightGray;
            this.lblDesc2.Name = "lblDesc2";
            // 
            // dtOneWeekSelect
            // 
            resources.ApplyResources(this.dtOneWeekSelect, "dtOneWeekSelect");
            this.dtOneWeekSelect.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtOneWeekSelect.Name = "dtOneWeekSelect";
            this.dtOneWeekSelect.ValueChanged += new System.EventHandler(this.dtOneWeekSelect_ValueChanged);
            // 
            // PanOneMonthSelect
            // 
            this.PanOneMonthSelect.Controls.Add(this.lblDesc3);
            this.PanOneMonthSelect.Controls.Add(this.dtOneMonthSelect);
            resources.ApplyResources(this.PanOneMonthSelect, "PanOneMonthSelect");
            this.PanOneMonthSelect.Name = "PanOneMonthSelect";
            // 
            // lblDesc3
            // 
            resources.ApplyResources(this.lblDesc3, "lblDesc3");
            this.lblDesc3.ForeColor = System.Drawing.Color.LightGray;
            this.lblDesc3.Name = "lblDesc3";
            // 
            // dtOneMonthSelect
            // 
            resources.ApplyResources(this.dtOneMonthSelect, "dtOneMonthSelect");
            this.dtOneMonthSelect.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtOneMonthSelect.Name = "dtOneMonthSelect";
            this.dtOneMonthSelect.ShowUpDown = true;
            this.dtOneMonthSelect.ValueChanged += new System.EventHandler(this.dtOneMonthSelect_ValueChanged);
            // 
            // PanOneYearSelect
            // 
            this.PanOneYearSelect.Controls.Add(this.lblDesc4);
            this.PanOneYearSelect.Controls.Add(this.dtOneYearSelect);
            resources.ApplyResources(this.PanOneYearSelect, "PanOneYearSelect");
            this.PanOneYearSelect.Name = "PanOneYearSelect";
            // 
            // lblDesc4
            // 
            resources.ApplyResources(this.lblDesc4, "lblDesc4");
            this.lblDesc4.ForeColor = System.Drawing.Color.LightGray;
            this.lblDesc4.Name = "lblDesc4";
            // 
            // dtOneYearSelect
            // 
            resources.ApplyResources(this.dtOneYearSelect, "dtOneYearSelect");
            this.dtOneYearSelect.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtOneYearSelect.Name = "dtOneYearSelect";
            this.dtOneYearSelect.ShowUpDown = true;
            this.dtOneYearSelect.ValueChanged += new System.EventHandler(this.dtOneYearSelect_ValueChanged);
            // 
            // PanMultiHourSelect
            // 
            this.PanMultiHourSelect.Controls.Add(this.label7);
            this.PanMultiHourSelect.Controls.Add(this.lblDesc5);
            this.PanMultiHourSelect.Controls.Add(this.dtMultiHourSelect2);
            this.PanMultiHourSelect.Controls.Add(this.dtMultiHourSelect1);
            resources.ApplyResources(this.PanMultiHourSelect, "PanMultiHourSelect");
            this.PanMultiHourSelect.Name = "PanMultiHourSelect";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.ForeColor = System.Drawing.Color.LightGray;
            this.label7.Name = "label7";
            // 
            // lblDesc5
            // 
            resources.ApplyResources(this.lblDesc5, "lblDesc5");
            this.lblDesc5.ForeColor = System.Drawing.Color.LightGray;
            this.lblDesc5.Name = "lblDesc5";
            // 
            // dtMultiHourSelect2
            // 
            resources.ApplyResources(this.dtMultiHourSelect2, "dtMultiHourSelect2");
            this.dtMultiHourSelect2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtMultiHourSelect2.Name = "dtMultiHourSelect2";
            this.dtMultiHourSelect2.ValueChanged += new System.EventHandler(this.dtMultiDaySelect2_ValueChanged);
            // 
            // dtMultiHourSelect1
            // 
            resources.ApplyResources(this.dtMultiHourSelect1, "dtMultiHourSelect1");
            this.dtMultiHourSelect1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtMultiHourSelect1.Name = "dtMultiHourSelect1";
            this.dtMultiHourSelect1.ValueChanged += new System.EventHandler(this.dtMultiDaySelect1_ValueChanged);
            // 
            // PanMultiMonthSelect
            // 
            this.PanMultiMonthSelect.Controls.Add(this.label8);
            this.PanMultiMonthSelect.Controls.Add(this.lblDesc6);
            this.PanMultiMonthSelect.Controls.Add(this.dtMultiMonthSelect2);
            this.PanMultiMonthSelect.Controls.Add(this.dtMultiMonthSelect1);
            resources.ApplyResources(this.PanMultiMonthSelect, "PanMultiMonthSelect");
            this.PanMultiMonthSelect.Name = "PanMultiMonthSelect";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.ForeColor = System.Drawing.Color.LightGray;
            this.label8.Name = "label8";
            // 
            // lblDesc6
            // 
            resources.ApplyResources(this.lblDesc6, "lblDesc6");
            this.lblDesc6.ForeColor = System.Drawing.Color.LightGray;
            this.lblDesc6.Name = "lblDesc6";
            // 
            // dtMultiMonthSelect2
            // 
            resources.ApplyResources(this.dtMultiMonthSelect2, "dtMultiMonthSelect2");
            this.dtMultiMonthSelect2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtMultiMonthSelect2.Name = "dtMultiMonthSelect2";
            this.dtMultiMonthSelect2.ShowUpDown = true;
            this.dtMultiMonthSelect2.ValueChanged += new System.EventHandler(this.dtMultiMonthSelect2_ValueChanged);
            // 
            // dtMultiMonthSelect1
            // 
            resources.ApplyResources(this.dtMultiMonthSelect1, "dtMultiMonthSelect1");
            this.dtMultiMonthSelect1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtMultiMonthSelect1.Name = "dtMultiMonthSelect1";
            this.dtMultiMonthSelect1.ShowUpDown = true;
            this.dtMultiMonthSelect1.ValueChanged += new System.EventHandler(this.dtMultiMonthSelect1_ValueChanged);
            // 
            // PanMultiYearSelect
            // 
            this.PanMultiYearSelect.Controls.Add(this.label10);
            this.PanMultiYearSelect.Controls.Add(this.lblDesc7);
            this.PanMultiYearSelect.Controls.Add(this.dtMultiYearSelect2);
            this.PanMultiYearSelect.Controls.Add(this.dtMultiYearSelect1);
            resources.ApplyResources(this.PanMultiYearSelect, "PanMultiYearSelect");
            this.PanMultiYearSelect.Name = "PanMultiYearSelect";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.ForeColor = System.Drawing.Color.LightGray;
            this.label10.Name = "label10";
            // 
            // lblDesc7
            // 
            resources.ApplyResources(this.lblDesc7, "lblDesc7");
            this.lblDesc7.ForeColor = System.Drawing.Color.LightGray;
            this.lblDesc7.Name = "lblDesc7";
            // 
            // dtMultiYearSelect2
            // 
            resources.ApplyResources(this.dtMultiYearSelect2, "dtMultiYearSelect2");
            this.dtMultiYearSelect2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtMultiYearSelect2.Name = "dtMultiYearSelect2";
            this.dtMultiYearSelect2.ShowUpDown = true;
            this.dtMultiYearSelect2.ValueChanged += new System.EventHandler(this.dtMultiYearSelect2_ValueChanged);
            // 
            // dtMultiYearSelect1
            // 
            resources.ApplyResources(this.dtMultiYearSelect1, "dtMultiYearSelect1");
            this.dtMultiYearSelect1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtMultiYearSelect1.Name = "dtMultiYearSelect1";
            this.dtMultiYearSelect1.ShowUpDown = true;
            this.dtMultiYearSelect1.ValueChanged += new System.EventHandler(this.dtMultiYearSelect1_ValueChanged);
            // 
            // PanNavi
            // 
            this.PanNavi.BackColor = System.Drawing.SystemColors.Control;
            this.PanNavi.Controls.Add(this.btnNext);
            this.PanNavi.Controls.Add(this.btnPrev);
            this.PanNavi.Controls.Add(this.label3);
            resources.ApplyResources(this.PanNavi, "PanNavi");
            this.PanNavi.Name = "PanNavi";
            // 
            // btnNext
            // 
            this.btnNext.BackgroundImage = global::sydetro.Win.Properties.Resources.btn_back;
            this.btnNext.ButtonImage = global::sydetro.Win.Properties.Resources.btn_next;
            resources.ApplyResources(this.btnNext, "btnNext");
            this.btnNext.Name = "btnNext";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnPrev
            // 
            this.btnPrev.BackgroundImage = global::sydetro.Win.Properties.Resources.btn_back;
            this.btnPrev.ButtonImage = global::sydetro.Win.Properties.Resources.btn_prev;
            resources.ApplyResources(this.btnPrev, "btnPrev");
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.UseVisualStyleBackColor = true;
            this.btnPrev.Click += new System.EventHandler(this.btnPrev_Click);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = System.Drawing.Color.LightGray;
            this.label3.Name = "label3";
            // 
            // PanLastDataCount
            // 
            this.PanLastDataCount.Controls.Add(this.label2);
            this.PanLastDataCount.Controls.Add(this.txtLast);
            this.PanLastDataCount.Controls.Add(this.label1);
            resources.ApplyResources(this.PanLastDataCount, "PanLastDataCount");
            this.PanLastDataCount.Name = "PanLastDataCount";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.Color.Gray;
            this.label2.Name = "label2";
            // 
            // txtLast
            // 
            this.txtLast.AutoFocus = false;
            this.txtLast.AutoSelectAll = true;
            this.txtLast.AutoTextAlign = true;
            this.txtLast.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtLast, "txtLast");
            this.txtLast.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.txtLast.CalendarChecked = false;
            this.txtLast.CalendarShowCheck = false;
            this.txtLast.CheckNoData = "0";
            this.txtLast.CheckYesData = "1";
            this.txtLast.ComboBoxSelected = -1;
            this.txtLast.DataBackColor = System.Drawing.Color.White;
            this.txtLast.DataType = typeof(string);
            this.txtLast.Default = "";
            this.txtLast.DoubleBuffering = false;
            this.txtLast.EnterColor = System.Drawing.Color.FromArgb(252, 252, 246);
            this.txtLast.Error = false;
            this.txtLast.FocusAble = false;
            this.txtLast.HeaderBack = null;
            this.txtLast.HeaderBack_Disable = null;
            this.txtLast.HeaderBack_Enter = null;
            this.txtLast.HeaderBack_Error = null;
            this.txtLast.HeaderBack_NotMust = null;
            this.txtLast.HeaderBack_ReadOnly = null;
            this.txtLast.HeaderColor = System.Drawing.Color.White;
            this.txtLast.HeaderColor_Disable = System.Drawing.Color.White;
            this.txtLast.HeaderColor_Enter = System.Drawing.Color.White;
            this.txtLast.HeaderColor_Error = System.Drawing.Color.White;
            this.txtLast.HeaderColor_NotMust = System.Drawing.Color.White;
            this.txtLast.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.txtLast.HeaderFont = null;
            this.txtLast.HeaderSpace = 5;
            this.txtLast.HeaderVisible = true;
            this.txtLast.HeaderWidth = 80;
            this.txtLast.ListData = null;
            this.txtLast.Mask = "";
            this.txtLast.MaxLength = 32767;
            this.txtLast.Multiline = false;
            this.txtLast.MustInput = false;
            this.txtLast.Name = "txtLast";
            this.txtLast.NumberMask = "";
            this.txtLast.PrintBackColor = System.Drawing.SystemColors.Control;
            this.txtLast.PrintLike = false;
            this.txtLast.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.txtLast.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.txtLast.ReadOnlyColor = System.Drawing.SystemColors.Control;
            this.txtLast.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtLast.TextBoxLeftAdj = 0;
            this.txtLast.TextBoxTopAdj = 0;
            this.txtLast.TextInputMode = sydetro.Type.InputMode.Number;
            this.txtLast.TextMargin = 5;
            this.txtLast.UseCalendar = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.Gray;
            this.label1.Name = "label1";
            // 
            // PanAllPeriod
            // 
            this.PanAllPeriod.Controls.Add(this.label5);
            resources.ApplyResources(this.PanAllPeriod, "PanAllPeriod");
            this.PanAllPeriod.Name = "PanAllPeriod";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.ForeColor = System.Drawing.Color.Gray;
            this.label5.Name = "label5";
            // 
            // PanNone
            // 
            this.PanNone.Controls.Add(this.label4);
            resources.ApplyResources(this.PanNone, "PanNone");
            this.PanNone.Name = "PanNone";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.ForeColor = System.Drawing.Color.Gray;
            this.label4.Name = "label4";
            // 
            // PanOneHourSelect
            // 
            this.PanOneHourSelect.Controls.Add(this.label6);
            this.PanOneHourSelect.Controls.Add(this.dtOneHourSelect);
            resources.ApplyResources(this.PanOneHourSelect, "PanOneHourSelect");
            this.PanOneHourSelect.Name = "PanOneHourSelect";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.ForeColor = System.Drawing.Color.LightGray;
            this.label6.Name = "label6";
            // 
            // dtOneHourSelect
            // 
            resources.ApplyResources(this.dtOneHourSelect, "dtOneHourSelect");
            this.dtOneHourSelect.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtOneHourSelect.Name = "dtOneHourSelect";
            this.dtOneHourSelect.TabStop = false;
            // 
            // PanMultiDaySelect
            // 
            this.PanMultiDaySelect.Controls.Add(this.label9);
            this.PanMultiDaySelect.Controls.Add(this.label11);
            this.PanMultiDaySelect.Controls.Add(this.dtMultiDaySelect2);
            this.PanMultiDaySelect.Controls.Add(this.dtMultiDaySelect1);
            resources.ApplyResources(this.PanMultiDaySelect, "PanMultiDaySelect");
            this.PanMultiDaySelect.Name = "PanMultiDaySelect";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.ForeColor = System.Drawing.Color.LightGray;
            this.label9.Name = "label9";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.ForeColor = System.Drawing.Color.LightGray;
            this.label11.Name = "label11";
            // 
            // dtMultiDaySelect2
            // 
            resources.ApplyResources(this.dtMultiDaySelect2, "dtMultiDaySelect2");
            this.dtMultiDaySelect2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtMultiDaySelect2.Name = "dtMultiDaySelect2";
            this.dtMultiDaySelect2.ValueChanged += new System.EventHandler(this.dtMultiDaySelect2_ValueChanged);
            // 
            // dtMultiDaySelect1
            // 
            resources.ApplyResources(this.dtMultiDaySelect1, "dtMultiDaySelect1");
            this.dtMultiDaySelect1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtMultiDaySelect1.Name = "dtMultiDaySelect1";
            this.dtMultiDaySelect1.ValueChanged += new System.EventHandler(this.dtMultiDaySelect1_ValueChanged);
            // 
            // DatePeriodSelector
            // 
            this.Controls.Add(this.PanOneHourSelect);
            this.Controls.Add(this.PanNone);
            this.Controls.Add(this.PanAllPeriod);
            this.Controls.Add(this.PanLastDataCount);
            this.Controls.Add(this.PanNavi);
            this.Controls.Add(this.PanMultiYearSelect);
            this.Controls.Add(this.PanMultiMonthSelect);
            this.Controls.Add(this.PanMultiDaySelect);
            this.Controls.Add(this.PanMultiHourSelect);
            this.Controls.Add(this.PanOneYearSelect);
            this.Controls.Add(this.PanOneMonthSelect);
            this.Controls.Add(this.PanOneWeekSelect);
            this.Controls.Add(this.PanOneDaySelect);
            resources.ApplyResources(this, "$this");
            this.Name = "DatePeriodSelector";
            this.Load += new System.EventHandler(this.DatePeriodSelector_Load);
            this.Resize += new System.EventHandler(this.DatePeriodSelector_Resize);
            this.PanOneDaySelect.ResumeLayout(false);
            this.PanOneDaySelect.PerformLayout();
            this.PanOneWeekSelect.ResumeLayout(false);
            this.PanOneWeekSelect.PerformLayout();
            this.PanOneMonthSelect.ResumeLayout(false);
            this.PanOneMonthSelect.PerformLayout();
            this.PanOneYearSelect.ResumeLayout(false);
            this.PanOneYearSelect.PerformLayout();
            this.PanMultiHourSelect.ResumeLayout(false);
            this.PanMultiHourSelect.PerformLayout();
            this.PanMultiMonthSelect.ResumeLayout(false);
            this.PanMultiMonthSelect.PerformLayout();
            this.PanMultiYearSelect.ResumeLayout(false);
            this.PanMultiYearSelect.PerformLayout();
            this.PanNavi.ResumeLayout(false);
            this.PanNavi.PerformLayout();
            this.PanLastDataCount.ResumeLayout(false);
            this.PanAllPeriod.ResumeLayout(false);
            this.PanNone.ResumeLayout(false);
            this.PanOneHourSelect.ResumeLayout(false);
            this.PanOneHourSelect.PerformLayout();
            this.PanMultiDaySelect.ResumeLayout(false);
            this.PanMultiDaySelect.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel PanOneDaySelect;
        private System.Windows.Forms.Panel PanOneWeekSelect;
        private System.Windows.Forms.Label lblDesc1;
        private System.Windows.Forms.Label lblOneWeekSelect;
        private System.Windows.Forms.Label lblDesc2;
        private System.Windows.Forms.Panel PanOneMonthSelect;
        private System.Windows.Forms.Label lblDesc3;
        private System.Windows.Forms.Panel PanOneYearSelect;
        private System.Windows.Forms.Label lblDesc4;
        private System.Windows.Forms.Panel PanMultiHourSelect;
        private System.Windows.Forms.Label lblDesc5;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lblDesc6;
        private System.Windows.Forms.Panel PanMultiYearSelect;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label lblDesc7;
        private System.Windows.Forms.Panel PanNavi;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.Label lblOneWeekSelectSE;
        public System.Windows.Forms.DateTimePicker dtOneDaySelect;
        public System.Windows.Forms.DateTimePicker dtOneWeekSelect;
        public System.Windows.Forms.DateTimePicker dtOneMonthSelect;
        public System.Windows.Forms.DateTimePicker dtOneYearSelect;
        public System.Windows.Forms.DateTimePicker dtMultiHourSelect1;
        public System.Windows.Forms.DateTimePicker dtMultiHourSelect2;
        public System.Windows.Forms.DateTimePicker dtMultiMonthSelect2;
        public System.Windows.Forms.DateTimePicker dtMultiMonthSelect1;
        public System.Windows.Forms.DateTimePicker dtMultiYearSelect2;
        public System.Windows.Forms.DateTimePicker dtMultiYearSelect1;
        private System.Windows.Forms.Panel PanMultiMonthSelect;
        private System.Windows.Forms.Panel PanLastDataCount;
        private System.Windows.Forms.Label label2;
        private TextBoxEx txtLast;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel PanAllPeriod;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel PanNone;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel PanOneHourSelect;
        private System.Windows.Forms.Label label6;
        public System.Windows.Forms.DateTimePicker dtOneHourSelect;
        private System.Windows.Forms.Panel PanMultiDaySelect;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label11;
        public System.Windows.Forms.DateTimePicker dtMultiDaySelect2;
        public System.Windows.Forms.DateTimePicker dtMultiDaySelect1;
    }
}
