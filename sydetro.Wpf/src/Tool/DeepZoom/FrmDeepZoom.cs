/*
 * Shows a deep-zoom image viewer inside a Windows Forms dialog. It writes an HTML page that embeds
 * a Silverlight object and loads that page into a WebBrowser control. The constructor stores the
 * title, the source file, the rotation flag and the folder of DeepZoomView.xap, and it fixes the
 * page path under the DeepZoom folder. On Load, MakeHTML writes the page to that path, the browser
 * navigates to it, and navigation is then switched off again. The source file and the rotation
 * reach the embedded viewer only through the initParams value of the generated page, and Resize
 * keeps the browser filling the client area.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Security.Permissions;
using System.Runtime.InteropServices;
using sydetro;

namespace sydetro.Wpf.Tool.DeepZoom {
    /// <summary>
    /// ComVisible is needed because Load hands this form to the browser as ObjectForScripting,
    /// which lets script in the page reach the form's public members.
    /// </summary>
    [ComVisible(true)]
    [PermissionSetAttribute(SecurityAction.Demand, Name = "FullTrust")]
    public class FrmDeepZoom : Form {
        /// <summary>
        /// Browser that shows the generated page; InitializeComponent places it at (-1, 0), and
        /// Resize sizes it from that offset.
        /// </summary>
        public WebBrowser m_br;
        string Title;
        string Sourcefile;
        /// <summary>
        /// When true, MakeHTML passes rot=90 in initParams; otherwise rot is passed with an empty
        /// value.
        /// </summary>
        bool isRot90;
        /// <summary>
        /// DeepZoomView.xap is appended to this value with no separator added, so the value has to
        /// end with a slash or backslash to form a folder path.
        /// </summary>
        string xbapLocation;
        bool RunInMaximize;

        bool isDeepZoomLoadComplete = false;
        string DeepZoomFullFileName = "";

        bool isDebugMode = false;

        StringWriter SysDebug = new StringWriter();
        string DebugFile = "";

        string DeepZoomVer = "1.0";
        int DescSpace = 0;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Only stores settings and computes the page path; nothing is written to disk until Load
        /// runs MakeHTML.
        /// </summary>
        public FrmDeepZoom(string m_Title, string m_Sourcefile, bool m_isRot90, string m_xbapLocation, bool m_RunInMaximize = true) {
            InitializeComponent();
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            
            Title = m_Title;
            Sourcefile = m_Sourcefile;
            isRot90 = m_isRot90;
            xbapLocation = m_xbapLocation;
            RunInMaximize = m_RunInMaximize;

            // The DeepZoom subfolder ends in a backslash so the HTML file name can be concatenated
            // directly.
            string CodeRoot = iasm.ComputerInfo.GetVELRANIAPath()+"DeepZoom\\";
            // The version's dots become underscores in the file name, e.g. "1.0" gives
            // "FenbeMex_1_0.html".
            string HtmlFileName = "FenbeMex_" + DeepZoomVer.Replace(".", "_") + ".html";

            DeepZoomFullFileName = CodeRoot + HtmlFileName;

            this.Text = Title;
            // With the default m_RunInMaximize of true the form opens maximized; passing false
            // keeps the 833 by 757 client size, centered on screen, that InitializeComponent sets.
            if (RunInMaximize) this.WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// Order matters here: the scripting object is set before navigation so the page can call
        /// into the form, and MakeHTML must write the file before Navigate loads it.
        /// </summary>
        private void FrmDeepZoom_Load(object sender, EventArgs e) {
            m_br.ObjectForScripting = this;
            MakeHTML();
            // InitializeComponent sets AllowNavigation to false, so it is enabled only around this
            // Navigate and iasm.DoEvents, and disabled again afterwards so later navigation
            // requests from the page are refused.
            m_br.AllowNavigation = true;
            m_br.Navigate(DeepZoomFullFileName);
            iasm.DoEvents();
            m_br.AllowNavigation = false;
            // Resize is called directly so the browser fills the client area at once, without
            // waiting for a real resize event.
            FrmDeepZoom_Resize(null, null);
        }


        /// <summary>
        /// Builds the whole page line by line in a StringWriter, then deletes any file already at
        /// DeepZoomFullFileName and saves the trimmed text there.
        /// </summary>
        public void MakeHTML() {
            string rot="";
            if (isRot90) rot = "90";

            StringWriter sb = new StringWriter();

            sb.WriteLine("<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">");
            sb.WriteLine("<html xmlns=\"http://www.w3.org/1999/xhtml\" >");
            // This mark-of-the-web comment makes Internet Explorer treat the local file as
            // internet-zone content, so its script runs without the local-machine block prompt.
            sb.WriteLine("<!-- saved from url=(0014)about:internet -->");
            sb.WriteLine("<head>");
            sb.WriteLine("    <title>DeepZoomView</title>");
            sb.WriteLine("    <style type=\"text/css\">");
            sb.WriteLine("    html, body {");
            sb.WriteLine("	    height: 100%;");
            sb.WriteLine("	    overflow: auto;");
            sb.WriteLine("    }");
            sb.WriteLine("    body {");
            sb.WriteLine("	    padding: 0;");
            sb.WriteLine("	    margin: 0;");
            sb.WriteLine("    }");
            sb.WriteLine("    #silverlightControlHost {");
            sb.WriteLine("	    height: 100%;");
            sb.WriteLine("	    text-align:center;");
            sb.WriteLine("    }");
            sb.WriteLine("    </style>");
            sb.WriteLine("    ");
            sb.WriteLine("    <script type=\"text/javascript\">");
            // The error handler returns quietly for image and media errors and throws for every
            // other kind. It adds the file, line and position for parser errors, and the line,
            // position and method name for runtime errors.
            sb.WriteLine("        function onSilverlightError(sender, args) {");
            sb.WriteLine("            var appSource = \"\";");
            sb.WriteLine("            if (sender != null && sender != 0) {");
            sb.WriteLine("              appSource = sender.getHost().Source;");
            sb.WriteLine("            }");
            sb.WriteLine("            ");
            sb.WriteLine("            var errorType = args.ErrorType;");
            sb.WriteLine("            var iErrorCode = args.ErrorCode;");
            sb.WriteLine("");
            sb.WriteLine("            if (errorType == \"ImageError\" || errorType == \"MediaError\") {");
            sb.WriteLine("              return;");
            sb.WriteLine("            }");
            sb.WriteLine("");
            sb.WriteLine("            var errMsg = \"Silverlight 응용 프로그램에서 처리되지 않은 오류 \" +  appSource + \"\n\" ;");
            sb.WriteLine("");
            sb.WriteLine("            errMsg += \"코드: \"+ iErrorCode + \"    \n\";");
            sb.WriteLine("            errMsg += \"범주: \" + errorType + \"       \n\";");
            sb.WriteLine("            errMsg += \"메시지: \" + args.ErrorMessage + \"     \n\";");
            sb.WriteLine("");
            sb.WriteLine("            if (errorType == \"ParserError\") {");
            sb.WriteLine("                errMsg += \"파일: \" + args.xamlFile + \"     \n\";");
            sb.WriteLine("                errMsg += \"줄: \" + args.lineNumber + \"     \n\";");
            sb.WriteLine("                errMsg += \"위치: \" + args.charPosition + \"     \n\";");
            sb.WriteLine("            }");
            sb.WriteLine("            else if (errorType == \"RuntimeError\") {           ");
            sb.WriteLine("                if (args.lineNumber != 0) {");
            sb.WriteLine("                    errMsg += \"줄: \" + args.lineNumber + \"     \n\";");
            sb.WriteLine("                    errMsg += \"위치: \" +  args.charPosition + \"     \n\";");
            sb.WriteLine("                }");
            sb.WriteLine("                errMsg += \"메서드 이름: \" + args.methodName + \"     \n\";");
            sb.WriteLine("            }");
            sb.WriteLine("");
            sb.WriteLine("            throw new Error(errMsg);");
            sb.WriteLine("        }");
            sb.WriteLine("    </script>");
            sb.WriteLine("</head>");
            sb.WriteLine("<body>");
            sb.WriteLine("    <form id=\"form1\" runat=\"server\" style=\"height:100%\">");
            sb.WriteLine("    <div id=\"silverlightControlHost\">");
            sb.WriteLine("        <object data=\"data:application/x-silverlight-2,\" type=\"application/x-silverlight-2\" width=\"100%\" height=\"100%\">");
            // Backslashes become forward slashes so that a Windows path forms a usable URL; for
            // example, xbapLocation C:\app\ gives C:/app/DeepZoomView.xap.
            sb.WriteLine("		  <param name=\"source\" value=\"" + xbapLocation.Replace("\\", "/") + "DeepZoomView.xap\"/>");
            sb.WriteLine("		  <param name=\"onError\" value=\"onSilverlightError\" />");
            sb.WriteLine("		  <param name=\"background\" value=\"white\" />");
            // For example, Sourcefile D:\img\a.dzi with isRot90 true gives
            // file=D:/img/a.dzi,rot=90, and with isRot90 false it gives file=D:/img/a.dzi,rot=.
            sb.WriteLine("          <param name=\"initParams\" value=\"file=" + Sourcefile.Replace("\\", "/") + ",rot=" + rot + "\" />");
            sb.WriteLine("		  <param name=\"minRuntimeVersion\" value=\"4.0.60310.0\" />");
            sb.WriteLine("		  <param name=\"autoUpgrade\" value=\"true\" />");
            sb.WriteLine("		  <a href=\"http://go.microsoft.com/fwlink/?LinkID=149156&v=4.0.60310.0\" style=\"text-decoration:none\">");
            sb.WriteLine(" 			  <img src=\"http://go.microsoft.com/fwlink/?LinkId=161376\" alt=\"Microsoft Silverlight 가져오기\" style=\"border-style:none\"/>");
            sb.WriteLine("		  </a>");
            sb.WriteLine("	    </object><iframe id=\"_sl_historyFrame\" style=\"visibility:hidden;height:0px;width:0px;border:0px\"></iframe></div>");
            sb.WriteLine("    </form>");
            sb.WriteLine("</body>");
            sb.WriteLine("</html>");
            sb.WriteLine("");

            iasm.File.DeleteFile(DeepZoomFullFileName);
            iasm.File.SaveText(DeepZoomFullFileName, ExtensionObject.ToTrim(sb));
        }

        private void FrmDeepZoom_Shown(object sender, EventArgs e) {

        }

        private void FrmDeepZoom_FormClosing(object sender, FormClosingEventArgs e) {

        }

        /// <summary>
        /// Each size subtracts the browser's offset twice, once for each side. With Left at -1 and
        /// an 833-wide client area, the width is 833 - (-2) = 835, so the browser overhangs each
        /// side edge by one pixel; with Top at 0, the height equals the client height.
        /// </summary>
        private void FrmDeepZoom_Resize(object sender, EventArgs e) {
            this.SuspendLayout();
            System.Drawing.Rectangle DrawArea = this.ClientRectangle;

            m_br.Width = DrawArea.Width - (m_br.Left * 2);
            m_br.Height = DrawArea.Height - (m_br.Top * 2);
         
            this.ResumeLayout();
        }

        /// <summary>
        /// Replaces the browser content with an empty document, which unloads the page and the
        /// viewer embedded in it.
        /// </summary>
        public void Finish() {
            m_br.DocumentText = "";
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Script errors are suppressed and dropping files onto the browser is disabled; KeyPreview
        /// lets the form see key presses before the browser does.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDeepZoom));
            this.m_br = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // m_br
            // 
            this.m_br.AllowNavigation = false;
            this.m_br.AllowWebBrowserDrop = false;
            this.m_br.Location = new System.Drawing.Point(-1, 0);
            this.m_br.MinimumSize = new System.Drawing.Size(20, 27);
            this.m_br.Name = "m_br";
            this.m_br.ScriptErrorsSuppressed = true;
            this.m_br.ScrollBarsEnabled = false;
            this.m_br.Size = new System.Drawing.Size(529, 563);
            this.m_br.TabIndex = 2;
            // 
            // FrmDeepZoom
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(833, 757);
            this.Controls.Add(this.m_br);
            this.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "FrmDeepZoom";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FenbeMex DeepZoom Viewer";
            this.Load += new System.EventHandler(this.FrmDeepZoom_Load);
            this.Resize += new System.EventHandler(this.FrmDeepZoom_Resize);
            this.ResumeLayout(false);
        }
    }
}
