/*
 * Shows a CPU and memory meter as an HTML page inside a WebBrowser, either as a free window or as
 * a child control embedded in another control. The constructor sets up the form and restores its
 * saved position. On Load, LoadGadget unpacks or downloads the page and navigates to it. When that
 * page finishes loading, DocumentCompleted sizes the form, shows it and starts a once-per-second
 * timer that sends the readings to the page's script. FormClosing saves the position under a key
 * built from the gadget ID and the parent's name.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Data;

using sydetro.Win.Tool.UI;
using sydetro.Type;
using sydetro.Win.Tool.Gadget;

namespace sydetro.Win.Tool.Gadget
{
    public class FrmGadgetCPU : System.Windows.Forms.Form
    {
        private System.Windows.Forms.WebBrowser m_br;
        private System.ComponentModel.IContainer components = null;
		private ToolTip toolTip1;
		private Label lblTitle;
		private Timer TimerMeter;
		private Label lblLoading;
		private ButtonEx btnClose;

		private const string MenuID = "CUPGadget";
		private const string MenuTitle = "CPU-램 가젯";
		private const string MenuDesc = "CPU와 램 사용량을 보여주는 가젯을 표시합니다.";

		public string MENUID
		{
			get { return MenuID; }
		}
		public string MENUTITLE
		{
			get { return MenuTitle; }
		}
		public string MENUDESC
		{
			get { return MenuDesc; }
		}


		string gadGetID = "CPU";
		string gadGetTitle = "CPU - velrania Gadget";
		/// <summary>
		/// Size in pixels of the browser area; RefreshFormArrange builds the whole form size from
		/// it.
		/// </summary>
		int gadAreaWidth = 130;
		int gadAreaHeight = 111;
		bool configMode = false;

		public bool isClosed = false;
		Color BgColor = Color.FromName("Control");
		bool showLabelTitle = false;
		bool isIncludeAreaMode = false;			// true 인경우 어딘가에 자식으로 삽입 된 경우 의미함...
		/// <summary>
		/// Set on the first completed load of the gadget page, so Load and DocumentCompleted do not
		/// repeat the startup work.
		/// </summary>
		public bool isComplete = false;			// 모든 로딩워 리소스가 로딩된 경우를 의미함...

		private string gadGetPath = "";
		private string gadGetFile = "";

		/// <summary>
		/// Non-client size (border and caption), taken in init after InitializeComponent, so the
		/// layout math can turn a client size into a form size.
		/// </summary>
		int m_restHeight = 0;
		int m_restWidth = 0;

		string addedTargetparentName = "";
		Size firstSize = new Size();

		//------------- Some Vars...
		private string OfflinePath = "";

		/// <summary>
		/// Last readings sent to the page; they start at 0, so a first reading of 0% CPU and 0%
		/// memory sends nothing.
		/// </summary>
		int last_cpu = 0;
		int last_mem = 0;

		public FrmGadgetCPU(Control addedTargetparent, string _OfflinePath, Color m_BgColor, bool m_showLabelTitle, bool restoreLastPoint, bool showControlBox)
        {
			this.ControlBox = showControlBox;

			showLabelTitle = m_showLabelTitle;

			isIncludeAreaMode = false;			// true 인경우 어딘가에 자식으로 삽입 된 경우 의미함...
			if (addedTargetparent != null)
            {
				isIncludeAreaMode = true;			// true 인경우 어딘가에 자식으로 삽입 된 경우 의미함...
				addedTargetparentName = addedTargetparent.Name;
            }

			BgColor = m_BgColor;
			OfflinePath = _OfflinePath;

	        InitializeComponent();

			// A non-top-level form can only be shown as a child control; SetChildIndex 0 puts it
			// in front of the parent's other children.
			if (isIncludeAreaMode)
			{
				this.ShowInTaskbar = false;
				this.TopLevel = false;
				addedTargetparent.Controls.Add(this);
				addedTargetparent.Controls.SetChildIndex(this, 0);
			}

			if (!showLabelTitle)
            {
				lblTitle.Visible = false;
            }

			int wLeft = iasm.Registry.GetValue("velraniaGadget." + gadGetID, addedTargetparentName + "Left").ToInteger();
			int wTop = iasm.Registry.GetValue("velraniaGadget." + gadGetID, addedTargetparentName + "Top").ToInteger();
			// A position at 0 or below is never restored, so the -100000 position stored after the
			// IE check fails is ignored on the next start.
			if (wLeft > 0 && wTop > 0 && restoreLastPoint)
            {
				this.Left = wLeft;
				this.Top = wTop;
            }

			this.BackColor = BgColor;

			init();
		}

		private void FrmGadgetCPU_Load(object sender, EventArgs e)
		{
			if (iasm.ComputerInfo.GetIEMainVersion().ToInteger() < 7)
			{
				// The form is moved off-screen so it stays out of sight while the warning is shown
				// and it closes.
				this.Left = -100000;
				this.Top = -100000;
				MessageBox.Show(iasm.Module.GetIasmResource("__IAS_0156", "IE 7.0 이상 버전이 PC에 설치되어 있어야 하며, 온라인 환경이여야 합니다.", "", "", ""), "WARNING", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				Close();
				return;
			}

			if (isComplete)
				return;

			// 여기서부터 시작...
			LoadGadget();
		}

		private void init()
		{
			this.Text = gadGetTitle;
			lblTitle.Text = gadGetTitle;

			Rectangle ra = this.ClientRectangle;

			m_restWidth = this.Width - ra.Width;
			m_restHeight = this.Height - ra.Height;
		}

		private void FrmGadgetCPU_FormClosing(object sender, FormClosingEventArgs e)
		{
			iasm.Registry.SetValue("velraniaGadget." + gadGetID, addedTargetparentName + "Left", this.Left.ToString());
			iasm.Registry.SetValue("velraniaGadget." + gadGetID, addedTargetparentName + "Top", this.Top.ToString());

			return;
		}

		private void FrmGadgetCPU_FormClosed(object sender, FormClosedEventArgs e)
		{
			isClosed = true;
			this.Dispose();

			return;
		}

		// 크기 줄이기...
		private void FrmGadgetCPU_MouseDown(object sender, MouseEventArgs e)
		{
			// Resets the size only when the press falls inside the browser's bounds and the height
			// differs from the size recorded after loading.
			if (e.X >= m_br.Left && e.X <= m_br.Left + m_br.Width && e.Y >= m_br.Top && e.Y <= m_br.Top + m_br.Height)
            {
				// 위치상 controlated form 인 경우
				if (this.Height != firstSize.Height)
               	{
					this.Size = firstSize;
					configMode = false;
                }
            }
		}

		private void lblTitle_Click(object sender, EventArgs e)
		{
			this.Size = firstSize;
			configMode = false;
		}
		#region 각종 이벤트 처리

		private void m_br_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
		{
			// The path is compared trimmed and case-insensitively, so completion events for any
			// other document are ignored.
			if (e.Url.LocalPath.ToTrimLower() == gadGetFile.ToTrimLower())
			{
				ReadScript();

				if (!isComplete)
				{
					RefreshFormArrange();

					isComplete = true;
					firstSize = this.Size;
					configMode = false;
					lblLoading.Visible = false;

					// Calling the tick handler directly gives the first reading at once, and it
					// also turns the timer on, which InitializeComponent leaves off.
					TimerMeter_Tick(null, null);

					this.Show();
				}
			}
		}

		#endregion

		// 웹브라우저화면에 가젯 로딩...
		public void LoadGadget()
		{
			// The form stays hidden until DocumentCompleted shows it.
			this.Hide();
			string langExt = "";
			// Any non-empty language setting selects the ".en-us" package, for example
			// "...\Gadget\CPU.Gadget.en-us\CPU.html".
			if (iasm.Language != "")
            {
				// 설정언어가 영어 인 경우만...
				langExt = ".en-us";
            }

			string localPath = iasm.ComputerInfo.GetVELRANIAPath() + @"Gadget\";
			gadGetPath = localPath + gadGetID + ".Gadget" + langExt + @"\";
			iasm.File.CreateDirectory(gadGetPath);

			gadGetFile = gadGetPath + gadGetID + ".html";

			string sServerProductRoot = sydetro.Type.Var.AppWebProduct + @"Component/Gadget/";
			string compressFileName = gadGetID + ".Gadget" + langExt + ".zip";
			// The offline zip is used only when the page is not yet unpacked and the zip exists;
			// every other case goes to the HTTP fetch.
			if (!iasm.File.FileExist(gadGetFile, true) && iasm.File.FileExist(OfflinePath + compressFileName, true))
			{
				// 권한상 굳이 다운로드 할 필요가 없는 경우.....
				iasm.Zip.UnZip(OfflinePath + compressFileName, iasm.File.GetFilePath(gadGetFile), true, true, false, false);
			}
			else
			{
				iasm.Net.GetHttpZipFile(gadGetFile, sServerProductRoot, compressFileName, true, FrmShowDialogFlag.showDialog, "", "", true);
			}
			// If neither source produced the page, the gadget closes instead of navigating to a
			// missing file.
			if (!iasm.File.FileExist(gadGetFile, true))
            {
				Close();
				return;
            }

			m_br.Navigate(gadGetFile);
		}

		//------------- 세부 내용
		private void RefreshFormArrange()
		{
			if (configMode)
				return;

			int widthTop = lblTitle.Top + lblTitle.Height;
			int heightTitle = lblTitle.Height;
			if (!showLabelTitle)
            {
				heightTitle = 0;
				widthTop = 0;
            }
			int gal = 10;		// 갭위치 정렬...

			// For example, with a 10-pixel gap the client width is 130 + 20 = 150, and the client
			// height is 10 + 111 + 10 = 131 plus the title height, which is 0 when the title is
			// hidden.
			this.Width = gadAreaWidth + (gal * 2) + m_restWidth;
			this.Height = gal + heightTitle + gadAreaHeight + gal + m_restHeight;

			Rectangle ra = this.ClientRectangle;

			lblTitle.Left = gal;
			lblTitle.Top = gal / 2;

			// The browser sits one gap below the title, or at y = 10 when the title is hidden.
			m_br.Location = new System.Drawing.Point(gal, widthTop + gal);
			m_br.Size = new System.Drawing.Size(gadAreaWidth, gadAreaHeight);
		}

		// 각종 기존 짜여진 내장 자바스크립트 실행 시켜줌....
		private void ReadScript()
        {
			// gadget title background color...
			m_br.Document.Body.Style = "Background-color:RGB(" + BgColor.R.ToString() + "," + BgColor.G.ToString() + "," + BgColor.B.ToString() + ");";
        }

		private void TimerMeter_Tick(object sender, EventArgs e)
		{
			// The timer is stopped while the counters are read and restarted at the end, so ticks
			// cannot pile up while the page script runs.
			TimerMeter.Enabled = false;
			int cpu_usage = (int)iasm.PerfCounter.GetCpuUsagePercent();
			int mem_usage = (int)iasm.PerfCounter.GetMemUsagePercent();

			// 실제로 값이 변동 될 경우만 표시하도록...
			if (last_cpu != cpu_usage || last_mem != mem_usage)
			{
				// The page's SetStatus and animateGadget are called only when either value has
				// changed since the last call; both values are cut to whole percents.
				m_br.Document.InvokeScript("SetStatus", new object[] { cpu_usage, mem_usage });
				m_br.Document.InvokeScript("animateGadget");
				last_cpu = cpu_usage;
				last_mem = mem_usage;
			}

			//---------
			TimerMeter.Interval = 1000;
			TimerMeter.Enabled = true;
		}

        private void btnClose_Click(object sender, EventArgs e)
        {
			// btnClose is also the form's CancelButton, so pressing Escape closes the form the
			// same way.
			Close();
        }


		#region Windows Form Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmGadgetCPU));
            this.m_br = new System.Windows.Forms.WebBrowser();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblLoading = new System.Windows.Forms.Label();
            this.btnClose = new sydetro.Win.Tool.UI.ButtonEx();
            this.TimerMeter = new System.Windows.Forms.Timer(this.components);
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
            // lblLoading
            // 
            this.lblLoading.BackColor = System.Drawing.Color.Cornsilk;
            resources.ApplyResources(this.lblLoading, "lblLoading");
            this.lblLoading.ForeColor = System.Drawing.Color.DarkGray;
            this.lblLoading.Name = "lblLoading";
            // 
            // btnClose
            // 
            this.btnClose.BackgroundImage = global::sydetro.Win.Properties.Resources.btn_back;
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // TimerMeter
            // 
            this.TimerMeter.Tick += new System.EventHandler(this.TimerMeter_Tick);
            // 
            // FrmGadgetCPU
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.CancelButton = this.btnClose;
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblLoading);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.m_br);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "FrmGadgetCPU";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmGadgetCPU_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmGadgetCPU_FormClosed);
            this.Load += new System.EventHandler(this.FrmGadgetCPU_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FrmGadgetCPU_MouseDown);
            this.ResumeLayout(false);

        }
		#endregion
	}
}
