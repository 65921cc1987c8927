/*
 * Wraps zip and gzip work for the application: it builds zip archives from folders, single files,
 * file lists or in-memory bytes with SharpZipLib, extracts them to disk, and packs whole folder
 * trees into a custom gzip container in two layouts. Most public overloads fill in defaults and
 * forward to one worker each: CreateZip to the array form, UnZip to the form taking a progress
 * object, and CompressGZipFile to the Mode-driven form. Progress goes to an optional
 * FrmDownProgressDialog, a progress bar or a delegate, and DoEvents calls keep the UI responsive
 * inside long loops. Every method that writes entries to disk under their stored names runs those
 * names through IsInsideFolder and skips entries that resolve outside the target folder.
 * PrepairZip, MakeZip, ReadZip and the DeleteZip overloads manage the temporary folders around
 * these calls.
 */
namespace sydetro.Base.Functions
{
    using sydetro.Base;
    using sydetro.Base.Extension;
    using sydetro.Base.Forms;
    using sydetro.Type;
    using ICSharpCode.SharpZipLib.Checksum;
    using ICSharpCode.SharpZipLib.Zip;
    using SharpCompress.Archives;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.IO;
    using System.IO.Compression;
    using System.Text;
    using System.Windows.Forms;
    using System.Xml;

    /// <summary>
    /// Holds no fields of its own; each method creates its streams, Crc32 objects and dialogs
    /// locally, so separate calls do not share state through the instance.
    /// </summary>
    public class Zip : CBase
    {
        public Zip()
        {
        }

        /// <summary>
        /// Forwards pClass to the CBase constructor; this class keeps nothing from it itself.
        /// </summary>
        public Zip(CRoot pClass) : base(pClass)
        {
        }

        /// <summary>
        /// Zips TargetFolder with subfolders included and entry names passed through RemoveLeft
        /// (pathRelRoot true), optionally with the progress dialog. zipLevel goes to SharpZipLib's
        /// SetLevel, whose range is 0 (store only) to 9 (best compression).
        /// </summary>
        public bool CreateZip(string ZipFileName, string TargetFolder, bool ShowProgressBar = false, int zipLevel = 5)
        {
            return this.CreateZip(ZipFileName, TargetFolder, zipLevel, true, true, ShowProgressBar, null, null);
        }

        /// <summary>
        /// Same as the overload above but never shows a dialog, for callers that only choose the
        /// compression level.
        /// </summary>
        public bool CreateZip(string ZipFileName, string TargetFolder, int zipLevel)
        {
            return this.CreateZip(ZipFileName, TargetFolder, zipLevel, true, true, false, null, null);
        }

        /// <summary>
        /// Wraps the single folder into one-element arrays, using it both as the folder to scan and
        /// as the pFolder value passed to RemoveLeft when entry names are built.
        /// </summary>
        public bool CreateZip(string zipFileName, string targetFolder, int zipLevel, bool includeSubFolder, bool pathRelRoot, bool ShowProgressBar, delegate_Progress DoProgress = null, object MoreData = null)
        {
            return this.CreateZip(zipFileName, new string[] { targetFolder }, new string[] { targetFolder }, zipLevel, includeSubFolder, pathRelRoot, ShowProgressBar, DoProgress, MoreData);
        }

        /// <summary>
        /// Builds a zip from several folders in two passes over the same trees: the first pass only
        /// counts files so the dialog and DoProgress know the total, the second writes the entries.
        /// targetFolder and pPath are paired by index, so pPath needs at least as many elements as
        /// targetFolder. Returns whether the zip file exists afterwards, not whether every file was
        /// added.
        /// </summary>
        public bool CreateZip(string zipFileName, string[] targetFolder, string[] pPath, int zipLevel, bool includeSubFolder, bool pathRelRoot, bool ShowProgressBar, delegate_Progress DoProgress = null, object MoreData = null)
        {
            // Any earlier file at this path is removed before File.Create opens a new one.
            iasm.File.DeleteFile(zipFileName);
            // One Crc32 is shared by all entries; each entry resets it before hashing its own
            // bytes, so values never carry over between files.
            Crc32 crc = new Crc32();
            ZipOutputStream zipStream = new ZipOutputStream(System.IO.File.Create(zipFileName));
            zipStream.SetLevel(zipLevel);
            FrmDownProgressDialog progressDialog = null;
            int CntFile = 0;
            for (int i = 0; i < targetFolder.Length; i++)
            {
                // Counting pass: chkCntMode true makes the walker add file counts to CntFile
                // without opening any file. Example: two folders holding 3 and 5 files (subfolders
                // included) leave CntFile at 8.
                this._Loop_AddZipFile(targetFolder[i], pPath[i], crc, zipStream, includeSubFolder, pathRelRoot, true, ref CntFile, null, null, "", 0, null);
            }
            // The dialog is created only after counting so Init receives the real total.
            if (ShowProgressBar)
            {
                progressDialog = new FrmDownProgressDialog(false);
                progressDialog.Init(CntFile);
                progressDialog.Show();
            }
            int MaxProgress = CntFile;
            string ProgressKey = zipFileName + "|" + targetFolder;
            // The first callback reports the total with progress 0 before any entry is written.
            if (DoProgress != null)
            {
                DoProgress(CntFile, 0, "Create Zip File. " + zipFileName, ProgressKey, MoreData);
            }
            // The writing pass uses a fresh counter, so the CntFile value each file reports runs
            // from 1 up to MaxProgress.
            int CntFile2 = 0;
            for (int j = 0; j < targetFolder.Length; j++)
            {
                this._Loop_AddZipFile(targetFolder[j], pPath[j], crc, zipStream, includeSubFolder, pathRelRoot, false, ref CntFile2, progressDialog, DoProgress, ProgressKey, MaxProgress, MoreData);
            }
            if (progressDialog != null)
            {
                progressDialog.FinishFlag = true;
                progressDialog.Close();
            }
            // Finish writes the zip central directory; Close then also closes the FileStream from
            // File.Create, which the output stream owns by default.
            zipStream.Finish();
            zipStream.Close();
            string strMsg = "Create Zip File Error";
            bool bRet = false;
            if (iasm.File.FileExist(zipFileName, true))
            {
                bRet = true;
                strMsg = "Create Zip Finished";
            }
            // The last callback reports MaxProgress of MaxProgress and carries either the success
            // or the error text.
            if (DoProgress != null)
            {
                DoProgress(MaxProgress, MaxProgress, strMsg, ProgressKey, MoreData);
            }
            return bRet;
        }

        /// <summary>
        /// Zips one file into a new archive; the entry name is the text after the last backslash,
        /// so the file sits at the archive root.
        /// </summary>
        public bool CreateZip(int zipLevel, string oneFile, string ZipFileName)
        {
            iasm.File.DeleteFile(ZipFileName);
            Crc32 crc = new Crc32();
            ZipOutputStream zipStream = new ZipOutputStream(System.IO.File.Create(ZipFileName));
            zipStream.SetLevel(zipLevel);
            this._AddZipFile(oneFile, crc, zipStream);
            zipStream.Finish();
            zipStream.Close();
            return iasm.File.FileExist(ZipFileName, true);
        }

        /// <summary>
        /// An empty target folder is resolved further down to the folder holding zipFileName, so
        /// this extracts next to the zip.
        /// </summary>
        public UnZipResult UnZip(string zipFileName)
        {
            return this.UnZip(zipFileName, "", false);
        }

        public UnZipResult UnZip(string zipFileName, string targetFolder, bool ShowProgressDlg = false)
        {
            return this.UnZip(zipFileName, targetFolder, ShowProgressDlg, true, false, false);
        }

        /// <summary>
        /// Turns the ShowProgressDlg flag into either a new top-level FrmDownProgressDialog or no
        /// progress object, and always asks the worker to close the dialog when it is done.
        /// </summary>
        public UnZipResult UnZip(string zipFileName, string targetFolder, bool ShowProgressDlg, bool CreateSubFolder, bool ClearTargetFolder = false, bool AddFilesToArray = false)
        {
            if (ShowProgressDlg)
            {
                FrmDownProgressDialog locDialog = new FrmDownProgressDialog(false);
                return this.UnZip(zipFileName, targetFolder, locDialog, true, CreateSubFolder, ClearTargetFolder, AddFilesToArray);
            }
            return this.UnZip(zipFileName, targetFolder, null, true, CreateSubFolder, ClearTargetFolder, AddFilesToArray);
        }

        /// <summary>
        /// Hosts the progress dialog inside InControl instead of a separate window: with TopLevel
        /// false, no border and Dock Fill it fills the control, and it is removed from the control
        /// again once extraction returns.
        /// </summary>
        public UnZipResult UnZip(string zipFileName, string targetFolder, Control InControl, bool CreateSubFolder, bool ClearTargetFolder, bool AddFilesToArray = false)
        {
            if (InControl != null)
            {
                FrmDownProgressDialog dialog = new FrmDownProgressDialog(false);
                dialog.Dock = DockStyle.Fill;
                dialog.TopLevel = false;
                dialog.FormBorderStyle = FormBorderStyle.None;
                InControl.Controls.Add(dialog);
                UnZipResult result = this.UnZip(zipFileName, targetFolder, dialog, true, CreateSubFolder, ClearTargetFolder, AddFilesToArray);
                InControl.Controls.Remove(dialog);
                return result;
            }
            return this.UnZip(zipFileName, targetFolder, null, true, CreateSubFolder, ClearTargetFolder, AddFilesToArray);
        }

        /// <summary>
        /// Main extraction routine. It first opens the archive with SharpCompress only to read the
        /// total size and the entry count, then streams the entries with SharpZipLib's
        /// ZipInputStream and writes each file under targetFolder. Exceptions thrown inside the try
        /// block are caught and returned in ErrorMessage instead of being rethrown. ProgressDlg may
        /// be a FrmDownProgressDialog, a WinForms ProgressBar or the sydetro ProgressBar; any other
        /// type gets no updates.
        /// </summary>
        public UnZipResult UnZip(string zipFileName, string targetFolder, object ProgressDlg, bool AfterClosedlg, bool CreateSubFolder, bool ClearTargetFolder, bool AddFilesToArray = false)
        {
            // The result starts as a failure with zero files and an empty list, which is what an
            // early return hands back.
            UnZipResult ret = default(UnZipResult);
            ret.unZipFileCnt = 0;
            ret.unZipSuccess = false;
            ret.unZipedFiles = new ArrayList();
            // An empty target means the zip's own folder: for C:\in\a.zip, targetFolder becomes
            // C:\in.
            if (targetFolder == "")
            {
                targetFolder = zipFileName.Substring(0, zipFileName.LastIndexOf(@"\"));
            }
            // The trailing backslash matters because entry names are later appended to
            // targetFolder by plain string concatenation.
            targetFolder = targetFolder.AddRight(@"\");
            if (!iasm.File.FileExist(zipFileName, true))
            {
                return ret;
            }
            // ClearTargetFolder calls DeleteDirectory instead of CreateDirectory; in both cases
            // each entry's folder is created again later through Directory.CreateDirectory.
            if (ClearTargetFolder)
            {
                iasm.File.DeleteDirectory(targetFolder, false);
            }
            else
            {
                iasm.File.CreateDirectory(targetFolder);
            }
            FrmDownProgressDialog progressDlg = null;
            System.Windows.Forms.ProgressBar progressBar = null;
            sydetro.Win.Tool.UI.ProgressBar progressBar_New = null;
            int cntFile = 0;
            int cntErrorFile = 0;
            try
            {
                ZipInputStream s = new ZipInputStream(System.IO.File.OpenRead(zipFileName));
                ZipEntry theEntry = null;
                // Starts at 1 so that a TotalSize lookup which throws leaves a positive value and
                // extraction goes ahead; only a reported size of zero or less ends the call early.
                long locTotalSize = 1L;
                IArchive archive = ArchiveFactory.Open(zipFileName);
                try
                {
                    locTotalSize = archive.TotalSize;
                }
                catch
                {
                }
                // An archive whose entries report no bytes is treated as damaged: both readers are
                // released and a fixed message is returned with unZipSuccess false.
                if (locTotalSize <= 0L)
                {
                    archive.Dispose();
                    s.Close();
                    ret.unZipSuccess = false;
                    ret.ErrorMessage = "파일 사이즈가 0입니다. 파일이 깨진파일인것 같습니다.";
                    return ret;
                }
                // The entry count from SharpCompress sets the progress maximum; that archive is
                // disposed right away because the actual reading is done by ZipInputStream s.
                int locTotalFileCount = ExtensionCollections.Count(archive.Entries);
                archive.Dispose();
                if (ProgressDlg != null)
                {
                    // The progress object is matched by exact runtime type, so a subclass of
                    // either progress bar matches none of the branches.
                    System.Type pType = ProgressDlg.GetType();
                    if (pType == typeof(FrmDownProgressDialog))
                    {
                        progressDlg = (FrmDownProgressDialog)ProgressDlg;
                        progressDlg.Init(locTotalFileCount);
                        progressDlg.Show();
                    }
                    else if (pType == typeof(System.Windows.Forms.ProgressBar))
                    {
                        progressBar = (System.Windows.Forms.ProgressBar)ProgressDlg;
                        progressBar.Maximum = locTotalFileCount;
                        progressBar.Minimum = 0;
                        progressBar.Value = 0;
                    }
                    else if (pType == typeof(sydetro.Win.Tool.UI.ProgressBar))
                    {
                        progressBar_New = (sydetro.Win.Tool.UI.ProgressBar)ProgressDlg;
                        progressBar_New.PositionMax = locTotalFileCount;
                        progressBar_New.PositionMin = 0;
                        progressBar_New.Position = 0;
                    }
                }
                // cntFile counts every entry, including folder entries and ones skipped below, so
                // it lines up with locTotalFileCount taken from SharpCompress.
                while ((theEntry = s.GetNextEntry()) != null)
                {
                    cntFile++;
                    string directoryName = Path.GetDirectoryName(theEntry.Name);
                    string fileName = Path.GetFileName(theEntry.Name);
                    if (progressDlg != null)
                    {
                        progressDlg.SetCurrentUnzipFile(cntFile, fileName);
                        // Percent of entries seen so far: entry 3 of 12 gives 3 / 12 * 100 = 25.
                        int CurPer = (int)((float)cntFile / (float)locTotalFileCount * 100f);
                        progressDlg.SetUnzipFilePercent(CurPer);
                    }
                    if (progressBar != null)
                    {
                        // Value is assigned only when it changes, and DoEvents then lets the bar
                        // repaint while this loop holds the UI thread.
                        if ((progressBar.Value <= progressBar.Maximum) && (progressBar.Value != cntFile))
                        {
                            progressBar.Value = cntFile;
                            iasm.DoEvents(false);
                        }
                    }
                    if (progressBar_New != null)
                    {
                        if ((progressBar_New.Position <= progressBar_New.PositionMax) && (progressBar_New.Position != cntFile))
                        {
                            progressBar_New.Position = cntFile;
                            iasm.DoEvents(false);
                        }
                    }
                    // Entry names that resolve outside targetFolder, such as ones climbing out
                    // with .. segments, are counted in cntErrorFile and skipped; the next
                    // GetNextEntry call moves past their unread data.
                    if (!IsInsideFolder(targetFolder, targetFolder + theEntry.Name))
                    {
                        cntErrorFile++;
                        continue;
                    }
                    // Runs for folder-only entries too; for a name with no folder part this is
                    // targetFolder itself.
                    Directory.CreateDirectory(targetFolder + directoryName);
                    // An entry whose name has no file part is a folder entry and produces no file.
                    if (fileName != string.Empty)
                    {
                        FileStream stream2 = System.IO.File.Create(targetFolder + theEntry.Name);
                        // Copies in 2048-byte chunks until Read returns 0, which marks the end of
                        // the current entry's data, not of the archive.
                        int size = 0x800;
                        byte[] data = new byte[0x800];
                        while (true)
                        {
                            size = s.Read(data, 0, data.Length);
                            if (size > 0)
                            {
                                stream2.Write(data, 0, size);
                                continue;
                            }
                            break;
                        }
                        stream2.Close();
                    }
                }
                s.Close();
                // Setting progressDlg to null stops the finally block from closing the dialog a
                // second time; when AfterClosedlg is false the finally block still closes it.
                if ((progressDlg != null) && AfterClosedlg)
                {
                    progressDlg.FinishFlag = true;
                    progressDlg.Close();
                    progressDlg = null;
                }
                // Success means at least one entry was read, even if every one was skipped;
                // ErrorFileCnt carries how many were skipped.
                if (cntFile > 0)
                {
                    ret.unZipSuccess = true;
                }
                ret.unZipFileCnt = cntFile;
                ret.ErrorFileCnt = cntErrorFile;
                if (cntFile <= 0)
                {
                    ret.unZipSuccess = false;
                }
            }
            catch (Exception exception)
            {
                ret.unZipSuccess = false;
                ret.ErrorMessage = exception.ToString();
            }
            finally
            {
                if (progressDlg != null)
                {
                    progressDlg.FinishFlag = true;
                    progressDlg.Close();
                }
            }
            return ret;
        }

        /// <summary>
        /// Resolves both paths to full form and checks that path starts with the base folder plus a
        /// separator. Example: base C:\out gives root C:\out\; C:\out\a\b.txt passes,
        /// C:\out\..\x.txt resolves to C:\x.txt and fails, and C:\outer\f.txt fails because of the
        /// added separator. Case is ignored, an empty base means the current folder, and any path
        /// GetFullPath rejects returns false.
        /// </summary>
        private static bool IsInsideFolder(string baseFolder, string path)
        {
            try
            {
                string root = Path.GetFullPath(string.IsNullOrEmpty(baseFolder) ? "." : baseFolder);
                if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()))
                {
                    root += Path.DirectorySeparatorChar;
                }
                return Path.GetFullPath(path).StartsWith(root, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Adds one file as an entry named after its last backslash segment. The whole file is
        /// loaded into memory so its size and CRC can be set on the entry before PutNextEntry
        /// writes the entry header.
        /// </summary>
        private void _AddZipFile(string file, Crc32 crc, ZipOutputStream zipStream)
        {
            string targetFileName = file;
            targetFileName = file.Substring(file.LastIndexOf(@"\") + 1);
            FileStream myFileStream = System.IO.File.OpenRead(file);
            byte[] myBytes = new byte[myFileStream.Length];
            myFileStream.Read(myBytes, 0, myBytes.Length);
            ZipEntry entry = new ZipEntry(targetFileName);
            entry.DateTime = DateTime.Now;
            entry.Size = myFileStream.Length;
            myFileStream.Close();
            crc.Reset();
            crc.Update(myBytes);
            entry.Crc = crc.Value;
            zipStream.PutNextEntry(entry);
            zipStream.Write(myBytes, 0, myBytes.Length);
        }

        /// <summary>
        /// Recursive folder walker used by both passes of CreateZip. In counting mode it only adds
        /// the number of files in each folder to CntFile; in writing mode it adds each file as an
        /// entry named by its full path or, with pathRelRoot, by RemoveLeft of pFolder. Subfolders
        /// are visited after the folder's own files when includeSubFolder is set, and CntFile is
        /// passed by ref so the count keeps running across the whole tree.
        /// </summary>
        private void _Loop_AddZipFile(string targetFolder, string pFolder, Crc32 crc, ZipOutputStream zipStream, bool includeSubFolder, bool pathRelRoot, bool chkCntMode, ref int CntFile, FrmDownProgressDialog frm, delegate_Progress DoProgress = null, string ProgressKey = "", int MaxProgress = 0, object MoreData = null)
        {
            string[] files = Directory.GetFiles(targetFolder);
            if (chkCntMode)
            {
                CntFile += (int)files.Length;
            }
            if (!chkCntMode)
            {
                foreach (string fi in files)
                {
                    string targetFileName = fi;
                    if (pathRelRoot)
                    {
                        targetFileName = fi.RemoveLeft(pFolder);
                    }
                    string fileName = iasm.File.GetFileName(fi);
                    // Incremented before reporting so the first file shows as 1 of MaxProgress.
                    CntFile++;
                    if (frm != null)
                    {
                        frm.SetCurrentZipFile(CntFile, fileName);
                        frm.Refresh();
                        iasm.DoEvents(false);
                    }
                    if (DoProgress != null)
                    {
                        DoProgress(MaxProgress, CntFile, fileName, ProgressKey, MoreData);
                    }
                    FileStream myFileStream = System.IO.File.OpenRead(fi);
                    byte[] myBytes = new byte[myFileStream.Length];
                    myFileStream.Read(myBytes, 0, myBytes.Length);
                    // Size and Crc are filled in before PutNextEntry so the entry's local header
                    // carries them.
                    ZipEntry entry = new ZipEntry(targetFileName);
                    entry.DateTime = DateTime.Now;
                    entry.Size = myFileStream.Length;
                    myFileStream.Close();
                    crc.Reset();
                    crc.Update(myBytes);
                    entry.Crc = crc.Value;
                    zipStream.PutNextEntry(entry);
                    zipStream.Write(myBytes, 0, myBytes.Length);
                    // DoEvents after each file keeps the window responsive while a large folder is
                    // written.
                    iasm.DoEvents(false);
                }
            }
            // Recursion keeps the same pFolder, so names in deeper folders are still trimmed
            // against the top folder.
            if (includeSubFolder)
            {
                string[] subDirs = Directory.GetDirectories(targetFolder);
                foreach (string newf in subDirs)
                {
                    this._Loop_AddZipFile(newf, pFolder, crc, zipStream, includeSubFolder, pathRelRoot, chkCntMode, ref CntFile, frm, DoProgress, ProgressKey, MaxProgress, MoreData);
                }
            }
        }

        /// <summary>
        /// Zips a folder tree into a byte array at level 9, naming entries by their path below
        /// folderPath. Returns null for a null or empty path.
        /// </summary>
        public byte[] CompressFolder(string folderPath)
        {
            if ((folderPath == null) || (folderPath.Length <= 0))
            {
                return null;
            }
            using (MemoryStream output = new MemoryStream())
            {
                using (ZipOutputStream zipOut = new ZipOutputStream(output))
                {
                    Crc32 crc32 = new Crc32();
                    zipOut.SetLevel(9);
                    // folderPath is passed as both the base and the current folder; only the
                    // current one changes as DoCompressFolder recurses.
                    this.DoCompressFolder(output, zipOut, crc32, folderPath, folderPath);
                    // Finish writes the central directory into the memory stream, so the bytes are
                    // copied out only after it, giving a complete archive.
                    zipOut.Finish();
                    byte[] b = new byte[output.Length];
                    output.Seek(0L, SeekOrigin.Begin);
                    output.Read(b, 0, b.Length);
                    zipOut.Close();
                    return b;
                }
            }
        }

        /// <summary>
        /// Zips a list of files into a byte array at level 9, each entry named by its file name
        /// alone so every file lands at the archive root. Returns null for a null or empty list.
        /// </summary>
        public byte[] CompressFiles(string[] filePaths)
        {
            if ((filePaths == null) || (filePaths.Length == 0))
            {
                return null;
            }
            using (MemoryStream output = new MemoryStream())
            {
                using (ZipOutputStream zipOut = new ZipOutputStream(output))
                {
                    Crc32 crc32 = new Crc32();
                    zipOut.SetLevel(9);
                    foreach (string filePath in filePaths)
                    {
                        using (System.IO.FileStream inputStream = new System.IO.FileStream(filePath, System.IO.FileMode.Open, System.IO.FileAccess.Read))
                        {
                            using (new BinaryReader(inputStream))
                            {
                                byte[] myBytes = new byte[inputStream.Length];
                                inputStream.Read(myBytes, 0, myBytes.Length);
                                ZipEntry entry = new ZipEntry(Path.GetFileName(filePath));
                                entry.DateTime = DateTime.Now;
                                // Size and CRC come from the bytes just read and are set before
                                // the entry header is written.
                                entry.Size = myBytes.Length;
                                crc32.Reset();
                                crc32.Update(myBytes);
                                entry.Crc = crc32.Value;
                                zipOut.PutNextEntry(entry);
                                zipOut.Write(myBytes, 0, myBytes.Length);
                            }
                        }
                    }
                    zipOut.Finish();
                    byte[] b = new byte[output.Length];
                    output.Seek(0L, SeekOrigin.Begin);
                    output.Read(b, 0, b.Length);
                    zipOut.Close();
                    return b;
                }
            }
        }

        /// <summary>
        /// Gzips one file to gzFile with no header prefix. Returns false when the source is missing
        /// or any step throws, and true once WriteAllBytes has returned.
        /// </summary>
        public bool CompressGZip(string sourceFile, string gzFile)
        {
            bool bRet = false;
            if (!iasm.File.FileExist(sourceFile, true))
            {
                return bRet;
            }
            try
            {
                byte[] data = iasm.File.OpenBinary(sourceFile, false);
                System.IO.File.WriteAllBytes(gzFile, this.CompressGZip(data, null, null));
                bRet = true;
            }
            catch
            {
            }
            return bRet;
        }

        /// <summary>
        /// Reads the first HeaderBytes.Length bytes of a file and compares them one by one with
        /// HeaderBytes. A missing file, a file shorter than the header or the first differing byte
        /// all return false.
        /// </summary>
        public bool CheckGZipHeader(string targetGzipFile, byte[] HeaderBytes)
        {
            bool bRet = false;
            if (!iasm.File.FileExist(targetGzipFile, true))
            {
                return bRet;
            }
            byte[] headerCheckBytes = iasm.File.OpenBinary(targetGzipFile, HeaderBytes.Length);
            if (headerCheckBytes.Length != HeaderBytes.Length)
            {
                return bRet;
            }
            bool bHeadercheck = true;
            int index = 0;
            while (index < HeaderBytes.Length)
            {
                try
                {
                    if (HeaderBytes[index] != headerCheckBytes[index])
                    {
                        bHeadercheck = false;
                        break;
                    }
                }
                catch
                {
                    bHeadercheck = false;
                    break;
                }
                index++;
            }
            return bHeadercheck;
        }

        public bool CompressGZipFile(string targetPath, string targetGzipFile, bool isOverWrite, byte[] GZipSplitHeader, bool showDialog = false)
        {
            // With isOverWrite false an existing target is kept and the call reports failure.
            if (!isOverWrite && System.IO.File.Exists(targetGzipFile)) return false;
            // Uses the defaults isbinEndian false and Mode 2, so GZipSplitHeader lands at the
            // front of the uncompressed container header.
            return CompressGZipFile(targetPath, targetGzipFile, GZipSplitHeader, showDialog);
        }

        /// <summary>
        /// Packs every file under targetPath, subfolders included, into one custom gzip container.
        /// Mode 1 builds a table plus all raw file bytes and gzips the whole buffer with
        /// HeaderBytes in front; Mode 2 gzips each file on its own, gzips the table separately and
        /// writes an uncompressed header holding HeaderBytes, the file count and both table sizes.
        /// Names are the path after RemoveLeft(targetPath) with backslashes turned into forward
        /// slashes. Any other Mode writes nothing and returns false, and DeCompressGZipFile must be
        /// given the same isbinEndian and Mode to read the result.
        /// </summary>
        public bool CompressGZipFile(string targetPath, string targetGzipFile, byte[] HeaderBytes, bool showDialog, bool isbinEndian = false, int Mode = 2)
        {
            bool pRet = false;
            FrmDownProgressDialog frm = null;
            if (showDialog)
            {
                frm = new FrmDownProgressDialog(false);
                frm.Init(0);
                frm.Show();
            }
            // Makes sure targetPath exists so the GetFiles calls below do not throw for a missing
            // folder; an empty folder yields a container with a count of zero.
            iasm.File.CreateDirectory(targetPath);
            if (frm != null)
            {
                frm.SetFileTitle("Search Target Files..");
            }
            if (Mode == 1)
            {
                // Mode 1 table: a uint count, then per file a ushort name byte length, the UTF-8
                // name and a ulong size. The size is taken from the file on disk here while the
                // loop below reads the files again, and the reader relies on both agreeing.
                string[] targetFiles = Directory.GetFiles(targetPath, "*.*", SearchOption.AllDirectories);
                ByteControl bc = new ByteControl(isbinEndian, true, true);
                bc.Add((uint)targetFiles.Length);
                for (int index = 0; index < targetFiles.Length; index++)
                {
                    string pfile = targetFiles[index];
                    string nfile = pfile.RemoveLeft(targetPath).Replace(@"\", "/");
                    // The length prefix must equal the bytes bc.Add writes for the name, or the
                    // reader's ReadString(namelen) drifts into the size field. A ushort prefix
                    // holds at most 65535 bytes of name.
                    int namelen = Encoding.UTF8.GetByteCount(nfile);
                    bc.Add((ushort)namelen);
                    bc.Add(nfile, null, false);
                    ulong fileSize = (ulong)iasm.File.GetFileSize(pfile);
                    bc.Add(fileSize);
                }
                if (frm != null)
                {
                    frm.Init(targetFiles.Length);
                }
                using (MemoryStream ms = new MemoryStream())
                {
                    BinaryWriter bw = new BinaryWriter(ms);
                    // The table comes first, then each file's raw bytes back to back in table
                    // order with no separators; the reader finds each file by summing the sizes.
                    bw.Write(bc.ResultBytes);
                    for (int index2 = 0; index2 < targetFiles.Length; index2++)
                    {
                        string pfile = targetFiles[index2];
                        string targetFileName = pfile.RemoveLeft(targetPath).Replace(@"\", "/");
                        byte[] rawBytes = System.IO.File.ReadAllBytes(pfile);
                        bw.Write(rawBytes);
                        if (frm != null)
                        {
                            frm.SetCurrentZipFile(index2 + 1, targetFileName);
                        }
                    }
                    if (frm != null)
                    {
                        frm.SetFileTitle("Checking All Files Bytes..");
                    }
                    byte[] zipRaw = ms.ToArray();
                    if (frm != null)
                    {
                        frm.SetFileTitle("Compressing GZip..");
                    }
                    // HeaderBytes goes in front of the gzip stream uncompressed, which is what
                    // DeCompressGZip checks before inflating; the callback forwards the percent to
                    // the dialog.
                    byte[] gzipData = this.CompressGZip(zipRaw, HeaderBytes, (t, total, cur, p) => {
                        if (frm != null)
                        {
                            frm.SetZipFilePercent(p);
                        }
                    });
                    if (frm != null)
                    {
                        frm.SetFileTitle("save to " + iasm.File.GetFileName(targetGzipFile) + "..");
                        frm.Refresh();
                    }
                    System.IO.File.WriteAllBytes(targetGzipFile, gzipData);
                    pRet = iasm.File.FileExist(targetGzipFile, true);
                }
            }
            else if (Mode == 2)
            {
                // Mode 2 writes the files into bFiles as separate gzip streams while bc collects
                // the table: per file a ushort name length, the name, the raw size and the
                // compressed size. The compressed size lets the reader pull each stream out of the
                // file without inflating the earlier ones.
                string[] targetFiles = Directory.GetFiles(targetPath, "*.*", SearchOption.AllDirectories);
                MemoryStream bFiles = new MemoryStream();
                BinaryWriter bwFiles = new BinaryWriter(bFiles);
                ByteControl bc = new ByteControl(isbinEndian, true, true);
                for (int Index = 0; Index < targetFiles.Length; Index++)
                {
                    string pfile = targetFiles[Index];
                    string nfile = pfile.RemoveLeft(targetPath).Replace(@"\", "/");
                    // Here the name length comes from ByteControl itself, so it matches what
                    // bc.Add writes for the string.
                    int namelen = bc.GetStringByteLength(nfile, null);
                    bc.Add((ushort)namelen);
                    bc.Add(nfile, null, false);
                    if (frm != null)
                    {
                        frm.SetCurrentZipFile(Index + 1, nfile);
                    }
                    byte[] rawBytes = System.IO.File.ReadAllBytes(pfile);
                    byte[] gzipData = this.CompressGZip(rawBytes, null, null);
                    ulong fileTotalSize = (ulong)rawBytes.Length;
                    bc.Add(fileTotalSize);
                    ulong fileCompTotalSize = (ulong)gzipData.Length;
                    bc.Add(fileCompTotalSize);
                    bwFiles.Write(gzipData);
                }
                MemoryStream s = new MemoryStream();
                BinaryWriter wr = new BinaryWriter(s);
                // Fixed header: HeaderBytes, uint file count, ulong raw table length and ulong
                // compressed table length. With a 4-byte HeaderBytes this is 4 + 4 + 8 + 8 = 24
                // bytes, the size DeCompressGZipFile reads first.
                ByteControl bcHeader = new ByteControl(isbinEndian, true, true);
                bcHeader.Add(HeaderBytes);
                bcHeader.Add((uint)targetFiles.Length);
                byte[] srcData = bc.ResultBytes;
                byte[] srcDataComp = this.CompressGZip(srcData, null, null);
                bcHeader.Add((ulong)srcData.Length);
                bcHeader.Add((ulong)srcDataComp.Length);
                // Output order is header, gzipped table, then all per-file gzip streams in table
                // order.
                wr.Write(bcHeader.ResultBytes);
                wr.Write(srcDataComp);
                wr.Write(bFiles.ToArray());
                byte[] resultAll = s.ToArray();
                if (frm != null)
                {
                    frm.SetFileTitle("save to " + iasm.File.GetFileName(targetGzipFile) + "..");
                    frm.Refresh();
                }
                System.IO.File.WriteAllBytes(targetGzipFile, resultAll);
                pRet = iasm.File.FileExist(targetGzipFile, true);
                bFiles.Close();
                bFiles.Dispose();
                bwFiles.Close();
                bwFiles.Dispose();
                s.Close();
                s.Dispose();
                wr.Close();
                wr.Dispose();
            }
            if (frm != null)
            {
                frm.FinishFlag = true;
                frm.Close();
                frm = null;
            }
            return pRet;
        }

        /// <summary>
        /// Reads a container written by CompressGZipFile with the same isbinEndian and Mode and
        /// writes its files below targetPath. Each stored name has its leading slash removed and
        /// its forward slashes turned into backslashes, and names that resolve outside targetPath
        /// are skipped. Returns true only when the number of files found on disk after writing
        /// equals the stored count, so any skipped entry makes the result false. Mode 1 has its own
        /// branch; every other value takes the Mode 2 path.
        /// </summary>
        public bool DeCompressGZipFile(string targetGzipFile, string targetPath, byte[] HeaderBytes, bool showDialog, bool isbinEndian = false, int Mode = 2)
        {
            bool pRet = false;
            if (!iasm.File.FileExist(targetGzipFile, true))
            {
                return pRet;
            }
            FrmDownProgressDialog frm = null;
            if (showDialog)
            {
                frm = new FrmDownProgressDialog(false);
                frm.Init(0);
                frm.Show();
            }
            if (Mode == 1)
            {
                if (frm != null)
                {
                    frm.SetFileTitle("open file " + iasm.File.GetFileName(targetGzipFile) + "..");
                }
                // Mode 1 reads and inflates the whole container in memory.
                byte[] gzipData = System.IO.File.ReadAllBytes(targetGzipFile);
                if (frm != null)
                {
                    frm.SetFileTitle("extract gzip bytes " + iasm.File.GetFileName(targetGzipFile) + "..");
                    frm.Refresh();
                }
                // DeCompressGZip returns null when the file does not start with HeaderBytes; that
                // ends the call with false after closing the dialog.
                byte[] zipData = this.DeCompressGZip(gzipData, HeaderBytes, (t, total, cur, p) => {
                    if (frm != null)
                    {
                        frm.SetUnzipFilePercent(p);
                    }
                });
                if (zipData == null)
                {
                    if (frm != null)
                    {
                        frm.FinishFlag = true;
                        frm.Close();
                        frm = null;
                    }
                    return pRet;
                }
                if (frm != null)
                {
                    frm.SetFileTitle("cheking gzip header..");
                }
                ByteControl bcData = new ByteControl(zipData, isbinEndian, true);
                // The table is read first into files and sizes, and the outer loop exits only
                // through the write loop once cnt reaches totalCnt. A count of zero skips
                // everything and leaves the result false.
                uint totalCnt = bcData.ReadUInt();
                if (frm != null)
                {
                    frm.Init((int)totalCnt);
                }
                if (totalCnt != 0)
                {
                    List<string> files = new List<string>();
                    List<ulong> sizes = new List<ulong>();
                    int cnt = 0;
                    while (true)
                    {
                        if (cnt >= totalCnt)
                        {
                            int realcnt = 0;
                            // File data starts right after the table, at the reader's current
                            // index, and offsets advance by each size in table order: with a
                            // 40-byte table and sizes 10 and 20, the files take bytes 40-49 and
                            // 50-69 of the inflated buffer.
                            ulong initSize = (ulong)bcData.index;
                            int index = 0;
                            while (true)
                            {
                                if (index >= totalCnt)
                                {
                                    if (totalCnt == realcnt)
                                    {
                                        pRet = true;
                                        if (frm != null)
                                        {
                                            frm.SetFileTitle("gzip extract complete..");
                                            frm.Refresh();
                                        }
                                    }
                                    else
                                    {
                                        if (frm != null)
                                        {
                                            frm.SetFileTitle("gzip extract error!");
                                            frm.Refresh();
                                        }
                                    }
                                    break;
                                }
                                string targetPath2 = targetPath.AddRight(@"\") + files[index].RemoveLeft("/").ReplaceEx("/", @"\", false);
                                string fPath = iasm.File.GetFilePath(targetPath2);
                                ulong wSize = sizes[index];
                                // A skipped entry still advances initSize by its size so the files
                                // after it keep their offsets.
                                if (!IsInsideFolder(targetPath.AddRight(@"\"), targetPath2))
                                {
                                    initSize += wSize;
                                    index++;
                                    continue;
                                }
                                if (frm != null)
                                {
                                    frm.SetCurrentUnzipFile(index + 1, files[index]);
                                    frm.Refresh();
                                }
                                iasm.File.CreateDirectory(fPath);
                                using (FileStream fs = new FileStream(targetPath2, FileMode.Create, FileAccess.Write, FileShare.Read))
                                {
                                    fs.Write(zipData, (int)initSize, (int)wSize);
                                }
                                // realcnt counts only files that exist after writing; it is
                                // compared with totalCnt once every entry has been handled.
                                realcnt += ExtensionBool.ToInteger(iasm.File.FileExist(targetPath2, true));
                                initSize += wSize;
                                index++;
                            }
                            break;
                        }
                        int namelen = bcData.ReadUShort();
                        string targetFileName = bcData.ReadString(namelen, null);
                        ulong fileTotalSize = bcData.ReadULong();
                        files.Add(targetFileName);
                        sizes.Add(fileTotalSize);
                        cnt++;
                    }
                }
            }
            else
            {
                if (frm != null)
                {
                    frm.SetFileTitle("open file " + iasm.File.GetFileName(targetGzipFile) + "..");
                }
                int locOffset = 0;
                // Mode 2 reads the container in order from a FileStream instead of loading it
                // whole.
                FileStream fs = new FileStream(targetGzipFile, FileMode.Open, FileAccess.Read, FileShare.Read, 0x400, false);
                // Fixed header size: HeaderBytes.Length plus the uint count, the ulong raw table
                // length and the ulong compressed table length, matching what the Mode 2 writer
                // puts first.
                int headerLength = HeaderBytes.Length + 4 + 8 + 8;
                byte[] headerBytes = new byte[headerLength];
                fs.Read(headerBytes, locOffset, headerBytes.Length);
                locOffset += headerBytes.Length;
                ByteControl bind = new ByteControl(headerBytes, isbinEndian, true);
                byte[] header = bind.ReadBytes(HeaderBytes.Length);
                uint totalFileCount = bind.ReadUInt();
                ulong totalDataSize = bind.ReadULong();
                ulong totalFileDataSize = bind.ReadULong();
                if (frm != null)
                {
                    frm.Init((int)totalFileCount);
                }
                // headerBytes is reused as the buffer for the gzipped table, sized by the
                // compressed table length from the header, and is then inflated to get the table
                // itself.
                headerBytes = new byte[totalFileDataSize];
                fs.Read(headerBytes, 0, headerBytes.Length);
                locOffset += headerBytes.Length;
                byte[] DatasetData = this.DeCompressGZip(headerBytes, null, null);
                uint totalExtracted = 0u;
                ByteControl bcData = new ByteControl(DatasetData, isbinEndian, true);
                int cnt = 0;
                while (true)
                {
                    if (cnt >= totalFileCount)
                    {
                        fs.Close();
                        fs.Dispose();
                        if (totalFileCount == totalExtracted)
                        {
                            pRet = true;
                            if (frm != null)
                            {
                                frm.SetFileTitle("gzip extract complete..");
                                frm.Refresh();
                            }
                        }
                        else
                        {
                            if (frm != null)
                            {
                                frm.SetFileTitle("gzip extract error!");
                                frm.Refresh();
                            }
                        }
                        break;
                    }
                    int namelen = bcData.ReadUShort();
                    string targetFileName = bcData.ReadString(namelen, null);
                    ulong fileTotalSize = bcData.ReadULong();
                    // compFileTotalSize says how many bytes of the file stream belong to this
                    // entry; fileTotalSize is read so the table position stays in step.
                    ulong compFileTotalSize = bcData.ReadULong();
                    string targetPath2 = targetPath.AddRight(@"\") + targetFileName.RemoveLeft("/").ReplaceEx("/", @"\", false);
                    string fPath = iasm.File.GetFilePath(targetPath2);
                    if (frm != null)
                    {
                        frm.SetCurrentUnzipFile(cnt + 1, targetFileName);
                        frm.Refresh();
                    }
                    bool isInside = IsInsideFolder(targetPath.AddRight(@"\"), targetPath2);
                    if (isInside)
                    {
                        iasm.File.CreateDirectory(fPath);
                    }
                    // The compressed bytes are read even for skipped entries, so the stream
                    // position ends at the start of the next entry's data.
                    byte[] zfile = new byte[compFileTotalSize];
                    fs.Read(zfile, 0, zfile.Length);
                    locOffset += zfile.Length;
                    if (isInside)
                    {
                        byte[] dFile = this.DeCompressGZip(zfile, null, null);
                        System.IO.File.WriteAllBytes(targetPath2, dFile);
                        // totalExtracted counts files present after writing; skipped entries never
                        // add to it, so a skip makes the final comparison fail.
                        totalExtracted += ExtensionObject.ToUInteger(iasm.File.FileExist(targetPath2, true));
                    }
                    cnt++;
                }
            }
            if (frm != null)
            {
                frm.FinishFlag = true;
                frm.Close();
                frm = null;
            }
            return pRet;
        }

        /// <summary>
        /// Gzips raw through GZipStream into memory, optionally writing headerBytes uncompressed in
        /// front. Input is fed in 4096-byte chunks and the loop ends on the first chunk shorter
        /// than 4096, which is an empty read when the length is an exact multiple. Progress gets
        /// elapsed time, total length, bytes fed so far and a percent, once at 0 and afterwards
        /// only when the whole percent changes.
        /// </summary>
        public byte[] CompressGZip(byte[] raw, byte[] headerBytes = null, Action<TimeSpan, long, long, int> Progress = null)
        {
            DateTime startTime = DateTime.Now;
            int oldPercent = 0;
            long compLength = 0L;
            if (Progress != null)
            {
                Progress(DateTime.Now.Subtract(startTime), raw.Length, compLength, oldPercent);
            }
            using (MemoryStream ms = new MemoryStream(raw))
            {
                BinaryReader br = new BinaryReader(ms);
                using (MemoryStream ret = new MemoryStream())
                {
                    if (headerBytes != null && headerBytes.Length != 0)
                    {
                        ret.Write(headerBytes, 0, headerBytes.Length);
                    }
                    // leaveOpen true keeps ret usable after the using block disposes the
                    // GZipStream, which writes the gzip trailer; ToArray runs after that disposal
                    // so the trailer is included.
                    using (GZipStream defs = new GZipStream(ret, CompressionMode.Compress, true))
                    {
                        while (true)
                        {
                            byte[] pPart = br.ReadBytes(0x1000);
                            defs.Write(pPart, 0, pPart.Length);
                            compLength += pPart.Length;
                            if (Progress != null)
                            {
                                // Example with 10000 input bytes: after two chunks 8192 / 10000
                                // gives 81, and after the 1808-byte third chunk it reaches 100.
                                int curPer = (int)((double)compLength / raw.Length * 100.0);
                                if (curPer != oldPercent)
                                {
                                    oldPercent = curPer;
                                    Progress(DateTime.Now.Subtract(startTime), (long)raw.Length, compLength, oldPercent);
                                }
                            }
                            if (pPart.Length < 0x1000)
                            {
                                break;
                            }
                        }
                    }
                    return ret.ToArray();
                }
            }
        }

        /// <summary>
        /// Reverse of CompressGZip. When headerBytes is given, the input must start with exactly
        /// those bytes or null is returned, and the GZipStream then reads only the bytes after
        /// them. Output is collected in 4096-byte reads until Read returns 0.
        /// </summary>
        public byte[] DeCompressGZip(byte[] gzip, byte[] headerBytes = null, Action<TimeSpan, long, long, int> Progress = null)
        {
            DateTime startTime = DateTime.Now;
            int oldPercent = 0;
            long compLength = 0L;
            if (Progress != null)
            {
                Progress(DateTime.Now.Subtract(startTime), gzip.Length, compLength, oldPercent);
            }
            if (headerBytes != null)
            {
                bool bHeadercheck = true;
                int index = 0;
                // An index past the end of gzip throws and is treated as a mismatch, so input
                // shorter than the header returns null.
                while (index < headerBytes.Length)
                {
                    try
                    {
                        if (headerBytes[index] != gzip[index])
                        {
                            bHeadercheck = false;
                            break;
                        }
                    }
                    catch
                    {
                        bHeadercheck = false;
                        break;
                    }
                    index++;
                }
                if (!bHeadercheck)
                {
                    return null;
                }
            }
            MemoryStream ms = null;
            if (headerBytes != null)
            {
                // The MemoryStream view starts after the header so GZipStream sees a plain gzip
                // stream.
                ms = new MemoryStream(gzip, headerBytes.Length, gzip.Length - headerBytes.Length);
            }
            else
            {
                ms = new MemoryStream(gzip);
            }
            using (GZipStream defs = new GZipStream(ms, CompressionMode.Decompress))
            {
                byte[] writeData = new byte[0x1000];
                using (MemoryStream outStream = new MemoryStream())
                {
                    int size = 0;
                    do
                    {
                        size = defs.Read(writeData, 0, 0x1000);
                        compLength += size;
                        if (size > 0)
                        {
                            outStream.Write(writeData, 0, size);
                            if (Progress != null)
                            {
                                // Percent is decompressed bytes over compressed length, divided by
                                // 3: 1000 compressed bytes that inflate to 3000 give 3000 / 1000 *
                                // 100 / 3 = 100. The final call always reports 100.
                                int curPer = (int)((double)compLength / gzip.Length * 100.0 / 3.0);
                                if ((curPer != oldPercent) && (oldPercent <= 100))
                                {
                                    oldPercent = curPer;
                                    Progress(DateTime.Now.Subtract(startTime), gzip.Length, compLength, oldPercent);
                                }
                            }
                        }
                    }
                    while (size > 0);
                    byte[] rData = outStream.ToArray();
                    if (Progress != null)
                    {
                        Progress(DateTime.Now.Subtract(startTime), rData.Length, compLength, 100);
                    }
                    return rData;
                }
            }
        }

        /// <summary>
        /// Reads a file into memory and wraps it with CompressBytes as one unnamed zip entry;
        /// DecompressFile reverses it.
        /// </summary>
        public byte[] CompressFile(string filePath)
        {
            using (System.IO.FileStream inputStream = new System.IO.FileStream(filePath, System.IO.FileMode.Open, System.IO.FileAccess.Read))
            {
                using (BinaryReader bReader = new BinaryReader(inputStream))
                {
                    byte[] bData = new byte[inputStream.Length];
                    bReader.Read(bData, 0, (int)inputStream.Length);
                    return this.CompressBytes(bData);
                }
            }
        }

        /// <summary>
        /// Compresses InnerXml as UTF-8 through CompressString; DecompressXmlDocument reverses it.
        /// </summary>
        public byte[] CompressXmlDocument(XmlDocument input)
        {
            return this.CompressString(input.InnerXml);
        }

        public byte[] CompressString(string input)
        {
            return this.CompressBytes(Encoding.UTF8.GetBytes(input));
        }

        /// <summary>
        /// Writes the DataSet as XML with its schema inline so DecompressDataSet can rebuild the
        /// tables and column types with XmlReadMode.ReadSchema.
        /// </summary>
        public byte[] CompressDataSet(DataSet input)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                input.WriteXml(ms, XmlWriteMode.WriteSchema);
                return this.CompressBytes(ms.ToArray());
            }
        }

        /// <summary>
        /// Packs a byte array as a single zip entry with an empty name at level 9. CRC and size are
        /// set on the entry before it is written, and the bytes are copied out of the memory stream
        /// after Finish so the archive is complete. DecompressBytes reads back only the first
        /// entry, which is the only one this method writes.
        /// </summary>
        public byte[] CompressBytes(byte[] input)
        {
            using (MemoryStream outputStream = new MemoryStream())
            {
                using (ZipOutputStream zipOut = new ZipOutputStream(outputStream))
                {
                    Crc32 crc32 = new Crc32();
                    zipOut.SetLevel(9);
                    ZipEntry entry = new ZipEntry(string.Empty);
                    entry.DateTime = DateTime.Now;
                    entry.Size = input.Length;
                    crc32.Reset();
                    crc32.Update(input);
                    entry.Crc = crc32.Value;
                    zipOut.PutNextEntry(entry);
                    zipOut.Write(input, 0, input.Length);
                    zipOut.Finish();
                    byte[] b = new byte[outputStream.Length];
                    outputStream.Seek(0L, SeekOrigin.Begin);
                    outputStream.Read(b, 0, b.Length);
                    zipOut.Close();
                    return b;
                }
            }
        }

        /// <summary>
        /// Extracts a zip held in bytes to folderPath, keeping each entry's stored path. Each entry
        /// is buffered fully in memory and written once its data ends; an existing file is deleted
        /// and recreated, and entries whose path resolves outside folderPath are dropped.
        /// </summary>
        public void DecompressFolder(byte[] input, string folderPath)
        {
            if (!Directory.Exists(folderPath))
            {
                Directory.CreateDirectory(folderPath);
            }
            using (MemoryStream inputStream = new MemoryStream(input))
            {
                using (ZipInputStream zipIn = new ZipInputStream(inputStream))
                {
                    ZipEntry entry;
                    while ((entry = zipIn.GetNextEntry()) != null)
                    {
                        using (MemoryStream outputStream = new MemoryStream())
                        {
                            byte[] readData = new byte[0x1000];
                            while (true)
                            {
                                // Read returns 0 at the end of the current entry; only then is the
                                // buffered entry written to disk.
                                int size = zipIn.Read(readData, 0, readData.Length);
                                if (size <= 0)
                                {
                                    string output = Path.Combine(folderPath, entry.Name);
                                    if (!IsInsideFolder(folderPath, output))
                                    {
                                        break;
                                    }
                                    if (!Directory.Exists(Path.GetDirectoryName(output)))
                                    {
                                        Directory.CreateDirectory(Path.GetDirectoryName(output));
                                    }
                                    // Deleting first lets the FileMode.CreateNew open below
                                    // succeed, since CreateNew throws when the file already
                                    // exists.
                                    if (System.IO.File.Exists(output))
                                    {
                                        System.IO.File.Delete(output);
                                    }
                                    using (BinaryReader br = new BinaryReader(outputStream))
                                    {
                                        using (System.IO.FileStream fs = new System.IO.FileStream(output, System.IO.FileMode.CreateNew, System.IO.FileAccess.Write))
                                        {
                                            using (BinaryWriter bw = new BinaryWriter(fs))
                                            {
                                                byte[] inp = new byte[outputStream.Length];
                                                // The buffer's position is at its end after the
                                                // writes, so it is rewound before its contents are
                                                // copied out.
                                                outputStream.Seek(0L, SeekOrigin.Begin);
                                                br.Read(inp, 0, (int)outputStream.Length);
                                                bw.Write(inp);
                                            }
                                        }
                                    }
                                    break;
                                }
                                else
                                {
                                    outputStream.Write(readData, 0, size);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same steps as DecompressFolder; entries from CompressFiles carry bare file names and
        /// land directly in folderPath.
        /// </summary>
        public void DecompressFiles(byte[] input, string folderPath)
        {
            if (!Directory.Exists(folderPath))
            {
                Directory.CreateDirectory(folderPath);
            }
            using (MemoryStream inputStream = new MemoryStream(input))
            {
                using (ZipInputStream zipIn = new ZipInputStream(inputStream))
                {
                    ZipEntry entry;
                    while ((entry = zipIn.GetNextEntry()) != null)
                    {
                        using (MemoryStream outputStream = new MemoryStream())
                        {
                            byte[] readData = new byte[0x1000];
                            while (true)
                            {
                                int size = zipIn.Read(readData, 0, readData.Length);
                                if (size <= 0)
                                {
                                    string output = Path.Combine(folderPath, entry.Name);
                                    if (!IsInsideFolder(folderPath, output))
                                    {
                                        break;
                                    }
                                    if (!Directory.Exists(Path.GetDirectoryName(output)))
                                    {
                                        Directory.CreateDirectory(Path.GetDirectoryName(output));
                                    }
                                    if (System.IO.File.Exists(output))
                                    {
                                        System.IO.File.Delete(output);
                                    }
                                    using (BinaryReader br = new BinaryReader(outputStream))
                                    {
                                        using (System.IO.FileStream fs = new System.IO.FileStream(output, System.IO.FileMode.CreateNew, System.IO.FileAccess.Write))
                                        {
                                            using (BinaryWriter bw = new BinaryWriter(fs))
                                            {
                                                byte[] inp = new byte[outputStream.Length];
                                                outputStream.Seek(0L, SeekOrigin.Begin);
                                                br.Read(inp, 0, (int)outputStream.Length);
                                                bw.Write(inp);
                                            }
                                        }
                                    }
                                    break;
                                }
                                else
                                {
                                    outputStream.Write(readData, 0, size);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Replaces filePath with the first entry's bytes from a CompressBytes or CompressFile
        /// payload; an existing file is deleted first so CreateNew can open the path.
        /// </summary>
        public void DecompressFile(byte[] input, string filePath)
        {
            if (System.IO.File.Exists(filePath))
            {
                System.IO.File.Delete(filePath);
            }
            using (System.IO.FileStream fStream = new System.IO.FileStream(filePath, System.IO.FileMode.CreateNew, System.IO.FileAccess.Write))
            {
                using (BinaryWriter bWriter = new BinaryWriter(fStream))
                {
                    byte[] result = this.DecompressBytes(input);
                    bWriter.Write(result);
                }
            }
        }

        public XmlDocument DecompressXmlDocument(byte[] input)
        {
            XmlDocument ret = new XmlDocument();
            // With no resolver, LoadXml does not fetch external DTDs or entities that the text
            // references.
            ret.XmlResolver = null;
            ret.LoadXml(this.DecompressString(input));
            return ret;
        }

        public string DecompressString(byte[] input)
        {
            return Encoding.UTF8.GetString(this.DecompressBytes(input));
        }

        /// <summary>
        /// DTD processing is prohibited, so XML containing a DTD throws instead of loading; the
        /// inline schema written by CompressDataSet supplies the table definitions.
        /// </summary>
        public DataSet DecompressDataSet(byte[] input)
        {
            byte[] outBytes = this.DecompressBytes(input);
            using (MemoryStream ms = new MemoryStream(outBytes))
            {
                XmlReaderSettings settings = new XmlReaderSettings();
                settings.DtdProcessing = DtdProcessing.Prohibit;
                settings.XmlResolver = null;
                using (XmlReader reader = XmlReader.Create(ms, settings))
                {
                    DataSet ds = new DataSet();
                    ds.ReadXml(reader, XmlReadMode.ReadSchema);
                    return ds;
                }
            }
        }

        /// <summary>
        /// Returns the bytes of the first entry only; any later entries are ignored, and input with
        /// no entries gives an empty array.
        /// </summary>
        public byte[] DecompressBytes(byte[] input)
        {
            using (MemoryStream inputStream = new MemoryStream(input))
            {
                using (ZipInputStream zipIn = new ZipInputStream(inputStream))
                {
                    using (MemoryStream outputStream = new MemoryStream())
                    {
                        ZipEntry entry = zipIn.GetNextEntry();
                        if (entry != null)
                        {
                            byte[] readData = new byte[0x1000];
                            while (true)
                            {
                                int size = zipIn.Read(readData, 0, readData.Length);
                                if (size <= 0)
                                {
                                    break;
                                }
                                outputStream.Write(readData, 0, size);
                            }
                        }
                        using (BinaryReader br = new BinaryReader(outputStream))
                        {
                            byte[] ret = new byte[outputStream.Length];
                            outputStream.Seek(0L, SeekOrigin.Begin);
                            br.Read(ret, 0, (int)outputStream.Length);
                            return ret;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds every file in currentFolderPath, then recurses into its subfolders, naming each
        /// entry by its path after baseFolderPath with backslashes trimmed from both ends. Example:
        /// base C:\data and file C:\data\sub\a.txt give the name sub\a.txt.
        /// </summary>
        private void DoCompressFolder(MemoryStream buf, ZipOutputStream zip, Crc32 crc, string baseFolderPath, string currentFolderPath)
        {
            foreach (string item in Directory.GetFiles(currentFolderPath))
            {
                string locFileName = item.Substring(baseFolderPath.Length).Trim(new char[] { '\\' });
                using (System.IO.FileStream inputStream = new System.IO.FileStream(item, System.IO.FileMode.Open, System.IO.FileAccess.Read))
                {
                    using (new BinaryReader(inputStream))
                    {
                        byte[] bData = new byte[inputStream.Length];
                        inputStream.Read(bData, 0, bData.Length);
                        ZipEntry entry = new ZipEntry(locFileName);
                        entry.DateTime = DateTime.Now;
                        entry.Size = bData.Length;
                        crc.Reset();
                        crc.Update(bData);
                        entry.Crc = crc.Value;
                        zip.PutNextEntry(entry);
                        zip.Write(bData, 0, bData.Length);
                    }
                }
            }
            foreach (string item in Directory.GetDirectories(currentFolderPath))
            {
                this.DoCompressFolder(buf, zip, crc, baseFolderPath, item);
            }
        }

        /// <summary>
        /// Reserves a work area for building a zip: under the local temp folder it takes a folder
        /// named after OnlyZipFileName without extension, passed through GetDirNameRandom, then
        /// creates a subfolder of that same name as ZipPath. ZipFileName sits beside that
        /// subfolder, not in it, so zipping ZipPath with MakeZip does not pull in the zip being
        /// written.
        /// </summary>
        public ZipFileMakeInfo PrepairZip(string OnlyZipFileName)
        {
            string path = iasm.ComputerInfo.GetLocalTempDir();
            ZipFileMakeInfo makeData = default(ZipFileMakeInfo);
            makeData._onlyfileName = OnlyZipFileName;
            string locTempTargetZip = path + iasm.File.GetFileOnlyName(OnlyZipFileName) + @"\";
            makeData._rndlocalTemp = iasm.File.GetDirNameRandom(locTempTargetZip);
            makeData.ZipPath = makeData._rndlocalTemp + iasm.File.GetFileOnlyName(OnlyZipFileName) + @"\";
            makeData.ZipFileName = makeData._rndlocalTemp + OnlyZipFileName;
            iasm.File.CreateDirectory(makeData.ZipPath);
            return makeData;
        }

        /// <summary>
        /// Zips ZipPath into ZipFileName at level 5 without a dialog, keeping subfolders and names
        /// passed through RemoveLeft.
        /// </summary>
        public bool MakeZip(ZipFileMakeInfo info)
        {
            return this.CreateZip(info.ZipFileName, info.ZipPath, false, 5);
        }

        /// <summary>
        /// Deletes a zip and the folder beside it named after the zip without its extension:
        /// C:\t\a.zip removes that file and C:\t\a.
        /// </summary>
        public void DeleteZip(string fileName)
        {
            string locPath = iasm.File.GetFilePath(fileName);
            string locfName = iasm.File.GetFileName(fileName);
            string locfNameOnly = iasm.File.GetFileOnlyName(locfName);
            string locTempTargetZip = locPath + locfNameOnly;
            iasm.File.DeleteFile(fileName);
            iasm.File.DeleteDirectory(locTempTargetZip, false);
        }

        /// <summary>
        /// Cleans up after PrepairZip; each step swallows its own exception, so a failed delete of
        /// the zip does not stop the second step.
        /// </summary>
        public void DeleteZip(ZipFileMakeInfo makeData)
        {
            try
            {
                System.IO.File.Delete(makeData.ZipFileName);
            }
            catch
            {
            }
            try
            {
                iasm.File.DeleteFile(makeData._rndlocalTemp);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Extracts a zip into a fresh folder next to it and returns where. XmlSourceText is either
        /// a plain path or a string split on Var.spField whose second field is the path; a split
        /// with fewer than two fields fails with a message. Failures are reported through isSuccess
        /// and returnMessage instead of exceptions.
        /// </summary>
        public ReadZipResult ReadZip(string XmlSourceText)
        {
            ReadZipResult ret = default(ReadZipResult);
            ret.isSuccess = false;
            ret.zipFileName = "";
            ret.returnMessage = "";
            ret.extractDir = "";
            string zipFileName = XmlSourceText;
            if (zipFileName.IndexOf(Var.spField) >= 0)
            {
                string[] TsaS = ExtensionString.Split(XmlSourceText, Var.spField);
                if (TsaS.Length < 2)
                {
                    ret.returnMessage = "No file part exist in socket information string";
                    return ret;
                }
                zipFileName = TsaS[1];
            }
            if (!System.IO.File.Exists(zipFileName))
            {
                ret.returnMessage = "No Zip file exists";
                return ret;
            }
            ret.zipFileName = zipFileName;
            string path = iasm.File.GetFilePath(zipFileName);
            string locfName = iasm.File.GetFileName(zipFileName);
            string locfNameOnly = iasm.File.GetFileOnlyName(locfName);
            string locTempPath = path + locfNameOnly + @"\";
            // GetDirNameRandom turns the folder named after the zip into the name actually used,
            // which is stored in extractDir for DeleteZip.
            locTempPath = iasm.File.GetDirNameRandom(locTempPath);
            ret.extractDir = locTempPath;
            try
            {
                // No progress dialog and no clearing of the target; unZipSuccess alone decides
                // isSuccess.
                UnZipResult unZipRet = this.UnZip(zipFileName, locTempPath, false, false, false, false);
                ret.isSuccess = unZipRet.unZipSuccess;
                if (!ret.isSuccess)
                {
                    ret.returnMessage = "Failed to uncompress file.";
                }
            }
            catch
            {
                ret.returnMessage = "Failed to uncompress file.";
            }
            return ret;
        }

        /// <summary>
        /// Removes both the zip and its extraction folder with all of its contents; unlike the
        /// ZipFileMakeInfo overload, exceptions from either delete reach the caller.
        /// </summary>
        public void DeleteZip(ReadZipResult readData)
        {
            System.IO.File.Delete(readData.zipFileName);
            Directory.Delete(readData.extractDir, true);
        }
    }
}
