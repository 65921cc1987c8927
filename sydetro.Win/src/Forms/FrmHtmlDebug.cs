/*
 * Shows caller-supplied HTML inside a fixed page skeleton in a WebBrowser, optionally with a
 * Yes/No bar whose choice is left in Result. The constructor builds the page and picks the layout
 * by mode. Load and Resize lay out the browser, the bottom panel and the loading label, and
 * DocumentCompleted uncovers the page. Callers read Result after the form closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using sydetro;

using sydetro.Win.Tool.UI;
using sydetro.Win.Properties;

using sydetro.Win.Tool;

namespace sydetro.Win.Forms
{
    public partial class FrmHtmlDebug : Form
    {
        /// <summary>
        /// Set once by the constructor; Resize reads it to decide whether the browser leaves room
        /// for the bottom panel.
        /// </summary>
        private sydetro.Type.HtmlDebuConfirmMode Mode = sydetro.Type.HtmlDebuConfirmMode.View;
        /// <summary>
        /// Only btnYes sets 1, so closing by Escape, No or the title bar leaves 0.
        /// </summary>
        public int Result = 0;
        public FrmHtmlDebug(string Caption, string InText, sydetro.Type.HtmlDebuConfirmMode _Mode = sydetro.Type.HtmlDebuConfirmMode.View)
        {
            InitializeComponent();
            Text = Caption;

            // Filling the form keeps the label over the browser until the document completes.
            lblLoading.Dock = DockStyle.Fill;
            
            Mode = _Mode;
            // Only Confirm shows the button bar, and the caption doubles as its question text.
            if (Mode == sydetro.Type.HtmlDebuConfirmMode.Confirm) {
                lblMessage.Text = Caption;
                panBottom.Visible = true;
            }
            else {
                panBottom.Visible = false;
            }
            
            StringWriter ht = new StringWriter();

            ht.WriteLine("<html xmlns=\"http://www.w3.org/1999/xhtml\">");
            ht.WriteLine("<head>");
            ht.WriteLine("\t<meta http-equiv=Content-Type content=\"text/html; charset=utf-8\">");
            ht.WriteLine("\t<meta http-equiv=Cache-Control content=no-cache>");
            ht.WriteLine("\t<meta http-equiv=Pragma content=no-cache>");
            ht.WriteLine("\t<meta http-equiv=Expires CONTENT=0>");
            ht.WriteLine("\t");
            ht.WriteLine("\t<!-- Common StyleSheet For Net System Sites-->");
            ht.WriteLine("\t<style> ");
            ht.WriteLine(iasm.CommonStyle);
            ht.WriteLine("\t</style> ");
            ht.WriteLine("");
            ht.WriteLine("<body bgcolor=\"#FFFFFF\" leftmargin=\"0\" topmargin=\"0\" marginwidth=\"0\" marginheight=\"0\" style=\"padding:20px 20px 20px 20px;\">");
            // InText goes into the body as-is, so it must already be HTML; any markup in it is
            // rendered, not escaped.
            ht.WriteLine(InText);
            ht.WriteLine("</body>");
            ht.WriteLine("</html>");

            webBR.DocumentText = ht.ToString();
        }

        private void FrmHtmlDebug_Load(object sender, EventArgs e)
        {
            panBottom.Location = new Point(0, 0);
            // The handler ignores its arguments, so nulls are enough to run the first layout.
            FrmHtmlDebug_Resize(null, null);
        }

        private void FrmHtmlDebug_Resize(object sender, EventArgs e)
        {
            Rectangle r = this.ClientRectangle;

            panBottom.Width = r.Width;
            // The panel is pinned to the bottom even while hidden in View mode.
            panBottom.Top = r.Height-panBottom.Height;

            webBR.Left = 0;
            webBR.Top = 0;

            if (Mode == sydetro.Type.HtmlDebuConfirmMode.View) {
                webBR.Height = r.Height;
            }
            else {
                // Any mode other than View stops the browser at the panel's top edge.
                webBR.Height = panBottom.Top;

                // Buttons are right-aligned with 7-pixel gaps: a 600-wide client and 80-wide
                // buttons give btnNo.Left 513 and btnYes.Left 426.
                btnNo.Left= r.Width - btnNo.Width-7;
                btnYes.Left = btnNo.Left - btnYes.Width-7;
            }

            webBR.Width = r.Width;

            // Copying the browser bounds keeps the label covering it after resizes during loading.
            lblLoading.Location = webBR.Location;
            lblLoading.Size = webBR.Size;
        }

        private void FrmHtmlDebug_FormClosing(object sender, FormClosingEventArgs e)
        {

        }
        private void webBR_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            if (lblLoading.Visible) lblLoading.Visible = false;
        }

        private void btnNo_Click(object sender, EventArgs e)
        {
            Result = 0;
            Close();
        }

        private void btnYes_Click(object sender, EventArgs e)
        {
            Result = 1;
            Close();
        }
    }
}
