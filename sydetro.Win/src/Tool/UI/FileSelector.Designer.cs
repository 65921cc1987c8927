namespace sydetro.Win.Tool.UI
{
    partial class FileSelector
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FileSelector));
            this.listFile = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.lblTitle = new System.Windows.Forms.Label();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.btnSelFolder = new ButtonEx();
            this.SuspendLayout();
            // 
            // listFile
            // 
            resources.ApplyResources(this.listFile, "listFile");
            this.listFile.AllowColumnReorder = true;
            this.listFile.AutoArrange = false;
            this.listFile.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.listFile.FullRowSelect = true;
            this.listFile.GridLines = true;
            this.listFile.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listFile.HideSelection = false;
            this.listFile.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("listFile.Items"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("listFile.Items1"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("listFile.Items2")))});
            this.listFile.MultiSelect = false;
            this.listFile.Name = "listFile";
            this.listFile.SmallImageList = this.imageList1;
            this.listFile.UseCompatibleStateImageBehavior = false;
            this.listFile.View = System.Windows.Forms.View.Details;
            this.listFile.SelectedIndexChanged += new System.EventHandler(this.listFile_SelectedIndexChanged);
            this.listFile.DoubleClick += new System.EventHandler(this.listFile_DoubleClick);
            this.listFile.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listFile_KeyDown);
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // columnHeader3
            // 
            resources.ApplyResources(this.columnHeader3, "columnHeader3");
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Folder.png");
            this.imageList1.Images.SetKeyName(1, "Closed Folder yellow.png");
            this.imageList1.Images.SetKeyName(2, "Floppy Disk.png");
            // 
            // lblTitle
            // 
            resources.ApplyResources(this.lblTitle, "lblTitle");
            this.lblTitle.BackColor = System.Drawing.Color.Ivory;
            this.lblTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTitle.Name = "lblTitle";
            // 
            // folderBrowserDialog1
            // 
            resources.ApplyResources(this.folderBrowserDialog1, "folderBrowserDialog1");
            // 
            // btnSelFolder
            // 
            resources.ApplyResources(this.btnSelFolder, "btnSelFolder");
            this.btnSelFolder.BackgroundImage = global::sydetro.Win.Properties.Resources.btn_back;
            this.btnSelFolder.Name = "btnSelFolder";
            this.btnSelFolder.UseVisualStyleBackColor = true;
            this.btnSelFolder.Click += new System.EventHandler(this.btnSelFolder_Click);
            // 
            // FileSelector
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.listFile);
            this.Controls.Add(this.btnSelFolder);
            this.Name = "FileSelector";
            this.Load += new System.EventHandler(this.FileSelector_Load);
            this.Resize += new System.EventHandler(this.FileSelector_Resize);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.ListView listFile;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private ButtonEx btnSelFolder;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
    }
}
