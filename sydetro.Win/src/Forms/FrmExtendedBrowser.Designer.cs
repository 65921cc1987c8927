namespace sydetro.Win.Forms
{
    partial class FrmExtendedBrowser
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmExtendedBrowser));
            this.m_br = new sydetro.Win.Tool.UI.ExtendedWebBrowser();
            this.StatusBar = new System.Windows.Forms.StatusStrip();
            this.StatusMessage = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusPBar = new System.Windows.Forms.ToolStripProgressBar();
            this.StatusS = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusR = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusTime = new System.Windows.Forms.ToolStripStatusLabel();
            this.PanButtons = new sydetro.Win.Tool.UI.PanelEx();
            this.StatusBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_br
            // 
            this.m_br.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_br.Location = new System.Drawing.Point(0, 0);
            this.m_br.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_br.MinimumSize = new System.Drawing.Size(20, 25);
            this.m_br.Name = "m_br";
            this.m_br.Size = new System.Drawing.Size(948, 739);
            this.m_br.TabIndex = 0;
            this.m_br.UseDefaultNewWindow = sydetro.Type.NewWindowMode.RaiseEvent;
            this.m_br.Downloading += new System.EventHandler(this.m_br_Downloading);
            this.m_br.DownloadComplete += new System.EventHandler(this.m_br_DownloadComplete);
            this.m_br.StartNavigate += new System.EventHandler<sydetro.Type.BrowserExtendedNavigatingEventArgs>(this.m_br_StartNavigate);
            this.m_br.StartNewWindow += new System.EventHandler<sydetro.Type.BrowserExtendedNavigatingEventArgs>(this.extendedWebBrowser1_StartNewWindow);
            this.m_br.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.m_br_DocumentCompleted);
            this.m_br.Navigated += new System.Windows.Forms.WebBrowserNavigatedEventHandler(this.m_br_Navigated);
            this.m_br.Navigating += new System.Windows.Forms.WebBrowserNavigatingEventHandler(this.m_br_Navigating);
            this.m_br.ProgressChanged += new System.Windows.Forms.WebBrowserProgressChangedEventHandler(this.m_br_ProgressChanged);
            // 
            // StatusBar
            // 
            this.StatusBar.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.StatusBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StatusMessage,
            this.toolStripStatusLabel2,
            this.StatusPBar,
            this.StatusS,
            this.StatusR,
            this.StatusTime});
            this.StatusBar.Location = new System.Drawing.Point(0, 739);
            this.StatusBar.Name = "StatusBar";
            this.StatusBar.ShowItemToolTips = true;
            this.StatusBar.Size = new System.Drawing.Size(1057, 29);
            this.StatusBar.TabIndex = 25;
            // 
            // StatusMessage
            // 
            this.StatusMessage.AutoSize = false;
            this.StatusMessage.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.StatusMessage.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.StatusMessage.Margin = new System.Windows.Forms.Padding(1, 3, 2, 0);
            this.StatusMessage.Name = "StatusMessage";
            this.StatusMessage.Size = new System.Drawing.Size(737, 26);
            this.StatusMessage.Spring = true;
            this.StatusMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.AutoSize = false;
            this.toolStripStatusLabel2.AutoToolTip = true;
            this.toolStripStatusLabel2.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolStripStatusLabel2.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.toolStripStatusLabel2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 0);
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(3, 26);
            this.toolStripStatusLabel2.ToolTipText = "현재 마우스가 위치한곳의 색입니다.";
            // 
            // StatusPBar
            // 
            this.StatusPBar.AutoSize = false;
            this.StatusPBar.ForeColor = System.Drawing.Color.SteelBlue;
            this.StatusPBar.Margin = new System.Windows.Forms.Padding(1, 3, 4, 1);
            this.StatusPBar.Name = "StatusPBar";
            this.StatusPBar.Size = new System.Drawing.Size(100, 25);
            this.StatusPBar.Step = 1;
            this.StatusPBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            // 
            // StatusS
            // 
            this.StatusS.AutoSize = false;
            this.StatusS.BackColor = System.Drawing.SystemColors.Control;
            this.StatusS.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.StatusS.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.StatusS.Font = new System.Drawing.Font("나눔고딕", 8F);
            this.StatusS.ForeColor = System.Drawing.Color.White;
            this.StatusS.Margin = new System.Windows.Forms.Padding(0, 3, 2, 0);
            this.StatusS.Name = "StatusS";
            this.StatusS.Size = new System.Drawing.Size(21, 26);
            // 
            // StatusR
            // 
            this.StatusR.AutoSize = false;
            this.StatusR.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.StatusR.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.StatusR.Font = new System.Drawing.Font("나눔고딕", 8F);
            this.StatusR.ForeColor = System.Drawing.Color.White;
            this.StatusR.Margin = new System.Windows.Forms.Padding(0, 3, 2, 0);
            this.StatusR.Name = "StatusR";
            this.StatusR.Size = new System.Drawing.Size(21, 26);
            // 
            // StatusTime
            // 
            this.StatusTime.AutoSize = false;
            this.StatusTime.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.StatusTime.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.StatusTime.Margin = new System.Windows.Forms.Padding(0, 3, 2, 0);
            this.StatusTime.Name = "StatusTime";
            this.StatusTime.Size = new System.Drawing.Size(138, 26);
            // 
            // PanButtons
            // 
            this.PanButtons.BorderColorBottom = System.Drawing.Color.Silver;
            this.PanButtons.BorderColorLeft = System.Drawing.Color.White;
            this.PanButtons.BorderColorRight = System.Drawing.Color.Silver;
            this.PanButtons.BorderColorTop = System.Drawing.Color.White;
            this.PanButtons.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.PanButtons.BorderSize = new System.Windows.Forms.Padding(1);
            this.PanButtons.Dock = System.Windows.Forms.DockStyle.Right;
            this.PanButtons.DoubleBuffering = true;
            this.PanButtons.Effect = sydetro.Type.ImageEffect.None;
            this.PanButtons.FocusAble = false;
            this.PanButtons.HueRotateStep = 5;
            this.PanButtons.HueRotateTimer = 100;
            this.PanButtons.IgnoreSetFocus = false;
            this.PanButtons.ImageBack = null;
            this.PanButtons.ImageBottomPixel = 1;
            this.PanButtons.ImageFore = null;
            this.PanButtons.ImageLeftMargin = 0;
            this.PanButtons.ImageRightPixel = 1;
            this.PanButtons.ImageSizeFixed = false;
            this.PanButtons.ImageTopMargin = 0;
            this.PanButtons.Location = new System.Drawing.Point(948, 0);
            this.PanButtons.Name = "PanButtons";
            this.PanButtons.PrintBackColor = System.Drawing.Color.White;
            this.PanButtons.PrintLike = false;
            this.PanButtons.RightUnderText = "";
            this.PanButtons.ScrollPosition = new System.Drawing.Point(0, 0);
            this.PanButtons.Size = new System.Drawing.Size(109, 739);
            this.PanButtons.TabIndex = 26;
            this.PanButtons.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.PanButtons.UseAntialias = false;
            this.PanButtons.Visible = false;
            // 
            // FrmExtendedBrowser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1057, 768);
            this.Controls.Add(this.m_br);
            this.Controls.Add(this.PanButtons);
            this.Controls.Add(this.StatusBar);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "FrmExtendedBrowser";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FenbeMex Browser";
            this.Load += new System.EventHandler(this.FrmExtendedBrowser_Load);
            this.Shown += new System.EventHandler(this.FrmExtendedBrowser_Shown);
            this.StatusBar.ResumeLayout(false);
            this.StatusBar.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.StatusStrip StatusBar;
        private System.Windows.Forms.ToolStripStatusLabel StatusMessage;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private System.Windows.Forms.ToolStripProgressBar StatusPBar;
        private System.Windows.Forms.ToolStripStatusLabel StatusS;
        private System.Windows.Forms.ToolStripStatusLabel StatusR;
        private System.Windows.Forms.ToolStripStatusLabel StatusTime;
        private sydetro.Win.Tool.UI.PanelEx PanButtons;
    }
}
