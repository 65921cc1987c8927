/*
 * Holds program-wide security state in three static members: the LicenseBaseData that Cryptography
 * reads its key parameters from, one shared Cryptography and one shared License. SetProgram must
 * run before anything is encrypted or a license is checked. It stores the ProgramInfo in
 * iasm.PGMINFO, registers the product with License, and fills the License identity fields if
 * SetProduct left ProductID empty. It then picks Data from the argument or a local XML file and
 * only then calls License.Init. HaveProgramInfo and SaveProgramInfo check and write program and
 * license XML under fixed development folders.
 */
using sydetro.Type;
using System;
using System.IO;

namespace sydetro
{
    public static class iasmSecurity
    {
        /// <summary>
        /// Replaced by SetProgram; Cryptography copies its fields on every call, so replacing it
        /// changes the keys used by later encryption and decryption.
        /// </summary>
        public static LicenseBaseData Data = new LicenseBaseData();
        public static Security.Cryptography Cryptography = new Security.Cryptography();
        public static Security.License License = new Security.License();

        /// <summary>
        /// 보안모듈 프로그램 정보 설정
        /// </summary>
        public static void SetProgram(sydetro.Type.ProgramInfo _PGMINFO, sydetro.Type.LicenseBaseData m_Data)
        {
            iasm.PGMINFO = _PGMINFO;
            License.SetProduct(iasm.PGMINFO.AppName, iasm.PGMINFO.ProgramID, iasm.PGMINFO.AppName, iasm.PGMINFO.AppDataPath);

            // Fallback for when SetProduct leaves ProductID empty: the five License fields are
            // copied straight from PGMINFO, with AppID as the product identifier.
            if (License.ProductID == "")
            {
                License.ProductID = iasm.PGMINFO.AppID;
                License.ProductGRID = iasm.PGMINFO.ProgramID;
                License.AppName = iasm.PGMINFO.AppName;
                License.LicensePath = iasm.PGMINFO.AppDataPath;
                License.CompanyName = iasm.PGMINFO.CompanyID;
            }

            // A non-null argument wins over the local file. With null and no readable file, Data
            // keeps its previous value, which is a default LicenseBaseData at first.
            if (m_Data != null)
            {
                Data = m_Data;
            }
            else
            {
                string localFile = iasm.Module.AppPath() + "velraniaSecurity.data";
                if (iasm.File.FileExist(localFile, true))
                {
                    ReadXMLResult readResult = iasm.Xml.ReadXML(localFile, typeof(sydetro.Type.LicenseBaseData));
                    if (readResult.isSuccess)
                    {
                        try
                        {
                            // A failed cast is swallowed and Data stays as it was.
                            Data = (sydetro.Type.LicenseBaseData)readResult.result;
                        }
                        catch { }
                    }
                }
            }

            // Runs last, so Init sees both the registered product and the final Data.
            License.Init();
        }
        /// <summary>
        /// 개발모드에서 솔루션 읽기
        /// </summary>
        public static bool HaveProgramInfo()
        {
            // Creates both folders as a side effect, then reports whether the ProgramID.xml file
            // that SaveProgramInfo writes at the end exists in the fixed products folder.
            bool ToReturn = false;

            //local
            string localDir = Type.Var.PathInfos;
            iasm.File.CreateDirectory(localDir);

            // 현재 DM 프로그램에 사용
            string SavePath = @"C:\FenbeMex\DevData\Products\";
            iasm.File.CreateDirectory(SavePath);
            ToReturn = iasm.File.FileExist(SavePath + iasm.PGMINFO.ProgramID + ".xml", true);

            return ToReturn;
        }
        /// <summary>
        /// 개발모드에서 솔루션 데이터 저장
        /// </summary>
        public static void SaveProgramInfo(System.Type DefineType)
        {
            try
            {
                //local
                string localDir = Type.Var.PathInfos;
                iasm.File.CreateDirectory(localDir);

                string Root = "";
                try
                {
                    Root = "";
                    // Frame 1 is the caller of SaveProgramInfo, and Root becomes a parent of that
                    // caller's source file path. If the lookup throws, Root stays empty and the
                    // method returns early below.
                    System.Diagnostics.StackTrace st = new System.Diagnostics.StackTrace(true);
                    System.Diagnostics.StackFrame sf = st.GetFrame(1);
                    Root = iasm.File.GetFilePath(sf.GetFileName());
                    Root = iasm.File.RemoveLastFilePath(Root);
                }
                catch { }

                iasm.PGMINFO.SolutionSourceRoot = Root;

                // SolutionSourceRoot 가 지정되지 않을 경우 database 는 저장하지 않음.
                if ((iasm.PGMINFO.SolutionSourceRoot ?? "").ToTrim() == "") return;

                // Takes the drive letter before the first colon, so Root "D:\Src\App" gives "D". A
                // Root without a colon makes Substring throw, and the outer catch ends the method
                // quietly.
                string DriveSame = iasm.PGMINFO.SolutionSourceRoot.Substring(0, iasm.PGMINFO.SolutionSourceRoot.IndexOf(":"));

                //개발툴에서는 Admin 에서 바로 사용
                string AdminToolDir = DriveSame + @":\VssCache\FenbeMex\SingleSystem\LicenseAdmin\Data\";
                iasm.File.CreateDirectory(AdminToolDir);
                iasm.Xml.SaveXML(AdminToolDir + iasm.PGMINFO.ProgramID + "_PGM.xml", iasm.PGMINFO);
                iasm.Xml.SaveXML(AdminToolDir + iasm.PGMINFO.ProgramID + "_LIC.xml", Data);


                //개발툴에서는 ClientTool 에서도 사용
                string ClientToolDir = DriveSame + @":\VssCache\FenbeMex\SingleSystem\LicenseClient\Data\";
                iasm.File.CreateDirectory(ClientToolDir);
                iasm.File.CopyFile(AdminToolDir + iasm.PGMINFO.ProgramID + "_PGM.xml", ClientToolDir + iasm.PGMINFO.ProgramID + "_PGM.xml", true);
                iasm.File.CopyFile(AdminToolDir + iasm.PGMINFO.ProgramID + "_LIC.xml", ClientToolDir + iasm.PGMINFO.ProgramID + "_LIC.xml", true);


                //PGM@ProgramID@AppID.xml
                iasm.File.CopyFile(AdminToolDir + iasm.PGMINFO.ProgramID + "_PGM.xml", localDir + iasm.PGMINFO.ProgramID + "@PGM@" + iasm.PGMINFO.AppID + ".xml", true);

                //LIC 파일 저장
                iasm.File.CopyFile(AdminToolDir + iasm.PGMINFO.ProgramID + "_LIC.xml", localDir + iasm.PGMINFO.ProgramID + "@LIC.xml", true);


                //Table 파일 저장
                if (iasm.PGMINFO.UsingTables != null) iasm.File.SaveText(localDir + iasm.PGMINFO.ProgramID + "@TABLE.xml", iasm.PGMINFO.UsingTables);


                //현재 DM 프로그램에 사용
                string SavePath = @"C:\FenbeMex\DevData\Products\";
                iasm.File.CreateDirectory(SavePath);
                // Writes three lines, CompanyID, CompanyName and SiteKey, to the file whose
                // presence HaveProgramInfo checks.
                iasm.File.SaveText(SavePath + iasm.PGMINFO.ProgramID + ".xml", iasm.PGMINFO.CompanyID + "\r\n" + iasm.PGMINFO.CompanyName + "\r\n" + iasm.PGMINFO.SiteKey);



                //모든 프로젝트 정의문자열 목록
                iasm.Xml.SaveXML(localDir + iasm.PGMINFO.ProgramID + "@PROJECTDEFINE.xml", DefineType, false, "|@|");

            }
            catch
            {
                // 문제없음. 무시
                // 개발환경이 아닐 경우는 작동되지 않음.
            }
        }





        /// <summary>
        /// Replaces PGMINFO with a fresh ProgramInfo that carries only AppID, and skips SetProduct.
        /// Data is assigned as given, null included, whereas the other overload keeps the current
        /// Data for null.
        /// </summary>
        public static void SetProgram(string APPID, sydetro.Type.LicenseBaseData m_Data)
        {
            iasm.PGMINFO = new Type.ProgramInfo();
            iasm.PGMINFO.AppID = APPID;//기존모듈 호환용
            Data = m_Data;//기존모듈 호환용
            License.Init();//기존모듈 호환용
        }
    }
}
