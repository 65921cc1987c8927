using System;
using System.Diagnostics;
using System.IO;
using System.Security.Principal;
using sydetro.Type;

namespace sydetro.Base.Functions
{
    /// <summary>
    /// 컴퓨터(OS, 경로, 사용자) 정보
    /// </summary>
    public class ComputerInfo : CBase
    {
        public ComputerInfo() { }
        public ComputerInfo(CRoot pClass) : base(pClass) { }

        public string GetComputerName()
        {
            return Environment.MachineName;
        }

        public string GetWindowUserName()
        {
            return Environment.UserName;
        }

        /// <summary>
        /// 사용자별 파일이름 (path + 윈도우사용자_파일이름)
        /// </summary>
        public string GetWindowUserFileName(string path, string fileName)
        {
            return path.AddRight("\\") + GetWindowUserName() + "_" + fileName;
        }

        /// <summary>
        /// 로컬 임시 폴더 (끝에 \ 포함)
        /// </summary>
        public string GetLocalTempDir()
        {
            return Path.GetTempPath().AddRight("\\");
        }

        /// <summary>
        /// velrania 공용 데이터 폴더 (끝에 \ 포함)
        /// </summary>
        public string GetVELRANIAPath()
        {
            string path = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData).AddRight("\\") + "VELRANIA\\";
            // The folder is created on first use, so callers can write into it straight away.
            if (!Directory.Exists(path)) Directory.CreateDirectory(path);
            return path;
        }

        /// <summary>
        /// iasm 컴포넌트 폴더 (끝에 \ 포함)
        /// </summary>
        public string GetIASMPath()
        {
            string path = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData).AddRight("\\") + "IASM\\";
            if (!Directory.Exists(path)) Directory.CreateDirectory(path);
            return path;
        }

        public string GetWindowSystemPath()
        {
            return Environment.GetFolderPath(Environment.SpecialFolder.System).AddRight("\\");
        }

        public string GetSysWow64()
        {
            return Environment.GetFolderPath(Environment.SpecialFolder.SystemX86).AddRight("\\");
        }

        public string GetProgramFilesPath()
        {
            return Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles).AddRight("\\");
        }

        public string GetProgramFilesX86Path()
        {
            return Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86).AddRight("\\");
        }

        /// <summary>
        /// 여유공간이 가장 큰 고정 드라이브
        /// </summary>
        public DriveInfoResult GetMaxSpaceDrive()
        {
            DriveInfoResult result = new DriveInfoResult();
            foreach (DriveInfoData drive in iasm.File.GetDrives(true))
            {
                // The first drive is taken, then replaced only by strictly more free space, so on
                // a tie the earlier drive wins. With no drives, Drive stays null and isSuccess is
                // false.
                if (result.Drive == null || drive.TotalFreeSpace > result.Drive.TotalFreeSpace) result.Drive = drive;
            }
            result.isSuccess = result.Drive != null;
            return result;
        }

        /// <summary>
        /// 현재 프로그램의 메모리 사용량(byte)
        /// </summary>
        public long GetUsageAppMemery()
        {
            using (System.Diagnostics.Process proc = System.Diagnostics.Process.GetCurrentProcess())
            {
                // This is private bytes, not the working set. The using block releases the Process
                // handle.
                return proc.PrivateMemorySize64;
            }
        }

        /// <summary>
        /// PC 부팅 시간
        /// </summary>
        public DateTime PCBootTime()
        {
            // Masking with Int32.MaxValue clears the sign bit, so the span is never negative, but
            // it covers at most about 24.9 days and then restarts from zero.
            return DateTime.Now - TimeSpan.FromMilliseconds(Environment.TickCount & Int32.MaxValue);
        }

        /// <summary>
        /// Internet Explorer 주 버전 (없으면 "0")
        /// </summary>
        public string GetIEMainVersion()
        {
            // svcVersion is tried first, and Version only when it is absent.
            object v = Microsoft.Win32.Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Internet Explorer", "svcVersion", null)
                ?? Microsoft.Win32.Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Internet Explorer", "Version", null);
            if (v == null) return "0";
            // Only the part before the first dot is kept, so "11.0.19041" gives "11".
            return v.ToString().Split('.')[0];
        }

        public bool IsAdministrator()
        {
            using (WindowsIdentity identity = WindowsIdentity.GetCurrent())
            {
                return new WindowsPrincipal(identity).IsInRole(WindowsBuiltInRole.Administrator);
            }
        }

        public bool Is64BitProcess()
        {
            return Environment.Is64BitProcess;
        }

        public bool is64BitOs()
        {
            return Environment.Is64BitOperatingSystem;
        }

        public bool isUnderVista()
        {
            return Environment.OSVersion.Version.Major < 6;
        }

        public bool isOverVista()
        {
            return Environment.OSVersion.Version.Major >= 6;
        }

        /// <summary>
        /// Windows 8 이상
        /// </summary>
        public bool isWin8()
        {
            System.Version v = Environment.OSVersion.Version;
            // Windows 8 reports 6.2, so 6.2, 6.3 and any major version above 6, such as 10, all
            // count.
            return v.Major > 6 || (v.Major == 6 && v.Minor >= 2);
        }
    }
}
