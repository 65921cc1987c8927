/*
 * Brings one image referenced by a pasted item from another library into the current project and
 * points the pasted object's fill at the project's image key. The source file lives under the
 * pasted item's image folder. If the project already recognises that file, the object is simply
 * re-pointed to the existing key. Otherwise a new BitmapData is built with a fresh key. For
 * Pattern and AnimationFilm images, the file is copied or colour-converted and first checked
 * against every bitmap in Pdata.AllBitmap for a duplicate. Every other image type is copied and
 * registered without that check.
 */
using LibrarySolution;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using sydetro;
using ICSharpCode.AvalonEdit;
using ICSharpCode.AvalonEdit.CodeCompletion;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Grid;
using System.Windows.Input;
using static ClientSolution.MainWindow;

namespace ClientSolution
{
    public partial class MainWindow
    { 
        /// <summary>
        /// CheckImagekey holds the key the pasted object currently uses. CheckDataObject decides
        /// which ObjectImageNumberSet overload rewrites that key. For any DataType other than
        /// GraphicsCommStruct or FillSetting, files may still be copied and bitmaps added, but no
        /// reference is changed.
        /// </summary>
        private void CoreDataCopy_OtherLib(ProjectData Pdata, ProjectPathData PPData,
              ScreenData Screen, List<FillMode> CheckFillMode, MediaInfo Minfo, LibiraryKeyInfo CheckImagekey,
              ClipShapeExItems PasteAdditem, DataCopyLib CheckDataObject)
        {
            // Without media info there is no file name to locate, so nothing is copied and the
            // pasted object keeps its old key.
            if (Minfo == null) return;

            BitmapData Bititem = new BitmapData();
            // The key is captured once here and compared against every candidate key below.
            // Re-pointing is skipped whenever the chosen key already equals it.
            uint OldImageKey = CheckImagekey.Key;
            string OldImagePath = "";
            // The source path is built from the pasted item's own image folder, not the current
            // project's folder PPData.Path_Image, which is where new files are written.
            OldImagePath = PasteAdditem.PPath.Path_Image + Minfo.FileInfo.ImageFileName;

            // When this check succeeds, Bititem is filled with the project's matching bitmap
            // through ref, and its ImageKey and ImageType drive the remap. No file is copied in
            // this branch.
            if (ProjectDataFuncEx.ProjectIMGFileExitsCheck(OldImagePath, Pdata, ref Bititem, true))
            {
                // If the project already stores the image under the same key, the object's
                // references are already correct.
                if (OldImageKey != Bititem.ImageKey)
                {
                    FillMode CheckImageType = Bititem.ImageType;
                    // GraphicsCommStruct passes the image type by value with a false flag, while
                    // FillSetting passes it by ref. The surrounding code does not read the ref
                    // value back.
                    switch (CheckDataObject.DataType)
                    {
                        case DataCopyLibTypes.GraphicsCommStruct:
                            ObjectFunc.ObjectImageNumberSet(CheckDataObject.DataGraphicsCommStruct,
                                CheckFillMode, OldImageKey, Bititem.ImageKey, CheckImageType, false);
                            break;
                        case DataCopyLibTypes.FillSetting:
                            ObjectFunc.ObjectImageNumberSet(CheckDataObject.DataFillSetting,
                                CheckFillMode, OldImageKey, Bititem.ImageKey, ref CheckImageType);
                            break;
                        default:
                            break;
                    }
                }
            }
            else
            {
                // Only Pattern and AnimationFilm images go through the colour-format comparison
                // and duplicate search. All other types take the plain copy branch further down.
                if (Minfo.FileInfo.ImageType == FillMode.Pattern || Minfo.FileInfo.ImageType == FillMode.AnimationFilm)
                {
                    BitmapData NewImgeData = new BitmapData();
                    // This key is kept only if NewImgeData is later added to AllBitmap. When a
                    // duplicate is found, the key is discarded and the existing bitmap's key is
                    // used instead.
                    NewImgeData.ImageKey = ProjectDataFuncEx.AlignIMGNo(Pdata);
                    NewImgeData.ImageType = Minfo.FileInfo.ImageType;
                    NewImgeData.ImageSaveType = Minfo.Colorinfo.ImageType;
                    string ExFile = iasm.File.GetFileExtension(OldImagePath, true);
                    // The stored file name is derived from the new integer key, followed by a dot
                    // and the extension taken from the source path. As a result, files from
                    // different libraries land under key-based names in the project folder.
                    NewImgeData.ImageFileName = NewImgeData.ImageKey.ToInteger().ToHexFileName("." + ExFile);
                    NewImgeData.RealImageFileName = Minfo.FileInfo.RealImageFileName;
                    // BeforeImageInfo keeps the source's ImageInfo. In the conversion branch
                    // below, ImageInfo is overwritten with the converted file's hash while
                    // BeforeImageInfo still holds the original value.
                    NewImgeData.ImageInfo = NewImgeData.BeforeImageInfo = Minfo.FileInfo.ImageInfo;
                    NewImgeData.ImageHashKey = Minfo.FileInfo.ImageHashKey;
                    NewImgeData.ImageFileSize = Minfo.FileInfo.ImageFileSize;
                    NewImgeData.ImageWidth = Minfo.FileInfo.ImageWidth;
                    NewImgeData.ImageHeight = Minfo.FileInfo.ImageHeight;

                    // A source already saved in the project's configured colour format can be
                    // copied as-is. Otherwise it has to be converted first so every stored image
                    // matches that setting.
                    if (NewImgeData.ImageSaveType == Pdata.CommonSetting.AssistanceSetting.ImageColor)
                    {
                        //判斷是否有相同檔案
                        BitmapData ExitImgData = Pdata.AllBitmap.Find(CheckData =>
                             CheckData.ImageInfo == NewImgeData.ImageInfo &&
                             CheckData.ImageFileSize == NewImgeData.ImageFileSize &&
                             CheckData.ImageWidth == NewImgeData.ImageWidth &&
                             CheckData.ImageHeight == NewImgeData.ImageHeight);

                        // A bitmap counts as the same image only when ImageInfo, file size, width
                        // and height all match. Reusing it avoids storing a second copy of
                        // identical content.
                        if (ExitImgData != null)
                        {
                            FillMode CheckImageType = NewImgeData.ImageType;
                            {
                                // The duplicate's own key replaces the old one, so no file is
                                // copied and AllBitmap is left unchanged.
                                if (OldImageKey != ExitImgData.ImageKey)
                                {
                                    switch (CheckDataObject.DataType)
                                    {
                                        case DataCopyLibTypes.GraphicsCommStruct:
                                            ObjectFunc.ObjectImageNumberSet(CheckDataObject.DataGraphicsCommStruct,
                                                CheckFillMode, OldImageKey, ExitImgData.ImageKey, CheckImageType, false);
                                            break;
                                        case DataCopyLibTypes.FillSetting:
                                            ObjectFunc.ObjectImageNumberSet(CheckDataObject.DataFillSetting,
                                                CheckFillMode, OldImageKey, ExitImgData.ImageKey, ref CheckImageType);
                                            break;
                                        default:
                                            break;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // The file is copied under its new key-based name before the bitmap is
                            // registered, so the AllBitmap entry added afterwards refers to a file
                            // that now exists.
                            iasm.File.CopyFile(OldImagePath, PPData.Path_Image + NewImgeData.ImageFileName, true);
                            FillMode CheckImageType = NewImgeData.ImageType;
                            {
                                if (OldImageKey != NewImgeData.ImageKey)
                                {
                                    switch (CheckDataObject.DataType)
                                    {
                                        case DataCopyLibTypes.GraphicsCommStruct:
                                            ObjectFunc.ObjectImageNumberSet(CheckDataObject.DataGraphicsCommStruct,
                                        CheckFillMode, OldImageKey, NewImgeData.ImageKey, CheckImageType, false);
                                            break;
                                        case DataCopyLibTypes.FillSetting:
                                            ObjectFunc.ObjectImageNumberSet(CheckDataObject.DataFillSetting,
                                        CheckFillMode, OldImageKey, NewImgeData.ImageKey, ref CheckImageType);
                                            break;
                                        default:
                                            break;
                                    }
                                }
                            }
                            // The bitmap is registered only after the copy and the remap, and only
                            // when no duplicate was found.
                            Pdata.AllBitmap.Add(NewImgeData);
                        }
                    }
                    else
                    {
                        // The converted output is written directly into the project image folder
                        // under the new name. If it turns out to be a duplicate, it is deleted
                        // again.
                        string TempNormalPath = PPData.Path_Image + NewImgeData.ImageFileName;
                        // The conversion uses the project's configured image colour and passes the
                        // target machine's resolution as the size. Because the output can differ
                        // from the source, its hash, size and dimensions are re-read below.
                        LeadTools.ConvertImageSave(OldImagePath, TempNormalPath, Pdata.CommonSetting.AssistanceSetting.ImageColor,
                            new System.Windows.Size(Pdata.TargetMachine.ResolutionsWidth, Pdata.TargetMachine.ResolutionsHeight));
                        NewImgeData.ImageSaveType = Pdata.CommonSetting.AssistanceSetting.ImageColor;
                        // ImageInfo now holds the hash of the converted file. This lets the
                        // duplicate search compare like with like against bitmaps that were
                        // converted the same way earlier.
                        NewImgeData.ImageInfo = iasm.File.GetFileHash(TempNormalPath);
                        NewImgeData.ImageFileSize = (ulong)iasm.File.GetFileSize(TempNormalPath);
                        var CheckSize = iasm.Picture.GetImageWidth(TempNormalPath);
                        NewImgeData.ImageWidth = CheckSize.Width;
                        NewImgeData.ImageHeight = CheckSize.Height;

                        // This search runs after conversion, so a source in a different colour
                        // format can still match an image already stored in the project.
                        BitmapData ExitImgData = Pdata.AllBitmap.Find(CheckData =>
                             CheckData.ImageInfo == NewImgeData.ImageInfo &&
                             CheckData.ImageFileSize == NewImgeData.ImageFileSize &&
                             CheckData.ImageWidth == NewImgeData.ImageWidth &&
                             CheckData.ImageHeight == NewImgeData.ImageHeight);

                        if (ExitImgData != null)
                        {
                            // Removing the freshly converted file prevents an orphaned copy,
                            // because the existing bitmap is reused instead.
                            iasm.File.DeleteFile(TempNormalPath);
                            // In this branch the image type comes from the existing bitmap, not
                            // from the source's info.
                            FillMode CheckImageType = ExitImgData.ImageType;
                            {
                                if (OldImageKey != ExitImgData.ImageKey)
                                {
                                    switch (CheckDataObject.DataType)
                                    {
                                        case DataCopyLibTypes.GraphicsCommStruct:
                                            ObjectFunc.ObjectImageNumberSet(CheckDataObject.DataGraphicsCommStruct,
                                                            CheckFillMode, OldImageKey, ExitImgData.ImageKey, CheckImageType, false);
                                            break;
                                        case DataCopyLibTypes.FillSetting:
                                            ObjectFunc.ObjectImageNumberSet(CheckDataObject.DataFillSetting,
                                                            CheckFillMode, OldImageKey, ExitImgData.ImageKey, ref CheckImageType);
                                            break;
                                        default:
                                            break;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Here the bitmap is added before the remap. This is the reverse of
                            // the same-colour branch, but the remap reads only the key and type,
                            // so the order has no effect.
                            Pdata.AllBitmap.Add(NewImgeData);
                            {
                                if (OldImageKey != NewImgeData.ImageKey)
                                {
                                    FillMode CheckImageType = NewImgeData.ImageType;
                                    switch (CheckDataObject.DataType)
                                    {
                                        case DataCopyLibTypes.GraphicsCommStruct:
                                            ObjectFunc.ObjectImageNumberSet(CheckDataObject.DataGraphicsCommStruct,
                                                            CheckFillMode, OldImageKey, NewImgeData.ImageKey, CheckImageType, false);
                                            break;
                                        case DataCopyLibTypes.FillSetting:
                                            ObjectFunc.ObjectImageNumberSet(CheckDataObject.DataFillSetting,
                                                            CheckFillMode, OldImageKey, NewImgeData.ImageKey, ref CheckImageType);
                                            break;
                                        default:
                                            break;
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Non-Pattern, non-AnimationFilm images skip both the colour check and the
                    // duplicate search. Each paste through this branch therefore adds a new key, a
                    // new file and a new AllBitmap entry.
                    BitmapData NewImgeData = new BitmapData();
                    NewImgeData.ImageKey = ProjectDataFuncEx.AlignIMGNo(Pdata);
                    NewImgeData.ImageType = Minfo.FileInfo.ImageType;
                    NewImgeData.ImageSaveType = Minfo.Colorinfo.ImageType;
                    string ExFile = iasm.File.GetFileExtension(OldImagePath, true);
                    NewImgeData.ImageFileName = NewImgeData.ImageKey.ToInteger().ToHexFileName("." + ExFile);
                    NewImgeData.RealImageFileName = Minfo.FileInfo.RealImageFileName;
                    NewImgeData.ImageInfo = NewImgeData.BeforeImageInfo = Minfo.FileInfo.ImageInfo;
                    NewImgeData.ImageFileSize = Minfo.FileInfo.ImageFileSize;
                    NewImgeData.ImageWidth = Minfo.FileInfo.ImageWidth;
                    NewImgeData.ImageHeight = Minfo.FileInfo.ImageHeight;

                    string TempCopyPath = PPData.Path_Image + NewImgeData.ImageFileName;
                    // The file is copied unconverted, keeping its original colour format, which is
                    // also recorded in ImageSaveType.
                    iasm.File.CopyFile(OldImagePath, TempCopyPath, true);
                    FillMode CheckImageType = NewImgeData.ImageType;
                    {
                        if (OldImageKey != NewImgeData.ImageKey)
                        {
                            switch (CheckDataObject.DataType)
                            {
                                case DataCopyLibTypes.GraphicsCommStruct:
                                    ObjectFunc.ObjectImageNumberSet(CheckDataObject.DataGraphicsCommStruct,
                                        CheckFillMode, OldImageKey, NewImgeData.ImageKey, CheckImageType, false);
                                    break;
                                case DataCopyLibTypes.FillSetting:
                                    ObjectFunc.ObjectImageNumberSet(CheckDataObject.DataFillSetting,
                                                    CheckFillMode, OldImageKey, NewImgeData.ImageKey, ref CheckImageType);
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                    // Registration follows the copy and remap, matching the same-colour copy
                    // branch above.
                    Pdata.AllBitmap.Add(NewImgeData);
                }
            }
        }
    }
}
