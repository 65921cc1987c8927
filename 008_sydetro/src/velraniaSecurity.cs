using sydetro.Type;
using System;
using System.IO;

namespace sydetro
{
    public static class velraniaSecurity
    {
        public static LicenseBaseData Data = new LicenseBaseData();
        public static Security.Cryptography Cryptography = new Security.Cryptography();
        public static Security.License License = new Security.License();

        /// <summary>
        /// 보안모듈 프로그램 정보 설정
        /// </summary>
        public static void SetProgram(sydetro.Type.ProgramInfo _PGMINFO, sydetro.Type.LicenseBaseData m_Data)
        {
            velrania.PGMINFO = _PGMINFO;
            License.SetProduct(velrania.PGMINFO.AppName, velrania.PGMINFO.ProgramID, velrania.PGMINFO.AppName, velrania.PGMINFO.AppDataPath);

            if (License.ProductID == "")
            {
                License.ProductID = velrania.PGMINFO.AppID;
                License.ProductGRID = velrania.PGMINFO.ProgramID;
                License.AppName = velrania.PGMINFO.AppName;
                License.LicensePath = velrania.PGMINFO.AppDataPath;
                License.CompanyName = velrania.PGMINFO.CompanyID;
            }

            if (m_Data != null)
            {
                Data = m_Data;
            }
            else
            {
                string localFile = velrania.Module.AppPath() + "velraniaSecurity.data";
                if (velrania.File.FileExist(localFile, true))
                {
                    ReadXMLResult readResult = velrania.Xml.ReadXML(localFile, typeof(sydetro.Type.LicenseBaseData));
                    if (readResult.isSuccess)
                    {
                        try
                        {
                            Data = (sydetro.Type.LicenseBaseData)readResult.result;
                        }
                        catch { }
                    }
                }
            }

            License.Init();
        }
        /// <summary>
        /// 개발모드에서 솔루션 읽기
        /// </summary>
        public static bool HaveProgramInfo()
        {
            bool ToReturn = false;

            //local
            string localDir = Type.Var.PathInfos;
            velrania.File.CreateDirectory(localDir);

            // 현재 DM 프로그램에 사용
            string SavePath = @"C:\FenbeMex\DevData\Products\";
            velrania.File.CreateDirectory(SavePath);
            ToReturn = velrania.File.FileExist(SavePath + velrania.PGMINFO.ProgramID + ".xml", true);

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
                velrania.File.CreateDirectory(localDir);

                string Root = "";
                try
                {
                    Root = "";
                    System.Diagnostics.StackTrace st = new System.Diagnostics.StackTrace(true);
                    System.Diagnostics.StackFrame sf = st.GetFrame(1);
                    Root = velrania.File.GetFilePath(sf.GetFileName());
                    Root = velrania.File.RemoveLastFilePath(Root);
                }
                catch { }

                velrania.PGMINFO.SolutionSourceRoot = Root;

                // SolutionSourceRoot 가 지정되지 않을 경우 database 는 저장하지 않음.
                if ((velrania.PGMINFO.SolutionSourceRoot ?? "").ToTrim() == "") return;

                string DriveSame = velrania.PGMINFO.SolutionSourceRoot.Substring(0, velrania.PGMINFO.SolutionSourceRoot.IndexOf(":"));

                //개발툴에서는 Admin 에서 바로 사용
                string AdminToolDir = DriveSame + @":\VssCache\FenbeMex\SingleSystem\LicenseAdmin\Data\";
                velrania.File.CreateDirectory(AdminToolDir);
                velrania.Xml.SaveXML(AdminToolDir + velrania.PGMINFO.ProgramID + "_PGM.xml", velrania.PGMINFO);
                velrania.Xml.SaveXML(AdminToolDir + velrania.PGMINFO.ProgramID + "_LIC.xml", Data);


                //개발툴에서는 ClientTool 에서도 사용
                string ClientToolDir = DriveSame + @":\VssCache\FenbeMex\SingleSystem\LicenseClient\Data\";
                velrania.File.CreateDirectory(ClientToolDir);
                velrania.File.CopyFile(AdminToolDir + velrania.PGMINFO.ProgramID + "_PGM.xml", ClientToolDir + velrania.PGMINFO.ProgramID + "_PGM.xml", true);
                velrania.File.CopyFile(AdminToolDir + velrania.PGMINFO.ProgramID + "_LIC.xml", ClientToolDir + velrania.PGMINFO.ProgramID + "_LIC.xml", true);


                //PGM@ProgramID@AppID.xml
                velrania.File.CopyFile(AdminToolDir + velrania.PGMINFO.ProgramID + "_PGM.xml", localDir + velrania.PGMINFO.ProgramID + "@PGM@" + velrania.PGMINFO.AppID + ".xml", true);

                //LIC 파일 저장
                velrania.File.CopyFile(AdminToolDir + velrania.PGMINFO.ProgramID + "_LIC.xml", localDir + velrania.PGMINFO.ProgramID + "@LIC.xml", true);


                //Table 파일 저장
                if (velrania.PGMINFO.UsingTables != null) velrania.File.SaveText(localDir + velrania.PGMINFO.ProgramID + "@TABLE.xml", velrania.PGMINFO.UsingTables);


                //현재 DM 프로그램에 사용
                string SavePath = @"C:\FenbeMex\DevData\Products\";
                velrania.File.CreateDirectory(SavePath);
                velrania.File.SaveText(SavePath + velrania.PGMINFO.ProgramID + ".xml", velrania.PGMINFO.CompanyID + "\r\n" + velrania.PGMINFO.CompanyName + "\r\n" + velrania.PGMINFO.SiteKey);



                //모든 프로젝트 정의문자열 목록
                velrania.Xml.SaveXML(localDir + velrania.PGMINFO.ProgramID + "@PROJECTDEFINE.xml", DefineType, false, "|@|");

            }
            catch
            {
                // 문제없음. 무시
                // 개발환경이 아닐 경우는 작동되지 않음.
            }
        }





        public static void SetProgram(string APPID, sydetro.Type.LicenseBaseData m_Data)
        {
            velrania.PGMINFO = new Type.ProgramInfo();
            velrania.PGMINFO.AppID = APPID;//기존모듈 호환용
            Data = m_Data;//기존모듈 호환용
            License.Init();//기존모듈 호환용
        }
    }
}
