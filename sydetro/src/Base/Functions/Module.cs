using System;
using System.IO;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using System.Diagnostics;
using System.Xml;
using System.Media;
using System.Deployment.Application;
using System.Collections.Generic;
using sydetro.Type;
using sydetro.Base.Forms;


namespace sydetro.Base.Functions
{
	/// <summary>
    /// iasm.dll 에서 사용하는 기본 Method 를 가지고 있습니다.
    /// </summary>
    /// <remarks>
    /// BaseProject\CSharp\Functions\Module.cs
    /// </remarks>
    public class Module : sydetro.CBase
    {
		/// <summary>
		/// iasm Module 에서 사용되는 파일(버전확인용) : Default:sydetro.dll
		/// </summary>
		public string ModuleOutput = "sydetro.dll";

		/// <summary>
        /// 모듈의 이름 입니다.
        /// </summary>
        public string ModuleName = "";
		#region -- iasm Module ----

		/// <summary>
		/// iasm Library Resource Identity
		/// </summary>
		private ResourceManager libResources = null;
		/// <summary>
		/// Application Resource Identity
		/// </summary>
		public ResourceManager appResources = null;
		/// <summary>
		/// Application Project Resource Identity
		/// </summary>
		public ResourceManager appProjectResources = null;
		/// <summary>
		/// Application Global Resource Identity
		/// </summary>
		public ResourceManager appGlobalResources = null;
		/// <summary>
		/// GridResource Resource Identity
		/// </summary>
		public ResourceManager gridResources = null;
		/// <summary>
		/// sydetroResources
		/// </summary>
		private ResourceManager iasmResources = null;

        #endregion

        /// <summary>
        /// WPF App Web Path
        /// </summary>
        public string _webAppPath = "";
        
		/// <summary>
		/// UpdateClickMes 프로젝트 호출 되었는지 확인 
		/// </summary>
		public bool isUpdateClickMesHave = false;
        /// <summary>
        /// UpdateClickOnce 에서 업데이트 춋솔을 예 or 아니오 어떤걸 선택 했는지 확인한다
        /// </summary>
        public bool HaveClickOnceCancel = false;
        /// <summary>
        /// 로컬 셋업으로 설치된 경우
        /// </summary>
        public bool ClickOnceByLocal = false;
        /// <summary>
        /// 새로 업데이트할 버전
        /// </summary>
        public string NewVersion = "";
		/// <summary>
		/// 업그레이드 다운로드 중지 폼
		/// </summary>
		private FrmUpgrade frmUpgrade = null;
		/// <summary>
		/// NTClient 에 업그레이드를 위한 이벤트 처리 객체
		/// </summary>
		private System.Threading.ManualResetEvent UpdateComplete = new System.Threading.ManualResetEvent(false);

		/// <summary>
		/// Vista 미만 방화벽 프로그램 등록 명령
		/// </summary>
		private readonly string FirewallCmd = "netsh firewall add allowedprogram \"{1}\" \"{0}\" ENABLE";
		/// <summary>
		/// Vista 이상 방화벽 프로그램 등록 명령
		/// </summary>
		private readonly string AdvanceFirewallCmd = "netsh advfirewall firewall add rule name=\"{0}\" dir=in action=allow program=\"{1}\" enable=yes";
		/// <summary>
		/// Vista 이상 방화벽 포트 등록 명령
		/// </summary>
		private readonly string AdvanceFirewallCmdP = "netsh advfirewall firewall add rule name=\"{0}\" dir=in action=allow localport=\"{1}\" enable=yes";
		/// <summary>
		/// Vista 의 OS Major 버전
		/// </summary>
		private readonly int VistaMajorVersion = 6;
       
		/// <summary>
		/// BaseProject\CSharp\Functions\Module.cs 클래스의 객체를 초기화 합니다.
        /// </summary>
        public Module()
		{
			//protobuf-net 에서도 이 함수를 강제로 구동시켜야 녹임
			InitModule();
		}

        /// <summary>
        /// BaseProject\CSharp\Functions\Module.cs 클래스의 객체를 초기화 합니다.
        /// </summary>
        /// <param name="pClass">최상위 객체입니다.</param>
		public Module(CRoot pClass) : base(pClass)
		{
			//protobuf-net 에서도 이 함수를 강제로 구동시켜야 녹임
			InitModule();
		}
		#region -- New -----
		/// <summary>
		/// 모든 Static 을 초기화 합니다.
		/// </summary>
		public void InitModule()
		{
			this.iasmComponentPath = iasm.ComputerInfo.GetIASMPath();

			string apppath = AppPath();
			string webconfig = apppath + "AppWeb.txt";
			string v = "";
			v = iasm.File.OpenText(webconfig);
			if( v != "")
			{
				Var.AppWebProduct = v;

			}
		}
		#endregion

		#region ------- Property -------

        /// <summary>
        /// iasm 설정이 기록된 최상위 디렉토리
        /// </summary>
        [System.ComponentModel.Description("iasm Component Root Directory")]
        public virtual string iasmComponentPath
        {
            get;
            set;
        }

        /// <summary>
        /// iasm 설정 XML 파일을 저장하는 경로
        /// </summary>
        [System.ComponentModel.Description("iasm Setting XML Directory")]
        public virtual string iasmConfigPath
        {
            get;
            set;
        }

        #endregion //Property

		#region 자원
		/// <summary>
		/// iasm Resource 처리를 위한 준비를 합니다.
		/// </summary>
		public void StartResource()
		{
			if(iasmResources == null)
				iasmResources = new ResourceManager(typeof(sydetro.Base.Resource.VelraniaResource));
		}
		/// <summary>
		/// iasm Resource 에서 자원을 읽어옵니다. 기본 자원역시 null 입니다.
		/// string s = this['Name'];
		/// </summary>
		public string this[string fieldName]
		{
			get{ return this[iasmResources,fieldName]; }
		}
		/// <summary>
		/// iasm Resource 에서 자원을 읽어옵니다. 기본 자원역시 null 입니다.
		/// string s = this['Name'];	
		/// this['Name','이름'];
		/// </summary>
		public string this[string fieldName, string HanDesc]
		{
			get{ return this[iasmResources,fieldName];}
		}
		/// <summary>
		/// 지정된 리소스에서 지장된 Keyword 의 값을 읽어옵니다.
		/// </summary>
		public string this [System.Resources.ResourceManager res, string fieldName]
		{
			get
			{
                string re = "";
                if (iasm.PGMResourceMode == ResourceMode.WpfForm && res == null)
                {
                    try
                    {
                        re = (string) iasm.RESOURCES[fieldName];
                        return re;
                    }
                    catch
                    {
                    }
                }

				string re1 = "";

				//wpf 인경우에는 wpf xaml 의 resource 이 있을수 있다..

				if(res!=null)
				{
					try
					{

						//시스템 언어를 지정했을 경우
						string l = iasm.Language;
						if(l=="") l = "ko-KR";
						re1 = res.GetString(fieldName,new System.Globalization.CultureInfo(l));
					}
					catch{}
					if(re1 == null || re1=="")
					{
						try
						{
							re1 = res.GetString(fieldName,System.Globalization.CultureInfo.CreateSpecificCulture("ko-kr"));
						}
						catch{re1 = fieldName + "(No Resource)";}
					}
				}
				re = re1;
				return re;
			}
		}

		private string TR(string r)
		{
			r = r.Replace("\\r","\r");
			r = r.Replace("\\n","\n");
			r = r.Replace("\\\"","\"");

			return r;
		}

		/// <summary>
		/// Application Resource File 을 지정합니다. 해당 Resource File 은 object 레퍼런스로 등록합니다.
		/// </summary>
		/// <param name="ResourceName">Resource File</param>
		public void SetAppResource(string ResourceName)
		{
			System.Reflection.Assembly myAssembly = System.Reflection.Assembly.GetExecutingAssembly();  

			try
			{
				appResources = new System.Resources.ResourceManager(ResourceName,myAssembly);
			}
			catch
			{
				appResources = null;
			}

		}

		/// <summary>
		/// Application Resource File 을 지정합니다. 해당 Resource File 은 object 레퍼런스로 등록합니다.
		/// </summary>
		/// <param name="sType">형식 예) typeof(Project.Resources.AppResource)</param>
		public void SetAppResource(System.Type sType)
		{
			if(sType!=null)
				appResources = new System.Resources.ResourceManager(sType);
		}
		/// <summary>
		/// Application Project Resource File 을 지정합니다. 해당 Resource File 은 object 레퍼런스로 등록합니다.
		/// </summary>
		/// <param name="sType">형식 예) typeof(Project.Resources.AppResource)</param>
		public void SetAppProjectResource(System.Type sType)
		{
			if(sType!=null)
				appProjectResources = new System.Resources.ResourceManager(sType);
		}

		/// <summary>
		/// Application Global Resource File 을 지정합니다. 해당 Resource File 은 object 레퍼런스로 등록합니다.
		/// </summary>
		/// <param name="sType">형식 예) typeof(Project.Resources.Global)</param>
		public void SetAppGlobalResource(System.Type sType)
		{
			if(sType!=null)
				appGlobalResources = new System.Resources.ResourceManager(sType);
		}
				
		/// <summary>
		/// iasm 라이브러리 Resource FIle 을 지정합니다. 해당 Resource File 은 레퍼런스로 등록합니다.
		/// </summary>
		/// <param name="sType">형식 예) typeof(Project.Resources.AppResource)</param>
		public void SetLibResource(System.Type sType)
		{
			libResources = new System.Resources.ResourceManager(sType);
		}
		/// <summary>
		/// Client 에서 Resource 에서 자원을 읽어온다 : 기본 자원을 설정할 수 있다.
		/// </summary>
		/// <param name="fieldName">Resource 내부의 Field 이름</param>
		/// <param name="Def">해당 Field 가  없을 경우 기본 자원</param>
		/// <param name="AString">필드내부에 포함되어 있는 {a} 자원을 치환한다.</param>
		/// <param name="BString">필드내부에 포함되어 있는 {b} 자원을 치환한다.</param>
		/// <param name="CString">필드내부에 포함되어 있는 {c} 자원을 치환한다.</param>
		/// <returns></returns>
		public string GetAppResource(string fieldName, string Def = "", string AString = "", string BString = "", string CString = "")
		{
			string re = "";

			if(fieldName == "")
			{
				re = Def;
			}
			else
			{
                if (iasm.PGMResourceMode == ResourceMode.Normal && appResources == null)
                    return Def;

                re = this[appResources, fieldName];
				if(re == null)
				{
					re = Def;
				}
				else
				{
					if(re.Left(1) == "@")
					{
						re = this[appResources, re.Substring(1)];
					}
					else
					{
						re = TR(re);
					}
				}
			}


			if(AString != "")
				re = re.ReplaceEx("{a}" , AString);
			if(BString != "")
				re = re.ReplaceEx("{b}" , BString);
			if(CString != "")
				re = re.ReplaceEx("{c}" , CString);

			return re;
		}

		/// <summary>
		/// Client 에서 Resource 에서 자원을 읽어온다 : 기본 자원을 설정할 수 있다.
		/// </summary>
		/// <param name="fieldName">Resource 내부의 Field 이름</param>
		/// <param name="Def">해당 Field 가  없을 경우 기본 자원</param>
		/// <param name="AString">필드내부에 포함되어 있는 {a} 자원을 치환한다.</param>
		/// <param name="BString">필드내부에 포함되어 있는 {b} 자원을 치환한다.</param>
		/// <param name="CString">필드내부에 포함되어 있는 {c} 자원을 치환한다.</param>
		/// <returns></returns>
		public string GetAppProjectResource(string fieldName, string Def = "", string AString = "", string BString = "", string CString = "")
		{
			string re = "";

			if (fieldName == "" || (iasm.PGMResourceMode == ResourceMode.Normal && appProjectResources == null))
			{
				re = Def;
			}
			else
			{
				re = this[appProjectResources, fieldName];
				if(re == null)
				{
					re = Def;
				}
				else
				{
					if(re.Left(1) == "@")
					{
						re = this[appProjectResources, re.Substring(1)];
					}
					else
					{
						re = TR(re);
					}
				}
			}


			if(AString != "")
				re = re.ReplaceEx("{a}" , AString);
			if(BString != "")
				re = re.ReplaceEx("{b}" , BString);
			if(CString != "")
				re = re.ReplaceEx("{c}" , CString);

			return re;
		}

		/// <summary>
		/// Client 에서 Resource 에서 자원을 읽어온다 : 기본 자원을 설정할 수 있다.
		/// </summary>
		/// <param name="fieldName">Resource 내부의 Field 이름</param>
		/// <param name="Def">해당 Field 가  없을 경우 기본 자원</param>
		/// <param name="AString">필드내부에 포함되어 있는 {a} 자원을 치환한다.</param>
		/// <param name="BString">필드내부에 포함되어 있는 {b} 자원을 치환한다.</param>
		/// <param name="CString">필드내부에 포함되어 있는 {c} 자원을 치환한다.</param>
		/// <returns></returns>
		public string GetAppGlobalResource(string fieldName, string Def = "", string AString = "", string BString = "", string CString = "")
		{
			string re = "";

			if (fieldName == "" || (iasm.PGMResourceMode == ResourceMode.Normal && appGlobalResources == null))
			{
				re = Def;
			}
			else
			{
				re = this[appGlobalResources, fieldName];
				if(re == null)
				{
					re = Def;
				}
				else
				{
					if(re.Left(1) == "@")
					{
						re = this[appGlobalResources, re.Substring(1)];
					}
					else
					{
						re = TR(re);
					}
				}
			}


			if(AString != "")
				re = re.ReplaceEx("{a}" , AString);
			if(BString != "")
				re = re.ReplaceEx("{b}" , BString);
			if(CString != "")
				re = re.ReplaceEx("{c}" , CString);

			return re;
		}

		/// <summary>
		/// iasm Library Resource 에서 자원을 읽어온다 : 기본 자원을 설정할 수 없다.
		/// </summary>
		/// <param name="fieldName">Resource 내부의 Field 이름</param>
		/// <param name="hangul">해당 Field 가  없을 경우 표출될 내용</param>
		/// <returns></returns>
		public string GetLibResource(string fieldName, string hangul)
		{
			if(libResources == null) return hangul;

			string re = this[libResources, fieldName];
			if(re == null)
			{
				re = hangul;
			}
			else
			{
				re = TR(re);
			}
			return re;
		}

        /// <summary>
        /// iasmResources Resource 에서 자원을 읽어온다 : 기본 자원을 설정할 수 있다.
        /// </summary>
        /// <param name="fieldName">Resource 내부의 Field 이름</param>
        /// <param name="Def">해당 Field 가  없을 경우 기본 자원</param>
        /// <param name="AString">필드내부에 포함되어 있는 {a} 자원을 치환한다.</param>
        /// <param name="BString">필드내부에 포함되어 있는 {b} 자원을 치환한다.</param>
        /// <param name="CString">필드내부에 포함되어 있는 {c} 자원을 치환한다.</param>
        /// <returns></returns>
        public string GetIasmResource(string fieldName, string Def = "", string AString = "", string BString = "", string CString = "")
		{
			StartResource();

			if(iasmResources == null) return Def;

			string re = this[iasmResources, fieldName];
			if(re == null)
			{
				re = Def;
			}
			else
			{
				re = TR(re);
			}

			if(AString != "")
				re = re.ReplaceEx("{a}" , AString);
			if(BString != "")
				re = re.ReplaceEx("{b}" , BString);
			if(CString != "")
				re = re.ReplaceEx("{c}" , CString);

			return re;
		}
		
		/// <summary>
		/// GridResource 값이 존재하는지 확인합니다.
		/// </summary>
		/// <returns>리소스 사용 가능 여부</returns>
		public bool HaveGridResource()
		{
			if(gridResources == null)
			{
				return false;
			}
			else
			{
				return true;
			}
		}		
		
		/// <summary>
		/// GridResource 을 지정합니다. 해당 Resource File 은 object 레퍼런스로 등록합니다. 이 Resource 은 C1.Win.C1Grid.IMessageProvider 인터페이스 참조를 통해서 생성됩니다
		/// </summary>
		/// <param name="ResourceName">Resource File</param>
		public void SetGridResource(string ResourceName)
		{
			System.Reflection.Assembly myAssembly = System.Reflection.Assembly.GetExecutingAssembly();  

			try
			{
				gridResources = new System.Resources.ResourceManager(ResourceName,myAssembly);
			}
			catch
			{
				gridResources = null;
			}
		}		
		
		/// <summary>
		/// Grid Resource File 을 지정합니다. 해당 Resource File 은 object 레퍼런스로 등록합니다.
		/// </summary>
		/// <param name="sType">형식 예) typeof(Project.Resources.AppResource)</param>
		public void SetGridResource(System.Type sType)
		{
			if(sType==null) return;
			gridResources = new System.Resources.ResourceManager(sType);
		}

				
		/// <summary>
		/// GridResource 에서 자원을 읽어옵니다. 기본 자원은 존재하지 않습니다. 
		/// </summary>
		/// <param name="fieldName"></param>
		/// <returns></returns>
		public string GetGridResource(string fieldName)
		{
			return TR(GetGridResource(fieldName,""));
		}

		/// <summary>
		///  GridResource 에서 자원을 읽어옵니다. 기본 자원을 지정할 수 있습니다. 
		/// </summary>
		/// <param name="fieldName">Grid Resource 에서 찾을 필드 명</param>
		/// <param name="Def">기본 문자열</param>
		/// <returns></returns>
		public string GetGridResource(string fieldName, string Def)
		{
			if(gridResources == null) return Def;

			string re = this[gridResources, fieldName];
			if(re == null)
			{
				re = Def;
			}
			else
			{
				re = TR(re);
			}
			return re;
		}

		#endregion //자원

		#region ----- iasm Version 정보 읽기 -----
		/// <summary>
		/// iasm 버전
		/// </summary>
		/// <returns></returns>
		public string iasmVersion()
		{			
			string re = "" ;
			try
			{
				FileVersionInfo myFileVersionInfo = FileVersionInfo.GetVersionInfo(AppPath() + ModuleOutput);
				re = myFileVersionInfo.ProductVersion;
			}
			catch
			{
				re = "";
			}
			return re;
		}

		/// <summary>
		/// iasm 버전
		/// </summary>
		/// <returns></returns>
		public string iasmBuildTime()
		{			
			var re = DateTime.Now ;
			try
			{
				re = System.IO.File.GetLastWriteTime(AppPath() + ModuleOutput);
			}
			catch
			{
			}
			return re.ToShortDateString() + " " + re.ToLongTimeString();
		}
		#endregion //iasm Version 정보 읽기

		#region ----- iasm CURRENT APPLICATION -----

		/// <summary>
		/// 현재 ClickOnce 로 배포가 되었는지 체크
		/// </summary>
		/// <returns></returns>
		public bool isWebDeployed()
		{
            return ApplicationDeployment.IsNetworkDeployed;
		}

        /// <summary>
        /// 현재 실행 파일의 경로 입니다.
        /// </summary>
        /// <returns>문자열 형식으로 출력</returns>
        public string AppPath()
        {
            if (_webAppPath != "")
                return _webAppPath;

            return iasm.File.GetFilePath(System.Windows.Forms.Application.ExecutablePath);
        }

        /// <summary>
        /// 컴포넌트 소스의 경로를 가져 옵니다.
        /// </summary>
        /// <param name="ComponentName">컴포넌트 이름</param>
        /// <returns>컴포넌트 소스 경로</returns>
        public string ComponentPath(string ComponentName)
        {
            return "C:\\FenbeMex\\Component\\" + ComponentName.AddRight("\\");
        }

        /// <summary>
        /// 웹 ClickOnce 의 Source Path
        /// </summary>
        /// <returns></returns>
        public string AppFromWebPath()
        {
			if(ApplicationDeployment.IsNetworkDeployed)
			{
				// UpdateLocation 은 바뀌지 않습니다. 이 값을 변경해도
				// 실행 파일은 "전달된"(or "배포된") 파일만 사용함
				string st = "";
				st = ApplicationDeployment.CurrentDeployment.UpdateLocation.AbsoluteUri;

				string st2 = st;
				if(st.IndexOf("?") >= 0)
				{
					string tempst = st.Substring(0,st.IndexOf("?"));
					st2 = tempst.Substring(0,tempst.LastIndexOf("/"));
				}
				else
				{
					st2 = st.Substring(0,st.LastIndexOf("/"));
				}
				st2 = st2.AddRight("/");
				return st2;
			}
			else
			{
				return "";
			}
        }

		/// <summary>
		/// 해당 응용프로그램이 웹에서 다운로드 되었는지 확인합니다.
		/// </summary>
		/// <returns>웹ClickOnce 배포 여부</returns>
		public bool isAppFromWeb()
		{
			return System.Deployment.Application.ApplicationDeployment.IsNetworkDeployed ;
		}

		/// <summary>
		/// ClickOnce Version 을 읽어옵니다.
		/// </summary>
		/// <returns>버전 문자 </returns>
		public string GetClickOnceVersion()
		{
			string re = "";
			if(ApplicationDeployment.IsNetworkDeployed)
			{
				// 현재 배포된 버전을 읽음
				ApplicationDeployment currentDeployment = ApplicationDeployment.CurrentDeployment;
				if (currentDeployment != null) 
				{
					if(currentDeployment.CurrentVersion != null)
					{
						re = currentDeployment.CurrentVersion.ToString();
					}
					else if(currentDeployment.UpdatedVersion != null)
					{
						re = currentDeployment.UpdatedVersion.ToString();
					}
				}
			}
			return re;
		}
		/// <summary>
		/// Module 이 사용할 수 있는 ClickOnce 의 정보를 Debug 출력 메시지로 반환합니다.
		/// </summary>
		/// <returns></returns>
		public string GetClickOnceValueMessage()
		{
			StringWriter sw = new StringWriter();
			sw.WriteLine("IsNetworkDeployed\t:\t" + ApplicationDeployment.IsNetworkDeployed.ToString());
			if(ApplicationDeployment.IsNetworkDeployed)
			{				
				// 배포관련 버전 정보
				ApplicationDeployment currentDeployment = ApplicationDeployment.CurrentDeployment;
				if (currentDeployment != null) 
				{
					sw.WriteLine("");
					sw.WriteLine("[ApplicationDeployment]");
					if (currentDeployment.ActivationUri != null)
					{
						sw.WriteLine("ActivationUri\t:\t" + currentDeployment.ActivationUri.ToString());
					}
					else
					{
						sw.WriteLine("ActivationUri\t:\tnull");
					}
					if(currentDeployment.CurrentVersion != null)
					{
						sw.WriteLine("CurrentVersion\t:\t" + currentDeployment.CurrentVersion.ToString());
					}
					else
					{
						sw.WriteLine("CurrentVersion\t:\t" );
					}
					sw.WriteLine("DataDirectory\t:\t" + currentDeployment.DataDirectory);
					sw.WriteLine("IsFirstRun\t:\t" + currentDeployment.IsFirstRun.ToString());
					sw.WriteLine("UpdatedApplicationFullName\t:\t" + currentDeployment.UpdatedApplicationFullName);
					sw.WriteLine("UpdatedVersion\t:\t" + currentDeployment.UpdatedVersion.ToString());
					sw.WriteLine("UpdateLocation\t:\t" + currentDeployment.UpdateLocation);
				}

				// 설치가능 버전 정보
				sw.WriteLine("");
				sw.WriteLine("[UpdateCheckInfo]");
				UpdateCheckInfo info = null;

				try
				{
					info = currentDeployment.CheckForDetailedUpdate();
				}
				catch(Exception ex)
				{
					sw.WriteLine("CheckForDetailedUpdate() 오류");
					sw.WriteLine(ex.ToString());
				}
				if(info != null)
				{
					sw.WriteLine("UpdateAvailable\t:\t" + info.UpdateAvailable.ToString());
					try
					{
						sw.WriteLine("AvailableVersion\t:\t" + info.AvailableVersion);
					}
					catch
					{
						sw.WriteLine("AvailableVersion\t:\t*오류");
					}
					try
					{
						sw.WriteLine("IsUpdateRequired\t:\t" + info.IsUpdateRequired.ToString());
					}
					catch
					{
						sw.WriteLine("IsUpdateRequired\t:\t*오류");
					}
					try
					{
						sw.WriteLine("MinimumRequiredVersion\t:\t" + info.MinimumRequiredVersion);
					}
					catch
					{
						sw.WriteLine("MinimumRequiredVersion\t:\t*오류");
					}
					try
					{
						sw.WriteLine("UpdateSizeBytes\t:\t" + info.UpdateSizeBytes);
					}
					catch
					{
						sw.WriteLine("UpdateSizeBytes\t:\t*오류");
					}
				}
			}

			return sw.ToString();
		}

		/// <summary>
		/// ClickOnce 최초 다운로드시 정보를 저장해 둡니다. 
		/// </summary>
		public void SaveClickOnce()
		{
            string appFile = iasm.File.GetFileName(iasm.Module.AppExecute());

			// 현재 배포된 버전을 읽음
			if(ApplicationDeployment.IsNetworkDeployed)
			{				
				// 배포관련 버전 정보
				ApplicationDeployment currentDeployment = ApplicationDeployment.CurrentDeployment;
				if (currentDeployment != null) 
				{
					if(currentDeployment.CurrentVersion != null)
						iasm.Registry.SetValue(appFile,"CurrentVersion",currentDeployment.CurrentVersion.ToString());
					if(currentDeployment.UpdatedVersion != null)
						iasm.Registry.SetValue(appFile,"UpdatedVersion",currentDeployment.UpdatedVersion.ToString());
					if(currentDeployment.UpdateLocation != null)
						iasm.Registry.SetValue(appFile,"UpdateLocation",currentDeployment.UpdateLocation.ToString());
				}
			}
		}


		/// <summary>
		/// ClickOnce 로 다운로드 된 응용프로그램인 경우 업데이트 된 경우 새로운 버전으로 서버에서 다운로드 하여 Upgrade 합니다.
		/// </summary>
		/// <param name="AskUpgrade">새로운 버전 서버를 갱신 했습니다. 하시겠습까?</param>
		/// <param name="UpgradeAfterMessage">업그레이드가 완료되면 메시지를 표시 하시겠습니까?</param>
		/// <param name="mesage"></param>
		/// <param name="TargetForm">Upgrade 로 갱신되면 화면을 숨깁니다.</param>
		/// <param name="ShowServerVersionData">서버 Product_Guide 페이지의 게시물을 표시할지</param>
		/// <param name="NoticeRegID">Product_Guide 를 출력할때 표출할 RegID, null 이면 표시하지 않음</param>

		/// <param name="DoUpdateAysn">업데이트를 Async 로 처리할지...Web 에서는 무조건 else 영역으로만...?</param>
		public bool UpdateClickOnce(bool AskUpgrade = true, bool UpgradeAfterMessage = false, bool ShowServerVersionData = false, string NoticeRegID = "", Object TargetForm = null, StringWriter mesage = null, bool DoUpdateAysn = false)
		{
			bool re = false;
			string strURL = "";
			string strURL2 = "";
			string appFile = iasm.File.GetFileName(iasm.Module.AppExecute());
			string curVer = iasm.Registry.GetValue(appFile,"CurrentVersion").ToTrim();
			string upURL = iasm.Registry.GetValue(appFile,"UpdateLocation").ToTrim();
			if(upURL != "")
				strURL2 = iasm.File.GetFilePath(upURL);
			string updateVer = iasm.Registry.GetValue(appFile,"UpdatedVersion").ToTrim();

			HaveClickOnceCancel = false;

			if(isUpdateClickMesHave)
			{
				if(mesage != null)
					mesage.WriteLine("isUpdateClickMesHave=true");
				return re;
			}

			#region 웹 업그레이드
			try
			{
				// 웹 배포인 경우 다시 다운로드 합니다.
				UpdateCheckInfo info = null;

				if(ApplicationDeployment.IsNetworkDeployed)
				{
					ClickOnceByLocal = false;
					// 배포관련 버전 정보
					ApplicationDeployment currentDeployment = ApplicationDeployment.CurrentDeployment;

					try
					{
						info = currentDeployment.CheckForDetailedUpdate(); // 물리적인 강제 재설치시 CheckForDetailedUpdate 가 더 빨리 처리되는 값이 넘어옵니다.
					}
					catch(DeploymentDownloadException  ex1)
					{
						if(mesage != null) mesage.WriteLine(MethodBase.GetCurrentMethod().Name + "\n" + ex1.ToString());
						return re;
					}
					catch(InvalidDeploymentException  ex1)
					{
						if(mesage != null) mesage.WriteLine(MethodBase.GetCurrentMethod().Name + "\n" + ex1.ToString());
						return re;
					}
					catch(InvalidOperationException ex1)
					{
						if(mesage != null) mesage.WriteLine(MethodBase.GetCurrentMethod().Name + "\n" + ex1.ToString());
						return re;
					}
					catch(Exception ex1)
					{
						if(mesage != null) mesage.WriteLine(MethodBase.GetCurrentMethod().Name + "\n" + ex1.ToString());
						return re;
					}

					if(info.UpdateAvailable)
					{
						// Optional 인지 
						bool UpdateDo = true;

						if(!info.IsUpdateRequired)
						{
							if(AskUpgrade)
							{
								isUpdateClickMesHave = true;
								bool FrmUpgradeConfirmSkip = false;
								if(strURL2 != "")
								{
									// 서버 업그레이드 파일의 "VersionData.txt" 파일을 읽어와서 버전 내역을 표시합니다.
									string strVersionHistoryData = iasm.Net.GetHttpText(strURL2 + "VersionData.txt");
									string[] strVersionRecord = strVersionHistoryData.Split(Var.spRecordFile);
									if( strVersionRecord.Length >= 6)
									{
										VersionHistory Ver = new VersionHistory();
										Ver.Version = strVersionRecord[0];
										Ver.Title = strVersionRecord[1];
										Ver.Desc = strVersionRecord[2];
										Ver.ReleaseDate = strVersionRecord[3];

										// 가장 최근 게시물 정보
										string lastVersion = iasm.Registry.GetValue(NoticeRegID,"Notice_" + Ver.Version,"");
										if(lastVersion == "")
										{							
											FrmUpgradeConfirm frm = new FrmUpgradeConfirm();
											frm.VerData = Ver;
											frm.AppTitle = strVersionRecord[4];
											frm.RemainWork = strVersionRecord[5];
											FrmUpgradeConfirmSkip = true;

											frm.ShowDialog();

											if(!frm.DoUpgrade)
											{
												// 업데이트 창을 확인 했지만 업그레이드 창을 띄우지 않았기 때문에 이후 창은 뛰우지 않습니다.
												UpdateDo = false;
											}
											else
											{
												iasm.Registry.SetValue(NoticeRegID,"Notice_" + Ver.Version,DateTime.Now.ToStringDB(false,sydetro.Type.DataBaseType.MsSql));
											}
										}
									}
								}
								if(!FrmUpgradeConfirmSkip)
								{
									string msg = "서버에 새로운 게시 버전 " + info.AvailableVersion.ToString() + " 이 있습니다. 지금 " + iasm.PGMINFO.AppName + " 프로그램을 업그레이드 하시겠습니까?";

									DialogResult res = MessageBoxEx.Show(msg,MessageBoxButtons.OKCancel,MessageBoxIcon.Question,5000,"","","","","","","");
									if(DialogResult.OK != res)
									{
										HaveClickOnceCancel = true;
										UpdateDo = false;
									}
									else
									{
										UpdateDo = true;
									}
								}
								isUpdateClickMesHave = false;
							}
							else
							{
								UpdateDo = true;
							}
						}
						else
						{
							if(UpgradeAfterMessage)
							{
                                isUpdateClickMesHave = true;
                                MessageBoxEx.Show("This application has detected a mandatory update from your current " + "version to version " + info.MinimumRequiredVersion.ToString() + ". The application will now install the update and restart.",MessageBoxButtons.OK,MessageBoxIcon.Information,5000,"","","","","","","");
                                isUpdateClickMesHave = false;
							}
						}

						if(UpdateDo)
						{
							try
							{
								NewVersion = info.AvailableVersion.ToString();

								if(frmUpgrade != null)
								{
									try
									{
										frmUpgrade.Close();
									}
									catch{}
									try
									{
										frmUpgrade.Dispose();
										frmUpgrade = null;
									}
									catch{}
								}
								frmUpgrade = new FrmUpgrade();

								frmUpgrade.Show();
								frmUpgrade.Refresh();

								// Form
								if(TargetForm != null)
								{
									if(TargetForm.GetType() == typeof(Form))
									{
										((Form) TargetForm).Hide();
									}
									else if(TargetForm.GetType() == typeof(System.Windows.Window))
									{
										((System.Windows.Window) TargetForm).Hide();
									}
								}

								if( DoUpdateAysn)
								{
									// Asyunc
									UpdateComplete.Reset();
									currentDeployment.UpdateProgressChanged += new DeploymentProgressChangedEventHandler(ad_UpdateProgressChanged);
									currentDeployment.UpdateCompleted += new AsyncCompletedEventHandler(ad_UpdateCompleted);

									currentDeployment.UpdateAsync();
									while(true)
									{
										if(UpdateComplete.WaitOne(10))
										{
											break;
										}
										iasm.DoEvents( false);
									}
								}
								else
								{
									// Non Async
									currentDeployment.Update();
								}

								try
								{
									frmUpgrade.Close();
								}
								catch{}

								isUpdateClickMesHave = true;

								if(UpgradeAfterMessage)
									MessageBoxEx.Show("프로그램이 업그레이드 되었습니다. 프로그램을 다시 구동합니다.",MessageBoxButtons.OK,MessageBoxIcon.Information,5000,"","","","","","","");
								isUpdateClickMesHave = false;
								re = true;
							}
							catch (DeploymentDownloadException dde)
							{
								isUpdateClickMesHave = true;
								MessageBoxEx.Show("Cannot install the latest version of the application. \n\nPlease check your network connection, or try again later. Error: " + dde.ToString(),MessageBoxButtons.OK,MessageBoxIcon.Information,5000,"","","","","","","");
								isUpdateClickMesHave = false;
								return re;
							}
						}
					}
					else
					{
						if(mesage != null) mesage.WriteLine("UpdateAvailable=false");
					}

				}
				#endregion // 웹 업그레이드
				#region Exe Upgrade
				else
				{
					// 해당 버전 재설치
					ClickOnceByLocal = true;
					if(mesage != null) mesage.WriteLine("IsNetworkDeployed=false");
					if(upURL != "" && curVer != "")
					{
						string fileN = iasm.File.GetFileName(upURL);
						string data = iasm.Net.GetHttpText(upURL);
						string[] vs = data.SubstringList("<assemblyIdentity" , "/>" ,false,false);
						string loadVer = "";
						foreach(string aname in vs)
						{
							if(aname.indexOfEx(fileN) >= 0)
								loadVer = aname.Substring("version=\"","\"");
						}
						string[] svs = loadVer.ReplaceEx("," ,".").Split(".");
						if(svs.Length >= 4)
						{
							if(mesage != null)
							{
								mesage.WriteLine("LocalVersion : " + curVer);
								mesage.WriteLine("ServerVersion : " + loadVer);
							}
							if( iasm.Version.CheckNewVersion(curVer , loadVer))
							{
								bool DIDO = false;
								if(AskUpgrade)
								{
									isUpdateClickMesHave = true;
									bool FrmUpgradeConfirmSkip = false;
									if(strURL2 != "")
									{
										string strVersionHistoryData = iasm.Net.GetHttpText(strURL2 + "VersionData.txt");
										string[] strVersionRecord = strVersionHistoryData.Split(Var.spRecordFile);
										if( strVersionRecord.Length >= 6)
										{
											VersionHistory Ver = new VersionHistory();
											Ver.Version = strVersionRecord[0];
											Ver.Title = strVersionRecord[1];
											Ver.Desc = strVersionRecord[2];
											Ver.ReleaseDate = strVersionRecord[3];

											// 가장 최근 게시물 정보
											string lastVersion = iasm.Registry.GetValue(NoticeRegID,"Notice_" + Ver.Version,"");
											if(lastVersion == "")
											{							
												FrmUpgradeConfirm frm = new FrmUpgradeConfirm();
												frm.VerData = Ver;
												frm.AppTitle = strVersionRecord[4];
												frm.RemainWork = strVersionRecord[5];
												FrmUpgradeConfirmSkip = true;

												frm.ShowDialog();

												if(!frm.DoUpgrade)
												{
													// 업데이트 창을 확인 했지만 업그레이드 창을 띄우지 않았기 때문에 이후 창은 뛰우지 않습니다.
													DIDO = false;
												}
												else
												{
													iasm.Registry.SetValue(NoticeRegID,"Notice_" + Ver.Version,DateTime.Now.ToStringDB(false,sydetro.Type.DataBaseType.MsSql));
												}
											}
										}
									}
									if(!FrmUpgradeConfirmSkip)
									{
										string msg = "서버에 새로운 게시 버전 " + loadVer.ToString() + " 이 있습니다. 지금 " + (iasm.PGMINFO != null ? iasm.PGMINFO.AppName : "") + " 프로그램(" + curVer + ")을 업그레이드 하시겠습니까?";

										DialogResult res = MessageBoxEx.Show(msg,MessageBoxButtons.OKCancel,MessageBoxIcon.Question,5000,"","","","","","","");
										if(DialogResult.OK != res)
										{
											HaveClickOnceCancel = true;
											DIDO = false;
										}
										else
										{
											DIDO = true;
										}
									}
									isUpdateClickMesHave = false;
								}
								else
								{
									DIDO = true;
								}

								if(DIDO)
								{
									try
									{
										NewVersion = updateVer.ToString();
										// Form
										if(TargetForm != null)
										{
											if(TargetForm.GetType() == typeof(Form))
											{
												((Form) TargetForm).Hide();
											}
											else if(TargetForm.GetType() == typeof(System.Windows.Window))
											{
												((System.Windows.Window) TargetForm).Hide();
											}
										}

										if(mesage != null) mesage.WriteLine("Update Need - Do Restart");
										sydetro.Type.DownloadInfo[] downloads = new sydetro.Type.DownloadInfo[1];
										downloads[0] = new sydetro.Type.DownloadInfo();
										downloads[0].LocalFileName = iasm.File.MakeTempFileName("setup.exe");
										downloads[0].WebAddress = iasm.File.GetFilePath(upURL) + "setup.exe";
										downloads[0].NeedDownload = true;
										iasm.Net.GetHttpFiles(downloads,FrmShowDialogFlag.Show, null, "", "", true, null, null);
										if(iasm.File.FileExist(downloads[0].LocalFileName))
										{
											iasm.Process.RunProcess(downloads[0].LocalFileName);
											isUpdateClickMesHave = true;
											if(UpgradeAfterMessage)
												MessageBoxEx.Show("업데이트를 위해 실행하신후 다시 설치하시기 바랍니다.",MessageBoxButtons.OK,MessageBoxIcon.Information,5000,"","","","","","","");
											isUpdateClickMesHave = false;
											re = true;
										}
										else
										{
											if(mesage != null) mesage.WriteLine("DownloadInfo Fail");
										}
									}
									catch (Exception dde)
									{
										isUpdateClickMesHave = true;
										MessageBoxEx.Show("Cannot install the latest version of the application. \n\nPlease check your network connection, or try again later. Error: " + dde.ToTrim(""),MessageBoxButtons.OK,MessageBoxIcon.Information,5000,"","","","","","","");
										isUpdateClickMesHave = false;
										return re;
									}
								}
								else
								{
									if(mesage != null) mesage.WriteLine("UserCancleUpdate");
								}
							}
							else
							{
								if(mesage != null) mesage.WriteLine("Update Not Need");
							}
						}
						else
						{
							if(mesage != null) mesage.WriteLine("ServerVersionNotFound");
						}
					}
					else
					{
						if(mesage != null) mesage.WriteLine("Not A ClickOnce Data");
					}

				}
				#endregion //Exe Upgrade
			}
			catch(Exception ex)
			{
				if(mesage != null)
				{
					mesage.WriteLine("[전체작업 Exception]");
					mesage.WriteLine(ex.ToTrim(""));
				}
			}

			return re;
		}   


		/// <summary>
		/// UpdateClickOnce 처리 Async 가 완료되었을 때의 이벤트 처리
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ad_UpdateCompleted(Object sender, AsyncCompletedEventArgs e)
		{
			UpdateComplete.Set();
		}

		/// <summary>
		/// UpdateClickOnce Async 업데이트 과정에 이벤트 처리
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ad_UpdateProgressChanged(Object sender, DeploymentProgressChangedEventArgs e)
		{
			frmUpgrade.SetProgressBar(e.ProgressPercentage);
		}

		/// <summary>
		/// UpdateClickOnce 웹에 업그레이드 된 경우 강제로 재시작 합니다.
		/// </summary>
		/// <param name="forecedRestartNow">재시작 할지?</param>
		/// <returns></returns>
		public bool UpdateClickOnceForcedRestart(bool forecedRestartNow)
		{
			bool re = UpdateClickOnce(false); // 메시지 없이 업데이트
			if(re & forecedRestartNow)
			{
				iasm.Api.ExitComputer(4,0);
			}
			return re;
		}

		/// <summary>
		/// UpdateClickOnce 웹에 업그레이드 하지만 선택사항이 없음
		/// </summary>

		/// <returns></returns>
		public bool UpdateClickOnceForced()
		{
			bool re = UpdateClickOnce(false);
			return re;
		}

		/// <summary>
		/// 압축된 Setup.exe 파일을 Stream 으로 전달되어 UpdateClickOnce 업데이트 합니다. 6.2MB - 6.8MB
		/// </summary>
		/// <param name="compressedByte"></param>
		/// <returns></returns>
		public bool UpdateClickOnceZip(byte[] compressedByte)
		{
			bool re = false;
			byte[] newByte = null;
			try
			{
				// 새로운 버전으로 설치
				newByte = iasm.Compress.Decompress(compressedByte);
			}
			catch
			{
				return re;
			}

			// Setup.exe 를 파일로 만든다.
			string tempFile= iasm.File.MakeTempFileName("ZipClickOnce.zip");
			string path = iasm.File.GetFilePath(tempFile);
			string zipfile = iasm.File.GetFileName(tempFile);
			string extPath = path + iasm.File.GetFileOnlyName(zipfile) + "\\";

			iasm.File.SaveBinary(tempFile,newByte);
			iasm.File.CreateDirectory(extPath);

			UnZipResult rev = iasm.Zip.UnZip(tempFile, extPath);

			if(rev.unZipSuccess)
			{
				if(iasm.File.FileExist(extPath + "setup.exe"))
				{
					try
					{
						iasm.Process.RunProcess(extPath + "setup.exe");
						re = true;
					}
					catch {}
				}
			}
			return re;
		}
		#endregion //Project CURRENT APPLICATION


		#region  ----- Object Static Porperty Get Set Function ------
		/// <summary>
		/// 응용 프로그램 바이너리 파일의 이름
		/// </summary>
		/// <returns></returns>
		public string AppExecute()
		{
            return iasm.File.GetFileName(System.Windows.Forms.Application.ExecutablePath);
		}

		/// <summary>
		/// 응용 프로그램 바이너리 파일의 이름 확장명이 없음
		/// </summary>
		/// <returns></returns>
		public string AppID()
		{
			return iasm.File.GetFileOnlyName(System.Windows.Forms.Application.ExecutablePath);
		}

		/// <summary>
		/// 현재 실행 파일의 경로를 가져 옵니다.
		/// </summary>
		/// <returns></returns>
		public string AppFile()
		{
			return System.Windows.Forms.Application.ExecutablePath;
		}


		/// <summary>
		/// Object 에서 string 속성을 Invoke합니다.
		/// </summary>
		/// <param name="obj">대상 Object</param>
		/// <param name="PropertyName">Property 명칭</param>
		/// <returns></returns>
		public string GetPropertyStringValue(Object obj, string PropertyName)
		{
			string re = "";
			if(obj == null)  return re;
			System.Type type = obj.GetType();
			PropertyInfo propInfo = type.GetProperty(PropertyName);
			if(propInfo != null) 
			{
				try
				{
					re = propInfo.GetValue(obj,null).ToString();
				}
				catch{}
			}
				return re;
		}

		/// <summary>
		/// Object 에서 속성을 Invoke합니다.
		/// </summary>
		/// <param name="obj">대상 Object</param>
		/// <param name="PropertyName">Property 명칭</param>
		/// <returns></returns>
		public Object GetPropertyValue(Object obj, string PropertyName)
		{
			Object re = null;
			if(obj == null)  return re;
			System.Type type = obj.GetType();
			PropertyInfo propInfo = type.GetProperty(PropertyName);
			if(propInfo != null) 
			{
				try
				{
					re = propInfo.GetValue(obj,null);
				}
				catch{}
			}
			return re;
		}
		/// <summary>
		/// Object 의 int 속성을 Invoke합니다.
		/// </summary>
		/// <param name="obj">대상 Object</param>
		/// <param name="PropertyName">Property 명칭</param>
		/// <param name="Value">설정값</param>
		public bool SetPropertyValue(Object obj, string PropertyName, int Value)
		{
			bool re = false;
			if(obj == null)  return re;
			System.Type type = obj.GetType();
			PropertyInfo propInfo = type.GetProperty(PropertyName);
			if(propInfo != null) 
			{
				try
				{
					Object o = Value;
					propInfo.SetValue(obj, o ,null);
					re = true;
				}
				catch{}
			}
				return re;
		}

		/// <summary>
		/// Object 의 string 속성을 Invoke합니다.
		/// </summary>
		/// <param name="obj">대상 Object</param>
		/// <param name="PropertyName">Property 명칭</param>
		/// <param name="Value">설정값</param>
		public bool SetPropertyValue(Object obj, string PropertyName, string Value)
		{
			bool re = false;
			if(obj == null)  return re;
			System.Type type = obj.GetType();
			PropertyInfo propInfo = type.GetProperty(PropertyName);
			if(propInfo != null) 
			{
				try
				{
					propInfo.SetValue(obj, Value ,null);
					re = true;
				}
				catch{}
			}
			return re;
		}

		/// <summary>
		/// Object 의 bool 속성을 Invoke합니다.
		/// </summary>
		/// <param name="obj">대상 Object</param>
		/// <param name="PropertyName">Property 명칭</param>
		/// <param name="Value">설정값</param>
		public bool SetPropertyValue(Object obj, string PropertyName, bool Value)
		{
			bool re = false;
			if(obj == null)  return re;
			System.Type type = obj.GetType();
			PropertyInfo propInfo = type.GetProperty(PropertyName);
			if(propInfo != null) 
			{
				try
				{
					propInfo.SetValue(obj, Value , null);
					re = true;
				}
				catch{}
			}
			return re;
		}

		#endregion ------ Object Run Method ------

		#region ----- Web 어플리케이션 유무 -----
		/// <summary>
		/// ASP 웹 프로그램 인지 확인 합니다. ModuleName 이 지정되지 않으면 AppExecute()를 호출합니다.
		/// </summary>
		/// <returns></returns>
		public bool isWebApp()
		{
			bool re = false;
			if(ModuleName == "")
				ModuleName = AppExecute();

			if(ModuleName.ToTrimLower() == "w3wp.exe")
			{
				re = true;
			}
			else if(ModuleName.indexOfEx("webdev.") >= 0)
			{
				re = true;
			}
			else if(ModuleName.indexOfEx("iisexpress.exe") >= 0)
			{
				re = true;
			}
			return re;
		}
		#endregion //----- Web 어플리케이션 유무 -----

		#region ------------- ARGUMENT -------------
		/// <summary>
		/// 파일 이름을 가져옵니다.
		/// </summary>
		/// <param name="args"></param>
		/// <returns></returns>
		public string MakeArgumentFileOpen(string[] args)
		{
			string re = "";
			var paramList = iasm.Module.MakeArguments(args);
			string arg01 = paramList.Get("ad1").ToTrim();
			if(arg01 != "")
			{
				if(arg01 != "" && arg01.Left(5) == "file:")
				{
					Uri u = new Uri(arg01);
					StringWriter sw = new StringWriter();
					if(iasm.File.FileExist(u.LocalPath))
					{
						sw.WriteLine("LocalPath: " + u.LocalPath);
					}
					else 
					{
						re = u.LocalPath;

						sw.WriteLine("AbsolutePath: " + u.AbsolutePath);
						sw.WriteLine("AbsoluteUri: " + u.AbsoluteUri);
						sw.WriteLine("LocalPath: " + u.LocalPath);
						sw.WriteLine("ToString: " + u.ToString());
					}
				}
			}
			return re;
		}

		/// <summary>
		/// 재시작하기 위한 정보를 전달한다. 이때 파일로 시작하는 경우에 arg01 을 재조정 한다.
		/// </summary>
		/// <param name="args"></param>
		/// <returns></returns>
		public string MakeArgumentsRestart(string[] args)
		{
			var reCommand = Environment.CommandLine.ToTrim();
			var paramList = iasm.Module.MakeArguments(args);
			string arg01 = paramList.Get("ad1").ToTrim();
			if(arg01 != "" && reCommand.indexOfEx("-ad1:") < 0)
			{
				reCommand = reCommand + " -ad1:\"" + arg01 + "\"";
			}
			return reCommand;
		}

		/// <summary>
		/// Argument 들을 정리 합니다.
		/// </summary>
		/// <param name="args"></param>
		public NameValueCollection MakeArguments(string[] args, bool MakrLower = true)
		{
			NameValueCollection re = new NameValueCollection();
			if(ApplicationDeployment.IsNetworkDeployed)
			{
				try
				{
					// Query 스트링으로 전달될경우
					string qs = ApplicationDeployment.CurrentDeployment.ActivationUri.Query;
					string[] sp = qs.Split("&");
					for(int loop = 0 ; loop < sp.Length ; loop ++)
					{
						string arg0 = sp[loop].ToTrim();
						if(arg0 != "" && arg0.IndexOf("=") >= 0)
						{
							string key = arg0.Substring(0,arg0.IndexOf("=")).RemoveLeft("?");
							string val = arg0.Substring(arg0.IndexOf("=")+1);
							re.Set(key,iasm.Net.UrlDecode(val));
						}
					}
				}
				catch
				{
					// 이런 경우는 없습니다.
				}
			}
			else
			{
				// Command line 으로 전달될경우
				if(args != null)
				{
					for(int loop = 0 ; loop < args.Length ; loop ++)
					{
						string arg0 = args[loop];
						if(arg0 == null)
							arg0 = "";

						if(MakrLower)
						{
							arg0 = arg0.ToLower().Trim();
						}
						else
						{
							arg0 = arg0.ToTrim();
						}

						if(arg0.StartsWith("-"))
						{
							arg0 = arg0.Substring(1);
							string key = arg0;
							string val = "";

							if(arg0.IndexOf(":") >= 0)
							{
								key = arg0.Substring(0,arg0.IndexOf(":")).ToTrimLower();
								val = arg0.Substring(arg0.IndexOf(":")+1);
							}
							else
							{
								key = arg0;
							}

							if(MakrLower)
							{
								re.Set(key,val.ToTrimLower());
							}
							else
							{
								re.Set(key,val);
							}
						}
					}
				}
			}
			if(AppDomain.CurrentDomain.SetupInformation.ActivationArguments != null)
			{
				// Activate 될때의 추가 Arguments ClickOnce Web 경우
				string[] ActArgs = AppDomain.CurrentDomain.SetupInformation.ActivationArguments.ActivationData;
				if(ActArgs != null)
				{
					for(var loop=0;loop< ActArgs.Length;loop++)
					{
						re.Set("AD" + (loop + 1).ToString(), ActArgs[loop]);
					}
				}
			}
			return re;
		}

		/// <summary>
		/// Argument 들을 스트링으로 정리 합니다.
		/// </summary>
		/// <param name="args"></param>
		public string MakeArgumentString(string[] args)
		{
			string re = "";
			if(ApplicationDeployment.IsNetworkDeployed)
			{
				try
				{
					re = ApplicationDeployment.CurrentDeployment.ActivationUri.Query;

				}
				catch {}
			}
			else
			{
				// Command line 으로 전달될경우
				if(args != null)
				{
					for(int loop = 0 ; loop < args.Length ; loop ++)
					{
						string arg0 = args[loop];
						re = re + arg0 + " ";
					}
				}
			}
			return re.ToTrim();
		}
		#endregion ------------- ARGUMENT -------------

		#region ------------ RegistActiveX ----------

		/// <summary>
		/// Active X 를 등록합니다.
		/// 서버 관리자 권한으로 실행해야 합니다.
		/// 32비트 전용이라 한다.
		/// </summary>
		/// <param name="curActiveX">active x file</param>
		/// <returns></returns>
		public RegistActiveXResult RegistActiveX(string curActiveX)
		{
			RegistActiveXResult re = new RegistActiveXResult();
			re.Success = false;
			re.Message = "";

			if(System.IO.File.Exists(curActiveX))
			{
				string Arguments = " \"" + curActiveX + "\" /s";
				string regPath = iasm.ComputerInfo.GetWindowSystemPath() + @"regsvr32.exe";
				bool DID331 = false;

				while(true)
				{
					// OCX를 Regsvr32 를 통해 등록
					System.Diagnostics.Process procces = new System.Diagnostics.Process();
					ProcessStartInfo setting = new ProcessStartInfo(regPath, Arguments);
					setting.CreateNoWindow = true; 
					setting.UseShellExecute = false;
					setting.RedirectStandardOutput = true;
					setting.RedirectStandardError = true;
					setting.WindowStyle = ProcessWindowStyle.Hidden;
					procces.StartInfo = setting;

					procces.Start();

					StreamReader perr = null , pout = null;
					pout = procces.StandardOutput;
					perr = procces.StandardError;


					StringWriter sw1 = new StringWriter();
					StringWriter sw2 = new StringWriter();

					while(true)
					{
						try
						{
							string t1 = pout.ReadLine().Trim();
							if(t1 == null || t1 == "") break;
							sw1.WriteLine(t1);
						}
						catch
						{
							break;
						}
					}
					while(true)
					{
						try
						{
							string t1 = perr.ReadLine().Trim();
							if(t1 == null || t1 == "") break;
							sw2.WriteLine(t1);
							iasm.DoEvents( false);
						}
						catch
						{
							break;
						}
					}
                    procces.WaitForExit();
					procces.Close();
									
					re.Message = sw1.ToString();
					re.ErrorMessage = sw2.ToString();

					if(re.ErrorMessage != "")
					{
						re.Success = false;
					}
					else
					{
						re.Success = true;
					}

					if(DID331) break;
					DID331 = true;
                    if (!iasm.ComputerInfo.is64BitOs()) break;

					regPath = iasm.ComputerInfo.GetSysWow64() + @"regsvr32.exe";
				}
			}
			return re;
		}
		#endregion //ActiveX Regist

		#region  -------------- iasm 프로잭트 DATA ---------------

		public string SearchProductID()
		{
			string re = "";
			string appPath = iasm.Module.AppPath();

			if(iasm.File.FileExist(appPath + "IBMSServer.exe"))
				re = "IBMS";

			if(iasm.File.FileExist(appPath + "ImageViewer.exe"))
				re = "ImageViewer";

			if(iasm.File.FileExist(appPath + "ImageManager.exe"))
				re = "ImageManager";

			if(iasm.File.FileExist(appPath + "Intranet.exe"))
				re = "Intranet";

			if(iasm.File.FileExist(appPath + "PMS.exe"))
				re = "PMS";

			if(iasm.File.FileExist(appPath + "IPReport.exe"))
				re = "IPReport";

			if(iasm.File.FileExist(appPath + "WMIExplorer.exe"))
				re = "WMIExplorer";


			if(iasm.File.FileExist(appPath + "MsSqlWork.exe"))
				re = "MsSqlWork";

			if(iasm.File.FileExist(appPath + "Downloader.exe"))
				re = "Downloader";

			if(iasm.File.FileExist(appPath + "JobWorker.exe"))
				re = "JobWorker";

			if(iasm.File.FileExist(appPath + "BFI.exe"))
				re = "BFI";

			if(re == "" && iasm.Module.isAppFromWeb())
			{
				re = "IBMS";
			}
			return re;
		}

		public bool ShowIxnotecSplash()
		{
			var pid = SearchProductID().ToUpper();
			bool re = true;
			if(pid == "IBMS") re = false;
			return re;
		}

		public string GetIxnotecTitle(string AppName)
		{
			string re = "";
			var pid = SearchProductID().ToUpper();
			if(pid == "IBMS")
			{
				re = AppName + " (Version " + System.Windows.Forms.Application.ProductVersion + ")";
			}
			else
			{
				re = "FENBEMEX Solution - " + AppName + " (Version " + System.Windows.Forms.Application.ProductVersion + ")";
			}
			return re;
		}

		public string GetProgramTypeName(string FullFile)
		{
			string re = "알수없음";
			if(iasm.Language == "en-us") re = "Unknown";

			string fileName = iasm.File.GetFileName(FullFile);

			string no = fileName.ToTrimLower();
			string ext = iasm.File.GetFileExtension(fileName).ToTrimLower();

			if(no.indexOfEx(".vshost.exe") >= 0)
			{
				re = "[skip]";
			}
			else if(no.Left(8) == "Interop.".ToTrimLower() )
			{
				re = "COM";
			}
			else if(ext == "dll")
			{
				re = "Library";
			}
			else if(ext == "exe")
			{
				if(iasm.Language == "")
				{
					re = "실행파일";
				}
				else
				{
					re = "Execution";
				}
			}
			else if(fileName.ToTrimLower() == "config.xml")
			{
				if(iasm.Language == "")
				{
					re = "설정파일";
				}
				else
				{
					re = "Setting";
				}
			}
			return re;
		}

		/// <summary>
		/// 현재 적용된 언어 (iasm.Language)
		/// </summary>
		public string Language
		{
			get { return iasm.Language; }
		}

		/// <summary>
		/// 현재 iasm 에서 적용되는 Language 값을 체크합니다.
		/// </summary>
		/// <returns></returns>
		public string GetLanguage()
		{
			string re = System.Threading.Thread.CurrentThread.CurrentCulture.Name.ToTrimLower();
			if(re == "ko-kr") 
			{
				re = "";
			}
			return re;
		}

		public string CheckLanguage(string ConfiguredLang, string[] MultiLangNation)
		{
			// 0. ConfiguredLang
			string re = ConfiguredLang;
			// 1. 
			string ConLang = ConfiguredLang.ToTrimLower();
			if(ConLang == "") ConLang = MultiLangNation[0].ToTrimLower();
			bool exist = false;
			bool isEn = false;
			for(int loop = 0 ; loop < MultiLangNation.Length ; loop ++)
			{
				string s = MultiLangNation[loop];
				string clang = s.ToTrimLower();
				if(clang.Left(2) == "en")
				{
					isEn = true;
				}
				if(ConLang == clang)
				{
					exist = true;
					break;
				}
			}
			if(exist)
			{
				return ConfiguredLang;
			}
			else
			{
				if(isEn)
					return "en-US";
				else
					return  "ko-KR";
			}
		}

		public string GetLanguageNation()
		{
			string ck = System.Threading.Thread.CurrentThread.CurrentCulture.Name.ToTrimLower();
			ck = ck.Left(2).ToTrimLower();
			return ck;
		}

		public string GetLanguageName(string LangKey,bool showNation = true)
		{
			string curVer = LangKey.ToTrimLower();
			if(curVer == "zh-tw") 
			{
				if(iasm.Language == "" || iasm.Language == "ko-kr")
				{
					return "대만";
				}
				else
				{
					return "Taiwan";
				}
			}
			if(curVer == "en-zw") 
			{
				if(iasm.Language == "" || iasm.Language == "ko-kr")
				{
					return "인도네시아(영어)";
				}
				else
				{
					return "Indonesia";
				}
			}

			string re = "";
			try
			{
				System.Globalization.CultureInfo ifo = new System.Globalization.CultureInfo (LangKey);
				re = ifo.DisplayName;
				if(!showNation && re.IndexOf("(") >= 0) re = re.Substring(0,re.IndexOf("("));
			}
			catch
			{
			}
			return re.ToTrim();
		}

		public bool isLanguageFile(string fullFile)
		{
			bool re = false;
			string curVer = iasm.File.GetFileOnlyName(fullFile).ToTrimLower();
			if(curVer.IndexOf(".") >= 0)
			{
				var AString = curVer.Split(".");
				string str = iasm.Module.GetLanguageName( AString[AString.Length - 1] , true);

				if(str != "")
				{
					re = true;
				}
			}
			return re;
		}

		public string GetLanguageFileStr(string fullFile)

		{
			string re = "";
			string curVer = iasm.File.GetFileOnlyName(fullFile);
			if(curVer.IndexOf(".") >= 0)
			{
				var AString = curVer.Split(".");
				string eng = AString[AString.Length - 1];
				string str = iasm.Module.GetLanguageName(eng , true);

				if(str != "")
				{
					System.Globalization.CultureInfo ifo = new System.Globalization.CultureInfo (eng);
					re = ifo.Name;
				}
			}
			return re;
		}

		public string GetLanguageName(string targetLang, string currentLang)
		{
			targetLang = targetLang.ToTrimLower();
			currentLang = currentLang.ToTrimLower();

			string re = targetLang;
			if(currentLang == "")
			{
				if(targetLang == "")
				{
					re = "한국어";
				}
				else if(targetLang == "en-us")
				{
					re = "영어";
				}
			}
			else if(currentLang == "en-us")
			{
				if(targetLang == "")
				{
					re = "Korean";
				}
				else if(targetLang == "en-us")
				{
					re = "English";
				}
			}
			return re;

		}

		public void SaveDevTableList(string TPath, string LibPath)
		{
			iasm.File.CreateDirectory(TPath);
			var names = new NameValueCollection();
			StringWriter other1 = new StringWriter();
			StringWriter code1 = new StringWriter();

			string[] LIL = Directory.GetFiles(TPath , "*.txt");
			for(int loopg = 0 ; loopg < LIL.Length ; loopg ++)
			{
				string fileName = iasm.File.GetFileName(LIL[loopg]);
				string fileNameOnly = iasm.File.GetFileOnlyName(LIL[loopg]);

				string no = fileName.ToTrimLower();
				string st = iasm.File.OpenText(LIL[loopg]).ToTrimLower();
				if(st == "skip") continue;

				no = no.RemoveLeft("[").RemoveRight("]");

				if(no.IndexOf("[") >= 0 
					|| no.IndexOf("]") >= 0
					|| no == "@usingtables.txt"
					|| no == "@usingtablestxt.txt"
					|| no == "on.txt"
					|| no == "the.txt"
					|| no == "'.txt"
					|| no == "om.txt"
					|| no == "dtproperties.txt"
					|| no == "like.txt"
					|| no == "the.txt"
					|| no == "Stringcollection.txt"
					|| no.Left(3) == "to "
					|| no == "member.txt"
					|| no == "vw_member.txt"
					|| no == "sysdatabases.txt"
					|| no == "devnote.txt"
					|| no == "byteeventargs.txt"
					|| no == "dbfields.txt"
					|| no == "frange.txt"
					|| no == "inside.txt"
					|| no == "nedata.txt"
					|| no == "point.txt"
					|| no == "stringcollection.txt"
					|| no == "web.txt"
					|| no == "fenbemex.txt"
					|| no == "sysobjects.txt"
					|| no == "hs_company.txt"
					|| no == "init.txt"
					|| fileNameOnly.Right(5) == "where"
					|| no.IndexOf(" ") >= 0
					|| (no.IndexOf("<") >= 0
					|| no.IndexOf(">") >= 0
					|| no.IndexOf("(") >= 0
					|| no.IndexOf(")") >= 0
					|| no.IndexOf("'") >= 0
					|| no.IndexOf(",") >= 0
					|| no.IndexOf("{") >= 0
					|| no.IndexOf("}") >= 0
					|| no.IndexOf(" ") >= 0
					|| no.IndexOf("=") >= 0)
					|| (no.indexOfEx("|") >= 0))
				{
						
					continue;
				}

				string No = fileNameOnly.RemoveLeft("[").RemoveRight("]");
				if(No == "") continue;

				names.Set(No, No);
				code1.WriteLine("\tUsingTables.Add(\""+ No + "\");");

				other1.WriteLine(No);
								
						
			}
			iasm.File.SaveText(TPath + "@UsingTables.txt", code1.ToString());
			iasm.File.SaveText(TPath + "@UsingTablestxt.txt", other1.ToString());

			// 라이브러리의 AutoCreate
			if(LibPath != "")
			{
				string LibAutoCreate = LibPath.AddRight("\\") + "AutoCreate.cs";

				if(iasm.File.DirectoryExist(LibPath))
				{
					string OCS = iasm.File.OpenText(LibAutoCreate);

					// 반복문
					string st1 = "static DEFINE()";
					int n1 = OCS.indexOfEx(st1);
					if(n1 >= 0)
					{
						// Static 블럭의 추를 가지고온다
						int n2 = OCS.indexOfEx("}" , n1 + st1.Length);
						if(n2 > 0)
						{
							string PartOnlyStatic = OCS.Substring(n1 + st1.Length , n2-(n1 + st1.Length)).Replace("\r\n" , "\n");
							string[] s = PartOnlyStatic.Split("\n");

							for(int loopg = 0 ; loopg < s.Length ; loopg ++)
							{
								string s1 = s[loopg].ToTrim();
								if(s1 == "" || s1=="{" || s1 == "//" || s1 == "///") continue;
								string mark = "\"";
								string word = s1.Substring(mark , mark);
								names.Set(word , word);
							}
						}
					}

					StringWriter partResult = new StringWriter();
					StringWriter otherResult = new StringWriter();

					otherResult.WriteLine("//해당 프로젝트에 사용되는 Table 목록을 자동으로 생성합니다.");
					otherResult.WriteLine("");

					otherResult.WriteLine("using System;");
					otherResult.WriteLine("using System.Collections.Generic;");
					otherResult.WriteLine("using System.Linq;");
					otherResult.WriteLine("using System.Text;");
					otherResult.WriteLine("");
					otherResult.WriteLine("using sydetro;");
					otherResult.WriteLine("using sydetro.Type;");
					otherResult.WriteLine("");
					otherResult.WriteLine("namespace AUTOCREATE");
					otherResult.WriteLine("{");
					otherResult.WriteLine("    public static class DEFINE");
					otherResult.WriteLine("    {");
					otherResult.WriteLine("");
					otherResult.WriteLine("        static DEFINE()");
					otherResult.WriteLine("        {");
					otherResult.WriteLine("");

					for(int loop = 0 ; loop < names.Count ; loop ++)
					{
						string key = names.Get(loop).ToTrim();
						if(key.IndexOf(" ") < 0)
						{
							partResult.WriteLine( key );
							otherResult.WriteLine("\t\t\tUsingTables.Add(\""+ key + "\");");
						}
					}

					otherResult.WriteLine("");
					otherResult.WriteLine("        }  ");
					otherResult.WriteLine("");
					otherResult.WriteLine("        /// <summary>");
					otherResult.WriteLine("        /// 해당 프로젝트에 사용되는 Table 정보 입니다.");
					otherResult.WriteLine("        /// </summary>");
					otherResult.WriteLine("        public static System.Collections.Specialized.StringCollection UsingTables = new System.Collections.Specialized.StringCollection();");
					otherResult.WriteLine("  ");
					otherResult.WriteLine("    }");
					otherResult.WriteLine("}");
					otherResult.WriteLine("");

					string cs = otherResult.ToString();
					
					if(OCS.ToTrimLower() != cs.ToTrimLower())
					{
						// 읽기 전용 해제
						iasm.File.RemoveReadOnly(LibAutoCreate , true);
						iasm.File.SaveText(LibAutoCreate , cs);
					}
				}
			}

		}

		/// <summary>
		/// 명령 문자열을 벗어날 수 있는 따옴표, 줄바꿈, 환경변수 문자를 제거합니다.
		/// </summary>
		/// <param name="value">명령에 들어갈 값</param>
		/// <returns></returns>
		private static string CleanCommandArgument(string value)
		{
			if(value == null) return value;
			return value.Replace("\"", "").Replace("\r", "").Replace("\n", "").Replace("%", "");
		}

		/// <summary>
		/// 지정한 객체가 방화벽에 존재하지 않을 경우 전체 ALLOW 처리
		/// </summary>
		/// <param name="name">보안 프로그램 목록에 등록될 이름</param>
		/// <param name="programFullPath">방화벽에 등록할 어플리케이션의 경로</param>
		/// <returns></returns>
		public bool SetFireWall(string name, string programFullPath)
		{
			try
			{
				//Vista 이상은 표기법이 다르다고 한다
				string cmd = FirewallCmd;
				if (Environment.OSVersion.Version.Major >= VistaMajorVersion)
				{
					cmd = AdvanceFirewallCmd;
				}
				string command = string.Format(cmd, CleanCommandArgument(name), CleanCommandArgument(programFullPath));
				Console.WriteLine(command);
				var info = new ProcessStartInfo();
				info.CreateNoWindow = true;
				info.FileName = "cmd.exe";
				info.UseShellExecute = false;
				info.RedirectStandardInput = true;
				info.RedirectStandardOutput = true;
				info.RedirectStandardError = true;

				var p = new System.Diagnostics.Process();
				p.EnableRaisingEvents = false;
				p.StartInfo = info;
				p.Start();
				
				p.StandardInput.Write(command + Environment.NewLine);
				//If not have this code, cmd would not execute the command
				p.StandardInput.Close();
				
				var stdOut = p.StandardOutput.ReadToEnd();
				var stdErr = p.StandardError.ReadToEnd();

				p.WaitForExit();
				p.Close();
				//The Process will exit after cmd has executed the command
			}
			catch
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// 지정한 객체가 방화벽에 존재하지 않을 경우 전체 ALLOW 처리
		/// </summary>
		/// <param name="name">보안 프로그램 목록에 등록될 이름</param>
		/// <param name="spPort">포트</param>
		/// <returns></returns>
		public bool SetFireWall(string name, int spPort)
		{
			try
			{
				//Vista 이상은 표기법이 다르다고 한다
				string cmd = FirewallCmd;
				if (Environment.OSVersion.Version.Major >= VistaMajorVersion)
				{
					cmd = AdvanceFirewallCmdP;
				}

				string command = string.Format(cmd, CleanCommandArgument(name) ,spPort);
				Console.WriteLine(command);
				var info = new ProcessStartInfo();
				info.CreateNoWindow = true;
				info.FileName = "cmd.exe";
				info.UseShellExecute = false;
				info.RedirectStandardInput = true;
				info.RedirectStandardOutput = true;
				info.RedirectStandardError = true;

				var p = new System.Diagnostics.Process();
				p.EnableRaisingEvents = false;
				p.StartInfo = info;
				p.Start();
				
				p.StandardInput.Write(command + Environment.NewLine);
				//If not have this code, cmd would not execute the command
				p.StandardInput.Close();
				
				var stdOut = p.StandardOutput.ReadToEnd();
				var stdErr = p.StandardError.ReadToEnd();

				p.WaitForExit();
				p.Close();
				//The Process will exit after cmd has executed the command
			}
			catch
			{
				return false;
			}

			return true;
		}


		// 폰트 파일 등록 처리
		public RegistFontResult FontRegist(string FontFile)
		{
			RegistFontResult re = RegistFontResult.NoFile;
			if(!iasm.File.FileExist(FontFile , true)) return re;
			System.Drawing.Text.PrivateFontCollection PF = new System.Drawing.Text.PrivateFontCollection();

			string folder = Environment.GetFolderPath(System.Environment.SpecialFolder.Fonts) + "\\";

			string dest_font_file_name = iasm.File.GetFileName(FontFile);
			string srcfont = FontFile;
			string dest_font_full_path = folder + dest_font_file_name;

			// 물리적인 파일 읽기
			PF.AddFontFile(FontFile);	// 실제 로딩의 경우. 폰트의 정보를 가져와야 실제 물리적인 파일과 폰트 일므이 다른 경우 최초 복사를 못할수 있으므로

			// 물리적인 폰트 정보 읽기
			string fontName = "";
			if(PF.Families.Length != 0) fontName = PF.Families[0].Name;
			if(fontName.IsNullOrEmpty())
			{
				fontName = iasm.File.GetFileOnlyName(FontFile);
			}
		
			if(!System.IO.File.Exists(dest_font_full_path)) System.IO.File.Copy(srcfont,dest_font_full_path,true);
			if(!System.IO.File.Exists(dest_font_full_path))
			{
				re = RegistFontResult.CopyError;
				return re;
			}

			// C:\WINDOWS\Fonts\~폰트명.ttf
			string key = fontName + " (TrueType)";
			Microsoft.Win32.RegistryKey keyF = Microsoft.Win32.Registry.LocalMachine.CreateSubKey("SOFTWARE\\Microsoft\\Windows NT\\CurrentVersion\\Fonts\\");
			object findex =  keyF.GetValue(key);
			if(findex == null)
			{
				keyF.SetValue(key,dest_font_file_name);

				sydetro.Type.API.AddFontResource(dest_font_file_name);
				sydetro.Type.API.AddFontResourceEx(dest_font_file_name, 16, IntPtr.Zero);
				IntPtr HWND_BROADCAST = new IntPtr(0xFFFF);
				sydetro.Type.API.PostMessage(HWND_BROADCAST, 0x1D/*WM_FONTCHANGE*/, IntPtr.Zero, IntPtr.Zero);
				// 등록시 WM_FONTCHANGE 메시지를 모든 App 에 방송 합니다. 주목~~

				re = RegistFontResult.RegistSuccess;
			}
			else
			{
				re = RegistFontResult.AlreadyRegist;
			}
			keyF.Close();
			return re;
		}


		public string[] GetDevProjectList()
		{
			List<String> re = new List<string>();

			iasm.File.CreateDirectory(Var.PathProducts);
			iasm.File.CreateDirectory(Var.PathInfos);
			
			String[] fs = Directory.GetFiles(Var.PathProducts , "*.xml");
			for(int loop = 0 ; loop < fs.Length ; loop ++)
			{
				String fullName = fs[loop];
				String file = iasm.File.GetFileName(fullName);
				String fileOnly = iasm.File.GetFileOnlyName(file);
				String pi = Var.PathInfos + fileOnly + "@PROJECTDEFINE.xml";
				if(iasm.File.FileExist(pi ,true))
				{
					re.Add(fileOnly);
				}
			}
			if(re.Count <= 0)
			{
				return null;
			}
			return re.ToArray();
		}

		/// <summary>
		/// 프로젝트 관리자 에서 사용되는 테이블 목록..
		/// </summary>
		/// <param name="ProductID"></param>
		/// <returns></returns>
		public String[] GetDevTableList(String ProductID)
		{
			List<String> re = new List<string>();

			iasm.File.CreateDirectory(Var.PathProducts);
			iasm.File.CreateDirectory(Var.PathInfos);

			String ps = Var.PathInfos + ProductID + "@TABLE.xml";
			if(iasm.File.FileExist(ps ,true))
			{
				string[] file = iasm.File.OpenTextLine(ps);
				if(file != null)
				{
					for(var loop2=0;loop2<file.Length;loop2++)
					{
						if(file[loop2].ToTrim()!="")
							re.Add(file[loop2]);
					}
				}
			}


			if(re.Count <= 0)
			{
				return null;
			}
			return re.ToArray();
		}

		/// <summary>
		/// 프로젝트에 되어있는 프로젝트 정보를 읽어 옵니다
		/// </summary>
		/// <param name="ProductID"></param>
		/// <returns></returns> 
		public ProjectInformation GetProjectInformation(string ProductID)
		{
			iasm.File.CreateDirectory(Var.PathProducts);
			iasm.File.CreateDirectory(Var.PathInfos);

			ProjectInformation re = new ProjectInformation();

			re.ProductID = ProductID;
		
			String ps = Var.PathInfos + re.ProductID + "@TABLE.xml";
			if(iasm.File.FileExist(ps ,true)) re.Tables = iasm.File.OpenTextLine(ps);

			String Proj = Var.PathInfos + re.ProductID + "@PROJECTDEFINE.xml";
			re.ProjectDefine = iasm.File.OpenTextNV(Proj);

			// iasm 만의 정보 확인
			re.Program = iasm.Module.GetDevProjectInfo(re.ProductID);

			re.Success = true;
			return re;
		}

        public sydetro.Type.ProgramInfo GetDevProjectInfo(string ProductID)
		{
			iasm.File.CreateDirectory(Var.PathProducts);
			iasm.File.CreateDirectory(Var.PathInfos);

            sydetro.Type.ProgramInfo re = null;

			// iasm 만의 정보 확인
			if(ProductID != "")
			{
				String[] PR = Directory.GetFiles(Var.PathInfos , ProductID + "@PGM@*.*");
				if(PR.Length == 0)
				{
					return re;
				}
				object objX = iasm.Xml.ReadXML(PR[0],typeof(ProgramInfo )).result;
				if(objX != null)
				{
					re = (ProgramInfo) objX;
				}
			}
			return re;
		}

        public LicenseBaseData GetDevLicenseInfo(string ProductID)
		{
			iasm.File.CreateDirectory(Var.PathProducts);
			iasm.File.CreateDirectory(Var.PathInfos);

			LicenseBaseData re = null;

			// iasm 만의 정보 확인
			if(ProductID != "")
			{
				object objX = iasm.Xml.ReadXML(Var.PathInfos+ProductID + "@LIC.xml",typeof(LicenseBaseData)).result;
				if(objX != null)
				{
					re = (LicenseBaseData) objX;
				}
			}
			return re;
		}

		/// <summary>
		/// 중괄호 , " { } " 그리고 분리가 필요한 위치를 찾습니다.
		/// </summary>
		/// <param name="source"></param>
		/// <returns></returns>
		public string[] ProcessFunctionArgument(string source)
		{
			List<String> list = new List<string>();
			bool dot = false;
			int state = 0;

			StringWriter sw = new StringWriter();
	
			for(int n=0 ; n < source.Length ; n ++)
			{
				string s = source.Substring(n , 1);

				if(s == "\"")
				{
					dot = !dot;
				}
				else if(!dot && s == "{")
				{
					state ++;
					sw.Write(s);
				}
				else if(!dot && s == "}")
				{
					state --;
					sw.Write(s);
				}
				else
				{
					if(!dot && state == 0 && (s == "," || s == ";"))
					{
						if(s == ";")
						{
							list.Add(sw.ToTrim("").RemoveRight(")"));
						}
						else
						{
							list.Add(sw.ToTrim(""));
						}
						sw = new StringWriter();
					}
					else
					{
						sw.Write(s);
					}
				}
			}
			return list.ToArray();
		}

		/// <summary>
		/// 개발을 수행하는 PC 인지 확인 합니다( true 는 정상 실행 , fenbemex 은 정상 실행 , debug 상재 정상 실행 ,기본은 false
		/// </summary>
		/// <returns></returns>

		public bool CheckFenbemexDeveloper(bool isDemoVersion)
		{
			if((isDemoVersion && iasm.File.FileExist("c:\\fenbemex.txt"))
				|| System.Diagnostics.Debugger.IsAttached) return true;
			return false;
		}

        /// <summary>
        /// iasm 라이브러리를 이용하는 프로그램(sydetro Ver 1.0 이상) 정상 응용 프로그램의 종료를 수행 합니다.
        /// </summary>
		public void Shutdown()
		{
			iasm.Terminated = true;
            try
            {
                sydetro.Type.Var.AppCloseSequence();
            }
            catch { }
			try
			{
				System.Windows.Application.Current.Shutdown();
			}
			catch{}
		}

		/// <summary>
		///	프로그램을 재구동합니다.
		/// </summary>
		public void ReStart()
		{
            System.Windows.Forms.Application.Restart();
            System.Windows.Application.Current.Shutdown();
        }


		/// <summary>
		/// 현재 응용프로그램의 파일명을 반환합니다.
		/// </summary>
		/// <returns></returns>
		public string LibraryAssemblyName()
		{
			string FileName = iasm.File.GetFileName(iasm.Module.AppFile());
			return FileName.RemoveLeft("file:///").RemoveRight(".exe").RemoveRight("Client").RemoveRight("Server") + "Library";
		}

		/// <summary>
		/// 웹서버에서 현재 프로그램의 정상적인 라이센스가 있는지 체크합니다.
		/// 3회 시도 합니다.
		/// </summary>
		/// <param name="appFileCore">Server 또는 Client 를 제외한 파일명</param>
		/// <param name="RetryCount">기본 3회</param>
		/// <returns>데이터가 없을 경우 null </returns>
		public IasmAuthData GetAuthFromServer(string appFileCore, int RetryCount = 3)
		{
			IasmAuthData re = null;
			string path = "http://www.fenbemex.example/Service/Product/CheckLicense.aspx?mode=asm&productid=" + appFileCore + "&";

			int refail = 0;
			string setxt = "";
			while(true)
			{
				setxt = iasm.Net.GetHttpText( path ,(System.Text.Encoding)null);
				if(setxt == "")
				{
					refail++;
					if(refail < RetryCount) continue;
				}
				break;
			}

			if(setxt.ToTrim() == "null") return re;

			string[] t = setxt.Split(Var.spField);

			if(t.Length >= 4)
			{
				string loadNodeId = t[0].ToTrim();
				int loadCc = t[1].ToInteger();
				IasmAuthType loadAuth = (IasmAuthType)t[2].ToInteger();
				string st =t[3].ToTrim();
				if(loadAuth == IasmAuthType.CheckHaveAuth)
				{
					re = new IasmAuthData(loadNodeId , loadCc, loadAuth,st.ToDateTime());
				}
				else
				{
					re = new IasmAuthData(loadNodeId , loadCc, loadAuth);
				}
			}
			return re;
		}
		#endregion -------------- iasm 프로잭트 DATA ---------------

    }
}
