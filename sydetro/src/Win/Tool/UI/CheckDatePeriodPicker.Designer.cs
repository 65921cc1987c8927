using System;
using System.Windows.Forms;
using sydetro.Type;

namespace sydetro.Win.Tool.UI
{
	partial class CheckDatePeriodPicker
	{
		/// <summary> 
		/// 필수 디자이너 변수입니다.
		/// </summary>
		private System.ComponentModel.IContainer components = null;


        [System.ComponentModel.Localizable(true), System.ComponentModel.Description("Checked"), System.ComponentModel.Category("IASM"), System.ComponentModel.Browsable(true)]
        public bool Checked1
        {
            get
            {
                return this.checkDateTimePicker1.Checked;
            }
            set
            {
                this.checkDateTimePicker1.Checked = value;
            }
        }

        [System.ComponentModel.Localizable(true), System.ComponentModel.Description("CheckBox Text"), System.ComponentModel.Category("IASM"), System.ComponentModel.Browsable(true)]
        public string ChkText1
        {
            get
            {
                return this.checkDateTimePicker1.ChkText;
            }
            set
            {
                this.checkDateTimePicker1.ChkText = value;
            }
        }

        [System.ComponentModel.Localizable(true), System.ComponentModel.Description("CheckBox Text"), System.ComponentModel.Category("IASM"), System.ComponentModel.Browsable(true)]
        public DateTimePickerType PicketType1
        {
            get
            {
                return this.checkDateTimePicker1.PicketType;
            }
            set
            {
                this.checkDateTimePicker1.PicketType = value;
            }
        }

        [System.ComponentModel.Localizable(true), System.ComponentModel.Description("Checked"), System.ComponentModel.Category("IASM"), System.ComponentModel.Browsable(true)]
        public bool Checked2
        {
            get { return this.checkDateTimePicker2.Checked; }
            set { this.checkDateTimePicker2.Checked = value; }
        }


        [System.ComponentModel.Localizable(true), System.ComponentModel.Description("CheckBox Text"), System.ComponentModel.Category("IASM"), System.ComponentModel.Browsable(true)]
        public string ChkText2
        {
            get { return this.checkDateTimePicker2.ChkText; }
            set { this.checkDateTimePicker2.ChkText = value; }
        }

        [System.ComponentModel.Localizable(true), System.ComponentModel.Description("CheckBox Text"), System.ComponentModel.Category("IASM"), System.ComponentModel.Browsable(true)]
        public DateTimePickerType PicketType2
        {
            get
            {
                return this.checkDateTimePicker2.PicketType;
            }
            set
            {
                this.checkDateTimePicker2.PicketType = value;
            }
        }


        [System.ComponentModel.Localizable(true), System.ComponentModel.Description("DateValue2"), System.ComponentModel.Category("IASM"), System.ComponentModel.Browsable(true)]
        public DateTime DateValue1
        {
            get
            {
                return this.checkDateTimePicker1.DateValue;
            }
            set
            {
                this.checkDateTimePicker1.DateValue = value;
            }
        }

        [System.ComponentModel.Localizable(true), System.ComponentModel.Description("DateValue2"), System.ComponentModel.Category("IASM"), System.ComponentModel.Browsable(true)]
        public DateTime DateValue2 { get { return this.checkDateTimePicker2.DateValue; } set { this.checkDateTimePicker2.DateValue = value; } }

        public event EventHandler CheckedChanged1;
        public void OnCheckedChanged1()
        {
            if (CheckedChanged1 != null)
                CheckedChanged1(this, new EventArgs());
        }

        public event EventHandler CheckedChanged2;
        public void OnCheckedChanged2()
        {
            if (CheckedChanged2 != null)
                CheckedChanged2(this, new EventArgs());
        }

        public event EventHandler ValueChanged1;
        public void OnValueChanged1()
        {
            if (ValueChanged1 != null)
                ValueChanged1(this, new EventArgs());
        }

        public event EventHandler ValueChanged2;
        public void OnValueChanged2()
        {
            if (ValueChanged2 != null)
                ValueChanged2(this, new EventArgs());
        }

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

		/// <summary> 
		/// 디자이너 지원에 필요한 메서드입니다. 
		/// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
		/// </summary>
		private void InitializeComponent()
		{
            this.lblP = new System.Windows.Forms.Label();
            this.checkDateTimePicker2 = new sydetro.Win.Tool.UI.CheckDateTimePicker();
            this.checkDateTimePicker1 = new sydetro.Win.Tool.UI.CheckDateTimePicker();
            this.SuspendLayout();
            // 
            // lblP
            // 
            this.lblP.AutoSize = true;
            this.lblP.BackColor = System.Drawing.Color.Transparent;
            this.lblP.Location = new System.Drawing.Point(230, 6);
            this.lblP.Name = "lblP";
            this.lblP.Size = new System.Drawing.Size(16, 14);
            this.lblP.TabIndex = 1;
            this.lblP.Text = "~";
            // 
            // checkDateTimePicker2
            // 
            this.checkDateTimePicker2.BackColor = System.Drawing.Color.Transparent;
            this.checkDateTimePicker2.Checked = false;
            this.checkDateTimePicker2.ChkText = "기간제한";
            this.checkDateTimePicker2.DateValue = new System.DateTime(2011, 9, 6, 3, 31, 38, 785);
            this.checkDateTimePicker2.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.checkDateTimePicker2.Location = new System.Drawing.Point(255, 0);
            this.checkDateTimePicker2.Name = "checkDateTimePicker2";
            this.checkDateTimePicker2.PicketType = sydetro.Type.DateTimePickerType.DateTimeYMDHM;
            this.checkDateTimePicker2.Size = new System.Drawing.Size(228, 26);
            this.checkDateTimePicker2.TabIndex = 0;
            this.checkDateTimePicker2.CheckedChanged += new System.EventHandler(this.checkDateTimePicker2_CheckedChanged);
            this.checkDateTimePicker2.ValueChanged += new System.EventHandler(this.checkDateTimePicker2_ValueChanged);
            this.checkDateTimePicker2.Resize += new System.EventHandler(this.checkDateTimePicker2_Resize);
            // 
            // checkDateTimePicker1
            // 
            this.checkDateTimePicker1.BackColor = System.Drawing.Color.Transparent;
            this.checkDateTimePicker1.Checked = false;
            this.checkDateTimePicker1.ChkText = "기간제한";
            this.checkDateTimePicker1.DateValue = new System.DateTime(2011, 9, 6, 3, 31, 38, 787);
            this.checkDateTimePicker1.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.checkDateTimePicker1.Location = new System.Drawing.Point(0, 0);
            this.checkDateTimePicker1.Name = "checkDateTimePicker1";
            this.checkDateTimePicker1.PicketType = sydetro.Type.DateTimePickerType.DateTimeYMDHM;
            this.checkDateTimePicker1.Size = new System.Drawing.Size(228, 26);
            this.checkDateTimePicker1.TabIndex = 0;
            this.checkDateTimePicker1.CheckedChanged += new System.EventHandler(this.checkDateTimePicker1_CheckedChanged);
            this.checkDateTimePicker1.ValueChanged += new System.EventHandler(this.checkDateTimePicker1_ValueChanged);
            this.checkDateTimePicker1.Resize += new System.EventHandler(this.checkDateTimePicker1_Resize);
            // 
            // CheckDatePeriodPicker
            // 
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.lblP);
            this.Controls.Add(this.checkDateTimePicker2);
            this.Controls.Add(this.checkDateTimePicker1);
            this.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.Name = "CheckDatePeriodPicker";
            this.Size = new System.Drawing.Size(500, 26);
            this.Load += new System.EventHandler(this.CheckDatePeriodPicker_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
		}

		#endregion

		public CheckDateTimePicker checkDateTimePicker1;
		public CheckDateTimePicker checkDateTimePicker2;
		private Label lblP;

	}
}
