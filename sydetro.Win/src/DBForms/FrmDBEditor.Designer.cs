using System;
using System.Windows.Forms;
using sydetro.Win.Tool.UI;
namespace sydetro.Win.DBForms
{
    partial class FrmDBEditor
    {
        private System.ComponentModel.IContainer components = null;
        public Label lblTitle;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDBEditor));
            this.grpBottom = new sydetro.Win.Tool.UI.PanelD();
            this.btnClose = new sydetro.Win.Tool.UI.ButtonEx();
            this.btnSave = new sydetro.Win.Tool.UI.ButtonEx();
            this.TopHeader = new sydetro.Win.Tool.UI.PanelEx();
            this.lblDesc = new System.Windows.Forms.Label();
            this.picIcon = new System.Windows.Forms.PictureBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.grpBottom.SuspendLayout();
            this.TopHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // grpBottom
            // 
            resources.ApplyResources(this.grpBottom, "grpBottom");
            this.grpBottom.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.grpBottom.Controls.Add(this.btnClose);
            this.grpBottom.Controls.Add(this.btnSave);
            this.grpBottom.DoubleBuffering = true;
            this.grpBottom.FocusAble = false;
            this.grpBottom.Name = "grpBottom";
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.ButtonImage = global::sydetro.Win.Properties.Resources.btn_closes;
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.ButtonImage = global::sydetro.Win.Properties.Resources.btn_save;
            this.btnSave.Name = "btnSave";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // TopHeader
            // 
            resources.ApplyResources(this.TopHeader, "TopHeader");
            this.TopHeader.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.TopHeader.Controls.Add(this.lblDesc);
            this.TopHeader.Controls.Add(this.picIcon);
            this.TopHeader.Controls.Add(this.lblTitle);
            this.TopHeader.DoubleBuffering = true;
            this.TopHeader.FocusAble = false;
            this.TopHeader.HueRotateStep = 5;
            this.TopHeader.HueRotateTimer = 100;
            this.TopHeader.IgnoreSetFocus = false;
            this.TopHeader.ImageBottomPixel = 1;
            this.TopHeader.ImageLeftMargin = 0;
            this.TopHeader.ImageRightPixel = 1;
            this.TopHeader.ImageSizeFixed = false;
            this.TopHeader.ImageTopMargin = 0;
            this.TopHeader.Name = "TopHeader";
            this.TopHeader.PrintBackColor = System.Drawing.Color.White;
            this.TopHeader.PrintLike = false;
            this.TopHeader.RightUnderText = "";
            this.TopHeader.ScrollPosition = new System.Drawing.Point(0, 0);
            this.TopHeader.UseAntialias = false;
            // 
            // lblDesc
            // 
            resources.ApplyResources(this.lblDesc, "lblDesc");
            this.lblDesc.BackColor = System.Drawing.Color.Transparent;
            this.lblDesc.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblDesc.Name = "lblDesc";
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
            // FrmDBEditor
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grpBottom);
            this.Controls.Add(this.TopHeader);
            this.Name = "FrmDBEditor";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmDBEditor_FormClosing);
            this.Load += new System.EventHandler(this.FrmDBEditor_Load);
            this.Shown += new System.EventHandler(this.FrmDBEditor_Shown);
            this.Resize += new System.EventHandler(this.FrmDBEditor_Resize);
            this.grpBottom.ResumeLayout(false);
            this.TopHeader.ResumeLayout(false);
            this.TopHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private PictureBox picIcon;
        private PanelD grpBottom;
        private ButtonEx btnClose;
        private ButtonEx btnSave;
        private PanelEx TopHeader;
        private Label lblDesc;
    }
}
