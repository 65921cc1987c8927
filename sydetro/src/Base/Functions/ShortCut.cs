/*
 * Creates, checks for and deletes Windows .lnk shortcut files in a folder, usually a special
 * folder such as the desktop, the Start menu Programs folder or the Startup folder, with an
 * optional subfolder. Each named helper fixes a special folder and calls the SpecialFolder
 * overload of Exists, Update or Remove, which resolves that folder to a path and forwards to the
 * string-path overload. The three string overloads build the file name the same way: the last
 * segment of the shortcut text, plus ".lnk", inside the folder. Update writes the shortcut through
 * the Windows Script Host shell COM object, and DesktopRefresh asks the desktop to redraw after
 * changes.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using IWshRuntimeLibrary;
using sydetro.Type;

namespace sydetro.Base.Functions
{
    public class ShortCut : CBase
    {
        /// <summary>
        /// When true, a failed shortcut write in Update shows a message box; it starts false, so by
        /// default such failures are silent.
        /// </summary>
        private bool mShowMessageBox = false;

        public bool Exists(string DirectoryPath, string ShortcutText, string PDir = "")
        {
            // A non-empty PDir becomes a subfolder of DirectoryPath, e.g. PDir "Tools" looks
            // inside "<dir>\Tools\".
            if (PDir != "") DirectoryPath = DirectoryPath.AddRight("\\") + PDir.AddRight("\\");

            System.IO.DirectoryInfo dinfo = new System.IO.DirectoryInfo(DirectoryPath);
            // Only the Name of this FileInfo is used, so any folder part of ShortcutText is
            // dropped: "Sub\My App" is looked up as "My App.lnk".
            System.IO.FileInfo finfo = new System.IO.FileInfo(ShortcutText);   //파일 정보
            string fname = dinfo.FullName + "\\" + finfo.Name + ".lnk";
            System.IO.FileInfo finfo2 = new System.IO.FileInfo(fname);
            // True only when a .lnk file of that name exists; a folder with that name does not
            // count.
            return finfo2.Exists;
        }
        public bool Exists(Environment.SpecialFolder folder, string ShortcutText, string PDir = "")
        {
            return Exists(Environment.GetFolderPath(folder), ShortcutText, PDir);
        }

        public void Update(Environment.SpecialFolder folder, string TargetPathName, string ShortcutText, string Arguments, string Description, string HotKey, string IconLocation, string PDir = "")
        {
            Update(Environment.GetFolderPath(folder), TargetPathName, ShortcutText, Arguments, Description, HotKey, IconLocation, PDir);
        }
        /// <summary>
        /// The shortcut is created only if no .lnk of that name exists yet; an existing one is left
        /// untouched, so to change its target or arguments call Remove first.
        /// </summary>
        public void Update(string DirectoryPath, string TargetPathName, string ShortcutText, string Arguments, string Description, string HotKey, string IconLocation, string PDir = "")
        {
            // A target that shrinks to one character once a trailing ":\" or ":" is stripped, such
            // as the drive root "C:\", skips the existence check. Any other target must be an
            // existing file, and File.Exists is false for folders, so a folder target returns
            // without creating anything.
            if (TargetPathName.RemoveRight(@":\").RemoveRight(":").Length == 1)
            {
            }
            else
            {
                if (!System.IO.File.Exists(TargetPathName))
                    return;
            }
            if (PDir != "") DirectoryPath = DirectoryPath.AddRight("\\") + PDir.AddRight("\\");
            // The folder, including the PDir subfolder, is created before the shortcut is saved
            // into it.
            iasm.File.CreateDirectory(DirectoryPath);

            System.IO.DirectoryInfo dinfo = new System.IO.DirectoryInfo(DirectoryPath);
            System.IO.FileInfo finfo = new System.IO.FileInfo(ShortcutText);   //파일 정보
            string fname = dinfo.FullName + "\\" + finfo.Name + ".lnk";
            System.IO.FileInfo finfo2 = new System.IO.FileInfo(fname);
            if (!finfo2.Exists)
            {
                try
                {
                    // The Windows Script Host shell is created late-bound from its class id and
                    // then cast to the interop type, so CreateShortcut can return an IWshShortcut
                    // for the .lnk path.
                    System.Type wshShellType = Marshal.GetTypeFromCLSID(new Guid("72C24DD5-D70A-438B-8A42-98424B88AFB8"));
                    WshShell wshShell = (WshShell)Activator.CreateInstance(wshShellType);
                    IWshShortcut shortCut = (IWshShortcut)wshShell.CreateShortcut(finfo2.FullName);

                    shortCut.TargetPath = TargetPathName;

                    // An empty string leaves the matching property unset, so the shortcut keeps
                    // the shell's default for it.
                    if (Arguments != "") shortCut.Arguments = Arguments;
                    if (Description != "") shortCut.Description = Description;
                    if (HotKey != "") shortCut.Hotkey = HotKey;
                    if (IconLocation != "") shortCut.IconLocation = IconLocation;
                    // Save writes the .lnk file; nothing is on disk before this call.
                    shortCut.Save();
                }
                catch
                {
                    // Any COM or save failure is caught here, so Update never throws for it.
                    if (mShowMessageBox) MessageBoxEx.Show("Unable to create link in special directory: " + fname, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            else
            {
            }
        }

        public void Remove(Environment.SpecialFolder folder, string ShortcutText, string PDir = "")
        {
            Remove(Environment.GetFolderPath(folder), ShortcutText, PDir);
        }
        public void Remove(string DirectoryPath, string ShortcutText, string PDir = "")
        {
            if (PDir != "") DirectoryPath = DirectoryPath.AddRight("\\") + PDir.AddRight("\\");

            System.IO.DirectoryInfo dinfo = new System.IO.DirectoryInfo(DirectoryPath);
            System.IO.FileInfo finfo = new System.IO.FileInfo(ShortcutText);   //파일 정보
            string fname = dinfo.FullName + "\\" + finfo.Name + ".lnk";
            // A ShortcutText that ends in ".lnk" is first taken as the full file name, so "App.lnk" is
            // deleted as given rather than as "App.lnk.lnk". Because Exists and Update always add
            // ".lnk", any other name, or one not found as given, is looked up with ".lnk" added,
            // e.g. "My.App" as "My.App.lnk".
            if (ShortcutText.EndsWith(".lnk", StringComparison.OrdinalIgnoreCase) && System.IO.File.Exists(fname.RemoveRight(".lnk")))
            {
                fname = fname.RemoveRight(".lnk");
            }

            System.IO.FileInfo finfo2 = new System.IO.FileInfo(fname);
            // A missing shortcut is not an error, and a failed delete below is swallowed, so
            // Remove never reports whether anything was deleted.
            if (!finfo2.Exists) return;

            try
            {
                finfo2.Delete();
            }
            catch
            {
            }
        }





        /// <summary>
        /// Start menu Programs helpers: PDir is the submenu folder, and the short overload passes
        /// empty strings so only the target is set.
        /// </summary>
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



        /// <summary>
        /// Desktop helpers use DesktopDirectory with no subfolder.
        /// </summary>
        public void DesktopCreate(string TargetFile, string ShortcutText, string Arguments, string Description, string HotKey, string IconLocation)
        {
            Update(Environment.SpecialFolder.DesktopDirectory, TargetFile, ShortcutText, Arguments, Description, HotKey, IconLocation, "");
        }
        public void DesktopCreate(string TargetFile, string ShortcutText)
        {
            Update(Environment.SpecialFolder.DesktopDirectory, TargetFile, ShortcutText, "", "", "", "", "");
        }

        public void DesktopRemove(string ShortcutText)
        {
            Remove(Environment.SpecialFolder.DesktopDirectory, ShortcutText, "");
        }
        public bool DesktopExist(string ShortcutText)
        {
            return Exists(Environment.SpecialFolder.DesktopDirectory, ShortcutText, "");
        }

        /// <summary>
        /// Desktop 에 변경사항이 있을 시 바탕화면을 새로 고침하여줍니다.
        /// </summary>
        public void DesktopRefresh()
        {
            // Walks the desktop window chain Progman, then SHELLDLL_DefView, then SysListView32,
            // and stops quietly if any window in it is not found.
            IntPtr desktopWindow = API.FindWindow("Progman", "Program Manager");
            if (desktopWindow != IntPtr.Zero)
            {
                desktopWindow = API.FindWindowEx(desktopWindow, 0, "SHELLDLL_DefView", null);
                if (desktopWindow != IntPtr.Zero)
                {
                    desktopWindow = API.FindWindowEx(desktopWindow, 0, "SysListView32", null);
                    if (desktopWindow != IntPtr.Zero)
                    {
                        // Posts WM_KEYDOWN and then WM_KEYUP for F5 to the desktop icon list, as
                        // if the user pressed F5 there.
                        API.PostMessage(desktopWindow, 0x100, 0x74, 0);
                        API.PostMessage(desktopWindow, 0x101, 0x74, 1);
                    }                    
                }                 
            }
        }

        /// <summary>
        /// Startup helpers put the shortcut in the user's Startup folder, whose entries Windows
        /// runs at sign-in.
        /// </summary>
        public void StartUpCreate(string TargetFile, string ShortcutText, string Arguments, string Description, string HotKey, string IconLocation)
        {
            Update(Environment.SpecialFolder.Startup, TargetFile, ShortcutText, Arguments, Description, HotKey, IconLocation, "");
        }
        public void StartUpCreate(string TargetFile, string ShortcutText)
        {
            Update(Environment.SpecialFolder.Startup, TargetFile, ShortcutText, "", "", "", "", "");
        }

        public void StartUpRemove(string ShortcutText)
        {
            Remove(Environment.SpecialFolder.Startup, ShortcutText, "");
        }
        public bool StartUpExist(string ShortcutText)
        {
            return Exists(Environment.SpecialFolder.Startup, ShortcutText, "");
        }
    }
}
