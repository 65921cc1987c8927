using System.Windows.Forms;
using System.Drawing;
using System;
using sydetro;
using sydetro.Win.Forms;
using sydetro.Win.Tool;
using sydetro.Win.Tool.UI;
using sydetro.Type;

namespace sydetro.Win.Forms {
    partial class FrmSelectButton {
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSelectButton));
            this.lblDesc = new sydetro.Win.Tool.UI.LabelEx();
            this.PanMain = new sydetro.Win.Tool.UI.PanelEx();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // lblDesc
            // 
            this.lblDesc.BackColor = System.Drawing.Color.Transparent;
            this.lblDesc.BulletLeft = 0;
            this.lblDesc.BulletLR = true;
            this.lblDesc.BulletNo = 0;
            this.lblDesc.BulletRight = 5;
            this.lblDesc.BulletSize = 20;
            this.lblDesc.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblDesc.Font = new System.Drawing.Font("나눔고딕", 8F);
            this.lblDesc.ForeColor = System.Drawing.Color.Yellow;
            this.lblDesc.ImageBack = ((System.Drawing.Image)(resources.GetObject("lblDesc.ImageBack")));
            this.lblDesc.ImageBottomPixel = 1;
            this.lblDesc.ImageBullet = ((System.Drawing.Image)(resources.GetObject("lblDesc.ImageBullet")));
            this.lblDesc.ImageBullet1 = null;
            this.lblDesc.ImageBullet2 = null;
            this.lblDesc.ImageRightPixel = 1;
            this.lblDesc.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblDesc.Location = new System.Drawing.Point(0, 0);
            this.lblDesc.Mode = sydetro.Type.LabelMode.BgLabel;
            this.lblDesc.Name = "lblDesc";
            this.lblDesc.Size = new System.Drawing.Size(580, 30);
            this.lblDesc.TabIndex = 206;
            this.lblDesc.Text = "Select Data";
            this.lblDesc.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblDesc.TextColorBgLabel = System.Drawing.Color.DimGray;
            this.lblDesc.TextColorBullet = System.Drawing.Color.SteelBlue;
            // 
            // PanMain
            // 
            this.PanMain.BorderColorBottom = System.Drawing.Color.Silver;
            this.PanMain.BorderColorLeft = System.Drawing.Color.White;
            this.PanMain.BorderColorRight = System.Drawing.Color.Silver;
            this.PanMain.BorderColorTop = System.Drawing.Color.White;
            this.PanMain.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.PanMain.BorderSize = new System.Windows.Forms.Padding(1);
            this.PanMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanMain.DoubleBuffering = true;
            this.PanMain.Effect = sydetro.Type.ImageEffect.None;
            this.PanMain.FocusAble = false;
            this.PanMain.HueRotateStep = 5;
            this.PanMain.HueRotateTimer = 100;
            this.PanMain.IgnoreSetFocus = false;
            this.PanMain.ImageBack = null;
            this.PanMain.ImageBottomPixel = 1;
            this.PanMain.ImageFore = null;
            this.PanMain.ImageLeftMargin = 0;
            this.PanMain.ImageRightPixel = 1;
            this.PanMain.ImageSizeFixed = false;
            this.PanMain.ImageTopMargin = 0;
            this.PanMain.Location = new System.Drawing.Point(0, 30);
            this.PanMain.Name = "PanMain";
            this.PanMain.PrintBackColor = System.Drawing.Color.White;
            this.PanMain.PrintLike = false;
            this.PanMain.RightUnderText = "";
            this.PanMain.ScrollPosition = new System.Drawing.Point(0, 0);
            this.PanMain.Size = new System.Drawing.Size(580, 96);
            this.PanMain.TabIndex = 207;
            this.PanMain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.PanMain.UseAntialias = false;
            // 
            // FrmSelectButton
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(580, 126);
            this.Controls.Add(this.PanMain);
            this.Controls.Add(this.lblDesc);
            this.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmSelectButton";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.FrmSelectButton_Load);
            this.Shown += new System.EventHandler(this.FrmSelectButton_Shown);
            this.Resize += new System.EventHandler(this.FrmSelectButton_Resize);
            this.ResumeLayout(false);

        }
        #endregion

        private sydetro.Win.Tool.UI.LabelEx lblDesc;
        private sydetro.Win.Tool.UI.PanelEx PanMain;
        public System.Windows.Forms.ToolTip toolTip1;
    }
}
