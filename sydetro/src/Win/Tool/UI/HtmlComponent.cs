/*
 * Hosts one of three editors chosen by HtmlEditorMode: a plain text box with a label, a web page
 * loaded into br from NetSystemDoamin and driven by the OpenHtml, GetHtml and setFocus scripts, or
 * htmlTextBox1. InputMode switches each mode between editing and viewing. Viewing HTML goes to
 * brv, usually wrapped in a generated page. Text and FullText cache the value in m_Text and set
 * isTextInputed. If br's page cannot take the value yet, the page script, which sees this object
 * through ObjectForScripting, gets it later by calling EditorLoadComplete or GetHtml.
 * RefreshInputMode keeps exactly one child visible for each mode pair. RefreshBorder and the
 * Resize handler keep br, brv and txtBox inset by the border.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Web;
using System.Security.Permissions;
using System.Runtime.InteropServices;
using sydetro.Events;

namespace sydetro.Win.Tool.UI
{
    [ComVisible(true)]
    [PermissionSet(SecurityAction.Demand, Name = "FullTrust")]

    public partial class HtmlComponent : PanelD
    {
        public event ViewerEventEventHandler ViewerEvent;
        /// <summary>
        /// Packs mode, value and the current TagData into one argument object. When nothing is
        /// subscribed, nothing is built.
        /// </summary>
        void OnViewerEvent(string mode,string value)
        {
            if (ViewerEvent != null)
            {
                sydetro.Events.ViewerEventEventArgs ee = new Events.ViewerEventEventArgs(mode, value, this.TagData);

                ViewerEvent(this, ee);
            }
        }

        void OnViewerEvent(sydetro.Events.ViewerEventEventArgs e)
        {
            if (ViewerEvent != null) ViewerEvent(this, e);
        }

        [Description("해당 컨트롤에서 ViewerEvents에서 같이 넘길 데이터 입니다.")]
        [Category("VELRANIA")]
        [Browsable(true)]
        public object TagData
        {
            get { return _TagData; }
            set
            {
                if (_TagData != value)
                {
                    _TagData = value;
                }
            }
        }

        /// <summary>
        /// Base address for the editor page and for the view stylesheet. While it is empty,
        /// LoadEditor does nothing.
        /// </summary>
        string m_NetSystemDoamin = "";

        [Description("HTML Component의 입력 방식 모드입니다.")]
        [Category("VELRANIA")]
        [Browsable(true)]
        public sydetro.Type.HtmlEditorMode HtmlEditorMode
        {
            get { return m_HtmlMode; }
            set
            {
                if (m_HtmlMode != value)
                {
                    // Changing the mode loads the editor page if needed and swaps the visible
                    // child. m_Text is not pushed into the newly shown editor here, so set Text
                    // again after a mode change.
                    m_HtmlMode = value;
                    LoadEditor();
                    RefreshInputMode();
                }
            }
        }

        [Description("HTML Component의 입력/조회 모드입니다.")]
        [Category("VELRANIA")]
        [Browsable(true)]
        public Type.HtmlEditMode InputMode
        {
            get { return m_InputMode; }
            set
            {
                if (m_InputMode != value)
                {
                    // Same sequence as HtmlEditorMode. A switch to view mode does not rebuild brv
                    // from m_Text until Text or FullText is set again.
                    m_InputMode = value;
                    LoadEditor();
                    RefreshInputMode();
                }
            }
        }

        [Description("Border를 보일지 여부입니다")]
        [Category("VELRANIA")]
        [Browsable(true)]
        public bool ShowBorder
        {
            get { return m_ShowBorder; }
            set
            {
                if (m_ShowBorder != value)
                {
                    m_ShowBorder = value;
                    RefreshBorder();
                }
            }
        }

        /// <summary>
        /// m_Text holds the last value given to Text or FullText. isTextInputed turns true on the
        /// first set and stays true. isBrInputed turns true once br's page has been handed the
        /// content, by OpenHtml or by its own GetHtml call.
        /// </summary>
        string m_Text = "";
        bool isTextInputed = false;
        bool isBrInputed = false;

        [Description("필수 입력해야 하는지 여부")]
        [Category("VELRANIA")]
        [Browsable(true)]
        public string NetSystemDoamin
        {
            get { return m_NetSystemDoamin; }
            set
            {
                if (m_NetSystemDoamin != value)
                {
                    // Only loads the page. The guard in LoadEditor means a second, different
                    // address is ignored after the first navigation.
                    m_NetSystemDoamin = value;
                    LoadEditor();
                }
            }
        }

        [Description("Title Text")]
        [Category("VELRANIA")]
        [Browsable(true)]
        public string Title
        {
            get { return _Title; }
            set
            {
                // Read only when the Text setter builds the view page, so a new title shows only
                // after the next Text set.
                _Title = value;
            }
        }

        [Description("View Text")]
        [Category("VELRANIA")]
        [Browsable(true)]
        public string ViewText
        {
            // Whatever the last MakeViewerHtml call loaded into brv, wrapper included.
            get { return brv.DocumentText; }
        }

        [Description("input Text")]
        [Category("VELRANIA")]
        [Browsable(true)]
        public override string Text
        {
            get
            {
                if (HtmlEditorMode == Type.HtmlEditorMode.PlainTextBox)
                {
                    return txtBox.Text;
                }
                else if (HtmlEditorMode == Type.HtmlEditorMode.BrEditor)
                {
                    // Before the page has taken the content, reading back the cached value avoids
                    // calling a script that may not exist yet. After that, the page's GetHtml
                    // result is the live source.
                    if(isBrInputed)
                    {
                        return (string)br.Document.InvokeScript("GetHtml");
                    }
                    else
                    {
                        return m_Text;
                    }
                }
                else if (HtmlEditorMode == Type.HtmlEditorMode.Fredck)
                {
                    string txt = htmlTextBox1.BodyText;
                    if (txt == null) txt = "";
                    // A lone empty paragraph is reported as empty text, so a blank editor reads
                    // the same as "".
                    if (txt == "<P>&nbsp;</P>")
                    {
                        txt = "";
                    }
                    return txt;
                }
                else return "";
            }
            set
            {
                // Recorded before any mode handling, so it holds the raw value even when the
                // current mode ignores it.
                this.LastInputText = value;

                m_Text = value;
                isTextInputed = true;
                if (HtmlEditorMode == Type.HtmlEditorMode.PlainTextBox)
                {
                    // Both controls get the value, so switching InputMode later shows it without
                    // another set.
                    txtBox.Text = value;
                    lblBox.Text = value;
                }
                else if (HtmlEditorMode == Type.HtmlEditorMode.Fredck)
                {
                    if (InputMode == Type.HtmlEditMode.Edit)
                    {
                        htmlTextBox1.BodyText = value;
                    }
                    else
                    {
                        string css = "font-family:나눔고딕; font-size:10pt;";
                        // The inline font style is kept only while iasm.Language is empty.
                        // Otherwise the body takes the browser's default font.
                        if (iasm.Language != "") css = "";
                        System.IO.StringWriter vsw = new System.IO.StringWriter();
                        vsw.WriteLine("<html xmlns=\"http://www.w3.org/1999/xhtml\">");
                        vsw.WriteLine("<head>");
                        vsw.WriteLine("  <title>" + _Title + "</title>");
                        vsw.WriteLine("	<meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">");
                        vsw.WriteLine("	<meta http-equiv=\"Cache-Control\" content=\"no-cache\">");
                        vsw.WriteLine("	<meta http-equiv=\"Pragma\" content=\"no-cache\">");
                        vsw.WriteLine("	<meta http-equiv=\"Expires\" CONTENT=\"0\">");
                        vsw.WriteLine("</head>");
                        vsw.WriteLine("<body bgcolor=\"#FFFFFF\" leftmargin=\"0\" topmargin=\"0\" marginwidth=\"0\" marginheight=\"0\" style=\"padding:20px 20px 20px 20px;" + css + "\">");
                        vsw.WriteLine(m_Text);
                        vsw.WriteLine("</body>");
                        vsw.WriteLine("</html>");

                        MakeViewerHtml(vsw.ToString());
                    }
                }
                else if (HtmlEditorMode == Type.HtmlEditorMode.BrEditor)
                {
                    if (InputMode == Type.HtmlEditMode.Edit)
                    {
                        // While br is still navigating, nothing is pushed now. isTextInputed is
                        // already true, so EditorLoadComplete or GetHtml delivers m_Text later.
                        if (!br.IsBusy)
                        {
                            if (isBrInputed)
                            {
                                isBrInputed = true;
                                br.Document.InvokeScript("OpenHtml", new object[] { m_Text });
                            }
                            else
                            {
                                // On the first push a failure is swallowed and isBrInputed stays
                                // false, leaving the delivery to EditorLoadComplete.
                                try
                                {
                                    br.Document.InvokeScript("OpenHtml", new object[] { m_Text });
                                    isBrInputed = true;
                                }
                                catch
                                { }
                            }
                        }
                    }
                    else
                    {
                        System.IO.StringWriter vsw = new System.IO.StringWriter();

                        vsw.WriteLine("<html xmlns=\"http://www.w3.org/1999/xhtml\">");
                        vsw.WriteLine("<head>");
                        vsw.WriteLine("  <title>" + _Title + "</title>");
                        vsw.WriteLine("	<meta http-equiv=Content-Type content=\"text/html; charset=utf-8\">");
                        vsw.WriteLine("	<meta http-equiv=Cache-Control content=no-cache>");
                        vsw.WriteLine("	<meta http-equiv=Pragma content=no-cache>");
                        vsw.WriteLine("	<meta http-equiv=Expires CONTENT=0>");
                        vsw.WriteLine("	");
                        vsw.WriteLine("	<!-- Common StyleSheet For Net System Sites-->");
                        vsw.WriteLine("	<link rel=\"StyleSheet\" type=\"text/css\" href=\"" + NetSystemDoamin.AddRight("/") + "include/css/commonStyle.css\">");
                        vsw.WriteLine("");
                        vsw.WriteLine("<body bgcolor=\"#FFFFFF\" leftmargin=\"0\" topmargin=\"0\" marginwidth=\"0\" marginheight=\"0\" style=\"padding:20px 20px 20px 20px;\">");
                        vsw.WriteLine(m_Text);
                        vsw.WriteLine("</body>");
                        vsw.WriteLine("</html>");

                        // The wrapper is always built, but with IsRawHtml the plain m_Text is
                        // loaded instead, and it must then be a complete page.
                        if (IsRawHtml)
                        {
                            MakeViewerHtml(m_Text);
                        }
                        else
                        {
                            MakeViewerHtml(vsw.ToString());
                        }
                    }
                }
                // Runs for every mode, so setting text also makes the right child visible for the
                // current modes.
                RefreshInputMode();
            }
        }

        void MakeViewerHtml(string html)
        {
            brv.DocumentText = html;

            // Falls back to a temp file when the document text reads back empty once html tags and
            // NULs are stripped. For example, if brv reports "<html></html>", stripping leaves "",
            // so html is saved and brv navigates to the file.
            if (brv.DocumentText.ReplaceEx("<html>", "", false).ReplaceEx("</html>", "", false).ReplaceEx("\0", "", false) == "")
            {
                string f = iasm.File.MakeTempFileName("htmlview.html");
                iasm.File.SaveText(f, html);
                brv.Navigate(f);
            }
        }

        [Description("input Full HTML Text")]
        [Category("VELRANIA")]
        [Browsable(true)]
        public string FullText
        {
            get
            {
                // Unlike Text, the BrEditor branch returns br's whole page markup rather than the
                // GetHtml script result, and the other editor branch returns
                // htmlTextBox1.FullText.
                if (HtmlEditorMode == Type.HtmlEditorMode.PlainTextBox)
                {
                    return txtBox.Text;
                }
                else if (HtmlEditorMode == Type.HtmlEditorMode.BrEditor)
                {
                    if (isBrInputed)
                    {
                        return br.DocumentText;
                    }
                    else
                    {
                        return m_Text;
                    }
                }
                else if (HtmlEditorMode == Type.HtmlEditorMode.Fredck)
                {
                    string txt = htmlTextBox1.FullText;
                    if (txt == null) txt = "";
                    if (txt == "<P>&nbsp;</P>")
                    {
                        txt = "";
                    }
                    return txt;
                }
                else return "";
            }
            set
            {
                // Unlike the Text setter, this leaves LastInputText untouched and adds no wrapper,
                // since the value is taken as a full document.
                m_Text = value;
                isTextInputed = true;
                if (HtmlEditorMode == Type.HtmlEditorMode.PlainTextBox)
                {
                    txtBox.Text = value;
                    lblBox.Text = value;
                }
                else if (HtmlEditorMode == Type.HtmlEditorMode.BrEditor)
                {
                    if (InputMode == Type.HtmlEditMode.Edit)
                    {
                        if (!br.IsBusy)
                        {
                            if (isBrInputed)
                            {
                                isBrInputed = true;
                                br.Document.InvokeScript("OpenHtml", new object[] { m_Text });
                            }
                            else
                            {
                                try
                                {
                                    // This first push also checks br.Document for null, so a page
                                    // not yet created is skipped instead of throwing.
                                    if (br != null && br.Document != null)
                                    {
                                        br.Document.InvokeScript("OpenHtml", new object[] { m_Text });
                                        isBrInputed = true;
                                    }
                                }
                                catch
                                { }
                            }
                        }
                    }
                    else
                    {
                        System.IO.StringWriter vsw = new System.IO.StringWriter();
                        // WriteLine appends a line terminator, so the non-raw path loads m_Text
                        // plus a trailing newline.
                        vsw.WriteLine(m_Text);
                        if (IsRawHtml)
                        {
                            MakeViewerHtml(m_Text);
                        }
                        else
                        {
                            MakeViewerHtml(vsw.ToString());
                        }
                    }
                }
                else if (HtmlEditorMode == Type.HtmlEditorMode.Fredck)
                {
                    if (InputMode == Type.HtmlEditMode.Edit)
                    {
                        htmlTextBox1.FullText = value;
                    }
                    else
                    {
                        System.IO.StringWriter vsw = new System.IO.StringWriter();
                        vsw.WriteLine(m_Text);
                        MakeViewerHtml(vsw.ToString());
                    }
                }
                RefreshInputMode();
            }
        }

        public bool IsRawHtml = false;

        public object _TagData = null;

        Type.HtmlEditMode m_InputMode = Type.HtmlEditMode.Edit;
        Type.HtmlEditorMode m_HtmlMode = Type.HtmlEditorMode.BrEditor;

        /// <summary>
        /// Set after the first BrEditor navigation, and never cleared anywhere in this class.
        /// </summary>
        bool m_isLoadEditor = false;

        string _Title = "";
        bool m_ShowBorder = false;
        /// <summary>
        /// Public, and written only by the Text setter.
        /// </summary>
        public string LastInputText = "";
        /// <summary>
        /// Address of the last editor navigation, compared with finished document URLs.
        /// </summary>
        string LastHref = "";
        public HtmlComponent()
        {
            InitializeComponent();
            // Exposes this object's public members, such as EditorLoadComplete, GetHtml and
            // MakeViewerEvent, to script in both browsers. The ComVisible attribute on the class
            // allows this.
            br.ObjectForScripting = this;
            brv.ObjectForScripting = this;
            // These three fill the panel by docking. br, brv and txtBox are sized by hand in the
            // Resize handler so that the border inset can apply.
            htmlTextBox1.Dock = DockStyle.Fill;
            txtBox.Dock = DockStyle.Fill;
            lblBox.Dock = DockStyle.Fill;
        }

        private void HtmlComponent_Load(object sender, EventArgs e)
        {
            // Applies the initial inset and sizing once the control loads.
            RefreshBorder();
        }

        public void DoFocus()
        {
            // Focus moves only in edit mode. In view mode nothing is focused.
            if (HtmlEditorMode == Type.HtmlEditorMode.PlainTextBox)
            {
                if (InputMode == Type.HtmlEditMode.Edit)
                {
                    txtBox.Focus();
                }
            }
            else if (HtmlEditorMode == Type.HtmlEditorMode.Fredck)
            {
                if (InputMode == Type.HtmlEditMode.Edit)
                {
                    htmlTextBox1.DoFocus();
                }
            }
            else if (HtmlEditorMode == Type.HtmlEditorMode.BrEditor)
            {
                if (InputMode == Type.HtmlEditMode.Edit)
                {
                    br.Focus();
                }
            }
        }

        /// <summary>
        /// Each known mode and InputMode pair shows exactly one child: txtBox, lblBox,
        /// htmlTextBox1, br or brv. An unknown mode leaves visibility unchanged.
        /// </summary>
        void RefreshInputMode()
        {
            if (HtmlEditorMode == Type.HtmlEditorMode.PlainTextBox)
            {
                if (InputMode == Type.HtmlEditMode.Edit)
                {
                    br.Visible = false;
                    brv.Visible = false;
                    txtBox.Visible = true;
                    htmlTextBox1.Visible = false;
                    lblBox.Visible = false;
                }
                else
                {
                    br.Visible = false;
                    brv.Visible = false;
                    txtBox.Visible = false;
                    htmlTextBox1.Visible = false;
                    lblBox.Visible = true;
                }
            }
            else if (HtmlEditorMode == Type.HtmlEditorMode.Fredck)
            {
                lblBox.Visible = false;
                if (InputMode == Type.HtmlEditMode.Edit)
                {
                    htmlTextBox1.Visible = true;
                    br.Visible = false;
                    brv.Visible = false;
                    txtBox.Visible = false;
                }
                else
                {
                    htmlTextBox1.Visible = false;
                    br.Visible = false;
                    brv.Visible = true;
                    txtBox.Visible = false;
                }
            }
            else if (HtmlEditorMode == Type.HtmlEditorMode.BrEditor)
            {
                htmlTextBox1.Visible = false;
                lblBox.Visible = false;
                if (InputMode == Type.HtmlEditMode.Edit)
                {
                    br.Visible = true;
                    brv.Visible = false;
                    txtBox.Visible = false;
                }
                else
                {
                    br.Visible = false;
                    brv.Visible = true;
                    txtBox.Visible = false;
                }
            }
        }

        void RefreshBorder()
        {
            if (m_ShowBorder)
            {
                // A one-pixel inset on each side. For a 555 by 537 client area, br becomes 553 by
                // 535 at (1,1).
                br.Left = brv.Left = txtBox.Left = 1;
                br.Top = brv.Top = txtBox.Top = 1;
            }
            else
            {
                br.Left = brv.Left = txtBox.Left = 0;
                br.Top = brv.Top = txtBox.Top = 0;
            }
            // The handler ignores its arguments, so calling it with nulls just re-applies the
            // sizes for the new offset.
            HtmlComponent_Resize(null, null);
        }

        private void HtmlComponent_Resize(object sender, EventArgs e)
        {
            Rectangle rt = this.ClientRectangle;

            // Subtracting twice the offset keeps equal margins on opposite sides. With an offset
            // of 0, each child exactly fills the client area.
            br.Width = rt.Width - br.Left * 2;
            br.Height = rt.Height - br.Top * 2;

            brv.Width = rt.Width - brv.Left * 2;
            brv.Height = rt.Height - brv.Top * 2;

            txtBox.Width = rt.Width - txtBox.Left * 2;
            txtBox.Height = rt.Height - txtBox.Top * 2;
        }

        void LoadEditor()
        {
            if (HtmlEditorMode == Type.HtmlEditorMode.BrEditor)
            {
                if (m_NetSystemDoamin == "") return;
                if (m_isLoadEditor) return;
                // Lang is iasm.Language passed through ToTrimLower with any "ko-kr" removed, so a
                // Korean setting sends an empty Lang.
                string addr = m_NetSystemDoamin.AddRight("/") + "Site/ActiveX/BrEditor/BrEditor.aspx?ctlid=app&formname=app&Lang=" + iasm.Language.ToTrimLower().Replace("ko-kr","");
                LastHref = addr;
                br.Navigate(addr);
                // The flag is set only for this mode, so switching to BrEditor afterwards still
                // loads the page.
                m_isLoadEditor = true;
            }
        }

        /// <summary>
        /// Meant to be called from the page's script once the editor is ready. In edit mode it
        /// pushes m_Text only if text was set earlier and not yet delivered. isBrInputed is set
        /// before the call, so a throwing script still counts as delivered.
        /// </summary>
        public void EditorLoadComplete()
        {
            if (InputMode == Type.HtmlEditMode.Edit)
            {
                if (!isBrInputed)
                {
                    if (isTextInputed)
                    {
                        isBrInputed = true;
                        br.Document.InvokeScript("OpenHtml", new object[] { m_Text });
                    }
                }
            }
        }

        /// <summary>
        /// The pull path for the page's script: it hands over m_Text and marks the page as holding
        /// the content. Later Text reads then go through the page's GetHtml script. Returns "" if
        /// no text was ever set.
        /// </summary>
        public string GetHtml()
        {
            if (isTextInputed)
            {
                isBrInputed = true;
                return m_Text;
            }
            else
            {
                return "";
            }
        }

        private void HtmlComponent_Enter(object sender, EventArgs e)
        {
            if (InputMode == Type.HtmlEditMode.Edit)
            {
                // Script focus is tried only while br is visible. A page without setFocus, or one
                // not loaded yet, is ignored.
                if (br.VisibleREAL())
                {
                    try
                    {
                        br.Document.InvokeScript("setFocus");
                    }
                    catch
                    { }
                }
            }
        }

        private void br_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            if (e.Url.ToTrimLower() == LastHref.ToTrimLower())
            {
            }
        }

        public event NeedFileWorkEventHandler NeedFileWork;


        /// <summary>
        /// Relays htmlTextBox1's event to this control's subscribers with the original sender, not
        /// this control.
        /// </summary>
        public void OnNeedFileWork(object sender, NeedFileWorkEventArgs e)
        {
            if (NeedFileWork != null) NeedFileWork(sender, e);
        }

        private void htmlTextBox1_NeedFileWork(object sender, NeedFileWorkEventArgs e)
        {
            OnNeedFileWork(sender, e);
        }

        /// <summary>
        /// Public so page script can raise ViewerEvent. TagData is attached by OnViewerEvent.
        /// </summary>
        public void MakeViewerEvent(string Mode,string Data)
        {
            OnViewerEvent(Mode, Data);
        }
    }
}
