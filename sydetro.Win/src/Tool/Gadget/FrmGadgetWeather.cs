/*
 * Shows a weather HTML page and its settings page from a local package in two WebBrowser controls,
 * either standalone or hosted inside a parent control. The constructor applies the options and
 * restores a saved position. Load checks the IE version, measures the frame in init and calls
 * LoadGadget, which unpacks or downloads the package and navigates both browsers. The first
 * DocumentCompleted of the main page lays out the form, records firstSize and shows it. The
 * settings icon toggles between firstSize and an enlarged size that exposes the grpConfig panel,
 * with configMode keeping RefreshFormArrange from shrinking it. The apply button runs the settings
 * page's save script, then the main page's setup script.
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
    /// <summary>날씨 가젯(온라인 필수)</summary>
    public partial class FrmGadgetWeather : Form
    {
        string MenuID = "WeatherGadget";
        string MenuTitle = "날씨 가젯";
        string MenuDesc = "날씨를 보여주는 가젯을 표시합니다.";
        public string MENUID { get { return MenuID; } }
        public string MENUTITLE { get { return MenuTitle; } }
        public string MENUDESC { get { return MenuDesc; } }

        /// <summary>
        /// Part of the registry key "velraniaGadget.Weather", the package folder "Weather.Gadget"
        /// and the page "Weather.html".
        /// </summary>
        string gadGetID = "Weather";
        string gadGetTitle = "날씨 - velrania Gadget";

        int gadAreaWidth = 130;
        /// <summary>
        /// Pixel size of the weather browser area, used by RefreshFormArrange for both the window
        /// size and the browser bounds.
        /// </summary>
        int gadAreaHeight = 92;

        /// <summary>
        /// True while the settings panel is exposed; RefreshFormArrange returns at once while it is
        /// set, so the enlarged size survives.
        /// </summary>
        bool configMode = false;
        public bool isClosed = false;

        Color BgColor = Color.FromName("Control");
        bool showLabelTitle = false;        // 가젯 상단 제목 표시
        bool isIncludeAreaMode = false;     // 부모 컨트롤에 포함된 상태
        public bool isComplete = false;     // 읽기 완료 여부

        string gadGetPath = "";
        string gadGetFile = "";
        /// <summary>
        /// Path of settings.html in the same package folder, loaded into m_br_setting.
        /// </summary>
        string gadGetFileSetting = "";
        int m_restHeight = 0, m_restWidth = 0;
        string addedTargetparentName = "";
        /// <summary>
        /// Collapsed size recorded after the first load; SwitchForm compares Height with it to
        /// decide which way to toggle. It stays 0 x 0 until then.
        /// </summary>
        private Size firstSize = default(Size);

        private String OfflinePath = "";

        public FrmGadgetWeather(Control addedTargetparent, String _OfflinePath, Color m_BgColor, bool m_showLabelTitle, bool restoreLastPoint, bool showControlBox)
        {
            this.ControlBox = showControlBox;
            
            this.showLabelTitle = m_showLabelTitle;

            this.isIncludeAreaMode = false;
            if (addedTargetparent != null)
            {
                // The parent name prefixes the registry value names, so each host keeps its own
                // saved position.
                this.isIncludeAreaMode = true;
                this.addedTargetparentName = addedTargetparent.Name;
            }
            this.BgColor = m_BgColor;
            this.OfflinePath = _OfflinePath;

            InitializeComponent();

            if (this.isIncludeAreaMode)
            {
                this.ShowInTaskbar = false;
                // The form is made non-top-level so it can join the host's Controls; index 0
                // brings it in front.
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
            // Restored only when both stored coordinates are positive and the caller asks for it.
            if (pLeft > 0 && pTop > 0 && restoreLastPoint)
            {
                this.Left = pLeft;
                this.Top = pTop;
            }

            this.BackColor = BgColor;
        }

        private void FrmGadgetWeather_Load(object sender, EventArgs e)
        {
            if (iasm.ComputerInfo.GetIEMainVersion().ToInteger() < 7)
            {
                this.Left = -100000;
                this.Top = -100000;
                MessageBox.Show(iasm.Module.GetIasmResource("__IAS_0156", "IE 7.0 이상 버전이 PC에 설치되어 있어야 하며, 온라인 환경이여야 합니다.", "", "", ""), "WARNING", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.Close();
                return;
            }    

            // Set before the isComplete check, so this size applies on every Load.
            lblLoading.Size = new Size(162, 154);
            if (isComplete) return;

            // init runs here rather than in the constructor, so the frame is measured on the form
            // as it stands at Load.
            init();
            LoadGadget();
        }

        private void init()
        {
            if (iasm.Language == "en-us") gadGetTitle = "Weather - velrania Gadget";
            this.Text = gadGetTitle;
            lblTitle.Text = gadGetTitle;

            Rectangle rc = ClientRectangle;
            m_restWidth = Width - rc.Width;
            m_restHeight = Height - rc.Height;
        }

        private void FrmGadgetWeather_FormClosing(object sender, FormClosingEventArgs e)
        {
            iasm.Registry.SetValue("velraniaGadget." + gadGetID, addedTargetparentName + "Left", this.Left.ToString());
            iasm.Registry.SetValue("velraniaGadget." + gadGetID, addedTargetparentName + "Top", this.Top.ToString());
        }

        private void FrmGadgetWeather_FormClosed(object sender, FormClosedEventArgs e)
        {
            isClosed = true;
            this.Dispose();
        }

        /// <summary>
        /// 설정창 보이기
        /// </summary>
        public void SwitchForm()
        {
            // Expansion example: a 250 px panel and a 16 px frame give a width of 270, and the
            // height grows by grpConfig.Height + 4. configMode is then set so RefreshFormArrange
            // won't shrink the window back.
            if (this.Height == firstSize.Height)
            {
                this.Width = grpConfig.Width + 4 + m_restWidth;
                this.Height = this.Height + grpConfig.Height + 4;
                configMode = true;
            }
            else
            {
                // Any other height counts as expanded, so the form returns to firstSize and is
                // laid out again.
                Size = firstSize;
                configMode = false;
                RefreshFormArrange();
            }
        }

        private void picSetting_Click(object sender, EventArgs e)
        {
            SwitchForm();
        }

        private void FrmGadgetWeather_MouseDown(object sender, MouseEventArgs e)
        {
            // Inclusive test of the press against the browser rectangle; while the settings panel
            // is open, this collapses it.
            if (e.X >= m_br.Left && e.X <= m_br.Left + m_br.Width && e.Y >= m_br.Top && e.Y <= m_br.Top + m_br.Height)
            {
                if (this.Height != firstSize.Height)
                {
                    Size = firstSize;
                    configMode = false;
                    RefreshFormArrange();
                }
            }
        }

        private void lblTitle_Click(object sender, EventArgs e)
        {
            Size = firstSize;
            configMode = false;
            RefreshFormArrange();
        }

        private void m_br_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // The trimmed, case-insensitive path check keeps other documents from triggering
            // setup. configMode is cleared before RefreshFormArrange so the layout is not skipped.
            if (e.Url.LocalPath.ToTrimLower() == gadGetFile.ToTrimLower())
            {
                ReadScript();
                if (!isComplete)
                {
                    configMode = false;
                    RefreshFormArrange();
                    isComplete = true;
                    firstSize = this.Size;
                    lblLoading.Visible = false;

                    this.Show();
                }
            }
        }

        public void LoadGadget()
        {
            this.Hide();

            // 파일 존재 여부 확인
            String m_subJuso = "";
            if (iasm.Language != "") { m_subJuso = ".en-us"; }
            String gadgetDir = iasm.ComputerInfo.GetVELRANIAPath() + @"Gadget\";
            gadGetPath = gadgetDir + gadGetID + ".Gadget" + m_subJuso + @"\";
            iasm.File.CreateDirectory(gadGetPath);
            gadGetFile = gadGetPath + gadGetID + ".html";
            gadGetFileSetting = gadGetPath + "settings.html";
            String URL = sydetro.Type.Var.AppWebProduct + "Component/Gadget/";
            String FileName = gadGetID + ".Gadget" + m_subJuso + ".zip";

            // Same source choice as for the page: unzip offline only when the page is missing and
            // the offline zip exists; otherwise GetHttpZipFile is called, even when the page is
            // already present.
            if ((!iasm.File.FileExist(gadGetFile, true)) && iasm.File.FileExist(OfflinePath + FileName, true))
            {
                iasm.Zip.UnZip(OfflinePath + FileName, iasm.File.GetFilePath(gadGetFile), true, true, false, false);
            }
            else
            {
                iasm.Net.GetHttpZipFile(gadGetFile, URL, FileName, true, sydetro.Type.FrmShowDialogFlag.dialogCompulsionDownload, "", "", true);
            }

            // Closes if the main page is still missing; settings.html is navigated without its own
            // existence check.
            if (!iasm.File.FileExist(gadGetFile, true)) { this.Close(); }
            else
            {
                m_br.Navigate(gadGetFile);
                m_br_setting.Navigate(gadGetFileSetting);
            }
        }

        private void RefreshFormArrange()
        {
            if (configMode) return;

            int pGap = 10;

            lblTitle.Left = pGap;
            lblTitle.Top = pGap / 2;
            int getTop = lblTitle.Top + lblTitle.Height;
            int lblHeight = lblTitle.Height;

            if (!showLabelTitle) 
            {
                lblHeight = 0;
                getTop = 0;
            }

            this.Width = gadAreaWidth + pGap * 2 + m_restWidth;
            // Example without a title and with a 39 px frame height: 10 + 0 + 92 + 39 = 141.
            this.Height = pGap + lblHeight + gadAreaHeight + m_restHeight - 2 + 2;

            Rectangle rc = ClientRectangle;

            // Puts the settings icon inside the lower-right part of the browser area; with a 16 px
            // icon, left = 10 + 130 - 16 - 2 = 122.
            picSetting.Left = pGap + gadAreaWidth - picSetting.Width - 2;
            picSetting.Top = getTop + pGap / 2 + gadAreaHeight - 14 - 7;

            grpConfig.Left = 2;
            grpConfig.Width = 250;
            // The panel starts 6 px below the icon at a fixed 250 px width, which SwitchForm uses
            // to widen the form.
            grpConfig.Top = picSetting.Top + picSetting.Height + 6;

            m_br_setting.Left = 2;
            m_br_setting.Top = 2;
            m_br_setting.Width = grpConfig.Width - (m_br_setting.Left * 2);
            // The settings browser fills the panel with 2 px side and top margins, leaving room
            // below for the apply button plus 10 px.
            m_br_setting.Height = grpConfig.Height - btnApplySetting.Height - 10;

            btnApplySetting.Top = m_br_setting.Top + m_br_setting.Height + 3;
            btnApplySetting.Left = grpConfig.Width - btnApplySetting.Width - 5;

            // Here the browser sits 5 px below the title, or below the top edge, and the settings
            // icon overlaps its lower-right corner.
            m_br.Location = new Point(pGap, getTop + pGap / 2);
            m_br.Size = new Size(gadAreaWidth, gadAreaHeight);
        }

        /// <summary>
        /// 사용자PC 스크립트 형태에 맞게 값 설정변경
        /// </summary>
        private void ReadScript()
        {
            // Same inline body background as the form color, e.g. RGB(255,0,0) for red.
            m_br.Document.Body.Style = "Background-color:RGB(" + BgColor.R.ToString() + "," + BgColor.G.ToString() + "," + BgColor.B.ToString() + ");";

            try
            {
                // Any exception from this page script call is swallowed, so a page without the
                // function still finishes loading.
                object num = m_br.Document.InvokeScript("getSettingSecEnable");
            }
            catch { }
            
        }

        private void btnApplySetting_Click(object sender, EventArgs e)
        {
            // The settings page's save function runs before the main page's setup function.
            // SwitchForm then sees a height different from firstSize and collapses the panel.
            m_br_setting.Document.InvokeScript("extractAndSaveSettingsFromPage");
            m_br.Document.InvokeScript("setup");
            configMode = false;
            SwitchForm();
        }

        private void FrmGadgetWeather_Resize(object sender, EventArgs e)
        {
            Rectangle rc = ClientRectangle;

            // While the width differs from firstSize, whether the panel is open or before the
            // first load while firstSize is 0 x 0, the icon is kept 2 px from the client's right
            // edge.
            if (this.Width != firstSize.Width)
            {
                picSetting.Left = rc.Width - picSetting.Width - 2;
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
