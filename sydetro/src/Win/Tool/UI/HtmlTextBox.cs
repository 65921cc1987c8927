using System;
using System.Windows.Forms;
using sydetro.Events;
using sydetro.Type;

namespace sydetro.Win.Tool.UI
{
    /// <summary>
    /// HTML editor: a WebBrowser in design mode under a small tool bar (bold, italic, underline,
    /// picture). A picture is handed to the host through NeedFileWork (UploadFile) and put in the
    /// text with the address the host gives back (HttpFile), or the local file when it gives none.
    /// </summary>
    public class HtmlTextBox : UserControl
    {
        /// <summary>
        /// Tool bar and browser together form the whole editor surface. The tool bar holds the
        /// three formatting buttons and the picture button.
        /// </summary>
        private ToolStrip toolBar;
        private WebBrowser browser;
        /// <summary>
        /// Body HTML that has not yet been written into the document. While this is non-null, both
        /// getters return it instead of reading the live DOM. DocumentCompleted writes it into the
        /// body and then clears it.
        /// </summary>
        private string pendingBody = null;

        /// <summary>
        /// Raised on the UI thread from the picture button. The handler must set isSucces and
        /// HttpFile before it returns, because both are read right after the call.
        /// </summary>
        public event NeedFileWorkEventHandler NeedFileWork;

        public HtmlTextBox()
        {
            this.browser = new WebBrowser();
            this.browser.Dock = DockStyle.Fill;
            this.browser.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(this.browser_DocumentCompleted);
            this.toolBar = new ToolStrip();
            this.toolBar.GripStyle = ToolStripGripStyle.Hidden;
            this.toolBar.Items.Add(MakeButton("B", "Bold"));
            this.toolBar.Items.Add(MakeButton("I", "Italic"));
            this.toolBar.Items.Add(MakeButton("U", "Underline"));
            ToolStripButton btnImage = new ToolStripButton("Image");
            btnImage.Click += new EventHandler(this.btnImage_Click);
            this.toolBar.Items.Add(btnImage);
            this.Controls.Add(this.browser);
            // The Fill browser is added before the tool bar, so the tool bar is laid out first at
            // the top and the browser takes the space that is left. Swapping these two adds would
            // put the browser under the tool bar.
            this.Controls.Add(this.toolBar);
            // Loading this empty page starts a navigation. Until DocumentCompleted fires, Document
            // can be null or busy, so an early BodyText assignment is held in pendingBody.
            this.browser.DocumentText = "<html><body></body></html>";
        }

        private ToolStripButton MakeButton(string text, string command)
        {
            ToolStripButton btn = new ToolStripButton(text);
            // Each button captures its own command name. A click before any document exists does
            // nothing.
            btn.Click += (s, e) => { if (this.browser.Document != null) this.browser.Document.ExecCommand(command, false, null); };
            return btn;
        }

        private void browser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            if (this.browser.Document == null) return;
            // This runs after every completed load, including loads started by the FullText
            // setter, so each new document is editable again.
            this.browser.Document.ExecCommand("EditMode", false, null);
            // If the body is still missing, pendingBody is kept for the next completed load.
            if (this.pendingBody != null && this.browser.Document.Body != null)
            {
                this.browser.Document.Body.InnerHtml = this.pendingBody;
                this.pendingBody = null;
            }
        }

        /// <summary>
        /// HTML inside the body.
        /// </summary>
        public string BodyText
        {
            get
            {
                // A pending value wins over the DOM, so a body set before loading reads back
                // exactly as it was given.
                if (this.pendingBody != null) return this.pendingBody;
                if (this.browser.Document == null || this.browser.Document.Body == null) return "";
                return this.browser.Document.Body.InnerHtml ?? "";
            }
            set
            {
                // While a load is in progress, a value written into the current body would be lost
                // when the new document replaces it. It is deferred instead.
                if (this.browser.Document != null && this.browser.Document.Body != null && !this.browser.IsBusy)
                    this.browser.Document.Body.InnerHtml = value ?? "";
                else
                    this.pendingBody = value ?? "";
            }
        }

        /// <summary>
        /// The whole HTML document.
        /// </summary>
        public string FullText
        {
            get
            {
                // This wrapper is built here and may differ from the markup the browser produces
                // once the body is loaded.
                if (this.pendingBody != null) return "<html><body>" + this.pendingBody + "</body></html>";
                if (this.browser.Document == null || this.browser.Document.Body == null) return "";
                // Body.Parent is the html element. When it is absent, only the body's markup is
                // returned.
                HtmlElement root = this.browser.Document.Body.Parent;
                return root != null ? root.OuterHtml : this.browser.Document.Body.OuterHtml;
            }
            set
            {
                // Clearing pendingBody keeps an older BodyText value from overwriting the new
                // document when it completes.
                this.pendingBody = null;
                this.browser.DocumentText = value ?? "";
            }
        }

        public void DoFocus()
        {
            // Focusing the control and then the document sends typing to the editable page rather
            // than only to the host control.
            this.browser.Focus();
            if (this.browser.Document != null) this.browser.Document.Focus();
        }

        private void btnImage_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = "Image|*.jpg;*.jpeg;*.png;*.gif;*.bmp|All|*.*";
                if (dlg.ShowDialog() != DialogResult.OK) return;
                // The local file URI is the source used when no handler runs or the handler
                // returns no address.
                string src = new Uri(dlg.FileName).AbsoluteUri;
                if (NeedFileWork != null)
                {
                    FileUploadData data = new FileUploadData();
                    data.LocalFile = dlg.FileName;
                    NeedFileWorkEventArgs ea = new NeedFileWorkEventArgs(this, FileUploadMode.UploadFile, data, true, "");
                    ea.LocalFile = dlg.FileName;
                    NeedFileWork(this, ea);
                    // The returned address replaces the local URI only when the handler reports
                    // success and HttpFile is not the empty string.
                    if (ea.isSucces && ea.HttpFile != "") src = ea.HttpFile;
                }
                // The image goes in at the caret. If no document exists, nothing is inserted, even
                // though the handler has already run.
                if (this.browser.Document != null) this.browser.Document.ExecCommand("InsertImage", false, src);
            }
        }
    }
}
