using System;
using System.Drawing;
using System.Windows.Forms;
using sydetro.Win.Forms;
using sydetro.Win.Tool.UI;

namespace sydetro.Win.Forms {
    partial class FrmSignature {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSignature));
            this.PanBottom = new sydetro.Win.Tool.UI.PanelEx();
            this.btnSize = new sydetro.Win.Tool.UI.ButtonEx();
            this.btnBack = new sydetro.Win.Tool.UI.ButtonEx();
            this.btnOK = new sydetro.Win.Tool.UI.ButtonEx();
            this.btnClear = new sydetro.Win.Tool.UI.ButtonEx();
            this.btnColor = new sydetro.Win.Tool.UI.ButtonEx();
            this.PanMain = new sydetro.Win.Tool.UI.PanelEx();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.PanMemo = new sydetro.Win.Tool.UI.PanelEx();
            this.txtMemo = new System.Windows.Forms.TextBox();
            this.titleMemo = new sydetro.Win.Tool.UI.LabelEx();
            this.PanBottom.SuspendLayout();
            this.PanMemo.SuspendLayout();
            this.SuspendLayout();
            // 
            // PanBottom
            // 
            resources.ApplyResources(this.PanBottom, "PanBottom");
            this.PanBottom.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.PanBottom.Controls.Add(this.btnSize);
            this.PanBottom.Controls.Add(this.btnBack);
            this.PanBottom.Controls.Add(this.btnOK);
            this.PanBottom.Controls.Add(this.btnClear);
            this.PanBottom.Controls.Add(this.btnColor);
            this.PanBottom.DoubleBuffering = true;
            this.PanBottom.FocusAble = false;
            this.PanBottom.HueRotateStep = 5;
            this.PanBottom.HueRotateTimer = 100;
            this.PanBottom.IgnoreSetFocus = false;
            this.PanBottom.ImageBottomPixel = 1;
            this.PanBottom.ImageLeftMargin = 0;
            this.PanBottom.ImageRightPixel = 1;
            this.PanBottom.ImageSizeFixed = false;
            this.PanBottom.ImageTopMargin = 0;
            this.PanBottom.Name = "PanBottom";
            this.PanBottom.PrintBackColor = System.Drawing.Color.White;
            this.PanBottom.PrintLike = false;
            this.PanBottom.RightUnderText = "";
            this.PanBottom.ScrollPosition = new System.Drawing.Point(0, 0);
            this.PanBottom.UseAntialias = false;
            // 
            // btnSize
            // 
            resources.ApplyResources(this.btnSize, "btnSize");
            this.btnSize.Name = "btnSize";
            this.btnSize.UseVisualStyleBackColor = true;
            this.btnSize.Click += new System.EventHandler(this.btnSize_Click);
            // 
            // btnBack
            // 
            resources.ApplyResources(this.btnBack, "btnBack");
            this.btnBack.Name = "btnBack";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnClear
            // 
            resources.ApplyResources(this.btnClear, "btnClear");
            this.btnClear.Name = "btnClear";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnColor
            // 
            resources.ApplyResources(this.btnColor, "btnColor");
            this.btnColor.Name = "btnColor";
            this.btnColor.UseVisualStyleBackColor = true;
            this.btnColor.Click += new System.EventHandler(this.btnColor_Click);
            // 
            // PanMain
            // 
            this.PanMain.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.PanMain, "PanMain");
            this.PanMain.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.PanMain.DoubleBuffering = true;
            this.PanMain.FocusAble = false;
            this.PanMain.HueRotateStep = 5;
            this.PanMain.HueRotateTimer = 100;
            this.PanMain.IgnoreSetFocus = false;
            this.PanMain.ImageBottomPixel = 1;
            this.PanMain.ImageLeftMargin = 0;
            this.PanMain.ImageRightPixel = 1;
            this.PanMain.ImageSizeFixed = false;
            this.PanMain.ImageTopMargin = 0;
            this.PanMain.Name = "PanMain";
            this.PanMain.PrintBackColor = System.Drawing.Color.White;
            this.PanMain.PrintLike = false;
            this.PanMain.RightUnderText = "";
            this.PanMain.ScrollPosition = new System.Drawing.Point(0, 0);
            this.PanMain.UseAntialias = true;
            this.PanMain.Paint += new System.Windows.Forms.PaintEventHandler(this.PanMain_Paint);
            this.PanMain.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PanMain_MouseDown);
            this.PanMain.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PanMain_MouseMove);
            this.PanMain.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PanMain_MouseUp);
            // 
            // PanMemo
            // 
            this.PanMemo.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.PanMemo, "PanMemo");
            this.PanMemo.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.PanMemo.Controls.Add(this.txtMemo);
            this.PanMemo.Controls.Add(this.titleMemo);
            this.PanMemo.DoubleBuffering = true;
            this.PanMemo.FocusAble = false;
            this.PanMemo.HueRotateStep = 5;
            this.PanMemo.HueRotateTimer = 100;
            this.PanMemo.IgnoreSetFocus = false;
            this.PanMemo.ImageBottomPixel = 1;
            this.PanMemo.ImageLeftMargin = 0;
            this.PanMemo.ImageRightPixel = 1;
            this.PanMemo.ImageSizeFixed = false;
            this.PanMemo.ImageTopMargin = 0;
            this.PanMemo.Name = "PanMemo";
            this.PanMemo.PrintBackColor = System.Drawing.Color.White;
            this.PanMemo.PrintLike = false;
            this.PanMemo.RightUnderText = "";
            this.PanMemo.ScrollPosition = new System.Drawing.Point(0, 0);
            this.PanMemo.UseAntialias = true;
            // 
            // txtMemo
            // 
            this.txtMemo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.txtMemo, "txtMemo");
            this.txtMemo.Name = "txtMemo";
            // 
            // titleMemo
            // 
            this.titleMemo.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.titleMemo, "titleMemo");
            this.titleMemo.ForeColor = System.Drawing.Color.Yellow;
            this.titleMemo.ImageBottomPixel = 1;
            this.titleMemo.ImageRightPixel = 1;
            this.titleMemo.Mode = sydetro.Type.LabelMode.BgLabel;
            this.titleMemo.Name = "titleMemo";
            // 
            // FrmSignature
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.PanMain);
            this.Controls.Add(this.PanMemo);
            this.Controls.Add(this.PanBottom);
            this.Name = "FrmSignature";
            this.Load += new System.EventHandler(this.FrmSignature_Load);
            this.Shown += new System.EventHandler(this.FrmSignature_Shown);
            this.Resize += new System.EventHandler(this.FrmSignature_Resize);
            this.PanBottom.ResumeLayout(false);
            this.PanMemo.ResumeLayout(false);
            this.PanMemo.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private sydetro.Win.Tool.UI.PanelEx PanBottom;
        private sydetro.Win.Tool.UI.PanelEx PanMain;
        private sydetro.Win.Tool.UI.ButtonEx btnSize;
        private sydetro.Win.Tool.UI.ButtonEx btnColor;
        private sydetro.Win.Tool.UI.ButtonEx btnBack;
        private sydetro.Win.Tool.UI.ButtonEx btnClear;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private sydetro.Win.Tool.UI.ButtonEx btnOK;
        private sydetro.Win.Tool.UI.PanelEx PanMemo;
        private sydetro.Win.Tool.UI.LabelEx titleMemo;
        public System.Windows.Forms.TextBox txtMemo;
    }
}
