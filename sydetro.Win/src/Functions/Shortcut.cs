using System;
using System.IO;
using System.Windows.Forms;

namespace sydetro.Win.Functions
{
	/// <summary>
	/// Creates, checks and removes .lnk shortcut files; each folder-based method works on one
	/// folder, optionally a subfolder PDir inside it.
	/// </summary>
	public class ShortCut : sydetro.CBase
	{
		//Check the shortcut whether exist on the path of path with text of shortcutText
		public bool Exists(string DirectoryPath, string ShortcutText, string PDir = "")
		{
			//folder

			if (PDir != "")
				DirectoryPath = DirectoryPath.AddRight("\\") + PDir.AddRight("\\");
			
			DirectoryInfo dir = new DirectoryInfo(DirectoryPath);
			// Only the file name part of ShortcutText is kept, so any directory in it is dropped
			// and ".lnk" is appended, e.g. "a\\App" gives "<dir>\\App.lnk".
			FileInfo _link = new FileInfo(ShortcutText);

			//folder and link file
			String sFullPath = dir.FullName + @"\" + _link.Name + ".lnk";
			FileInfo oLinkFile = new FileInfo(sFullPath);
			return oLinkFile.Exists;
		}
		public bool Exists(Environment.SpecialFolder folder, string ShortcutText, string PDir = "")
		{
			return Exists(Environment.GetFolderPath(folder), ShortcutText, PDir);
		}

		public void Update(Environment.SpecialFolder folder, string TargetPathName, string ShortcutText, string Arguments, string Description, string HotKey, string IconLocation, string PDir = "") {
			Update(Environment.GetFolderPath(folder), TargetPathName, ShortcutText, Arguments, Description, HotKey, IconLocation, PDir);
		}

		//path is folder , pathname is target file , shortcutText is part of shortcut
		public void Update(string DirectoryPath, string TargetPathName, string ShortcutText, string Arguments, string Description, string HotKey, string IconLocation, string PDir = "")
		{

			// A bare drive like "C", "C:" or "C:\\" strips down to one character and is accepted
			// as a target without the file check; any other target must be an existing file or
			// nothing is written.
			if (TargetPathName.RemoveRight(":\\").RemoveRight(":").Length == 1) {
				//correct.
			} else {
				if(!File.Exists(TargetPathName)) return;
			}
			
			if (PDir != "")
				DirectoryPath = DirectoryPath.AddRight("\\") + PDir.AddRight("\\");

			// The folder, including PDir, is created before saving because the link file cannot be
			// written into a missing directory.
			iasm.File.CreateDirectory(DirectoryPath);

			DirectoryInfo dir = new DirectoryInfo(DirectoryPath);
			FileInfo _link = new FileInfo(ShortcutText);

			//folder and link file
			String sFullPath = dir.FullName + @"\" + _link.Name + ".lnk";
			FileInfo oLinkFile = new FileInfo(sFullPath);

			//Use older version of using an API, let's just go with this one for now.
			bool blnUseraw_short_cut = true;

			// Any failure while writing the link is swallowed; a message is shown only when
			// mShowMessageBox is true, and it is never set true here.
			try
			{
				//execution
				if (blnUseraw_short_cut)
				{
					vbAccelerator.Components.Shell.ShellLink l = new vbAccelerator.Components.Shell.ShellLink();
					l.ShortCutFile = sFullPath;
					l.Target = TargetPathName;
					l.Arguments = Arguments;
					l.Description = Description;
					l.IconPath = IconLocation;
					l.IconIndex = 0;
					l.Save();
				}
				else
				{ 
	
					//This is using a version where IWshRuntimeLibrary needed to be added, this could
					//easily create dependent objects scattered about, simply returning interop 
					//within the application itself.
					IWshRuntimeLibrary.WshShell shell = new IWshRuntimeLibrary.WshShell(); //create the shell class
					// HotKey is applied only on this path; the ShellLink path above ignores it,
					// and empty strings leave the WSH defaults untouched.
					IWshRuntimeLibrary.IWshShortcut link = (IWshRuntimeLibrary.IWshShortcut)shell.CreateShortcut(oLinkFile.FullName); //using the IWsh stuffs

					link.TargetPath = TargetPathName;
					if (Arguments != "") link.Arguments = Arguments;
					if (Description != "") link.Description = Description;
					if (HotKey != "") link.Hotkey = HotKey;
					if (IconLocation != "") link.IconLocation = IconLocation;
					link.Save();

				
				}
			}
			catch
			{
				if (mShowMessageBox)
					Type.MessageBoxEx.Show("Unable to create link in special directory: " + sFullPath);
			}

		}

		/// <summary>
		/// Stays false, so Update fails silently.
		/// </summary>
		bool mShowMessageBox = false;

		public void Remove(Environment.SpecialFolder folder, string ShortcutText, string PDir = "")
		{
			Remove(Environment.GetFolderPath(folder), ShortcutText, PDir);
		}

		public void Remove(string DirectoryPath, string ShortcutText, string PDir = "")
		{
			if (PDir != "")
				DirectoryPath = DirectoryPath.AddRight("\\") + PDir.AddRight("\\");
			
			DirectoryInfo dir = new DirectoryInfo(DirectoryPath);
			FileInfo _link = new FileInfo(ShortcutText);

            //folder and link file
            String sFullPath =  dir.FullName + @"\" + _link.Name + ".lnk";

			// When ShortcutText ends in ".lnk" and names a file that exists as given, the name is
			// taken to already carry its extension, so ".lnk" is stripped off again, e.g. "App.lnk"
			// gives "App.lnk" rather than "App.lnk.lnk"; "My.App" made by Update stays "My.App.lnk".
			if (ShortcutText.EndsWith(".lnk", StringComparison.OrdinalIgnoreCase) && File.Exists(sFullPath.RemoveRight(".lnk"))) {
				sFullPath = sFullPath.RemoveRight(".lnk");
			}

			FileInfo oLinkFile = new FileInfo(sFullPath);

			// A missing file is not an error; deletion failures are also ignored, so the shortcut
			// may still exist afterwards.
			if (!oLinkFile.Exists) return;
			
			try
			{
				oLinkFile.Delete();
			}
			catch
			{
			}

		}


        //this function is something like RemoveStartUp/Desktop/Program/StartUp/SendTo path
		//but not include the special environment.AllUser, Common,Favorite,History,MyDoc,MyPic
		//completly this code dll version is easier to use after you include Windows Script Host libaray (wshom.ocx)
		#region shortcut in some standard folder about program with add/remove/check 
        public void ProgramCreate(string PDir, string TargetFile, string ShortcutText, string Arguments, string Description, string HotKey, string IconLocation)
		{
			Update(Environment.SpecialFolder.Programs, TargetFile, ShortcutText, Arguments, Description, HotKey, IconLocation, PDir);
		}

		public void ProgramCreate(string PDir, string TargetFile, string ShortcutText)
		{
			Update(Environment.SpecialFolder.Programs, TargetFile, ShortcutText, "", "", "", "", PDir);
		}

		public void ProgramRemove(string PDir, string ShortcutText)
		{
			Remove(Environment.SpecialFolder.Programs, ShortcutText, PDir);
		}

		public bool ProgramExist(string PDir, string ShortcutText)
		{
			return Exists(Environment.SpecialFolder.Programs, ShortcutText, PDir);
		}
		#endregion

		#region shortcut in some standard folder about desktop with add/remove/check 
		public void DesktopCreate( string TargetFile,string ShortcutText, string Arguments, string Description, string HotKey, string IconLocation)
		{
			Update(Environment.SpecialFolder.DesktopDirectory, TargetFile, ShortcutText, Arguments, Description, HotKey, IconLocation);
		}

		public void DesktopCreate(string TargetFile, string ShortcutText)
		{
			Update(Environment.SpecialFolder.DesktopDirectory, TargetFile, ShortcutText, "", "", "", "");
		}

		public void DesktopRemove(string ShortcutText)
		{
			Remove(Environment.SpecialFolder.DesktopDirectory, ShortcutText);
		}

		public bool DesktopExist(string ShortcutText)
		{
			return Exists(Environment.SpecialFolder.DesktopDirectory, ShortcutText);
		}

		public void DesktopRefresh()
		{
			// Walks the shell's desktop window chain down to the icon list view; if any step is
			// not found, nothing happens.
			IntPtr vHandle = sydetro.Type.API.FindWindow("Progman", "Program Manager");
			if (vHandle != IntPtr.Zero)
			{
				vHandle = sydetro.Type.API.FindWindowEx(vHandle, 0, "SHELLDLL_DefView", null);

				if (vHandle != IntPtr.Zero)
				{
					vHandle = sydetro.Type.API.FindWindowEx(vHandle, 0, "SysListView32", null);
					if (vHandle != IntPtr.Zero)
					{
						// Posts a key-down then key-up of that key to the desktop list view so it
						// reloads its items; posting does not wait for the refresh.
						sydetro.Type.API.PostMessage(vHandle, 0x100, 0x74, 0);
						sydetro.Type.API.PostMessage(vHandle, 0x101, 0x74, 1);
					}
				}
			}

		}
        #endregion

        #region shortcut in some standard folder about StartUp with add/remove/check
        public void StartUpCreate( string TargetFile, string ShortcutText, string Arguments, string Description, string HotKey, string IconLocation)
		{
			Update(Environment.SpecialFolder.Startup, TargetFile, ShortcutText, Arguments, Description, HotKey, IconLocation);
		}

		public void StartUpCreate(string TargetFile, string ShortcutText)
		{
			Update(Environment.SpecialFolder.Startup, TargetFile, ShortcutText, "", "", "", "");
		}

		public void StartUpRemove(string ShortcutText)
		{
			Remove(Environment.SpecialFolder.Startup, ShortcutText);
		}

		public bool StartUpExist(string ShortcutText)
		{
			return Exists(Environment.SpecialFolder.Startup, ShortcutText);
		}
		#endregion

	}

}
