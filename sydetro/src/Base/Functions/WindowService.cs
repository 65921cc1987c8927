/*
 * Manages Windows services: it installs or uninstalls a service assembly by launching the
 * runtime's InstallUtil.exe, then checks the service list until the change appears or timeLimit
 * seconds pass. It starts and stops services through ServiceController and reports a service's
 * status. Progress and errors go to the optional Message callback, which may be null. Install and
 * uninstall decide success from GetInstalled, which asks the service control manager, not from
 * InstallUtil's exit.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.ServiceProcess;
using System.Windows.Forms.DataVisualization.Charting;
using AForge.Imaging;
using BitMiracle.LibTiff.Classic;
using System.Diagnostics;
using System.Drawing.Imaging;
using System.Runtime.Serialization.Formatters.Soap;

namespace sydetro.Base.Functions
{
	public class WindowService : CBase
	{
		public bool Serviceis40 = true;
		/// <summary>
		/// Seconds used both as the polling cap in install/uninstall and as the WaitForStatus
		/// timeout in start/stop.
		/// </summary>
		public int timeLimit = 20;
		public WindowService()
		{

		}

		public WindowService(CRoot pClass) : base(pClass)
		{

		}
		
		/// <summary>
		/// Scans every installed service and matches names case-insensitively, so "MySvc" and
		/// "mysvc" count as the same service.
		/// </summary>
		bool ServiceExists(string serviceName)
		{
			ServiceController[] services = ServiceController.GetServices();
			ServiceController service = services.FirstOrDefault(s => string.Equals(s.ServiceName, serviceName, StringComparison.OrdinalIgnoreCase));
			return service != null;
		}

		public bool GetInstalled(string ServiceID)
		{
			return ServiceExists(ServiceID);
		}

		public bool ServiceInstall(string ServiceID, string ServiceFile, Action<string> Message)
		{
				bool isinstall = false;
				// InstallUtil.exe is looked up in the running CLR's directory; if it is absent,
				// nothing is launched and false is returned.
				string msg = RuntimeEnvironment.GetRuntimeDirectory() + "InstallUtil.exe";
				if (!iasm.File.FileExist(msg, true))
				{
					if (Message != null) Message("서비스 관리기인 " + msg + "가 존재하지 않습니다");
					return isinstall;
				}
				string filepath = iasm.File.GetFilePath(ServiceFile);
				string filename = iasm.File.GetFileName(ServiceFile);

				// Deletes any install log named after ServiceID beside the service file before the
				// installer runs.
				iasm.File.DeleteFile(filepath + ServiceID + ".InstallLog");

				if (Message != null) Message("서비스 설치중입니다.");

				// The quotes keep a path with spaces as one argument; with no switch, InstallUtil
				// installs.
				ProcessStartInfo PIs = new ProcessStartInfo(msg, "  \"" + ServiceFile + "\"");
				PIs.UseShellExecute = true;
				PIs.WindowStyle = ProcessWindowStyle.Hidden;
				System.Diagnostics.Process proc = new System.Diagnostics.Process();
				proc.StartInfo = PIs;

				try
				{
					proc.Start();
				}
				catch (Exception ex)
				{
					// A failed launch is only reported; the polling below still runs, so the call
					// then takes about timeLimit seconds before returning false.
					if (Message != null) Message(ex.ToString());
				}

				DateTime StartDateTime = DateTime.Now;
				// Checks every 200 ms and stops early once the service appears; with timeLimit 20
				// that is at most about 100 checks.
				while (true)
				{
					TimeSpan ts = DateTime.Now.Subtract(StartDateTime);
					if (ts.TotalSeconds > timeLimit)
					{
						break;
					}

					bool exist = GetInstalled(ServiceID);
					if (exist)
					{
						break;
					}

					iasm.Process.Sleep(200d, true);
				}


				// The result comes from this final lookup, not from how the loop ended, so a
				// service that registers right at the timeout still counts as installed.
				if (GetInstalled(ServiceID))
				{
					if (Message != null) Message(ServiceID + " 서비스를 설치하였습니다.");
					isinstall = true;
				}
				else
				{
					if (Message != null) Message(ServiceID + " 서비스가 설치되지 않았습니다.");

					iasm.File.DeleteFile(filepath + ServiceID + ".InstallLog");
					isinstall = false;
				}

				return isinstall;
		}

		public bool ServiceUnInstall(string ServiceID, string ServiceFile, Action<string> Message)
		{
				bool isunsinstall = false;
				string msg = RuntimeEnvironment.GetRuntimeDirectory() + "InstallUtil.exe";
				if (!iasm.File.FileExist(msg, true))
				{
					if (Message != null) Message("서비스 관리기인 " + msg + "가 존재하지 않습니다");
					return isunsinstall;
				}
				string filepath = iasm.File.GetFilePath(ServiceFile);
				string filename = iasm.File.GetFileName(ServiceFile);

				iasm.File.DeleteFile(filepath + ServiceID + ".InstallLog");

				if (Message != null) Message("서비스 언인스톨중입니다.");

				// The /u switch makes InstallUtil uninstall the assembly.
				ProcessStartInfo PIs = new ProcessStartInfo(msg, " /u \"" + ServiceFile + "\"");
				PIs.UseShellExecute = true;
				PIs.WindowStyle = ProcessWindowStyle.Hidden;

				System.Diagnostics.Process proc = new System.Diagnostics.Process();
				proc.StartInfo = PIs;

				try
				{
					proc.Start();
				}
				catch (Exception ex)
				{
					if (Message != null) Message(ex.ToString());
				}

				DateTime StartDateTime = DateTime.Now;
				while (true)
				{
					TimeSpan ts = DateTime.Now.Subtract(StartDateTime);
					if (ts.TotalSeconds > timeLimit)
					{
						break;
					}

					bool exist = GetInstalled(ServiceID);
					// This mirrors the install loop: it ends as soon as the service is no longer
					// listed.
					if (exist == false)
					{
						break;
					}

					iasm.Process.Sleep(200d, true);
				}


				if (GetInstalled(ServiceID) == false)
				{
					if (Message != null) Message(ServiceID + " 서비스가 삭제되었습니다.");
					isunsinstall = true;
				}
				else
				{
					if (Message != null) Message(ServiceID + " 서비스가 삭제되지 않았습니다.");
					iasm.File.DeleteFile(filepath + ServiceID + ".InstallLog");
				}

				return isunsinstall;
		}

		public void ServiceStart(string ServiceID, Action<string> Message)
		{
			ServiceController service = new ServiceController(ServiceID);
			lock (service)
			{
				if (Message != null) Message("서비스를 시작하고 있습니다.");
				if (service != null)
				{
					// Exceptions from Start or WaitForStatus (unknown service, already running,
					// timeout) are caught, so the method returns normally either way.
					try
					{
						service.Start();
						service.WaitForStatus(ServiceControllerStatus.Running, new TimeSpan(0, 0, timeLimit));
					}
					catch
					{
					}
				}
			}
		}

		public void ServiceStop(string ServiceID, Action<string> Message)
		{
			ServiceController service = new ServiceController(ServiceID);
			lock (service)
			{
				if (Message != null) Message("서비스를 정지하고 있습니다.");
				if (service != null)
				{
					try
					{
						service.Stop();
						service.WaitForStatus(ServiceControllerStatus.Stopped, new TimeSpan(0, 0, timeLimit));
					}
					catch
					{
					}
				}
			}
		}

		public sydetro.Type.ServiceStatus GetServiceStatus(string ServiceID)
		{
			bool haveservice = GetInstalled(ServiceID);

			// Paused is the value returned when the status cannot be read.
			ServiceControllerStatus status = ServiceControllerStatus.Paused;
			
			ServiceController service = new ServiceController(ServiceID);
			try
			{
				// Reading Status queries the service control manager; it throws for an unknown
				// service, and then HaveService is set to false.
				status = service.Status;
			}
			catch{
				haveservice = false;
			}

			if (haveservice)	
			{
			
			}
			else
			{
			}

			sydetro.Type.ServiceStatus svcStatus = new sydetro.Type.ServiceStatus();
			svcStatus.HaveService = haveservice;
			svcStatus.Status = status;
			return svcStatus;
		}
	}
}
