using System;
using System.Collections.Specialized;
using System.IO;

namespace sydetro.Type
{
    /// <summary>
    /// 파일 목록 정렬 순서 (API 파일 검색)
    /// </summary>
    public enum APiFileOrder
    {
        None,
        NameAsc,
        NameDesc,
        NaturalAsc,
        NaturalDesc,
        FileSizeAsc,
        FileSizeDesc,
        CreateWriteTimeAsc,
        CreateWriteTimeDesc,
        ModifyTimeAsc,
        ModifyTimeDesc
    }

    /// <summary>
    /// Task/Invoke 중 발생한 예외 처리 방식
    /// </summary>
    public enum AggregateExceptionHandle
    {
        MessageBox,
        ThrowError,
        Ignore,
        IgnoreCancel,
        IgnoreException,
        Log,
        Logging,
        Message,
        MessageNotDisplay,
        NoCheck,
        NoneHandle,
        Normal,
        OnlyComplete,
        ReDo,
        ShowMessage,
        ThrowFirstException,
        AllThrown,
        Instance
    }

    /// <summary>
    /// 프로그램 정보 (iasm.SetProgram 에서 설정)
    /// </summary>
    public class ProgramInfo
    {
        public String SiteKey = "";
        public String CompanyID = "";
        public String CompanyName = "";
        public String CompanyHomepage = "";
        public String ProgramID = "";
        public String AppID = "";
        public String AppName = "";
        public String AppPath = "";
        public String AppDataRoot = "";
        public String AppDataPath = "";
        public String AppDataOffLinePath = "";
        public String SolutionSourceRoot = "";
        public Boolean isFenbemexDeveloper = false;
        public StringCollection UsingTables = null;
    }

    /// <summary>
    /// 드라이브 정보
    /// </summary>
    public class DriveInfoData
    {
        public String Letter = "";
        public DriveType DriveType = DriveType.Unknown;
        public String VolumeLabel = "";
        public String DriveFormat = "";
        public long TotalFreeSpace = 0;
        public long TotalSize = 0;
    }

    /// <summary>
    /// 접속 PC 정보
    /// </summary>
    public class ComputerInfoData
    {
        public String ComputerName = "";
        public String Domain = "";
        public String UserName = "";
        public String LoginName = "";
        public String IP = "";
        public String MacAddress = "";
        public String UUID = "";
        public Boolean isSmartPhone = false;
    }

    /// <summary>
    /// 드라이브 검색 결과
    /// </summary>
    public class DriveInfoResult
    {
        public Boolean isSuccess = false;
        public DriveInfoData Drive = null;
    }

    /// <summary>
    /// 파일 연결 정보 (SHGetFileInfo 결과)
    /// </summary>
    public class SHFILEDATA
    {
        public IntPtr hIcon = IntPtr.Zero;
        public int iIcon = 0;
        public uint dwAttributes = 0;
        public String szDisplayName = "";
        public String szTypeName = "";
        /// <summary>
        /// 연결된 실행 프로그램 (FindExecutable)
        /// </summary>
        public String szExecuteProgram = "";
        public Boolean HaveProgram = false;
    }

    public enum IasmAuthType
    {
        None = 0,
        CheckHaveAuth = 1
    }

    /// <summary>
    /// 서버에서 받은 인증 정보 (Module.GetAuthFromServer)
    /// </summary>
    public class IasmAuthData
    {
        public String NodeID = "";
        public int CC = 0;
        public IasmAuthType AuthType = IasmAuthType.None;
        public DateTime AuthTime = DateTime.MinValue;

        public IasmAuthData(String nodeID, int cc, IasmAuthType authType)
        {
            NodeID = nodeID;
            CC = cc;
            AuthType = authType;
        }

        public IasmAuthData(String nodeID, int cc, IasmAuthType authType, DateTime authTime) : this(nodeID, cc, authType)
        {
            AuthTime = authTime;
        }
    }

    /// <summary>
    /// Control 상태 설정값 (Current: 그대로, Set1: true, Set2: false)
    /// </summary>
    public enum Enum_ControlStatusType
    {
        Current = 0,
        Set1 = 1,
        Set2 = 2
    }

    public enum Enum_DefaultType
    {
        Default = 0,
        Validation = 1
    }

    public class SettingDefault
    {
        /// <summary>
        /// 설정 문자열의 각 항목 위치 (이름, 검증, 기본값)
        /// </summary>
        public enum Enum_SettingDefault
        {
            Name = 0,
            Validation = 1,
            Default = 2
        }
    }

    /// <summary>
    /// Win32 (WNet) 오류번호를 메시지로
    /// </summary>
    public static class ApiConstants
    {
        public static string getErrorForNumber(int errorNumber)
        {
            string message = new System.ComponentModel.Win32Exception(errorNumber).Message;
            return "Error " + errorNumber.ToString() + " : " + message;
        }
    }
}
