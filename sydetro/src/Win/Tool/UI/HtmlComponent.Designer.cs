namespace sydetro.Win.Tool.UI
{
    partial class HtmlComponent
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
            this.br = new System.Windows.Forms.WebBrowser();
            this.brv = new System.Windows.Forms.WebBrowser();
            this.txtBox = new System.Windows.Forms.TextBox();
            this.lblBox = new System.Windows.Forms.Label();
            this.htmlTextBox1 = new HtmlTextBox();
            this.SuspendLayout();

            this.br.AllowWebBrowserDrop = false;
            this.br.IsWebBrowserContextMenuEnabled = false;
            this.br.Location = new System.Drawing.Point(0, 0);
            this.br.MinimumSize = new System.Drawing.Size(20, 23);
            this.br.Name = "br";
            this.br.ScrollBarsEnabled = false;
            this.br.Size = new System.Drawing.Size(250, 292);
            this.br.TabIndex = 0;
            this.br.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.br_DocumentCompleted);

            this.brv.AllowWebBrowserDrop = false;
            this.brv.IsWebBrowserContextMenuEnabled = false;
            this.brv.Location = new System.Drawing.Point(205, 180);
            this.brv.MinimumSize = new System.Drawing.Size(20, 23);
            this.brv.Name = "brv";
            this.brv.Size = new System.Drawing.Size(250, 292);
            this.brv.TabIndex = 1;
            this.brv.Visible = false;

            this.txtBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtBox.Location = new System.Drawing.Point(273, 102);
            this.txtBox.Multiline = true;
            this.txtBox.Name = "txtBox";
            this.txtBox.Size = new System.Drawing.Size(100, 21);
            this.txtBox.TabIndex = 2;
            this.txtBox.Visible = false;

            this.lblBox.BackColor = System.Drawing.Color.White;
            this.lblBox.Location = new System.Drawing.Point(451, 127);
            this.lblBox.Name = "lblBox";
            this.lblBox.Size = new System.Drawing.Size(38, 12);
            this.lblBox.TabIndex = 4;
            this.lblBox.Text = "label1";
            this.lblBox.Visible = false;

            this.htmlTextBox1.BodyText = null;
            this.htmlTextBox1.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.htmlTextBox1.Location = new System.Drawing.Point(171, 208);
            this.htmlTextBox1.Name = "htmlTextBox1";
            this.htmlTextBox1.Size = new System.Drawing.Size(600, 450);
            this.htmlTextBox1.TabIndex = 3;
            this.htmlTextBox1.Visible = false;
            this.htmlTextBox1.NeedFileWork += new sydetro.Events.NeedFileWorkEventHandler(this.htmlTextBox1_NeedFileWork);

            this.BackColor = System.Drawing.SystemColors.ControlDark;
            this.Controls.Add(this.lblBox);
            this.Controls.Add(this.htmlTextBox1);
            this.Controls.Add(this.txtBox);
            this.Controls.Add(this.brv);
            this.Controls.Add(this.br);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.Name = "HtmlComponent";
            this.Size = new System.Drawing.Size(555, 537);
            this.Load += new System.EventHandler(this.HtmlComponent_Load);
            this.Enter += new System.EventHandler(this.HtmlComponent_Enter);
            this.Resize += new System.EventHandler(this.HtmlComponent_Resize);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.WebBrowser br;
        private System.Windows.Forms.WebBrowser brv;
        private System.Windows.Forms.TextBox txtBox;
        private HtmlTextBox htmlTextBox1;
        private System.Windows.Forms.Label lblBox;
    }
}
