/*
 * Shows HTML in an embedded browser with a toolbar for save, print, preview and page setup. The
 * constructor stores the main HTML, optional extra HTML and its title, edit/delete callbacks with
 * a record number, and extra toolbar buttons, then calls MakeHtml. MakeHtml wraps the main HTML in
 * a head and body when those tags are missing and shows main plus extra HTML. The dropdown items
 * redisplay combined, main-only or extra-only views from the stored pieces. Edit, delete and extra
 * buttons hide the form, run their callback and then close it. Because the form is ComVisible and
 * set as ObjectForScripting, page script can call MakeViewerEvent, which raises ViewerEvent
 * carrying TagData.
 */
using sydetro;
using sydetro.Events;
using sydetro.Type;
using sydetro.Win;
using sydetro.Properties;
using sydetro.Win.Tool.UI;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Windows.Forms;

namespace sydetro.Win.Forms
{
    [ComVisible(true)]
    [PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
    public partial class FrmHtmlViewer : Form
    {
        public event ViewerEventEventHandler ViewerEvent;
        /// <summary>
        /// Builds the event arguments with the current TagData; with no subscribers nothing is
        /// created or raised.
        /// </summary>
        private void OnViewerEvent(string mode, string value)
        {
            if (ViewerEvent != null)
            {
                ViewerEventEventArgs e = new ViewerEventEventArgs(mode, value, this.TagData);
                ViewerEvent(this, e);
            }
        }

        private void OnViewerEvent(ViewerEventEventArgs e)
        {
            if (ViewerEvent != null)
                ViewerEvent(this, e);
        }

        private string Title = "";
        /// <summary>
        /// p1 and p2 hold the generated prefix and suffix from MakeHtml, and the dropdown handlers
        /// reuse them to rebuild each view.
        /// </summary>
        private string sourceHTML = "";
        private string AddHTML = "";
        private string AddHTmlTitle = "";
        public object TagData = null;
        private Action<int> EditFunction = null;
        private Action<int> DeleteFunction = null;
        /// <summary>
        /// Edit and delete are offered only when this is above zero.
        /// </summary>
        private int RecordNo = 0;
        private string p1 = "";
        private string p2 = "";
        private List<ContentsButton> vBtns = null;

        public FrmHtmlViewer(string m_Title, string MainHtml, string AddHtml = "", string m_AddHTmlTitle = "", FormWindowState winState = FormWindowState.Normal, object m_Tag = null, Action<int> m_EditFunction = null, Action<int> m_DeleteFunction = null, int m_RecordNo = 0, List<ContentsButton> _vBtns = null)
        {
            InitializeComponent();
            // Setting ObjectForScripting requires a COM-visible object, which the ComVisible
            // attribute on the class provides.
            webBrowser1.ObjectForScripting = this;
            webBrowser1.UseDefaultNewWindow = NewWindowMode.Inner;

            sourceHTML = MainHtml;
            AddHTML = AddHtml;
            AddHTmlTitle = m_AddHTmlTitle;
            TagData = m_Tag;
            Title = m_Title;
            this.Text = Title;
            this.WindowState = winState;

            EditFunction = m_EditFunction;
            DeleteFunction = m_DeleteFunction;
            RecordNo = m_RecordNo;

            // A callback alone is not enough: with EditFunction set but RecordNo 0, the edit
            // button stays hidden.
            toolEdit.Visible = (EditFunction != null && RecordNo > 0);
            toolDelete.Visible = (DeleteFunction != null && RecordNo > 0);

            vBtns = _vBtns;
            // The separator before the extra buttons appears only when at least one button is
            // supplied.
            if (vBtns != null && vBtns.Count > 0)
            {
                ToolSepMore.Visible = true;
                for (int i = 0; i < vBtns.Count; i++)
                {
                    ContentsButton btn = vBtns[i];

                    MakeButton(btn);
                }
            }

            MakeHtml();
        }


        /// <summary>
        /// Each button is appended after the existing toolbar items. Its Tag holds the
        /// ContentsButton so the shared click handler can recover the key, data and callback.
        /// </summary>
        public void MakeButton(ContentsButton btn)
        {
            ToolStripButton minBtn = new ToolStripButton();

            minBtn.Font = new System.Drawing.Font("맑은 고딕", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))));
            minBtn.ForeColor = System.Drawing.Color.SteelBlue;
            minBtn.Image = global::sydetro.Properties.Resources.icon_copy;
            minBtn.ImageScaling = ToolStripItemImageScaling.None;
            minBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            minBtn.Name = btn.ContentsButtonKey;
            minBtn.Padding = new Padding(0, 0, 5, 0);
            minBtn.Size = new System.Drawing.Size(100, 34);
            minBtn.Text = btn.ContentsButtonTitle;
            minBtn.Enabled = btn.ContentsButtonEnabled;
            minBtn.Visible = true;
            minBtn.Tag = btn;

            minBtn.Click += new System.EventHandler(this.moreBtn_Click);
            this.TopTool.Items.Add(minBtn);

        }

        private void moreBtn_Click(object sender, EventArgs e)
        {
            ToolStripButton btn = (ToolStripButton)sender;

            ContentsButton ct = (ContentsButton)btn.Tag;

            // A non-empty confirmation text triggers a Yes/No prompt; No returns and leaves the
            // viewer open.
            if (ct.ContentsButtonConfirm != "")
            {
                if (MessageBoxEx.Show(ct.ContentsButtonConfirm, MessageBoxButtons.YesNo, MessageBoxIcon.Question, -1) == DialogResult.Yes)
                {

                }
                else
                    return;
            }

            // The callback runs while the viewer is hidden, and the form closes once the callback
            // returns. The callback receives the key and the data as an array.
            this.Hide();

            if (ct.ContentsButtonFunctions != null)
                ct.ContentsButtonFunctions(ct.ContentsButtonKey, ct.ContentsButtonData.ToArray());

            this.Close();
        }

        /// <summary>
        /// A null title or main HTML keeps the current value. The extra HTML and its title are
        /// replaced on every call, so omitting them clears the extra section.
        /// </summary>
        public void RefreshViewer(string m_Title, string MainHtml, string AddHtml = "", string m_AddHTmlTitle = "")
        {
            if (MainHtml != null)
                sourceHTML = MainHtml;
            AddHTML = AddHtml;
            AddHTmlTitle = m_AddHTmlTitle;
            if (m_Title != null)
            {
                Title = m_Title;
                this.Text = Title;
            }
            MakeHtml();
        }
        /// <summary>
        /// Replaces only the extra HTML; a null extra title keeps the old one. A call with two
        /// strings binds here rather than to the overload above, because this one needs no
        /// defaulted parameters.
        /// </summary>
        public void RefreshViewer(string AddHtml, string m_AddHTmlTitle = null)
        {
            AddHTML = AddHtml;
            if (m_AddHTmlTitle != null)
                AddHTmlTitle = m_AddHTmlTitle;
            MakeHtml();
        }

        public void MakeHtml()
        {

            // A main source without its own body tag is prefixed with a generated head, title and
            // styled body opener.
            if (sourceHTML.indexOfEx("<body") < 0)
            {
                StringWriter str1 = new StringWriter();
                str1.WriteLine("<head>");
                str1.WriteLine("<title>" + Title + "</title>");
                str1.WriteLine("<base target=\"_blank\">");
                str1.WriteLine("</head>");
                str1.WriteLine("<body bgcolor=\"#FFFFFF\" leftmargin=\"0\" topmargin=\"0\" marginwidth=\"0\" marginheight=\"0\" style=\"padding:20px 20px 20px 20px;font-family:나눔고딕; font-size:10pt;\">");
                p1 = str1.ToTrim("");
            }
            // The closing tag is added only when the source lacks one.
            if (sourceHTML.indexOfEx("</body") < 0)
            {
                p2 = "</body>";
            }

            // Order is prefix, main, extra, suffix. If the source has its own closing body tag,
            // the extra HTML lands after it.
            webBrowser1.DocumentText = p1 + sourceHTML + AddHTML + p2;

            // The view-selection dropdown is shown only when extra HTML exists, and its item texts
            // include the extra title.
            if (AddHTML != "")
            {
                ToolStrip1.Text = "원문 + " + AddHTmlTitle + " 보기";
                ToolStrip2.Text = "원문만 보기";
                ToolStrip3.Text = AddHTmlTitle + "만 보기";
                ToolSourceSelect.Visible = ToolSourceSelectLine.Visible = true;
            }
        }

        private void FrmHtmlViewer_Load(object sender, EventArgs e)
        {

        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            webBrowser1.ShowSaveAsDialog();
        }

        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            webBrowser1.ShowPrintDialog();
        }

        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            webBrowser1.ShowPrintPreviewDialog();
        }

        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            webBrowser1.ShowPageSetupDialog();
        }

        /// <summary>
        /// Combined view, rebuilt from the stored pieces without calling MakeHtml again.
        /// </summary>
        private void ToolStrip1_Click(object sender, EventArgs e)
        {
            webBrowser1.DocumentText = p1 + sourceHTML + AddHTML + p2;
        }

        private void ToolStrip2_Click(object sender, EventArgs e)
        {
            webBrowser1.DocumentText = p1 + sourceHTML + p2;
        }

        private void ToolStrip3_Click(object sender, EventArgs e)
        {
            webBrowser1.DocumentText = p1 + AddHTML + p2;
        }

        /// <summary>
        /// Public so page script can reach it through the scripting object and notify ViewerEvent
        /// subscribers.
        /// </summary>
        public void MakeViewerEvent(string Mode, string Data)
        {
            OnViewerEvent(Mode, Data);
        }

        /// <summary>
        /// Hides the viewer, runs the edit callback with the record number, then closes once the
        /// callback returns.
        /// </summary>
        private void toolEdit_Click(object sender, EventArgs e)
        {
            if (EditFunction != null)
            {
                this.Hide();
                EditFunction(RecordNo);
                this.Close();
            }
        }

        private void toolDelete_Click(object sender, EventArgs e)
        {
            // Deletion needs a Yes answer; No leaves the viewer open and runs nothing.
            if (DeleteFunction != null)
            {
                string msg = iasm.Module.GetIasmResource("__IAS_0128", "정말 선택하신 자료를 삭제 하시겠습니까?");
                if (MessageBox.Show(msg, "QUESTiON", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    this.Hide();
                    DeleteFunction(RecordNo);
                    this.Close();
                }
            }
        }
    }
}
