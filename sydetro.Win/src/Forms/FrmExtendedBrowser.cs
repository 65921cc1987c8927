/*
 * Hosts an ExtendedWebBrowser and mirrors its state onto the form: the status text goes to the
 * status bar, load progress goes to the progress bar and cursor, and the document title goes into
 * the window caption. On Load it shows the given HTML, or, if there is none, navigates to the
 * given URL. An optional list of ButtonMakeData builds a column of buttons in a right-hand panel,
 * and their clicks come back out through the ButtonClicked event carrying the button and its data.
 * Requests for a new window open another instance of this form.
 */
using sydetro.Type;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using sydetro.Win.Tool.UI;

namespace sydetro.Win.Forms
{
    public partial class FrmExtendedBrowser : Form
    {
        public ExtendedWebBrowser m_br;

        public event System.EventHandler<ButtonClickedArgs> ButtonClicked;

        public class ButtonClickedArgs : System.EventArgs
        {
            public ButtonMakeData Data;
            public ButtonEx Btn;
            public ButtonClickedArgs(ButtonEx _Btn, ButtonMakeData _Data)
            {
                Btn = _Btn;
                Data = _Data;
            }
        }

        /// <summary>
        /// Does nothing when no handler is attached.
        /// </summary>
        public void OnButtonClicked(ButtonClickedArgs e)
        {
            if (ButtonClicked != null)
                ButtonClicked(this, e);
        }

        public string firsturl = "";
        public string firstHtml = "";
        List<ButtonMakeData> AddedDocuments = null;

        /// <summary>
        /// Y position for the next side button. It starts at 10 and grows by the button height plus
        /// 10 (67), so buttons sit at 10, 77, 144 and so on.
        /// </summary>
        int btnTop = 10;

        public FrmExtendedBrowser(string m_firsturl = "", string m_firstHtml = "", List<ButtonMakeData> m_AddedDocuments = null)
        {
            InitializeComponent();
            firsturl = m_firsturl;
            firstHtml = m_firstHtml;


            // The side panel is only made visible here, so buttons added through MakeButtonEx
            // after construction stay hidden unless the list had items.
            AddedDocuments = m_AddedDocuments;
            // These two handlers are attached in code rather than in the designer file.
            m_br.StatusTextChanged += new System.EventHandler(m_br_StatusTextChanged);
            m_br.DocumentTitleChanged += new System.EventHandler(m_br_DocumentTitleChanged);
            if (AddedDocuments != null && AddedDocuments.Count > 0)
            {
                for (int i = 0; i < AddedDocuments.Count; i++)
                {
                    ButtonMakeData item = AddedDocuments[i];
                    MakeButtonEx(item);
                }
                PanButtons.Visible = true;
            }
        }

        public void MakeButtonEx(ButtonMakeData btndata)
        {
            ButtonEx btn = new ButtonEx();
            btn.BackgroundImage = global::sydetro.Win.Properties.Resources.btn_backlong;
            btn.ButtonImage = btndata.ButtonImage;
            btn.FlatStyle = FlatStyle.Popup;
            btn.Image = null;
            btn.ImgWidth = 32;
            btn.LeftSpace = 0;
            btn.Location = new System.Drawing.Point(11, btnTop);
            btn.Name = btndata.Key;
            btn.Size = new System.Drawing.Size(88, 57);
            btn.TabIndex = 0;
            btn.Text = btndata.Text;
            btn.TopSpace = 0;
            btn.UseVisualStyleBackColor = true;
            // The source data is kept on the button so the click handler can recover it without a
            // lookup.
            btn.TagData1 = btndata;
            btn.Click += new System.EventHandler(buttonEx1_Click);
            PanButtons.Controls.Add(btn);
            btnTop += btn.Height + 10;
        }

        private void buttonEx1_Click(object sender, System.EventArgs e)
        {
            ButtonEx btn = (ButtonEx)sender;
            ButtonMakeData data = (ButtonMakeData)btn.TagData1;
            OnButtonClicked(new ButtonClickedArgs(btn, data));
        }


        private void m_br_DocumentTitleChanged(object sender, System.EventArgs e)
        {
            try
            {
                RefreshTitle();
            }
            catch
            {
            }
        }

        private void m_br_StatusTextChanged(object sender, System.EventArgs e)
        {
            // Status updates go through InvokeEx, and any exception while reading or writing the
            // text is swallowed.
            this.InvokeEx(new System.Action(() =>
            {
                try
                {
                    string str = m_br.StatusText;
                    StatusMessage.Text = str;
                }
                catch
                {
                }
            }), AggregateExceptionHandle.Ignore);
        }

        private void FrmExtendedBrowser_Load(object sender, System.EventArgs e)
        {
            // Inline HTML takes priority; the URL is used only when no HTML was given.
            if (firstHtml != "")
            {
                m_br.DocumentText = firstHtml;
            }
            else if (firsturl != "")
            {
                m_br.Navigate(firsturl);
            }
        }

        private void FrmExtendedBrowser_Shown(object sender, System.EventArgs e)
        {

        }

        public void Navigate(string url)
        {
            m_br.Navigate(url);
        }

        private void extendedWebBrowser1_StartNewWindow(object sender, BrowserExtendedNavigatingEventArgs e)
        {
            // Requests for about:blank are cancelled outright, so no empty window opens.
            if (e.Url.ToString() == "about:blank")
            {
                e.Cancel = true;
                return;
            }
            FrmExtendedBrowser br = new FrmExtendedBrowser();
            br.Show();
            // The new form's browser Application object is handed back through AutomationObject
            // for the requested window.
            e.AutomationObject = br.m_br.Application;
        }

        private void m_br_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            this.Cursor = Cursors.Hand;
        }

        private void m_br_ProgressChanged(object sender, WebBrowserProgressChangedEventArgs e)
        {
            try
            {
                // Progress is scaled to a percentage; for example, 50 of 200 gives 25. Any value
                // outside 0–99, such as 200 of 200 giving 100, resets the bar and restores the
                // cursor that Navigating set to Hand.
                int ip = (int)((double)e.CurrentProgress / (double)e.MaximumProgress * 100.0);
                if (ip >= 0 && ip < 100)
                {
                    StatusPBar.Value = ip;
                }
                else
                {
                    StatusPBar.Value = 0;
                    this.Cursor = Cursors.Default;
                }
            }
            catch
            {
            }
        }

        private void m_br_Navigated(object sender, WebBrowserNavigatedEventArgs e)
        {
            RefreshTitle();
        }

        private void m_br_Downloading(object sender, System.EventArgs e)
        {

        }

        private void m_br_DownloadComplete(object sender, System.EventArgs e)
        {

        }

        private void m_br_StartNavigate(object sender, BrowserExtendedNavigatingEventArgs e)
        {

        }

        private void m_br_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
        }


        public void RefreshTitle()
        {
            try
            {
                // If the call itself throws, the caption falls back to the plain form title
                // without a document title.
                this.InvokeEx(new System.Action(() =>
                {
                    this.Text = m_br.DocumentTitle + " - FenbeMex Browser";
                }), AggregateExceptionHandle.Ignore);
            }
            catch
            {
                this.Text = "FenbeMex Browser";
            }
        }


    }
}
