/*
 * Builds the application's folder tree on drive C from the company, program and application IDs in
 * PROJECTDEFINE, storing each resulting path back into PROJECTDEFINE and creating the folder on
 * disk. The data root comes first, then the model tree, device module folders, system tag, device
 * and common folders, and the library root. The library root is wiped and rebuilt when its
 * version.txt marker is missing. For each of the object, part, key, base screen and image
 * libraries, a tree list file is loaded or created and stored in PROJECTDEFINE. Paths are built by
 * string concatenation, so each parent path has to be set before its children.
 */
using System;

namespace LibrarySolution
{
    public static class ProjectInitFunc
    {
        /// <summary>
        /// Empty; all of the setup work is in ProjectPathInit.
        /// </summary>
        public static void Init()
        {
        }
        /// <summary>
        /// 프로젝트의 공통 경로 정보 초기화
        /// </summary>
        public static void ProjectPathInit()
        {
            //AppDataRoot
            PROJECTDEFINE.AppDataRoot = "c:" + "\\" + PROJECTDEFINE.CompanyID + "\\" + PROJECTDEFINE.ProgramID + "\\" + PROJECTDEFINE.AppID + "\\";
            // PROJECTDEFINE.CompanyID, ProgramID and AppID must already hold values, because every
            // later path is built from this one. For example, IDs X, Y and Z give c:\X\Y\Z\. Every
            // path ends in a backslash, so later code joins folder and file names straight on
            // without adding a separator.
            sydetro.iasm.File.CreateDirectory(PROJECTDEFINE.AppDataRoot);

            //AppTempRoot
            PROJECTDEFINE.AppTempRoot = PROJECTDEFINE.AppDataRoot + PROJECTDEFINE.FolderName_Temp + @"\";
            // The temp folder sits directly under the data root. For example, c:\X\Y\Z\ plus
            // FolderName_Temp plus a backslash.
            sydetro.iasm.File.CreateDirectory(PROJECTDEFINE.AppTempRoot);

            //AppModelFolder
            PROJECTDEFINE.AppModelRoot = PROJECTDEFINE.AppDataRoot + PROJECTDEFINE.FolderName_Model + @"\";
            sydetro.iasm.File.CreateDirectory(PROJECTDEFINE.AppModelRoot);

            // The model data and model image folders are siblings under the model root, not under
            // the data root.
            PROJECTDEFINE.AppModelDataRoot = PROJECTDEFINE.AppModelRoot + PROJECTDEFINE.FolderName_ModelData + @"\";
            sydetro.iasm.File.CreateDirectory(PROJECTDEFINE.AppModelDataRoot);

            PROJECTDEFINE.AppModelImageDataRoot = PROJECTDEFINE.AppModelRoot + PROJECTDEFINE.FolderName_ModelImageData + @"\";
            sydetro.iasm.File.CreateDirectory(PROJECTDEFINE.AppModelImageDataRoot);

            //AppDeviceDLLPath
            PROJECTDEFINE.AppDeviceDataRoot = PROJECTDEFINE.AppModelRoot + PROJECTDEFINE.FolderName_DeviceData + @"\";
            // The device data folder hangs off the model root, next to the device DLL folder
            // created below.
            sydetro.iasm.File.CreateDirectory(PROJECTDEFINE.AppDeviceDataRoot);

            // AppDeviceDLLPath has to be assigned before the next three assignments, because the
            // PLC, protocol and port module folders are built as its children.
            PROJECTDEFINE.AppDeviceDLLPath = PROJECTDEFINE.AppModelRoot + PROJECTDEFINE.FolderName_DeviceDLL + @"\";
            sydetro.iasm.File.CreateDirectory(PROJECTDEFINE.AppDeviceDLLPath);

            //PathInit - 신형식 
            PROJECTDEFINE.AppPlcModuleName = PROJECTDEFINE.AppDeviceDLLPath + PROJECTDEFINE.FolderName_PlcModuleName + @"\";
            sydetro.iasm.File.CreateDirectory(PROJECTDEFINE.AppPlcModuleName);

            PROJECTDEFINE.AppProtocolModuleName = PROJECTDEFINE.AppDeviceDLLPath + PROJECTDEFINE.FolderName_ProtocolModuleName + @"\";
            sydetro.iasm.File.CreateDirectory(PROJECTDEFINE.AppProtocolModuleName);

            PROJECTDEFINE.AppPortModuleName = PROJECTDEFINE.AppDeviceDLLPath + PROJECTDEFINE.FolderName_PortModuleName + @"\";
            sydetro.iasm.File.CreateDirectory(PROJECTDEFINE.AppPortModuleName);

            //PathInit - 구형식
            PROJECTDEFINE.AppDeviceDLLPath_Old = PROJECTDEFINE.AppModelRoot + PROJECTDEFINE.FolderName_DeviceDLL_Old + @"\";
            // A second DLL folder under the model root gets the same three module subfolder names,
            // PLC, protocol and port. The result is two parallel module trees that share folder
            // names.
            sydetro.iasm.File.CreateDirectory(PROJECTDEFINE.AppDeviceDLLPath_Old);

            PROJECTDEFINE.AppPlcModuleName_Old = PROJECTDEFINE.AppDeviceDLLPath_Old + PROJECTDEFINE.FolderName_PlcModuleName + @"\";
            sydetro.iasm.File.CreateDirectory(PROJECTDEFINE.AppPlcModuleName_Old);

            PROJECTDEFINE.AppProtocolModuleName_Old = PROJECTDEFINE.AppDeviceDLLPath_Old + PROJECTDEFINE.FolderName_ProtocolModuleName + @"\";
            sydetro.iasm.File.CreateDirectory(PROJECTDEFINE.AppProtocolModuleName_Old);

            PROJECTDEFINE.AppPortModuleName_Old = PROJECTDEFINE.AppDeviceDLLPath_Old + PROJECTDEFINE.FolderName_PortModuleName + @"\";
            sydetro.iasm.File.CreateDirectory(PROJECTDEFINE.AppPortModuleName_Old);

            //AppSystemTagPath
            PROJECTDEFINE.AppSystemTagPath = PROJECTDEFINE.AppModelRoot + PROJECTDEFINE.FolderName_SystemTag + @"\";
            // The system tag, system device and common folders are direct children of the model
            // root.
            sydetro.iasm.File.CreateDirectory(PROJECTDEFINE.AppSystemTagPath);

            //AppSystemDevicePath
            PROJECTDEFINE.AppSystemDevicePath = PROJECTDEFINE.AppModelRoot + PROJECTDEFINE.FolderName_SystemDevice + @"\";
            sydetro.iasm.File.CreateDirectory(PROJECTDEFINE.AppSystemDevicePath);

            //AppCommonPath
            PROJECTDEFINE.AppCommonPath = PROJECTDEFINE.AppModelRoot + PROJECTDEFINE.FolderName_Common + @"\";
            sydetro.iasm.File.CreateDirectory(PROJECTDEFINE.AppCommonPath);

            //AppLibraryFolder
            PROJECTDEFINE.AppLibraryRoot = PROJECTDEFINE.AppDataRoot + PROJECTDEFINE.FolderName_Library + @"\";
            // The library root is handled on its own because it may be deleted. Only an existing
            // library folder that lacks version.txt is wiped. An existing folder that has the file
            // is left untouched. The library subfolders below are created only after this check,
            // so a wipe never removes folders made earlier in this method.
            if (sydetro.iasm.File.DirectoryExist(PROJECTDEFINE.AppLibraryRoot))
            {
                string Version_Path = PROJECTDEFINE.AppLibraryRoot + "version.txt";
                if (!sydetro.iasm.File.FileExist(Version_Path))
                {
                    // Deletes the whole library folder, including every library list file under
                    // it, and then recreates it empty. As a result, all five library lists below
                    // take the "file missing" path and are rebuilt with default content.
                    sydetro.iasm.File.DeleteDirectory(PROJECTDEFINE.AppLibraryRoot);
                    sydetro.iasm.File.CreateDirectory(PROJECTDEFINE.AppLibraryRoot);

                    // The marker file is written empty and then marked hidden. Only its presence
                    // is tested at the next start, never its content.
                    sydetro.iasm.File.SaveText(Version_Path, "");
                    System.IO.File.SetAttributes(Version_Path, System.IO.FileAttributes.Hidden);
                }
            }
            else
            {
                // On first run the library folder does not exist yet. It is created together with
                // the hidden marker, so the next start skips the wipe.
                string Version_Path = PROJECTDEFINE.AppLibraryRoot + "version.txt";
                sydetro.iasm.File.CreateDirectory(PROJECTDEFINE.AppLibraryRoot);
                sydetro.iasm.File.SaveText(Version_Path, "");
                System.IO.File.SetAttributes(Version_Path, System.IO.FileAttributes.Hidden);
            }

            //object
            PROJECTDEFINE.AppObjectLibraryRoot = PROJECTDEFINE.AppLibraryRoot + PROJECTDEFINE.FolderName_ObjectLibrary + @"\";
            sydetro.iasm.File.CreateDirectory(PROJECTDEFINE.AppObjectLibraryRoot);
            // The object library's tree list lives in its own subfolder under the library root.
            // The file name comes from PROJECTDEFINE.ObjectLibraryFileListName.
            string ObjFilePath = PROJECTDEFINE.AppObjectLibraryRoot + PROJECTDEFINE.ObjectLibraryFileListName;
            // The same load-or-create scheme is used for each of the five libraries. A missing
            // list file is replaced by a default tree. An existing one is deserialized, and its
            // two root names are refreshed.
            if (!sydetro.iasm.File.FileExist(ObjFilePath))
            {
                // The default tree has two top-level items with keys "0" and "1". Each has an
                // empty children list. Their names come from localized resources, and the given
                // text is the fallback.
                PROJECTDEFINE.ObjectLibraryInfos = new ObjectLibraryTreeview();

                PROJECTDEFINE.ObjectLibraryInfos.Info = new sydetro.Type.HwCommList<ObjTreeviewitem>();
                PROJECTDEFINE.ObjectLibraryInfos.Info.Add(
                    new ObjTreeviewitem() { Key = "0", Name = sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본"), Children = new sydetro.Type.HwCommList<ObjTreeviewitem>() }
                    );
                PROJECTDEFINE.ObjectLibraryInfos.Info.Add(
                    new ObjTreeviewitem() { Key = "1", Name = sydetro.iasm.Module.GetAppResource("__SYS_0039", "사용자정의"), Children = new sydetro.Type.HwCommList<ObjTreeviewitem>() }
                    );
                try
                {
                    // The tree is serialized with ToByteSW, which is the same format FromByteSW
                    // reads in the else branch. This pairing lets the next start take the normal
                    // load path.
                    sydetro.iasm.File.SaveBinary(ObjFilePath, sydetro.Type.HwCommStruct.ToByteSW(PROJECTDEFINE.ObjectLibraryInfos));
                }
                catch (Exception ex)
                {
                    // If saving fails, the stack trace is shown in an error message box and the
                    // method keeps going. PROJECTDEFINE.ObjectLibraryInfos still holds the default
                    // tree in memory, but no file is written, so the next start builds the default
                    // tree again.
                    sydetro.Type.MessageBoxEx.Show(ex.StackTrace, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
                }
            }
            else
            {
                // The whole file is read into memory first. This lets the same byte array be
                // handed to a second reader if the first one throws.
                byte[] Datas = sydetro.iasm.File.OpenBinary(ObjFilePath, false);
                ObjectLibraryTreeview info;
                try
                {
                    info = sydetro.Type.HwCommStruct.FromByteSW<ObjectLibraryTreeview>(Datas);
                    // The names of the first two root items are overwritten with the current
                    // resource strings, so a language change shows up without touching the stored
                    // tree. If the stored tree has fewer than two roots, the names are left as
                    // stored and no root is added.
                    if (info.Info.Count >= 2)
                    {
                        info.Info[0].Name = sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본");
                        info.Info[1].Name = sydetro.iasm.Module.GetAppResource("__SYS_0039", "사용자정의");
                    }
                }
                catch (Exception)
                {
                    // When FromByteSW throws, the same bytes are fed to the tree's own FromBytes
                    // reader in Normal mode instead. The file is then deleted and rewritten with
                    // ToByteSW, so later starts read it through FromByteSW. The return value of
                    // FromBytes is not checked. Root names are not refreshed on this path.
                    info = new ObjectLibraryTreeview();//새로 생성
                    var ret = info.FromBytes(sydetro.Type.CommWorkMode.Normal, Datas);
                    sydetro.iasm.File.DeleteFile(ObjFilePath);
                    sydetro.iasm.File.SaveBinary(ObjFilePath, sydetro.Type.HwCommStruct.ToByteSW(info));
                }
                // Either the deserialized tree or the converted tree becomes the shared object
                // library list. In this branch the assignment happens only after loading, unlike
                // the create branch, where the global is set first and then filled.
                PROJECTDEFINE.ObjectLibraryInfos = info;
            }

            //part
            PROJECTDEFINE.AppPartLibraryRoot = PROJECTDEFINE.AppLibraryRoot + PROJECTDEFINE.FolderName_PartLibrary + @"\";
            sydetro.iasm.File.CreateDirectory(PROJECTDEFINE.AppPartLibraryRoot);
            // The part library follows the object library's scheme step for step. It has its own
            // subfolder and list file name, and it uses the same two default roots and the same
            // resource keys.
            string PartFilePath = PROJECTDEFINE.AppPartLibraryRoot + PROJECTDEFINE.PartLibraryFileListName;
            if (!sydetro.iasm.File.FileExist(PartFilePath))
            {
                PROJECTDEFINE.PartLibraryInfos = new ObjectLibraryTreeview();

                PROJECTDEFINE.PartLibraryInfos.Info = new sydetro.Type.HwCommList<ObjTreeviewitem>();
                PROJECTDEFINE.PartLibraryInfos.Info.Add(
                    new ObjTreeviewitem() { Key = "0", Name = sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본"), Children = new sydetro.Type.HwCommList<ObjTreeviewitem>() }
                    );
                PROJECTDEFINE.PartLibraryInfos.Info.Add(
                    new ObjTreeviewitem() { Key = "1", Name = sydetro.iasm.Module.GetAppResource("__SYS_0039", "사용자정의"), Children = new sydetro.Type.HwCommList<ObjTreeviewitem>() }
                    );

                try
                {
                    // A failed save here also leaves only the in-memory default tree in
                    // PROJECTDEFINE.PartLibraryInfos.
                    sydetro.iasm.File.SaveBinary(PartFilePath, sydetro.Type.HwCommStruct.ToByteSW(PROJECTDEFINE.PartLibraryInfos));
                }
                catch (Exception ex)
                {
                    sydetro.Type.MessageBoxEx.Show(ex.StackTrace, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
                }
            }
            else
            {
                byte[] Datas = sydetro.iasm.File.OpenBinary(PartFilePath, false);
                ObjectLibraryTreeview info;
                try
                {
                    // A successful read keeps the stored tree and refreshes only the first two
                    // root names.
                    info = sydetro.Type.HwCommStruct.FromByteSW<ObjectLibraryTreeview>(Datas);
                    if (info.Info.Count >= 2)
                    {
                        info.Info[0].Name = sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본");
                        info.Info[1].Name = sydetro.iasm.Module.GetAppResource("__SYS_0039", "사용자정의");
                    }
                }
                catch (Exception)
                {
                    // A read failure falls back to FromBytes and rewrites the part list file in
                    // the ToByteSW format.
                    info = new ObjectLibraryTreeview();
                    var ret = info.FromBytes(sydetro.Type.CommWorkMode.Normal, Datas);
                    sydetro.iasm.File.DeleteFile(PartFilePath);
                    sydetro.iasm.File.SaveBinary(PartFilePath, sydetro.Type.HwCommStruct.ToByteSW(info));
                }

                PROJECTDEFINE.PartLibraryInfos = info;
            }

            //key
            PROJECTDEFINE.AppKeyLibraryRoot = PROJECTDEFINE.AppLibraryRoot + PROJECTDEFINE.FolderName_KeyLibrary + @"\";
            sydetro.iasm.File.CreateDirectory(PROJECTDEFINE.AppKeyLibraryRoot);
            // The key library uses the same load-or-create scheme, stored in
            // PROJECTDEFINE.KeyLibraryInfos.
            string KeyFilePath = PROJECTDEFINE.AppKeyLibraryRoot + PROJECTDEFINE.KeyLibraryFileListName;
            if (!sydetro.iasm.File.FileExist(KeyFilePath))
            {
                PROJECTDEFINE.KeyLibraryInfos = new ObjectLibraryTreeview();

                PROJECTDEFINE.KeyLibraryInfos.Info = new sydetro.Type.HwCommList<ObjTreeviewitem>();
                PROJECTDEFINE.KeyLibraryInfos.Info.Add(
                    new ObjTreeviewitem() { Key = "0", Name = sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본"), Children = new sydetro.Type.HwCommList<ObjTreeviewitem>() }
                    );
                PROJECTDEFINE.KeyLibraryInfos.Info.Add(
                    new ObjTreeviewitem() { Key = "1", Name = sydetro.iasm.Module.GetAppResource("__SYS_0039", "사용자정의"), Children = new sydetro.Type.HwCommList<ObjTreeviewitem>() }
                    );
                try
                {
                    sydetro.iasm.File.SaveBinary(KeyFilePath, sydetro.Type.HwCommStruct.ToByteSW(PROJECTDEFINE.KeyLibraryInfos));
                }
                catch (Exception ex)
                {
                    sydetro.Type.MessageBoxEx.Show(ex.StackTrace, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
                }
            }
            else
            {
                byte[] Datas = sydetro.iasm.File.OpenBinary(KeyFilePath, false);
                ObjectLibraryTreeview info;
                try
                {
                    // On load, key library trees with at least two roots get their root names
                    // refreshed from resources.
                    info = sydetro.Type.HwCommStruct.FromByteSW<ObjectLibraryTreeview>(Datas);
                    if (info.Info.Count >= 2)
                    {
                        info.Info[0].Name = sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본");
                        info.Info[1].Name = sydetro.iasm.Module.GetAppResource("__SYS_0039", "사용자정의");
                    }
                }
                catch (Exception)
                {
                    // A key library file that FromByteSW cannot read is converted through
                    // FromBytes and saved again.
                    info = new ObjectLibraryTreeview();//새로 생성
                    var ret = info.FromBytes(sydetro.Type.CommWorkMode.Normal, Datas);
                    sydetro.iasm.File.DeleteFile(KeyFilePath);
                    sydetro.iasm.File.SaveBinary(KeyFilePath, sydetro.Type.HwCommStruct.ToByteSW(info));
                }
                PROJECTDEFINE.KeyLibraryInfos = info;
            }

            //BaseScreen
            PROJECTDEFINE.AppBaseScreenLibraryRoot = PROJECTDEFINE.AppLibraryRoot + PROJECTDEFINE.FolderName_BaseScreenLibrary + @"\";
            sydetro.iasm.File.CreateDirectory(PROJECTDEFINE.AppBaseScreenLibraryRoot);

            // The base screen library uses the same load-or-create scheme, stored in
            // PROJECTDEFINE.BaseScreenLibraryInfos.
            string BaseScreenFilePath = PROJECTDEFINE.AppBaseScreenLibraryRoot + PROJECTDEFINE.BaseScreenLibraryFileListName;
            if (!sydetro.iasm.File.FileExist(BaseScreenFilePath))
            {
                PROJECTDEFINE.BaseScreenLibraryInfos = new ObjectLibraryTreeview();

                PROJECTDEFINE.BaseScreenLibraryInfos.Info = new sydetro.Type.HwCommList<ObjTreeviewitem>();
                PROJECTDEFINE.BaseScreenLibraryInfos.Info.Add(
                    new ObjTreeviewitem() { Key = "0", Name = sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본"), Children = new sydetro.Type.HwCommList<ObjTreeviewitem>() }
                    );
                PROJECTDEFINE.BaseScreenLibraryInfos.Info.Add(
                    new ObjTreeviewitem() { Key = "1", Name = sydetro.iasm.Module.GetAppResource("__SYS_0039", "사용자정의"), Children = new sydetro.Type.HwCommList<ObjTreeviewitem>() }
                    );
                try
                {
                    sydetro.iasm.File.SaveBinary(BaseScreenFilePath, sydetro.Type.HwCommStruct.ToByteSW(PROJECTDEFINE.BaseScreenLibraryInfos));
                }
                catch (Exception ex)
                {
                    sydetro.Type.MessageBoxEx.Show(ex.StackTrace, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
                }
            }
            else
            {
                byte[] Datas = sydetro.iasm.File.OpenBinary(BaseScreenFilePath, false);
                ObjectLibraryTreeview info;
                try
                {
                    info = sydetro.Type.HwCommStruct.FromByteSW<ObjectLibraryTreeview>(Datas);
                    if (info.Info.Count >= 2)
                    {
                        info.Info[0].Name = sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본");
                        info.Info[1].Name = sydetro.iasm.Module.GetAppResource("__SYS_0039", "사용자정의");
                    }
                }
                catch (Exception)
                {
                    info = new ObjectLibraryTreeview();//새로 생성
                    // Same fallback as above: the bytes are read by FromBytes, and the file is
                    // replaced with ToByteSW output.
                    var ret = info.FromBytes(sydetro.Type.CommWorkMode.Normal, Datas);
                    sydetro.iasm.File.DeleteFile(BaseScreenFilePath);
                    sydetro.iasm.File.SaveBinary(BaseScreenFilePath, sydetro.Type.HwCommStruct.ToByteSW(info));
                }
                PROJECTDEFINE.BaseScreenLibraryInfos = info;
            }

            //image
            PROJECTDEFINE.AppImageLibraryRoot = PROJECTDEFINE.AppLibraryRoot + PROJECTDEFINE.FolderName_ImageLibrary + @"\";
            sydetro.iasm.File.CreateDirectory(PROJECTDEFINE.AppImageLibraryRoot);

            // The image library uses the same load-or-create scheme. It is the last library list
            // set up under the library root.
            string ImageFilePath = PROJECTDEFINE.AppImageLibraryRoot + PROJECTDEFINE.ImageLibraryFileListName;
            if (!sydetro.iasm.File.FileExist(ImageFilePath))
            {
                PROJECTDEFINE.ImageLibraryInfos = new ObjectLibraryTreeview();

                PROJECTDEFINE.ImageLibraryInfos.Info = new sydetro.Type.HwCommList<ObjTreeviewitem>();
                PROJECTDEFINE.ImageLibraryInfos.Info.Add(
                    new ObjTreeviewitem() { Key = "0", Name = sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본"), Children = new sydetro.Type.HwCommList<ObjTreeviewitem>() }
                    );
                PROJECTDEFINE.ImageLibraryInfos.Info.Add(
                    new ObjTreeviewitem() { Key = "1", Name = sydetro.iasm.Module.GetAppResource("__SYS_0039", "사용자정의"), Children = new sydetro.Type.HwCommList<ObjTreeviewitem>() }
                    );
                try
                {
                    sydetro.iasm.File.SaveBinary(ImageFilePath, sydetro.Type.HwCommStruct.ToByteSW(PROJECTDEFINE.ImageLibraryInfos));
                }
                catch (Exception ex)
                {
                    sydetro.Type.MessageBoxEx.Show(ex.StackTrace, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
                }
            }
            else
            {
                byte[] Datas = sydetro.iasm.File.OpenBinary(ImageFilePath, false);
                ObjectLibraryTreeview info;
                try
                {
                    info = sydetro.Type.HwCommStruct.FromByteSW<ObjectLibraryTreeview>(Datas);
                    if (info.Info.Count >= 2)
                    {
                        info.Info[0].Name = sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본");
                        info.Info[1].Name = sydetro.iasm.Module.GetAppResource("__SYS_0039", "사용자정의");
                    }
                }
                catch (Exception)
                {
                    info = new ObjectLibraryTreeview();
                    // An unreadable image list is converted through FromBytes and rewritten in
                    // place, like the other libraries.
                    var ret = info.FromBytes(sydetro.Type.CommWorkMode.Normal, Datas);
                    sydetro.iasm.File.DeleteFile(ImageFilePath);
                    sydetro.iasm.File.SaveBinary(ImageFilePath, sydetro.Type.HwCommStruct.ToByteSW(info));
                }
                PROJECTDEFINE.ImageLibraryInfos = info;
            }

            // VectorFont
            PROJECTDEFINE.AppVectorFontPath = PROJECTDEFINE.AppDataRoot + PROJECTDEFINE.FolderName_VectorFont + @"\";
            // The vector font, bitmap font, default key window and simulation folders sit directly
            // under the data root, outside the library root. A library wipe therefore leaves them
            // in place.
            sydetro.iasm.File.CreateDirectory(PROJECTDEFINE.AppVectorFontPath);

            // Bitmapfont
            PROJECTDEFINE.AppBitmapFontPath = PROJECTDEFINE.AppDataRoot + PROJECTDEFINE.FolderName_BitmapFont + @"\";
            sydetro.iasm.File.CreateDirectory(PROJECTDEFINE.AppBitmapFontPath);

            //Default KeyWindow
            PROJECTDEFINE.AppDefaultKeyWindowsPath = PROJECTDEFINE.AppDataRoot + PROJECTDEFINE.FolderName_DefaultKeyWindows + @"\";
            sydetro.iasm.File.CreateDirectory(PROJECTDEFINE.AppDefaultKeyWindowsPath);

            //Simulation
            PROJECTDEFINE.AppSimulationPath = PROJECTDEFINE.AppDataRoot + PROJECTDEFINE.FolderName_Simulation + @"\";
            // This is the last folder created. When the method returns, every path field it
            // assigns in PROJECTDEFINE holds a value and all five library lists are loaded, unless
            // an exception escaped first.
            sydetro.iasm.File.CreateDirectory(PROJECTDEFINE.AppSimulationPath);
        }
    }
}
