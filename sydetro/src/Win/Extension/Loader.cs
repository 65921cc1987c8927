using sydetro.Type;
using sydetro.Win.Forms;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Diagnostics;
using System.Windows.Forms;
using System.Drawing;
using System.Deployment.Application;

namespace sydetro.Win.Extension
{
    /// <summary>
    /// 런처 폼의 확장기능 클래스입니다.
    /// </summary>
	public class Loader 
	{
		#region private Prop

		private sydetro.Win.Extension.Mutex AppMutex = null;
		WebClient myWebClient = new WebClient();
		private string velraniaRoot = "";
		private string ProductID = "";
		private string ProductGRID = "";
		private string CompanyID = "";
		private string AppPath = "";
		private string AppDataPath = "";

		private string VHVersion = "";
        private List<VersionHistory> Historys = new List<VersionHistory>();

		private string TipsVersion = "";
        private List<TopDataStruct> Tips = new List<TopDataStruct>();
		private StringWriter HistoryRemain = new StringWriter();

		private NameValueCollection nvActiveX = new NameValueCollection();
		private NameValueCollection nappActiveX = new NameValueCollection();
		private NameValueCollection nEssentialData = new NameValueCollection();

		/// <summary>
		/// 상단이미지입니다.
		/// </summary>
		public Image TopHeaderImage = null;

		#endregion

		#region Constructor

        /// <summary>
        /// 생성자
        /// </summary>
        /// <param name="_productID">제품코드</param>
        public Loader(string _productID)
		{
				ProductID = _productID;
				AppMutex = new Mutex();
				Init();
		}

		/// <summary>
        /// 생성자
        /// </summary>
        /// <param name="_productID">제품코드</param>
        /// <param name="AppsMutex">Mutex 클래스</param>
        public Loader(string _productID, Mutex AppsMutex)
		{
				ProductID = _productID;
				AppMutex = AppsMutex;
				Init();
		}


		/// <summary>
		/// 생성자
		/// </summary>
		/// <param name="_companyID">회사코드</param>
		/// <param name="_productID">제품코드</param>
		/// <param name="AppsMutex">Mutex 클래스</param>
		public Loader(string _companyID, string _productID, Mutex AppsMutex)
		{
				CompanyID = _companyID;
				ProductID = _productID;
				AppMutex = AppsMutex;
				Init();
		}

		/// <summary>
		/// 생성자
		/// </summary>
		/// <param name="_companyID">회사코드</param>
		/// <param name="_productID">제품코드</param>
		/// <param name="_AppPath">Client 프로그램 다운로드 경로</param>
		/// <param name="_AppDataPath">Client 프로그램 Data 다운로드 경로</param>
		/// <param name="AppsMutex">Mutex 클래스</param>
		public Loader(string _companyID, string _productID, string _AppPath, string _AppDataPath, Mutex AppsMutex)
		{
				CompanyID = _companyID;
				ProductID = _productID;
				AppDataPath = _AppDataPath;
				AppPath = _AppPath;
				AppMutex = AppsMutex;
				Init();
		}

		/// <summary>
		/// 생성자
		/// </summary>
		/// <param name="_companyID">회사코드</param>
		/// <param name="_productGRID">프로그램코드</param>
		/// <param name="_productID">제품코드</param>
		/// <param name="_AppPath">Client 프로그램 다운로드 경로</param>
		/// <param name="_AppDataPath">Client 프로그램 Data 다운로드 경로</param>
		/// <param name="AppsMutex">Mutex 클래스</param>
		public Loader(string _companyID, string _productGRID, string _productID, string _AppPath, string _AppDataPath, Mutex AppsMutex)
		{
				CompanyID = _companyID;
				ProductID = _productID;
				ProductGRID = _productGRID;
				AppDataPath = _AppDataPath;
				AppPath = _AppPath;
				AppMutex = AppsMutex;
				Init();
		}

		/// <summary>
		/// 생성자
		/// 프로그램정보로 회사코드, 제품코드, 프로그램코드, 경로를 설정하고 상단로고를 지정합니다.
		/// </summary>
		/// <param name="PGMInfo">프로그램정보 클래스</param>
		/// <param name="AppsMutex">뮤텍스 클래스</param>
		/// <param name="_TopHeaderImage">상단로고</param>
		public Loader(ProgramInfo PGMInfo, Mutex AppsMutex, Image _TopHeaderImage)
		{
            iasm.PGMINFO = PGMInfo;
			CompanyID = PGMInfo.CompanyID;
			ProductID = PGMInfo.AppID;
			ProductGRID = PGMInfo.ProgramID;
			AppDataPath = PGMInfo.AppDataPath;
			AppPath = PGMInfo.AppPath;
			AppMutex = AppsMutex;
			this.TopHeaderImage = _TopHeaderImage;
			Init();
		}

        /// <summary>
        /// 런처 를 콜 한 프로그램을 자동으로 찾아 내며 런처 옵션을 로드합니다.
        /// </summary>
        /// <param name="AppsMutex">뮤텍스 클래스</param>
        public Loader(Mutex AppsMutex)
        {
            ProductID = iasm.Module.SearchProductID();
            AppMutex = AppsMutex;
            Init();
        }

        /// <summary>
        /// 런처 를 콜 한 프로그램을 자동으로 찾아 내며 런처 옵션을 로드합니다.
        /// </summary>
        public Loader()
        {
            ProductID = iasm.Module.SearchProductID();
            AppMutex = new Mutex();
            Init();
        }

		#endregion

		#region Function

		/// <summary>
		/// 초기화
		/// </summary>
		private void Init()
		{
			Encoding _encoding = Encoding.UTF8;
			myWebClient.Encoding = _encoding;
            velraniaRoot = iasm.ComputerInfo.GetVELRANIAPath();
		}

		/// <summary>
		/// 추가로 다운로드 받아야할 받아야할 데이터(주)
		/// </summary>
		/// <param name="CheckExistFile">로컬에 존재유무</param>
		/// <param name="webDataFile">서버에서 다운로드 받아야할 파일</param>
		public void AddEssentialData(string CheckExistFile, string webDataFile)
		{
            nEssentialData.Set(CheckExistFile.ToLower(), webDataFile + "||" + iasm.File.GetFilePath(CheckExistFile) + "||False");
		}

		/// <summary>
		/// 추가로 다운로드 받아야할 받아야할 데이터(주)
		/// </summary>
		/// <param name="CheckExistFile">로컬에 존재유무</param>
		/// <param name="webDataFile">서버에서 다운로드 받아야할 파일</param>
        /// <param name="withVersion">Version검사등</param>
		public void AddEssentialData(string CheckExistFile, string webDataFile, bool withVersion)
		{
            nEssentialData.Set(CheckExistFile.ToLower(), webDataFile + "||" + iasm.File.GetFilePath(CheckExistFile) + "||" + withVersion.ToString());
		}

        /// <summary>
        /// 추가로 다운로드 받아야할 받아야할 데이터
        /// </summary>
        /// <param name="CheckExistFile">로컬에 존재유무</param>
        /// <param name="webDataFile">서버에서 다운로드 받아야할 파일</param>
        /// <param name="CopyPath">강제 다운로드 경로</param>
        public void AddEssentialData(string CheckExistFile, string webDataFile, string CopyPath)
        {
            nEssentialData.Set(CheckExistFile.ToLower(), webDataFile + "||" + CopyPath + "||False");
        }

        /// <summary>
        /// 추가로 다운로드 받아야할 받아야할 데이터
        /// </summary>
        /// <param name="CheckExistFile">로컬에 존재유무</param>
        /// <param name="webDataFile">서버에서 다운로드 받아야할 파일</param>
        /// <param name="CopyPath">강제 다운로드 경로</param>
        /// <param name="withVersion">Version검사등</param>
        public void AddEssentialData(string CheckExistFile, string webDataFile, string CopyPath, bool withVersion)
        {
            nEssentialData.Set(CheckExistFile.ToLower(), webDataFile + "||" + CopyPath + "||" + withVersion.ToString());
        }

        /// <summary>
        /// ActiveX 컴포넌트를 확인, 다운로드, 등록한 뒤 EssentialData 를 확인하고 다운로드합니다.
        /// </summary>
        /// <returns>모두 정상적으로 처리되었으면 true</returns>
        public bool CheckComponent()
        {
            bool _return = true;
            if (!CheckComponent("ActiveX", this.nvActiveX))
                _return = false;
            if (_return == true)
                if (!CheckComponent("AppActiveX", this.nappActiveX))
                    _return = false;

            //업로드 ActiveX 등록
            string dpath = iasm.PGMINFO.AppPath + "Data\\" + "IxnotecUpload.ocx";
            if (iasm.File.FileExist(dpath, true))
            {
                RegistActiveXResult regist = iasm.Module.RegistActiveX(dpath);
                if (!regist.Success)
                {
                    MessageBoxEx.Show(dpath + "이 등록되지 않습니다. 해당 ActiveX와 관련된 컴포넌트가 일부 없거나, 재부팅이 필요한 상황입니다." + "\n" + regist.Message, MessageBoxButtons.OK, MessageBoxIcon.Stop, -1, "", "", "", "", "", "", "");
                }
            }

            if (_return == true)
                if (!CheckEssentialData())
                    _return = false;

            return _return;

        }

		/// <summary>
		/// Product 전체 아이디
		/// </summary>
		/// <returns>Product전체 아이디</returns>
		public string GetProductFullID()
		{
			return this.CompanyID + this.ProductGRID + this.ProductID;
		}
		/// <summary>
		/// 환경시스템자료 웹루트입니다.
		/// </summary>
		/// <returns>환경시스템자료 웹루트</returns>
		public string GetProductWebSystemData()
		{
		    return iasm.Process.GetProductWebRoot(this.CompanyID, this.ProductGRID, this.ProductID);
		}


		/// <summary>
		/// 제품 웹루트에 있는 자료를 다운로드 하고 있습니다.
		/// </summary>
		/// <returns>다운로드성공여부</returns>
		private bool CheckEssentialData()
		{
			bool _return = true;
		
			string webRoot =  GetProductWebSystemData();

			for (int i=0;i < this.nEssentialData.Count;i++) //for
			{
				string CheckFileName = this.nEssentialData.GetKey(i);
				string DLFileName = ExtensionString.Split(this.nEssentialData.Get(i),"||")[0];
				string LocalData = ExtensionString.Split(this.nEssentialData.Get(i),"||")[1];
                bool withVersion = false;
                try
                {
                    if (ExtensionString.ToTrimLower(ExtensionString.Split(this.nEssentialData.Get(i), "||")[2]) == "true")
                    {
                        withVersion = true;
                    }
                }// try

                catch
                {
                }

                iasm.File.CreateDirectory(LocalData);

                string folderName = "";
                string localCheckFileName = CheckFileName;
                bool localFileExist = false;

                if (ExtensionString.indexOfEx(CheckFileName, ".") >= 0)
                {
                    localFileExist = System.IO.File.Exists(CheckFileName);
                }
                else
                {
                    localFileExist = System.IO.Directory.Exists(CheckFileName);
                    localCheckFileName = CheckFileName + DLFileName;
                    folderName = CheckFileName;
                }

				if( !localFileExist || withVersion) //if1 없거나 강제 실행시
				{
                    string downloadFilename = LocalData + DLFileName;
                    sydetro.Type.DownloadInfo[] pDownInfo = new sydetro.Type.DownloadInfo[1]; // 배열로 되어 있습니다.
                    pDownInfo[0] = new sydetro.Type.DownloadInfo();
                    //withVersion 상황에 따라 CheckFileName 이 무시 되기도 해서 조건 추가 (버전 확인을 하려면 다운로드될파일이름도 명시 해주어야함)
                    if (withVersion)
                    {
                        pDownInfo[0].LocalCheckFileName = localCheckFileName;
                    }
                    pDownInfo[0].LocalFileName = downloadFilename;
                    pDownInfo[0].WebAddress = webRoot + DLFileName;
                    pDownInfo[0].LocalCheckFolder = folderName;

                    //데이타 받기
                    iasm.Net.GetHttpFiles(pDownInfo, FrmShowDialogFlag.Show, withVersion, null, "", "", true, null, null);

                    if (ExtensionString.ToTrimLower(iasm.File.GetFileExtension(downloadFilename, true)) == "zip")
                    {
                        iasm.Zip.UnZip(downloadFilename, LocalData, true, true, false, false);
                        iasm.File.DeleteFile(downloadFilename);
                    }
                    
                }//if1 END




			}// for END
		
			return _return;
		}
	
		/// <summary>
		/// 컴포넌트를 체크하고 없거나 버전이 다르면 서버에서 다운로드 받은 뒤 등록합니다.
		/// </summary>
		/// <param name="pathID">ActiveX 일경우 시스템 폴더, AppActiveX 일경우 앱 데이터 폴더에 받습니다.</param>
		/// <param name="Values">컴포넌트 파일 목록</param>
		/// <returns>다운로드여부</returns>
		private bool CheckComponent(string pathID, NameValueCollection Values)
		{
			bool _return = true;
			string webRoot = GetProductWebSystemData();

			string localData = iasm.ComputerInfo.GetWindowSystemPath();

			if (pathID.ToUpper() == "AppActiveX".ToUpper())
			{
			    if (this.AppDataPath != "")
			    {
                    localData = this.AppDataPath;
			    }
                else
                {
                    localData = iasm.Module.AppPath();
                }
			}

			System.IO.Directory.CreateDirectory(localData);
			//if CheckComponent
			bool firstDownError = false;

			for(int j=0;j<Values.Count;j++)
			{
				firstDownError = false;

				string filenameActiveX = Values.Get(j);
				string filenameActiveXPath = localData + filenameActiveX;
				bool registComponent = false;

				while (true)
				{
					if ( !System.IO.File.Exists(filenameActiveXPath ) )
					{
						DownloadInfo[] pDownInfo = new DownloadInfo[1]; // 배열로 되어 있습니다.
						pDownInfo[0] = new DownloadInfo();
						pDownInfo[0].LocalFileName = filenameActiveXPath;
						if (pathID.ToUpper() == "AppActiveX".ToUpper())
						{
							pDownInfo[0].WebAddress = webRoot + filenameActiveX;
						}
						else
						{
							pDownInfo[0].WebAddress = sydetro.Type.Var.AppWebProduct + "Component/" + pathID + "/" + filenameActiveX;
						}

						//데이타 받기
						iasm.Net.GetHttpFiles(pDownInfo,FrmShowDialogFlag.Show, null, "", "", true, null, null);
					}

					if ( !System.IO.File.Exists(filenameActiveXPath ) )
						break;

					//버젼 점검
					string localVer = iasm.File.GetFileVersion(filenameActiveXPath);

					string webURL =  sydetro.Type.Var.AppWebProduct + "Component/" + pathID + "/" + filenameActiveX + ".txt";
					if (pathID.ToUpper() == "AppActiveX".ToUpper()) webURL =  webRoot + filenameActiveX + ".txt";

					string webVer = iasm.Net.GetHttpText(webURL,null,"","",true, 10 , "", false, false, ForcedThread.AutoSelect);
					if (!(localVer != "" && webVer != "" && ExtensionString.ToTrim(localVer)  != ExtensionString.ToTrim(webVer)))
					{
						registComponent = true;
						break;
					}

					if (firstDownError)
					{
						MessageBoxEx.Show(filenameActiveX + "컴포넌트 버전이 일치 하지 않아 정상적으로 구동되지 않을수 있습니다. (로컬:" + localVer  + ",서버:" + webVer +")",
							System.Windows.Forms.MessageBoxButtons.OK ,System.Windows.Forms.MessageBoxIcon.Error ,-1 ,"" ,"" , "" ,
							"" ,"" ,"" ,"");
						_return = false;
						firstDownError = false;
						break;
					}
					try
                    {
                        System.IO.File.Delete(filenameActiveXPath);
                    }
					catch
					{
						_return = false;
						MessageBoxEx.Show(filenameActiveX +"이 프로그램에서 사용중인것 같습니다.\n프로그램을 전부 끄신후 다시 실행하십시요.\n현재는 컴포넌트 버전이 일치 하지 않아 정상적으로 구동되지 않을수 있습니다. (로컬:" + localVer  + ",서버:" + webVer +")",
							System.Windows.Forms.MessageBoxButtons.OK ,System.Windows.Forms.MessageBoxIcon.Error ,-1 ,"" ,"" , "" ,"" ,"" ,"" ,"");
						firstDownError = false;
						break;
					}
					firstDownError = true;
				}

				if (!registComponent)
					continue;

				RegistActiveXResult regist = iasm.Module.RegistActiveX(filenameActiveXPath);
				if (!regist.Success)
				{
					_return = false;
					MessageBoxEx.Show(filenameActiveXPath + "이 등록되지 않습니다. 해당 ActiveX와 관련된 컴포넌트가 일부 없거나, 재부팅이 필요한 상황입니다."+ "\n" + regist.Message, MessageBoxButtons.OK, MessageBoxIcon.Stop, -1, "", "", "", "", "", "", "");
					firstDownError = false;
					continue;
				}

			}// for END
			return _return;
			
		}// func END

		/// <summary>
		/// 프로그램 다중실행 방지 및 기존 실행중인 프로그램 활성화
		/// (다중 실행 가능 자동으로 해당 메세지가 기존 프로그램에게 전달시 자동 최대화 됩니다.)
		/// </summary>
		/// <returns>실행중인 프로그램이 없으면 true</returns>
		public bool CheckMutex()
		{
			bool _return = true;

            if (iasm.Process.isProgramRestartWait(iasm.Module.AppPath(),iasm.Module.AppExecute()))
            {
                _return = false;
                return _return;
            }

            if (this.mutexisReleased)
				return _return;

			if (AppMutex != null)
			{
				if (!AppMutex.IsSingleInstance)
				{
					iasm.Process.Sleep(300,true);
					//다시 한번확인
					if (!AppMutex.IsSingleInstance)
					{
						AppMutex.RaiseOtherProcess();
						return false;
					}
				}

			}

			return _return;
		}


        /// <summary>
        /// 기존 Mutex를 강제로 리젝트 시켰을경우에 자기 스스로의 Mutex가 정상적 으로 리젝트 되었는지여부입니다.
        /// </summary>
        private bool mutexisReleased = false;
        /// <summary>
        /// 기존 Mutex를 강제로 리젝트 시킨다.
        /// </summary>
        public void ReleaseMutex()
        {
            if (AppMutex != null)
            {
                AppMutex.Release();
                mutexisReleased = true;
            }
        }


        /// <summary>
        /// 프로그램 다중실행 방지 및 기존 실행중인 프로그램 활성화
        /// (다중 실행 가능 자동으로 해당 메세지가 기존 프로그램에게 전달시 자동 최대화 됩니다.)
        /// </summary>
        /// <param name="AddID">기존키값이 아닌 추가 키값</param>
        /// <returns>실행중인 프로그램이 없으면 true</returns>
        public bool CheckMutex(string AddID)
        {
            bool _return = true;

            if (AppMutex != null)
            {
                if (!AppMutex.IsSingleInstance)
                {
                    AppMutex.RaiseOtherProcess();
                    return false;
                }
            }
            return _return;
        }

		#endregion

		#region Function History

		/// <summary>
		/// 히스토리를 등록합니다.
		/// </summary>
		/// <param name="m_Version">등록버젼</param>
		/// <param name="ReleaseDate">배포일</param>
		/// <param name="Title">제목</param>
		/// <param name="Desc">내역</param>
		public void AddHistory(string m_Version, string ReleaseDate, string Title, string Desc)
		{
			VersionHistory data = new VersionHistory();
			data.Version = m_Version;
			data.ReleaseDate = ReleaseDate;
			data.Title = Title;
			data.Desc = Desc;
			Historys.Add(data);
		}

		/// <summary>
		/// 히스토리 초기화
		/// </summary>
		public void ClearHistory()
		{
			Historys.Clear();
		}

		/// <summary>
		/// 히스토리 버젼정보 등록
		/// </summary>
		/// <param name="version">버전</param>
		public void SetHistoryVersion(string version)
		{
			VHVersion = version;
		}
		/// <summary>
		/// 버젼히스토리 등록
		/// </summary>
		/// <param name="RemainWork">미처리내용</param>
		public void AddHistoryRemain(string RemainWork)
		{
			HistoryRemain.WriteLine(RemainWork);
		}


		/// <summary>
		/// 버젼히스토리 인스턴스를 리턴합니다.
		/// </summary>
		/// <returns>버젼히스토리 인스턴스</returns>
		public FrmVersionNotice GetHistoryForm()
		{
			string AppTitle = CompanyID + " " + ProductID;
			if (ProductGRID != "") AppTitle = ProductGRID + " " + ProductID;
			AppTitle = ExtensionString.ToTrim(AppTitle);

			FrmVersionNotice newWindows = new FrmVersionNotice(this.TopHeaderImage);

			newWindows.AppTitle = AppTitle;
			newWindows.Historys = Historys;
			newWindows.VHVersion = VHVersion;
			newWindows.HistoryRemain= HistoryRemain;

			return newWindows;
		}

		/// <summary>
		/// 버젼히스토리 다이알로그를 보여줍니다.
		/// </summary>
		public void ShowHistory()
		{
			GetHistoryForm().ShowDialog();
		}

		/// <summary>
		/// 현재버전을 체크합니다. 현재버젼과 일치하는 버젼이 있어야지만 보이고 없다면 보이지 않습니다.
		/// 사용자가 한번이라도 확인했다면 화면을 출력하지 않습니다. 재공지 초기화 시키려면 재공지 인수값을 true 로 입력하십시요.
		/// </summary>
		/// <returns>없으면 null</returns>
		public FrmCurVersion CheckHistory(bool reNotice = false)
		{
			FrmCurVersion newWindows = null;

			if (Historys.Count <= 0)
				return newWindows;

			string applicationVer = System.Windows.Forms.Application.ProductVersion.ToTrimLower().Replace(",", ".");
			string[] appVer = applicationVer.Split(".");

			VersionHistory tmpVerData = Historys[Historys.Count - 1];
			bool histotyVerItemSelected = false;
			string curVer = "";
			for (int idx = Historys.Count - 1; idx >= 0; idx--)
			{
				curVer = Historys[idx].Version.Replace(",", ".").ToTrimLower().RemoveRight(".*");

				if (applicationVer.Left(curVer.Length) == curVer)
				{
					histotyVerItemSelected = true;
					curVer = Historys[idx].Version.Replace(",", ".").ToTrimLower();
					tmpVerData = Historys[idx];
					break;
				}
			}

			if (!histotyVerItemSelected)
				curVer = Historys[Historys.Count - 1].Version.Replace(",", ".").ToTrimLower();

			string[] realVer = curVer.Split(".");
            if ((realVer.Length!=4) || appVer.Length != 4)
                return newWindows;

			bool histVerItemValid = true;
			for (int i=0; i<4;i++)
			{
				string hv = realVer[i];
				string av = appVer[i];

				if(hv=="*")
				{
				}
				else if (hv != av)
				{
					histVerItemValid = false;
					break;
				}
			}

			if (!histVerItemValid)
				return newWindows;

			string nv = iasm.Registry.GetValue(CompanyID + ProductGRID + ProductID, "Notice_" + curVer, "");

			if (reNotice)
				nv = "";

			if ( nv =="")
			{
				string AppTitle = CompanyID + " " + ProductGRID + " " + ProductID;
				AppTitle = ExtensionString.ToTrim(AppTitle);

			    newWindows= new FrmCurVersion();
			    newWindows.AppTitle = AppTitle;
			    newWindows.RemainWork= HistoryRemain.ToString();
			    newWindows.VerData= tmpVerData;
			    newWindows.ShowDialog();

			    if (newWindows.DoNotNotifyMore)
			    {
			        iasm.Registry.SetValue(CompanyID + ProductGRID + ProductID, "Notice_" + curVer,
			                               DateTime.Now.ToStringDB(false, DataBaseType.MsSql));
			    }
			    else
			    {
			        iasm.Registry.SetValue(CompanyID + ProductGRID + ProductID, "Notice_" + curVer, "");
			    }



			}
			return newWindows;
		}

		#endregion

		#region Function TipOfDay

		/// <summary>
		/// AppDataPath 의 tipData.txt를 읽어서 로드합니다.
		/// </summary>
		public void AddTipData()
		{
            string[] tipData = iasm.File.OpenTextLine(AppDataPath + "tipData.txt", null);
			if (tipData!=null)
			{
				for(int i=0;i<tipData.Length;i++)
				{
					string data = tipData[i];
					string[] datas = ExtensionString.Split(data,"|");
					if (datas.Length >= 2)
					{
						AddTipData(datas[0],ExtensionString.ReplaceEx(datas[1],"<br/>","\r\n",false));
					}
				}
			}
		}

		/// <summary>
		/// 팁오브데이 를 설정합니다.
		/// </summary>
		/// <param name="Title">제목</param>
		/// <param name="Desc">내용</param>
		public void AddTipData(string Title, string Desc)
		{
			TopDataStruct data;
			data = new TopDataStruct();
			data.Title = Title;
			data.Desc = Desc;
			Tips.Add(data);
		}

		/// <summary>
		/// 팁오트데이 목록을 초기화합니다.
		/// </summary>
		public void ClearTipData()
		{
			Tips.Clear();
		}

		/// <summary>
		/// 현재버전을 팁오브데이에 출력 시킵니다.
		/// </summary>
		/// <param name="version">현재버전</param>
		public void SetTipVersion(string version)
		{
			TipsVersion = version;
		}

		/// <summary>
		/// 팁오브데이 폼을 반환합니다.
		/// </summary>
		/// <returns>팁오브데이 폼</returns>
		public FrmTipOfDay GetTipForm()
		{
			string AppTitle = CompanyID + " " + ProductID;
			if (ProductGRID != "") AppTitle = ProductGRID + " " + ProductID;
			AppTitle = ExtensionString.ToTrim(AppTitle);


			FrmTipOfDay newWindows = new FrmTipOfDay(this.TopHeaderImage,this.CompanyID + this.ProductGRID + this.ProductID);

			newWindows.AppTitle = AppTitle;
			newWindows.Tips = Tips;
			newWindows.TipsVersion= TipsVersion;
			
			return newWindows;
		}

		/// <summary>
		/// 팁오브데이 폼을 보여줍니다.
		/// </summary>
		public void ShowTipData()
		{
			GetTipForm().ShowDialog();
		}

		#endregion
	}

	/// <summary>
	/// Provides assistance with applications that can only open a limited number of instances.
	/// </summary>
	/// <remarks>This is fully managed and no native calls are used.</remarks>
	public class Mutex : System.IDisposable
	{
		private System.Threading.Mutex _processSync;
		private bool _owned = false;
		public string MutaxName = "";



		public Mutex()
		{
			string addText = "";
            try
            {
                if (ApplicationDeployment.IsNetworkDeployed)
                    addText = "_clickonce";
            }
            catch
            {
            }
			MutaxName = Application.ProductName + addText;
			_processSync = new System.Threading.Mutex(true, MutaxName, out _owned);
		}

		public Mutex(string identifier)
		{
			string addText = "";
            try
            {
                if (ApplicationDeployment.IsNetworkDeployed)
                    addText = "_clickonce";
            }
            catch
            {
            }
			MutaxName = Application.ProductName + identifier + addText ;
			_processSync = new System.Threading.Mutex(true, MutaxName, out _owned);
		}

		~Mutex()
		{
			Release();
		}

		/// <summary>Whether this is the first instance of this Assembly</summary>
		public bool IsSingleInstance
		{
			get
			{
				return _owned;
			}
		}

		/// <summary>If this is not the first instance, activate the previous instance.</summary>
		public void RaiseOtherProcess()
		{
			Process thisProc = Process.GetCurrentProcess();
			string assemblyName = thisProc.ProcessName;
			foreach (Process item in Process.GetProcessesByName(assemblyName))
			{
				if (thisProc.Id != item.Id )
				{
					IntPtr handler = item.MainWindowHandle;
					if (sydetro.Type.API.IsIconic(handler))
					{
					    iasm.Api.ShowWindowAsync(handler, sydetro.Type.ShowWindowStyles.RESTORE);
					}
					sydetro.Type.API.SetForegroundWindow(handler);
					break;
				}
			}
		}
		/// <remarks>To simplify our interface, both Release and Dispose methods are available. Release is intended to be called by clients, where as Dispose will be called by the framework.</remarks>
		public void Release()
		{
			if(_owned)
			{
				try
				{
					_processSync.ReleaseMutex();
				}
				catch(System.ApplicationException)
				{
				}
				catch (System.Exception)
				{
				}
				_owned = false;
			}

		}

		#region IDisposable Members

		/// <remarks>To simplify our interface, both Release and Dispose methods are available. Release is intended to be called by clients, where as Dispose will be called by the framework.</remarks>
		public void Dispose()
		{
			ExtensionObject.InvokeMethod(this,"Release");
			Release();
			GC.SuppressFinalize(this);
		}

		#endregion

	}
}
