/*
 * Handles version strings of dot- or comma-separated numbers and compares files to decide whether
 * a copy is needed. Version strings can be kept in text files, which VersionStringPlusFile reads,
 * bumps through VersionStringPlus and writes back. CheckNewVersion compares two strings part by
 * part, MakeMain cuts one down to its first three parts, and GetVersion reads the numeric version
 * from a file's version resource. The NeedUpgrade overloads gather an expected version, size and
 * modify time and all lead into the five-argument overload, which compares them with the file on
 * disk.
 */
using System;
using sydetro.Type;
using System.IO;
using Microsoft.VisualBasic;


namespace sydetro.Base.Functions
{

    public class Version : CBase
    {
        public Version() : base() { }
        public Version(CRoot pClass) : base(pClass) { }

        public string VersionStringPlusFile(string FileName)
        {
            string Result = "";
            string Ext = iasm.File.GetFileExtension(FileName).ToTrimLower();
            if (Ext == "txt")
            {
                if (iasm.File.FileExist(FileName) == true)
                {
                    string Vers = iasm.File.OpenText(FileName);
                    if (Vers == "") Vers = "1.0.0.1";
                    Result = VersionStringPlus(Vers);
                    iasm.File.SaveText(FileName, Result);
                }
                else
                {
                    Result = "1.0.0.1";
                    iasm.File.SaveText(FileName, Result);
                }
            }
            else
            {
                if (iasm.File.FileExist(FileName) == true)
                {
                    string ma = FileName + ".txt";
                    if (iasm.File.FileExist(ma) == true)
                    {
                        string Vers = iasm.File.OpenText(ma);
                        if (Vers == "") Vers = "1.0.0.1";
                        Result = VersionStringPlus(Vers);
                        iasm.File.SaveText(ma, Result);
                    }
                    else
                    {
                        Result = "1.0.0.1";
                        iasm.File.SaveText(ma, Result);
                    }
                }
                else
                {

                }
            }
            // Result is saved to disk and returned to the caller.
            return Result;
        }

        /// <summary>
        /// Keeps the first three parts and turns commas into dots: "1,2,3,4" gives "1.2.3". A
        /// string with fewer than three parts comes back with only its commas replaced, e.g. "1,2"
        /// gives "1.2".
        /// </summary>
        public string MakeMain(string VersionString)
        {
            string rVal = "";
            VersionString = VersionString.Replace(",", ".");
            string[] sSplit = VersionString.Split(".");
            if (sSplit.Length >= 3)
            {
                rVal = sSplit[0] + "." + sSplit[1] + "." + sSplit[2];
            }
            else
            {
                rVal = VersionString;
            }
            return rVal;
        }

        public string VersionStringPlus(string Versionstr) { return VersionStringPlus(Versionstr, 1); }
        public string VersionStringPlus(string Versionstr, int PlusVersion)
        {
            string rVal = Versionstr;
            if (Versionstr.ToTrimLower() == "") return "1.0.0.0";

            int SubIndex = rVal.LastIndexOfAny(new char[] { '.', ',' }) + 1;
            if (SubIndex != -1)
            {
                int Ver = 0;
                try
                {
                    // A last part that is not an int, including an empty one as in "1.2.", makes
                    // the whole result "".
                    Ver = System.Convert.ToInt32(rVal.Substring(SubIndex));
                }
                catch
                {
                    rVal = "";
                    return rVal;
                }
                Ver = Ver + PlusVersion;
                // The last part never drops below 1: "1.2.3" with PlusVersion -5 gives 3-5=-2,
                // which is clamped to "1.2.1".
                if (Ver < 1) Ver = 1;
                rVal = rVal.Substring(0, SubIndex) + Ver.ToString();
            }
            else if (SubIndex == -1)
            {
                rVal = "";
            }

            return rVal;
        }

        /// <summary>
        /// Returns true when any of the first four parts differ in either direction, so "2.0"
        /// against "1.9" and "1.9" against "2.0" both give true. Parts after the fourth are
        /// ignored, and parts are compared as numbers through ToInteger after commas become dots.
        /// </summary>
        public bool CheckNewVersion(string sourceVer, string compairVer)
        {
            sourceVer = sourceVer.Replace(",", ".");
            compairVer = compairVer.Replace(",", ".");

            string[] sVer = sourceVer.Split(".");
            string[] cVer = compairVer.Split(".");
            int iVer = sVer.Length;
            if (cVer.Length > iVer) iVer = cVer.Length;
            try
            {
                // If the part counts differ and the earlier parts match, indexing the shorter
                // array throws and the catch returns false: "1.2" against "1.2.3" reaches index 2
                // and gives false.
                if (iVer > 0 && sVer[0].ToInteger() != cVer[0].ToInteger()) return true;
                if (iVer > 1 && sVer[1].ToInteger() != cVer[1].ToInteger()) return true;
                if (iVer > 2 && sVer[2].ToInteger() != cVer[2].ToInteger()) return true;
                if (iVer > 3 && sVer[3].ToInteger() != cVer[3].ToInteger()) return true;
            }
            catch
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// The overloads differ only in where the expected values come from: a FileInfoStruct,
        /// another file read through GetFileInfo, or an explicit size and date with no version.
        /// </summary>
        public bool NeedUpgrade(FileInfoStruct finfo)
        {
            return NeedUpgrade(finfo.FilePath + finfo.FileName, finfo.FileVersion, finfo.FileSize, finfo.ModifyDate);
        }
        public bool NeedUpgrade(FileInfoStruct finfo, string compairfileName)
        {
            return NeedUpgrade(compairfileName, finfo.FileVersion, finfo.FileSize, finfo.ModifyDate);
        }
        public bool NeedUpgrade(string copyWantFile, string compairfileName)
        {
            FileInfoStruct finfo = iasm.File.GetFileInfo(copyWantFile);
            return NeedUpgrade(compairfileName, finfo.FileVersion, finfo.FileSize, finfo.ModifyDate);
        }
        public bool NeedUpgrade(string realFile, long FileSize, DateTime FileModifyDate)
        {
            // An empty expected version forces the size-and-date comparison in the overload below.
            return NeedUpgrade(realFile, "", FileSize, FileModifyDate);
        }
        public bool NeedUpgrade(string realFile, string FileVersion, long FileSize, DateTime FileModifyDate)
        {
            bool modi = false;

            // A file that is not on disk returns false.
            if(System.IO.File.Exists(realFile) == false) return modi;

            string CheckFileVersion = iasm.File.GetFileVersion(realFile);
            long CheckFileSize = iasm.File.GetFileSize(realFile);                  //파일 크기를 확인
            DateTime CheckFileModiTime = System.IO.File.GetLastWriteTime(realFile);

            FileVersion = FileVersion.Replace(",", ".");
            CheckFileVersion = CheckFileVersion.Replace(",", ".");

            string Extsss = realFile.ToLower().Trim();
            string FileNames = iasm.File.GetFileName(Extsss);
            string FileExtz = iasm.File.GetFileExtension(Extsss);

            bool IS_AX_InteropFile = false;
            // Extsss is the whole trimmed, lowercased path, so the interop tests look at its first
            // nine or seven characters and the resources test at its last thirteen, as in
            // "app.resources.dll".
            if (Extsss.Length >= 9)
            {
                if (FileExtz == "dll" && Extsss.Substring(0, 9).ToLower().Trim() == "axinterop") IS_AX_InteropFile = true;
                if (FileExtz == "dll" && Extsss.Substring(0, 7).ToLower().Trim() == "interop") IS_AX_InteropFile = true;
            }

            bool IS_ResoucesFile = false;
            if (Extsss.Length >= 13)
            {
                string theStr = Extsss.Substring(Extsss.Length - 13).ToLower().Trim();
                if (FileExtz == "dll" && theStr == "resources.dll") IS_ResoucesFile = true;
            }

            // DLLs matched above are judged by size alone; their version and date are not checked.
            if ((IS_AX_InteropFile | IS_ResoucesFile))
            {
                if (FileSize != CheckFileSize)
                {
                    modi = true;
                    return modi;
                }
            }
            else
            {
                // When both versions are known, a different version or a different size means an
                // upgrade; the modify time is not used.
                if (FileVersion != "" && CheckFileVersion != "")   //버전정보가 셋되어 있는경우
                {
                    if (FileVersion != CheckFileVersion)
                    {
                        modi = true;
                        return modi;
                    }
                    if (FileSize != CheckFileSize)
                    {
                        modi = true;
                        return modi;
                    }
                }
                else
                {
                    // Without a version on either side, size is checked first and then the modify
                    // time through isSameDate.
                    if (FileSize != CheckFileSize)
                    {
                        modi = true;
                        return modi;
                    }
                    if (iasm.Compair.isSameDate(FileModifyDate, CheckFileModiTime) == false)
                    {
                        modi = true;
                        return modi;
                    }
                }
            }


            return modi;
        }


        //파일의 버전값 확인
        public string GetVersion(string FileFullPath)
        {
            string rVal = "";
            // A missing file, or any error while reading its version, returns "".
            if (System.IO.File.Exists(FileFullPath) == false)
            {
                rVal = "";
                return rVal;
            }
            try
            {
                System.Diagnostics.FileVersionInfo versionInfo = System.Diagnostics.FileVersionInfo.GetVersionInfo(FileFullPath);
                rVal = versionInfo.ProductVersion;
                if (versionInfo.ProductVersion != "")
                {
                    rVal = versionInfo.FileMajorPart.ToString() + "." + versionInfo.FileMinorPart.ToString() + "." + versionInfo.FileBuildPart.ToString() + "." + versionInfo.FilePrivatePart.ToString();
                    rVal = rVal.Replace(" ", "").Replace(",", ".");
                }
            }
            catch
            {
                rVal = "";
            }

            return rVal;
        }

    }
}
