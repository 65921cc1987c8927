using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using sydetro;
using sydetro.Type;
using sydetro.Events;

namespace LibrarySolution
{
	public partial class FrmWizard : Form
	{
		private System.Windows.Forms.Panel PanBottom;
		private sydetro.Win.Tool.UI.ButtonEx btnClose;
		private sydetro.Win.Tool.UI.ButtonEx btnNext;
		private sydetro.Win.Tool.UI.ButtonEx btnPrev;
		private System.Windows.Forms.Panel PanHeader;
		private System.Windows.Forms.PictureBox pictureBox4;
		public System.Windows.Forms.Label lblFrmTitle;
		private System.Windows.Forms.GroupBox PanHeaderLine;
		private System.Windows.Forms.Panel PanStepSerialNo;
		private System.Windows.Forms.Label lblSerialNo;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.PictureBox ImgSerialNo;
		public sydetro.Win.Tool.UI.TextBoxEx txtSerial4;
		public sydetro.Win.Tool.UI.TextBoxEx txtSerial3;
		public sydetro.Win.Tool.UI.TextBoxEx txtSerial2;
		public sydetro.Win.Tool.UI.TextBoxEx txtSerial1;
		private sydetro.Win.Tool.UI.LabelEx title_txtSerial;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private sydetro.Win.Tool.UI.LabelEx title_txtComName;
		public sydetro.Win.Tool.UI.TextBoxEx txtComName;
		private System.Windows.Forms.PictureBox picSOk;
		private System.Windows.Forms.PictureBox picSError;
		private System.Windows.Forms.Panel PanStepDB;
		private sydetro.Win.Tool.UI.LabelEx title_txtDBServer_ADDR;
		private sydetro.Win.Tool.UI.LabelEx title_txtDBServer_ID;
		public sydetro.Win.Tool.UI.TextBoxEx txtDBServer_ADDR;
		public sydetro.Win.Tool.UI.TextBoxEx txtDBServer_ID;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.PictureBox ImgDB;
		private System.Windows.Forms.Label lblDB;
		private System.Windows.Forms.Label label16;
		private sydetro.Win.Tool.UI.LabelEx title_txtDBServer_PW;
		public sydetro.Win.Tool.UI.TextBoxEx txtDBServer_PW;
		private System.Windows.Forms.Label lblDBStatus;
		private System.Windows.Forms.Panel PanStepPWD;
		private sydetro.Win.Tool.UI.LabelEx title_txtSvrPwd1;
		private sydetro.Win.Tool.UI.LabelEx title_txtSvrPwd2;
		public sydetro.Win.Tool.UI.TextBoxEx txtSvrPwd1;
		public sydetro.Win.Tool.UI.TextBoxEx txtSvrPwd2;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.PictureBox ImgPWD;
		private System.Windows.Forms.Label lblPWD;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.GroupBox Line0b;
		private System.Windows.Forms.Label lblExpress;
		private System.Windows.Forms.Panel PanStepSetupManager;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label5;
		private sydetro.Win.Tool.UI.LabelEx title_UserCode;
		private sydetro.Win.Tool.UI.LabelEx title_UserName;
		private sydetro.Win.Tool.UI.LabelEx title_HP;
		private sydetro.Win.Tool.UI.LabelEx title_UserID;
		public sydetro.Win.Tool.UI.TextBoxEx UserCode;
		public sydetro.Win.Tool.UI.TextBoxEx UserName;
		private sydetro.Win.Tool.UI.LabelEx title_Email;
		private sydetro.Win.Tool.UI.LabelEx title_Password;
		public sydetro.Win.Tool.UI.TextBoxEx HP;
		public sydetro.Win.Tool.UI.TextBoxEx Email;
		public sydetro.Win.Tool.UI.TextBoxEx UserID;
		public sydetro.Win.Tool.UI.TextBoxEx Password;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.PictureBox ImgSetupManager;
		private System.Windows.Forms.Label lblSetupManager;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label12;
		private sydetro.Win.Tool.UI.LabelEx title_SQLExpress;
		public System.Windows.Forms.CheckBox ChkSQLExpress;
		private System.Windows.Forms.GroupBox grpStep;
		private sydetro.Win.Tool.UI.StepControl stepControl1;
		private System.Windows.Forms.PictureBox pictureBox3;
		private System.Windows.Forms.Panel PanStepLanguage;
		private System.Windows.Forms.Panel PanLanguageList;
		private System.Windows.Forms.Panel panel6;
		private System.Windows.Forms.PictureBox ImgLanguage;
		private System.Windows.Forms.Label lblLanguage;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Panel PanStepLocation;
		private sydetro.Win.Tool.UI.ButtonEx btnGoogleAPIKey;
		private System.Windows.Forms.Label label7;
		private sydetro.Win.Tool.UI.LabelEx title_MapType;
		private sydetro.Win.Tool.UI.LabelEx title_Post;
		private sydetro.Win.Tool.UI.LabelEx title_AppID;
		private sydetro.Win.Tool.UI.LabelEx title_Address1;
		public sydetro.Win.Tool.UI.TextBoxEx AppID;
		public sydetro.Win.Tool.UI.TextBoxEx StartZoom;
		private System.Windows.Forms.Panel panel7;
		private System.Windows.Forms.PictureBox ImgLocation;
		private System.Windows.Forms.Label lblLocation;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label label18;
		private sydetro.Win.Tool.UI.ButtonEx btnAddress;
		private System.Windows.Forms.Label label15;
		private sydetro.Win.Tool.UI.LabelEx title_LatLon;
		private sydetro.Win.Tool.UI.LabelEx title_StartZoom;
		public System.Windows.Forms.ComboBox MapType;
		private System.Windows.Forms.Label lblSize;
		private System.Windows.Forms.TrackBar StartZoomT;
		public System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.Panel PanGPSOnly;
		private System.Windows.Forms.Label label6;
		public sydetro.Win.Tool.UI.TextBoxEx Post;
		public sydetro.Win.Tool.UI.TextBoxEx StartLatLon;
		public sydetro.Win.Tool.UI.TextBoxEx Address2;
		public sydetro.Win.Tool.UI.TextBoxEx Address1;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.Label lblOffLine;

		public event BeforeAddStepEventHandler BeforeAddStep;
		public void OnBeforeAddStep(BeforeAddStepEventArgs e)
		{
			if (this.BeforeAddStep != null)
				this.BeforeAddStep(this, e);
		}
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

		public bool isCompleted = false;
		public int Step = 1;
		public bool serialInputMode = false;
		public string AppDataPath = "";
		public string SerialFileName = "";
		public bool isServer = false;
		public bool isStepValid = true;
		public List<WizardData> WizData = new List<WizardData>();
		public System.Collections.Specialized.StringCollection LoadFlag = new System.Collections.Specialized.StringCollection();
		Control firstFocusObject = null;
		public string SelectedLanguage = "";
		public YMapConfig DefMapConf = null;
		private bool isDemoVersion = false;
		private bool _LocationSelBlock = false;
		private bool BlockingStartZoomT = false;
			
		public FrmWizard(bool m_isServer, string m_AppDataPath, string m_SerialFileName, bool m_serialInputMode)
		{
			InitializeComponent();
			title_Address1.Mode = title_Email.Mode = title_Password.Mode = title_LatLon.Mode = title_MapType.Mode = 
			title_Post.Mode = title_StartZoom.Mode = title_AppID.Mode = title_UserCode.Mode = title_HP.Mode = title_UserID.Mode = title_UserName.Mode =
			title_SQLExpress.Mode = title_txtDBServer_ID.Mode = title_txtDBServer_PW.Mode = title_txtDBServer_ADDR.Mode = title_txtSvrPwd2.Mode = title_txtSvrPwd1.Mode
			= title_txtSerial.Mode = title_txtComName.Mode = LabelMode.굵은14R;
			this.serialInputMode = m_serialInputMode;
			this.SerialFileName = m_SerialFileName;
			this.AppDataPath = m_AppDataPath;
			this.isServer = m_isServer;
			this.PanStepSerialNo.Location = new System.Drawing.Point(0, 91);
			this.PanStepSerialNo.Size = new System.Drawing.Size(633, 392);

			if (isServer)
			{
				isDemoVersion = PROJECTDEFINE.isServerDemoVersion;
			}
			else
			{
				isDemoVersion = PROJECTDEFINE.isClientDemoVersion;
			}
			if (isDemoVersion == false)
			{
				if (PROJECTDEFINE.MSSQLisExpress == SqlExpressType.LocalExpress)
				{
					lblExpress.Visible = true;
					lblExpress.Top = 108;
					this.title_txtDBServer_PW.Visible = this.txtDBServer_PW.Visible = this.txtDBServer_ID.Visible = false;
					lblExpress.Text = iasm.Module.GetAppGlobalResource("__GLO_0021", "MSSQL 2008 Express R2 Server를 사용합니다.\n로컬로 접속하므로 서버주소와 계정,암호를\n입력할 필요가 없습니다. 다음을 클릭하세요.");
				}
				else if (PROJECTDEFINE.MSSQLisExpress == SqlExpressType.User)
				{
					title_SQLExpress.Visible = ChkSQLExpress.Visible = true;
				}
			}
			else
			{
				lblExpress.Text = iasm.Module.GetAppGlobalResource("__GLO_0022", "개발중일때는 예시테크 서버정보로 접속 합니다. 다음을 누르십시요.");
				lblExpress.Visible = true;
				lblExpress.Top = 336;
				lblExpress.Left = 225;
			}
		}

		void FrmWizard_Load(object sender, EventArgs e)
		{
			if (this.MakeStepStatus() == false)
			{
				this.Left = -100000;
				this.Top = -100000;
				Close();
			}
			else
				this.MakeStep();
		}

		void FrmWizard_Shown(object sender, EventArgs e)
		{
			if (firstFocusObject != null)
				firstFocusObject.Focus();
		}

		void FrmWizard_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{

		}

		void btnPrev_Click(object sender, EventArgs e)
		{
			if (this.Step > 1)
			{
				this.Step--;
				this.MakeStep();
			}
		}

		void btnNext_Click(object sender, EventArgs e)
		{
			CheckStep();
		}

		void btnClose_Click(object sender, EventArgs e)
		{
			Close();
		}

		void txtDBServer_ADDR_KeyUp(object sender, KeyEventArgs e)
		{
		}

		void txtDBServer_ID_KeyUp(object sender, KeyEventArgs e)
		{
		}

		void txtDBServer_PW_KeyUp(object sender, KeyEventArgs e)
		{
			if (e.KeyValue == 13)
				btnNext.Focus();
		}

		void UserCode_KeyUp(object sender, KeyEventArgs e)
		{
			if (e.KeyValue == 13)
				btnNext.Focus();
		}

		void ChkSQLExpress_CheckedChanged(object sender, EventArgs e)
		{
			if (ChkSQLExpress.Checked)
			{
				txtDBServer_ADDR.Text = ".\\SQLEXPRESS";
				txtDBServer_ADDR.Enabled = false;
				txtDBServer_ID.Text = "";
				txtDBServer_ID.Enabled = false;
				txtDBServer_PW.Text = "";
				txtDBServer_PW.Enabled = false;
			}
			else
			{
				txtDBServer_ADDR.Text = "";
				txtDBServer_ADDR.Enabled = true;
				txtDBServer_ID.Text = "";
				txtDBServer_ID.Enabled = true;
				txtDBServer_PW.Text = "";
				txtDBServer_PW.Enabled = true;
				txtDBServer_ADDR.Focus();
			}
		}

		bool MakeStepStatus()
		{
			bool result = false;

			if (this.serialInputMode == true)
			{
				if (PROJECTDEFINE.useSerialNo)
					AddStep(WizardScreen.SerialNo,this.PanStepSerialNo,this.ImgSerialNo.Image,lblSerialNo.Text);
			}
			else
			{
				bool isUsePWD = false;
				if (isServer == true && PROJECTDEFINE.ServerPWD == "{user}") isUsePWD = true;
				bool isUseSetupManager = false;
				if (isServer == true && PROJECTDEFINE.useSetupManager == SetupManagerMode.Use) isUseSetupManager = true;
				
				if (PROJECTDEFINE.useMultiLang)
				{
					int left = 0;
					int top = 0;
					const int margin = 20;

					for (int i = 0; i < PROJECTDEFINE.MultiLangNation.Length; i++)
					{
						string nation = PROJECTDEFINE.MultiLangNation[i];

						string LanguageName = iasm.Module.GetLanguageName(nation, false);
						System.Drawing.Image flag = null;

						//버튼생성
						string pngName = nation.ToTrimLower().Replace("-", "_");
						try
						{
							flag = (Bitmap)LibrarySolution.Properties.Resources.ResourceManager.GetObject(pngName);
						}
						catch (ArgumentNullException ex)
						{
							sydetro.Type.MessageBoxEx.Show(iasm.Module.GetAppGlobalResource("__GLO_0023", "리소스에 해당국가의 {a}.png 파일이 존재하지 않습니다. 개발사에 연락하시기 바랍니다.").ReplaceEx("{a}", pngName, false), "", "", "", "", "", "", "");
						}
						catch (System.Resources.MissingManifestResourceException ex)
						{
							sydetro.Type.MessageBoxEx.Show(iasm.Module.GetAppGlobalResource("__GLO_0023", "리소스에 해당국가의 {a}.png 파일이 존재하지 않습니다. 개발사에 연락하시기 바랍니다.").ReplaceEx("{a}", pngName, false), "", "", "", "", "", "", "");
						}
						if (flag != null && LanguageName != "")
						{
							LanguageName = "";
							sydetro.Win.Tool.UI.ButtonEx mBtn = PROJECTDEFINE.MakeButtonEx(nation, LanguageName, true);
							mBtn.ButtonImage = flag;
							mBtn.ImgWidth = flag.Width;
							mBtn.Left = left;
							mBtn.Top = top;
							mBtn.Width = 70;
							mBtn.Height = 70;
							mBtn.Tag = nation;
							mBtn.Click += new System.EventHandler(this.mBtn_Click);
							this.PanLanguageList.Controls.Add(mBtn);
							left = left + mBtn.Width + margin;
							if (left + mBtn.Width >= this.PanLanguageList.ClientRectangle.Width)
							{
								top = top + mBtn.Height + margin;
								left = 0;
							}
						}
					}
					AddStep(WizardScreen.Language, this.PanStepLanguage, this.ImgLanguage.Image, lblLanguage.Text);
				}
				if (PROJECTDEFINE.useSerialNo)
                    AddStep(WizardScreen.SerialNo, this.PanStepSerialNo, this.ImgSerialNo.Image, lblSerialNo.Text);
				if (isServer)
				{
					AddStep(WizardScreen.DBLogin, this.PanStepDB, this.ImgDB.Image, lblDB.Text);
					if (isUsePWD == true)
						AddStep(WizardScreen.SvrPWD,this.PanStepPWD,this.ImgPWD.Image,lblPWD.Text);
					if (isUseSetupManager == true)
						AddStep(WizardScreen.SetupManager,this.PanStepSetupManager,this.ImgSetupManager.Image,lblSetupManager.Text);
					if (PROJECTDEFINE.UseServerMapConfig != ServerMapLocation.NotUse)
					{
						DefMapConf = new YMapConfig();
						string fPathMap = AppDataPath + this.SerialFileName;
						bool isFileExist = false;
						if (PROJECTDEFINE.CheckMapSetting(DefMapConf, fPathMap, ref isFileExist, false) == true)
						{
							AddStep(WizardScreen.MapSetup, this.PanStepLocation, this.ImgLocation.Image, lblLocation.Text);
						}
						else
						{
							DefMapConf = null;
							if (isFileExist)
							{
								this.Hide();
								Var.AppCloseSequence();
								return false;
							}
						}
					}
				}
			}
			if (WizData.Count <= 0)
			{
				this.isStepValid = false;
				return result;
			}

			bool drawstep = false;
			if (PROJECTDEFINE.showWizardStep)
				if (WizData.Count > 1)
					drawstep = true;

			if (drawstep == true)
			{
				this.grpStep.Visible = true;
			}
			else
			{
				this.grpStep.Visible = false;
				this.PanBottom.Top = 454;
				this.Height = 550;
			}

			result = true;
			return result;
		}

		private void mBtn_Click(object sender, EventArgs e)
		{
			sydetro.Win.Tool.UI.ButtonEx item = (sydetro.Win.Tool.UI.ButtonEx)sender;
			string tag = item.Tag.ToString();
			SelectedLanguage = tag;
			iasm.Language = tag;
			CheckStep();
		}

		public void AddStep(WizardScreen Screen,Panel PanData,System.Drawing.Image TargetImageStep,string MenuName)
		{
			BeforeAddStepEventArgs e = new BeforeAddStepEventArgs(Screen,PanData,TargetImageStep,MenuName);
			OnBeforeAddStep(e);
			if (e.Cancel)
				return;
			WizardData item = default(WizardData);
			item.PanData = PanData;
			item.TargetImageStep = TargetImageStep;
			item.Screen = Screen;
			WizData.Add(item);
			LoadFlag.Add("");
			if (PROJECTDEFINE.showWizardStep)
			{
				Bitmap bitmap = new System.Drawing.Bitmap(TargetImageStep, new System.Drawing.Size(55, 55));
				stepControl1.AddStep(bitmap, MenuName);
			}
		}

		public bool HaveWizard(WizardScreen Screen)
		{
			bool result = false;
			for (int j = 0; j < WizData.Count; j++)
			{
				if (WizData[j].Screen == Screen)
				{
					if (LoadFlag[j] != "")
						result = true;
					break;
				}
			}
			return result;
		}
    }
}
