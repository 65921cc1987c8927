using sydetro;
using sydetro.Type;
using Microsoft.VisualBasic;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Resources;

namespace sydetro.Win.Forms
{
    public partial class FrmCurVersion : System.Windows.Forms.Form
    {
        public System.Windows.Forms.Label lblDescBack;
        public System.Windows.Forms.Label lblVersion;
        public System.Windows.Forms.Label lblTitle;
        public System.Windows.Forms.Label lblReleaseDate;
        private System.Windows.Forms.PictureBox picIcon;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.Label lblVersion2;
        private sydetro.Win.Tool.UI.ButtonEx btnClose;
        private sydetro.Win.Tool.UI.RichTextBoxEx lblDesc;
        private System.Windows.Forms.CheckBox chkDoNotNotifyMore;
        private System.ComponentModel.IContainer components = null;

        // Form 재정의는 폼 목록을 정리합니다.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
				components.Dispose();
			}
			base.Dispose(disposing);
        }


//참고: 다음 프로시저는 Windows Form 디자이너에 필요합니다.
//수정하려면 Windows Form 디자이너를 사용하십시오.  
//코드 편집기는 사용하지 마십시오.
[System.Diagnostics.DebuggerStepThrough()]
private void InitializeComponent()
{
System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCurVersion));
this.lblDescBack = new System.Windows.Forms.Label();
this.lblVersion = new System.Windows.Forms.Label();
this.lblTitle = new System.Windows.Forms.Label();
this.lblReleaseDate = new System.Windows.Forms.Label();
this.label1 = new System.Windows.Forms.Label();
this.lblVersion2 = new System.Windows.Forms.Label();
this.lblDesc = new sydetro.Win.Tool.UI.RichTextBoxEx();
this.chkDoNotNotifyMore = new System.Windows.Forms.CheckBox();
this.btnClose = new sydetro.Win.Tool.UI.ButtonEx();
this.picIcon = new System.Windows.Forms.PictureBox();
((System.ComponentModel.ISupportInitialize)(this.picIcon)).BeginInit();
this.SuspendLayout();
// 
// lblDescBack
// 
this.lblDescBack.BackColor = System.Drawing.Color.White;
this.lblDescBack.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
resources.ApplyResources(this.lblDescBack, "lblDescBack");
this.lblDescBack.ForeColor = System.Drawing.Color.Black;
this.lblDescBack.Name = "lblDescBack";

// 
// lblVersion
// 
this.lblVersion.BackColor = System.Drawing.Color.Transparent;

this.lblVersion.ForeColor = System.Drawing.Color.SteelBlue;
resources.ApplyResources(this.lblVersion, "lblVersion");
this.lblVersion.Name = "lblVersion";

// 
// lblTitle
// 
this.lblTitle.BackColor = System.Drawing.Color.Transparent;

this.lblTitle.ForeColor = System.Drawing.Color.Black;
resources.ApplyResources(this.lblTitle, "lblTitle");
this.lblTitle.Name = "lblTitle";

// 
// lblReleaseDate
// 
this.lblReleaseDate.BackColor = System.Drawing.Color.Transparent;

this.lblReleaseDate.ForeColor = System.Drawing.Color.DarkGray;
resources.ApplyResources(this.lblReleaseDate, "lblReleaseDate");
this.lblReleaseDate.Name = "lblReleaseDate";

// 
// label1
// 
this.label1.BackColor = System.Drawing.Color.Silver;
resources.ApplyResources(this.label1, "label1");
this.label1.Name = "label1";

// 
// lblVersion2
// 
this.lblVersion2.BackColor = System.Drawing.Color.Transparent;
resources.ApplyResources(this.lblVersion2, "lblVersion2");
this.lblVersion2.ForeColor = System.Drawing.Color.DimGray;
this.lblVersion2.Name = "lblVersion2";

// 
// lblDesc
// 
this.lblDesc.AutoWordSelection = true;
this.lblDesc.BorderStyle = System.Windows.Forms.BorderStyle.None;
this.lblDesc.HiglightColor = System.Drawing.Color.White;
resources.ApplyResources(this.lblDesc, "lblDesc");
this.lblDesc.Name = "lblDesc";
this.lblDesc.TextColor = System.Drawing.Color.Black;

// 
// chkDoNotNotifyMore
// 
resources.ApplyResources(this.chkDoNotNotifyMore, "chkDoNotNotifyMore");
this.chkDoNotNotifyMore.Checked = true;
this.chkDoNotNotifyMore.CheckState = System.Windows.Forms.CheckState.Checked;
this.chkDoNotNotifyMore.Name = "chkDoNotNotifyMore";
this.chkDoNotNotifyMore.UseVisualStyleBackColor = true;
this.chkDoNotNotifyMore.CheckedChanged += new System.EventHandler(this.chkDoNotNotifyMore_CheckedChanged);

// 
// btnClose
// 
resources.ApplyResources(this.btnClose, "btnClose");
this.btnClose.ButtonImage = global::sydetro.Properties.Resources.btn_closes;
this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
this.btnClose.Name = "btnClose";
this.btnClose.UseVisualStyleBackColor = true;
this.btnClose.Click += new System.EventHandler(this.btnClose_Click);

// 
// picIcon
// 
resources.ApplyResources(this.picIcon, "picIcon");
this.picIcon.Name = "picIcon";
this.picIcon.TabStop = false;

// 
// FrmCurVersion
// 
resources.ApplyResources(this, "$this");

this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
this.CancelButton = this.btnClose;
this.Controls.Add(this.chkDoNotNotifyMore);
this.Controls.Add(this.lblDesc);
this.Controls.Add(this.btnClose);
this.Controls.Add(this.picIcon);
this.Controls.Add(this.label1);
this.Controls.Add(this.lblVersion2);
this.Controls.Add(this.lblVersion);
this.Controls.Add(this.lblTitle);
this.Controls.Add(this.lblReleaseDate);
this.Controls.Add(this.lblDescBack);
this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
this.MaximizeBox = false;
this.MinimizeBox = false;
this.Name = "FrmCurVersion";
this.TopMost = true;
this.Load += new System.EventHandler(this.FrmCurVersion_Load);
this.Shown += new System.EventHandler(this.FrmCurVersion_Shown);
((System.ComponentModel.ISupportInitialize)(this.picIcon)).EndInit();
this.ResumeLayout(false);
this.PerformLayout();

}
    }
}
