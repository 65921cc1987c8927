using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace sydetro.Base.Forms;

partial class FrmFlashInstall
{
    private WebBrowser webBrowser1;
    private Timer timer1;
    private IContainer components = null;

    protected override void Dispose(bool Disposing)
    {
        if (Disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(Disposing);
    }

    private void InitializeComponent()
    {
        components = new Container();
        webBrowser1 = new WebBrowser();
        timer1 = new Timer(components);
        this.SuspendLayout();
        webBrowser1.Dock = DockStyle.Fill;
        webBrowser1.Location = new Point(0, 0);
        webBrowser1.MinimumSize = new Size(20, 23);
        webBrowser1.Name = "webBrowser1";
        webBrowser1.Size = new Size(506, 333);
        webBrowser1.TabIndex = 0;
        timer1.Tick += new EventHandler(timer1_Tick);
        this.AutoScaleDimensions = new SizeF(7f, 14f);
        this.AutoScaleMode = AutoScaleMode.None;
        this.ClientSize = new Size(506, 333);
        this.Controls.Add(webBrowser1);
        this.Font = new Font("나눔고딕", 9f);
        this.Name = "FrmFlashInstall";
        this.ShowInTaskbar = false;
        this.Text = "FrmFlashInstall";
        this.Load += new EventHandler(FrmFlashInstall_Load);
        this.Shown += new EventHandler(FrmFlashInstall_Shown);
        this.ResumeLayout(false);
    }
}
