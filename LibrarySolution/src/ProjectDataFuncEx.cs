/*
 * Builds and reads the on-disk layout and image catalogue of a project. GetProjectPath and
 * GetProjectSimulationPath turn an extract directory into a ProjectPathData of subfolder paths.
 * CreateBitmapData makes one catalogue entry from a source image file by reading its size, hash
 * and LEADTOOLS header. The lookup helpers search ProjectData.AllBitmap by key, type, size, name
 * or hash. ProjectIMGFileExitsCheck is the heavy path: it narrows candidates cheaply, then falls
 * back to hash and then byte comparison against the copies stored in the project folders.
 * AlignIMGNo and AlignPartNo pick the next free key, with image keys and parts keys numbered
 * separately.
 */
using sydetro;
using static sydetro.iasm;
using Leadtools.Codecs;
using System;
using System.Collections.Generic;

namespace LibrarySolution
{
    /// <summary>
    /// 專案編輯檔案存取功能
    /// </summary>
    public static class ProjectDataFuncEx
    {
        /// <summary>
        /// 函式初始化
        /// </summary>
        public static void Init() { }

        /// <summary>
        /// [專案]-確認專案的共用設定是否尚未建立
        /// </summary>
        public static bool CheckRefrence(ProjectData project)
        {
            // Returns true when the shared settings are missing, so true means the project has no
            // CommonSetting yet. Callers should check this before GetProjectPath, which
            // dereferences CommonSetting.Information without a null check.
            if (project.CommonSetting == null) return true;
            return false;
        }

        /// <summary>
        /// [專案]-取得專案內圖片的存放路徑
        /// </summary>
        /// <param name="project">專案</param>
        /// <returns></returns>
        public static ProjectPathData GetProjectPath(this ProjectData project)
        {
            // Every path below is plain string concatenation, so ProjectExtractDir must already
            // end with a backslash; otherwise "IMAGE\\" is glued onto the last folder name.
            ProjectPathData data = new ProjectPathData();

            //目前專案壓縮位置
            data.ZipFile = project.CommonSetting.Information.ProjectLocation;
            //目前專案解壓縮位置
            data.ProjectPath = project.CommonSetting.Information.ProjectExtractDir;

            // The project binary name depends on a global flag, so a project built under one
            // setting of PROJECTDEFINE.projectisProto gets a different ProjectBin path under the
            // other.
            if (PROJECTDEFINE.projectisProto)
            {
                data.ProjectBin = data.ProjectPath + "PROJECT.DVZ";
            }
            else
            {
                data.ProjectBin = data.ProjectPath + "PROJECT.BIN";
            }
            // Each subfolder path is passed to File.CreateDirectory right after it is built.
            // Because of this, every call has file-system side effects, including the calls
            // ProjectIMGFileExitsCheck makes.
            data.Path_Image = data.ProjectPath + "IMAGE\\";
            File.CreateDirectory(data.Path_Image);
            data.Path_Screen = data.ProjectPath + "SCREEN\\";
            File.CreateDirectory(data.Path_Screen);
            data.Path_Sound = data.ProjectPath + "SOUND\\";
            File.CreateDirectory(data.Path_Sound);
            data.Path_Multimedia = data.ProjectPath + "MULTIMEDIA\\";
            File.CreateDirectory(data.Path_Multimedia);
            data.Path_Font = data.ProjectPath + "FONT\\";
            File.CreateDirectory(data.Path_Font);
            data.Path_Protocol = data.ProjectPath + "PROTOCOL\\";
            File.CreateDirectory(data.Path_Protocol);
            //舊協議檔案備份
            data.Path_Protocol_Old = data.ProjectPath + "PROTOCOL_Old\\";
            File.CreateDirectory(data.Path_Protocol_Old);

            data.Path_Common = data.ProjectPath + "COMMON\\";
            File.CreateDirectory(data.Path_Common);
            data.Path_Script = data.ProjectPath + "SCRIPT\\";
            File.CreateDirectory(data.Path_Script);
            data.Path_Parts = data.ProjectPath + "PARTS\\";
            File.CreateDirectory(data.Path_Parts);
            data.Path_PartsTemp = data.ProjectPath + "PARTSTEMP\\";
            File.CreateDirectory(data.Path_PartsTemp);
            data.Path_SystemFont = data.ProjectPath + "SYSTEMFONT\\";
            File.CreateDirectory(data.Path_SystemFont);

            return data;
        }

        /// <summary>
        /// [專案]-取得模擬用專案內圖片的存放路徑
        /// </summary>
        /// <param name="path">專案解壓縮位置</param>
        /// <returns></returns>
        public static ProjectPathData GetProjectSimulationPath(String path)
        {
            // Same layout as GetProjectPath, but the root comes straight from the caller instead
            // of the project settings, and ZipFile is left at its default. The path must end in a
            // backslash for the same reason.
            ProjectPathData data = new ProjectPathData();
            
            //目前專案解壓縮位置
            data.ProjectPath = path;

            if (PROJECTDEFINE.projectisProto)
            {
                data.ProjectBin = data.ProjectPath + "PROJECT.DVZ";
            }
            else
            {
                data.ProjectBin = data.ProjectPath + "PROJECT.BIN";
            }
            data.Path_Image = data.ProjectPath + "IMAGE\\";
            File.CreateDirectory(data.Path_Image);
            data.Path_Screen = data.ProjectPath + "SCREEN\\";
            File.CreateDirectory(data.Path_Screen);
            data.Path_Sound = data.ProjectPath + "SOUND\\";
            File.CreateDirectory(data.Path_Sound);
            data.Path_Multimedia = data.ProjectPath + "MULTIMEDIA\\";
            File.CreateDirectory(data.Path_Multimedia);
            data.Path_Font = data.ProjectPath + "FONT\\";
            File.CreateDirectory(data.Path_Font);
            data.Path_Protocol = data.ProjectPath + "PROTOCOL\\";
            File.CreateDirectory(data.Path_Protocol);
            //舊協議檔案備份
            data.Path_Protocol_Old = data.ProjectPath + "PROTOCOL_Old\\";
            File.CreateDirectory(data.Path_Protocol_Old);

            data.Path_Common = data.ProjectPath + "COMMON\\";
            File.CreateDirectory(data.Path_Common);
            data.Path_Script = data.ProjectPath + "SCRIPT\\";
            File.CreateDirectory(data.Path_Script);
            data.Path_Parts = data.ProjectPath + "PARTS\\";
            File.CreateDirectory(data.Path_Parts);
            data.Path_PartsTemp = data.ProjectPath + "PARTSTEMP\\";
            File.CreateDirectory(data.Path_PartsTemp);
            data.Path_SystemFont = data.ProjectPath + "SYSTEMFONT\\";
            File.CreateDirectory(data.Path_SystemFont);

            return data;
        }

        /// <summary>
        /// [專案]-建構ImageAll.bin的圖片資料
        /// </summary>
        public static BitmapData CreateBitmapData(uint Key, FillMode ImageType, string FileTotalPath, string RealFilePath = "")
        {
            // Builds a catalogue entry for one source image. The stored file name is derived only
            // from Key and the extension, so two entries with the same key and type would point at
            // the same file in the project folders.
            BitmapData data = new BitmapData();

            //給予圖片Key
            data.ImageKey = Key;
            //紀錄File類型
            data.ImageType = ImageType;

            //取出副檔名
            string ext = "";
            // The extension follows the fill mode, not the source file, except for vector images.
            // A vector source whose extension is "emf" in any case or spacing keeps "emf", and any
            // other vector file is stored as "wmf". Fill modes not listed here, such as
            // PartsLibrary, leave ext empty, so the file name ends with a bare ".".
            switch(ImageType)
            {
                case FillMode.NormalImageFile:
                case FillMode.DefaultLibrary:
                    ext = "png";
                    break;
                case FillMode.VectorImageFile:
                    if(File.GetFileExtension(FileTotalPath, true).ToTrimLower() == "emf" ) ext = "emf";
                    else  ext = "wmf";
                    break;
                case FillMode.AnimationFile:
                    ext = "gif";
                    break;
            }

            //檔名
            data.ImageFileName = Key.ToInteger().ToHexFileName("." + ext);

            //原始來源檔案存放的位置
            if (RealFilePath.IsNullOrEmpty()) data.RealImageFileName = FileTotalPath;
            else data.RealImageFileName = RealFilePath;

            //取出圖片的檔名
            string FileName = File.GetFileLastPath(FileTotalPath);
            //取出圖片的上層路徑
            string p1Path = File.GetFilePathOneParent(FileTotalPath);
            //取出圖片的上層路徑的資料夾的名稱
            string p1Name = File.GetFileLastPath(p1Path);

            //紀錄HashKey
            data.ImageHashKey = p1Name + "@" + FileName;

            //寫入檔案雜湊值
            data.ImageInfo = File.GetFileHash(FileTotalPath);
            //寫入檔案大小
            data.ImageFileSize = (ulong)File.GetFileSize(FileTotalPath);

            //取得圖像標頭資料
            using (RasterCodecs codecs = new RasterCodecs())
            {
                // Only the image header is needed here, to fill ImageWidth and ImageHeight. A file
                // LEADTOOLS cannot read makes this call throw, and the entry is never returned.
                CodecsImageInfo LoadInfo = codecs.GetInformation(FileTotalPath, true);

                data.ImageWidth = LoadInfo.Width;
                data.ImageHeight = LoadInfo.Height;

                codecs.Dispose();
                LoadInfo.Dispose();
                LoadInfo = null;
            }

            return data;
        }

        /// <summary>
        /// [專案]-取得ImageAll.bin內的該Key的圖片資料
        /// </summary>
        public static BitmapData GetBitmapData(this List<BitmapData> Datas, UInt32 IMGKey, FillMode FindType)
        {
            // Returns the first entry whose type and key both match, or null. Keys are only unique
            // within their own numbering, because AlignIMGNo and AlignPartNo count independently,
            // so the type filter keeps an image key from matching a parts entry with the same
            // number.
            if (Datas == null) return null;
            if (Datas.Count == 0) return null;

            List<BitmapData> FindBData = Datas.FindAll(data => data.ImageType == FindType);
            if (FindBData.Count == 0) return null;

            foreach (BitmapData data in FindBData)
            {
                if (data.ImageKey == IMGKey)
                {
                    return data;
                }
            }
            return null;
        }
        /// <summary>
        /// [專案]-取得ImageAll.bin內的該Key的圖片資料
        /// </summary>
        public static BitmapData GetBitmapData(this List<BitmapData> Datas, UInt32 IMGKey)
        {
            // Matches on key alone across all types. Since parts and image keys both start at 1,
            // this returns whichever entry with that key comes first in the list.
            if (Datas == null) return null;
            if (Datas.Count == 0) return null;

            foreach (BitmapData data in Datas)
            {
                if (data.ImageKey == IMGKey)
                {
                    return data;
                }
            }
            return null;
        }


        /// <summary>
        /// [專案]-取得ImageAll.bin內的該Key的圖片名稱
        /// </summary>
        public static string ProjectIMGName(List<BitmapData> Datas, UInt32 IMGKey, FillMode FindType)
        {
            // The result differs by failure case: a null or empty list gives "", and a list with
            // no entries of FindType gives null. An entry of the right type with no matching key
            // gives "". Callers that concatenate the result with a path get a folder path in all
            // three cases.
            string Result = "";
            if (Datas == null) return Result;
            if (Datas.Count == 0) return Result;
            List<BitmapData> FindBData = Datas.FindAll(data => data.ImageType == FindType);
            if (FindBData.Count == 0) return null;
            foreach (BitmapData data in FindBData)
            {
                if (data.ImageKey == IMGKey)
                {
                    Result = data.ImageFileName;
                    break;
                }
            }
            return Result;
        }

        /// <summary>
        /// [專案]-確認該圖片是否已匯出成專案內的圖片是則返回該圖片位置，否則返回列
        /// </summary>
        public static bool ProjectIMGFileExitsCheck(string FileTotalLocation, ProjectData Pdata, ref BitmapData Result, bool HashFileSameCheck = false)
        {
            //預設為初始化找不到
            bool Init = false;
            // Decides whether an external image file is already in the project. On success it
            // returns true and sets Result to the matching entry. On failure Result is left as
            // passed in. A null AllBitmap means nothing has been imported yet.
            if (Pdata.AllBitmap == null) return Init;

           
            //取得專案路徑
            ProjectPathData projectPath = GetProjectPath(Pdata);
            //取出File的檔案大小
            UInt64 FileSize = (UInt64)File.GetFileSize(FileTotalLocation);
            //取出圖片的檔名 ex:1.png
            string FileName = File.GetFileRealName(FileTotalLocation);
            //取出該檔案的雜湊值
            string myFileHashKey = File.GetFileHash(FileTotalLocation);

            //先搜尋出專案內有哪些符合檔案大小的圖片
            List<BitmapData> AllSameSizeIMGSames = new List<BitmapData>();

            // With HashFileSameCheck the size filter is skipped, so every non-parts entry becomes
            // a candidate. Without it, only entries whose stored size equals the file's size are
            // considered, which is the cheap first cut.
            if(HashFileSameCheck)
            {
                AllSameSizeIMGSames = Pdata.AllBitmap.FindAll(data => data.ImageType != FillMode.PartsLibrary);
            }
            else
            {
                //搜尋出專案內的該檔案大小之圖片
                AllSameSizeIMGSames = Pdata.AllBitmap.FindAll(data => data.ImageFileSize == FileSize && data.ImageType != FillMode.PartsLibrary);
            }


            if (AllSameSizeIMGSames == null) return Init;
            if (AllSameSizeIMGSames.Count == 0) return Init;


            // Hash mode tries each candidate in list order and stops at the first match.
            // BeforeImageInfo, when set, is compared instead of ImageInfo. If the hash differs,
            // the stored copy is byte-compared with the file, so a file with a changed hash but
            // identical content still counts as present.
            if(HashFileSameCheck)
            {
                //先使用原始Hash值來搜尋
                foreach (BitmapData data in AllSameSizeIMGSames)
                {
                    switch (data.ImageType)
                    {
                        case FillMode.NormalImageFile:
                        case FillMode.VectorImageFile:
                        case FillMode.AnimationFile:
                        case FillMode.DefaultLibrary:
                            //優先Hash值比較
                            if (data.BeforeImageInfo != null)
                            {
                                if (data.BeforeImageInfo == myFileHashKey)
                                {
                                    Init = true;
                                    Result = data;
                                    return Init;
                                }
                              

                                //Hash值比較不同，再進行檔案比較
                                string ProjectLocation = "";
                                // The stored copy lives in IMAGE for ordinary types and in
                                // PARTSTEMP for parts. Parts entries were filtered out above, so
                                // only the IMAGE cases are reached here. An unlisted type leaves
                                // ProjectLocation empty, and the existence check then decides.
                                switch (data.ImageType)
                                {
                                    case FillMode.NormalImageFile: ProjectLocation = projectPath.Path_Image + data.ImageFileName; break;
                                    case FillMode.VectorImageFile: ProjectLocation = projectPath.Path_Image + data.ImageFileName; break;
                                    case FillMode.DefaultLibrary: ProjectLocation = projectPath.Path_Image + data.ImageFileName; break;
                                    case FillMode.AnimationFile: ProjectLocation = projectPath.Path_Image + data.ImageFileName; break;
                                    case FillMode.PartsLibrary: ProjectLocation = projectPath.Path_PartsTemp + data.ImageFileName; break;
                                }
                                if (File.FileExist(ProjectLocation, true))
                                {
                                    if (sydetro.iasm.Compair.FileCompare(FileTotalLocation, ProjectLocation))
                                    {
                                        Init = true;
                                        Result = data;
                                        return Init;
                                    }
                                }
                            }
                            else
                            {
                                if (data.ImageInfo == myFileHashKey)
                                {
                                    Init = true;
                                    Result = data;
                                    return Init;
                                }


                                //Hash值比較不同，再進行檔案比較
                                string ProjectLocation = "";
                                switch (data.ImageType)
                                {
                                    case FillMode.NormalImageFile: ProjectLocation = projectPath.Path_Image + data.ImageFileName; break;
                                    case FillMode.VectorImageFile: ProjectLocation = projectPath.Path_Image + data.ImageFileName; break;
                                    case FillMode.DefaultLibrary: ProjectLocation = projectPath.Path_Image + data.ImageFileName; break;
                                    case FillMode.AnimationFile: ProjectLocation = projectPath.Path_Image + data.ImageFileName; break;
                                    case FillMode.PartsLibrary: ProjectLocation = projectPath.Path_PartsTemp + data.ImageFileName; break;
                                }
                                if (File.FileExist(ProjectLocation, true))
                                {
                                    if (sydetro.iasm.Compair.FileCompare(FileTotalLocation, ProjectLocation))
                                    {
                                        Init = true;
                                        Result = data;
                                        return Init;
                                    }
                                }
                            }
                            break;
                    }
                }
            }
            else
            {
                //先使用檔名來搜尋，此方式會加快效率，避免大量檔案比較
                List<BitmapData> AllSameNameIMGSames = AllSameSizeIMGSames.FindAll(data => File.GetFileRealName(data.RealImageFileName).ToTrimLower() == FileName.ToTrimLower());
                if (AllSameNameIMGSames != null)
                {
                    if (AllSameNameIMGSames.Count >= 1)
                    {
                        List<BitmapData> SubSame = AllSameNameIMGSames;
                        if (SubSame == null)return Init;
                        if (SubSame.Count == 0) return Init;
                        foreach (BitmapData data in SubSame)
                        {
                            // Builds the stored path from the type-and-key lookup. This is always
                            // under IMAGE, even for types that the switch below would place
                            // elsewhere.
                            string findLocation = projectPath.Path_Image + ProjectIMGName(Pdata.AllBitmap, data.ImageKey, data.ImageType);
                            // A catalogue entry whose stored image is gone is dropped from
                            // AllBitmap, and the whole check returns false immediately. Removal is
                            // safe during this loop because SubSame is a separate list from
                            // FindAll. Later candidates in SubSame are not tried on this call.
                            if (!System.IO.File.Exists(findLocation))
                            {
                                Pdata.AllBitmap.Remove(data);
                                return Init;
                            }
                            //判斷格式是否為一般圖片格式
                            if (!(data.ImageType != FillMode.DefaultLibrary && data.ImageType != FillMode.NormalImageFile && data.ImageType != FillMode.VectorImageFile) || data.ImageType == FillMode.AnimationFile)
                            {
                               
                                //優先Hash值比較
                                if (data.BeforeImageInfo != null)
                                {
                                    if (data.BeforeImageInfo == myFileHashKey)
                                    {
                                        Init = true;
                                        Result = data;
                                        return Init;
                                    }
                                   

                                    //Hash值比較不同，再進行檔案比較
                                    string ProjectLocation = "";
                                    switch (data.ImageType)
                                    {
                                        case FillMode.NormalImageFile: ProjectLocation = projectPath.Path_Image + data.ImageFileName; break;
                                        case FillMode.VectorImageFile: ProjectLocation = projectPath.Path_Image + data.ImageFileName; break;
                                        case FillMode.DefaultLibrary: ProjectLocation = projectPath.Path_Image + data.ImageFileName; break;
                                        case FillMode.AnimationFile: ProjectLocation = projectPath.Path_Image + data.ImageFileName; break;
                                        case FillMode.PartsLibrary: ProjectLocation = projectPath.Path_PartsTemp + data.ImageFileName; break;
                                    }
                                    if (File.FileExist(ProjectLocation, true))
                                    {
                                        if (sydetro.iasm.Compair.FileCompare(FileTotalLocation, ProjectLocation))
                                        {
                                            Init = true;
                                            Result = data;
                                            return Init;
                                        }
                                    }
                                }
                                else
                                {
                                    if (data.ImageInfo == myFileHashKey)
                                    {
                                        Init = true;
                                        Result = data;
                                        return Init;
                                    }
                           

                                    //Hash值比較不同，再進行檔案比較
                                    string ProjectLocation = "";
                                    switch (data.ImageType)
                                    {
                                        case FillMode.NormalImageFile: ProjectLocation = projectPath.Path_Image + data.ImageFileName; break;
                                        case FillMode.VectorImageFile: ProjectLocation = projectPath.Path_Image + data.ImageFileName; break;
                                        case FillMode.DefaultLibrary: ProjectLocation = projectPath.Path_Image + data.ImageFileName; break;
                                        case FillMode.AnimationFile: ProjectLocation = projectPath.Path_Image + data.ImageFileName; break;
                                        case FillMode.PartsLibrary: ProjectLocation = projectPath.Path_PartsTemp + data.ImageFileName; break;
                                    }
                                    if (File.FileExist(ProjectLocation, true))
                                    {
                                        if (sydetro.iasm.Compair.FileCompare(FileTotalLocation, ProjectLocation))
                                        {
                                            Init = true;
                                            Result = data;
                                            return Init;
                                        }
                                    }
                                }

                            }
                            else
                            {
                                if (data.BeforeImageInfo != null)
                                {
                                    if (data.BeforeImageInfo == myFileHashKey)
                                    {
                                        Init = true;
                                        Result = data;
                                        return Init;
                                    }
                                    

                                    //Hash值比較不同，再進行檔案比較
                                    string ProjectLocation = "";
                                    switch (data.ImageType)
                                    {
                                        case FillMode.NormalImageFile: ProjectLocation = projectPath.Path_Image + data.ImageFileName; break;
                                        case FillMode.VectorImageFile: ProjectLocation = projectPath.Path_Image + data.ImageFileName; break;
                                        case FillMode.DefaultLibrary: ProjectLocation = projectPath.Path_Image + data.ImageFileName; break;
                                        case FillMode.AnimationFile: ProjectLocation = projectPath.Path_Image + data.ImageFileName; break;
                                        case FillMode.PartsLibrary: ProjectLocation = projectPath.Path_PartsTemp + data.ImageFileName; break;
                                    }
                                    if (File.FileExist(ProjectLocation, true))
                                    {
                                        if (sydetro.iasm.Compair.FileCompare(FileTotalLocation, ProjectLocation))
                                        {
                                            Init = true;
                                            Result = data;
                                            return Init;
                                        }
                                    }
                                }
                                else
                                {
                                    if (data.ImageInfo == myFileHashKey)
                                    {
                                        Init = true;
                                        Result = data;
                                        return Init;
                                    }
                            

                                    //Hash值比較不同，再進行檔案比較
                                    string ProjectLocation = "";
                                    switch (data.ImageType)
                                    {
                                        case FillMode.NormalImageFile: ProjectLocation = projectPath.Path_Image + data.ImageFileName; break;
                                        case FillMode.VectorImageFile: ProjectLocation = projectPath.Path_Image + data.ImageFileName; break;
                                        case FillMode.DefaultLibrary: ProjectLocation = projectPath.Path_Image + data.ImageFileName; break;
                                        case FillMode.AnimationFile: ProjectLocation = projectPath.Path_Image + data.ImageFileName; break;
                                        case FillMode.PartsLibrary: ProjectLocation = projectPath.Path_PartsTemp + data.ImageFileName; break;
                                    }
                                    if (File.FileExist(ProjectLocation, true))
                                    {
                                        if (sydetro.iasm.Compair.FileCompare(FileTotalLocation, ProjectLocation))
                                        {
                                            Init = true;
                                            Result = data;
                                            return Init;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }


                //進行圖片檢查，因可能以算路徑不存在
                foreach (BitmapData data in AllSameSizeIMGSames)
                {
                    string ProjectLocation = "";
                    switch (data.ImageType)
                    {
                        case FillMode.NormalImageFile: ProjectLocation = projectPath.Path_Image + data.ImageFileName; break;
                        case FillMode.VectorImageFile: ProjectLocation = projectPath.Path_Image + data.ImageFileName; break;
                        case FillMode.DefaultLibrary: ProjectLocation = projectPath.Path_Image + data.ImageFileName; break;
                        case FillMode.AnimationFile: ProjectLocation = projectPath.Path_Image + data.ImageFileName; break;
                        case FillMode.PartsLibrary: ProjectLocation = projectPath.Path_PartsTemp + data.ImageFileName; break;
                    }
                    if (File.FileExist(ProjectLocation, true))
                    {
                        if (sydetro.iasm.Compair.FileCompare(FileTotalLocation, ProjectLocation))
                        {
                            Init = true;
                            Result = data;
                            break;
                        }
                    }
                }
            }


            //返回比較結果
            return Init;
        }


        /// <summary>
        /// [專案]-確認該元件圖片是否已匯出成專案內的圖片是則返回該圖片位置，否則返回列
        /// </summary>
        public static bool ProjectIMGPARTExitsCheck(ProjectData PData, string FileName, ref BitmapData Result)
        {
            // Parts are matched by ImageInfo, compared case-insensitively through ToLower with
            // FileName, rather than by key or hash. The first parts entry that matches wins. A
            // null ImageInfo on a parts entry would throw here.
            bool Init = false;
            //當專案內圖片集合為null代表沒有匯入任無圖片
            if (PData.AllBitmap != null)
            {
                foreach (BitmapData data in PData.AllBitmap)
                {
                    if (data.ImageType == FillMode.PartsLibrary)
                    {
                        if (data.ImageInfo.ToLower() == FileName.ToLower())
                        {
                            Result = data;
                            Init = true;
                            break;
                        }
                    }
                }
            }
            return Init;
        }


        /// <summary>
        /// [專案]-當新增或刪除資料時，取的最新的Key碼
        /// </summary>
        /// <param name="project">專案</param>
        /// <returns></returns>
        public static uint AlignIMGNo(ProjectData project)
        {
            // Returns the smallest positive key not used by any non-parts entry, so gaps left by
            // deletions are reused. For example, with keys 1, 2 and 4 in use, No goes 1, 2, 3 and
            // returns 3. AllBitmap must not be null, and each step rescans the whole list.
            uint No = 1;
            while (true)
            {
                bool Same = false;
                for (int i = 0; i < project.AllBitmap.Count; i++)
                {
                    if (project.AllBitmap[i].ImageType != FillMode.PartsLibrary)
                    {
                        if (project.AllBitmap[i].ImageKey == No)
                        {
                            Same = true;
                            break;
                        }
                    }
                    
                }

                if (!Same)
                {
                    break;
                }

                No++;
            }

            return No;
        }

        /// <summary>
        /// [專案]-當新增或刪除資料時，取的最新的Key碼
        /// </summary>
        /// <param name="project">專案</param>
        /// <returns></returns>
        public static uint AlignPartNo(ProjectData project)
        {
            // Same search as AlignIMGNo, but over parts entries only. A parts entry and an image
            // entry can therefore end up with the same key.
            uint No = 1;
            while (true)
            {
                bool Same = false;
                for (int i = 0; i < project.AllBitmap.Count; i++)
                {
                    if (project.AllBitmap[i].ImageType == FillMode.PartsLibrary)
                    {
                        if (project.AllBitmap[i].ImageKey == No)
                        {
                            Same = true;
                            break;
                        }
                    }
                   
                }

                if (!Same)
                {
                    break;
                }

                No++;
            }

            return No;
        }


        /// <summary>
        /// ImageAll.bin 的KeyList資訊
        /// </summary>
        public class IMGKeyInfo
        {
            /// <summary>
            /// 完整檔案路徑
            /// </summary>
            public string FullPath = "";
            /// <summary>
            /// 資料夾路徑
            /// </summary>
            public string FolderPath = "";
            /// <summary>
            /// Key碼
            /// </summary>
            public UInt32 Key = 0;
            public string Ext = "";
        }
    }
}
