/*
 * Manages library files on disk and links library images into a project. The tree-view helpers
 * read, append to and rewrite a LibManger.bin file under a library folder. The load and save
 * helpers move ObjectLibrary and ObjectLibraryInfo records, and the global type lists, to and from
 * binary files, and show a message box when decoding or encoding throws. The image check enters
 * through a LibraryCheckIMGFile overload and funnels into CoreLibraryCheckIMGFile. That method
 * collects the image keys used by the fill settings and walks the library's image folder. For each
 * matched file it reuses an existing project image or imports one through CoreNormalImageFile, and
 * for other modes also runs CoreOthers. It writes the chosen image key back into the fill
 * settings.
 */
using sydetro;
using static sydetro.iasm;
using sydetro.Base.Extension;
using sydetro.Type;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using Leadtools;
using Leadtools.Codecs;

namespace LibrarySolution
{
    /// <summary>
    /// Holds only static members and no fields, so every call works from its arguments, the
    /// PROJECTDEFINE globals and the files they point to.
    /// </summary>
    public static class LibraryFunc
    {
        /// <summary>
        /// 初始化庫模組
        /// </summary>
        public static void Init()
        {

        }

        /// <summary>
        /// 創建表項
        /// </summary>
        /// <param name="LibFolderPath"></param>
        /// <param name="FolderName"></param>
        /// <param name="FileName"></param>
        public static
        ObjTreeviewitem LibraryManangeCreate(string LibFolderPath,string FolderName,string FileName) 
        {
            // Entry to append: FolderName becomes the Key and FileName the Name. The same object
            // is returned whether or not the save succeeds.
            ObjTreeviewitem NewData = new ObjTreeviewitem { Key = FolderName,Name = FileName };
            string FilePath = "LibManger.bin";
            // The file name is appended with no separator, so LibFolderPath must already end in
            // one: "Lib\" gives "Lib\LibManger.bin", while "Lib" would give "LibLibManger.bin".
            string Path = LibFolderPath + FilePath;

            // Existing file: decode it, append the entry and write the whole tree back to the same
            // path.
            if (iasm.File.FileExist(Path, true))
            {
                ObjectLibraryTreeview NewProjectPath = new ObjectLibraryTreeview();
                FromByteResultALL FromByteResult = NewProjectPath.FromBytes(CommWorkMode.FullMode, iasm.File.OpenBinary(Path, false));
                if (FromByteResult.isSuccess)
                {
                    // Only a successful decode appends the new entry to Info.
                    NewProjectPath.Info.Add(NewData);
                }
                // The full tree is serialized again; SaveBinary runs only when encoding succeeds,
                // so a failed encode writes nothing.
                ToByteResultALL ResultGDKBytes = NewProjectPath.ToBytes(CommWorkMode.FullMode, 0);
                if (ResultGDKBytes.isSuccess)
                {
                    iasm.File.SaveBinary(Path, ResultGDKBytes.Result);
                }
            } 
            else
            {
                // No file yet: start a fresh tree, give Info a new list before the first Add, and
                // save it as a one-entry list.
                ObjectLibraryTreeview NewProjectPath = new ObjectLibraryTreeview();
                NewProjectPath.Info = new HwCommList<ObjTreeviewitem>();
                NewProjectPath.Info.Add(NewData);
                ToByteResultALL ResultGDKBytes = NewProjectPath.ToBytes(CommWorkMode.FullMode, 0);
                if (ResultGDKBytes.isSuccess)
                {
                    iasm.File.SaveBinary(Path, ResultGDKBytes.Result);
                }
            }

            return NewData;
        }
        /// <summary>
        /// 獲取TreeView數據
        /// </summary>
        /// <param name="LibFolderPath"></param>
        /// <returns></returns>
        public static
        ObjectLibraryTreeview LibraryManageGetData(string LibFolderPath)
        {
            string FilePath = "LibManger.bin";
            // Unlike LibraryManangeCreate, a backslash is inserted here, so LibFolderPath is given
            // without a trailing separator: "Lib" reads "Lib\LibManger.bin".
            string Path = LibFolderPath + "\\" + FilePath;

            // Null comes back both when the file is missing and when decoding fails, so callers
            // cannot tell the two apart and must check for null.
            if (iasm.File.FileExist(Path, true))
            {
                ObjectLibraryTreeview NewProjectPath = new ObjectLibraryTreeview();
                FromByteResultALL FromByteResult = NewProjectPath.FromBytes(CommWorkMode.FullMode, iasm.File.OpenBinary(Path, false));
                if (FromByteResult.isSuccess)
                {
                    return NewProjectPath;
                }
                return null;
            }
            return null;
        }
        /// <summary>
        /// 設定數據
        /// </summary>
        /// <param name="LibFolderPath"></param>
        public static
        void LibraryManageSetData(string LibFolderPath, ObjectLibraryTreeview SaveData)
        {
            string FilePath = "LibManger.bin";
            string Path = LibFolderPath + "\\" + FilePath;
            // A null tree is ignored and nothing is written.
            if (SaveData is null) return;
            // Full-mode encode; on failure no write happens and any existing file stays as it was.
            ToByteResultALL TDOB = SaveData.ToBytes(CommWorkMode.FullMode, 0);
            if (TDOB.isSuccess)
            {
                iasm.File.SaveBinary(Path, TDOB.Result);
            }
        }
        /// <summary>
        /// 拖出來時創出一個目標的ObjectLib
        /// </summary>
        /// <param name="ToTalObjectPath"></param>
        public static
        ObjectLibrary DropDataGetObjectLibrary(string ToTalObjectPath)
        {
            // The path is ToTalObjectPath, then "Object.", then the ObjectLibraryExt extension,
            // with nothing inserted between them, so the folder string must end in a separator.
            string Path = ToTalObjectPath + "Object." + PROJECTDEFINE.ObjectLibraryExt;

            if (iasm.File.FileExist(Path, true))
            {
                try
                {
                    ObjectLibrary Data = HwCommStruct.FromByteSW<ObjectLibrary>(iasm.File.OpenBinary(Path, false));
                    // FilePath receives the folder string that was passed in, not the path of the
                    // file just read.
                    Data.FilePath = ToTalObjectPath;
                    return Data;
                }
                catch (Exception ee)
                {
                    // Any exception while reading or decoding is shown by its message, and the
                    // method then falls through to return null.
                    MessageBoxEx.Show(ee.Message, MessageBoxButton.OK, MessageBoxImage.Hand);
                }
            }

            return null;
        }

        /// <summary>
        /// 储存庫info
        /// </summary>
        /// <param name="info"></param>
        /// <param name="SavePath"></param>
        public static
        void ObjectInfoSave(ObjectLibraryInfo info, string SavePath)
        {
            ToByteResultALL TDOB = info.ToBytes(CommWorkMode.FullMode, 0);
            if (TDOB.isSuccess)
            {
                // The Libraryinfo name is appended to SavePath with no separator, exactly as
                // ObjectInfoLoad builds its path, so a save and a load given the same folder
                // string use the same file.
                iasm.File.SaveBinary(SavePath + PROJECTDEFINE.Libraryinfo, TDOB.Result);
            }
        }
        /// <summary>
        /// 讀取庫Info
        /// </summary>
        /// <param name="LoadPath"></param>
        public static 
        ObjectLibraryInfo ObjectInfoLoad(string LoadPath)
        {
            string Path = LoadPath + PROJECTDEFINE.Libraryinfo;
            if (iasm.File.FileExist(Path, true))
            {
                try
                {
                    return HwCommStruct.FromByteSW<ObjectLibraryInfo>(iasm.File.OpenBinary(Path, false));
                }
                catch (Exception ee)
                {
                    // A decode exception shows its stack trace and yields null, the same result as
                    // a missing file.
                    MessageBoxEx.Show(ee.StackTrace, MessageBoxButton.OK, MessageBoxImage.Hand);
                    return null;
                }
            } 
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 讀取庫檔案
        /// </summary>
        /// <param name="LoadPath"></param>
        /// <returns></returns>
        public static
        ObjectLibrary ObjectLibraryLoad(string LoadPath)
        {
            // Unlike the other loaders, LoadPath is already the full file path and nothing is
            // appended to it.
            if (iasm.File.FileExist(LoadPath, true))
            {
                try
                {
                    return HwCommStruct.FromByteSW<ObjectLibrary>(iasm.File.OpenBinary(LoadPath, false));
                }
                catch (Exception ee)
                {
                    MessageBoxEx.Show(ee.StackTrace, MessageBoxButton.OK, MessageBoxImage.Hand);
                    return null;
                }
            }
            else return null;
        }

        /// <summary>
        /// 储存庫輪廓文件
        /// </summary>
        /// <param name="ObjType"></param>
        public static
        void SaveLibList(LibraryTypes ObjType)
        {
            // Each case serializes one global tree from PROJECTDEFINE with ToByteSW and writes it
            // to that library type's root plus its list file name; a value with no case writes
            // nothing.
            switch(ObjType)
            {
                case LibraryTypes.OBJECT:
                    // Exceptions are caught inside each case and shown as a stack trace, so the
                    // caller never sees them.
                    try
                    {
                        iasm.File.SaveBinary(PROJECTDEFINE.AppObjectLibraryRoot + PROJECTDEFINE.ObjectLibraryFileListName, HwCommStruct.ToByteSW<ObjectLibraryTreeview>(PROJECTDEFINE.ObjectLibraryInfos));
                    }
                    catch (Exception ee)
                    {
                        MessageBoxEx.Show(ee.StackTrace, MessageBoxButton.OK, MessageBoxImage.Hand);
                    }
                    break;
                case LibraryTypes.PART:
                    try
                    {
                        iasm.File.SaveBinary(PROJECTDEFINE.AppPartLibraryRoot + PROJECTDEFINE.PartLibraryFileListName, HwCommStruct.ToByteSW<ObjectLibraryTreeview>(PROJECTDEFINE.PartLibraryInfos));
                    }
                    catch (Exception ee)
                    {
                        MessageBoxEx.Show(ee.StackTrace, MessageBoxButton.OK, MessageBoxImage.Hand);
                    }
                    break;
                case LibraryTypes.KEY:
                    try
                    {
                        iasm.File.SaveBinary(PROJECTDEFINE.AppKeyLibraryRoot + PROJECTDEFINE.KeyLibraryFileListName, HwCommStruct.ToByteSW<ObjectLibraryTreeview>(PROJECTDEFINE.KeyLibraryInfos));
                    }
                    catch (Exception ee)
                    {
                        MessageBoxEx.Show(ee.StackTrace, MessageBoxButton.OK, MessageBoxImage.Hand);
                    }
                    break;
                case LibraryTypes.WINDOWS:
                    try
                    {
                        iasm.File.SaveBinary(PROJECTDEFINE.AppBaseScreenLibraryRoot + PROJECTDEFINE.BaseScreenLibraryFileListName, HwCommStruct.ToByteSW<ObjectLibraryTreeview>(PROJECTDEFINE.BaseScreenLibraryInfos));
                    }
                    catch (Exception ee)
                    {
                        MessageBoxEx.Show(ee.StackTrace, MessageBoxButton.OK, MessageBoxImage.Hand);
                    }
                    break;
                case LibraryTypes.IMAGE:
                    try
                    {
                        iasm.File.SaveBinary(PROJECTDEFINE.AppImageLibraryRoot + PROJECTDEFINE.ImageLibraryFileListName, HwCommStruct.ToByteSW<ObjectLibraryTreeview>(PROJECTDEFINE.ImageLibraryInfos));
                    }
                    catch (Exception ee)
                    {
                        MessageBoxEx.Show(ee.StackTrace, MessageBoxButton.OK, MessageBoxImage.Hand);
                    }
                    break;
            }
        }
        /// <summary>
        /// Passed unchanged through every LibraryCheckIMGFile overload into CoreLibraryCheckIMGFile
        /// as Mode; Normal is the default.
        /// </summary>
        public enum LibModes
        {
            Normal,
            ModelKeyWindowsLoad,
            B,
            IMAGEADDCHECK,
            Install,
            ObjectLibraryAdd,
            TakeIn,
            Uninstall
        }
        /// <summary>
        /// 函式庫 檢查並標記圖檔
        /// </summary>
        /// <param name="Pdata"></param>
        /// <param name="SelectProjectPathData"></param>
        /// <param name="ToTalObjectPath"></param>
        /// <param name="CheckFillMode"></param>
        /// <param name="ObjectLib"></param>
        public static 
        void LibraryCheckIMGFile(ProjectData Pdata, ProjectPathData SelectProjectPathData, string ToTalObjectPath, List<FillMode> CheckFillMode, FillSetting ObjectLib, LibModes Mode = LibModes.Normal)
        {
            // Single fill setting path: the FillSetting object itself gets its ResourceKey set to
            // the matched or new project image key.
            CoreLibraryCheckIMGFile(Pdata, SelectProjectPathData, ToTalObjectPath, CheckFillMode, ObjectLib, Mode);
        }
        /// <summary>
        /// 函式庫 檢查並標記圖檔
        /// </summary>
        /// <param name="Pdata"></param>
        /// <param name="SelectProjectPathData"></param>
        /// <param name="ToTalObjectPath"></param>
        /// <param name="CheckFillMode"></param>
        /// <param name="ObjectLib"></param>
        public static
        void LibraryCheckIMGFile(ProjectData Pdata, ProjectPathData SelectProjectPathData, string ToTalObjectPath, List<FillMode> CheckFillMode, ObjectLibrary ObjectLib, LibModes Mode = LibModes.Normal)
        {
            // Whole library path: image keys are collected from ObjectLib.Infos and rewritten
            // there through ObjectImageNumberSet.
            CoreLibraryCheckIMGFile(Pdata, SelectProjectPathData, ToTalObjectPath, CheckFillMode, ObjectLib, Mode);
        }

        /// <summary>
        /// 庫檢查方法
        /// </summary>
        /// <param name="Pdata"></param>
        /// <param name="SelectProjectPathData"></param>
        /// <param name="ToTalObjectPath"></param>
        /// <param name="CheckFillMode"></param>
        /// <param name="ObjectLib"></param>
        public static
        void LibraryCheckIMGFile(ProjectData Pdata, ProjectPathData SelectProjectPathData, string ToTalObjectPath, List<FillMode> CheckFillMode, HwCommList<GraphicsCommStruct> ObjectLib, LibModes Mode = LibModes.Normal)
        {
            // An empty list returns before any file access; a null list throws here because Count
            // is read first.
            if (ObjectLib.Count == 0)
            {
                return;
            }
            // Wraps the list as Infos of a new ObjectLibrary and re-enters through the
            // ObjectLibrary overload, so the core code sees an ObjectLibrary.
            LibraryCheckIMGFile(Pdata, SelectProjectPathData,ToTalObjectPath,  CheckFillMode, new ObjectLibrary { Infos = ObjectLib },Mode);
        }
        /// <summary>
        /// 核心實作
        /// </summary>
        /// <param name="Pdata"></param>
        /// <param name="Ppath"></param>
        /// <param name="ToTalObjectPath"></param>
        /// <param name="CheckFillMode"></param>
        /// <param name="ValueData"></param>
        private static
        void CoreLibraryCheckIMGFile(ProjectData Pdata, ProjectPathData Ppath, string ToTalObjectPath, List<FillMode> CheckFillMode, object ValueData, LibModes Mode = LibModes.Normal)
        {
            List<LibiraryKeyInfo> result = null;
            object ObjectFillSettingLib = null;
            bool bIsFillSetting = true;
            FillSetting singleFillSetting = null;
            ObjectLibrary CheckObjectLib = null;
            // The exact runtime type of ValueData picks the branch. A subclass of FillSetting or
            // ObjectLibrary matches neither, leaves result null and ends the call at the null
            // check below. A null ValueData throws on GetType.
            if (ValueData.GetType() == typeof(FillSetting))
            {
                bIsFillSetting = true;
                singleFillSetting = ValueData as FillSetting;
                // Wrapping the single setting in a one-item list lets the same key collector serve
                // both cases.
                result = ObjectFunc.GetObjectImageNumbers(new List<FillSetting> { singleFillSetting }, CheckFillMode);
            }
            else if (ValueData.GetType() == typeof(ObjectLibrary))
            {
                bIsFillSetting = false;
                CheckObjectLib = ValueData as ObjectLibrary;
                result = ObjectFunc.GetObjectImageNumbers(CheckObjectLib.Infos, CheckFillMode);
                // Only the library branch gathers the full fill setting list, whose tags are
                // cleared after the loop.
                ObjectFillSettingLib = ObjectFunc.GetTotalFillSetting(CheckObjectLib.Infos);
            }
                // Nothing to match: the method returns before the image folder is read, so a
                // source with no image keys never touches disk.
                if (result is null) return;
            if (result.Count == 0) return;
            // The image folder is a subfolder of ToTalObjectPath joined with no separator, so
            // ToTalObjectPath must already end in one.
            string ImagesPath = ToTalObjectPath + PROJECTDEFINE.LibraryDataImage + "\\";
            ProjectData ObjectProjectData = new ProjectData();
            if (iasm.File.FileExist(ToTalObjectPath + PROJECTDEFINE.LibraryDataImageinfo, true))
            {
                byte[] iData = iasm.File.OpenBinary(ToTalObjectPath + PROJECTDEFINE.LibraryDataImageinfo, false);
                ObjectProjectData = HwCommStruct.FromByteSW<ProjectData>(iData);
            }
            // Directory.GetFiles throws if the image folder does not exist. Every file in it is
            // tried, whatever its extension.
            string[] PICFiles = Directory.GetFiles(ImagesPath);
            foreach (string Path in PICFiles)
            {
                // The file's base name goes through HexTextToInteger and is cast to uint to form
                // the lookup key, which must equal the Key of an entry from GetObjectImageNumbers.
                uint key = (uint)ExtensionString.HexTextToInteger(iasm.File.GetFileOnlyName(Path),true);
                LibiraryKeyInfo pkInfo = result.Find(CheckData => CheckData.Key == key);
                // Files whose key no fill setting references are skipped.
                if (pkInfo == null)
                {
                    continue;
                }

                // The mode recorded for this key decides below whether CoreOthers also runs.
                FillMode ImageModeType = pkInfo.ImageFillMode;
                BitmapData Bititem = new BitmapData();

                // When the project already has this image, ProjectIMGFileExitsCheck fills Bititem
                // by ref and its ImageKey is reused with no copy. Otherwise CoreNormalImageFile
                // imports the file.
                if (ProjectDataFuncEx.ProjectIMGFileExitsCheck(Path, Pdata, ref Bititem, true))
                {

                    if (ValueData.GetType() == typeof(FillSetting))
                    {
                        FillSetting CheckData = ValueData as FillSetting;
                        CheckData.ResourceKey = Bititem.ImageKey;
                    }
                    else if (ValueData.GetType() == typeof(ObjectLibrary))
                    {
                        ObjectLibrary CheckData = ValueData as ObjectLibrary;
                        ObjectFunc.ObjectImageNumberSet(CheckData.Infos, CheckFillMode, key, Bititem.ImageKey, ImageModeType, true);
                    }

                }
                else
                {
                    // ImageModeType is passed by value, so any format-based change made inside
                    // stays in that method.
                    CoreNormalImageFile(pkInfo, Path, key, ImageModeType, Pdata, Ppath, CheckFillMode, ValueData);

                }
                // Records the library save type on the local entry, which is what CoreOthers
                // receives as BCheckData.
                Bititem.ImageSaveType = pkInfo.ImageType;

                // Normal and default-library images are finished after the step above. Every other
                // mode, such as vector or animation images, goes on to CoreOthers, which may
                // rewrite ImageModeType through ref.
                switch (ImageModeType)
                {
                    case FillMode.NormalImageFile:
                    case FillMode.DefaultLibrary:

                        break;
                    default:
                        CoreOthers(Bititem, pkInfo, Path, key,ref ImageModeType, Pdata, Ppath, CheckFillMode, ValueData);
                        break;
                }

            }
            // After all keys are written, tags on every fill setting gathered from the library are
            // cleared; settings with null TagLists are skipped. The cast requires
            // GetTotalFillSetting to have returned a List<FillSetting>.
            if (ObjectFillSettingLib != null)
            {
                if (ValueData.GetType() == typeof(ObjectLibrary))
                {
                    List<FillSetting> ResultObjectFillSettingLib = (List<FillSetting>)ObjectFillSettingLib;
                    foreach (FillSetting fillData in ResultObjectFillSettingLib)
                    {
                        if (fillData.TagLists is null) continue;
                        fillData.TagLists.Clear();
                    }
                }
            }
        }

        /// <summary>
        /// Imports one library image into the project on the normal path. It reads the format and
        /// size with LEADTOOLS and builds a new BitmapData under the next key from AlignIMGNo. If
        /// its save type already equals the project's ImageColor, the file is copied as is;
        /// otherwise it is converted to that color and the target machine's resolution. An
        /// AllBitmap entry with the same hash, size, width and height is reused instead of adding
        /// one, and the chosen key is written into ValueData.
        /// </summary>
        private static void CoreNormalImageFile(LibiraryKeyInfo ResultInfo, string FilePath, uint key, FillMode ImageModeType, ProjectData Pdata, ProjectPathData SelectProjectPathData, List<FillMode> CheckFillMode, object ValueData)
        {
            string ExtionType = "";
            int Width = 0;
            int Height = 0;
            long Size = 0;
            using (RasterCodecs iCodecs = new RasterCodecs())
            {
                // GetInformation with true asks for the total page count; the codec object is
                // disposed when the using block ends.
                var ImageInfo = iCodecs.GetInformation(FilePath, true);
                Width = ImageInfo.Width;
                Height = ImageInfo.Height;
                Size = ImageInfo.SizeDisk;
                // The format picks the mode and extension: PNG keeps DefaultLibrary only if the
                // key was recorded that way, else NormalImageFile; EMF becomes a vector image and
                // multi-frame GIF an animation. Any other format keeps the incoming mode and
                // leaves the extension text as just ".".
                if (ImageInfo.Format == RasterImageFormat.Png)
                {
                    if (ResultInfo.ImageFillMode == FillMode.DefaultLibrary) ImageModeType = FillMode.DefaultLibrary;
                    else ImageModeType = FillMode.NormalImageFile;
                    ExtionType = "PNG";
                }
                else if (ImageInfo.Format == RasterImageFormat.Emf)
                {
                    ImageModeType = FillMode.VectorImageFile;
                    ExtionType = "EMF";
                }
                else if (ImageInfo.Format == RasterImageFormat.Gifmulti)
                {
                    ImageModeType = FillMode.AnimationFile;
                    ExtionType = "GIF";
                }
            }
            BitmapData Bititem = new BitmapData();
            // A fresh key is taken before a duplicate is searched for; when a duplicate is found
            // this entry is dropped and never added to AllBitmap.
            Bititem.ImageKey = ProjectDataFuncEx.AlignIMGNo(Pdata);
            Bititem.ImageType = ImageModeType;
            Bititem.ImageSaveType = ResultInfo.ImageType;
            Bititem.ImageFileName = ExtensionNumber.ToHexFileName(Bititem.ImageKey, "." + ExtionType);
            Bititem.RealImageFileName = FilePath;
            // The source file's hash is stored as both current and before info; the convert branch
            // later replaces ImageInfo with the converted file's hash but keeps BeforeImageInfo.
            Bititem.ImageInfo = Bititem.BeforeImageInfo = iasm.File.GetFileHash(FilePath);
            Bititem.ImageFileSize = (ulong)Size;
            Bititem.ImageWidth = Width;
            Bititem.ImageHeight = Height;
            // Same color format as the project: no conversion, only a reuse or a plain copy.
            if (ResultInfo.ImageType == Pdata.CommonSetting.AssistanceSetting.ImageColor)
            {
                // A match needs all four of hash, disk size, width and height to agree.
                BitmapData idata = Pdata.AllBitmap.Find(CheckData => CheckData.ImageInfo == Bititem.ImageInfo && CheckData.ImageFileSize == Bititem.ImageFileSize && CheckData.ImageWidth ==
                Bititem.ImageWidth && CheckData.ImageHeight == Bititem.ImageHeight);
                if (!(idata is null))
                {
                    // OldModeType is the mode already set on the new entry, reused with the
                    // existing key.
                    FillMode OldModeType = Bititem.ImageType;
                    if (ValueData.GetType() == typeof(FillSetting))
                    {
                        FillSetting CheckData = ValueData as FillSetting;
                        CheckData.ResourceKey = idata.ImageKey;
                    }
                    else if (ValueData.GetType() == typeof(ObjectLibrary))
                    {
                        ObjectLibrary CheckData = ValueData as ObjectLibrary;
                        ObjectFunc.ObjectImageNumberSet(CheckData.Infos, CheckFillMode, key, idata.ImageKey, OldModeType, true);
                    }
                }
                else
                {
                    // Copied into the selected project's image folder under the new hex file name.
                    iasm.File.CopyFile(FilePath, SelectProjectPathData.Path_Image + Bititem.ImageFileName, true);
                    if (ValueData.GetType() == typeof(FillSetting))
                    {
                        FillSetting CheckData = ValueData as FillSetting;
                        CheckData.ResourceKey = Bititem.ImageKey;
                    }
                    else if (ValueData.GetType() == typeof(ObjectLibrary))
                    {
                        ObjectLibrary CheckData = ValueData as ObjectLibrary;
                        ObjectFunc.ObjectImageNumberSet(CheckData.Infos, CheckFillMode, key, Bititem.ImageKey, ImageModeType, true);
                    }
                    // Only a copied image with no match is added to AllBitmap.
                    Pdata.AllBitmap.Add(Bititem);
                }
            }
            else
            {
                string TargetPath = SelectProjectPathData.Path_Image + Bititem.ImageFileName;
                // Different color format: convert to the project color and the target machine's
                // resolution, writing straight into the project image folder.
                LeadTools.ConvertImageSave(FilePath, TargetPath, Pdata.CommonSetting.AssistanceSetting.ImageColor , new Size(Pdata.TargetMachine.ResolutionsWidth, Pdata.TargetMachine.ResolutionsHeight));
                // Save type, hash, size and dimensions are recomputed from the converted file, so
                // the duplicate search compares converted output with what the project already
                // holds.
                Bititem.ImageSaveType = Pdata.CommonSetting.AssistanceSetting.ImageColor;
                Bititem.ImageInfo = iasm.File.GetFileHash(TargetPath);
                Bititem.ImageFileSize = (ulong)iasm.File.GetFileSize(TargetPath);
                var getwidth = Picture.GetImageWidth(TargetPath);
                Bititem.ImageWidth = getwidth.Width;
                Bititem.ImageHeight = getwidth.Height;
                BitmapData idata = Pdata.AllBitmap.Find(CheckData => CheckData.ImageInfo == Bititem.ImageInfo && CheckData.ImageFileSize == Bititem.ImageFileSize && CheckData.ImageWidth ==
                Bititem.ImageWidth && CheckData.ImageHeight == Bititem.ImageHeight);
                if (!(idata is null))
                {
                    FillMode OldModeType = Bititem.ImageType;
                    if (ValueData.GetType() == typeof(FillSetting))
                    {
                        FillSetting CheckData = ValueData as FillSetting;
                        CheckData.ResourceKey = idata.ImageKey;                        
                    }
                    else if (ValueData.GetType() == typeof(ObjectLibrary))
                    {
                        ObjectLibrary CheckData = ValueData as ObjectLibrary;
                        ObjectFunc.ObjectImageNumberSet(CheckData.Infos, CheckFillMode, key, idata.ImageKey, OldModeType, true);
                    }
                }
                else
                {
                    if (ValueData.GetType() == typeof(FillSetting))
                    {
                        FillSetting CheckData = ValueData as FillSetting;
                        // Only this branch sets the FillSetting's FillMode along with its key.
                        CheckData.FillMode = ImageModeType;
                        CheckData.ResourceKey = Bititem.ImageKey;
                    }
                    else if (ValueData.GetType() == typeof(ObjectLibrary))
                    {
                        ObjectLibrary CheckData = ValueData as ObjectLibrary;
                        ObjectFunc.ObjectImageNumberSet(CheckData.Infos, CheckFillMode, key, Bititem.ImageKey, ImageModeType, true);
                    }
                    // The converted image has no match, so it is registered under its new key.
                    Pdata.AllBitmap.Add(Bititem);
                }
            }
        }

        /// <summary>
        /// Second pass for images whose recorded mode is neither normal nor default library. It
        /// re-detects the format into the caller's ImageModeType through ref, then checks the
        /// project again with the caller's BitmapData. If the image exists, its key is reused; for
        /// a library the stored ImageType overrides the detected one. Otherwise the file is copied
        /// unconverted under a new key and added to AllBitmap without the hash-based reuse search
        /// that CoreNormalImageFile performs.
        /// </summary>
        private static void CoreOthers (BitmapData BCheckData, LibiraryKeyInfo ResultInfo, string FilePath, uint key,ref FillMode ImageModeType, ProjectData Pdata, ProjectPathData SelectProjectPathData, List<FillMode> CheckFillMode, object ValueData)
        {
            string ExtionType = "";
            int Width = 0;
            int Height = 0;
            long Size = 0;
            // Same format mapping as CoreNormalImageFile, but here the result flows back to
            // CoreLibraryCheckIMGFile through ref.
            using (RasterCodecs iCodecs = new RasterCodecs())
            {
                var ImageInfo = iCodecs.GetInformation(FilePath, true);
                Width = ImageInfo.Width;
                Height = ImageInfo.Height;
                Size = ImageInfo.SizeDisk;
                if (ImageInfo.Format == RasterImageFormat.Png)
                {
                    if (ResultInfo.ImageFillMode == FillMode.DefaultLibrary) ImageModeType = FillMode.DefaultLibrary;
                    else ImageModeType = FillMode.NormalImageFile;
                    ExtionType = "PNG";
                }
                else if (ImageInfo.Format == RasterImageFormat.Emf)
                {
                    ImageModeType = FillMode.VectorImageFile;
                    ExtionType = "EMF";
                }
                else if (ImageInfo.Format == RasterImageFormat.Gifmulti)
                {
                    ImageModeType = FillMode.AnimationFile;
                    ExtionType = "GIF";
                }
            }

            // BCheckData is passed by ref, so a match replaces the caller's entry and supplies the
            // key.
            if (ProjectDataFuncEx.ProjectIMGFileExitsCheck(FilePath, Pdata, ref BCheckData, true))
            {
                if (ValueData.GetType() == typeof(FillSetting))
                {
                    FillSetting CheckData = ValueData as FillSetting;
                    CheckData.ResourceKey = BCheckData.ImageKey;
                }
                else if (ValueData.GetType() == typeof(ObjectLibrary))
                {
                    ObjectLibrary CheckData = ValueData as ObjectLibrary;
                    if (!(BCheckData.ImageType == ImageModeType))  //動態
                        ImageModeType = BCheckData.ImageType;
                    ObjectFunc.ObjectImageNumberSet(CheckData.Infos, CheckFillMode, key, BCheckData.ImageKey, ImageModeType, false);
                }
            }
            else
            {
                // No match: a new entry under the next key keeps the library save type, because no
                // color conversion happens on this path.
                BitmapData Bititem = new BitmapData();
                Bititem.ImageKey = ProjectDataFuncEx.AlignIMGNo(Pdata);
                Bititem.ImageType = ImageModeType;
                Bititem.ImageSaveType = ResultInfo.ImageType;
                Bititem.ImageFileName = ExtensionNumber.ToHexFileName(Bititem.ImageKey, "." + ExtionType);
                Bititem.RealImageFileName = FilePath;
                Bititem.BeforeImageInfo = Bititem.ImageInfo = iasm.File.GetFileHash(FilePath);
                Bititem.ImageFileSize = (ulong)Size;
                Bititem.ImageWidth = Width;
                Bititem.ImageHeight = Height;
                if (ValueData.GetType() == typeof(FillSetting))
                {
                    FillSetting CheckData = ValueData as FillSetting;
                    CheckData.ResourceKey = Bititem.ImageKey;
                }
                else if (ValueData.GetType() == typeof(ObjectLibrary))
                {
                    ObjectLibrary CheckData = ValueData as ObjectLibrary;
                    ObjectFunc.ObjectImageNumberSet(CheckData.Infos, CheckFillMode, key, Bititem.ImageKey, ImageModeType, false);
                }

                // The copy happens after the key is written into ValueData, and the entry is added
                // to AllBitmap last.
                iasm.File.CopyFile(FilePath, SelectProjectPathData.Path_Image + Bititem.ImageFileName, true);

                Pdata.AllBitmap.Add(Bititem);
            }
        }
    }
}
