/*
 * A dialog that asks for a folder to hold database files and guards against overwriting files that
 * are already there. The constructor fills the path box and the database name, then lays out the
 * header and bottom panels. On OK, btnUpload_Click builds a base path from the folder and DBName
 * and looks for the .mdf, .ldf and _log.ldf files. If any exist, it offers to delete them. isOk
 * becomes true only when none remain, so after the dialog closes the caller should read isOk
 * before using txtPath.Text.
 */
using sydetro.Win.Properties;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace sydetro.DB.Forms
{
    public class FrmMsSqlDBPath : Form
    {
        private Panel PanHeader;
        private PictureBox picIcon;
        private Label lblTitle;
        private Label lblDesc;
        private Label label1;

        /// <summary>
        /// Stays false when the form closes through btnClose, the Esc key (btnClose is the
        /// CancelButton), a declined delete prompt or a failed delete, so callers can tell confirm
        /// from cancel.
        /// </summary>
        public bool isOk = false;
        public TextBox txtPath;
        private Label labelEx2;
        private Panel PanBottom;
        private sydetro.Win.Tool.UI.ButtonEx btnUpload;
        private Label lblMessage;
        private sydetro.Win.Tool.UI.ButtonEx btnClose;
        private Label label2;
        public string DBName = "";
        private System.ComponentModel.IContainer components = null;
        public FrmMsSqlDBPath(System.Drawing.Image TitleBg, string InotPath = "", string _DBName = "")
        {
            InitializeComponent();
            this.txtPath.Text = InotPath;
            this.DBName = _DBName;
            if (TitleBg != null) this.PanHeader.BackgroundImage = TitleBg;
            sydetro.iasm.Project.NormalizeForm(this.PanHeader, this.picIcon, this.lblTitle, this.lblDesc, null, this.PanBottom, "", "", System.Windows.Forms.HorizontalAlignment.Left, 3, false, true, true);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnUpload_Click(object sender, EventArgs e)
        {
            // The base path is the folder text passed through AddRight("\\") with DBName appended;
            // the three extensions below are each added to this same base.
            string _dbfilename = this.txtPath.Text.AddRight("\\") + this.DBName;
            // Any one of the three files existing is enough to stop and ask; declining returns
            // with isOk still false and the dialog still open.
            if (iasm.File.FileExist(_dbfilename + ".mdf") || iasm.File.FileExist(_dbfilename + ".ldf") || iasm.File.FileExist(_dbfilename + "_log.ldf"))
            {
                if (MessageBox.Show("파일이 이미 존재합니다. 파일 삭제후 진행하시겠습니까?\n아니오 선택시 진행되지 않습니다.", "파일삭제", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Yes)
                {
                    iasm.File.DeleteFile(_dbfilename + ".mdf");
                    iasm.File.DeleteFile(_dbfilename + ".ldf");
                    iasm.File.DeleteFile(_dbfilename + "_log.ldf");
                    // The delete calls return nothing here, so existence is checked again; if any
                    // file is still present, the dialog stays open and isOk stays false.
                    if (iasm.File.FileExist(_dbfilename + ".mdf") || iasm.File.FileExist(_dbfilename + ".ldf") || iasm.File.FileExist(_dbfilename + "_log.ldf"))
                    {
                        MessageBox.Show("파일이 삭제 되지 않습니다.", "삭제 실패", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                else
                    return;
            }
            // Reached only when none of the three files exist, either from the start or after a
            // confirmed delete.
            this.isOk = true;
            this.Close();
        }

        private void FrmMsSqlDBPath_Load(object sender, EventArgs e)
        {

        }

        private void FrmMsSqlDBPath_FormClosing(object sender, FormClosingEventArgs e)
        {

        }

        protected override void Dispose( bool disposing )
        {
            if( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMsSqlDBPath));
            this.label1 = new System.Windows.Forms.Label();
            this.txtPath = new System.Windows.Forms.TextBox();
            this.PanBottom = new System.Windows.Forms.Panel();
            this.btnUpload = new sydetro.Win.Tool.UI.ButtonEx();
            this.lblMessage = new System.Windows.Forms.Label();
            this.btnClose = new sydetro.Win.Tool.UI.ButtonEx();
            this.label2 = new System.Windows.Forms.Label();
            this.labelEx2 = new System.Windows.Forms.Label();
            this.PanHeader = new System.Windows.Forms.Panel();
            this.picIcon = new System.Windows.Forms.PictureBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblDesc = new System.Windows.Forms.Label();
            this.PanBottom.SuspendLayout();
            this.PanHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.DarkGray;
            this.label1.Name = "label1";
            // 
            // txtPath
            // 
            resources.ApplyResources(this.txtPath, "txtPath");
            this.txtPath.Name = "txtPath";
            // 
            // PanBottom
            // 
            this.PanBottom.Controls.Add(this.btnUpload);
            this.PanBottom.Controls.Add(this.lblMessage);
            this.PanBottom.Controls.Add(this.btnClose);
            resources.ApplyResources(this.PanBottom, "PanBottom");
            this.PanBottom.Name = "PanBottom";
            // 
            // btnUpload
            // 
            this.btnUpload.BackgroundImage = global::sydetro.Win.Properties.Resources.btn_back;
            this.btnUpload.ButtonImage = global::sydetro.Win.Properties.Resources.btn_ok;
            resources.ApplyResources(this.btnUpload, "btnUpload");
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.UseVisualStyleBackColor = true;
            this.btnUpload.Click += new System.EventHandler(this.btnUpload_Click);
            // 
            // lblMessage
            // 
            resources.ApplyResources(this.lblMessage, "lblMessage");
            this.lblMessage.BackColor = System.Drawing.Color.Transparent;
            this.lblMessage.ForeColor = System.Drawing.Color.DarkGray;
            this.lblMessage.Name = "lblMessage";
            // 
            // btnClose
            // 
            this.btnClose.BackgroundImage = global::sydetro.Win.Properties.Resources.btn_back;
            this.btnClose.ButtonImage = global::sydetro.Win.Properties.Resources.btn_close;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.Color.Silver;
            this.label2.Name = "label2";
            // 
            // labelEx2
            // 
            resources.ApplyResources(this.labelEx2, "labelEx2");
            this.labelEx2.Name = "labelEx2";
            // 
            // PanHeader
            // 
            this.PanHeader.BackgroundImage = global::sydetro.Win.Properties.Resources.defaultlibrary;
            this.PanHeader.Controls.Add(this.picIcon);
            this.PanHeader.Controls.Add(this.lblTitle);
            this.PanHeader.Controls.Add(this.lblDesc);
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
            // lblDesc
            // 
            this.lblDesc.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblDesc, "lblDesc");
            this.lblDesc.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblDesc.Name = "lblDesc";
            // 
            // FrmMsSqlDBPath
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btnClose;
            this.Controls.Add(this.PanBottom);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtPath);
            this.Controls.Add(this.labelEx2);
            this.Controls.Add(this.PanHeader);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FrmMsSqlDBPath";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMsSqlDBPath_FormClosing);
            this.Load += new System.EventHandler(this.FrmMsSqlDBPath_Load);
            this.PanBottom.ResumeLayout(false);
            this.PanBottom.PerformLayout();
            this.PanHeader.ResumeLayout(false);
            this.PanHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
