namespace sydetro.Base.Forms
{
    partial class FrmDownProgressDialog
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
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDownProgressDialog));
            this.pbar1 = new System.Windows.Forms.ProgressBar();
            this.lblinfo1 = new System.Windows.Forms.Label();
            this.lblfile = new System.Windows.Forms.Label();
            this.pbar2 = new System.Windows.Forms.ProgressBar();
            this.lblinfo2 = new System.Windows.Forms.Label();
            this.grpDetail = new System.Windows.Forms.GroupBox();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.pictureBox7 = new System.Windows.Forms.PictureBox();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.wBPS = new System.Windows.Forms.Label();
            this.wSpanTime = new System.Windows.Forms.Label();
            this.wTotalTime = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.TransferSize = new System.Windows.Forms.Label();
            this.wRemainTime = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.FileTotalSize = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.lblLine1 = new System.Windows.Forms.Label();
            this.grpDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // pbar1
            // 
            this.pbar1.ForeColor = System.Drawing.Color.SteelBlue;
            resources.ApplyResources(this.pbar1, "pbar1");
            this.pbar1.Name = "pbar1";
            this.pbar1.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.pbar1.Value = 50;
            // 
            // lblinfo1
            // 
            resources.ApplyResources(this.lblinfo1, "lblinfo1");
            this.lblinfo1.ForeColor = System.Drawing.Color.DarkBlue;
            this.lblinfo1.Name = "lblinfo1";
            // 
            // lblfile
            // 
            resources.ApplyResources(this.lblfile, "lblfile");
            this.lblfile.Name = "lblfile";
            // 
            // pbar2
            // 
            this.pbar2.BackColor = System.Drawing.SystemColors.Control;
            this.pbar2.ForeColor = System.Drawing.Color.SteelBlue;
            resources.ApplyResources(this.pbar2, "pbar2");
            this.pbar2.Name = "pbar2";
            this.pbar2.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.pbar2.Value = 50;
            // 
            // lblinfo2
            // 
            resources.ApplyResources(this.lblinfo2, "lblinfo2");
            this.lblinfo2.Name = "lblinfo2";
            // 
            // grpDetail
            // 
            this.grpDetail.Controls.Add(this.pictureBox5);
            this.grpDetail.Controls.Add(this.pictureBox4);
            this.grpDetail.Controls.Add(this.pictureBox7);
            this.grpDetail.Controls.Add(this.pictureBox6);
            this.grpDetail.Controls.Add(this.pictureBox3);
            this.grpDetail.Controls.Add(this.pictureBox2);
            this.grpDetail.Controls.Add(this.wBPS);
            this.grpDetail.Controls.Add(this.wSpanTime);
            this.grpDetail.Controls.Add(this.wTotalTime);
            this.grpDetail.Controls.Add(this.label17);
            this.grpDetail.Controls.Add(this.label13);
            this.grpDetail.Controls.Add(this.TransferSize);
            this.grpDetail.Controls.Add(this.wRemainTime);
            this.grpDetail.Controls.Add(this.label15);
            this.grpDetail.Controls.Add(this.label9);
            this.grpDetail.Controls.Add(this.FileTotalSize);
            this.grpDetail.Controls.Add(this.label6);
            this.grpDetail.Controls.Add(this.label11);
            resources.ApplyResources(this.grpDetail, "grpDetail");
            this.grpDetail.Name = "grpDetail";
            this.grpDetail.TabStop = false;
            // 
            // pictureBox5
            // 
            this.pictureBox5.BackgroundImage = global::sydetro.Properties.Resources.btn_menu;
            resources.ApplyResources(this.pictureBox5, "pictureBox5");
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.TabStop = false;
            // 
            // pictureBox4
            // 
            this.pictureBox4.BackgroundImage = global::sydetro.Properties.Resources.btn_menu;
            resources.ApplyResources(this.pictureBox4, "pictureBox4");
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.TabStop = false;
            // 
            // pictureBox7
            // 
            resources.ApplyResources(this.pictureBox7, "pictureBox7");
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.TabStop = false;
            // 
            // pictureBox6
            // 
            this.pictureBox6.BackgroundImage = global::sydetro.Properties.Resources.btn_menu;
            resources.ApplyResources(this.pictureBox6, "pictureBox6");
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.TabStop = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackgroundImage = global::sydetro.Properties.Resources.btn_save;
            resources.ApplyResources(this.pictureBox3, "pictureBox3");
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackgroundImage = global::sydetro.Properties.Resources.btn_save;
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // wBPS
            // 
            this.wBPS.BackColor = System.Drawing.Color.Ivory;
            this.wBPS.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.wBPS, "wBPS");
            this.wBPS.Name = "wBPS";
            // 
            // wSpanTime
            // 
            this.wSpanTime.BackColor = System.Drawing.Color.Ivory;
            this.wSpanTime.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.wSpanTime, "wSpanTime");
            this.wSpanTime.Name = "wSpanTime";
            // 
            // wTotalTime
            // 
            this.wTotalTime.BackColor = System.Drawing.Color.Ivory;
            this.wTotalTime.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.wTotalTime, "wTotalTime");
            this.wTotalTime.Name = "wTotalTime";
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // TransferSize
            // 
            this.TransferSize.BackColor = System.Drawing.Color.Ivory;
            this.TransferSize.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.TransferSize, "TransferSize");
            this.TransferSize.Name = "TransferSize";
            // 
            // wRemainTime
            // 
            this.wRemainTime.BackColor = System.Drawing.Color.Ivory;
            this.wRemainTime.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.wRemainTime.ForeColor = System.Drawing.Color.SteelBlue;
            resources.ApplyResources(this.wRemainTime, "wRemainTime");
            this.wRemainTime.Name = "wRemainTime";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // FileTotalSize
            // 
            this.FileTotalSize.BackColor = System.Drawing.Color.Ivory;
            this.FileTotalSize.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.FileTotalSize, "FileTotalSize");
            this.FileTotalSize.Name = "FileTotalSize";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // lblLine1
            // 
            this.lblLine1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            resources.ApplyResources(this.lblLine1, "lblLine1");
            this.lblLine1.Name = "lblLine1";
            // 
            // FrmDownProgressDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lblLine1);
            this.Controls.Add(this.grpDetail);
            this.Controls.Add(this.pbar2);
            this.Controls.Add(this.lblfile);
            this.Controls.Add(this.pbar1);
            this.Controls.Add(this.lblinfo2);
            this.Controls.Add(this.lblinfo1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FrmDownProgressDialog";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ProgressDialog_FormClosing);
            this.Load += new System.EventHandler(this.DownloadProgressDialog_Load);
            this.grpDetail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
