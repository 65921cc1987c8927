using System;
using System.IO;
using System.Windows.Forms;

namespace sydetro.Base.Forms;

public partial class FrmFlashInstall : Form
{
    public FrmFlashInstall()
    {
        InitializeComponent();
        StringWriter SW = new StringWriter();
        SW.WriteLine("<object id=\"flashLogoId\" width=\"298\" height=\"125\" title=\"새해 복 많이 받으세요\"");
        SW.WriteLine("codebase=\"https://fpdownload.macromedia.com/pub/shockwave/cabs/flash/swflash.cab#version=9,0,0,0\"");
        SW.WriteLine("classid=\"clsid:d27cdb6e-ae6d-11cf-96b8-444553540000\">");
        SW.WriteLine("<param name=\"wmode\" value=\"transparent\" />");
        SW.WriteLine("<param name=\"allowScriptAccess\" value=\"always\" />");
        SW.WriteLine("<param name=\"quality\" value=\"high\" />");
        SW.WriteLine("</object>");
        SW.WriteLine("");
        // The object tag's codebase lets the browser control fetch and install the Flash player
        // when it is missing.
        webBrowser1.DocumentText = SW.ToString();
    }

    private void FrmFlashInstall_Load(object Sender, EventArgs E)
    {
        // Moves the window far off every screen so it never shows; it must still be shown, since
        // the Shown event starts the close timer.
        this.Left = -100000;
        this.Top = -100000;
    }

    private void timer1_Tick(object Sender, EventArgs E)
    {
        Close();
    }

    private void FrmFlashInstall_Shown(object Sender, EventArgs E)
    {
        // The form closes one second after it first appears.
        timer1.Interval = 1000;
        timer1.Start();
    }
}
