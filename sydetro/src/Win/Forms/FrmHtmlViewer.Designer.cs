namespace sydetro.Win.Forms
{
    partial class FrmHtmlViewer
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHtmlViewer));
            this.TopTool = new System.Windows.Forms.ToolStrip();
            this.ToolSourceSelect = new System.Windows.Forms.ToolStripDropDownButton();
            this.ToolStrip1 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStrip2 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStrip3 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolSourceSelectLine = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolEdit = new System.Windows.Forms.ToolStripButton();
            this.toolDelete = new System.Windows.Forms.ToolStripButton();
            this.ToolSepMore = new System.Windows.Forms.ToolStripSeparator();
            this.webBrowser1 = new sydetro.Win.Tool.UI.ExtendedWebBrowser();
            this.TopTool.SuspendLayout();
            this.SuspendLayout();
            // 
            // TopTool
            // 
            resources.ApplyResources(this.TopTool, "TopTool");
            this.TopTool.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolSourceSelect,
            this.ToolSourceSelectLine,
            this.toolStripButton1,
            this.toolStripSeparator2,
            this.toolStripButton4,
            this.toolStripSeparator4,
            this.toolStripButton3,
            this.toolStripSeparator1,
            this.toolStripButton2,
            this.toolStripSeparator3,
            this.toolEdit,
            this.toolDelete,
            this.ToolSepMore});
            this.TopTool.Name = "TopTool";
            // 
            // ToolSourceSelect
            // 
            this.ToolSourceSelect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.ToolSourceSelect.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStrip1,
            this.ToolStrip2,
            this.ToolStrip3});
            resources.ApplyResources(this.ToolSourceSelect, "ToolSourceSelect");
            this.ToolSourceSelect.Name = "ToolSourceSelect";
            // 
            // ToolStrip1
            // 
            this.ToolStrip1.Name = "ToolStrip1";
            resources.ApplyResources(this.ToolStrip1, "ToolStrip1");
            this.ToolStrip1.Click += new System.EventHandler(this.ToolStrip1_Click);
            // 
            // ToolStrip2
            // 
            this.ToolStrip2.Name = "ToolStrip2";
            resources.ApplyResources(this.ToolStrip2, "ToolStrip2");
            this.ToolStrip2.Click += new System.EventHandler(this.ToolStrip2_Click);
            // 
            // ToolStrip3
            // 
            this.ToolStrip3.Name = "ToolStrip3";
            resources.ApplyResources(this.ToolStrip3, "ToolStrip3");
            this.ToolStrip3.Click += new System.EventHandler(this.ToolStrip3_Click);
            // 
            // ToolSourceSelectLine
            // 
            this.ToolSourceSelectLine.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.ToolSourceSelectLine.Name = "ToolSourceSelectLine";
            resources.ApplyResources(this.ToolSourceSelectLine, "ToolSourceSelectLine");
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Image = global::sydetro.Properties.Resources.icon_save;
            resources.ApplyResources(this.toolStripButton1, "toolStripButton1");
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // toolStripButton4
            // 
            resources.ApplyResources(this.toolStripButton4, "toolStripButton4");
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Click += new System.EventHandler(this.toolStripButton4_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.Image = global::sydetro.Properties.Resources.icon_screen;
            resources.ApplyResources(this.toolStripButton3, "toolStripButton3");
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Click += new System.EventHandler(this.toolStripButton3_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.Image = global::sydetro.Properties.Resources.icon_print;
            resources.ApplyResources(this.toolStripButton2, "toolStripButton2");
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // toolEdit
            // 
            resources.ApplyResources(this.toolEdit, "toolEdit");
            this.toolEdit.ForeColor = System.Drawing.Color.SteelBlue;
            this.toolEdit.Image = global::sydetro.Properties.Resources.icon_export;
            this.toolEdit.Name = "toolEdit";
            this.toolEdit.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.toolEdit.Click += new System.EventHandler(this.toolEdit_Click);
            // 
            // toolDelete
            // 
            resources.ApplyResources(this.toolDelete, "toolDelete");
            this.toolDelete.ForeColor = System.Drawing.Color.SteelBlue;
            this.toolDelete.Image = global::sydetro.Properties.Resources.icon_delete;
            this.toolDelete.Name = "toolDelete";
            this.toolDelete.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.toolDelete.Click += new System.EventHandler(this.toolDelete_Click);
            // 
            // ToolSepMore
            // 
            this.ToolSepMore.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.ToolSepMore.Name = "ToolSepMore";
            resources.ApplyResources(this.ToolSepMore, "ToolSepMore");
            // 
            // webBrowser1
            // 
            resources.ApplyResources(this.webBrowser1, "webBrowser1");
            this.webBrowser1.Name = "webBrowser1";
            // 
            // FrmHtmlViewer
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.webBrowser1);
            this.Controls.Add(this.TopTool);
            this.Name = "FrmHtmlViewer";
            this.Load += new System.EventHandler(this.FrmHtmlViewer_Load);
            this.TopTool.ResumeLayout(false);
            this.TopTool.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ToolStrip TopTool;
        private sydetro.Win.Tool.UI.ExtendedWebBrowser webBrowser1;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton toolStripButton4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator ToolSourceSelectLine;
        private System.Windows.Forms.ToolStripDropDownButton ToolSourceSelect;
        private System.Windows.Forms.ToolStripMenuItem ToolStrip1;
        private System.Windows.Forms.ToolStripMenuItem ToolStrip2;
        private System.Windows.Forms.ToolStripMenuItem ToolStrip3;
        private System.Windows.Forms.ToolStripButton toolEdit;
        private System.Windows.Forms.ToolStripButton toolDelete;
        private System.Windows.Forms.ToolStripSeparator ToolSepMore;
    }
}
