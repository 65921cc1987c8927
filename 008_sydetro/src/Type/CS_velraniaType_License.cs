using System;

namespace sydetro.Type
{
    [Serializable()]
    public class LicenseData
    {
        

        #region "Original Data Get & Save"
        public string ProductID = "";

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

        public bool Success = false;

        //USB 인식 Drive
        public string Drive = "";

        public string tmpStr1 = ""; // 사용하지 않고 만든 변수
    }
}
