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
        Ignore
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
}
