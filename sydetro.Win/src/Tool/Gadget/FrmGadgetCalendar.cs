/*
 * Shows a calendar HTML page from a local package in an embedded WebBrowser, either as its own
 * window or as a non-top-level child placed in front of a host control. The constructor applies
 * the options, restores a saved position and measures the window frame. Load checks the IE version
 * and calls LoadGadget, which unpacks or downloads the package and navigates to the page. The
 * first DocumentCompleted for that page tints its body, sizes the form around the browser area,
 * records that size in firstSize and shows the form. FormClosing saves the position to the
 * registry, and FormClosed disposes the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using System.IO;
using System.Xml.Linq;

namespace sydetro.Win.Tool.Gadget
{
    /// <summary>달력 가젯</summary>
    public partial class FrmGadgetCalendar : Form
    {
        string MenuID = "CalendarGadget";
        string MenuTitle = "달력 가젯";
        string MenuDesc = "달력을 보여주는 가젯을 표시합니다.";
        /// <summary>
        /// Read-only accessors for the menu identifier, title and description held in the three
        /// fields above.
        /// </summary>
        public string MENUID { get { return MenuID; } }
        public string MENUTITLE { get { return MenuTitle; } }
        public string MENUDESC { get { return MenuDesc; } }

        /// <summary>
        /// Part of the registry key "velraniaGadget.Calendar", the folder "Calendar.Gadget" and the
        /// page "Calendar.html".
        /// </summary>
        string gadGetID = "Calendar";
        string gadGetTitle = "달력 - velrania Gadget";

        /// <summary>
        /// Pixel size of the browser area; RefreshFormArrange derives both the window size and the
        /// browser bounds from these.
        /// </summary>
        int gadAreaWidth = 130;
        int gadAreaHeight = 151;

        bool configMode = false;
        public bool isClosed = false;

        Color BgColor = Color.FromName("Control");
        bool showLabelTitle = false;        // 가젯 상단 제목 표시
        bool isIncludeAreaMode = false;     // 부모 컨트롤에 포함된 상태
        public bool isComplete = false;     // 읽기 완료 여부

        string gadGetPath = "";
        string gadGetFile = "";
        /// <summary>
        /// Space taken by the window frame outside the client area, measured in init, so
        /// RefreshFormArrange can turn a client layout into outer Width and Height.
        /// </summary>
        int m_restHeight = 0, m_restWidth = 0;
        string addedTargetparentName = "";
        /// <summary>
        /// Form size recorded after the first full load, which the click handlers restore; it stays
        /// 0 x 0 until then.
        /// </summary>
        private Size firstSize = default(Size);

        /// <summary>
        /// Folder with an offline copy of the package zip; the zip name is appended directly, so a
        /// non-empty value must end with a path separator.
        /// </summary>
        private String OfflinePath = "";

        public FrmGadgetCalendar(Control addedTargetparent, String _OfflinePath, Color m_BgColor, bool m_showLabelTitle, bool restoreLastPoint, bool showControlBox)
        {
            this.ControlBox = showControlBox;

            this.showLabelTitle = m_showLabelTitle;
            
            this.isIncludeAreaMode= false;
            if (addedTargetparent != null)
            {
                // The parent name also prefixes the registry value names, so each host keeps its
                // own saved position, while a standalone form uses plain "Left" and "Top".
                this.isIncludeAreaMode = true;
                this.addedTargetparentName = addedTargetparent.Name;
            }
            this.BgColor = m_BgColor;
            this.OfflinePath = _OfflinePath;

            InitializeComponent();

            if (this.isIncludeAreaMode)
            {
                this.ShowInTaskbar = false;
                // A form must stop being top-level before it can join another control's Controls;
                // index 0 puts it in front of the host's other children.
                this.TopLevel = false;
                addedTargetparent.Controls.Add(this);
                addedTargetparent.Controls.SetChildIndex(this, 0);

            }

            if (!showLabelTitle)
            {
                lblTitle.Visible = false;
            }

            int pLeft = iasm.Registry.GetValue("velraniaGadget." + gadGetID, addedTargetparentName + "Left").ToInteger();
            int pTop = iasm.Registry.GetValue("velraniaGadget." + gadGetID, addedTargetparentName + "Top").ToInteger();

            // A missing or zero stored value fails this check, so a saved point such as Left 0,
            // Top 200 is not restored.
            if (pLeft > 0 && pTop > 0 && restoreLastPoint)
            {
                this.Left = pLeft;
                this.Top = pTop;
            }

            this.BackColor = BgColor;

            // init reads Width and ClientRectangle, so it must run after InitializeComponent has
            // applied the resource size.
            init();
        }
        private void FrmGadgetCalendar_Load(object sender, EventArgs e)
        {
            if (iasm.ComputerInfo.GetIEMainVersion().ToInteger() < 7)
            {
                // Moves the window off-screen so it stays out of view while the warning box is
                // open, then closes it.
                this.Left = -100000;
                this.Top = -100000;
                MessageBox.Show(iasm.Module.GetIasmResource("__IAS_0156", "IE 7.0 이상 버전이 PC에 설치되어 있어야 하며, 온라인 환경이여야 합니다.", "", "", ""), "WARNING", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.Close();
                return;
            }
                
            if (isComplete) return;
            
            LoadGadget();
        }

        private void init()
        {
            if (iasm.Language == "en-us") gadGetTitle = "Calendar - velrania Gadget";
            this.Text = gadGetTitle;
            lblTitle.Text = gadGetTitle;

            Rectangle rc = ClientRectangle;
            // Example: an outer width of 150 with a client width of 134 gives m_restWidth 16.
            m_restWidth = Width - rc.Width;
            m_restHeight = Height - rc.Height;
        }

        private void FrmGadgetCalendar_FormClosing(object sender, FormClosingEventArgs e)
        {
            iasm.Registry.SetValue("velraniaGadget." + gadGetID, addedTargetparentName + "Left", this.Left.ToString());
            iasm.Registry.SetValue("velraniaGadget." + gadGetID, addedTargetparentName + "Top", this.Top.ToString());
        }

        private void FrmGadgetCalendar_FormClosed(object sender, FormClosedEventArgs e)
        {
            isClosed = true;
            this.Dispose();
        }

        private void FrmGadgetCalendar_MouseDown(object sender, MouseEventArgs e)
        {
            // Inclusive bounds test: a press on the form surface over the browser rectangle, right
            // and bottom edges included, restores firstSize when the height differs from it.
            if (e.X >= m_br.Left && e.X <= m_br.Left + m_br.Width && e.Y >= m_br.Top && e.Y <= m_br.Top + m_br.Height)
            {
                if (this.Height != firstSize.Height)
                {
                    Size = firstSize;
                    configMode = false;
                }
            }
        }

        private void lblTitle_Click(object sender, EventArgs e)
        {
            Size = firstSize;
            configMode = false;
        }

        private void m_br_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // Both sides are trimmed and lowercased, so only the gadget page triggers this;
            // ReadScript runs on every such completion, the layout only on the first.
            if (e.Url.LocalPath.ToTrimLower() == gadGetFile.ToTrimLower())
            {
                ReadScript();
                if (!isComplete)
                {
                    RefreshFormArrange();
                    isComplete = true;
                    // Captured after RefreshFormArrange has sized the form, so the click handlers
                    // restore the arranged size.
                    firstSize = this.Size;
                    configMode = false;
                    lblLoading.Visible = false;

                    this.Show();
                }
            }
        }

        public void LoadGadget()
        {
            // Stays hidden while the package is prepared; m_br_DocumentCompleted shows it again.
            this.Hide();
            // 파일 존재 여부 확인
            String gadgetDir = iasm.ComputerInfo.GetVELRANIAPath() + @"Gadget\";
            gadGetPath = gadgetDir + gadGetID + ".Gadget" + @"\";
            iasm.File.CreateDirectory(gadGetPath);
            gadGetFile = gadGetPath + gadGetID + ".html";
            String URL = sydetro.Type.Var.AppWebProduct + "Component/Gadget/";
            String FileName = gadGetID + ".Gadget" + ".zip";

            // Unzips the offline copy only when the page is missing and the offline zip exists; in
            // every other case, including an already present page, GetHttpZipFile is called with
            // the page path, base URL and zip name.
            if ((!iasm.File.FileExist(gadGetFile, true)) && iasm.File.FileExist(OfflinePath + FileName, true))
            {
                iasm.Zip.UnZip(OfflinePath + FileName, iasm.File.GetFilePath(gadGetFile), true, true, false, false);
            }
            else
            {
                iasm.Net.GetHttpZipFile(gadGetFile, URL, FileName, true, sydetro.Type.FrmShowDialogFlag.dialogCompulsionDownload, "", "", true);
            }

            // If the page still does not exist after either branch, the form closes instead of
            // navigating.
            if (!iasm.File.FileExist(gadGetFile, true)) { this.Close(); }
            else m_br.Navigate(gadGetFile);
        }

        private void RefreshFormArrange()
        {
            if (configMode) return;

            int getTop = lblTitle.Top + lblTitle.Height;
            int lblHeight = lblTitle.Height;

            if (!showLabelTitle)
            {
                lblHeight = 0;
                getTop = 0;
            }

            int pGap = 10;

            // Example without a title and a 16 x 39 frame: width 130 + 20 + 16 = 166, height 10 +
            // 0 + 151 + 10 + 39 = 210.
            this.Width = gadAreaWidth + pGap * 2 + m_restWidth;
            this.Height = pGap + lblHeight + gadAreaHeight + pGap + m_restHeight;

            Rectangle rc = ClientRectangle;

            lblTitle.Left = pGap;
            lblTitle.Top = pGap / 2;
            m_br.Location = new Point(pGap, getTop + pGap);
            m_br.Size = new Size(gadAreaWidth, gadAreaHeight);
        }

        /// <summary>
        /// 사용자PC 스크립트 형태에 맞게 값 설정변경
        /// </summary>
        private void ReadScript()
        {
            // Writes the form color as inline CSS on the page body, e.g. red gives
            // "Background-color:RGB(255,0,0);", so the page blends with BackColor.
            m_br.Document.Body.Style = "Background-color:RGB(" + BgColor.R.ToString() + "," + BgColor.G.ToString() + "," + BgColor.B.ToString() + ");";
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
