namespace sydetro.Win.Tool.UI
{
    partial class Uploader
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing && iasm.ComputerInfo.IsAdministrator())
            {
                sydetro.Base.Extension.ElevatedDragDropManager.Instance.ElevatedDragDrop -= Uploader_ElevatedDragDrop;
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Uploader));
            this.ListAttach = new System.Windows.Forms.ListView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolLine = new System.Windows.Forms.ToolStripSeparator();
            this.ToolRun = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolDown = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.lblNoFile = new System.Windows.Forms.Label();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.Line1 = new System.Windows.Forms.Label();
            this.Line2 = new System.Windows.Forms.Label();
            this.Line3 = new System.Windows.Forms.Label();
            this.Line4 = new System.Windows.Forms.Label();
            this.picNoFile = new System.Windows.Forms.PictureBox();
            this.ToolSignAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picNoFile)).BeginInit();
            this.SuspendLayout();
            // 
            // ListAttach
            // 
            this.ListAttach.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ListAttach.ContextMenuStrip = this.contextMenuStrip1;
            this.ListAttach.LargeImageList = this.imageList1;
            resources.ApplyResources(this.ListAttach, "ListAttach");
            this.ListAttach.MultiSelect = false;
            this.ListAttach.Name = "ListAttach";
            this.ListAttach.ShowItemToolTips = true;
            this.ListAttach.SmallImageList = this.imageList1;
            this.ListAttach.UseCompatibleStateImageBehavior = false;
            this.ListAttach.View = System.Windows.Forms.View.SmallIcon;
            this.ListAttach.SelectedIndexChanged += new System.EventHandler(this.ListAttach_SelectedIndexChanged);
            this.ListAttach.Click += new System.EventHandler(this.ListAttach_Click);
            this.ListAttach.DoubleClick += new System.EventHandler(this.ListAttach_DoubleClick);
            this.ListAttach.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ListAttach_KeyUp);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolAdd,
            this.ToolSignAdd,
            this.ToolDelete,
            this.ToolLine,
            this.ToolRun,
            this.ToolDown});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // ToolAdd
            // 
            this.ToolAdd.Name = "ToolAdd";
            resources.ApplyResources(this.ToolAdd, "ToolAdd");
            this.ToolAdd.Click += new System.EventHandler(this.ToolAdd_Click);
            // 
            // ToolDelete
            // 
            this.ToolDelete.Name = "ToolDelete";
            resources.ApplyResources(this.ToolDelete, "ToolDelete");
            this.ToolDelete.Click += new System.EventHandler(this.ToolDelete_Click);
            // 
            // ToolLine
            // 
            this.ToolLine.Name = "ToolLine";
            resources.ApplyResources(this.ToolLine, "ToolLine");
            // 
            // ToolRun
            // 
            this.ToolRun.Name = "ToolRun";
            resources.ApplyResources(this.ToolRun, "ToolRun");
            this.ToolRun.Click += new System.EventHandler(this.ToolRun_Click);
            // 
            // ToolDown
            // 
            this.ToolDown.Name = "ToolDown";
            resources.ApplyResources(this.ToolDown, "ToolDown");
            this.ToolDown.Click += new System.EventHandler(this.ToolDown_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "disk_blue.ico");
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // lblNoFile
            // 
            this.lblNoFile.BackColor = System.Drawing.Color.White;
            this.lblNoFile.ContextMenuStrip = this.contextMenuStrip1;
            this.lblNoFile.ForeColor = System.Drawing.Color.DarkGray;
            resources.ApplyResources(this.lblNoFile, "lblNoFile");
            this.lblNoFile.Name = "lblNoFile";
            // 
            // Line1
            // 
            this.Line1.BackColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.Line1, "Line1");
            this.Line1.Name = "Line1";
            // 
            // Line2
            // 
            this.Line2.BackColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.Line2, "Line2");
            this.Line2.Name = "Line2";
            // 
            // Line3
            // 
            this.Line3.BackColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.Line3, "Line3");
            this.Line3.Name = "Line3";
            // 
            // Line4
            // 
            this.Line4.BackColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.Line4, "Line4");
            this.Line4.Name = "Line4";
            // 
            // picNoFile
            // 
            this.picNoFile.ContextMenuStrip = this.contextMenuStrip1;
            resources.ApplyResources(this.picNoFile, "picNoFile");
            this.picNoFile.Name = "picNoFile";
            this.picNoFile.TabStop = false;
            // 
            // ToolSignAdd
            // 
            this.ToolSignAdd.Name = "ToolSignAdd";
            resources.ApplyResources(this.ToolSignAdd, "ToolSignAdd");
            this.ToolSignAdd.Click += new System.EventHandler(this.ToolSignAdd_Click);
            // 
            // Uploader
            // 
            this.AllowDrop = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.ControlDark;
            this.Controls.Add(this.Line4);
            this.Controls.Add(this.Line3);
            this.Controls.Add(this.Line2);
            this.Controls.Add(this.Line1);
            this.Controls.Add(this.picNoFile);
            this.Controls.Add(this.lblNoFile);
            this.Controls.Add(this.ListAttach);
            this.Name = "Uploader";
            this.Load += new System.EventHandler(this.Uploader_Load);
            this.BackColorChanged += new System.EventHandler(this.Uploader_BackColorChanged);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.Uploader_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.Uploader_DragEnter);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.Uploader_Paint);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Uploader_KeyUp);
            this.Resize += new System.EventHandler(this.Uploader_Resize);
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picNoFile)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListView ListAttach;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem ToolAdd;
        private System.Windows.Forms.ToolStripMenuItem ToolDelete;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Label lblNoFile;
        private System.Windows.Forms.ToolStripSeparator ToolLine;
        private System.Windows.Forms.ToolStripMenuItem ToolRun;
        private System.Windows.Forms.ToolStripMenuItem ToolDown;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.Label Line1;
        private System.Windows.Forms.Label Line2;
        private System.Windows.Forms.Label Line3;
        private System.Windows.Forms.Label Line4;
        private System.Windows.Forms.PictureBox picNoFile;
        private System.Windows.Forms.ToolStripMenuItem ToolSignAdd;
    }
}
