/*
 * Hosts an HTML clock gadget in a WebBrowser control, either as a floating window or embedded as a
 * non-top-level child of a given parent control. The constructor sets appearance and restores the
 * last saved position from the registry. Load checks the browser version and then calls
 * LoadGadget, which unpacks or downloads the gadget package and navigates to its HTML file. When
 * that page finishes loading, DocumentCompleted reads the theme and seconds settings through page
 * script, sizes the form, records firstSize and shows it. The settings panel is reached by growing
 * the form past firstSize, and the position is written back to the registry on closing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using sydetro;
using System.Data;
using sydetro.Win.Tool.UI;

namespace sydetro.Win.Tool.Gadget
{
    /// <summary>
    /// 가젯 > 시계 클래스
    /// </summary>
    public class FrmGadgetClock : Form
    {
        private string MenuID = "ClockGadget";
        public string MENUID
        {
            get
            {
                return MenuID;
            }
        }
        private string MenuTitle = "시계 가젯";
        public string MENUTITLE
        {
            get
            {
                return MenuTitle;
            }
        }
        private string MenuDesc = "시간을 보여주는 가젯을 표시합니다.";
        public string MENUDESC
        {
            get
            {
                return MenuDesc;
            }
        }

        /// <summary>
        /// gadGetID names the registry section, the install folder, the HTML file and the zip
        /// package, so changing it moves all four together.
        /// </summary>
        private string gadGetID = "Clock";
        private string gadGetTitle = "시계 - velrania Gadget";
        /// <summary>
        /// Size of the browser area; RefreshFormArrange builds the outer form size from these
        /// values.
        /// </summary>
        private int gadAreaWidth = 130;
        private int gadAreaHeight = 130;
        /// <summary>
        /// True while the settings panel is expanded; RefreshFormArrange does nothing while it is
        /// set.
        /// </summary>
        private bool configMode = false;
        public bool isClosed = false;
        private Color BgColor = Color.FromName("Control");
        private bool showLabelTitle = false;
        private bool isIncludeAreaMode = false;
        /// <summary>
        /// Set on the first matching DocumentCompleted, so later page loads re-read settings but
        /// skip layout, and Load skips LoadGadget.
        /// </summary>
        public bool isComplete = false;

        private string gadGetPath = "";
        private string gadGetFile = "";
        /// <summary>
        /// Non-client border sizes measured in init; for example, a form 146 wide with a 130-wide
        /// client area gives 16.
        /// </summary>
        private int m_restHeight = 0;
        private int m_restWidth = 0;
        /// <summary>
        /// Prefixes the registry value names, so each host parent keeps its own saved position; it
        /// stays empty for a floating form.
        /// </summary>
        private string addedTargetparentName = "";
        /// <summary>
        /// The collapsed size, recorded once the gadget has loaded; SwitchForm and the collapse
        /// handlers compare against it and restore it.
        /// </summary>
        private Size firstSize = new Size();

        private string OfflinePath = "";

        public FrmGadgetClock(Control addedTargetparent, string _OfflinePath, Color m_BgColor, bool m_showLabelTitle, bool restoreLastPoint, bool showControlBox, bool isMaxMize = false)
        {
            ControlBox = showControlBox;
            showLabelTitle = m_showLabelTitle;
            isIncludeAreaMode = false;
            if (addedTargetparent != null)
            {
                isIncludeAreaMode = true;
                addedTargetparentName = addedTargetparent.Name;
            }

            BgColor = m_BgColor;
            OfflinePath = _OfflinePath;
            // The controls are created here, so this call must come before lblTitle is touched or
            // the form is added to a parent.
            InitializeComponent();
            if (isIncludeAreaMode)
            {
                ShowInTaskbar = false;
                // A Form must stop being top-level before it can be added to another control's
                // Controls collection; WinForms rejects a top-level control there.
                TopLevel = false;
                addedTargetparent.Controls.Add(this);
                // Index 0 brings the gadget to the front of the parent's z-order.
                addedTargetparent.Controls.SetChildIndex(this, 0);
            }

            if (isMaxMize) this.WindowState = FormWindowState.Maximized;

            if (!showLabelTitle)
            {
                lblTitle.Visible = false;
            }
            int left = sydetro.ExtensionString.ToInteger(iasm.Registry.GetValue("velraniaGadget." + gadGetID, addedTargetparentName + "Left"));
            int top = sydetro.ExtensionString.ToInteger(iasm.Registry.GetValue("velraniaGadget." + gadGetID, addedTargetparentName + "Top"));

            // Both saved coordinates must be positive to be restored; for example, Left 0 with Top
            // 200 keeps the default position.
            if (left > 0 && top > 0 && restoreLastPoint)
            {
                this.Left = left;
                this.Top = top;
            }
            this.BackColor = BgColor;
            // init reads the current outer and client sizes, so it runs after InitializeComponent
            // has applied the resource sizes.
            init();
        }

        private void FrmGadgetClock_Load(object sender, EventArgs e)
        {
            if (sydetro.ExtensionString.ToInteger(iasm.ComputerInfo.GetIEMainVersion()) < 7)
            {
                // The form is moved off-screen before the warning so it is not seen, and the
                // return keeps LoadGadget from running.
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
            if (iasm.Language == "en-us") gadGetTitle = "Clock - velrania Gadget";
            this.Text = gadGetTitle;
            lblTitle.Text = gadGetTitle;
            Rectangle rect = this.ClientRectangle;
            // These differences let RefreshFormArrange turn a wanted client size into an outer
            // form size.
            m_restWidth = this.Width - rect.Width;
            m_restHeight = this.Height - rect.Height;
        }

        private void FrmGadgetClock_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Written under the same host-prefixed names that the constructor reads back.
            iasm.Registry.SetValue("velraniaGadget." + gadGetID, addedTargetparentName + "Left", this.Left.ToString());
            iasm.Registry.SetValue("velraniaGadget." + gadGetID, addedTargetparentName + "Top", this.Top.ToString());
        }

        private void FrmGadgetClock_FormClosed(object sender, FormClosedEventArgs e)
        {
            isClosed = true;
            this.Dispose();
        }

        public void SwitchForm()
        {
            // The expanded state is detected by height alone; for example, firstSize height 180
            // and a grpConfig height of 120 expand the form to 304.
            if (this.Height == firstSize.Height)
            {
                this.Height = this.Height + this.grpConfig.Height + 4;
                configMode = true;
            }
            else
            {
                this.Size = firstSize;
                configMode = false;
            }
        }

        private void picSetting_Click(object sender, EventArgs e)
        {
            SwitchForm();
        }

        private void FrmGadgetClock_MouseDown(object sender, MouseEventArgs e)
        {
            // Form MouseDown reports form coordinates, so the click is hit-tested against m_br's
            // bounds before the settings panel is collapsed.
            if (e.X >= m_br.Left && e.X <= m_br.Left + m_br.Width)
            {
                if (e.Y >= m_br.Top && e.Y <= m_br.Top + m_br.Height)
                {
                    if (this.Height != firstSize.Height)
                    {
                        this.Size = firstSize;
                        configMode = false;
                    }
                }
            }
        }

        private void lblTitle_Click(object sender, EventArgs e)
        {
            this.Size = firstSize;
            configMode = false;
        }

        private void m_br_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // Acts only when the completed document is the gadget file itself, with both paths
            // passed through ToTrimLower before comparing.
            if (e.Url.LocalPath.ToTrimLower() == gadGetFile.ToTrimLower())
            {
                ReadScript();
                if (!isComplete)
                {
                    RefreshFormArrange();
                    this.isComplete = true;
                    // Captured after RefreshFormArrange, so it holds the arranged collapsed size.
                    firstSize = Size;
                    configMode = false;
                    lblLoading.Visible = false;
                    this.Show();
                }
            }
        }

        public void LoadGadget()
        {
            // The form stays hidden until DocumentCompleted calls Show.
            this.Hide();
            string gadAppPath = iasm.ComputerInfo.GetVELRANIAPath() + "Gadget\\";
            gadGetPath = gadAppPath + gadGetID + ".Gadget\\";
            iasm.File.CreateDirectory(gadGetPath);
            gadGetFile = gadGetPath + gadGetID + ".html";
            string httpGadGetPath = sydetro.Type.Var.AppWebProduct + "Component/Gadget/";
            string httpGadGetZip = gadGetID + ".Gadget.zip";

            // The offline zip is used only when the HTML file is missing and the zip exists; every
            // other case, including an installed file, goes to the HTTP download.
            if (!iasm.File.FileExist(gadGetFile, true) && iasm.File.FileExist(OfflinePath + httpGadGetZip, true))
            {
                iasm.Zip.UnZip(OfflinePath + httpGadGetZip, iasm.File.GetFilePath(gadGetFile), true, true, false, false);
            }
            else
            {
                iasm.Net.GetHttpZipFile(gadGetFile, httpGadGetPath, httpGadGetZip, true, sydetro.Type.FrmShowDialogFlag.DialogOffMessage_MDI, "", "", true);
            }

            // If neither source produced the HTML file, the form closes instead of navigating.
            if (!iasm.File.FileExist(gadGetFile, true))
            {
                Close();
                return;
            }

            // Navigating to the local file raises m_br_DocumentCompleted, which finishes the
            // setup.
            this.m_br.Navigate(gadGetFile);
        }

        private void RefreshFormArrange()
        {
            if (configMode) return;
            // Content begins below the title, or at 0 when the title is hidden.
            int top = lblTitle.Top + lblTitle.Height;
            int labelHeight = lblTitle.Height;
            if (!showLabelTitle)
            {
                labelHeight = 0;
                top = 0;
            }
            int spacing = 10;
            // For example, with a border width of 16: 20 + 130 + 16 = 166. With the title hidden
            // and a border height of 39: 10 + 0 + 130 + 10 + 39 = 189.
            this.Width = spacing * 2 + gadAreaWidth + m_restWidth;
            this.Height = spacing + labelHeight + gadAreaHeight + spacing + m_restHeight;

            Rectangle rect = this.ClientRectangle;

            lblTitle.Left = spacing;
            lblTitle.Top = spacing / 2;

            picSetting.Left = rect.Width - picSetting.Width - 2;
            picSetting.Top = rect.Height - picSetting.Height - 2;

            grpConfig.Left = 2;
            grpConfig.Width = rect.Width - grpConfig.Left * 2;
            // Placed below the settings icon, which is outside the client area until SwitchForm
            // grows the form.
            grpConfig.Top = picSetting.Top + picSetting.Height + 3;

            cmbBack.Width = grpConfig.Width - cmbBack.Left * 2 - 1;
            picPreview.Width = cmbBack.Width;
            btnApplySetting.Left = grpConfig.Width - btnApplySetting.Width - 5;
            // Index 7, the last theme in the list, gets a narrower 118-wide browser shifted 8
            // pixels right.
            if (cmbBack.SelectedIndex == 7)
            {
                m_br.Location = new Point(spacing + 8, top + spacing / 2);
                m_br.Size = new Size(118, gadAreaHeight);
            }
            else
            {
                m_br.Location = new Point(spacing, top + spacing / 2);
                m_br.Size = new Size(gadAreaWidth, gadAreaHeight);
            }
        }

        private void ReadScript()
        {
            // The page body takes the form's background colour as a CSS RGB value.
            m_br.Document.Body.Style = "Background-color:RGB(" + this.BgColor.R.ToString() + "," + this.BgColor.G.ToString() + "," + this.BgColor.B.ToString() + ");";
            try
            {   //themeID
                // Setting SelectedIndex raises cmbBack_SelectedIndexChanged and refreshes the
                // preview; a script failure leaves the control unchanged.
                cmbBack.SelectedIndex = m_br.Document.InvokeScript("getSettingThemeID").ToInteger();
            }
            catch
            {
            }
            try
            {   //showSec
                object resobj = m_br.Document.InvokeScript("getSettingSecEnable");
                chkshowSec.Checked = Convert.ToBoolean(resobj);
            }
            catch
            {
            }
        }

        private void btnApplySetting_Click(object sender, EventArgs e)
        {
            // The selected values are saved first, and settingsChanged is invoked only after that.
            m_br.Document.InvokeScript("saveSettingApplication", new object[] { cmbBack.SelectedIndex, chkshowSec.Checked });
            m_br.Document.InvokeScript("settingsChanged");
            this.Size = firstSize;
            configMode = false;
            // Runs after configMode is cleared, because RefreshFormArrange returns early while it
            // is set; this reapplies the theme-7 browser size.
            RefreshFormArrange();
        }

        private void cmbBack_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The array order matches the combo items by index; an index outside it, such as -1,
            // is caught and leaves path empty.
            string[] fileArr = new string[] { 
                "trad_settings.png", 
                "system_settings.png", 
                "cronometer_settings.png",
                "diner_settings.png",
                "flower_settings.png",
                "modern_settings.png",
                "square_settings.png",
                "novelty_settings.png"
            };
            string path = "";
            try
            {
                path = fileArr[cmbBack.SelectedIndex];
            }
            catch
            {
            }
            // The old image is disposed before being replaced, which releases the file that
            // Image.FromFile keeps open.
            if (picPreview.Image != null)
            {
                try
                {
                    picPreview.Image.Dispose();
                }
                catch
                {
                }
                picPreview.Image = null;
            }
            if (path == "")
            {
                return;
            }
            // Preview images come from the images folder of the installed gadget package.
            string prevName = gadGetPath + "images\\" + path;
            if (iasm.File.FileExist(prevName, true))
            {
                picPreview.Image = Image.FromFile(prevName);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer component container, which owns toolTip1, and then the form
            // itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmGadgetClock));
            this.m_br = new System.Windows.Forms.WebBrowser();
            this.picSetting = new System.Windows.Forms.PictureBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.lblTitle = new System.Windows.Forms.Label();
            this.grpConfig = new System.Windows.Forms.Panel();
            this.btnApplySetting = new sydetro.Win.Tool.UI.ButtonEx();
            this.chkshowSec = new System.Windows.Forms.CheckBox();
            this.picPreview = new System.Windows.Forms.PictureBox();
            this.cmbBack = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblLoading = new System.Windows.Forms.Label();
            this.btnClose = new sydetro.Win.Tool.UI.ButtonEx();
            ((System.ComponentModel.ISupportInitialize)(this.picSetting)).BeginInit();
            this.grpConfig.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPreview)).BeginInit();
            this.SuspendLayout();
            // 
            // m_br
            // 
            this.m_br.AllowNavigation = false;
            this.m_br.AllowWebBrowserDrop = false;
            this.m_br.IsWebBrowserContextMenuEnabled = false;
            resources.ApplyResources(this.m_br, "m_br");
            this.m_br.MinimumSize = new System.Drawing.Size(20, 23);
            this.m_br.Name = "m_br";
            this.m_br.ScrollBarsEnabled = false;
            this.m_br.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.m_br_DocumentCompleted);
            // 
            // picSetting
            // 
            this.picSetting.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.picSetting, "picSetting");
            this.picSetting.Name = "picSetting";
            this.picSetting.TabStop = false;
            this.toolTip1.SetToolTip(this.picSetting, resources.GetString("picSetting.ToolTip"));
            this.picSetting.Click += new System.EventHandler(this.picSetting_Click);
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 10000;
            this.toolTip1.InitialDelay = 500;
            this.toolTip1.ReshowDelay = 100;
            // 
            // lblTitle
            // 
            resources.ApplyResources(this.lblTitle, "lblTitle");
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Click += new System.EventHandler(this.lblTitle_Click);
            // 
            // grpConfig
            // 
            this.grpConfig.BackColor = System.Drawing.Color.WhiteSmoke;
            this.grpConfig.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.grpConfig.Controls.Add(this.btnApplySetting);
            this.grpConfig.Controls.Add(this.chkshowSec);
            this.grpConfig.Controls.Add(this.picPreview);
            this.grpConfig.Controls.Add(this.cmbBack);
            this.grpConfig.Controls.Add(this.label2);
            this.grpConfig.Controls.Add(this.label1);
            resources.ApplyResources(this.grpConfig, "grpConfig");
            this.grpConfig.Name = "grpConfig";
            // 
            // btnApplySetting
            // 
            resources.ApplyResources(this.btnApplySetting, "btnApplySetting");
            this.btnApplySetting.Name = "btnApplySetting";
            this.btnApplySetting.UseVisualStyleBackColor = true;
            this.btnApplySetting.Click += new System.EventHandler(this.btnApplySetting_Click);
            // 
            // chkshowSec
            // 
            resources.ApplyResources(this.chkshowSec, "chkshowSec");
            this.chkshowSec.Name = "chkshowSec";
            this.chkshowSec.UseVisualStyleBackColor = true;
            // 
            // picPreview
            // 
            this.picPreview.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.picPreview, "picPreview");
            this.picPreview.Name = "picPreview";
            this.picPreview.TabStop = false;
            this.picPreview.Click += new System.EventHandler(this.picSetting_Click);
            // 
            // cmbBack
            // 
            this.cmbBack.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBack.FormattingEnabled = true;
            this.cmbBack.Items.AddRange(new object[] {
                resources.GetString("cmbBack.Items"),
                resources.GetString("cmbBack.Items1"),
                resources.GetString("cmbBack.Items2"),
                resources.GetString("cmbBack.Items3"),
                resources.GetString("cmbBack.Items4"),
                resources.GetString("cmbBack.Items5"),
                resources.GetString("cmbBack.Items6"),
                resources.GetString("cmbBack.Items7")});
            resources.ApplyResources(this.cmbBack, "cmbBack");
            this.cmbBack.Name = "cmbBack";
            this.cmbBack.SelectedIndexChanged += new System.EventHandler(this.cmbBack_SelectedIndexChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.Color.DarkGray;
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.DarkGray;
            this.label1.Name = "label1";
            // 
            // lblLoading
            // 
            this.lblLoading.BackColor = System.Drawing.Color.Cornsilk;
            resources.ApplyResources(this.lblLoading, "lblLoading");
            this.lblLoading.ForeColor = System.Drawing.Color.DarkGray;
            this.lblLoading.Name = "lblLoading";
            // 
            // btnClose
            // 
            this.btnClose.BackgroundImage = sydetro.Win.Properties.Resources.btn_back;
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FrmGadgetClock
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.CancelButton = this.btnClose;
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblLoading);
            this.Controls.Add(this.grpConfig);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.picSetting);
            this.Controls.Add(this.m_br);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "FrmGadgetClock";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmGadgetClock_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmGadgetClock_FormClosed);
            this.Load += new System.EventHandler(this.FrmGadgetClock_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FrmGadgetClock_MouseDown);
            ((System.ComponentModel.ISupportInitialize)(this.picSetting)).EndInit();
            this.grpConfig.ResumeLayout(false);
            this.grpConfig.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPreview)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.WebBrowser m_br;
        private System.Windows.Forms.PictureBox picSetting;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel grpConfig;
        private System.Windows.Forms.ComboBox cmbBack;
        private System.Windows.Forms.Label label1;
        private sydetro.Win.Tool.UI.ButtonEx btnApplySetting;
        private System.Windows.Forms.CheckBox chkshowSec;
        private System.Windows.Forms.PictureBox picPreview;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblLoading;
        private sydetro.Win.Tool.UI.ButtonEx btnClose;
    }
}
