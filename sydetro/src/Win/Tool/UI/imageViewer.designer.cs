namespace sydetro.Win.Tool.UI
{
    partial class imageViewer
    {
        /// <summary> 
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Microsoft.VisualBasic.PowerPacks.ShapeContainer shapeContainer1;
        private System.Windows.Forms.Timer TimerOpenCheck;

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

            if (!this.DoNotDispose) this.UnLoadImage();

            base.Dispose(disposing);
        }

        #region 구성 요소 디자이너에서 생성한 코드

        /// <summary> 
        /// 디자이너 지원에 필요한 메서드입니다.
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(imageViewer));
            this.printDialog = new System.Windows.Forms.PrintDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.printDocument = new System.Drawing.Printing.PrintDocument();
            this.printPreviewDialog = new System.Windows.Forms.PrintPreviewDialog();
            this.pageSetupDialog = new System.Windows.Forms.PageSetupDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.TimerOpenCheck = new System.Windows.Forms.Timer(this.components);
            this.shapeContainer1 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
            this.SuspendLayout();
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // printDocument
            // 
            this.printDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument_PrintPage);
            // 
            // printPreviewDialog
            // 
            this.printPreviewDialog.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.printPreviewDialog.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.printPreviewDialog.ClientSize = new System.Drawing.Size(400, 300);
            this.printPreviewDialog.Enabled = true;
            this.printPreviewDialog.Icon = ((System.Drawing.Icon)(resources.GetObject("printPreviewDialog.Icon")));
            this.printPreviewDialog.Name = "printPreviewDialog";
            this.printPreviewDialog.ShowIcon = false;
            this.printPreviewDialog.UseAntiAlias = true;
            this.printPreviewDialog.Visible = false;
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.FileOk += new System.ComponentModel.CancelEventHandler(this.saveFileDialog1_FileOk);
            // 
            // TimerOpenCheck
            // 
            this.TimerOpenCheck.Tick += new System.EventHandler(this.TimerOpenCheck_Tick);
            // 
            // shapeContainer1
            // 
            this.shapeContainer1.Location = new System.Drawing.Point(0, 0);
            this.shapeContainer1.Margin = new System.Windows.Forms.Padding(0);
            this.shapeContainer1.Name = "shapeContainer1";
            this.shapeContainer1.Size = new System.Drawing.Size(793, 696);
            this.shapeContainer1.TabIndex = 0;
            this.shapeContainer1.TabStop = false;
            this.shapeContainer1.Visible = false;
            // 
            // imageViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.Controls.Add(this.shapeContainer1);
            this.Cursor = System.Windows.Forms.Cursors.Cross;
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("나눔고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "imageViewer";
            this.Size = new System.Drawing.Size(793, 696);
            this.Load += new System.EventHandler(this.imageViewer_Load);
            this.Scroll += new System.Windows.Forms.ScrollEventHandler(this.imageViewer_Scroll);
            this.Click += new System.EventHandler(this.imageViewer_Click);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.imageViewer_DragEnter);
            this.DragLeave += new System.EventHandler(this.imageViewer_DragLeave);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.imageViewer_Paint);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.imageViewer_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.imageViewer_KeyPress);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.imageViewer_KeyUp);
            this.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.imageViewer_MouseDoubleClick);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.imageViewer_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.imageViewer_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.imageViewer_MouseUp);
            this.Resize += new System.EventHandler(this.imageViewer_Resize);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
