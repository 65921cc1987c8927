using System;
using System.Windows.Forms;

namespace sydetro.Win.Tool.UI
{
	partial class CheckDateTimePicker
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

		/// <summary> 
		/// 디자이너 지원에 필요한 메서드입니다. 
		/// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
		/// </summary>
		private void InitializeComponent()
		{
            this.chk = new System.Windows.Forms.CheckBox();
            this.dtp = new System.Windows.Forms.DateTimePicker();
            this.SuspendLayout();
            // 
            // chk
            // 
            this.chk.AutoSize = true;
            this.chk.Location = new System.Drawing.Point(4, 4);
            this.chk.Name = "chk";
            this.chk.Size = new System.Drawing.Size(74, 18);
            this.chk.TabIndex = 0;
            this.chk.Text = "기간제한";
            this.chk.UseVisualStyleBackColor = true;
            this.chk.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            this.chk.TextChanged += new System.EventHandler(this.chk_TextChanged);
            // 
            // dtp
            // 
            this.dtp.CustomFormat = "yyyy-MM-dd HH:mm";
            this.dtp.Enabled = false;
            this.dtp.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp.Location = new System.Drawing.Point(81, 2);
            this.dtp.Name = "dtp";
            this.dtp.Size = new System.Drawing.Size(141, 22);
            this.dtp.TabIndex = 1;
            this.dtp.ValueChanged += new System.EventHandler(this.dtp_ValueChanged);
            // 
            // CheckDateTimePicker
            // 
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.dtp);
            this.Controls.Add(this.chk);
            this.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.Name = "CheckDateTimePicker";
            this.Size = new System.Drawing.Size(228, 26);
            this.Load += new System.EventHandler(this.CheckDateTimePicker_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
		}

		#endregion

		public CheckBox chk;
		public DateTimePicker dtp;
	}
}
