/*
 * Brings the project's image folder in line with what the screens use: it creates rotated or
 * scaled copies of fill images and deletes image and parts-library files that nothing refers to.
 * It first indexes the image files already on disk by the key in their names. It then walks every
 * screen and object, collecting the resource and part keys it finds into DefaultIMGKeys, and marks
 * each angle/scale variant key it finds or creates in CheckKey. Unreferenced parts files are
 * removed next, and the part libraries that remain add their image keys. Two final passes delete
 * image files and bitmap entries that fall outside these sets. The Files snapshot, OldKeys and
 * CheckKey are shared by all these passes, so their order matters.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.FileIO;
using SharpLua;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using GraphicDrawingPannelLibrary;
using sydetro;
using sydetro.Type;
using ICSharpCode.AvalonEdit;
using DevExpress.Xpf.Ribbon;
using System.Windows.Forms;
using System.Windows.Media.Effects;
using LibrarySolution;
using LibrarySolution.Resources;
using static LibrarySolution.BackgroundFunc;
using static LibrarySolution.ObjectFunc;
using System.Net.Mail;
using System.Xml.Serialization;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Docking;
using System.Net.NetworkInformation;

namespace ClientSolution
{
    public static class ProjectDataFunc
    {

        /// <summary>
        /// Modifies disk and PData in place by deleting files and removing AllBitmap entries.
        /// PPath.Path_Image and PPath.Path_Parts must exist, because Directory.GetFiles throws
        /// otherwise. PData must hold a "PARTDATA" tag for every parts-library fill met on a shape.
        /// </summary>
        public static void ALLImageCheckTrans(ProjectData PData, ProjectPathData PPath)
        {
            // Files is a snapshot taken before any file is written, so variant images created
            // further down are not in it and are only reached by the final OldKeys sweep.
            string[] Files = System.IO.Directory.GetFiles(PPath.Path_Image);

            // CheckKey gathers the variant keys still in use. OldKeys indexes variant image files
            // already on disk, plus the ones created during this run.
            List<uint> CheckKey = new List<uint>();
            SortedList<uint, ProjectDataFuncEx.IMGKeyInfo> OldKeys = new SortedList<uint, ProjectDataFuncEx.IMGKeyInfo>();
            /*전체 Images 검색하여 Save시 추가된 또는 Rotation된 이미지 저장 // RotateNo에 Rotation정보가 포함되어 있기 때문에 Rotation저장(Key) 정보의 이미지 */
            foreach (string Path in Files)
            {
                string Name = sydetro.iasm.File.GetFileOnlyName(Path);
                // The bare file name becomes the key. If several files share a name with different
                // extensions, only the first path found is kept in OldKeys.
                uint Key = (uint)sydetro.ExtensionString.HexTextToInteger(Name);
                if (!OldKeys.ContainsKey(Key))
                {
                    // Only keys that isCheckIMGOrginal rejects go into OldKeys, so OldKeys holds
                    // generated variants, while originals are judged later against DefaultIMGKeys
                    // alone.
                    if (!BackgroundFunc.isCheckIMGOrginal(Key))
                    {
                        ProjectDataFuncEx.IMGKeyInfo write = new ProjectDataFuncEx.IMGKeyInfo();
                        write.FullPath = Path;
                        write.FolderPath = sydetro.iasm.File.GetFileLastPath(Path);
                        write.Key = Key;
                        write.Ext = sydetro.iasm.File.GetFileExtension(Path);
                        OldKeys.Add(Key, write);
                    }
                }
            }
            //Default Image검사[시작] // DefaultIMGKeys
            List<uint> DefaultIMGKeys = new List<uint>();
            // Only fills in these modes contribute keys; a fill in any other mode is ignored
            // throughout.
            List<FillMode> FillModeCheck = new List<FillMode>
            { FillMode.NormalImageFile, FillMode.VectorImageFile, FillMode.AnimationFile, FillMode.DefaultLibrary, FillMode.PartsLibrary };
            // Set when any screen or object fill uses a parts library; it later triggers loading
            // every remaining parts file for the image keys inside it.
            bool isPartLibraryCheck = false;
            // Part library keys referenced anywhere in the project; parts files whose key is not
            // listed here are deleted below.
            List<uint> PartIDKeyNo = new List<uint>();
            for (int i = 0; i < PData.AllScreens.Count; i++)
            {
                #region 화면전체의 패턴정보 체크
                ScreenData Sdata = PData.AllScreens[i];
                if (Sdata.Fill != null)
                {
                    // The screen background fill counts the same way as object fills: both its
                    // part key and its resource key are recorded.
                    if (FillModeCheck.Contains(Sdata.Fill.FillMode))
                    {
                        if (FillMode.PartsLibrary == Sdata.Fill.FillMode)
                        {
                            if (!PartIDKeyNo.Contains(Sdata.Fill.PartLibraryKey))
                                PartIDKeyNo.Add(Sdata.Fill.PartLibraryKey);
                            isPartLibraryCheck = true;
                        }
                        if (!DefaultIMGKeys.Contains(Sdata.Fill.ResourceKey))
                            DefaultIMGKeys.Add(Sdata.Fill.ResourceKey);
                    }
                }
                #endregion
                // Created once per screen and grown across all of that screen's objects; it is
                // only read after the object loop finishes.
                List<PropertyTypeList> GFillType = new List<PropertyTypeList>();
                for (int k = 0; k < Sdata.AllObjects.Count; k++)
                {
                    // Runs before the shape check, so objects that are not shapes still contribute
                    // their fill keys.
                    COMMDEFINE.GetPropertyListByType(GFillType, Sdata.AllObjects[k], typeof(FillSetting), true);
                    if (ObjectFunc.isShape(ObjectFunc.GetObjectObjectList(Sdata.AllObjects[k])))
                    {
                        #region 상단 공통에 대한 객체에 대한 체크

                        // For shapes, the fills come from the top graphics layer, whose Angle
                        // (rotation plus X and Y scale) decides which variant image key is needed.
                        GraphicsLayer gTemp = ObjectFunc.GetGraphicsLayerItem(Sdata.AllObjects[k]);//[공통화에 필요 <- 객체의 최상위 부모.
                        List<PropertyTypeList> GType = new List<PropertyTypeList>();
                        COMMDEFINE.GetPropertyListByType(GType, gTemp, typeof(FillSetting), true);
                        if (GType.Count > 0)
                        {
                            for (int g = 0; g < GType.Count; g++)
                            {
                                if (null == GType[g])
                                    continue;
                                FillSetting fsetting = (FillSetting)GType[g].Target;
                                if (null == fsetting)
                                    continue;

                                if (FillMode.PartsLibrary == fsetting.FillMode)
                                {
                                    // A parts-library fill is expanded through the cached part
                                    // list stored under "PARTDATA" plus the key. Each part uses
                                    // its own layer angle, not the outer shape's.
                                    List<ShapeEx> Ltemp = PData.GetTag("PARTDATA" + fsetting.PartLibraryKey.ToString()) as List<ShapeEx>;
                                    foreach (ShapeEx item_temp in Ltemp)
                                    {
                                        if (null == item_temp.ObjectData)
                                            continue;

                                        List<PropertyTypeList> GTypeTemp = new List<PropertyTypeList>();
                                        COMMDEFINE.GetPropertyListByType(GTypeTemp, item_temp.ObjectData, typeof(FillSetting), true);
                                        if (GTypeTemp.Count > 0)
                                        {
                                            GraphicsLayer gTemp_item = ObjectFunc.GetGraphicsLayerItem(item_temp.ObjectData);
                                            for (int s = 0; s < GTypeTemp.Count; s++)
                                            {
                                                if (null == GTypeTemp[s])
                                                    continue;

                                                FillSetting fsetting_item = (FillSetting)GTypeTemp[s].Target;
                                                if (null == fsetting_item)
                                                    continue;

                                                // The variant key is built from the part's angle,
                                                // scale and resource key. When isCheckIMGOrginal
                                                // accepts it, the original file is used and no
                                                // variant is tracked.
                                                uint CreateKey = CreateIMGNo(gTemp_item.Angle.Angle, gTemp_item.Angle.ScaleX, gTemp_item.Angle.ScaleY, fsetting_item.ResourceKey);
                                                if (isCheckIMGOrginal(CreateKey))
                                                    continue;

                                                // A variant file that already exists only needs to
                                                // be marked as in use.
                                                if (OldKeys.ContainsKey(CreateKey))
                                                {
                                                    if (!(CheckKey.Exists(CheckData => CheckData == CreateKey)))
                                                        CheckKey.Add(CreateKey);
                                                }
                                                else
                                                {
                                                    // The source bitmap is located through AllBitmap,
                                                    // transformed by the layer's Angle and saved under
                                                    // the variant key with the source's extension. It is
                                                    // then registered in OldKeys and CheckKey, so a
                                                    // later fill with the same transform reuses it
                                                    // instead of writing it again.
                                                    string BitmapFilePath = PPath.Path_Image + ProjectDataFuncEx.ProjectIMGName(PData.AllBitmap, fsetting_item.ResourceKey, fsetting_item.FillMode);
                                                    ProjectDataFuncEx.IMGKeyInfo write = new ProjectDataFuncEx.IMGKeyInfo();
                                                    write.FolderPath = PPath.Path_Image;
                                                    write.Key = CreateKey;
                                                    write.Ext = sydetro.iasm.File.GetFileExtension(BitmapFilePath);
                                                    write.FullPath = write.FolderPath + sydetro.ExtensionNumber.ToHexFileName(write.Key, "." + write.Ext);
                                                    LeadTools.ConvertAngleInfoSave(BitmapFilePath, write.FullPath, gTemp_item.Angle);
                                                    OldKeys.Add(CreateKey, write);
                                                    if (!(CheckKey.Exists(CheckData => CheckData == CreateKey)))
                                                        CheckKey.Add(CreateKey);
                                                }
                                            }
                                        }
                                    }

                                }
                                else
                                {
                                    // Fills that are not from a parts library follow the same
                                    // find-or-create path, using the shape's own layer angle.
                                    uint CreateKey = CreateIMGNo(gTemp.Angle.Angle, gTemp.Angle.ScaleX, gTemp.Angle.ScaleY, fsetting.ResourceKey);
                                    if (isCheckIMGOrginal(CreateKey))
                                        continue;

                                    if (OldKeys.ContainsKey(CreateKey))
                                    {
                                        if (!(CheckKey.Exists(CheckData => CheckData == CreateKey)))
                                            CheckKey.Add(CreateKey);
                                    }
                                    else
                                    {
                                        string BitmapFilePath = PPath.Path_Image + ProjectDataFuncEx.ProjectIMGName(PData.AllBitmap, fsetting.ResourceKey, fsetting.FillMode);
                                        ProjectDataFuncEx.IMGKeyInfo write = new ProjectDataFuncEx.IMGKeyInfo();
                                        write.FolderPath = PPath.Path_Image;
                                        write.Key = CreateKey;
                                        write.Ext = sydetro.iasm.File.GetFileExtension(BitmapFilePath);
                                        write.FullPath = write.FolderPath + sydetro.ExtensionNumber.ToHexFileName(write.Key, "." + write.Ext);
                                        LeadTools.ConvertAngleInfoSave(BitmapFilePath, write.FullPath, gTemp.Angle);
                                        OldKeys.Add(CreateKey, write);
                                        if (!(CheckKey.Exists(CheckData => CheckData == CreateKey)))
                                            CheckKey.Add(CreateKey);
                                    }
                                }
                            }
                        }
                        #endregion
                    }
                }//-->객체전체에 대한 공통화.[하위객체제외 Group포함]
                // Once every object of the screen has been visited, each collected fill records
                // its part key and resource key, exactly as the screen fill did.
                if (GFillType.Count > 0)
                {
                    for (int g = 0; g < GFillType.Count; g++)
                    {
                        if (null == GFillType[g])
                            continue;

                        FillSetting fsetting = (FillSetting)GFillType[g].Target;
                        if (null == fsetting)
                            continue;

                        if (FillModeCheck.Contains(fsetting.FillMode))
                        {
                            if (FillMode.PartsLibrary == fsetting.FillMode)
                            {
                                if (!PartIDKeyNo.Contains(fsetting.PartLibraryKey))
                                    PartIDKeyNo.Add(fsetting.PartLibraryKey);
                                isPartLibraryCheck = true;
                            }
                            if (!DefaultIMGKeys.Contains(fsetting.ResourceKey))
                                DefaultIMGKeys.Add(fsetting.ResourceKey);
                        }
                    }
                }
            }


            /*파츠 또는 LIbrary에 있는 이미지 체크*/
            string[] FilesParts = System.IO.Directory.GetFiles(PPath.Path_Parts);
            // Parts files whose key no fill referenced are deleted, along with their AllBitmap
            // entry and the same-named file in the PartsTemp folder.
            foreach (string Path in FilesParts)
            {
                string Name = sydetro.iasm.File.GetFileOnlyName(Path);
                uint Key = (uint)sydetro.ExtensionString.HexTextToInteger(Name);
                if (!PartIDKeyNo.Contains(Key))
                {
                    int index = PData.AllBitmap.FindIndex(data => data.ImageKey == Key);
                    if (-1 != index)
                    {
                        string name = PData.AllBitmap[index].ImageFileName;
                        PData.AllBitmap.RemoveAt(index);
                        sydetro.iasm.File.DeleteFile(PPath.Path_PartsTemp + name);
                    }
                    sydetro.iasm.File.DeleteFile(Path);
                }
            }

            if (isPartLibraryCheck)// 파츠라이브러리이미지 처리
            {
                // Re-read after the deletions above, so only libraries that are still referenced
                // get loaded.
                FilesParts = System.IO.Directory.GetFiles(PPath.Path_Parts);
                foreach (string Path in FilesParts)
                {
                    ObjectLibrary lib = LibraryFunc.ObjectLibraryLoad(Path);
                    // The image keys used inside each library join DefaultIMGKeys, which keeps
                    // those images from being deleted below.
                    List<LibiraryKeyInfo> LK = GetObjectImageNumbers(lib.Infos, FillModeCheck);
                    foreach (LibiraryKeyInfo item in LK)
                    {
                        if (!DefaultIMGKeys.Contains(item.Key))
                            DefaultIMGKeys.Add(item.Key);
                    }
                }
            }

            /* 전체 Images 검색하여 Project에서 사용하지 않는 이미지 제거*/
            foreach (string Path in Files)
            {
                string Name = sydetro.iasm.File.GetFileOnlyName(Path);
                uint Key = (uint)sydetro.ExtensionString.HexTextToInteger(Name);
                // A file whose key is in DefaultIMGKeys is left untouched.
                if (!DefaultIMGKeys.Contains(Key))
                {
                    if (OldKeys.ContainsKey(Key))
                    {
                        // A variant listed in CheckKey is still in use. Any other variant is
                        // deleted and dropped from OldKeys.
                        if (CheckKey.Exists(CheckData => CheckData == Key))
                        {
                            continue;
                        }
                        else
                        {
                            //하드디스크 추가 제거
                            ProjectDataFuncEx.IMGKeyInfo deleteData = OldKeys[Key];
                            sydetro.iasm.File.DeleteFile(deleteData.FullPath);
                            OldKeys.Remove(Key);
                        }
                    }
                    else
                    {
                        // An unreferenced original image loses its AllBitmap entry as well as its
                        // file.
                        int index = PData.AllBitmap.FindIndex(data => data.ImageKey == Key);
                        if (-1 != index)
                        {
                            PData.AllBitmap.RemoveAt(index);
                        }
                        //폴더에서 제거
                        sydetro.iasm.File.DeleteFile(Path);
                    }
                }
            }

            #region RemoveIMGKey각각 있는지 확인 체크
            // Final sweep over OldKeys: every variant missing from CheckKey is deleted. This
            // includes variants whose key is also in DefaultIMGKeys and variants created during
            // this run.
            int RM = 0;
            while (RM < OldKeys.Keys.Count)
            {
                ProjectDataFuncEx.IMGKeyInfo RotateIMGInfo = OldKeys[OldKeys.Keys[RM]];
                if (CheckKey.Exists(CheckData => CheckData == RotateIMGInfo.Key))
                {
                    ++RM;
                    continue;
                }

                sydetro.iasm.File.DeleteFile(RotateIMGInfo.FullPath);
                OldKeys.RemoveAt(RM);
                // The decrement and increment cancel out, so after RemoveAt the index stays put
                // and the entry that shifted into it is examined next. Example: keys [A,B,C] with
                // only B checked. A is removed at index 0, leaving [B,C]; B is kept and RM becomes
                // 1; C is removed, leaving [B], and the loop ends.
                --RM;
                ++RM;
            }
            #endregion
        }

    }
}
