/*
 * Defines the data shapes passed around the license code. LicenseData holds one machine's
 * identity, its loaded license state, request details and spare fields, and UsbDeviceInfo
 * describes a USB device. ProductLicensePolicy and ProductEncFilePolicy hold per-product settings.
 * RequestLicense, LicenseCheckResult, MakeOption and MakeLicenseResult carry the inputs and
 * outputs of requesting, checking and making a license. The classes hold only public fields, so a
 * fresh instance reads as no license, no success and empty text until filled.
 */
using System;
using System.Collections.Generic;

namespace sydetro.Type
{
    /// <summary>
    /// Marked Serializable, so the whole object, including all thirty More fields, can be written
    /// and read by serializers that honour the attribute; renaming or removing a field changes how
    /// stored data maps back.
    /// </summary>
    [Serializable()]
    public class LicenseData
    {
        

        #region "Original Data Get & Save"
        public string ProductID = "";

        /// <summary>
        /// Each identity value defaults to empty text, so an unfilled value compares equal to an
        /// empty one.
        /// </summary>
        public string ComputerName = "",
                    LoginName = "",
                    Domain = "",
                    UserName = "",
                    IP = "",
                    MacAddress = "",    // 물리적 네트워크 MAC
                    UUID = "";//Hardware ID
        #endregion


        #region "Loaded"
        public bool HaveLicense = false;     // false : Not Foud License, true : Exist License data

        /// <summary>
        /// Declared without initializers, so both hold DateTime.MinValue until assigned;
        /// ServerDateSuccess is a separate flag that starts false.
        /// </summary>
        public DateTime LicenseEndDate,
                        ServerDate;
        public bool ServerDateSuccess = false;

        public bool isTrialLicense = false;
        #endregion


        #region "SetServer" : 서버에 저장할 라이센스 정보

        public string RequestSerialKey = "";
        public string RequestCompanyName = "";
        public string RequestUserName = "";
        public string RequestEmail = "";
        public string RequestTel = "";

        public string LicenseLevelValue = "";  // "0:Free(기본용)|10:Start(무료체험용)|100:Standard(소규모)|200:Professional(중대규모)|300:Enterprise(기업용)|9999:Fenbemex"
        public string LicenseLevelDisp = "";

        //USB Hardware 정보
        public string UsbHw_VID = "";
        public string UsbHw_PID = "";
        public string UsbHw_SerialNo = "";
        public string UsbHw_DeviceID = "";
        #endregion


        #region "SetLocal"
        public int MakeMode = 0;    // 0 : 전체, 1 : 서버 데이터만, 2 : 로컬 데이터만
        #endregion

        #region "More Save Field"
        /// <summary>
        /// Thirty spare text fields, More1 to More30, each starting empty.
        /// </summary>
        public string More1 = "";
        public string More2 = "";
        public string More3 = "";
        public string More4 = "";
        public string More5 = "";
        public string More6 = "";
        public string More7 = "";
        public string More8 = "";
        public string More9 = "";
        public string More10 = "";
        public string More11 = "";
        public string More12 = "";
        public string More13 = "";
        public string More14 = "";
        public string More15 = "";
        public string More16 = "";
        public string More17 = "";
        public string More18 = "";
        public string More19 = "";
        public string More20 = "";
        public string More21 = "";
        public string More22 = "";
        public string More23 = "";
        public string More24 = "";
        public string More25 = "";
        public string More26 = "";
        public string More27 = "";
        public string More28 = "";
        public string More29 = "";
        public string More30 = "";
        #endregion

    }

    [Serializable()]
    public class UsbDeviceInfo
    {
        // WMI 값
        public string wmi_DeviceID = "";         //USB<VID_04E8&PID_600E>/39F0B2F5FD67&0
        public string wmi_InterfaceType = "";    //USB
        public string wmi_Model = "";            //Generic USB Flash Disk <Uniqueness Media Handle>
        public string wmi_PNPDeviceID = "";      //USB<VID_04E8&PID_600E>/39F0B2F5FD67&0

        /// <summary>
        /// USB Serial Number
        /// </summary>
        public string Serial = "";

        //USB VID & PID 값
        public string VID = "";
        public string PID = "";
        public string REV = "";

        /// <summary>
        /// Starts false with every text field empty, so a new instance reports no success until
        /// filled.
        /// </summary>
        public bool Success = false;

        //USB 인식 Drive
        public string Drive = "";

        public string tmpStr1 = ""; // 사용하지 않고 만든 변수
    }

    /// <summary>
    /// 제품별 라이센스 정책 (LicenseBaseData.AddProductLicense / AddFreeProductLicense 로 등록)
    /// </summary>
    [Serializable()]
    public class ProductLicensePolicy
    {
        public string ProductID = "";
        /// <summary>
        /// isFreeLicense and all the use flags start false, so a fresh policy turns none of its
        /// options on.
        /// </summary>
        public bool isFreeLicense = false;

        public bool useTrialLicense = false;
        public string TrialSerialKey = "";
        public int TrialExpireDays = 0;
        public bool ShowTrialKeytoClient = false;

        public bool useServerLink = false;
        public bool useUUID = false;
        public bool useMacAddress = false;
        public bool useUserName = false;
        public bool useDomain = false;
        public bool useComName = false;
        public bool useSerialKey = false;

        public int FreeDemoPeriod = 0;         // 라이센스 파일이 없을때 사용 가능한 일수, 0 : 사용안함

        public bool useUsbDongleKey = false;
        public string USBDevice_ModelName = "";  // "||" 로 여러 모델 구분

        /// <summary>
        /// Starts as an empty array rather than null, so it can be looped over without a null
        /// check.
        /// </summary>
        public string[] LevelStr = new string[0];  // "Value|Disp" 목록
        public string LicenseAdminToolPWD = "";
    }

    /// <summary>
    /// 제품별 암호화 파일 종류 (LicenseBaseData.AddProductFileEnc 로 등록)
    /// </summary>
    [Serializable()]
    public class ProductEncFilePolicy
    {
        /// <summary>
        /// All ten fields are text and start empty.
        /// </summary>
        public string ProductID = "";
        public string EncFileTypeID = "";
        public string EncFileTitle = "";
        public string EncFileSourceTitle = "";
        public string EncFileSourceExtension = "";
        public string EncFileTargetTitle = "";
        public string EncFileTargetExtension = "";
        public string EncFIle1Title = "";
        public string EncFIle2Title = "";
        public string EncFIle3Title = "";
    }

    public enum RequestLicenseResult
    {
        /// <summary>
        /// Fail is the first member and so has value 0, which is also what any field of this enum
        /// type holds by default.
        /// </summary>
        Fail,
        Success,
        FileCreate,
        Exist,
        Expire,
        Free
    }

    /// <summary>
    /// License.RequestLicense 결과 : 요청파일(.req) 이름과 결과
    /// </summary>
    public class RequestLicense
    {
        public string ProductID = "";
        public string FileName = "";
        /// <summary>
        /// Starts as Fail, so a result counts as a failure unless something sets it otherwise.
        /// </summary>
        public RequestLicenseResult result = RequestLicenseResult.Fail;
    }

    /// <summary>
    /// License.CheckLicense 결과
    /// </summary>
    public class LicenseCheckResult
    {
        public string ProductID = "";
        public bool HaveLicense = false;
        public string ResultStr = "";

        /// <summary>
        /// Policy, pcData and FileData start null and must be checked before use. UsbInfo and
        /// LicenseFile are created up front, so they are never null on a new instance.
        /// </summary>
        public ProductLicensePolicy Policy = null;
        public LicenseData pcData = null;       // 현재 PC 정보
        public LicenseData FileData = null;     // 라이센스 파일 정보
        public UsbDeviceInfo UsbInfo = new UsbDeviceInfo();
        public List<string> LicenseFile = new List<string>();

        public bool HaveDemoPerid = false;
        public int DemoRemainDay = 0;
    }

    /// <summary>
    /// License.MakeLicense 옵션 : 라이센스 파일에 넣을 PC 정보와 기간
    /// </summary>
    public class MakeOption
    {
        public string TargetAppID = "";
        public string TargetPath = "";

        public bool useUUID = false;
        public bool useMacAddress = false;
        public bool useUserName = false;
        public bool useDomain = false;
        public bool useComName = false;

        public bool HaveLicense = false;
        public bool isTrialLicense = false;
        /// <summary>
        /// Evaluated per instance at construction, so it holds the moment of creation, including
        /// the time of day, until set.
        /// </summary>
        public DateTime LicenseEndDate = DateTime.Now;
        public bool RefreshEndDate = false;     // true : 레지스트리에 기록된 만료일 대신 LicenseEndDate 사용

        public int MakeMode = 0;
    }

    public class MakeLicenseResult
    {
        /// <summary>
        /// success starts false and ErrorMessage empty, so a result not filled in reads as a
        /// failure with no message.
        /// </summary>
        public bool success = false;
        public string ErrorMessage = "";
    }
}
