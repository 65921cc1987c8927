/*
 * Decides whether the current product may run by matching an encrypted license file against this
 * PC's names, network identity and UUID, all read through WMI. It also writes license request
 * files, issues license files and keeps a demo period in the registry. Init loads product policies
 * from iasmSecurity.Data. Assigning ProductID, directly or through SetProduct, then picks the
 * policy that CheckLicense, RequestLicense and the USB lookup consult. CheckLicense gathers PC
 * data with GetPCData and finds a license file in LicensePath, and also on a USB drive found by
 * GetUSBDeviceInfo when the policy asks for a dongle. It decrypts that file with
 * ReadLicenseDataFile and compares it field by field. MakeLicense writes the files those checks
 * read, and MakeSerial and CheckSerial derive and verify 16-character serials from a key table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using sydetro.Type;
using System.Management;

namespace sydetro.Security
{
    /// <summary>
    /// Holds per-product state between calls: the registered policy lists, the current product and
    /// its resolved policy, the PC data from the last CheckLicense, the last USB license choice and
    /// the expiry notice form.
    /// </summary>
    public class License
    {
        #region ProductInfo...

        /// <summary>
        /// Filled in from the policy's ProductID by the ProductID setter when it is still empty at
        /// that moment.
        /// </summary>
        public string AppName;
        /// <summary>
        /// Setting this re-runs GetProductLicensePolicy, so policies must already be registered
        /// through Init. Assigning it before Init leaves ProductPolicy as a blank policy whose
        /// ProductID is empty.
        /// </summary>
        public string _ProductID; public string ProductID
        {
            set
            {
                _ProductID = value;
                ProductPolicy = GetProductLicensePolicy();
                // Only an empty AppName is replaced. SetProduct assigns AppName before ProductID,
                // so a name supplied by the caller survives this default.
                if (AppName == "") AppName = ProductPolicy.ProductID;
            }
            get { return _ProductID; }
        }

        public string ProductGRID;
        public string CompanyName;

        #endregion

        #region Status Info..

        /// <summary>
        /// Replaced on every ProductID assignment. The checking methods below call
        /// GetProductLicensePolicy again rather than reading this field.
        /// </summary>
        public ProductLicensePolicy ProductPolicy = new ProductLicensePolicy();
        /// <summary>
        /// Used as a raw prefix in front of file names, so it needs a trailing separator.
        /// RequestLicense, HaveRequestFile and GetLicenseFileName replace an empty value with the
        /// root of drive C before use.
        /// </summary>
        public string LicensePath = "";
        #endregion

        #region InstalledList..

        /// <summary>
        /// Filled by Init in the order of the iasmSecurity.Data rows. GetProductLicensePolicy
        /// returns the first entry whenever the list is non-empty.
        /// </summary>
        List<ProductLicensePolicy> ProductLicenses = new List<ProductLicensePolicy>();
        /// <summary>
        /// Lookup table for GetProductFileEncPolicy, matched on product id and file type id.
        /// </summary>
        public List<ProductEncFilePolicy> ProductFileEncType = new List<ProductEncFilePolicy>();
        #endregion

        /// <summary>
        /// Order matters here. AppName and LicensePath are stored first, then ProductID, whose
        /// setter resolves the policy and may default AppName. CompanyName is read later as part of
        /// the registry key for expiry notices.
        /// </summary>
        public void SetProduct(string m_CompanyName,string m_ProductID, string m_AppName, string m_LicensePath)
        {
            AppName = m_AppName;
            LicensePath = m_LicensePath;

            ProductID = m_ProductID;
            CompanyName = m_CompanyName;
        }
        /// <summary>
        /// Overwritten by CheckLicense with fresh GetPCData output. The machine-binding checks
        /// compare the license file against these values.
        /// </summary>
        public LicenseData myData = new LicenseData();     /// 시리얼 생성시 GetPCData(check=true); 확인된값이 들어 있을것..
        /// <summary>
        /// Set from FrmSelectLicense.SaveExist after a USB license is chosen. When PreventDupSelect
        /// is on, it is handed to CheckExist so the same choice can be applied without showing the
        /// dialog again.
        /// </summary>
        public string LastLicenseFileData = "";     // 마지막으로 db에 올렸던 키파일의 string            
        
        /// <summary>
        /// Reused so that only one expiry notice form exists at a time. A new form is created only
        /// when none exists or the previous one was disposed.
        /// </summary>
        FrmExpireNotice frmNotice = null;


        public License()
        {
        }

        /// <summary>
        /// Raised just before the expiry notice or a USB selection dialog appears, so subscribers
        /// can clear their UI first. The sender is this instance and the event args are null.
        /// </summary>
        public event EventHandler NeedClearUI;                                  
        private void OnNeedClearUI()                    // 이벤트 핸들러 발생기
        {
            if (NeedClearUI != null) NeedClearUI(this, null);           
        }

        #region install Setting,,,

        /// <summary>
        /// Registers product license policies, file encryption policies and free products from the
        /// row lists in iasmSecurity.Data, skipping any list that is null. Rows are appended, so
        /// calling this twice registers every entry twice. It must run before ProductID is assigned
        /// for the setter to find a policy.
        /// </summary>
        public void Init()
        {
            if (iasmSecurity.Data.AddProductLicense != null)
            {
                for (int i = 0; i < iasmSecurity.Data.AddProductLicense.Count; i++)
                {
                    object[] dr = iasmSecurity.Data.AddProductLicense[i];
                                
                    // Rows are positional and follow AddProductLicense's parameters. Item 0 is the
                    // product id, 1 and 2 the free and trial flags, 3 the trial key and 4 the
                    // trial days. Items 5 to 12 are the show-key and binding flags in parameter
                    // order, 13 is the demo days, 14 the dongle flag and 15 the dongle model
                    // names. Item 16 is cast directly to a string array and 17 is the admin tool
                    // password. A row with fewer than 18 items throws IndexOutOfRangeException.
                    AddProductLicense(dr[0].ToString(), dr[1].ToBool(), dr[2].ToBool(), dr[3].ToString(), dr[4].ToInteger(), dr[5].ToBool(), dr[6].ToBool(), dr[7].ToBool(), dr[8].ToBool(), dr[9].ToBool(), dr[10].ToBool(), dr[11].ToBool(), dr[12].ToBool(), dr[13].ToInteger(), dr[14].ToBool(), dr[15].ToString(), (string[])dr[16], dr[17].ToString());
                }
            }

            if (iasmSecurity.Data.AddProductFileEnc != null)
            {
                for (int i = 0; i < iasmSecurity.Data.AddProductFileEnc.Count; i++)
                {
                    string[] dr =  iasmSecurity.Data.AddProductFileEnc[i];
                    // Each row needs at least ten strings, mapped to the parameters in order.
                    AddProductFileEnc(dr[0], dr[1], dr[2], dr[3], dr[4], dr[5], dr[6], dr[7], dr[8], dr[9]);
                }
            }

             if (iasmSecurity.Data.AddFreeProductLicense != null)
             {
                 for (int i = 0; i < iasmSecurity.Data.AddFreeProductLicense.Count; i++)
                 {
                     string dr = iasmSecurity.Data.AddFreeProductLicense[i];
                     AddFreeProductLicense(dr);
                 }
             }
        }

        /// <summary>
        /// Copies the ten strings into a new policy and appends it. Nothing checks for an existing
        /// entry with the same product and type, so GetProductFileEncPolicy returns whichever was
        /// added first.
        /// </summary>
        public void AddProductFileEnc(string ProductID, string EncFileTypeID, string EncFileTitle, string EncFileSourceTitle, string EncFileSourceExtension, string EncFileTargetTitle, string EncFileTargetExtension, string EncFIle1Title, string EncFIle2Title, string EncFIle3Title)
        {
            ProductEncFilePolicy fancData = new ProductEncFilePolicy();
            fancData.ProductID = ProductID;
            fancData.EncFileTypeID = EncFileTypeID;
            fancData.EncFileTitle = EncFileTitle;
            fancData.EncFileSourceTitle = EncFileSourceTitle;
            fancData.EncFileSourceExtension = EncFileSourceExtension;
            fancData.EncFileTargetTitle = EncFileTargetTitle;
            fancData.EncFileTargetExtension = EncFileTargetExtension;
            fancData.EncFIle1Title = EncFIle1Title;
            fancData.EncFIle2Title = EncFIle2Title;
            fancData.EncFIle3Title = EncFIle3Title;

            ProductFileEncType.Add(fancData);
        }
        /// <summary>
        /// Compares trimmed, lower-cased ids, so " ABC " and "abc" match. Returns the first match,
        /// or a new empty ProductEncFilePolicy rather than null when nothing matches.
        /// </summary>
        public ProductEncFilePolicy GetProductFileEncPolicy(string ProductID, string EncFileTypeID)
        {

            ProductID = ProductID.ToTrimLower();
            EncFileTypeID = EncFileTypeID.ToTrimLower();

            ProductEncFilePolicy getpr = new ProductEncFilePolicy();
            for (int i = 0; i < ProductFileEncType.Count; i++)
            {
                if (ProductFileEncType[i].ProductID.ToTrimLower() == ProductID && ProductFileEncType[i].EncFileTypeID.ToTrimLower() == EncFileTypeID)
                {
                    getpr = ProductFileEncType[i];
                    break;
                }
            }
            return getpr;
        }

        /// <summary>
        /// Registers a product with isFreeLicense set and every trial, binding, demo and dongle
        /// option off. CheckLicense and RequestLicense stop at the free flag before touching any
        /// file.
        /// </summary>
        private void AddFreeProductLicense(string ProductID)
        {
            ProductLicensePolicy ps = new ProductLicensePolicy();
            ps.ProductID = ProductID;
            ps.isFreeLicense = true;
            ps.useTrialLicense = false;
            ps.TrialSerialKey = "";                            
            ps.TrialExpireDays = 0;
            ps.ShowTrialKeytoClient = false;

            ps.useServerLink = false;
            ps.useUUID = false;
            ps.useMacAddress = false;
            ps.useUserName = false;
            ps.useDomain = false;
            ps.useComName = false;
            ps.useSerialKey = false;
            ps.FreeDemoPeriod = 0;
            ps.useUsbDongleKey = false;
            ps.LicenseAdminToolPWD = "";
            ProductLicenses.Add(ps);
        }
        /// <summary>
        /// Stores the arguments one-to-one in a new policy appended to ProductLicenses.
        /// </summary>
        private void AddProductLicense(string ProductID, bool isFreeLicense, bool useTrialLicense, string TrialSerialKey, int TrialExpireDays, bool ShowTrialKeytoClient, bool useServerLink, bool useUUID, bool useMacAddress, bool useUserName, bool useDomain, bool useComName, bool useSerialKey, int FreeDemoPeriod, bool useUSBDongle, string USBDevice_ModelName, string[] LevelStr, string LicenseAdminToolPWD)
        {
            ProductLicensePolicy ps = new ProductLicensePolicy();
            ps.ProductID = ProductID;
            ps.isFreeLicense = isFreeLicense;
            ps.useTrialLicense = useTrialLicense;
            ps.TrialSerialKey = TrialSerialKey;
            ps.TrialExpireDays = TrialExpireDays;
            ps.ShowTrialKeytoClient = ShowTrialKeytoClient;
            ps.useServerLink = useServerLink;
            ps.useUUID = useUUID;
            ps.useMacAddress = useMacAddress;
            ps.useUserName = useUserName;
            ps.useDomain = useDomain;
            ps.useComName = useComName;
            ps.useSerialKey = useSerialKey;
            ps.FreeDemoPeriod = FreeDemoPeriod;
            ps.useUsbDongleKey = useUSBDongle;
            ps.USBDevice_ModelName = USBDevice_ModelName;
            ps.LevelStr = LevelStr;
            ps.LicenseAdminToolPWD = LicenseAdminToolPWD;
            ProductLicenses.Add(ps);
        }
        /// <summary>
        /// Lower-cases the current ProductID, which throws NullReferenceException if ProductID was
        /// never assigned. Whenever at least one policy is registered, the first one comes back
        /// without any id comparison. With an empty list, the loop below has nothing to scan, so a
        /// new policy with an empty ProductID is returned. CheckLicense treats that result as
        /// licensed.
        /// </summary>
        public ProductLicensePolicy GetProductLicensePolicy()
        {
            string ProductID = this.ProductID.ToLower();
            ProductLicensePolicy getpr = new ProductLicensePolicy();
            if (ProductLicenses.Count > 0)
            {
                getpr = ProductLicenses[0];     // 혹시 조건문이 동일하지 않을경우, 임의 적용회피. default 사용..
                return getpr;
            }
            // An empty ProductID marks that no policy was found; CheckLicense tests for exactly
            // this.
            getpr.ProductID = "";

            for (int i = 0; i < ProductLicenses.Count; i++)
            {
                string curPid = ProductLicenses[i].ProductID;
                if (curPid == null) curPid = "";
                curPid = curPid.Trim();
                curPid = curPid.ToTrimLower();

                if (curPid == ProductID)
                {
                    getpr = ProductLicenses[i];
                    break;
                }
            }
            return getpr;
        }
        /// <summary>
        /// Recomputes the policy on every call instead of using ProductPolicy.
        /// </summary>
        public bool isFreeLicense()
        {
            
            return GetProductLicensePolicy().isFreeLicense;
        }
        #endregion

        /// <summary>
        /// Builds a fresh LicenseData tagged with the current ProductID and fills it from three WMI
        /// classes. Win32_ComputerSystem supplies the names, Win32_NetworkAdapterConfiguration the
        /// IP and MAC, and Win32_ComputerSystemProduct the UUID.
        /// </summary>
        public LicenseData GetPCData()
        {
            LicenseData data = new LicenseData();
            data.ProductID = this.ProductID;
            GetComputer(ref data);
            GetNetworkInfo(ref data);
            GetSystemProduct(ref data);
            return data;
        }
        /// <summary>
        /// Queries Win32_ComputerSystem with a 10-second timeout. Only the first returned record is
        /// used, because the loop breaks after one pass. Null properties become empty strings.
        /// </summary>
        private void GetComputer(ref LicenseData data)
        {
            string WMISearch = "Win32_ComputerSystem";
            string selectionSearch = "Domain,Name,PrimaryOwnerName,UserName";
            int timeOut = 10;

            ObjectQuery Query = new ObjectQuery("SELECT " + selectionSearch + " FROM " + WMISearch);
            ManagementObjectSearcher SearchProcedure = new ManagementObjectSearcher(Query);
            SearchProcedure.Options.ReturnImmediately = true;
            SearchProcedure.Options.Timeout = new TimeSpan(0, 0, timeOut);
            ManagementObjectCollection records = SearchProcedure.Get();
            int i = 0;
            foreach (ManagementObject record in records)
            {

                string instanceCaption = "";
                string instanceDisplayString = "";
                bool isExist = false;
                
                PropertyDataCollection.PropertyDataEnumerator it = record.Properties.GetEnumerator();
                while (it.MoveNext())
                {
                    if(it.Current.Name.ToTrimLower() == "caption")
                    {
                        isExist = true;
                        break;
                    }
                }

                if (isExist)
                {
                    try
                    {
                        instanceCaption = (string)record["Caption"];
                    }
                    catch { }
                }
                if (instanceCaption == null || instanceCaption == "") instanceCaption = "INSTANCE " + (i + 1).ToString();

                instanceDisplayString = instanceCaption;
                if (instanceDisplayString.indexOfEx("]") >= 0)
                    instanceDisplayString = instanceDisplayString.Substring(instanceDisplayString.indexOfEx("]") + 1);

                // 3.of course we need to get or Properties
                string Domain = "";
                if (record.Properties["Domain"].Value != null)
                    Domain = (string)record.Properties["Domain"].Value;

                string Name = "";
                if (record.Properties["Name"].Value != null)
                    Name = (string)record.Properties["Name"].Value;
                string PrimaryOwnerName = "";

                if (record.Properties["PrimaryOwnerName"].Value != null)
                    PrimaryOwnerName = (string)record.Properties["PrimaryOwnerName"].Value;
                string UserName = "";
                if (record.Properties["UserName"].Value != null)
                    UserName = (string)record.Properties["UserName"].Value;

                data.Domain = Domain;
                data.ComputerName = Name ;
                // PrimaryOwnerName goes into UserName, and the WMI UserName (the signed-in
                // account) goes into LoginName. CheckLicense compares the file's fields under
                // these same names.
                data.UserName = PrimaryOwnerName;
                data.LoginName = UserName;

                i++;
                break;
            }
        }
        /// <summary>
        /// Walks the adapter configurations in WMI order and stops at the first one with IPEnabled
        /// true, taking its MAC and the first entry of its IPAddress array. If no adapter is
        /// enabled, IP and MacAddress keep whatever LicenseData starts with.
        /// </summary>
        private void GetNetworkInfo(ref LicenseData data)
        {
            string WMISearch = "Win32_NetworkAdapterConfiguration";
            string selectionSearch = "IPAddress,IPEnabled,MACAddress";
            int timeOut = 10;

            ObjectQuery Query = new ObjectQuery("SELECT " + selectionSearch + " FROM " + WMISearch);
            ManagementObjectSearcher SearchProcedure = new ManagementObjectSearcher(Query);
            SearchProcedure.Options.ReturnImmediately = true;
            SearchProcedure.Options.Timeout = new TimeSpan(0, 0, timeOut);
            ManagementObjectCollection records = SearchProcedure.Get();
            int i = 0;
            foreach (ManagementObject record in records)
            {
                string instanceCaption = "";
                string instanceDisplayString = "";
   
                bool isExist = false;

                PropertyDataCollection.PropertyDataEnumerator it = record.Properties.GetEnumerator();
                while (it.MoveNext())
                {
                    if (it.Current.Name.ToTrimLower() == "caption")
                    {
                        isExist = true;
                        break;
                    }
                }

                if (isExist)
                {
                    try
                    {
                        instanceCaption = (string)record["Caption"];
                    }
                    catch { }
                }
                if (instanceCaption == null || instanceCaption == "") instanceCaption = "INSTANCE " + (i + 1).ToString();

                instanceDisplayString = instanceCaption;
                if (instanceDisplayString.indexOfEx("]") >= 0)
                    instanceDisplayString = instanceDisplayString.Substring(instanceDisplayString.indexOfEx("]") + 1);

                // 3.of course we need to get or Properties
                string[] IPAddress = null;
                if (record.Properties["IPAddress"].Value != null)
                    IPAddress = (string[])record.Properties["IPAddress"].Value;
                bool IPEnabled = false;
                if (record.Properties["IPEnabled"].Value != null)
                    IPEnabled = (bool)record.Properties["IPEnabled"].Value;
                string MACAddress = "";
                if (record.Properties["MACAddress"].Value != null)
                    MACAddress = (string)record.Properties["MACAddress"].Value;

                if (IPEnabled)
                {
                    // IPAddress can list several addresses per adapter; only index 0 is kept.
                    if (IPAddress != null && IPAddress.Length > 0) data.IP = IPAddress[0];
                    data.MacAddress = MACAddress;
                    break;
                }
                i++;
            }
        }
        /// <summary>
        /// Reads UUID from Win32_ComputerSystemProduct. The loop has no break, so with several
        /// records the last one's UUID is kept, and a null UUID is stored as empty.
        /// </summary>
        private void GetSystemProduct(ref LicenseData data)
        {
            string WMISearch = "Win32_ComputerSystemProduct";
            string selectionSearch = "UUID";
            int timeOut = 10;

            ObjectQuery Query = new ObjectQuery("SELECT " + selectionSearch + " FROM " + WMISearch);
            ManagementObjectSearcher SearchProcedure = new ManagementObjectSearcher(Query);
            SearchProcedure.Options.ReturnImmediately = true;
            SearchProcedure.Options.Timeout = new TimeSpan(0, 0, timeOut);
            ManagementObjectCollection records = SearchProcedure.Get();
            int i = 0;
            foreach (ManagementObject record in records)
            {
                string instanceCaption = "";
                string instanceDisplayString = "";
                
                bool isExist = false;
                
                PropertyDataCollection.PropertyDataEnumerator it = record.Properties.GetEnumerator();
                while (it.MoveNext())
                {
                    if (it.Current.Name.ToTrimLower() == "caption")
                    {
                        isExist = true;
                        break;
                    }
                }
                
                if (isExist)
                {
                    try
                    {
                        instanceCaption = (string)record["Caption"];
                    }
                    catch { }
                }
                
                if (instanceCaption == null || instanceCaption == "") instanceCaption = "INSTANCE " + (i + 1).ToString();

                instanceDisplayString = instanceCaption;
                if (instanceDisplayString.indexOfEx("]") >= 0)
                    instanceDisplayString = instanceDisplayString.Substring(instanceDisplayString.indexOfEx("]") + 1);

                // 3.of course we need to get or Properties
                string UUID = "";
                if (record.Properties["UUID"].Value != null)
                    UUID = (string)record.Properties["UUID"].Value;

                data.UUID = UUID;
                
                i++;
            }
        }

        #region ==
        /// <summary>
        /// Writes an encrypted .req file describing this PC and the requester, from which a license
        /// can be issued. Returns Free without writing anything when the policy is free. The
        /// result's FileName is the path written.
        /// </summary>
        public RequestLicense RequestLicense(string RequestSerialKey,string RequestCompanyName,string RequestUserName,string RequestEmail,string RequestTel)
        {
            // LicensePath is concatenated directly, so this default includes the trailing
            // backslash.
            if (LicensePath == "") LicensePath = "c:\\";
            RequestLicense myResult = new RequestLicense();

            myResult.FileName = "";
            if (isFreeLicense())
            {
                myResult.result = RequestLicenseResult.Free;
                return myResult;
            }
            bool UseServer_RequestLicense = false;

            // PC data is taken through the shared iasmSecurity.License instance, so that
            // instance's ProductID tags the request data. The file name below uses this instance's
            // ProductID.
            LicenseData dataout = iasmSecurity.License.GetPCData();
            
            dataout.RequestSerialKey = RequestSerialKey;
            dataout.RequestCompanyName = RequestCompanyName;
            dataout.RequestUserName = RequestUserName;
            dataout.RequestEmail = RequestEmail;
            dataout.RequestTel = RequestTel;

            if (dataout.ProductID.ToUpper() == "IBMS")
            {
                UseServer_RequestLicense = false;
            }
            else if (dataout.ProductID.ToUpper() == "BFI" || dataout.ProductID.ToUpper() == "FSP")
            {
                UseServer_RequestLicense = false;
            }

            myResult.ProductID = dataout.ProductID;

            // Builds a query string of the PC fields for the server URL, ending each pair with an
            // ampersand.
            System.IO.StringWriter sw = new System.IO.StringWriter();
            sw.Write("ProductID=" + dataout.ProductID + "&");
            sw.Write("ComputerName=" + dataout.ComputerName + "&");
            sw.Write("LoginName=" + dataout.LoginName + "&");
            sw.Write("Domain=" + dataout.Domain + "&");
            sw.Write("UserName=" + dataout.UserName + "&");
            sw.Write("IP=" + dataout.IP + "&");
            sw.Write("MacAddress=" + dataout.MacAddress + "&");
            sw.Write("UUID=" + dataout.UUID+ "&");

            string rurl = sydetro.Type.Var.AppWebProgram + "Service/Product/RequestLicense.aspx?" + sw.ToString();

            #region write file...
            iasm.File.CreateDirectory(iasm.Module.iasmComponentPath);
            string resultEncryptText = iasm.Xml.SaveXML(dataout);
            string saveFile = LicensePath + ProductID + "_License.req";
            if (RequestSerialKey.ToTrim() != "") saveFile = LicensePath + ProductID + "_License@"+RequestSerialKey+".req";

            // The text SaveXML returned is encrypted into saveFile, and afterwards that same value
            // is passed to DeleteFile.
            iasmSecurity.Cryptography.EncryptTextFile(resultEncryptText, saveFile);
            iasm.File.DeleteFile(resultEncryptText);
            myResult.FileName = saveFile;

            #endregion

            // The result starts as filecreate. The chain below maps the server replies success,
            // filecreate, fail, exist, expire and free to RequestLicenseResult, and any other text
            // leaves Fail.
            string result = "filecreate";

            if (UseServer_RequestLicense)
            {
                #region to server write...
                result = iasm.Net.GetHttpText(rurl);
                #endregion
            }

            myResult.result = RequestLicenseResult.Fail;

            if (result == "success")
            {
                myResult.result = RequestLicenseResult.Success;
            }
            else if (result == "filecreate")
            {
                myResult.result = RequestLicenseResult.FileCreate;
            }

            else if (result == "fail")
            {
                myResult.result = RequestLicenseResult.Fail;
            }
            else if (result == "exist")
            {
                myResult.result = RequestLicenseResult.Exist;
            }
            else if (result == "expire")
            {
                myResult.result = RequestLicenseResult.Expire;
            }
            else if (result == "free")
            {
                myResult.result = RequestLicenseResult.Free;
            }
            return myResult;
        }
        #endregion

        /// <summary>
        /// Decrypts a license file and maps its XML name/value pairs into LicenseData, then tries
        /// to stamp the data with server time. Early exits return a blank object whose ProductID is
        /// empty: a free product, no ProductID, a missing file, or an empty decryption result.
        /// </summary>
        public LicenseData ReadLicenseDataFile(string licenseFile)
        {
            LicenseData dataout = new LicenseData();
            dataout.ProductID = "";
            // A date a century back makes a blank result look expired in any end-date comparison
            // against the current time.
            dataout.LicenseEndDate = DateTime.Now.AddYears(-100);

            if (isFreeLicense())
            {
                return dataout;
            }
            string pid = this.ProductID.ToUpper();
            if (pid == "")
            {
                return dataout;
            }
            if (licenseFile == "" || !iasm.File.FileExist(licenseFile, true))
            {
                return dataout;
            }
            bool isFenbeMexKey = false;
            // Files whose name contains FENBEMEX_License@ are decrypted with Decrypt's boolean
            // argument set to true; all other files use false.
            if (licenseFile.indexOfEx("FENBEMEX_License@") >= 0) isFenbeMexKey = true;

            string text = iasm.File.OpenText(licenseFile);
            string resultEncryptText = iasmSecurity.Cryptography.Decrypt(text,isFenbeMexKey);

            if (resultEncryptText == "") return dataout;
            System.Collections.Specialized.NameValueCollection myXML = iasm.File.OpenXMLNV(resultEncryptText);

            string ProductID = myXML.Get("ProductID").ToTrim();
            string MacAddress = myXML.Get("MacAddress").ToTrim();
            string UUID = myXML.Get("UUID").ToTrim();
            string ComputerName = myXML.Get("ComputerName").ToTrim();
            string LoginName = myXML.Get("LoginName").ToTrim();
            string Domain = myXML.Get("Domain").ToTrim();
            string UserName = myXML.Get("UserName").ToTrim();
            string IP = myXML.Get("IP").ToTrim();
            string HaveLicense = myXML.Get("HaveLicense").ToTrim();
            string LicenseEndDate = myXML.Get("LicenseEndDate").ToTrim();
            string isTrialLicense = myXML.Get("isTrialLicense").ToTrim();
            int MakeMode = myXML.Get("MakeMode").ToInteger();
            string LicenseLevelValue = myXML.Get("LicenseLevelValue").ToTrim();         // 라이센스데이터 Level
            string LicenseLevelDisp = myXML.Get("LicenseLevelDisp").ToTrim();           // 라이센스데이터 Level
           
            string UsbHw_VID = myXML.Get("UsbHw_VID").ToTrim();                         // USB Hardware Level DataSecurity을 위자하여 USB Device VID,PID,SER
            string UsbHw_PID = myXML.Get("UsbHw_PID").ToTrim();
            string UsbHw_SerialNo = myXML.Get("UsbHw_SerialNo").ToTrim();
            string UsbHw_DeviceID = myXML.Get("UsbHw_DeviceID").ToTrim();

            dataout.ProductID = ProductID;
            dataout.MacAddress = MacAddress;
            dataout.UUID = UUID;
            dataout.ComputerName = ComputerName;
            dataout.LoginName = LoginName;
            dataout.Domain = Domain;
            dataout.UserName = UserName;
            dataout.IP = IP;
            dataout.HaveLicense = HaveLicense.ToBool();
            // Convert.ToDateTime throws FormatException on a malformed end date. Nothing in this
            // method or in CheckLicense catches it, so the exception reaches CheckLicense's
            // caller.
            dataout.LicenseEndDate = Convert.ToDateTime(LicenseEndDate);
            dataout.isTrialLicense = isTrialLicense.ToBool();
            // Local time is the fallback. ServerDateSuccess becomes true only if the time service
            // replies with a parsable date.
            dataout.ServerDate = DateTime.Now;
            dataout.ServerDateSuccess = false;
            dataout.MakeMode = MakeMode;
            dataout.LicenseLevelValue = LicenseLevelValue;
            dataout.LicenseLevelDisp = LicenseLevelDisp;
            dataout.UsbHw_VID = UsbHw_VID;
            dataout.UsbHw_PID = UsbHw_PID;
            dataout.UsbHw_SerialNo = UsbHw_SerialNo;
            dataout.UsbHw_DeviceID = UsbHw_DeviceID;
            dataout.RequestSerialKey = myXML.Get("RequestSerialKey").ToTrim();
            dataout.More1 = myXML.Get("More1").ToTrim();
            dataout.More2 = myXML.Get("More2").ToTrim();
            dataout.More3 = myXML.Get("More3").ToTrim();
            dataout.More4 = myXML.Get("More4").ToTrim();
            dataout.More5 = myXML.Get("More5").ToTrim();
            dataout.More6 = myXML.Get("More6").ToTrim();
            dataout.More7 = myXML.Get("More7").ToTrim();
            dataout.More8 = myXML.Get("More8").ToTrim();
            dataout.More9 = myXML.Get("More9").ToTrim();
            dataout.More10 = myXML.Get("More10").ToTrim();
            dataout.More11 = myXML.Get("More11").ToTrim();
            dataout.More12 = myXML.Get("More12").ToTrim();
            dataout.More13 = myXML.Get("More13").ToTrim();
            dataout.More14 = myXML.Get("More14").ToTrim();
            dataout.More15 = myXML.Get("More15").ToTrim();
            dataout.More16 = myXML.Get("More16").ToTrim();
            dataout.More17 = myXML.Get("More17").ToTrim();
            dataout.More18 = myXML.Get("More18").ToTrim();
            dataout.More19 = myXML.Get("More19").ToTrim();
            dataout.More20 = myXML.Get("More20").ToTrim();
            dataout.More21 = myXML.Get("More21").ToTrim();
            dataout.More22 = myXML.Get("More22").ToTrim();
            dataout.More23 = myXML.Get("More23").ToTrim();
            dataout.More24 = myXML.Get("More24").ToTrim();
            dataout.More25 = myXML.Get("More25").ToTrim();
            dataout.More26 = myXML.Get("More26").ToTrim();
            dataout.More27 = myXML.Get("More27").ToTrim();
            dataout.More28 = myXML.Get("More28").ToTrim();
            dataout.More29 = myXML.Get("More29").ToTrim();
            dataout.More30 = myXML.Get("More30").ToTrim();

            // 시스템 시간획득..
            string rurl = sydetro.Type.Var.AppWebProgram + "Service/Product/Time.aspx";
            // Network and parse errors are swallowed, so an offline machine still gets a result,
            // judged against its local clock.
            try
            {
                string Result = iasm.Net.GetHttpText(rurl, System.Text.Encoding.UTF8);
                if (iasm.Identify.IsDateTime(Result))
                {
                    dataout.ServerDate = Result.ToDateTime();
                    dataout.ServerDateSuccess = true;
                }
            }
            catch
            {
            }
            return dataout;
        }

        /// <summary>
        /// Returns true when LicensePath exists and holds any file matching ProductID +
        /// _License*.req, which covers requests written by RequestLicense with or without a serial
        /// suffix.
        /// </summary>
        public bool HaveRequestFile()
        {
            if (LicensePath == "") LicensePath = "c:\\";
            bool HaveRequestFile = false;

            string pid = ProductID.ToUpper();

            if (iasm.File.DirectoryExist(LicensePath))
            {
                string[] fi = System.IO.Directory.GetFiles(LicensePath, ProductID + "_License*.req");
                if (fi != null && fi.Length > 0)
                {
                    HaveRequestFile = true;
                }
            }
            return HaveRequestFile;
        }
        /// <summary>
        /// Returns the first ProductID_License*.bin in LicensePath, or an empty string. When
        /// several files match, which one comes first depends on Directory.GetFiles, whose order is
        /// not guaranteed.
        /// </summary>
        public string GetLicenseFileName()
        {
            if (LicensePath == "") LicensePath = "c:\\";
            string fileName = "";

            string pid = ProductID.ToUpper();

            if (iasm.File.DirectoryExist(LicensePath))
            {
                string[] fi = System.IO.Directory.GetFiles(LicensePath, ProductID + "_License*.bin");
                if (fi != null && fi.Length > 0)
                {
                    fileName = fi[0];
                    return fileName;
                }
            }
            return fileName;
        }
        /// <summary>
        /// Searches the given folder, which in CheckLicense is a USB drive root. Any
        /// FENBEMEX_License*.bin is preferred over files named after ProductID. LicensePath is not
        /// used or changed here.
        /// </summary>
        public string GetLicenseFileName(string searchPath)
        {
            
            string fileName = "";

            string pid = ProductID.ToUpper();

            if (iasm.File.DirectoryExist(searchPath))
            {
                string[] fi = System.IO.Directory.GetFiles(searchPath, "FENBEMEX_License*.bin");
                if (fi != null && fi.Length > 0)
                {
                    fileName = fi[0];
                    return fileName;
                }
                fi = System.IO.Directory.GetFiles(searchPath, ProductID + "_License*.bin");
                if (fi != null && fi.Length > 0)
                {
                    fileName = fi[0];
                    return fileName;
                }
            }
            return fileName;
        }

        /// <summary>
        /// Runs the full license decision and returns HaveLicense plus a ResultStr code. Message
        /// boxes appear only when ShowMessageBox is set, except for the multi-file warning. The
        /// order of checks is: the policy (blank or free passes), fresh PC data, candidate files
        /// from LicensePath and USB, the demo period when no file exists, then product id, grant
        /// flag, expiry, machine bindings, USB hardware and an optional expiry notice.
        /// </summary>
        public LicenseCheckResult CheckLicense( bool ShowMessageBox, bool DeleteWhenFail, bool ShowMultiFileSelector, bool PreventDupSelect)
        {

            LicenseCheckResult retResult = new LicenseCheckResult();
            retResult.ProductID = ProductID;
            retResult.HaveLicense = false;
            
            ProductLicensePolicy policy = GetProductLicensePolicy();

            retResult.Policy = policy;

            // No usable policy is registered, so the product is treated as licensed.
            if (policy.ProductID == "")
            {
                retResult.ResultStr = "it seem to be Free License..Because of No License..";
                retResult.HaveLicense = true;
                return retResult;
            }
            
            
            bool useWebCheck = policy.useServerLink;

            if (policy.isFreeLicense)
            {
                retResult.ResultStr = "it is Free License Software";
                retResult.HaveLicense = true;
                return retResult;
            }

            // Refreshes myData, which the binding checks below compare against.
            myData = GetPCData();
            retResult.pcData = myData;
            

            string pid = ProductID.ToUpper();
            if (pid == "")
            {
                retResult.ResultStr = "[E001] Can't find product id !";
                if(ShowMessageBox)  sydetro.Type.MessageBoxEx.Show(retResult.ResultStr, System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
                return retResult;
            }

            string fileName = GetLicenseFileName();

            if (!iasm.File.FileExist(fileName, true) & useWebCheck)
            {
                
            }

            string fileNameSec = "";

            // With a dongle policy, the USB search runs without its own message boxes. A file
            // chosen in the selection dialog (tmpStr1) wins; otherwise the chosen drive's root is
            // searched with GetLicenseFileName(searchPath).
            if(policy.useUsbDongleKey)
            {
                
                retResult.UsbInfo = GetUSBDeviceInfo(false,    // 실패하여도 Messagebox 출력 안함..
                    ShowMultiFileSelector,
                    false,
                    PreventDupSelect);

                if (retResult.UsbInfo.Success)
                {
                    if (retResult.UsbInfo.tmpStr1.ToTrim() != "")
                    {
                        fileNameSec = retResult.UsbInfo.tmpStr1; // dup Selector Search 한 Data
                    }
                    else
                    {
                        if (retResult.UsbInfo.Drive != "") fileNameSec = GetLicenseFileName(retResult.UsbInfo.Drive);
                    }
                }
            }

            retResult.LicenseFile = new List<string>();
            // FileList Order 1.기본파일 2.Usb License File
            if (fileName != "" && iasm.File.FileExist(fileName, true)) retResult.LicenseFile.Add(fileName);
            if (fileNameSec != "" && iasm.File.FileExist(fileNameSec, true)) retResult.LicenseFile.Add(fileNameSec);


            if (retResult.LicenseFile.Count <= 0)
            {

                // With no file, a positive FreeDemoPeriod starts or continues a demo. HaveLicense
                // stays false in every demo outcome, so callers must read HaveDemoPerid and
                // DemoRemainDay instead.
                if (policy.FreeDemoPeriod > 0)
                {
                    retResult.HaveDemoPerid = true;
                    // Server time is preferred. If the request or the parse throws, the local time
                    // set here is kept.
                    DateTime dt = DateTime.Now;
                    
                    // 시스템 시간획득..
                    string rurl = sydetro.Type.Var.AppWebProgram + "Service/Product/Time.aspx";
                    try { 
                    string Result = iasm.Net.GetHttpText(rurl, System.Text.Encoding.UTF8);
                    dt = Result.ToDateTime();
                    }
                    catch { };
                    // Once the expire_ flag is 1, the demo stays expired on every later check,
                    // whatever the dates say.
                    if (iasm.Registry.GetGlobalValue("expire_" + retResult.ProductID) == "1")
                    {
                        retResult.DemoRemainDay = 0;
                        retResult.ResultStr = "Demo Peroid Expired[p]";
                        return retResult;
                    }
                    // On the first run the current date is stored as the install date, so the demo
                    // counts from the first check.
                    string iSetupDate = "Install_" + retResult.ProductID;
                    string vSetupDate = iasm.Registry.GetGlobalValue(iSetupDate);
                    if (vSetupDate == "")
                    {
                        vSetupDate = dt.ToStringDB(false, sydetro.Type.DataBaseType.MS_SQL_Server);
                        iasm.Registry.SetGlobalValue(iSetupDate, vSetupDate);
                    }

                    DateTime BfDt = dt;
                    try
                    {
                        // 구버전 변환
                        if (vSetupDate.indexOfEx("/") >= 0)
                        {
                            // Older stored values in the form a/b/c time are reordered to c-a-b
                            // time and written back in DB format. vSetupDate itself keeps the
                            // reordered text for the parse below.
                            string tmp_k = vSetupDate.Substring(0, vSetupDate.indexOfEx(" "));
                            string tmp_m = vSetupDate.Substring(vSetupDate.indexOfEx(" ") + 1);
                            string[] tmp_spl = tmp_k.Split("/");

                            vSetupDate = tmp_spl[2] + "-" + tmp_spl[0] + "-" + tmp_spl[1] + " " + tmp_m;
                            DateTime cdt = vSetupDate.ToDateTime();
                            iasm.Registry.SetGlobalValue(iSetupDate, cdt.ToStringDB(false, sydetro.Type.DataBaseType.MS_SQL_Server));
                        }
                        // 구버전 변환 끝.. 01.14

                        BfDt = vSetupDate.ToDateTime();
                        // The cast truncates to whole days, so 29.9 days counts as 29. Example:
                        // with a 30-day period and 12 days since install, 18 days remain. A gap of
                        // 30 days or more, or a negative gap, expires the demo and sets the sticky
                        // flag.
                        int BfDayDiff = (int)dt.Subtract(BfDt).TotalDays;
                        if (BfDayDiff >= policy.FreeDemoPeriod ||
                           BfDayDiff < 0)
                        {
                            retResult.DemoRemainDay = 0;
                            retResult.ResultStr = "Demo Peroid Expired";
                            iasm.Registry.SetGlobalValue("expire_" + retResult.ProductID, "1");
                        }
                        else
                        {
                            retResult.DemoRemainDay = policy.FreeDemoPeriod - BfDayDiff;
                            retResult.ResultStr = "Demo Peroid " + retResult.DemoRemainDay + "Days Remain";
                        }
                        return retResult;
                    }
                    catch
                    {
                        // Any failure to parse the stored install date ends here, with HaveLicense
                        // false.
                        retResult.ResultStr = "[E018] Can't find Install Time";
                        if(ShowMessageBox)   sydetro.Type.MessageBoxEx.Show(retResult.ResultStr , System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
                        return retResult;
                    }
                }
                else
                {
                    retResult.ResultStr = "[E002] Can't find product license file!";
                    if(ShowMessageBox) sydetro.Type.MessageBoxEx.Show(retResult.ResultStr , System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
                    return retResult;
                }
            }

            // When there is more than one candidate, a warning is shown regardless of
            // ShowMessageBox and the first file, from the default path, is used.
            if (retResult.LicenseFile.Count >= 2) // 2개이상일경우..
            {
                // 파일리스트 3개 이상발견 (만약 2개이상일경우, 기본경로의 파일만 적용). 아래list
                System.IO.StringWriter sw = new System.IO.StringWriter();

                for (int i = 0; i < retResult.LicenseFile.Count; i++) sw.Write(retResult.LicenseFile[i] + " ");
                sydetro.Type.MessageBoxEx.Show("[E003] License File Over 2 File. " + sw.ToTrim() + "\r\nWill be Use " + retResult.LicenseFile[0] + "foreced");
            }

            // 파일리스트중 논리에 맞는 파일 반환...            
            LicenseData fileHave = ReadLicenseDataFile(retResult.LicenseFile[0]);
            retResult.FileData = fileHave;

            if (fileHave.ToTrim() == "")
            {
                retResult.ResultStr = "[E003] product license file is not opened!";
                if(ShowMessageBox) sydetro.Type.MessageBoxEx.Show(retResult.ResultStr , System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
                return retResult;
            }

            // A FENBEMEX license file is accepted for any product; any other file must carry this
            // product's id, compared upper-cased.
            if (fileHave.ProductID.ToUpper() == "FENBEMEX")
            {
                // 디바이스존은 모든 라이센스 강제적용가능..
                
            }
            else
            {
                if (pid != fileHave.ProductID.ToUpper())
                {
                    retResult.ResultStr = "[E003] product license file is not a " + pid + "'s file !";
                    if (ShowMessageBox) sydetro.Type.MessageBoxEx.Show(retResult.ResultStr, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    // DeleteWhenFail deletes fileName, the file found in LicensePath.
                    if (DeleteWhenFail) iasm.File.DeleteFile(fileName);
                    return retResult;
                }
            }

            if (!fileHave.HaveLicense)
            {
                retResult.ResultStr = "[E010] Have license problem. no authorized permission!";
                if(ShowMessageBox) sydetro.Type.MessageBoxEx.Show(retResult.ResultStr , System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
                if (DeleteWhenFail) iasm.File.DeleteFile(fileName);
                return retResult;
            }
            // Expiry is measured against ServerDate, which is the local time when the time service
            // could not be reached.
            if (fileHave.LicenseEndDate.Subtract(fileHave.ServerDate).TotalSeconds < 0)
            {
                retResult.ResultStr = "[E011] License is Expired. no more Permission.";
                if(ShowMessageBox) sydetro.Type.MessageBoxEx.Show(retResult.ResultStr , System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
                if (DeleteWhenFail) iasm.File.DeleteFile(fileName);
                return retResult;
            }
            // Each binding is checked only when the file carries a value. MakeLicense blanks the
            // fields its options exclude, so an empty field leaves the license unbound to it.
            // Comparisons trim and ignore case.
            if (fileHave.MacAddress != "")
            {
                if (fileHave.MacAddress.ToTrimLower() != myData.MacAddress.ToTrimLower())
                {
                    retResult.ResultStr = "[E012] Have license problem. no authorized permission!";
                    if(ShowMessageBox)  sydetro.Type.MessageBoxEx.Show(retResult.ResultStr , System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
                    return retResult;
                }
            }
            if (fileHave.UUID != "")
            {
                if (fileHave.UUID.ToTrimLower() != myData.UUID.ToTrimLower())
                {
                    retResult.ResultStr = "[E013] Have license problem. no authorized permission!";
                    if(ShowMessageBox) sydetro.Type.MessageBoxEx.Show(retResult.ResultStr , System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
                    return retResult;
                }
            }
            if (fileHave.ComputerName != "")
            {
                if (fileHave.ComputerName.ToTrimLower() != myData.ComputerName.ToTrimLower())
                {
                    retResult.ResultStr = "[E014] Have license problem. no authorized permission";
                    if(ShowMessageBox) sydetro.Type.MessageBoxEx.Show(retResult.ResultStr , System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
                    return retResult;
                }
            }
            if (fileHave.LoginName != "")
            {
                if (fileHave.LoginName.ToTrimLower() != myData.LoginName.ToTrimLower())
                {
                    retResult.ResultStr = "[E015] Have license problem. no authorized permission";
                    if(ShowMessageBox) sydetro.Type.MessageBoxEx.Show(retResult.ResultStr , System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
                    return retResult;
                }
            }
            if (fileHave.Domain != "")
            {
                if (fileHave.Domain.ToTrimLower() != myData.Domain.ToTrimLower())
                {
                    retResult.ResultStr = "[E016] Have license problem. no authorized permission";
                    if(ShowMessageBox)  sydetro.Type.MessageBoxEx.Show(retResult.ResultStr , System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
                    return retResult;
                }
            }
            if (fileHave.UserName != "")
            {
                if (fileHave.UserName.ToTrimLower() != myData.UserName.ToTrimLower())
                {
                    retResult.ResultStr = "[E017] Have license problem. no authorized permission";
                    if(ShowMessageBox) sydetro.Type.MessageBoxEx.Show(retResult.ResultStr , System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
                    return retResult;
                }
            }
            
            // Compares the stored USB identifiers with the ones GetUSBDeviceInfo read into
            // retResult.UsbInfo earlier. The stored device id has &amp; turned back into & before
            // the comparison.
            if (fileHave.MakeMode == 1)     // Hardware Level Permission...
            {

                if (!(fileHave.UsbHw_PID.ToTrimLower() != retResult.UsbInfo.PID.ToTrimLower() &&
                    fileHave.UsbHw_VID.ToTrimLower() != retResult.UsbInfo.VID.ToTrimLower() &&
                fileHave.UsbHw_SerialNo.ToTrimLower() != retResult.UsbInfo.Serial.ToTrimLower()) ||
                fileHave.UsbHw_DeviceID.Replace("&amp;","&").ToTrimLower() != retResult.UsbInfo.wmi_PNPDeviceID.ToTrimLower())
                {
                    retResult.ResultStr = "[E019] Invalid USB Key Lock. no authorized permission";
                    if (ShowMessageBox) sydetro.Type.MessageBoxEx.Show(retResult.ResultStr, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    if (DeleteWhenFail) iasm.File.DeleteFile(fileName);
                    return retResult;
                }
            }

            #region more...

            // 만료일 이전 More1에 해당하는 일자이전, More2의 문자열을 Notice로 보여줌..
            if (fileHave.More1 != "" && fileHave.More2 != "")
            {
                // Example: More1 of 30 with 12.5 days left shows the notice with 12, because the
                // cast truncates.
                int NoticeDay = fileHave.More1.ToInteger();
                string NoticeText = fileHave.More2;
                double RemainDay = fileHave.LicenseEndDate.Subtract(fileHave.ServerDate).TotalDays;

                if (RemainDay <= NoticeDay)
                {
                    // The registry value name embeds today's date without dashes. After one
                    // showing, a later check on the same day finds the value and skips the notice.
                    string tmpLocal = iasm.Registry.GetValue(CompanyName + ProductGRID + ProductID
                        , "ExireNotice_" + System.DateTime.Now.ToShortDateStringKR().Replace("-", ""), "");


                    if (tmpLocal == "")
                    {
                        if (frmNotice == null || frmNotice.IsDisposed) frmNotice = new FrmExpireNotice();
                        try
                        {
                            OnNeedClearUI();
                            frmNotice.SetData((int)RemainDay, NoticeText);
                            frmNotice.Show();
                        }
                        catch { };
                        // The day is marked as shown even if creating or showing the form threw.
                        iasm.Registry.SetValue(CompanyName + ProductGRID + ProductID
                            , "ExireNotice_" + System.DateTime.Now.ToShortDateStringKR().Replace("-", ""), "1");
                    }
                }
            }
            #endregion

            retResult.HaveLicense = true;
            retResult.ResultStr = "Valid License";            
            return retResult;
        }

        /// <summary>
        /// Issues a trial license on this PC when SerialNo matches the policy's TrialSerialKey,
        /// ignoring case and surrounding spaces. The end date is now plus TrialExpireDays, unless
        /// MakeLicense finds an end date already stored in the registry. On success the serial is
        /// saved encrypted for GetLastSerialKey.
        /// </summary>
        public bool MekeTrialLicense(string SerialNo)
        {
            ProductLicensePolicy myPolicy = GetProductLicensePolicy();
            if (SerialNo == "" || SerialNo.ToTrim().ToUpper() != myPolicy.TrialSerialKey.ToUpper()) return false;

            LicenseData myPCData = GetPCData();

            MakeOption options = new MakeOption();

            options.TargetAppID = myPolicy.ProductID;

            options.useUUID = myPolicy.useUUID;
            options.useMacAddress = myPolicy.useMacAddress;
            options.useUserName = myPolicy.useUserName;
            options.useDomain = myPolicy.useDomain;
            options.useComName = myPolicy.useComName;
            options.isTrialLicense = true;
            options.HaveLicense = true;
            options.LicenseEndDate = DateTime.Now.AddDays(myPolicy.TrialExpireDays);

            MakeLicenseResult myMakedResult = MakeLicense(myPCData, options);

            if (myMakedResult.success)
            {
                // 시리얼은 임시 기록시킨다.,
                iasm.Registry.SetValue(myPolicy.ProductID + "_LicenseSerial", iasmSecurity.Cryptography.Encrypt(SerialNo, false));
            }
            return myMakedResult.success;
        }
        /// <summary>
        /// Decrypts the serial that MekeTrialLicense stored under ProductID_LicenseSerial.
        /// </summary>
        public string GetLastSerialKey()
        {
            return iasmSecurity.Cryptography.Decrypt(iasm.Registry.GetValue(ProductID + "_LicenseSerial"), false);
        }
        
        /// <summary>
        /// Writes an encrypted .bin license for the requesting PC, copying only the machine fields
        /// the options enable, and records the issue time and end date in the registry. It fails
        /// with a message when the request has no product id, or when its id differs from
        /// Option.TargetAppID ignoring case and surrounding spaces.
        /// </summary>
        public MakeLicenseResult MakeLicense(LicenseData LicenseReqinfo,MakeOption Option)
        {
            MakeLicenseResult result = new MakeLicenseResult();
            result.success = false;
            result.ErrorMessage = "";

            if (LicenseReqinfo.ProductID.ToTrimLower() == "")
            {
                result.ErrorMessage = "Unknown product id!";
                return result;
            }

            if (LicenseReqinfo.ProductID.ToTrimLower() != Option.TargetAppID.ToTrimLower())
            {
                result.ErrorMessage = "product type is not collect!";
                return result;
            }

            LicenseData req = new LicenseData();
            req.ProductID = LicenseReqinfo.ProductID;

            // Machine fields start blank. CheckLicense skips blank fields, so a disabled option
            // leaves the license unbound to that field. LoginName and IP are never copied in this
            // method.
            req.UUID = "";
            req.MacAddress = "";
            req.LoginName = "";
            req.UserName = "";
            req.Domain = "";
            req.ComputerName = "";
            req.IP = "";

            if (Option.useUUID) req.UUID = LicenseReqinfo.UUID;
            if (Option.useMacAddress) req.MacAddress = LicenseReqinfo.MacAddress;
            if (Option.useUserName) req.UserName = LicenseReqinfo.UserName;
            if (Option.useDomain) req.Domain = LicenseReqinfo.Domain;
            if (Option.useComName) req.ComputerName = LicenseReqinfo.ComputerName;

            req.HaveLicense = Option.HaveLicense;

            // An end date already recorded for this product is reused unless RefreshEndDate is
            // set, so issuing the license again does not by itself extend the term.
            string ReqenDate = iasm.Registry.GetValue(LicenseReqinfo.ProductID + "_LicenseE").ToTrim();
            if (ReqenDate == "" || Option.RefreshEndDate)
            {
                req.LicenseEndDate = Option.LicenseEndDate;
            }
            else
            {
                string vd2 = iasmSecurity.Cryptography.Decrypt(ReqenDate,false);
                req.LicenseEndDate = Convert.ToDateTime(vd2);
            }

            req.isTrialLicense = Option.isTrialLicense;

            string rSKey = "";
            if (LicenseReqinfo.RequestSerialKey != "") rSKey = "@"+LicenseReqinfo.RequestSerialKey;
            req.RequestSerialKey = LicenseReqinfo.RequestSerialKey;

            req.LicenseLevelValue = LicenseReqinfo.LicenseLevelValue;
            req.LicenseLevelDisp = LicenseReqinfo.LicenseLevelDisp;

            req.UsbHw_PID = LicenseReqinfo.UsbHw_PID;
            req.UsbHw_VID = LicenseReqinfo.UsbHw_VID;
            req.UsbHw_SerialNo = LicenseReqinfo.UsbHw_SerialNo;
            req.UsbHw_DeviceID = LicenseReqinfo.UsbHw_DeviceID;

            req.MakeMode = Option.MakeMode;

            req.More1 = LicenseReqinfo.More1;
            req.More2 = LicenseReqinfo.More2;
            req.More3 = LicenseReqinfo.More3;
            req.More4 = LicenseReqinfo.More4;
            req.More5 = LicenseReqinfo.More5;
            req.More6 = LicenseReqinfo.More6;
            req.More7 = LicenseReqinfo.More7;
            req.More8 = LicenseReqinfo.More8;
            req.More9 = LicenseReqinfo.More9;
            req.More10 = LicenseReqinfo.More10;
            req.More11 = LicenseReqinfo.More11;
            req.More12 = LicenseReqinfo.More12;
            req.More13 = LicenseReqinfo.More13;
            req.More14 = LicenseReqinfo.More14;
            req.More15 = LicenseReqinfo.More15;
            req.More16 = LicenseReqinfo.More16;
            req.More17 = LicenseReqinfo.More17;
            req.More18 = LicenseReqinfo.More18;
            req.More19 = LicenseReqinfo.More19;
            req.More20 = LicenseReqinfo.More20;
            req.More21 = LicenseReqinfo.More21;
            req.More22 = LicenseReqinfo.More22;
            req.More23 = LicenseReqinfo.More23;
            req.More24 = LicenseReqinfo.More24;
            req.More25 = LicenseReqinfo.More25;
            req.More26 = LicenseReqinfo.More26;
            req.More27 = LicenseReqinfo.More27;
            req.More28 = LicenseReqinfo.More28;
            req.More29 = LicenseReqinfo.More29;
            req.More30 = LicenseReqinfo.More30;

            
            string resultEncryptText = iasm.Xml.SaveXML(req);

            // TargetPath is prefixed as it is and needs a trailing separator. An existing file
            // with the same name is deleted first.
            string licenseFileName = Option.TargetPath + LicenseReqinfo.ProductID + "_License"+rSKey+".bin";
            if (iasm.File.FileExist(licenseFileName, true)) iasm.File.DeleteFile(licenseFileName);

            iasmSecurity.Cryptography.EncryptTextFile(resultEncryptText, licenseFileName);
            iasm.File.DeleteFile(resultEncryptText);

            // The issue time (_LicenseS) and end date (_LicenseE) are stored encrypted. The
            // _LicenseE value feeds the reuse rule above on the next call for this product.
            iasm.Registry.SetValue(LicenseReqinfo.ProductID + "_LicenseS", iasmSecurity.Cryptography.Encrypt(System.DateTime.Now.ToShortDateString() + " " + System.DateTime.Now.ToLongTimeString(), false));
            iasm.Registry.SetValue(LicenseReqinfo.ProductID + "_LicenseE", iasmSecurity.Cryptography.Encrypt(req.LicenseEndDate.ToShortDateString() + " " + req.LicenseEndDate.ToLongTimeString(), false));

           
            result.success = true;
            result.ErrorMessage = "";
            return result;
        }

        #region usb functions..

            #region usb functions..

        // Device DiskDrive Driver Information..
        public UsbDeviceInfo GetUSBDeviceInfo(bool ShowMessage, bool ShowSelectDialog = false, bool GetInfoMode = false,bool PreventDupSelect = false)
        {
            // Lists USB disks, filtered by the policy's model names when any are set, and counts
            // license files on each drive root. It then picks one disk automatically or through a
            // dialog and fills UsbDeviceInfo from that disk's WMI record. Success is set only
            // after a record has been read. In GetInfoMode it counts every mounted USB drive
            // instead of license files.
            string Wmi_retrieve = "Win32_DiskDrive";
            string Wmi_retrieved = "DeviceID,InterfaceType,Model,PNPDeviceID";
            int timeOut = 10;


            UsbDeviceInfo retData = new UsbDeviceInfo();
            retData.Success = false;

            retData.tmpStr1 = "";

            // GetInfoMode turns ShowSelectDialog on, although the GetInfoMode branch is tested
            // before ShowSelectDialog below.
            if (GetInfoMode) ShowSelectDialog = true;

            ProductLicensePolicy mypolicy = GetProductLicensePolicy();

            string searchWhere = "";
            // Usb VID,PID,SER과 일치하는 디바이스 검색..
            if (mypolicy.USBDevice_ModelName.indexOfEx("||") >= 0)
            {
                // Example: model names A||B give ( Model='A' or  Model='B'). Parts that are empty
                // after trimming are skipped, and the trailing or is cut off.
                searchWhere += "(";
                string[] sppx = mypolicy.USBDevice_ModelName.Split("||");
                for (int m = 0; m < sppx.Length; m++) {
                    if (sppx[m].ToTrim() != "")
                    {
                        searchWhere += " Model='" + sppx[m] + "' or ";
                    }   
                }
                searchWhere = searchWhere.RemoveRight(" or ");
                searchWhere += ")";
            }
            else
            { 
                // A single name gives Model='A'; an empty name leaves the filter empty.
                if (mypolicy.USBDevice_ModelName != "") searchWhere = "Model='" + mypolicy.USBDevice_ModelName + "'";

            }

            string searchQuery = "SELECT " + Wmi_retrieved + " FROM " + Wmi_retrieve + " where InterfaceType='USB' and "+searchWhere;
            // RemoveRight is applied with "and ", the text the query ends with when the filter is
            // empty; otherwise the query ends with the filter itself.
            searchQuery = searchQuery.RemoveRight("and ").ToTrim();
            ObjectQuery Query = new ObjectQuery(searchQuery);
            ManagementObjectSearcher SearchProcedure = new ManagementObjectSearcher(Query);
            SearchProcedure.Options.ReturnImmediately = true;
            SearchProcedure.Options.Timeout = new TimeSpan(0, 0, timeOut);
            ManagementObjectCollection records = null;
            int i = 0;

            try
            {
                // A failed query leaves records null, which is reported below as a driver problem.
                records = SearchProcedure.Get();
            }catch {}
            
            if (records == null)
            {
                if(ShowMessage) System.Windows.Forms.MessageBox.Show("장치의 드라이버가 설치되지 않은것 같습니다. 정상적인 USB Device를 상입하십시요", "실패", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                return retData;
            }

            // No matching USB disk means an unsuccessful result, with a message only when
            // ShowMessage is set.
            if (records.Count <= 0)
            {
                if (ShowMessage) System.Windows.Forms.MessageBox.Show("장치가 연결되지 않은것 같습니다. USB Device를 PC에 삽입 하십시요", "실패", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                return retData;
            }
            int cFileExist = 0; // Multiple License..

            // Holds per-record license file counts in WMI enumeration order; they are passed to
            // FrmSelectLicense, and cFileExist holds their total.
            int[] cFileDevLicensexist = new int[records.Count];
            int SearchUsbKeyCounter = 0;
            int SearchUsbKeyDrive = -1;
            int sfPos = 0;

            string PID = ProductID.ToUpper();

            foreach (ManagementObject record in records)
            {
                cFileDevLicensexist[sfPos] = 0;

                string DeviceID = "";
                if (record.Properties["DeviceID"].Value != null)
                    DeviceID = (string)record.Properties["DeviceID"].Value;
                
                

                // Maps the physical drive to its mounted root; the result is empty when no
                // partition is found.
                string DriverLetter = GetUSBDriverLetter(DeviceID);

                // Drives without a letter, or whose root is missing, are skipped but still take up
                // a position, so the indexes stay aligned with records.
                if (DriverLetter != "" && iasm.File.DirectoryExist(DriverLetter))
                {
                    if (GetInfoMode)
                    {
                        SearchUsbKeyCounter++;
                        SearchUsbKeyDrive = sfPos;
                    }
                    else { 
                        bool SucessFind = false;
                        // Files named ProductID_License*.bin and FENBEMEX_License*.bin both count
                        // toward the drive's total.
                        string[] fi = System.IO.Directory.GetFiles(DriverLetter, ProductID + "_License*.bin");
                        if (fi != null && fi.Length > 0)
                        {
                            cFileDevLicensexist[sfPos] += fi.Length;
                            cFileExist += fi.Length;
                            SucessFind = true;
                        }
                        fi = System.IO.Directory.GetFiles(DriverLetter, "FENBEMEX_License*.bin");
                        if (fi != null && fi.Length > 0)
                        {
                            cFileDevLicensexist[sfPos] += fi.Length;
                            cFileExist += fi.Length;
                            SucessFind = true;
                        }

                        if (SucessFind)
                        {
                            SearchUsbKeyCounter++;
                            SearchUsbKeyDrive = sfPos;
                        }
                    }
                }
                sfPos++;
            }
            //  Multiple드라이브에 라이센서 드라이브가 1개임.. 무조건 1로.. - - - 1
            if (!GetInfoMode && SearchUsbKeyCounter == 0) { }
            else if(GetInfoMode && SearchUsbKeyCounter == 1)
            {
                // 인증서 보기는 모두 보기..
                i = SearchUsbKeyDrive;
            }
            else if (!GetInfoMode && SearchUsbKeyCounter == 1 && cFileExist == 1)
            {
                // 추적은 라이센스가 1개만 발견되어야만 함..
                i = SearchUsbKeyDrive;
            }
            else
            {
                // Reached when no single drive qualified on its own. In GetInfoMode that means
                // zero or several drives; otherwise it means several drives, or one drive holding
                // more than one file. Outside GetInfoMode, when no drive held a license, the
                // earlier empty branch left i at 0, so record 0 is read.
                if (GetInfoMode)
                {
                    OnNeedClearUI();
                    FrmSelectUSBDrive f = new FrmSelectUSBDrive(this,records);
                    f.ShowDialog();
                    if (f.SelItem != null)
                    {
                        i = f.SelItem.Index;
                    }
                    else
                    {
                        if (ShowMessage) System.Windows.Forms.MessageBox.Show("사용자가 취소하였습니다.", "실패", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                        return retData;
                    }
                }
                else if (ShowSelectDialog)
                {
                    OnNeedClearUI();
                    FrmSelectLicense f = new FrmSelectLicense(this, records,cFileDevLicensexist);

                    bool sucessAutoSel = false;
                    // 정보확인버튼
                    if (LastLicenseFileData != "")
                    {
                        // With PreventDupSelect on and a previous choice saved, CheckExist may
                        // select it without showing the dialog.
                        if(PreventDupSelect) sucessAutoSel = f.CheckExist(LastLicenseFileData);
                    }
                    if(!sucessAutoSel) f.ShowDialog();
                    
                    if (f.cfile != null)
                    {
                        LastLicenseFileData = f.SaveExist();
                        // tmpStr1 carries the chosen file path back to CheckLicense, which then
                        // uses it instead of searching the drive.
                        retData.tmpStr1 = f.cfile.file;
                        i = f.cfile.ManageIndex;
                    }
                    else
                    {
                        if (ShowMessage) System.Windows.Forms.MessageBox.Show("한개 이상의 USB장치가 검색되었습니다. 1개만 연결한후 다시 시도하십시요.", "실패", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                        return retData;
                    }
                }
                else
                {
                    if (ShowMessage) System.Windows.Forms.MessageBox.Show("한개 이상의 USB장치가 검색되었습니다. 1개만 연결한후 다시 시도하십시요.", "실패", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    return retData;
                }
            }

            // Second pass over the same collection to reach position i, since
            // ManagementObjectCollection can be enumerated but not indexed.
            int pos = 0;
            foreach (ManagementObject record in records)
            {
                if (pos != i)
                {
                    pos++;
                    continue;
                }
                string instanceCaption = "";
                string instanceDisplayString = "";

                bool isExist = false;

                PropertyDataCollection.PropertyDataEnumerator it = record.Properties.GetEnumerator();
                while (it.MoveNext())
                {
                    if (it.Current.Name.ToTrimLower() == "caption")
                    {
                        isExist = true;
                        break;
                    }
                }

                if (isExist)
                {
                    try
                    {
                        instanceCaption = (string)record["Caption"];
                    }
                    catch { }
                }
                if (instanceCaption == null || instanceCaption == "") instanceCaption = "INSTANCE " + (pos + 1).ToString();

                instanceDisplayString = instanceCaption;
                if (instanceDisplayString.indexOfEx("]") >= 0)
                    instanceDisplayString = instanceDisplayString.Substring(instanceDisplayString.indexOfEx("]") + 1);

                // 3.of course we need to get or Properties
                string DeviceID = "";
                if (record.Properties["DeviceID"].Value != null)
                    DeviceID = (string)record.Properties["DeviceID"].Value;
                string InterfaceType = "";
                if (record.Properties["InterfaceType"].Value != null)
                    InterfaceType = (string)record.Properties["InterfaceType"].Value;
                string Model = "";
                if (record.Properties["Model"].Value != null)
                    Model = (string)record.Properties["Model"].Value;
                string PNPDeviceID = "";
                if (record.Properties["PNPDeviceID"].Value != null)
                    PNPDeviceID = (string)record.Properties["PNPDeviceID"].Value;

                retData.wmi_DeviceID = DeviceID;
                retData.wmi_InterfaceType = InterfaceType;
                retData.wmi_Model = Model;
                retData.wmi_PNPDeviceID = PNPDeviceID ;

                // Example: PNPDeviceID USBSTOR\DISK&VEN_X&PROD_Y&REV_1.00\ABC123&0 gives serial
                // ABC123, and from the middle segment VID X, PID Y and REV 1.00.
                retData.Serial = parseSerialFromDeviceID(retData.wmi_PNPDeviceID);

                string[] sp = PNPDeviceID.Split("\\");
                if (sp.Length >= 3)
                {
                    string[] secondData = sp[1].Split("&");
                    retData.VID = GetValueStr(secondData, "VEN");
                    retData.PID = GetValueStr(secondData, "PROD");
                    retData.REV = GetValueStr(secondData, "REV");
                }

                retData.Drive = GetUSBDriverLetter(DeviceID);


                retData.Success = true;
                break;
            }
            return retData;
        }

        /// <summary>
        /// Returns the text after the first element that starts with Key plus an underscore,
        /// matched ignoring case, e.g. VEN_Acme with key VEN gives Acme. The returned text keeps
        /// its original case. The result is empty when nothing matches or when the array is null or
        /// empty.
        /// </summary>
        public string GetValueStr(string[] spSource, string Key)
        {
            string ret = "";
            Key = Key.ToTrimLower() + "_";
            if (spSource == null || spSource.Length == 0) return ret;
            for (int i = 0; i < spSource.Length; i++)
            {
                string x_data = spSource[i];
                if (x_data.Left(Key.Length).ToTrimLower() == Key) // PIRD_
                {
                    ret = x_data.Substring(Key.Length);
                    break;
                }
            }
            return ret;
        }

        /// <summary>
        /// Takes the last backslash-separated segment and keeps the part before its first &amp;; a
        /// string with neither separator is returned whole.
        /// </summary>
        public string parseSerialFromDeviceID(string deviceId)
        {
            string[] splitDeviceID = deviceId.Split('\\');
            string[] splitSerial = splitDeviceID[splitDeviceID.Length - 1].Split('&');
            string serial = splitSerial[0];

            return serial;
        }
        /// <summary>
        /// Returns the text between the first two double quotes, so Win32_LogicalDisk.DeviceID="E:"
        /// gives E:. With fewer than two quotes, Substring receives a negative length and throws.
        /// </summary>
        public string getValueInQuotes(string inValue)
        {
            string retValue = "";
            int firstQuotePosition = 0;
            int finalQuotePosition = 0;

            firstQuotePosition = inValue.IndexOf("\"");
            finalQuotePosition = inValue.IndexOf("\"", firstQuotePosition + 1);

            retValue = inValue.Substring(firstQuotePosition + 1, finalQuotePosition - firstQuotePosition - 1);

            return retValue;
        }

        /// <summary>
        /// Maps a physical drive id such as \\.\PHYSICALDRIVE1 to its mounted root. The text after
        /// DRIVE (here 1) is compared with the disk number in each Win32_LogicalDiskToPartition
        /// antecedent. The matching dependent's drive letter is returned with a trailing backslash.
        /// The loop does not stop at a match, so with several partitions the last one wins.
        /// </summary>
        public string GetUSBDriverLetter(string PSYLET)
        {
            string retValue = "";
            // Adding 5 skips the five letters of DRIVE, leaving just the drive number.
            string DeviceName = PSYLET.Substring(PSYLET.indexOfEx("DRIVE") + 5); //"0";

            string WmI_SE = "Win32_LogicalDiskToPartition";
            string WmI_SEL = "Antecedent,Dependent";

            int opt_TIMEOUT = 10;
            string[] DEVICENAMES;

            ObjectQuery Query = new ObjectQuery("SELECT " + WmI_SEL + " FROM " + WmI_SE);
            ManagementObjectSearcher SearchProcedure = new ManagementObjectSearcher(Query);
            SearchProcedure.Options.ReturnImmediately = true;
            SearchProcedure.Options.Timeout = new TimeSpan(0, 0, opt_TIMEOUT);
            ManagementObjectCollection records = SearchProcedure.Get();
            try {
                int i = 0;
                foreach (ManagementObject record in records)
                {
                    string instanceCaption = "";
                    string instanceDisplayString = "";

                    bool isExist = false;

                    PropertyDataCollection.PropertyDataEnumerator it = record.Properties.GetEnumerator();
                    while (it.MoveNext())
                    {
                        if (it.Current.Name.ToTrimLower() == "caption")
                        {
                            isExist = true;
                            break;
                        }
                    }

                    if (isExist)
                    {
                        try
                        {
                            instanceCaption = (string)record["Caption"];
                        }
                        catch { }
                    }
                    if (instanceCaption == null || instanceCaption == "") instanceCaption = "INSTANCE " + (i + 1).ToString();

                    instanceDisplayString = instanceCaption;
                    if (instanceDisplayString.indexOfEx("]") >= 0)
                        instanceDisplayString = instanceDisplayString.Substring(instanceDisplayString.indexOfEx("]") + 1);

                    string SourceDevice = "";               // IDE\CIWPX-V30ZH-1...\4\1*
                    if (record.Properties["Antecedent"].Value != null)
                        SourceDevice = (string)record.Properties["Antecedent"].Value;

                    string DriverLetter = "";             // C: D: ..
                    if (record.Properties["Dependent"].Value != null)
                        DriverLetter = (string)record.Properties["Dependent"].Value;

                    // Lets do some parsing
                    string returnValue = getValueInQuotes(DriverLetter);

                    DEVICENAMES = getValueInQuotes(SourceDevice).Split(',');
                    // Example: the antecedent's quoted text Disk #1, Partition #0 splits at the
                    // comma into Disk #1, and removing the six characters of "Disk #" leaves 1.
                    string comp1 = DEVICENAMES[0].Remove(0, 6).Trim();

                    if (comp1.ToTrimLower() == DeviceName.ToTrimLower())	// disk과 PSYLET의 대쉬 두개이상에러 생김... 단일비교로 수정 하였음  PSYLET
                    {
                        retValue = returnValue.AddRight("\\");
                    }

                    i++;
                }
            }
            catch
            {
            } // usb가 설치되어 있는것 같지 않습니다. 
            // Any exception in the loop, such as a record without quotes, ends the scan. The
            // letter found so far, or an empty string, is returned.
            return retValue;
        }

        /// <summary>
        /// GetUSBControllerInfo
        /// </summary>
        /// <param name="PnpDeviceID"></param>
        /// <returns></returns>
        public string GetUSBControllerInfo(string PnpDeviceID)
        {
            // Finds the USB controller association whose dependent contains the given PNP device
            // id, with backslashes removed from both before comparing because WMI object paths
            // double them. It returns that record's antecedent path, or an empty string when
            // nothing matches.
            string WmI_SE = "Win32_USBControllerDevice";
            string WmI_SEL = "Antecedent,Dependent";
            int opt_TIMEOUT = 10;

            string PnpDeviceIDString = "\\\\devhost.example\\root\\cimv2:Win32_PnPEntity.DeviceID=";
            PnpDeviceIDString += "\"" + PnpDeviceID + "\"";

            ObjectQuery Query = new ObjectQuery("SELECT " + WmI_SEL + " FROM " + WmI_SE);
            ManagementObjectSearcher SearchProcedure = new ManagementObjectSearcher(Query);
            SearchProcedure.Options.ReturnImmediately = true;
            SearchProcedure.Options.Timeout = new TimeSpan(0, 0, opt_TIMEOUT);
            ManagementObjectCollection records = SearchProcedure.Get();
            int i = 0;
            foreach (ManagementObject record in records)
            {
                string instanceCaption = "";
                string instanceDisplayString = "";

                bool isExist = false;

                PropertyDataCollection.PropertyDataEnumerator it = record.Properties.GetEnumerator();
                while (it.MoveNext())
                {
                    if (it.Current.Name.ToTrimLower() == "caption")
                    {
                        isExist = true;
                        break;
                    }
                }

                if (isExist)
                {
                    try
                    {
                        instanceCaption = (string)record["Caption"];
                    }
                    catch { }
                }
                if (instanceCaption == null || instanceCaption == "") instanceCaption = "INSTANCE " + (i + 1).ToString();

                instanceDisplayString = instanceCaption;
                if (instanceDisplayString.indexOfEx("]") >= 0)
                    instanceDisplayString = instanceDisplayString.Substring(instanceDisplayString.indexOfEx("]") + 1);


                string Antecedent = "";
                if (record.Properties["Antecedent"].Value != null)
                    Antecedent = (string)record.Properties["Antecedent"].Value;
                string Dependent = "";
                if (record.Properties["Dependent"].Value != null)
                    Dependent = (string)record.Properties["Dependent"].Value;

                if (Dependent.Replace("\\", "").indexOfEx(PnpDeviceID.Replace("\\", "")) >= 0)
                {
                    return Antecedent;
                }

                i++;
            }
            return "";
        }


        #endregion
        #endregion

        ///************************
        /// Key : System.String.MakeSerial(Key[10],8) <<-- key.Substring(0,2)만 key의 일부로 비교..
        /// 입력시 3344-55xx-xxxx-xxxx 처럼 -필터 문자가 삽입되었을경우 문제발생..(FilterIdent)
        /// ************************
        public bool CheckSerial(System.Collections.Specialized.NameValueCollection SerailTables, int MachineKeyLen, string comName, string serialNo)
        {
            // Accepts only 19-character input, four groups of four with dashes. The dashes are
            // removed and letters upper-cased, and the first MachineKeyLen characters go to
            // MakeSerial. The whole result must equal the cleaned input. With MachineKeyLen 8,
            // eight key characters plus eight hex check characters make the 16 compared.
            bool retValue = false;
            if (serialNo.Length != 19) return retValue;

            string serialNo2 = serialNo.Replace("-", "").ToUpper();

            // 시리얼 마지막 4자리는 빼고 확인..
            // 시리얼 -제거
            string Serial = MakeSerial(SerailTables, MachineKeyLen, serialNo2.Left(MachineKeyLen), false);
            if (serialNo2 == Serial)
                retValue = true;

            return retValue;
        }

        public string MakeSerial(System.Collections.Specialized.NameValueCollection SerailTables, int MachineKeyLen, string MachineKey, bool insertMinus = false)
        {
            // Appends four check bytes as eight hex digits to MachineKey and upper-cases the
            // result. Only the first eight characters are read, so a key shorter than eight that
            // still meets MachineKeyLen makes Substring throw.
            string retValue = "";
            if (MachineKey.Length < MachineKeyLen) return retValue;

            // Each of the sixteen table entries has RemoveLeft applied with 0x, then is parsed as
            // hexadecimal.
            int k11 = int.Parse(SerailTables.Get("K11").RemoveLeft("0x"), System.Globalization.NumberStyles.AllowHexSpecifier);int k12 = int.Parse(SerailTables.Get("K12").RemoveLeft("0x"), System.Globalization.NumberStyles.AllowHexSpecifier);int k13 = int.Parse(SerailTables.Get("K13").RemoveLeft("0x"), System.Globalization.NumberStyles.AllowHexSpecifier);
            int k14 = int.Parse(SerailTables.Get("K14").RemoveLeft("0x"), System.Globalization.NumberStyles.AllowHexSpecifier);int k21 = int.Parse(SerailTables.Get("K21").RemoveLeft("0x"), System.Globalization.NumberStyles.AllowHexSpecifier);int k22 = int.Parse(SerailTables.Get("K22").RemoveLeft("0x"), System.Globalization.NumberStyles.AllowHexSpecifier);
            int k23 = int.Parse(SerailTables.Get("K23").RemoveLeft("0x"), System.Globalization.NumberStyles.AllowHexSpecifier);int k24 = int.Parse(SerailTables.Get("K24").RemoveLeft("0x"), System.Globalization.NumberStyles.AllowHexSpecifier);int k31 = int.Parse(SerailTables.Get("K31").RemoveLeft("0x"), System.Globalization.NumberStyles.AllowHexSpecifier);
            int k32 = int.Parse(SerailTables.Get("K32").RemoveLeft("0x"), System.Globalization.NumberStyles.AllowHexSpecifier);int k33 = int.Parse(SerailTables.Get("K33").RemoveLeft("0x"), System.Globalization.NumberStyles.AllowHexSpecifier);int k34 = int.Parse(SerailTables.Get("K34").RemoveLeft("0x"), System.Globalization.NumberStyles.AllowHexSpecifier);
            int k41 = int.Parse(SerailTables.Get("K41").RemoveLeft("0x"), System.Globalization.NumberStyles.AllowHexSpecifier);int k42 = int.Parse(SerailTables.Get("K42").RemoveLeft("0x"), System.Globalization.NumberStyles.AllowHexSpecifier);int k43 = int.Parse(SerailTables.Get("K43").RemoveLeft("0x"), System.Globalization.NumberStyles.AllowHexSpecifier);
            int k44 = int.Parse(SerailTables.Get("K44").RemoveLeft("0x"), System.Globalization.NumberStyles.AllowHexSpecifier);

            int a1 = System.Text.Encoding.ASCII.GetBytes(MachineKey.Substring(0, 1))[0];
            int a2 = System.Text.Encoding.ASCII.GetBytes(MachineKey.Substring(1, 1))[0];
            int a3 = System.Text.Encoding.ASCII.GetBytes(MachineKey.Substring(2, 1))[0];
            int a4 = System.Text.Encoding.ASCII.GetBytes(MachineKey.Substring(3, 1))[0];
            int a5 = System.Text.Encoding.ASCII.GetBytes(MachineKey.Substring(4, 1))[0];
            int a6 = System.Text.Encoding.ASCII.GetBytes(MachineKey.Substring(5, 1))[0];
            int a7 = System.Text.Encoding.ASCII.GetBytes(MachineKey.Substring(6, 1))[0];
            int a8 = System.Text.Encoding.ASCII.GetBytes(MachineKey.Substring(7, 1))[0];

            // Each check byte adds up four character codes, each XORed with a table value, then
            // adds 1 and keeps the low 8 bits. Example: a sum of 0x1FE plus 1 is 0x1FF, which
            // masks to 0xFF.
            int sp1 = (((((a1 ^ k11) + (a3 ^ k12)) + (a5 ^ k13)) + (a7 ^ k14)) + 1) & 0xff;
            int sp2 = (((((a2 ^ k21) + (a4 ^ k22)) + (a6 ^ k23)) + (a8 ^ k24)) + 1) & 0xff;
            int sp3 = (((((a1 ^ k31) + (a2 ^ k32)) + (a3 ^ k33)) + (a4 ^ k34)) + 1) & 0xff;
            int sp4 = (((((a5 ^ k41) + (a6 ^ k42)) + (a7 ^ k43)) + (a8 ^ k44)) + 1) & 0xff;

            // Each byte is written as lower-case hex and passed through ToZeroString(2), so 0x0A
            // becomes 0a before the final upper-casing.
            retValue = MachineKey + ((byte)sp1).ToString("x").ToZeroString(2) + ((byte)sp2).ToString("x").ToZeroString(2) + ((byte)sp3).ToString("x").ToZeroString(2) + ((byte)sp4).ToString("x").ToZeroString(2);

            if (insertMinus)
            {
                // The dashed form splits the 16 characters into 4-4-4-4, the 19-character shape
                // CheckSerial expects.
                retValue = retValue.Substring(0, 4) + "-" + retValue.Substring(4, 4) + "-" + retValue.Substring(8, 4) + "-" + retValue.Substring(12, 4);
            }

            return retValue.ToUpper();
        }
    }
}
