/*
 * Wraps file-system work for the rest of the program: it reads text, bytes and key/value settings
 * from disk, writes, appends and copies files, lists files and directories, splits and rebuilds
 * path strings, and computes hashes. Reads start with FileExist, which by default treats a
 * zero-length file as missing, so empty files read as "" or null. Failures are mostly caught and
 * turned into "", null, false or a default value, with an optional Debug line, so callers must
 * check return values rather than expect exceptions. The ApiGetFiles, ApiGetDirectory and
 * ApiDirectory* methods walk directories with FindFirstFile and FindNextFile, recurse on
 * subfolders and fill a caller-owned SortedList whose key shape sets the final order. The only
 * shared state is PathList and three hash objects created once by useHashCheck, two of them
 * guarded by their own lock objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using System.IO;
using sydetro.Type;
using System.Diagnostics;
using System.Collections.Specialized;
using System.Windows.Forms;
using System.Reflection;
using System.Drawing;

namespace sydetro.Base.Functions
{
    /// <summary>
    /// Derives from sydetro.CBase. Apart from the hash objects and PathList, the methods keep no
    /// state and work only from their arguments and the file system. Several steps call through
    /// iasm.File rather than through this instance.
    /// </summary>
    public class File : sydetro.CBase
    {
        /// <summary>
        /// Holds the directory paths that SearchDirecotry appends and GetSearchedDirecotry hands
        /// back. It starts as null.
        /// </summary>
        System.Collections.ArrayList PathList = null;
        /// <summary>
        /// Created together with md5 and sha1 by useHashCheck. That method tests only this field,
        /// so while it is null none of the three hash objects exist yet.
        /// </summary>
        public Extension.StandardCRC64 crc64 = null;
        /// <summary>
        /// GetiasmHashString holds this lock around md5.ComputeHash, because one MD5 instance
        /// serves every caller of this object.
        /// </summary>
        public object md5_lock = new object();
        public MD5 md5 = null;
        /// <summary>
        /// Guards the shared sha1 instance in GetiasmHashString, just as md5_lock guards md5.
        /// </summary>
        public object sha1_lock = new object();
        public SHA1 sha1 = null;

        public File() : base() { }
        /// <summary>
        /// Forwards pClass to the CBase constructor and does nothing else.
        /// </summary>
        public File(CRoot pClass) : base(pClass) { }

        /// <summary>
        /// Returns the whole file as one string decoded with enc. The result is "" when the file is
        /// missing, is zero bytes long (FileExist with zeroisNotFile true) or cannot be read.
        /// </summary>
        public string OpenText(string fileName, Encoding enc)
        {
            string temp = "";
            if (!FileExist(fileName, true)) return temp;

            try
            {
                // FileShare.Read lets other readers open the file while it is read but stops
                // writers. The 1024-byte buffer and synchronous mode only affect speed.
                FileStream f = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read, 1024, false);
                // The true argument turns on byte-order-mark detection, so a file that starts with
                // a BOM is decoded by that mark and enc is used only for files without one.
                StreamReader fr = new StreamReader(f, enc, true, 1024);
                temp = fr.ReadToEnd();
                fr.Close();
                f.Close();
            }
            catch (Exception er)
            {
                // Errors are only written to Debug, and only when Type.Var.DiagnosticsWrite is
                // set. The caller just sees "" or whatever was read before the failure.
                if (Type.Var.DiagnosticsWrite) System.Diagnostics.Debug.WriteLine(MethodInfo.GetCurrentMethod().Name + "\n" + er.ToString());
            }
            return temp;
        }
        /// <summary>
        /// xml 읽기
        /// </summary>
        /// <param name="fileName">파일명</param>
        /// <param name="fieldName">xml 노드 이름</param>
        /// <param name="Default">없는경우 반환</param>
        /// <returns></returns>
        public string OpenXMLValue(string fileName, string fieldName, string Default)
        {
            // Reads the file as UTF-8 (a BOM overrides this) and finds the value by plain text
            // search, not an XML parser. It finds the first "<fieldName>", then the first
            // "</fieldName>" after it, and returns the text between them. Default is returned when
            // the file is missing or empty, either tag is absent, or the text between the tags is
            // empty.
            string temp = "";
            if (!FileExist(fileName, true)) return Default;
            string outsource = "";
            int i = 0;
            int e = 0;
            try
            {
                FileStream f = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read, 1024, false);
                StreamReader fr = new StreamReader(f, System.Text.Encoding.UTF8, true, 1024);
                temp = fr.ReadToEnd();
                fr.Close();
                f.Close();
            }
            catch (Exception er)
            {
                if (Type.Var.DiagnosticsWrite) System.Diagnostics.Debug.WriteLine(MethodInfo.GetCurrentMethod().Name + "\n" + er.ToString());
            }
            // Only an exact opening tag matches. A tag written with attributes, such as <Port
            // a="1">, or with other spacing is not found, and the result is Default.
            var ss = "<" + fieldName + ">";
            var se = "</" + fieldName + ">";
            i = temp.indexOfEx(ss);
            if (i >= 0)
            {
                e = temp.indexOfEx(se, i);
                if (e >= 0)
                {
                    // The length e - i - se.Length + 1 equals e - i - ss.Length, because the
                    // closing tag is one character longer than the opening tag. For "<a>xy</a>":
                    // i=0, e=5, the start is 3 and the length is 5-0-4+1=2, giving "xy".
                    outsource = temp.Substring(i + ss.Length, e - i - se.Length+1);
                }
            }
            // An element that is present but empty, such as "<a></a>", also falls back to Default,
            // so callers cannot tell an empty value from a missing one.
            if (outsource == "")
            { 
                outsource = Default; 
            }
            return outsource;
        }
        public string OpenText(string fileName)
        {
            // Same as OpenText(fileName, enc) but decodes with code page 949 when no BOM is found.
            // Many methods here read through this overload: OpenTextLineEx, OpenInsertText,
            // SaveText's change check, SaveTextNV, OpenTextNV, OpenXMLNV, GetFileInfo and
            // isSameFileText.
            string temp = "";
            if (!FileExist(fileName, true)) return temp;

            try
            {
                FileStream f = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read, 1024, false);
                StreamReader fr = new StreamReader(f, System.Text.Encoding.GetEncoding(949), true, 1024);
                temp = fr.ReadToEnd();
                fr.Close();
                f.Close();
            }
            catch (Exception er)
            {
                if (Type.Var.DiagnosticsWrite) System.Diagnostics.Debug.WriteLine(MethodInfo.GetCurrentMethod().Name + "\n" + er.ToString());
            }
            return temp;
        }
        public string OpenedInsertText(string txt)
        {
            // Splits txt on Var.spRecordFile and rebuilds it as lines. A piece starting with
            // "delete" is written as it is. A piece starting with "insert" is not written; it
            // becomes the prefix for the pieces that follow. Any other piece is written after that
            // prefix and a space. Pieces that are empty after ToTrim are skipped.
            var strm = new System.IO.StringWriter();
            string[] s = txt.Split(Var.spRecordFile);
            var step = "";
            for (var i = 0; i < s.Length; i++)
            {
                var txt2 = s[i].ToTrim();
                if (txt2 == "")
                {
                    continue;
                }
                else
                {
                    // Only the first six characters are compared, after ToTrimLower, so "DELETE
                    // FROM t" and "Delete t" both match. Text that merely contains "delete" later
                    // on does not.
                    if (txt2.Left(6).ToTrimLower() == "delete")
                    {
                        strm.WriteLine(txt2);
                    }
                    else if (txt2.Left(6).ToTrimLower() == "insert")
                    {
                        // Each insert piece replaces the previous prefix rather than adding to it.
                        // For the pieces "INSERT INTO t VALUES", "(1)", "(2)" the output lines are
                        // "INSERT INTO t VALUES (1)" and "INSERT INTO t VALUES (2)".
                        step = txt2 + " ";
                    }
                    else
                    {
                        // Before any insert piece has been seen, step is "", so the piece is
                        // written unchanged.
                        strm.WriteLine(step + txt2);
                    }
                }
            }
            return strm.ToString();
        }
        public string OpenInsertText(string fileName)
        {
            // Applies the same piece-to-line rewrite as OpenedInsertText to the contents of
            // fileName, read with the code page 949 default of OpenText. The loop is a copy, so a
            // change to the rewrite rules has to be made in both methods.
            var strm = new System.IO.StringWriter();
            var txt = OpenText(fileName);
            string[] s = txt.Split(Var.spRecordFile);
            var step = "";
            for (var i = 0; i < s.Length; i++)
            {
                var txt2 = s[i].ToTrim();
                if (txt2 == "")
                {
                    continue;
                }
                else
                {
                    if (txt2.Left(6).ToTrimLower() == "delete")
                    {
                        strm.WriteLine(txt2);
                    }
                    else if (txt2.Left(6).ToTrimLower() == "insert")
                    {
                        step = txt2 + " ";
                    }
                    else
                    {
                        strm.WriteLine(step + txt2);
                    }
                }
            }
            return strm.ToString();
        }
        public byte[] OpenBinary(string fileName, bool ShowError = false)
        {
            // Forwards to OpenTextByte. The result is null when the file is missing or zero bytes
            // long.
            return OpenTextByte(fileName, ShowError);
        }
        public byte[] OpenBinary(string fileName, int TargetLength)
        {
            // Forwards to OpenTextByte(fileName, Length), which allocates exactly TargetLength
            // bytes whatever the file's size.
            return OpenTextByte(fileName, TargetLength);
        }
        public byte[] OpenTextByte(string fileName, bool ShowError)
        {
            // Returns the whole file as a byte array, or null when FileExist reports it missing or
            // empty.
            byte[] temp = null;
            if (!FileExist(fileName, true)) return temp;

            try
            {
                FileStream f = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read, 1024, false);
                // The buffer is sized from f.Length at the moment of opening, so bytes appended
                // afterwards by another process are not included.
                temp = new byte[f.Length];
                f.Read(temp, 0, temp.Length);
                f.Close();
            }
            catch (Exception er)
            {
                if (Type.Var.DiagnosticsWrite) System.Diagnostics.Debug.WriteLine(MethodInfo.GetCurrentMethod().Name + "\n" + er.ToString());
                // With ShowError set, a modal error box blocks the calling thread until the user
                // closes it, so this path suits UI callers only.
                if (ShowError) MessageBox.Show(er.ToTrim(""), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return temp;
        }
        public byte[] OpenTextByte(string fileName, int Length)
        {
            // Allocates exactly Length bytes and fills as many as the one Read call returns. With
            // Length 16 and a 10-byte file the last six bytes stay zero. A negative Length throws
            // inside the try, so null is returned.
            byte[] temp = null;
            if (!FileExist(fileName, true)) return temp;

            try
            {
                FileStream f = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read, 1024, false);
                temp = new byte[Length];
                f.Read(temp, 0, temp.Length);
                f.Close();
            }
            catch (Exception er)
            {
                if (Type.Var.DiagnosticsWrite) System.Diagnostics.Debug.WriteLine(MethodInfo.GetCurrentMethod().Name + "\n" + er.ToString());
            }
            return temp;
        }
        public string[] OpenTextLine(string sfile, Encoding enc = null)
        {
            // Reads with enc (Encoding.Default when null) and splits into lines. CRLF is turned
            // into LF first, so a file with Windows line endings gives no stray "\r" at line ends,
            // and Trim plus RemoveRight drop leading and trailing blank space before the split.
            if (enc == null) enc = Encoding.Default;
            string temp = OpenText(sfile, enc);
            temp = temp.Replace("\r\n", "\n");
            temp = temp.Trim().RemoveRight("\n");
            return temp.Split("\n");
        }
        public string[] OpenTextLineEx(string sfile, string removeString)
        {
            // Like OpenTextLine but reads with OpenText's code page 949 default and first removes
            // every occurrence of removeString through ReplaceEx, with false as its third
            // argument. The line split runs after that removal.
            string temp = OpenText(sfile);
            if (removeString != "") temp = temp.ReplaceEx(removeString, "", false);
            temp = temp.Replace("\r\n", "\n");
            temp = temp.Trim().RemoveRight("\n");
            return temp.Split("\n");
        }
        public bool AppendText(string fileName, string txt)
        {
            // Makes sure the parent directory exists first and ignores any failure there, so a bad
            // directory shows up only as a false return from the write below.
            try
            {
                iasm.File.CreateDirectory(iasm.File.GetFilePath(fileName));
            }
            catch { }
            bool bret = false;
            try
            {
                // StreamWriter in append mode adds the UTF-8 mark only when the file starts empty,
                // so repeated appends do not put a BOM in the middle. The result is true only if
                // the write and Close both succeed.
                StreamWriter objWriter = new StreamWriter(fileName, true, System.Text.Encoding.UTF8, 1024);
                objWriter.Write(txt);
                objWriter.Close();
                bret = true;
            }
            catch { }
            return bret;
        }
        public bool AppendLine(string fileName, string txt, string FirstText = "")
        {
            // Appends txt plus CRLF as UTF-8 and retries on any exception. icount goes 1, 2, 3
            // with a retry each time, so there are four attempts in all with no delay; the fourth
            // failure is logged to Debug and false is returned.
            bool bret = false;
            try
            {
                iasm.File.CreateDirectory(iasm.File.GetFilePath(fileName));
            }
            catch { }
            int icount = 0;
            StreamWriter objWriter = null;
            while (true)
            {
                try
                {
                    // Despite the name, filenotexist is true when the file already has content. It
                    // stays true when FirstText is "", which skips the header. Otherwise it takes
                    // FileExist's result, checked before the writer below creates the file.
                    var filenotexist = true;
                    if (FirstText != "") filenotexist = iasm.File.FileExist(fileName, true);
                    objWriter = new StreamWriter(fileName, true, System.Text.Encoding.UTF8, 1024);
                    // The header is written only when FirstText is set and the file was missing or
                    // zero bytes long before this call. A file that already holds lines never gets
                    // a second header.
                    if (!filenotexist && FirstText != "")
                    {
                        //최초 기록시 header 있는경우
                        objWriter.Write(FirstText);
                        objWriter.Write("\r\n");
                    }
                    objWriter.Write(txt);
                    objWriter.Write("\r\n");
                    objWriter.Close();
                    objWriter = null;
                    bret = true;
                }
                catch (Exception er)
                {
                    // The writer is closed before a retry so the next attempt does not fail on its
                    // own open handle.
                    if (objWriter != null)
                    {
                        objWriter.Close();
                        objWriter = null;
                    }
                    icount++;
                    if (icount <= 3)
                    {
                        continue;
                    }
                    System.Diagnostics.Debug.WriteLine(er.ToString());
                }
                break;
            }
            // On success objWriter was already set to null inside the loop, so this close only
            // matters for paths that leave the loop with the writer still set.
            if (objWriter != null)
            {
                objWriter.Close();
                objWriter = null;
            }
            return bret;
        }
        public bool AppendByte(string fileName, byte[] bytes)
        {
            // Parent directory creation errors are ignored here. A failure surfaces as false from
            // the write.
            try
            {
                iasm.File.CreateDirectory(iasm.File.GetFilePath(fileName));
            }
            catch { }

            bool bret = false;
            // A missing or zero-length file is written with FileMode.Create. Any other file is
            // opened in Append mode. Either way the bytes end up after any existing content, and
            // true means the write finished.
            if (!iasm.File.FileExist(fileName) || iasm.File.GetFileSize(fileName) <= 0)
            {
                try
                {
                    FileStream f = new FileStream(fileName, FileMode.Create, FileAccess.Write, FileShare.Write, 1024, false);
                    f.Write(bytes, 0, bytes.Length);
                    f.Close();
                    bret = true;
                }
                catch { }
            }
            else
            {
                try
                {
                    var fs = new System.IO.FileStream(fileName, System.IO.FileMode.Append, System.IO.FileAccess.Write);
                    var bw = new System.IO.BinaryWriter(fs);
                    // Append mode already places the stream at the end; the Seek to the end keeps
                    // the writer there explicitly.
                    bw.Seek(0, System.IO.SeekOrigin.End);
                    bw.Write(bytes);
                    bw.Close();
                    bret = true;
                }
                catch (Exception er)
                {
                    Console.WriteLine(er.ToString());
                }
            }
            return bret;
        }
        public bool SaveBinary(string fileName, byte[] data)
        {
            // Saves without showing an error box. The result is false on failure or when data is
            // empty.
            return SaveBinary(fileName, data, false);
        }
        public bool SaveBinary(string fileName, byte[] data, bool ShowErrorMessage)
        {
            // Forwards to SaveTextByte; the two names do the same thing.
            return SaveTextByte(fileName, data, ShowErrorMessage);
        }
        public bool SaveTextByte(string fileName, byte[] data, bool ShowErrorMessage)
        {
            // Creates or truncates the file and writes data. Success is judged afterwards by
            // FileExist with zeroisNotFile true, so an empty data array leaves a zero-byte file
            // but returns false.
            bool bResult = false;

            try
            {
                // FileShare.Write lets another writer open the file while this one writes.
                FileStream f = new FileStream(fileName, FileMode.Create, FileAccess.ReadWrite, FileShare.Write, 1024, false);
                f.Write(data, 0, data.Length);
                f.Close();

                if (FileExist(fileName, true)) bResult = true;
            }
            catch (Exception er)
            {
                String temp;
                temp = er.ToString();
                // The box shows the full exception text, stack trace included, and only when
                // ShowErrorMessage is set. Otherwise the error is dropped and false returned.
                if (ShowErrorMessage) MessageBox.Show(temp, "SaveRror", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return bResult;
        }
        public bool SaveText(string fileName, System.Collections.Specialized.StringCollection nvData)
        {
            // Writes each string as a UTF-8 line, replacing the file. The result is always true:
            // only Close is inside a try, so an error while opening or writing is thrown to the
            // caller.
            bool bResult = true;
            StreamWriter f = new StreamWriter(fileName, false, System.Text.Encoding.UTF8);

            for (int i = 0; i < nvData.Count; i++)
            {
                f.WriteLine(nvData[i]);
            }
            try
            {
                f.Close();
            }
            catch { }
            return bResult;
        }
        public bool SaveText(string fileName, NameValueCollection nvData)
        {
            // Writes only the values, one per line; the keys are not saved. For a key with several
            // values, NameValueCollection.Get(i) returns them joined by commas on one line.
            bool bResult = true;
            StreamWriter f = new StreamWriter(fileName, false, System.Text.Encoding.UTF8);

            for (int i = 0; i < nvData.Count; i++)
            {
                f.WriteLine(nvData.Get(i));
            }
            try
            {
                f.Close();
            }
            catch { }

            return bResult;
        }
        public bool SaveText(string fileName, string[] Lines, Encoding enc = null, string EnterLine = "")
        {
            // Overwrites the file with Lines in enc (UTF-8 when null). When EnterLine is "" each
            // line ends with the writer's default newline; otherwise EnterLine is used, so "\n"
            // gives LF-only endings. The result is always true, and errors before the Close are
            // thrown.
            bool bResult = true;
            if (enc == null) enc = Encoding.UTF8;
            StreamWriter f = new StreamWriter(fileName, false, enc);

            for (int i = 0; i < Lines.Length; i++)
            {
                if (EnterLine == "")
                {
                    f.WriteLine(Lines[i]);
                }
                else
                {
                    f.Write(Lines[i] + EnterLine);
                }
            }
            try
            {
                f.Close();
            }
            catch { }

            return bResult;
        }

        public bool SaveText(string fileName, string[] Lines, bool DontSaveBlankLine)
        {
            // With DontSaveBlankLine, only lines exactly equal to "" are skipped. Lines holding
            // spaces are kept, and a null entry is not equal to "", so it is written as an empty
            // line.
            bool bResult = true;
            StreamWriter f = new StreamWriter(fileName, false, System.Text.Encoding.UTF8);

            for (int i = 0; i < Lines.Length; i++)
            {
                if (DontSaveBlankLine && Lines[i] == "") continue;
                f.WriteLine(Lines[i]);
            }
            try
            {
                f.Close();
            }
            catch { }
            return bResult;
        }

        public bool SaveText(string fileName, StringWriter txt)
        {
            // Turns the StringWriter into a string with ToTrim("") and saves it as UTF-8 without
            // the unchanged-content check.
            return SaveText(fileName, txt.ToTrim(""), null, false);
        }
        public bool SaveText(string fileName, string txt)
        {
            // Saves as UTF-8, always writing, through the main overload below.
            return SaveText(fileName, txt, null, false);
        }
        public bool SaveText(string fileName, string txt, Encoding Encoding, bool onlyChangedSaveText)
        {
            // Returns false for a null or empty name. Encoding defaults to UTF-8. The parent
            // directory is created if needed, and any write error gives false rather than an
            // exception.
            bool bResult = false;
            if (fileName == null || fileName == "") return bResult;
            if (Encoding == null) Encoding = System.Text.Encoding.UTF8;
            // When onlyChangedSaveText is set, the current file is read through OpenText and both
            // texts have CRLF turned into LF before they are compared. For example, a file holding
            // "a\r\nb" and txt "a\nb" count as equal, nothing is written and true is returned.
            if (onlyChangedSaveText)
            {
                var fileData = this.OpenText(fileName);
                fileData = fileData.Replace("\r\n", "\n");
                var compareTxt = txt.ToString();
                compareTxt = compareTxt.Replace("\r\n", "\n");
                if (fileData == compareTxt)
                {
                    bResult = true;
                    return bResult;
                }
            }
            try
            {
                iasm.File.CreateDirectory(iasm.File.GetFilePath(fileName));
            }
            catch { }
            try
            {
                StreamWriter sw = new StreamWriter(fileName, false, Encoding, 1024);
                sw.Write(txt);
                sw.Close();
                bResult = true;
            }
            catch { }
            return bResult;
        }
        public bool SaveText(string fileName, string txt, Encoding enc)
        {
            // Like the main SaveText overload but with no empty-name check and no change
            // comparison. It always writes, and only a thrown exception gives false.
            bool bResult = false;
            if (enc == null) enc = Encoding.UTF8;
            try
            {
                iasm.File.CreateDirectory(iasm.File.GetFilePath(fileName));
            }
            catch { }
            try
            {
                StreamWriter sw = new StreamWriter(fileName, false, enc, 1024);
                sw.Write(txt);
                sw.Close();
                bResult = true;
            }
            catch
            {
            }
            return bResult;
        }
        public bool SaveTextNV(string fileName, NameValueCollection nvData)
        {
            // Saves with no trailing line and "=" between key and value.
            return SaveTextNV(fileName, nvData, "", "=");
        }
        public bool SaveTextNV(string fileName, NameValueCollection nvData, string Field)
        {
            // Field is passed as the trailing line, not as a key.
            return SaveTextNV(fileName, nvData, Field, "=");
        }
        public bool SaveTextNV(string fileName, NameValueCollection nvData, string lastLine, string sepText)
        {
            // Builds the whole text in memory and writes it only if it differs from the file. Each
            // entry becomes one line: key + sepText + value, or the key alone when the value is
            // "#blank#", or the raw value alone when the key starts with "##". For example,
            // PORT=80 stays "PORT=80", and key "##1" with value "# note" writes "# note".
            bool bResult = true;
            int i = 0;
            var ss = new System.IO.StringWriter();
            i = 0;
            for (; i < nvData.Count; i++)
            {
                var valueText = nvData.Get(i).Validate();
                if (valueText == "#blank#")
                {
                    ss.WriteLine(nvData.GetKey(i).Validate());
                }
                else
                {
                    // Keys starting with "##" hold whole comment lines, so the value is written
                    // without Validate and without the key.
                    if (nvData.GetKey(i).Length >= 2 && nvData.GetKey(i).Substring(0, 2) == "##")
                    {
                        ss.WriteLine(nvData.Get(i));
                    }
                    else
                    {
                        ss.WriteLine(nvData.GetKey(i).Validate() + sepText + valueText);
                    }
                }
            }
            if (lastLine.Validate() != "")
            {
                ss.WriteLine(lastLine.Validate());
            }
            try
            {
                // The file is read through OpenText and both texts have CRLF turned into LF, so a
                // difference in line endings alone does not cause a rewrite.
                var refreshtext = OpenText(fileName);
                refreshtext = refreshtext.Replace("\r\n", "\n");
                var currentDataString = ss.ToString();
                currentDataString = currentDataString.Replace("\r\n", "\n");
                if (refreshtext != currentDataString)
                {
                    // SaveText's own return value is not checked, so bResult stays true when that
                    // write fails quietly. Only an exception thrown in this block sets it to
                    // false.
                    SaveText(fileName, ss.ToString());
                }
            }
            catch
            {
                bResult = false;
            }
            return bResult;
        }
        public void AddNVKey(ref NameValueCollection nvData, string Field, string defValue)
        {
            // Set replaces any values already stored under Field rather than adding another one.
            nvData.Set(Field, defValue);
        }
        public NameValueCollection OpenTextNV(string sText, bool isOpenText)
        {
            // Parses sText itself as CRLF-separated key=value lines.
            return OpenTextNV(sText, "\r\n", isOpenText);
        }
        public NameValueCollection OpenTextNV_FromMYSqlTableCreate(string sText, bool pureDesc)
        {
            // Reads column comments out of the text of a CREATE TABLE statement. For each line,
            // the first backtick-quoted name becomes the key and the first single-quoted text
            // after it becomes the value. Keys keep their case, unlike OpenTextNV.
            int i = 0;
            string Field = "";
            string Value = "";
            string SepTxt = "\r\n";
            NameValueCollection nvData = new NameValueCollection();
            string[] entries = sText.Split(SepTxt);
            i = 0;
            while (i < entries.Length)
            {
                string temp = entries[i].ToTrim();
                if (temp == "")
                {
                }
                else
                {
                    // One trailing "#" is cut off a line before parsing. The Substring is safe
                    // because empty lines were skipped above.
                    if (temp.Substring(temp.Length - 1, 1) == "#") temp = temp.Substring(0, temp.Length - 1);
                    var ccChk = temp.ToTrimLower().Replace("\t","");

                    // The header line is compared in lower case with tabs removed, so
                    // "create\ttable" or "CREATE TABLE" are both skipped, as are lines starting
                    // with ")".
                    if (ccChk.Left("CREATE TABLE".Length) == "CREATE TABLE".ToTrimLower())
                    {

                    }
                    else
                    if (ccChk.Left(1) == ")")
                    {

                    }
                    else
                    {
                        var s = -1;
                        var e = -1;
                        var s2 = -1;
                        var e2 = -1;

                        // Each search starts after the previous match. A line needs two backticks
                        // and then two single quotes, or it is skipped. For example "`user_name`
                        // varchar(20) COMMENT 'Name - user'," gives key "user_name" and value
                        // "Name - user".
                        s = temp.IndexOf('`');
                        if (s >= 0)
                        {
                            e = temp.IndexOf('`', s + 1);
                            if (e >= 0)
                            {
                                // The first quoted text after the name is taken, whichever clause
                                // it is in. On a line with a quoted DEFAULT before COMMENT, the
                                // default text is what gets stored.
                                s2 = temp.IndexOf('\'', e + 1);
                                if (s2 >= 0)
                                {
                                    e2 = temp.IndexOf('\'', s2 + 1);
                                    if (e2 >= 0)
                                    {
                                        Field = temp.Substring(s + 1, e - s - 1);
                                        Value = temp.Substring(s2 + 1, e2 - s2 - 1);

                                        if (pureDesc)
                                        {
                                            // With pureDesc, the text is cut just before "-",
                                            // "(" or ":". For example, "Name - user" becomes
                                            // "Name". A mark at index 0 gives an empty value.
                                            if (Value.IndexOf("-") >= 0)
                                            {
                                                Value = Value.Substring(0, Value.IndexOf("-"));
                                            }
                                            if (Value.IndexOf("(") >= 0)
                                            {
                                                Value = Value.Substring(0, Value.IndexOf("("));
                                            }
                                            if (Value.IndexOf(":") >= 0)
                                            {
                                                Value = Value.Substring(0, Value.IndexOf(":"));
                                            }
                                            Value = Value.ToTrim();
                                        }
                                        nvData.Set(Field, Value);
                                    }
                                }
                            }
                        }
                    }
                }
                i++;
            }
            return nvData;
        }
        public NameValueCollection OpenTextNV(string sText, string SepTxt, bool isOpenText)
        {
            // Splits sText on SepTxt and reads each trimmed, non-empty piece as key=value. The key
            // part is taken with Left('='), stripped of tabs, trimmed and upper-cased. The value
            // part is taken with Right('='), stripped of tabs and trimmed. A later line with the
            // same key replaces the earlier one through Set.
            int i = 0;
            string Field = "";
            string Value = "";
            NameValueCollection nvData = new NameValueCollection();
            string[] entries = sText.Split(SepTxt);
            i = 0;
            while (i < entries.Length)
            {
                string temp = entries[i].ToTrim();
                if (temp == "")
                {
                }
                else
                {
                    // One trailing "#" is removed before the split. temp is known to be non-empty
                    // here, so the index is valid.
                    if (temp.Substring(temp.Length - 1, 1) == "#") temp = temp.Substring(0, temp.Length - 1);
                    // Keys are upper-cased here, so lookups must use upper-case keys. SaveTextNV
                    // writes keys as given, so a round trip changes their case.
                    Field = temp.Left('=').Replace("\t", "").Trim().ToUpper();
                    Value = temp.Right('=').Replace("\t", "").Trim();
                    nvData.Set(Field, Value);
                }
                i++;
            }
            return nvData;
        }
        public NameValueCollection OpenTextNV(string sFile)
        {
            // Reads a settings file with CRLF as the line separator.
            return OpenTextNV(sFile, "\r\n");
        }
        public NameValueCollection OpenTextNV(string sFile, string SepTxt)
        {
            // A path that File.Exists rejects gives an empty collection. An existing file is read
            // through OpenText with its code page 949 default, and each line is parsed the same
            // way as in OpenTextNV(sText, SepTxt, isOpenText).
            int i = 0;
            string Field = "";
            string Value = "";
            NameValueCollection nvData = new NameValueCollection();
            if (System.IO.File.Exists(sFile))
            {
                string fileData = OpenText(sFile);

                string[] entries = fileData.Split(SepTxt);
                i = 0;
                while (i < entries.Length)
                {
                    string temp = entries[i].ToTrim();
                    if (temp == "")
                    {
                    }
                    else
                    {
                        if (temp.Substring(temp.Length - 1, 1) == "#") temp = temp.Substring(0, temp.Length - 1);
                        Field = temp.Left('=').Replace("\t", "").Trim().ToUpper();
                        Value = temp.Right('=').Replace("\t", "").Trim();
                        nvData.Set(Field, Value);
                    }
                    i++;
                }
            }
            return nvData;
        }
        public NameValueCollection OpenXMLNV(string sFile)
        {
            // Passes isFileName false through the chain, so sFile is parsed as XML text, not
            // opened as a path.
            return OpenXMLNV(sFile, "\r\n");
        }
        public NameValueCollection OpenXMLNV(string sFile, string SepTxt)
        {
            // Also treats sFile as text. Only the three-argument overload with isFileName true
            // reads a file.
            return OpenXMLNV(sFile, SepTxt, false);
        }
        /// <summary>
        /// Parses simple XML one line at a time into name/value pairs. The text comes from the file
        /// when isFileName is set and the file exists, and from sFile itself otherwise, so a path
        /// that does not exist is parsed as if it were XML.
        /// </summary>
        public NameValueCollection OpenXMLNV(string sFile, string SepTxt, bool isFileName)
        {
            int i = 0;
            string Field = "";
            string Value = "";
            NameValueCollection nvData = new NameValueCollection();
            string fileData = "";
            if (isFileName)
            {
                if (System.IO.File.Exists(sFile))
                {
                    fileData = OpenText(sFile);
                }
                else
                {
                    fileData = sFile;
                }
            }
            else
            {
                fileData = sFile;
            }

            string[] entries = fileData.Split(SepTxt);
            i = 0;
            while (i < entries.Length)
            {
                string temp = entries[i].ToTrim();
                if (temp == "")
                {
                }
                else
                {
                    // "<?" declaration lines and lines containing "xmlns:" are skipped, as are
                    // closing-tag lines whose name starts with "/".
                    if (temp.Left(2) == "<?")
                    {

                    }
                    else
                        if (temp.FindEx("xmlns:"))
                    {

                    }
                    else
                    {
                        // The element name is the text between "<" and ">" on the line, so each
                        // element has to sit on a single line: "<Port>80</Port>" gives "Port" =
                        // "80", and "<Flag/>" gives "Flag" = "".
                        Field = temp.Substring("<", ">");
                        if (Field.Left(1) == "/")
                        {

                        }
                        else
                        {
                            if (Field.Right(1) == "/")
                            {
                                Field = Field.RemoveRight("/").Trim();
                                Value = "";
                            }
                            else
                            {
                                Value = temp.Substring("<" + Field + ">", "</" + Field + ">");
                            }
                            nvData.Set(Field, Value);
                        }
                    }
                }
                i++;
            }
            return nvData;
        }
        public bool ReplaceFileLine(string fileName, int Line, string newLine)
        {
            // Replaces line number Line (counting from 1) by copying the file line by line as
            // UTF-8 into fileName + "_tmp" and copying that back over the original. A Line below 1
            // or past the end matches nothing, so the original is left as it was and false is
            // returned.
            bool bret = false;
            if (!System.IO.File.Exists(fileName)) return bret;
            string newFile = fileName + "_tmp";
            StreamReader f = new StreamReader(fileName, System.Text.Encoding.UTF8);
            StreamWriter newf = new StreamWriter(newFile, false, System.Text.Encoding.UTF8);
            int i = 1;
            bool bUseNewLine = false;
            do
            {
                // Every line is written back with WriteLine, so after a replacement all line
                // endings are the writer's default and the file ends with a newline.
                string temp = f.ReadLine();
                if (temp == null)
                {
                    break;
                }
                else
                {
                    if (i == Line)
                    {
                        bUseNewLine = true;
                        newf.WriteLine(newLine);
                    }
                    else
                    {
                        newf.WriteLine(temp);
                    }
                }
                i++;
            } while (true);
            try
            {
                newf.Close();
            }
            catch { }
            try
            {
                f.Close();
            }
            catch { }

            // The temporary copy is deleted whether or not it was used. The original is
            // overwritten only when the target line was found.
            if (System.IO.File.Exists(fileName) && System.IO.File.Exists(newFile))
            {
                if (bUseNewLine)
                {
                    try
                    {
                        System.IO.File.Copy(newFile, fileName, true);
                        bret = true;
                    }
                    catch { }
                }
                System.IO.File.Delete(newFile);
            }
            return bret;
        }

        public string FindFile(string parentPath, string files, bool includeSubDir)
        {
            // Looks for any of the comma-separated names in parentPath and then in each direct
            // subdirectory. The inner calls use the two-argument FindFile, so with includeSubDir
            // only one level below parentPath is searched. The first hit is returned as a full
            // path; "" means none was found.
            int i = 0;
            string temp = "";
            // A trailing backslash is added so the path can be joined to file names by plain
            // concatenation.
            if (parentPath.Substring(parentPath.Length - 1, 1) != "\\") parentPath += "\\";
            if (!System.IO.Directory.Exists(parentPath)) return temp;

            temp = FindFile(parentPath, files);
            if (temp != "") return temp;

            if (includeSubDir)
            {
                string[] subDirs = System.IO.Directory.GetDirectories(parentPath, "*.*");
                for (i = 0; i < subDirs.Length; i++)
                {
                    temp = FindFile(subDirs[i], files);
                    if (temp != "") return temp;
                }
            }
            return temp;
        }
        public string FindFile(string parentPath, string files)
        {
            // Tries the comma-separated names in their listed order and returns the first that
            // exists. Names are not trimmed, so "a.txt, b.txt" looks for " b.txt" with a leading
            // space.
            if (parentPath.Substring(parentPath.Length - 1, 1) != "\\") parentPath += "\\";
            string temp = "";
            int i = 0;
            string[] fileNames = files.Split(",");
            for (i = 0; i < fileNames.Length; i++)
            {
                string ss = fileNames[i];
                if (ss != "")
                {
                    if (System.IO.File.Exists(parentPath + ss))
                    {
                        return parentPath + ss;
                    }
                }
            }
            return temp;
        }
        private void SearchDirecotry(string DirectoryName)
        {
            // Walks the tree depth-first: each subdirectory is added to PathList just before its
            // own subdirectories. The second GetDirectories call only checks whether there are
            // children to recurse into.
            int i = 0;
            string[] paths = System.IO.Directory.GetDirectories(DirectoryName);
            for (i = 0; i < paths.Length; i++)
            {
                string path = paths[i];
                PathList.Add(path);
                string[] pp = System.IO.Directory.GetDirectories(path);
                if (pp != null && pp.Length > 0)
                {
                    SearchDirecotry(path);
                }
            }
        }

        public System.Collections.ArrayList GetSearchedDirecotry()
        {
            // Returns the shared list as is, not a copy. Later SearchDirecotry runs add to the
            // same object.
            return PathList;
        }
        public String[] SearchFile(string directory, string pattern)
        {
            string[] files = System.IO.Directory.GetFiles(directory, pattern);
            return files;
        }
        public long GetFileSize(string fileName)
        {
            // A missing file gives 0, the same as an empty file. Use FileExist with zeroisNotFile
            // false to tell the two apart.
            FileInfo fi = new FileInfo(fileName);
            if (fi.Exists)
            {
                return fi.Length;
            }
            else
            {
                return 0;
            }
        }
        public DateTime GetFileDateLastWrite(string fileName)
        {
            // A missing file gives Type.Var.NoDate instead of throwing, so callers compare against
            // that value.
            FileInfo fi = new FileInfo(fileName);
            if (fi.Exists)
            {
                return fi.LastWriteTime;
            }
            else
            {
                return Type.Var.NoDate;
            }
        }
        public DateTime GetFileDateCreationTime(string fileName)
        {
            FileInfo fi = new FileInfo(fileName);
            if (fi.Exists)
            {
                return fi.CreationTime;
            }
            else
            {
                return Type.Var.NoDate;
            }
        }
        public DateTime GetDirectoryDateLastWrite(string fileName)
        {
            // Same as the file versions but for directories; a missing directory gives
            // Type.Var.NoDate.
            DirectoryInfo fi = new DirectoryInfo(fileName);
            if (fi.Exists)
            {
                return fi.LastWriteTime;
            }
            else
            {
                return Type.Var.NoDate;
            }
        }
        public DateTime GetDirectoryDateCreationTime(string fileName)
        {
            DirectoryInfo fi = new DirectoryInfo(fileName);
            if (fi.Exists)
            {
                return fi.CreationTime;
            }
            else
            {
                return Type.Var.NoDate;
            }
        }
        public string GetFileVersion(string FileFullPath)
        {
            // Defers to iasm.Version.GetVersion with the full path.
            return iasm.Version.GetVersion(FileFullPath);
        }
        public sydetro.Type.FileInfoStruct GetFileInfo(string fileFullName)
        {
            // Gets the file details without reading the file's text.
            return GetFileInfo(fileFullName, false);
        }
        public sydetro.Type.FileInfoStruct GetFileInfo(string fileFullName, bool openText)
        {
            // All fields get defaults first, so a missing file returns FileExist false with
            // DateTime.Now in both date fields. Callers must check FileExist, not the dates.
            sydetro.Type.FileInfoStruct temp = new sydetro.Type.FileInfoStruct();
            temp.FileExist = false;
            temp.FileName = "";
            temp.FilePath = "";
            temp.FileVersion = "";
            temp.Text = "";
            temp.FileSize = 0;
            temp.ModifyDate = DateTime.Now;
            temp.CreateDate = DateTime.Now;
            temp.MoreInfo1 = "";
            temp.MoreInfo2 = "";

            // File.Exists accepts zero-length files here, unlike FileExist, so an empty file is
            // reported with FileExist true and size 0.
            if (!System.IO.File.Exists(fileFullName)) return temp;

            temp.FileExist = true;
            temp.FilePath = GetFilePath(fileFullName);
            temp.FileName = GetFileName(fileFullName);
            System.IO.FileInfo f = new System.IO.FileInfo(fileFullName);
            temp.FileSize = f.Length;
            temp.CreateDate = f.CreationTime;
            temp.ModifyDate = f.LastWriteTime;
            temp.FileVersion = GetFileVersion(fileFullName);
            if (openText)
            {
                // Text is read with OpenText's code page 949 default, and only when openText is
                // set.
                temp.Text = OpenText(fileFullName);
            }
            return temp;
        }
        public bool isSameFileText(string file1, string file2)
        {
            // Compares the two files' decoded text, both read through iasm.File.OpenText, with
            // ordinal string equality. Two missing or empty files both read as "" and so count as
            // the same.
            bool bret = true;
            string s1 = iasm.File.OpenText(file1);
            string s2 = iasm.File.OpenText(file2);
            if ((s1 != s2))
            {
                bret = false;
            }
            return bret;
        }
        public string GetLogFileName(string LogRootDir, string LogType, string LogFileOnlyName)
        {
            // Builds LogRootDir\LogType\LogFileOnlyName.illog with no date part.
            return GetLogFileName(LogRootDir, LogType, LogFileOnlyName, false, false);
        }
        public string GetLogFileName(string LogRootDir, string LogType, string LogFileOnlyName, bool addYMD)
        {
            return GetLogFileName(LogRootDir, LogType, LogFileOnlyName, addYMD, false);
        }
        public string GetLogFileName(string LogRootDir, string LogType, string LogFileOnlyName, bool addYMD, bool addHMS)
        {
            // Builds root\type\name plus an optional stamp and ".illog". With addYMD the stamp is
            // year, month and day with month and day padded to two digits, as in
            // "run.yyyyMMdd.illog". addHMS appends hour, minute and second, each padded to two
            // digits. The directory is not created here.
            var tLog = LogRootDir.AddRight("\\");
            tLog += LogType.AddRight("\\");
            if (!addYMD && !addHMS)
            {
                tLog = tLog + LogFileOnlyName + ".illog";
            }
            else
            {
                tLog = tLog + LogFileOnlyName + ".";
                if (addYMD)
                {
                    tLog = tLog + DateTime.Now.Year.ToString() + DateTime.Now.Month.ToString("00") + DateTime.Now.Day.ToString("00");
                }
                if (addHMS)
                {
                    tLog = tLog + DateTime.Now.Hour.ToString("00") + DateTime.Now.Minute.ToString("00") + DateTime.Now.Second.ToString("00");
                }
                tLog += ".illog";
            }

            return tLog;
        }
        public System.Text.Encoding GetFileEncoding(string srcFile)
        {
            // Guesses the encoding from a byte-order mark in the first five bytes and returns
            // Encoding.Default when none matches. Bytes past the end of a short file stay zero in
            // the buffer, so an empty file also gives Default.
            System.Text.Encoding result = System.Text.Encoding.Default;
            byte[] buffer = new byte[5];
            // The file is opened for reading only and shared, so a read-only file or one another
            // process has open can be checked.
            System.IO.FileStream file = new System.IO.FileStream(srcFile, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite);
            file.Read(buffer, 0, 5);
            file.Close();
            // The little-endian UTF-32 test must stay ahead of the little-endian UTF-16 test,
            // because the four-byte mark starts with the same two bytes as the two-byte one.
            if (buffer[0] == 0XEF && buffer[1] == 0XBB && buffer[2] == 0XBF)
                result = System.Text.Encoding.UTF8;
            else if (buffer[0] == 0xFE && buffer[1] == 0xFF)
                result = System.Text.Encoding.BigEndianUnicode;
            else if (buffer[0] == 0 && buffer[1] == 0 && buffer[2] == 0XFE && buffer[3] == 0XFF)
                result = new System.Text.UTF32Encoding(true, true);
            else if (buffer[0] == 0xFF && buffer[1] == 0xFE && buffer[2] == 0 && buffer[3] == 0)
                result = System.Text.Encoding.UTF32;
            else if (buffer[0] == 0xFF && buffer[1] == 0xFE)
                result = System.Text.Encoding.Unicode;
            else if (buffer[0] == 0x2b && buffer[1] == 0x2f && buffer[2] == 0x76)
                result = System.Text.Encoding.UTF7;
            else
            {
            }
            return result;
        }
        public bool IsFileLocked(string file)
        {
            // A missing or zero-length file counts as not locked. Otherwise the file is opened for
            // read and write with FileShare.None. Only IOException is read as locked; other
            // exceptions, such as refused write access on a read-only file, are not caught here
            // and reach the caller.
            if (!FileExist(file, true)) return false;
            FileStream stream = null;

            try
            {
                stream = new FileStream(file, FileMode.Open, FileAccess.ReadWrite, FileShare.None);
            }
            catch (IOException)
            {
                //the file is unavailable because it is:
                //still being written to
                //or being processed by another thread
                //or does not exist (has already been processed)
                return true;
            }
            finally
            {
                // The test handle is always closed, so the check itself does not leave the file
                // locked.
                if (stream != null)
                    stream.Close();
            }

            //file is not locked
            return false;
        }
        public bool IsFileLocked(FileInfo file)
        {
            // Same check on a FileInfo. Here only Exists is tested, so a zero-length file is
            // checked too, unlike the string overload. The FileInfo's cached state decides whether
            // the open is tried.
            if (!file.Exists) return false;
            FileStream stream = null;

            try
            {
                stream = file.Open(FileMode.Open, FileAccess.ReadWrite, FileShare.None);
            }
            catch (IOException)
            {
                //the file is unavailable because it is:
                //still being written to
                //or being processed by another thread
                //or does not exist (has already been processed)
                return true;
            }
            finally
            {
                if (stream != null)
                    stream.Close();
            }

            //file is not locked
            return false;
        }
        public string ReplaceLastPath(string SourcePath, string newLastPath)
        {
            // Replaces the last directory of SourcePath with newLastPath and keeps the file name.
            return ReplaceLastPath(SourcePath, new string[] { newLastPath });
        }
        /// <summary>
        /// Removes one trailing directory for each entry in newLastPath, then appends the entries
        /// in order, then the file name. For example, "C:\a\b\c\f.txt" with {"x"} becomes
        /// "C:\a\b\x\f.txt".
        /// </summary>
        public string ReplaceLastPath(string SourcePath, string[] newLastPath)
        {
            string str = SourcePath;
            //get file name.
            string fileName = iasm.File.GetFileName(SourcePath);
            //get path name
            string filePath = iasm.File.GetFilePath(SourcePath);


            for (var i = 0; i < newLastPath.Length; i++) filePath = iasm.File.RemoveLastFilePath(filePath);

            //set default
            var seperator = "/";
            //수정될 파일에 \로 되면 무조건 \로 교체된다.
            if (SourcePath.indexOfEx(@"\") >= 0) seperator = @"\";
            //change last path
            str = filePath;
            // The separator is a backslash if SourcePath contains one and "/" otherwise, so
            // URL-style paths stay URL-style.
            for (var i = 0; i < newLastPath.Length; i++) str += newLastPath[i].AddRight(seperator);
            str += fileName;
            return str;
        }

        public string[] GetFiles(string path, string searchPattern, string Search, SearchOption searchOption)
        {
            // Lists files without sorting, in the order System.IO returns them.
            return GetFiles(path, searchPattern, Search, Type.APiFileOrder.None, searchOption);
        }
        public string[] GetFiles(string path, string searchPattern = "*.*", string Search = "", sydetro.Type.APiFileOrder order = Type.APiFileOrder.None, SearchOption searchOption = SearchOption.TopDirectoryOnly)
        {
            // Builds the wildcard from searchPattern and Search, lists files in the order
            // requested, then filters by name. When Search is set, "*.txt" with "log" becomes
            // "*log*.txt". When Search is empty, a pattern without a dot is taken as a bare
            // extension, so "txt" becomes "*.txt".
            string[] ret = null;
            var searchPattern2 = searchPattern;
            if (Search != "")
            {
                if (searchPattern.indexOfEx(".") >= 0)
                {
                    // Only the text after the first dot is kept as the extension. "*.tar.gz" with
                    // a Search therefore becomes "*Search*.tar.gz".
                    var ss = searchPattern.Substring(searchPattern.indexOfEx(".") + 1);
                    searchPattern2 = "*" + Search + "*." + ss;
                }
                else
                {
                    searchPattern2 = "*" + Search + "*." + searchPattern;
                }
            }
            else
            {
                if (searchPattern.indexOfEx(".") >= 0)
                {
                    searchPattern2 = searchPattern;
                }
                else
                {
                    searchPattern2 = "*." + searchPattern;
                }
            }
            
            // An order value not listed below leaves ret null.
            if (order == Type.APiFileOrder.None)
            {
                ret = System.IO.Directory.GetFiles(path, searchPattern2, searchOption);
            }
            else if (order == Type.APiFileOrder.NaturalAsc)
            {
                ret = GetFilesByNaturalComparerAsc(path, searchPattern2, searchOption);
            }
            else if (order == Type.APiFileOrder.NaturalDesc)
            {
                ret = GetFilesByNaturalComparerDesc(path, searchPattern2, searchOption);
            }
            else if (order == Type.APiFileOrder.NameAsc)
            {
                ret = GetFilesByFileNameAsc(path, searchPattern2, searchOption);
            }
            else if (order == Type.APiFileOrder.NameDesc)
            {
                ret = GetFilesByFileNameDesc(path, searchPattern2, searchOption);
            }
            else if (order == Type.APiFileOrder.ModifyTimeAsc)
            {
                ret = GetFilesByLastWriteTimeAsc(path, searchPattern2, searchOption);
            }
            else if (order == Type.APiFileOrder.ModifyTimeDesc)
            {
                ret = GetFilesByLastWriteTimeDesc(path, searchPattern2, searchOption);
            }
            else if (order == Type.APiFileOrder.CreateWriteTimeAsc)
            {
                ret = GetFilesByCreateTimeAsc(path, searchPattern2, searchOption);
            }
            else if (order == Type.APiFileOrder.CreateWriteTimeDesc)
            {
                ret = GetFilesByCreateTimeDesc(path, searchPattern2, searchOption);
            }
            else if (order == Type.APiFileOrder.FileSizeAsc)
            {
                ret = GetFilesBySizeAsc(path, searchPattern2, searchOption);
            }
            else if (order == Type.APiFileOrder.FileSizeDesc)
            {
                ret = GetFilesBySizeDesc(path, searchPattern2, searchOption);
            }
            //패턴 검사:문자가 무조건 포함 안되도 제외 시킨다.
            if (Search != "")
            {
                // The filter runs only when Search is set. It keeps a file only if Search appears
                // in its name without extension and, unless the pattern is "*.*", its lower-cased
                // extension equals the pattern's. This also drops names the wildcard matched
                // through their longer extensions.
                var sext = searchPattern.RemoveLeft("*.").ToTrimLower();
                var arr = ret.ToList();
                bool foundEx=false;
                for (var i = 0; i < arr.Count; i++)
                {
                    var fileName = iasm.File.GetFileName(arr[i]);
                    var fileNameOnly = iasm.File.GetFileOnlyName(fileName);

                    if (fileNameOnly.indexOfEx(Search) < 0)
                    {
                        // After RemoveAt, i is stepped back so the element that moved into slot i
                        // is checked next.
                        arr.RemoveAt(i);
                        i--;
                        foundEx = true;
                    }
                    else
                    if (sext!="*" && iasm.File.GetFileExtension(fileName,true).ToTrimLower() != sext)
                    {
                        arr.RemoveAt(i);
                        i--;
                        foundEx = true;
                    }
                    else
                    { 
                    }
                }
                // A new array is built only if something was removed; otherwise the array from the
                // listing is returned as is.
                if (foundEx) ret = arr.ToArray();
            }

            return ret;
        }
        string[] GetFilesByNaturalComparerAsc(string path, string searchPattern = "*.*", SearchOption searchOption = SearchOption.TopDirectoryOnly)
        {
            // Sorts the full paths, not just the names, with NaturalComparer, so the folder part
            // takes part in the order.
            string[] arr = System.IO.Directory.GetFiles(path, searchPattern, searchOption);
            var comparer = new sydetro.Type.NaturalComparer();
            Array.Sort(arr, comparer);
            return arr;
        }

        string[] GetFilesByFileNameAsc(string path, string searchPattern = "*.*", SearchOption searchOption = SearchOption.TopDirectoryOnly)
        {
            // Orders by FileInfo.Name using the default, culture-aware string comparison. With
            // AllDirectories, files from different folders are mixed together by name.
            var di = new DirectoryInfo(path);
            var file_1_children = di.GetFiles(searchPattern, searchOption)
                .OrderBy(f => f.Name).Select(d => d.FullName).ToList();

            return file_1_children.ToArray();
        }
        string[] GetFilesByFileNameDesc(string path, string searchPattern = "*.*", SearchOption searchOption = SearchOption.TopDirectoryOnly)
        {
            var di = new DirectoryInfo(path);
            var file_1_children = di.GetFiles(searchPattern, searchOption)
                .OrderByDescending(f => f.Name).Select(d => d.FullName).ToList();

            return file_1_children.ToArray();
        }

        string[] GetFilesByLastWriteTimeAsc(string path, string searchPattern = "*.*", SearchOption searchOption = SearchOption.TopDirectoryOnly)
        {
            var di = new DirectoryInfo(path);
            // Orders by LastWriteTime as read during the listing. Files with equal times keep the
            // order the listing produced, since OrderBy is stable.
            var file_1_children = di.GetFiles(searchPattern, searchOption)
                .OrderBy(f => f.LastWriteTime).Select(d => d.FullName).ToList();

            return file_1_children.ToArray();
        }
        string[] GetFilesByLastWriteTimeDesc(string path, string searchPattern = "*.*", SearchOption searchOption = SearchOption.TopDirectoryOnly)
        {
            var di = new DirectoryInfo(path);
            var file_1_children = di.GetFiles(searchPattern, searchOption)
                .OrderByDescending(f => f.LastWriteTime).Select(d => d.FullName).ToList();

            return file_1_children.ToArray();
        }
        string[] GetFilesByCreateTimeAsc(string path, string searchPattern = "*.*", SearchOption searchOption = SearchOption.TopDirectoryOnly)
        {
            var di = new DirectoryInfo(path);
            // Same as the write-time version but keyed on CreationTime.
            var file_1_children = di.GetFiles(searchPattern, searchOption)
                .OrderBy(f => f.CreationTime).Select(d => d.FullName).ToList();

            return file_1_children.ToArray();
        }
        string[] GetFilesByCreateTimeDesc(string path, string searchPattern = "*.*", SearchOption searchOption = SearchOption.TopDirectoryOnly)
        {
            var di = new DirectoryInfo(path);
            var file_1_children = di.GetFiles(searchPattern, searchOption)
                .OrderByDescending(f => f.CreationTime).Select(d => d.FullName).ToList();

            return file_1_children.ToArray();
        }
        string[] GetFilesBySizeAsc(string path, string searchPattern = "*.*", SearchOption searchOption = SearchOption.TopDirectoryOnly)
        {
            var di = new DirectoryInfo(path);
            // Orders by length in bytes, smallest first. The Desc variant below reverses the
            // comparison.
            var file_1_children = di.GetFiles(searchPattern, searchOption)
                .OrderBy(f => f.Length).Select(d => d.FullName).ToList();
            return file_1_children.ToArray();
        }
        string[] GetFilesBySizeDesc(string path, string searchPattern = "*.*", SearchOption searchOption = SearchOption.TopDirectoryOnly)
        {
            var di = new DirectoryInfo(path);
            var file_1_children = di.GetFiles(searchPattern, searchOption)
                .OrderByDescending(f => f.Length).Select(d => d.FullName).ToList();
            
            return file_1_children.ToArray();
        }

        string[] GetFilesByNaturalComparerDesc(string path, string searchPattern = "*.*", SearchOption searchOption = SearchOption.TopDirectoryOnly)
        {
            // Same as the ascending natural sort, with the comparer built with descending set.
            string[] arr = System.IO.Directory.GetFiles(path, searchPattern, searchOption);

            var comparer = new sydetro.Type.NaturalComparer(descending: true);
            Array.Sort(arr, comparer);

            return arr;
        }

        public SortedList<string, sydetro.Type.FileInfoData> ApiGetFiles(string directory, string searchPattern, string Search, bool doLoopSub, 
            Func<sydetro.Type.isFileOrDir, string, bool> Filter = null, Action<string,Color> wMessage=null, 
            int MaxLevel = 0
            , bool IncludeFolder = false
            )
        {
            // Fills only the allFiles list, keyed by full path. The returned SortedList is
            // therefore in path order under the default string comparer, whatever order the disk
            // gives.
            SortedList<string, sydetro.Type.FileInfoData> ret = new SortedList<string, sydetro.Type.FileInfoData>();
            ApiGetFiles(ret, null, directory, searchPattern, Search, Type.APiFileOrder.None, doLoopSub, Filter, wMessage,0,MaxLevel,IncludeFolder);
            return ret;
        }
        public sydetro.Type.FileInfoData[] ApiGetFiles(string directory, string searchPattern = "*.*", string Search = "", sydetro.Type.APiFileOrder order = Type.APiFileOrder.None, bool doLoopSub = false, 
            Func<sydetro.Type.isFileOrDir, string, bool> Filter = null, Action<string, Color> wMessage = null, 
            int MaxLevel = 0,
            bool IncludeFolder = false
            )
        {
            // Fills only orderdFiles, whose key shape decides the order. Ascending orders read
            // Values in key order, descending ones reverse it, and the natural orders re-sort on
            // File.
            SortedList<string, sydetro.Type.FileInfoData> ret = new SortedList<string, sydetro.Type.FileInfoData>();
            ApiGetFiles(null, ret, directory, searchPattern, Search, order, doLoopSub, Filter, wMessage, 0, MaxLevel,IncludeFolder);
            sydetro.Type.FileInfoData[] arr = null;
            // For None the keys are the running count formatted with ToZeroString(20), so key
            // order is discovery order.
            if (order == Type.APiFileOrder.None
                || order == Type.APiFileOrder.NameAsc
                || order == Type.APiFileOrder.ModifyTimeAsc
                || order == Type.APiFileOrder.CreateWriteTimeAsc
                || order == Type.APiFileOrder.FileSizeAsc
                )
            {
                arr = ret.Values.ToArray();
            }
            else if (order == Type.APiFileOrder.NameDesc
                || order == Type.APiFileOrder.ModifyTimeDesc
                || order == Type.APiFileOrder.CreateWriteTimeDesc
                || order == Type.APiFileOrder.FileSizeDesc
                )
            {
                arr = ret.Values.Reverse().ToArray();
            }
            else if (order == Type.APiFileOrder.NaturalAsc)
            {
                var comparer = new sydetro.Type.NaturalComparer();
                arr = ret.Values.OrderBy(x => x.File, comparer).ToArray();

            }
            else if (order == Type.APiFileOrder.NaturalDesc)
            {
                var comparer = new sydetro.Type.NaturalComparer(descending: true);
                arr = ret.Values.OrderBy(x => x.File, comparer).ToArray();
            }
            return arr;
        }
        public void ApiGetFiles(SortedList<string, sydetro.Type.FileInfoData> allFiles, SortedList<string, sydetro.Type.FileInfoData> orderdFiles, 
            string directory, string searchPattern = "*.*", string Search = "",
            sydetro.Type.APiFileOrder order =Type.APiFileOrder.None, bool doLoopSub=true, 
            Func<sydetro.Type.isFileOrDir, string, bool> Filter = null, Action<string, Color> wMessage = null,
            int CurrentLevel = 0,
            int MaxLevel = 0,
            bool IncludeFolder = false
            )
        {
            // Walks one directory with FindFirstFile and FindNextFile and recurses into
            // subfolders, adding matching files, and folders when IncludeFolder is set, to
            // allFiles and/or orderdFiles. sext is the pattern with "*." removed, lower-cased; "*"
            // means any extension. The Win32 search itself always uses "*", so all filtering
            // happens in this code.
            var sext = searchPattern.RemoveLeft("*.").ToTrimLower();
            // The top call passes 0, so entries directly under the starting folder are level 1.
            // MaxLevel 0 means no limit. With MaxLevel 1, subfolders of the start are entered (1
            // is not > 1) but their own subfolders are not, so files one level down are still
            // listed.
            var iCurrentLevel = CurrentLevel + 1;
            IntPtr hFile = new IntPtr(-1);    //INVALID_HANDLE_VALUE
            directory = directory.AddRight("\\");

            if (wMessage != null) wMessage(directory + " Checking Start", Color.SteelBlue);
            sydetro.Type.WIN32_FIND_DATA fd;
            string se = "*";
            // The handle exposes IsInvalid and is disposed by the using block, which ends the
            // search even when the loop leaves early.
            using (var h = sydetro.Type.API.FindFirstFile(directory.RemoveRight("\\") + "\\" + se, out fd))
            {
                if (!h.IsInvalid)
                {
                    do
                    {
                        if ((fd.dwFileAttributes & System.IO.FileAttributes.Directory) != 0)
                        {
                            // The "." and ".." entries that the Win32 search returns are skipped
                            // so the walk never climbs or loops on itself.
                            if (fd.cFileName != "." && fd.cFileName != "..")
                            {
                                // Folder entries get a trailing backslash. This n is both the key
                                // and the path for recursion.
                                var n = directory.AddRight("\\") + fd.cFileName + "\\";

                                // isAddDir controls both adding the folder and entering it. With a
                                // Filter that is not called (no IncludeFolder, and either no
                                // doLoopSub or past MaxLevel), it stays false, so the folder is
                                // skipped entirely.
                                var isAddDir = false;//전체에 대한 여부
                                if (Filter != null)
                                {
                                    var filterCall = false;
                                    if (IncludeFolder)
                                    {
                                        filterCall = true;
                                    }
                                    else
                                    if (doLoopSub)
                                    {
                                        if (MaxLevel > 0 && iCurrentLevel > MaxLevel)
                                        {
                                            filterCall = false;
                                        }
                                        else
                                        {
                                            filterCall = true;
                                        }
                                    }

                                    if (filterCall) isAddDir = Filter(sydetro.Type.isFileOrDir.Directory, n);
                                }
                                else
                                {
                                    isAddDir = true;
                                }

                                // A folder is added only with IncludeFolder and an accepted filter
                                // result. Search is checked against the folder name, but the
                                // extension filter sext is not applied to folders.
                                if (IncludeFolder & isAddDir)
                                {
                                    bool addDir = true;
                                    if (Search != "" && fd.cFileName.indexOfEx(Search) < 0) addDir = false;
                                    if (addDir)
                                    {
                                        int refresh = 0;
                                        if (allFiles != null) refresh = allFiles.Count;
                                        if (orderdFiles != null) refresh = orderdFiles.Count;

                                        // Each time a list's count is a multiple of 100, including
                                        // 0, progress is reported and Application.DoEvents runs
                                        // the UI message loop. Event handlers can therefore run in
                                        // the middle of a scan.
                                        if ((allFiles != null && allFiles.Count % 100 == 0) || (orderdFiles != null && orderdFiles.Count % 100 == 0))
                                        {
                                            if (wMessage != null) wMessage(directory + " Checking " + ExtensionNumber.FormatNumber(refresh) + " files (Directory)..", Color.Black);
                                            Application.DoEvents();
                                        }

                                        sydetro.Type.FileInfoData temp = new sydetro.Type.FileInfoData();
                                        temp.File = n;
                                        temp.FilePath = directory.AddRight("\\");
                                        // Folder entries have an empty FileName and size 0, so
                                        // size orders place all folders together by path.
                                        temp.FileName = "";
                                        temp.Attributes = fd.dwFileAttributes;
                                        temp.FileSize = 0;
                                        // Keywords come from MakeNameToWeb on the name, with "@"
                                        // turned into "_" and the result split on "_".
                                        temp.Keywords = iasm.Net.MakeNameToWeb(fd.cFileName, true).Replace("@", "_").Split("_");
                                        temp.CreateDate = (DateTime)fd.ftCreationTime;
                                        temp.ModifyDate = (DateTime)fd.ftLastWriteTime;

                                        if (orderdFiles != null)
                                        {
                                            if (order == Type.APiFileOrder.None)
                                            {
                                                // The key is the count after this entry, so for None
                                                // the SortedList keeps entries in the order they
                                                // were found.
                                                orderdFiles.Add((refresh + 1).ToZeroString(20), temp);
                                            }
                                            else if (order == Type.APiFileOrder.NaturalAsc || order== Type.APiFileOrder.NaturalDesc)
                                            {
                                                // The name goes first so the key sorts by name, and
                                                // the full path follows so two equal names in
                                                // different folders get different keys.
                                                // SortedList.Add would throw on a duplicate key.
                                                orderdFiles.Add(fd.cFileName + n, temp);
                                            }
                                            else if (order == Type.APiFileOrder.NameAsc || order == Type.APiFileOrder.NameDesc)
                                            {
                                                orderdFiles.Add(fd.cFileName + n, temp);
                                            }
                                            else if (order == Type.APiFileOrder.ModifyTimeAsc || order == Type.APiFileOrder.ModifyTimeDesc)
                                            {
                                                // The time text from ToStringDBMIL(true) leads the
                                                // key, so entries sort by time, and the appended
                                                // path separates entries with equal times.
                                                orderdFiles.Add(temp.ModifyDate.ToStringDBMIL(true) + n, temp);
                                            }
                                            else if (order == Type.APiFileOrder.CreateWriteTimeAsc || order == Type.APiFileOrder.CreateWriteTimeDesc)
                                            {
                                                orderdFiles.Add(temp.CreateDate.ToStringDBMIL(true) + n, temp);
                                            }
                                            else if (order == Type.APiFileOrder.FileSizeAsc || order == Type.APiFileOrder.FileSizeDesc)
                                            {
                                                long fs = temp.FileSize;
                                                orderdFiles.Add(fs.ToZeroString(20) + n, temp);
                                            }
                                        }

                                        // Folder keys end with a backslash, so they cannot clash
                                        // with file keys in allFiles.
                                        if (allFiles != null) allFiles.Add(n, temp);
                                    }
                                }
                                //sub
                                var doAllApiGetFiles = doLoopSub;
                                if (MaxLevel > 0 && iCurrentLevel > MaxLevel) doAllApiGetFiles = false;
                                // The descent uses isAddDir, not the Search match, so a folder
                                // whose name lacks Search is still searched inside.
                                if (doAllApiGetFiles)
                                {
                                    if (isAddDir)
                                    {
                                        ApiGetFiles(allFiles, orderdFiles, n, searchPattern, Search, order, doLoopSub, Filter, wMessage, iCurrentLevel, MaxLevel, IncludeFolder);
                                    }

                                }
                            }
                        }
                        else
                        {
                            string file = directory.AddRight("\\") + fd.cFileName;
                            string fileName = iasm.File.GetFileOnlyName(fd.cFileName);
                            if (sext!="*" && iasm.File.GetFileExtension(file,true).ToTrimLower() != sext)
                            {
                                // continue in a do-while jumps to the while condition, so
                                // FindNextFile still runs and the walk moves to the next entry.
                                continue;
                            }
                            if (Search != "")
                            {
                                if (fileName.indexOfEx(Search) < 0)
                                {
                                    continue;
                                }
                            }

                            int refresh = 0;
                            if (allFiles != null) refresh = allFiles.Count;
                            if (orderdFiles != null) refresh = orderdFiles.Count;

                            if ((allFiles != null && allFiles.Count % 100 == 0) || (orderdFiles != null && orderdFiles.Count % 100 == 0))
                            {
                                if (wMessage != null) wMessage(directory + " Checking " + ExtensionNumber.FormatNumber(refresh) + " files..", Color.Black);
                                Application.DoEvents();
                            }

                            // The size is the high 32-bit part times 2^32 plus the low part. For
                            // example, high 1 and low 5 give 4294967301 bytes.
                            long fileSize = fd.nFileSizeLow + fd.nFileSizeHigh * 0x100000000;
                            bool AddFile = true;

                            // The file Filter runs after the extension and Search checks, so it
                            // only sees names that already passed them.
                            if (Filter != null)
                            {
                                AddFile = Filter(sydetro.Type.isFileOrDir.File, file);
                            }
                            if (AddFile)
                            {
                                sydetro.Type.FileInfoData temp = new sydetro.Type.FileInfoData();
                                temp.File = file;
                                temp.FilePath = directory.AddRight("\\");
                                temp.FileName = fd.cFileName;
                                temp.Attributes = fd.dwFileAttributes;
                                temp.FileSize = fileSize;
                                temp.Keywords = iasm.Net.MakeNameToWeb(fileName, true).Replace("@", "_").Split("_");
                                temp.CreateDate = (DateTime)fd.ftCreationTime;
                                temp.ModifyDate = (DateTime)fd.ftLastWriteTime;

                                if (orderdFiles != null)
                                {
                                    if (order == Type.APiFileOrder.None)
                                    {
                                        orderdFiles.Add((refresh + 1).ToZeroString(20), temp);
                                    }
                                    else if (order == Type.APiFileOrder.NaturalAsc || order == Type.APiFileOrder.NaturalDesc)
                                    {
                                        orderdFiles.Add(fd.cFileName + file, temp);
                                    }
                                    else if (order == Type.APiFileOrder.NameAsc || order == Type.APiFileOrder.NameDesc)
                                    {
                                        orderdFiles.Add(fd.cFileName + file, temp);
                                    }
                                    else if (order == Type.APiFileOrder.ModifyTimeAsc || order == Type.APiFileOrder.ModifyTimeDesc)
                                    {
                                        orderdFiles.Add(temp.ModifyDate.ToStringDBMIL(true) + file, temp);
                                    }
                                    else if (order == Type.APiFileOrder.CreateWriteTimeAsc || order == Type.APiFileOrder.CreateWriteTimeDesc)
                                    {
                                        orderdFiles.Add(temp.CreateDate.ToStringDBMIL(true) + file, temp);
                                    }
                                    else if (order == Type.APiFileOrder.FileSizeAsc || order == Type.APiFileOrder.FileSizeDesc)
                                    {
                                        orderdFiles.Add(fileSize.ToZeroString(20) + file, temp);
                                    }
                                }
                                if (allFiles != null)
                                {
                                    // The ContainsKey check lets a caller reuse a list that
                                    // already holds some paths without Add throwing on them.
                                    if (!allFiles.ContainsKey(file)) allFiles.Add(file, temp);
                                }
                            }
                        }
                    } while (API.FindNextFile(h, out fd));
                }
            }
        }
        public sydetro.Type.ApiFileAndSize ApiDirectorySize(string directory, bool LoopSub = true, string searchPattern = "*.*", string Search = "",Func<sydetro.Type.isFileOrDir,string,bool> Filter=null, Action<string,Color> wMessage=null)
        {
            // Totals size, file count and folder count through the recursive overload. The three
            // counters are passed by ref and keep growing across the whole tree.
            int i = 0;
            int folders = 0;
            long datasize = 0;
            iasm.File.ApiDirectorySize(directory, ref datasize, ref i, ref folders, LoopSub, searchPattern, Search, Filter, wMessage);
            var jret = new sydetro.Type.ApiFileAndSize();
            jret.FileSize = datasize;
            jret.FileCount = i;
            jret.FolderCount = folders;
            return jret;
        }
        void ApiDirectorySize(string directory, ref long size, ref int files, ref int folders, bool LoopSub, string searchPattern = "*.*", string Search = "", Func<sydetro.Type.isFileOrDir, string, bool> Filter = null, Action<string, Color> wMessage = null)
        {
            // Adds up matching files under directory. folders counts every subfolder seen, even
            // ones the Filter rejects or that are not entered when LoopSub is false. files and
            // size count only files that pass the extension, Search and Filter checks.
            var sext = searchPattern.RemoveLeft("*.").ToTrimLower();
            IntPtr hFile = new IntPtr(-1);    //INVALID_HANDLE_VALUE
            if (wMessage != null) wMessage(directory + " Checking Start", Color.SteelBlue);
            sydetro.Type.WIN32_FIND_DATA fd;
            int refresh = 0;
            string se = "*";
            // directory is joined with "\\*" as given, without AddRight. Subfolder paths built
            // below have no trailing backslash.
            using (var h = sydetro.Type.API.FindFirstFile(directory + "\\" + se, out fd))
            {
                if (!h.IsInvalid)
                {
                    do
                    {
                        if ((fd.dwFileAttributes & System.IO.FileAttributes.Directory) != 0)
                        {
                            if (fd.cFileName != "." && fd.cFileName != "..")
                            {
                                folders++;

                                string item = directory + (directory.EndsWith("\\") ? "" : "\\") + fd.cFileName;

                                if (LoopSub)
                                {
                                    var isAddDir = true;
                                    if (Filter != null)
                                    {
                                        // The directory Filter is asked only when LoopSub is set,
                                        // and it only decides whether to descend; the folder was
                                        // already counted above.
                                        isAddDir = Filter(sydetro.Type.isFileOrDir.Directory, item);
                                    }
                                    if (isAddDir) ApiDirectorySize(item, ref size, ref files, ref folders, LoopSub, searchPattern, Search, Filter, wMessage);
                                }
                            }
                        }
                        else
                        {
                            var n = directory.AddRight("\\") + fd.cFileName;
                            if (sext != "*" && iasm.File.GetFileExtension(n, true).ToTrimLower() != sext)
                            {
                                continue;
                            }
                            if (Search != "")
                            {
                                string fileName = iasm.File.GetFileOnlyName(fd.cFileName);
                                if (fileName.indexOfEx(Search) < 0)
                                {
                                    continue;
                                }
                            }
                            refresh++;
                            // refresh is local to each call and counts matched files in this
                            // folder only. Progress is reported every 1000 of them, and
                            // Application.DoEvents keeps the UI responsive.
                            if (refresh % 1000 == 0)
                            {
                                if (wMessage != null) wMessage(directory + " Checking " + ExtensionNumber.FormatNumber(refresh) + " files..", Color.Black);
                                Application.DoEvents();
                            }

                            var isAddDir = true;
                            if (Filter != null)
                            {
                                isAddDir = Filter(sydetro.Type.isFileOrDir.File, n);
                            }
                            if (isAddDir)
                            {
                                files++;
                                // The same high/low combination as in ApiGetFiles. Only files the
                                // Filter accepts add to size.
                                size += (fd.nFileSizeLow + fd.nFileSizeHigh * 0x100000000);
                            }
                        }
                    } while (sydetro.Type.API.FindNextFile(h, out fd));
                }
            }
        }
        public bool ApiDirectoryHaveFile(string directory, bool LoopSub, string searchPattern = "*.*", string Search = "", Func<sydetro.Type.isFileOrDir, string, bool> Filter = null, Action<string, Color> wMessage = null)
        {
            // True as soon as one file under directory passes the extension and Search checks.
            // Filter only decides which subfolders are entered; it is never asked about files
            // here.
            var bret = false;
            int files = 0;
            ApiDirectoryHaveFile(directory, ref files, LoopSub, searchPattern, Search, Filter, wMessage);

            if (files > 0)
            {
                bret = true;
            }
            return bret;
        }
        void ApiDirectoryHaveFile(string directory, ref int files, bool LoopSub, string searchPattern = "*.*", string Search = "", Func<sydetro.Type.isFileOrDir, string, bool> Filter = null, Action<string, Color> wMessage = null)
        {
            var sext = searchPattern.RemoveLeft("*.").ToTrimLower();
            IntPtr hFile = new IntPtr(-1);    //INVALID_HANDLE_VALUE
            if (wMessage != null) wMessage(directory + " Checking Start", Color.SteelBlue);
            sydetro.Type.WIN32_FIND_DATA fd;
            string se = "*";
            using (var h = sydetro.Type.API.FindFirstFile(directory + "\\" + se, out fd))
            {
                if (!h.IsInvalid)
                {
                    do
                    {
                        // After a recursive call has found a file, files is above zero and the
                        // loop stops, so the search unwinds without reading further entries.
                        if (files > 0) break;

                        if ((fd.dwFileAttributes & System.IO.FileAttributes.Directory) != 0)
                        {
                            if (fd.cFileName != "." && fd.cFileName != "..")
                            {
                                string item = directory + (directory.EndsWith("\\") ? "" : "\\") + fd.cFileName;

                                if (LoopSub)
                                {
                                    var isAddDir = true;
                                    if (Filter != null)
                                    {
                                        isAddDir = Filter(sydetro.Type.isFileOrDir.Directory, item);
                                    }
                                    if (isAddDir) ApiDirectoryHaveFile(item, ref files, LoopSub, searchPattern, Search, Filter, wMessage);
                                }
                            }
                        }
                        else
                        {
                            var n = directory.AddRight("\\") + fd.cFileName;
                            if (sext != "*" && iasm.File.GetFileExtension(n, true).ToTrimLower() != sext)
                            {
                                continue;
                            }
                            if (Search != "")
                            {
                                string fileName = iasm.File.GetFileOnlyName(fd.cFileName);
                                if (fileName.indexOfEx(Search) < 0)
                                {
                                    continue;
                                }
                            }
                            files++;
                            // The first matching file ends this call at once, without looking at
                            // the remaining entries.
                            return;
                        }
                    } while (sydetro.Type.API.FindNextFile(h, out fd));
                }
            }
        }
        public string[] GetDirectory(string path, string Search, SearchOption searchOption)
        {
            // Lists folders unsorted, filtered by Search.
            return GetDirectory(path, Search, sydetro.Type.APiFileOrder.None , searchOption);
        }
        public string[] GetDirectory(string path, string Search = "", sydetro.Type.APiFileOrder order = Type.APiFileOrder.None, SearchOption searchOption = SearchOption.TopDirectoryOnly)
        {
            // The wildcard is "*" + Search + "*", or "*" with no Search. The results are then
            // re-checked in code, and every entry is given a trailing backslash.
            string[] ret = null;
            var searchPattern = "*";

            if (Search != "")
            {
                searchPattern = "*" + Search + "*";
            }

            if (order == Type.APiFileOrder.None)
            {
                ret = System.IO.Directory.GetDirectories(path, searchPattern, searchOption);
            }
            else
            if (order == Type.APiFileOrder.NaturalAsc)
            {
                ret = GetDirectoryByNaturalComparerAsc(path, searchPattern, searchOption);
            }
            else
            if (order == Type.APiFileOrder.NaturalDesc)
            {
                ret = GetDirectoryByNaturalComparerDesc(path, searchPattern, searchOption);
            }
            else
            if (order == Type.APiFileOrder.NameAsc)
            {
                ret = GetDirectoryByFileNameAsc(path, searchPattern, searchOption);
            }
            else
            if (order == Type.APiFileOrder.NameDesc)
            {
                ret = GetDirectoryByFileNameDesc(path, searchPattern, searchOption);
            }
            else
            if (order == Type.APiFileOrder.ModifyTimeAsc)
            {
                ret = GetDirectoryByLastWriteTimeAsc(path, searchPattern, searchOption);
            }
            else
            if (order == Type.APiFileOrder.ModifyTimeDesc)
            {
                ret = GetDirectoryByLastWriteTimeDesc(path, searchPattern, searchOption);
            }
            else
            if (order == Type.APiFileOrder.CreateWriteTimeAsc)
            {
                ret = GetDirectoryByCreateTimeAsc(path, searchPattern, searchOption);
            }
            else
            if (order == Type.APiFileOrder.CreateWriteTimeDesc)
            {
                ret = GetDirectoryByCreateTimeDesc(path, searchPattern, searchOption);
            }
            else
            if (order==Type.APiFileOrder.FileSizeAsc || order == Type.APiFileOrder.FileSizeDesc)
            {
                // Folders have no size to sort by, so both size orders return the plain, unsorted
                // listing. An order value not listed leaves ret null.
                ret = System.IO.Directory.GetDirectories(path, searchPattern, searchOption);
            }
            //패턴 검사: 문자가 무조건 포함 안되도 제외 시킨다.
            {
                var arr = ret.ToList();
                var foundEx = false;
                for (var i = 0; i < arr.Count; i++)
                {
                    //최초 폴더에 대한것도 넣음
                    var si = arr[i].AddRight("\\");
                    // foundEx also turns true when a backslash is added, so the rewritten array is
                    // returned in that case, not only when entries are removed.
                    if (arr[i] != si)
                    {
                        arr[i] = si;
                        foundEx = true;
                    }

                    // GetFileLastPath on a path ending in a backslash returns that folder's own
                    // name, so Search is matched against the last segment only, not the parent
                    // folders.
                    var fileNameOnly = iasm.File.GetFileLastPath(si);
                    if (Search != "" && fileNameOnly.indexOfEx(Search) < 0)
                    {
                        arr.RemoveAt(i);
                        i--;
                        foundEx = true;
                    }
                    else
                    {
                    }
                }
                if (foundEx) ret = arr.ToArray();
            }

            return ret;
        }

        public string[] GetDirectoryByNaturalComparerAsc(string path, string searchPattern = "*.*", SearchOption searchOption = SearchOption.TopDirectoryOnly)
        {
            // Sorts full folder paths with NaturalComparerDir, so parent folders take part in the
            // order.
            string[] arr = System.IO.Directory.GetDirectories(path.AddRight("\\"), searchPattern, searchOption);
            var comparer = new sydetro.Type.NaturalComparerDir();
            Array.Sort(arr, comparer);

            return arr;
        }
        public string[] GetDirectoryByNaturalComparerDesc(string path, string searchPattern = "*.*", SearchOption searchOption = SearchOption.TopDirectoryOnly)
        {
            string[] arr = System.IO.Directory.GetDirectories(path.AddRight("\\"), searchPattern, searchOption);
            var comparer = new sydetro.Type.NaturalComparerDir(descending: true);
            Array.Sort(arr, comparer);
            return arr;
        }

        public string[] GetDirectoryByFileNameAsc(string path, string searchPattern = "*.*", SearchOption searchOption = SearchOption.TopDirectoryOnly)
        {
            var di = new DirectoryInfo(path);
            // Orders by DirectoryInfo.Name using culture-aware comparison; with AllDirectories,
            // folders from different parents are mixed by name.
            var file_1_children = di.EnumerateDirectories(searchPattern, searchOption)
                .OrderBy(d => d.Name).Select(d => d.FullName).ToList();
            return file_1_children.ToArray();
        }
        public string[] GetDirectoryByFileNameDesc(string path, string searchPattern = "*.*", SearchOption searchOption = SearchOption.TopDirectoryOnly)
        {
            var di = new DirectoryInfo(path);
            var file_1_children = di.EnumerateDirectories(searchPattern, searchOption)
                .OrderByDescending(d => d.Name).Select(d => d.FullName).ToList();
            return file_1_children.ToArray();
        }

        public string[] GetDirectoryByLastWriteTimeAsc(string path, string searchPattern = "*.*", SearchOption searchOption = SearchOption.TopDirectoryOnly)
        {
            var di = new DirectoryInfo(path);
            // Orders by each folder's LastWriteTime as read when the folders are listed.
            var file_1_children = di.EnumerateDirectories(searchPattern, searchOption)
                .OrderBy(d => d.LastWriteTime).Select(d => d.FullName).ToList();
            return file_1_children.ToArray();
        }
        public string[] GetDirectoryByLastWriteTimeDesc(string path, string searchPattern = "*.*", SearchOption searchOption = SearchOption.TopDirectoryOnly)
        {
            var di = new DirectoryInfo(path);
            var file_1_children = di.EnumerateDirectories(searchPattern, searchOption)
                .OrderByDescending(d => d.LastWriteTime).Select(d => d.FullName).ToList();
            return file_1_children.ToArray();
        }

        public string[] GetDirectoryByCreateTimeAsc(string path, string searchPattern = "*.*", SearchOption searchOption = SearchOption.TopDirectoryOnly)
        {
            var di = new DirectoryInfo(path);
            // Same as the write-time version but keyed on CreationTime.
            var file_1_children = di.EnumerateDirectories(searchPattern, searchOption)
                .OrderBy(d => d.CreationTime).Select(d => d.FullName).ToList();
            return file_1_children.ToArray();
        }
        public string[] GetDirectoryByCreateTimeDesc(string path, string searchPattern = "*.*", SearchOption searchOption = SearchOption.TopDirectoryOnly)
        {
            var di = new DirectoryInfo(path);
            var file_1_children = di.EnumerateDirectories(searchPattern, searchOption)
                .OrderByDescending(d => d.CreationTime).Select(d => d.FullName).ToList();
            return file_1_children.ToArray();
        }

        public List<string> GetDirectoryList(string path)
        {
            // Despite the name, collects file paths, not folders: every file under path,
            // depth-first, with each folder's files listed before its subfolders. A missing path
            // gives an empty list.
            List<string> dataList = new List<string>();
            GetDirectoryList(ref dataList, path);
            return dataList;
        }
        void GetDirectoryList(ref List<string> data, string path)
        {
            if (!iasm.File.DirectoryExist(path)) return;
            string[] files = System.IO.Directory.GetFiles(path, "*.*");
            for (int i = 0; i < files.Length; i++) data.Add(files[i]);
            string[] dirs = System.IO.Directory.GetDirectories(path);
            for (int i = 0; i < dirs.Length; i++) GetDirectoryList(ref data, dirs[i]);

        }
        public SortedList<string, sydetro.Type.DirInfoData> ApiGetDirectory(string directory, string Search, bool doLoopSub, Func<sydetro.Type.isFileOrDir, string, bool> Filter = null, Action<string, Color> wMessage = null)
        {
            // Fills only allFiles, keyed by folder path with a trailing backslash, so the result
            // is in path order.
            SortedList<string, sydetro.Type.DirInfoData> ret = new SortedList<string, sydetro.Type.DirInfoData>();
            ApiGetDirectory(ret, null, directory, Search, Type.APiFileOrder.None, doLoopSub, Filter, wMessage);
            return ret;
        }
        public sydetro.Type.DirInfoData[] ApiGetDirectory(string directory, string Search = "", sydetro.Type.APiFileOrder order = Type.APiFileOrder.None, bool doLoopSub = false, Func<sydetro.Type.isFileOrDir, string, bool> Filter = null, Action<string, Color> wMessage = null)
        {
            // Fills orderdFiles and turns key order into the result order as ApiGetFiles does,
            // with natural sorting on FilePath.
            SortedList<string, sydetro.Type.DirInfoData> ret = new SortedList<string, sydetro.Type.DirInfoData>();
            ApiGetDirectory(null, ret, directory, Search, order, doLoopSub, Filter, wMessage);
            sydetro.Type.DirInfoData[] arr = null;
            if (order == Type.APiFileOrder.None
                || order == Type.APiFileOrder.NameAsc
                || order == Type.APiFileOrder.ModifyTimeAsc
                || order == Type.APiFileOrder.CreateWriteTimeAsc
                || order == Type.APiFileOrder.FileSizeAsc
                )
            {
                arr = ret.Values.ToArray();
            }
            else if (order == Type.APiFileOrder.NameDesc
                || order == Type.APiFileOrder.ModifyTimeDesc
                || order == Type.APiFileOrder.CreateWriteTimeDesc
                || order == Type.APiFileOrder.FileSizeDesc
                )
            {
                arr = ret.Values.Reverse().ToArray();
            }
            else if (order == Type.APiFileOrder.NaturalAsc)
            {
                var comparer = new sydetro.Type.NaturalComparerDir();
                arr = ret.Values.OrderBy(x => x.FilePath, comparer).ToArray();

            }
            else if (order == Type.APiFileOrder.NaturalDesc)
            {
                var comparer = new sydetro.Type.NaturalComparerDir(descending: true);
                arr = ret.Values.OrderBy(x => x.FilePath, comparer).ToArray();
            }
            return arr;
        }
        public void ApiGetDirectory(SortedList<string, sydetro.Type.DirInfoData> allFiles, SortedList<string, sydetro.Type.DirInfoData> orderdFiles, string directory, string Search = "", sydetro.Type.APiFileOrder order = Type.APiFileOrder.None, bool doLoopSub = true, Func<sydetro.Type.isFileOrDir, string, bool> Filter = null, Action<string, Color> wMessage = null)
        {
            // Lists folders recursively with the Win32 search and adds each accepted one with its
            // name, dates and keywords. Unlike ApiGetFiles, Search and Filter only decide whether
            // a folder is added: with doLoopSub every subfolder is still entered, even rejected
            // ones. Files are ignored.
            IntPtr hFile = new IntPtr(-1);    //INVALID_HANDLE_VALUE
            directory = directory.AddRight("\\");
            if (wMessage != null) wMessage(directory + " Checking Start", Color.SteelBlue);
            sydetro.Type.WIN32_FIND_DATA fd;
            string se = "*";
            using (var h = sydetro.Type.API.FindFirstFile(directory.RemoveRight("\\") + "\\" + se, out fd))
            {
                if (!h.IsInvalid)
                {
                    do
                    {
                        if ((fd.dwFileAttributes & System.IO.FileAttributes.Directory) != 0)
                        {
                            //getfiles에 디렉토리 포함과 유사함.
                            if (fd.cFileName != "." && fd.cFileName != "..")
                            {
                                var n = directory.AddRight("\\") + fd.cFileName + "\\";
                                var fn = fd.cFileName;
                                bool AddFile = true;
                                // Search is checked before Filter, so Filter is never called for
                                // folders whose name lacks Search.
                                if (Search != "")
                                {
                                    if (fn.indexOfEx(Search) < 0)
                                    {
                                        AddFile = false;
                                    }
                                }
                                if (AddFile && Filter != null)
                                {
                                    AddFile = Filter(sydetro.Type.isFileOrDir.Directory, n);
                                }
                                if (AddFile)
                                {
                                    int refresh = 0;
                                    if (allFiles != null) refresh = allFiles.Count;
                                    if (orderdFiles != null) refresh = orderdFiles.Count;

                                    // Progress reporting and Application.DoEvents run when a
                                    // list's count is a multiple of 100, including 0.
                                    if ((allFiles != null && allFiles.Count % 100 == 0) || (orderdFiles != null && orderdFiles.Count % 100 == 0))
                                    {
                                        if (wMessage != null) wMessage(n + " Checking " + ExtensionNumber.FormatNumber(refresh) + " directorys..", Color.Black);
                                        Application.DoEvents();
                                    }


                                    sydetro.Type.DirInfoData temp = new sydetro.Type.DirInfoData();
                                    temp.FilePath = n;
                                    temp.PathName = fd.cFileName;
                                    temp.Attributes = fd.dwFileAttributes;
                                    temp.Keywords = iasm.Net.MakeNameToWeb(temp.PathName, true).Replace("@", "_").Split("_");
                                    temp.CreateDate = (DateTime)fd.ftCreationTime;
                                    temp.ModifyDate = (DateTime)fd.ftLastWriteTime;
                                    if (orderdFiles != null)
                                    {
                                        if (order == Type.APiFileOrder.None)
                                        {
                                            orderdFiles.Add((refresh + 1).ToZeroString(20), temp);
                                        }
                                        else if (order == Type.APiFileOrder.NaturalAsc || order == Type.APiFileOrder.NaturalDesc)
                                        {
                                            orderdFiles.Add(fd.cFileName + n, temp);
                                        }
                                        else if (order == Type.APiFileOrder.NameAsc || order == Type.APiFileOrder.NameDesc)
                                        {
                                            orderdFiles.Add(fd.cFileName + n, temp);
                                        }
                                        else if (order == Type.APiFileOrder.ModifyTimeAsc || order == Type.APiFileOrder.ModifyTimeDesc)
                                        {
                                            orderdFiles.Add(temp.ModifyDate.ToStringDBMIL(true) + n, temp);
                                        }
                                        else if (order == Type.APiFileOrder.CreateWriteTimeAsc || order == Type.APiFileOrder.CreateWriteTimeDesc)
                                        {
                                            orderdFiles.Add(temp.CreateDate.ToStringDBMIL(true) + n, temp);
                                        }
                                        else if (order == Type.APiFileOrder.FileSizeAsc || order == Type.APiFileOrder.FileSizeDesc)
                                        {
                                            // The size comes from the folder's own find-data size
                                            // fields. The key shape matches the file case so both
                                            // sort the same way.
                                            long fs = (fd.nFileSizeLow + fd.nFileSizeHigh * 0x100000000);
                                            orderdFiles.Add(fs.ToZeroString(20) + n, temp);
                                        }
                                    }
                                    // allFiles.Add has no ContainsKey guard here, so a list that
                                    // already holds one of these paths makes Add throw.
                                    if (allFiles != null) allFiles.Add(n, temp);
                                }
                                // Recursion runs whether or not the folder was added above.
                                if (doLoopSub) ApiGetDirectory(allFiles, orderdFiles, n, Search, order, doLoopSub, Filter, wMessage);
                            }
                        }
                        else
                        {
                        }
                    } while (API.FindNextFile(h, out fd));
                }
            }
        }

        public sydetro.Type.DriveInfoData[] GetDrives(bool OnlyHDD)
        {
            // Lists the drives, only fixed ones when OnlyHDD is set, with each letter upper-cased
            // after ":\" is removed from the name.
            List<sydetro.Type.DriveInfoData> data = new List<sydetro.Type.DriveInfoData>();
            DriveInfo[] driveInfo = DriveInfo.GetDrives();

            foreach (DriveInfo drive in driveInfo)
            {
                if (OnlyHDD)
                {
                    if (drive.DriveType != DriveType.Fixed) continue;
                }
                sydetro.Type.DriveInfoData temp = new sydetro.Type.DriveInfoData();
                temp.Letter = drive.Name.RemoveRight(@":\").ToTrimUpper();          // C:\
                temp.DriveType = drive.DriveType; //DriveType : CDRom, Fixed, Network, NOroot, Ram, Removable, Unknown

                if (drive.IsReady == true) // True if drive is ready Like SD Card, USB or DVD  is returned from GetDrives
                {
                }
                else
                {
                }
                // On a drive that is not ready, such as an empty card reader, these properties
                // throw. The entry is still added, without label, format or sizes. VolumeLabel is
                // read first, so its failure leaves all four unset.
                try
                {
                    temp.VolumeLabel = drive.VolumeLabel;
                    temp.DriveFormat = drive.DriveFormat;
                    temp.TotalFreeSpace = drive.TotalFreeSpace;
                    temp.TotalSize = drive.TotalSize;
                }
                catch (Exception er)
                {

                }
                data.Add(temp);
            }

            return data.ToArray();
        }
        public bool HaveDrive(string target, bool OnlyHDD = true)
        {
            // Compares only the first letter of target, case-insensitively, with each drive's
            // letter. "c", "C:" and "C:\data" all match drive C. By default only fixed drives
            // count.
            bool bret = false;
            target = target.ToTrimLower();
            if (target.Length > 1) target = target.Left(1);
            var data = GetDrives(OnlyHDD);
            for (int i = 0; i < data.Length; i++)
            {
                var item = data[i];
                if (item.Letter.Left(1).ToTrimLower() == target)
                {
                    bret = true;
                    break;
                }
            }
            return bret;
        }
        public string GetFileHash(String FileName)
        {
            // Returns the file's MD5 as upper-case hex with the dashes that BitConverter inserts
            // removed; bytes 0A FF become "0AFF". A missing or zero-length file gives "". A new
            // MD5 object is used per call, not the shared md5.
            string bResult = "";
            if (!FileExist(FileName, true)) return bResult;
            using (FileStream fs = System.IO.File.OpenRead(FileName))
            {
                System.Security.Cryptography.MD5 md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
                byte[] fileData = md5.ComputeHash(fs);
                bResult = BitConverter.ToString(fileData).Replace("-", string.Empty);
            }
            return bResult;
        }
        private void useHashCheck()
        {
            // Creates all three hash objects together on first use. The CRC64 uses the ECMA182
            // polynomial type. Only crc64 is tested, so the three fields are always set or unset
            // together through this method.
            if (crc64 == null)
            {
                crc64 = new Extension.StandardCRC64(Extension.StandardCRC64.PolyType.ECMA182);
                md5 = new MD5CryptoServiceProvider();
                sha1 = new SHA1CryptoServiceProvider();

            }
        }

        public string GetiasmHashString(byte[] bytedata, bool usesha1 = true, bool usecrc64 = true)
        {
            // Returns MD5 hex, then Var.spField and SHA-1 hex when usesha1, then Var.spField and
            // CRC64 hex when usecrc64. MD5 gives 32 hex characters and SHA-1 gives 40, so with
            // both set the separator sits after character 32.
            StringWriter ssret = new StringWriter();
            useHashCheck();
            byte[] d1 = null;
            // The shared MD5 and SHA-1 objects are used one caller at a time under their own
            // locks. The crc64 call below takes no lock.
            lock (md5_lock)
            {
                d1 = md5.ComputeHash(bytedata);
            }
            ssret.Write(BitConverter.ToString(d1).Replace("-", string.Empty));
            if (usesha1)
            {
                ssret.Write(Var.spField);
                byte[] d2 = null;
                lock (sha1_lock)
                {
                    d2 = sha1.ComputeHash(bytedata);
                }
                ssret.Write(BitConverter.ToString(d2).Replace("-", string.Empty));
            }
            if (usecrc64)
            {
                ssret.Write(Var.spField);
                ssret.Write(BitConverter.ToString(crc64.ComputeHash(bytedata)).Replace("-", string.Empty));
            }

            return ssret.ToString();
        }
        public byte[] GetiasmHashBytes(byte[] bytedata, bool usesha1 = true, bool usecrc64 = true)
        {
            // Joins the raw hash bytes with no separator: 16 MD5 bytes, then 20 SHA-1 bytes when
            // usesha1, then the CRC64 bytes. Without SHA-1 the CRC starts at offset 16, so readers
            // must know which flags were used.
            List<byte[]> alist = new List<byte[]>();
            useHashCheck();
            alist.Add(md5.ComputeHash(bytedata));
            if (usesha1)
            {
                alist.Add(sha1.ComputeHash(bytedata));
            }
            if (usecrc64)
            {
                alist.Add(crc64.ComputeHash(bytedata));
            }
            // The total length is summed first so the result array is allocated once, and
            // BlockCopy then places each hash at the running offset.
            var tsize = 0;
            for (int i = 0; i < alist.Count; i++)
            {
                tsize += alist[i].Length;
            }
            byte[] ret = new byte[tsize];
            int offset = 0;

            for (int i = 0; i < alist.Count; i++)
            {
                var bytes = alist[i];
                Buffer.BlockCopy(bytes, 0, ret, offset, bytes.Length);
                offset += bytes.Length;
            }

            return ret;

        }
        public string GetFileLastPath(string fullPath)
        {
            // Returns the name of the folder that holds fullPath. "C:\a\b\f.txt" gives "b". For
            // "C:\a\b\", GetFilePath keeps "C:\a\b\", so the result is also "b". Callers add a
            // trailing backslash before calling so that a folder path yields its own name.
            fullPath = fullPath.ToTrim();
            string ret = GetFilePath(fullPath);
            ret = ret.RemoveRight("\\");
            ret = ret.RemoveRight("/");

            if (ret.LastIndexOf(@"\") < 0)
            {
                if (ret.LastIndexOf(@"/") < 0)
                {
                    return ret;
                }
                else
                {
                    ret = ret.Substring(ret.LastIndexOf(@"/"));
                    ret = ret.RemoveRight("/");
                    return ret.RemoveLeft("/");
                }
            }
            else
            {
                ret = ret.Substring(ret.LastIndexOf(@"\"));
                ret = ret.RemoveRight("\\");
                return ret.RemoveLeft("\\");
            }
        }
        public string GetFileFirstPath(string fullPath)
        {
            // Returns the text between the first and second backslash, after one trailing
            // backslash is removed. "C:\a\b\f.txt" gives "a". A path with no backslash, or with
            // only one such as "C:\a", comes back unchanged.
            string ret = fullPath;
            ret = ret.RemoveRight("\\");
            if (ret.LastIndexOf(@"\") < 0) return ret;

            try
            {
                var t1 = ret.IndexOf(@"\");
                var t2 = ret.IndexOf(@"\", t1 + 1);
                if (t1 >= 0 && t2 >= 0)
                {
                    ret = ret.Substring(t1 + 1, t2 - t1 - 1);
                }
            }
            catch
            {
            }
            return ret;
        }
        public string GetFileFirstPathFromStart(string fullPath)
        {
            // Returns everything up to and including the second backslash. "C:\a\b\f.txt" gives
            // "C:\a\". With fewer than two backslashes the input comes back unchanged.
            string ret = fullPath;
            if (ret.LastIndexOf(@"\") < 0) return ret;

            try
            {
                var t1 = ret.IndexOf(@"\");
                var t2 = ret.IndexOf(@"\", t1 + 1);
                if (t1 >= 0 && t2 >= 0)
                {
                    ret = ret.Substring(0, t2) + "\\";
                }
            }
            catch
            {
            }
            return ret;
        }

        public string GetFilePath(string fullPath)
        {
            // Returns the text up to and including the last separator. A backslash takes priority
            // whenever one exists, so "C:\a/b.txt" gives "C:\". "dir/sub/f.txt" gives "dir/sub/".
            // A path with no separator, or one that is blank after trimming, comes back unchanged,
            // not as "".
            string ret = fullPath.ToTrim();
            if (ret == "") return fullPath;

            if (fullPath.LastIndexOf(@"\") < 0)
            {
                if (fullPath.LastIndexOf(@"/") < 0)
                {
                    return fullPath;
                }
                else
                {
                    ret = fullPath.Substring(0, fullPath.LastIndexOf(@"/"));
                    if (ret.Right(1) != "/") ret += "/";
                    return ret;

                }
            }
            else
            {
                ret = fullPath.Substring(0, fullPath.LastIndexOf(@"\"));
                if (ret.Right(1) != "\\") ret += "\\";
                return ret;
            }
        }
        public string GetFilePathOneParent(string fullPath)
        {
            // Goes up one more level: "C:\a\b\f.txt" → "C:\a\b\" → "C:\a\b" → "C:\a\". Only a
            // backslash is removed between the two steps.
            string ret = GetFilePath(fullPath);
            ret = ret.RemoveRight("\\");
            ret = GetFilePath(ret);
            return ret;
        }
        public string GetFileName(string fullPath)
        {
            // Returns the part after the last separator. "/" is used only when the path has no
            // backslash at all. "C:\a\f.txt" gives "f.txt". Input with no separator comes back
            // unchanged, and blank input gives "".
            string ret = fullPath.ToTrim();
            if (ret == "") return "";

            if (fullPath.LastIndexOf(@"\") < 0 && fullPath.LastIndexOf(@"/") < 0) return fullPath;

            var t = "\\";
            if (fullPath.LastIndexOf(@"\") < 0 && fullPath.LastIndexOf(@"/") >= 0) t = "/";

            // A path that holds Var.spField is read as a prefix and the real path, and the name is
            // taken from the second part. CopyFile and DeleteFile strip the same prefix.
            if (fullPath.IndexOf(Var.spField) >= 0)
            {
                string[] a = fullPath.Split(Var.spField);
                if (a.Length > 1)
                {
                    ret = a[1].Substring(a[1].LastIndexOf(t) + 1);
                }
                else
                {
                    ret = a[0].Substring(a[0].LastIndexOf(t) + 1);
                }
            }
            else
            {
                ret = fullPath.Substring(fullPath.LastIndexOf(t) + 1);
            }
            return ret;
        }
            public string GetFileOnlyName(string fullPath)
            {
                // Removes the folder part when there is a separator, then cuts at the last dot.
                // "archive.tar.gz" gives "archive.tar", and ".gitignore" gives "" because its only
                // dot is at index 0.
                string ret = fullPath;
                if (fullPath.IndexOf(@"\") >= 0)
                {
                    ret = GetFileName(fullPath);
                }
                else
                    if (fullPath.IndexOf(@"/") >= 0)
                {
                    ret = GetFileName(fullPath);
                }
                if (ret.LastIndexOf(".") >= 0)
                {
                    ret = ret.Substring(0, ret.LastIndexOf("."));
                }
                return ret;
            }

            public string GetFileExtension(string fullPath, bool isLower = true)
            {
                // Only a backslash path is cut down to its file name first. Anything from "?" on
                // is dropped, so "x.jpg?v=1" gives "jpg". A name with no dot returns the whole
                // name, lower-cased by default, rather than "".
                string ret = fullPath;
                if (fullPath.IndexOf(@"\") >= 0)
                {
                    ret = GetFileName(fullPath);
                }
            if (ret.IndexOf("?") >= 0)
            {
                ret = ret.Substring(0, ret.IndexOf("?"));
            }

            if (ret.LastIndexOf(".") >= 0)
                {
                ret = ret.Substring(ret.LastIndexOf(".") + 1);
                }
                if (isLower) ret = ret.ToTrimLower();
                return ret;
            }

            public string GetFileRealName(string fullPath)
            {
                // Like GetFileOnlyName but only looks at backslashes, and only at positions above
                // 0, so "\f.txt" gives "\f" with the leading backslash kept.
                string ret = fullPath;
            if (fullPath.LastIndexOf(@"\") > 0)
                {
                    ret = fullPath.Substring(fullPath.LastIndexOf(@"\") + 1);
                }

                if (ret.LastIndexOf(".") < 0) return ret;

                ret = ret.Substring(0, ret.LastIndexOf("."));
                return ret;
            }
        public string MakeTempFileName(string targetFileName, bool MakeOneFileDir=false)
        {
            // Builds a file name in the local temp directory without creating anything. With
            // MakeOneFileDir, a subfolder named from the file's name, a time string and a random
            // number is put in the path. GetFileNameRandom then adds a number if the file already
            // exists.
            string tempDir = iasm.ComputerInfo.GetLocalTempDir();

            if (targetFileName.IndexOf(@"\")>=0) targetFileName = iasm.File.GetFileName(targetFileName); 
            return GetFileNameRandom(tempDir + (MakeOneFileDir ? iasm.File.GetFileOnlyName(targetFileName) + DateTime.Now.ToStringFileName(true, false) + "_" + sydetro.Type.Var.RND.Next().ToString() + "\\" : "") + targetFileName);
        }
        public string MakeTempFileName(string BaseDir, string targetFileName)
        {
            // BaseDir is joined by plain concatenation, so it must end with a separator: "C:\tmp"
            // and "a.txt" give "C:\tmpa.txt".
            if (targetFileName.IndexOf(@"\") >= 0) targetFileName = iasm.File.GetFileName(targetFileName);
            return GetFileNameRandom(BaseDir + targetFileName);
        }


        //원본파일이름 + AddFileName + .(확장자)를 리턴한다.
        public string AddFileName(string fullFile, string addName)
        {
            // itype records which separator the path uses: 0 none, 1 backslash, 2 slash. With no
            // separator, "F.TXT" and "_1" give "F_1.txt", because GetFileExtension lower-cases the
            // extension by default.
            string ss = "";
            int itype = 0;
            if (fullFile.IndexOf("\\") >= 0)
            {
                itype = 1;
            }
            else
            if (fullFile.IndexOf("/") >= 0)
            {
                itype = 2;
            }
            string sDir = "";
            if (itype > 0) sDir = iasm.File.GetFilePath(fullFile);
            string sFileName = iasm.File.GetFileOnlyName(fullFile);
            string sExt = iasm.File.GetFileExtension(fullFile);
            if (itype == 0) { ss = sFileName + addName; } else
                if (itype == 1) { ss = sDir + @"\" + sFileName + addName; } else
                if (itype == 2) { ss = sDir + @"/" + sFileName + addName; }
            if (sExt != "") ss = ss + "." + sExt;
            return ss;
        }

        public string GetFileNameRandom(string filefullName)
        {
            //파일명만 들어온경우
            if ((filefullName.indexOfEx(@"\") < 0)) filefullName = iasm.ComputerInfo.GetLocalTempDir() + filefullName;
            // A name without a backslash is placed in the local temp directory first. A path that
            // is free is returned as it is. Otherwise random numbers are tried until an unused
            // name is found. The file is not created, so another process can still take the name
            // before the caller does.
            string fullFile = filefullName;
            
            if (!System.IO.File.Exists(filefullName)) return filefullName;
            System.Random sR = new System.Random();
            long newnumber = sR.Next();
            string just = "";
            do
            {
                newnumber = sR.Next();
                // A random number is inserted before the last dot until the name is free. For
                // example, "C:\t\a.txt" becomes "C:\t\a_12345.txt". A name without a dot gets
                // the number at the end.
                int dotIndex = fullFile.LastIndexOf('.');
                // A dot at or before the last separator belongs to a folder name, so the number
                // goes at the end. "C:\v1.2\readme" becomes "C:\v1.2\readme_123".
                if (dotIndex <= fullFile.LastIndexOfAny(new char[] { '\\', '/' })) dotIndex = fullFile.Length;
                just = fullFile.Insert(dotIndex, "_" + newnumber.ToString());

            } while (System.IO.File.Exists(just));

            fullFile = just;
            return fullFile;
        }

        public string GetDirNameRandom(string dirfullName)
        {
            // Always adds "_" and a random number, even when the plain name is free, and returns
            // the result with a trailing backslash. "C:\t\work\" becomes, for example,
            // "C:\t\work_123\". The directory is not created.
            if (dirfullName.LastIndexOf(@"\") == dirfullName.Length - 1)
            {
                dirfullName = dirfullName.Substring(0, dirfullName.Length - 1);
            }
            string returnDirFullName = dirfullName;

            System.Random sR = new System.Random();
            long newnumber = sR.Next();
            string just = "";
            do
            {
                newnumber = sR.Next();
                just = dirfullName + "_" + newnumber.ToString();

            } while (System.IO.Directory.Exists(just));

            returnDirFullName = just;
            if (returnDirFullName.Substring(returnDirFullName.Length - 1) != @"\") returnDirFullName += @"\";
            return returnDirFullName;
        }

        public string EncodeFilePath(string path)
        {
            // Turns a path into one flat string. "C:\a\b\" becomes "C@Drive_@_a_@_b", with one
            // trailing backslash dropped first. DecodeFilePath reverses this, except for that
            // backslash and for paths that already contain "_@_" or "@Drive".
            string pathEx = path;
            if (pathEx.Substring(pathEx.Length - 1) == @"\") pathEx = pathEx.Substring(0, pathEx.Length - 1);
            pathEx = pathEx.Replace(@"\", "_@_").Replace(":", "@Drive").Trim();
            return pathEx;
        }
        public string DecodeFilePath(string encodePathText)
        {
            // Replaces every "_@_" and "@Drive" in the text, wherever it appears.
            string pathEx = encodePathText.Replace("_@_", @"\").Replace("@Drive", ":");
            return pathEx;
        }
        public string RemoveLastFilePath(string fsourcePath)
        {
            // Drops the last segment and keeps the separator. "C:\a\b\" and "C:\a\b" both give
            // "C:\a\", and "x/y/z" gives "x/y/". A path is handled as backslash-style whenever it
            // contains a backslash. Blank input comes back unchanged.
            string ppath = fsourcePath.ToTrim();
            if (ppath == "") return fsourcePath;
            if (ppath.indexOfEx(@"\") >= 0)
            {
                ppath = ppath.RemoveRight(@"\");

                if (ppath.LastIndexOf(@"\") >= 0)
                {
                    ppath = ppath.Substring(0, ppath.LastIndexOf(@"\"));
                }
                ppath = ppath.AddRight(@"\");
            }
            else
            {
                ppath = ppath.RemoveRight(@"/");
                if (ppath.LastIndexOf(@"/") >= 0)
                {
                    ppath = ppath.Substring(0, ppath.LastIndexOf("/"));
                }
                ppath = ppath.AddRight("/");
            }
            return ppath;
        }
        public string GetSystemDirectoryPath(Environment.SpecialFolder Types)
        {
            // Thin wrapper over Environment.GetFolderPath.
            return Environment.GetFolderPath(Types);
        }
        public void RemoveReadOnly(string fName, bool isFile = true)
        {
            // Setting Normal clears every attribute, not just ReadOnly, so hidden or archive flags
            // are lost too. For files, zero-length ones are skipped because FileExist treats them
            // as missing. All errors are ignored.
            try
            {
                if (isFile)
                {
                    if (!iasm.File.FileExist(fName, true)) return;
                    if ((System.IO.File.GetAttributes(fName) & FileAttributes.ReadOnly) == FileAttributes.ReadOnly) System.IO.File.SetAttributes(fName, FileAttributes.Normal);
                }
                else
                {
                    DirectoryInfo di = new DirectoryInfo(fName);
                    if ((di.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly) di.Attributes = FileAttributes.Normal;
                }
            }
            catch { }
        }
        public bool FileExist(string fileName, bool zeroisNotFile = true)
        {
            // With zeroisNotFile (the default) only a file that exists and has at least one byte
            // counts. Paths that FileInfo rejects throw inside the try and give false. Null and ""
            // return false at once.
            if (fileName == null || fileName == "") return false;
            try
            {
                FileInfo fi = new FileInfo(fileName);
                if (zeroisNotFile)
                {
                    if (fi.Exists && fi.Length > 0) return true;
                }
                else
                {
                    return fi.Exists;
                }
            }
            catch { }
            return false;
        }
        public string GetAnyExistFile(string[] source)
        {
            // Returns the first entry that is an existing non-empty file, in array order, or "" if
            // none is.
            string ret = "";
            for (var i = 0; i < source.Length; i++)
            {
                var item = source[i];
                if (iasm.File.FileExist(item, true))
                {
                    ret = item;
                    break;
                }
            }
            return ret;
        }
        public bool DirectoryExist(string DirectoryName)
        {
            // Any exception from Directory.Exists is taken as "does not exist".
            try
            {
                if (Directory.Exists(DirectoryName))
                {
                    return true;
                }
            }
            catch { }
            return false;
        }
        public bool DirectoryCheck(string DirectoryName)
        {
            // True if the folder existed or CreateDirectory reports that it was made. Since
            // CreateDirectory reduces dotted names to their parent, a name containing a dot may
            // check a different folder.
            bool blnResult = false;

            if (!DirectoryExist(DirectoryName))
            {
                if (CreateDirectory(DirectoryName))
                {
                    blnResult = true;
                }
                else
                {
                    blnResult = false;
                }
            }
            else
            {
                blnResult = true;
            }

            return blnResult;
        }
        public List<DirectoryInfo> GetDirectorySubDirectory(string Path, bool isAddParent = false)
        {
            // Returns every folder below Path at any depth. With isAddParent the Path itself comes
            // first, even when it does not exist.
            List<DirectoryInfo> aret = new List<DirectoryInfo>();
            DirectoryInfo di = new DirectoryInfo(Path);
            if (isAddParent) aret.Add(di);
            if (di.Exists)
            {
                DirectoryInfo[] trg = di.GetDirectories("*", SearchOption.AllDirectories);
                foreach (DirectoryInfo da in trg) aret.Add(da);
            }
            return aret;
        }
        public bool CopyDirectory(string sourcePath, string destPath, string searchPattern)
        {
            // Copies only the top-level files that match searchPattern, overwriting existing ones;
            // subfolders are not copied. The result is true whenever the source exists, since
            // CopyFile results are not checked.
            bool ret = false;
            if (!iasm.File.DirectoryExist(sourcePath)) return ret;
            destPath = destPath.AddRight(@"\");

            iasm.File.CreateDirectory(destPath);
            //파일을 넣고
            string[] fn = System.IO.Directory.GetFiles(sourcePath, searchPattern);
            for (int i = 0; i < fn.Length; i++)
            {
                string f = fn[i];
                string ofile = iasm.File.GetFileName(f);
                CopyFile(f, destPath + ofile);
            }
            ret = true;
            return ret;
        }
        public bool CopyDirectoryFileIfNotExistFile(string sourcePath, string destPath)
        {
            return CopyDirectoryFileIfNotExistFile(sourcePath, destPath, "*.*");
        }
        public bool CopyDirectoryFileIfNotExistFile(string sourcePath, string destPath, string searchPattern)
        {
            // Copies top-level files only where the destination is missing or zero bytes long.
            // FileExist with true treats an empty destination as missing, so it gets overwritten.
            bool ret = false;
            if (!iasm.File.DirectoryExist(sourcePath)) return ret;
            destPath = destPath.AddRight(@"\");

            iasm.File.CreateDirectory(destPath);
            //파일을 넣고
            string[] fn = System.IO.Directory.GetFiles(sourcePath, searchPattern);
            for (int i = 0; i < fn.Length; i++)
            {
                string f = fn[i];
                string ofile = iasm.File.GetFileName(f);
                // The existing-file check is per file, so files already copied by an earlier
                // partial run are left alone.
                if (!iasm.File.FileExist(destPath + ofile, true)) CopyFile(f, destPath + ofile);
            }
            ret = true;
            return ret;
        }
        public bool CopyDirectory(string sourcePath, string destPath)
        {
            // Copies the whole tree in parallel: first the files, then each subfolder through a
            // recursive call. A source that does not exist returns true. Any failed copy sets ret
            // to false; threads only ever write false, so the end value is false whenever any copy
            // failed.
            string[] spFiles;
            string[] spFolders;
            bool ret = true;
            if (!iasm.File.DirectoryExist(sourcePath)) return ret;
            destPath = destPath.AddRight(@"\");

            iasm.File.CreateDirectory(destPath);
            //파일을 넣고
            spFiles = System.IO.Directory.GetFiles(sourcePath);
            System.Threading.Tasks.Parallel.For(0, spFiles.Length, i =>
            {
                string f = spFiles[i];
                string ofile = iasm.File.GetFileName(f);
                if (!CopyFile(f, destPath + ofile))
                {
                    ret = false;
                }
            });

            //디렉토리를 넣고
            spFolders = System.IO.Directory.GetDirectories(sourcePath);
            System.Threading.Tasks.Parallel.For(0, spFolders.Length, i =>
            {
                // The trailing backslash makes GetFileLastPath return this folder's own name,
                // which becomes the matching folder under destPath.
                string f = spFolders[i].AddRight(@"\");
                string nextTargetPath = iasm.File.GetFileLastPath(f);
                string nFolder = destPath + nextTargetPath;
                iasm.File.CreateDirectory(nFolder);
                if (!CopyDirectory(f, nFolder))
                {
                    ret = false;
                }
            });
            return ret;
        }
        public void CopyDirectoryPLL(string sourcePath, string destPath)
        {
            // Same parallel tree copy as CopyDirectory, but copy results are ignored and nothing
            // is returned.
            if (!iasm.File.DirectoryExist(sourcePath)) return;
            destPath = destPath.AddRight(@"\");

            iasm.File.CreateDirectory(destPath);
            //파일을 넣고
             string[] spFiles = System.IO.Directory.GetFiles(sourcePath);
            System.Threading.Tasks.Parallel.For(0, spFiles.Length, i =>
            {
                string f = spFiles[i];
                string ofile = iasm.File.GetFileName(f);
                CopyFile(f, destPath + ofile);
            });

            //디렉토리를 넣고
             string[] spFolders = System.IO.Directory.GetDirectories(sourcePath);
            System.Threading.Tasks.Parallel.For(0, spFolders.Length, i =>
            {
                string f = spFolders[i].AddRight(@"\");
                string nextTargetPath = iasm.File.GetFileLastPath(f);
                CopyDirectoryPLL(f, destPath + nextTargetPath);
            });
        }
        public string Combine(string path1, string path2)
        {
            // Joins the two parts with Path.Combine. When the file exists, the result is replaced
            // by FileInfo.FullName, which resolves ".." and relative parts. For example, "C:\a"
            // and "..\b.txt" give "C:\b.txt" if that file exists.
            string ret = System.IO.Path.Combine(path1, path2);
            System.IO.FileInfo fi = new System.IO.FileInfo(ret);
            if (fi.Exists)
            {
                if (fi.FullName != ret) ret = fi.FullName;
            }
            return ret;
        }
        public bool CopyFile(string source, string dest, bool overwrite = true)
        {
            // Copies source to dest, overwriting by default. A missing or zero-length source is
            // skipped and still returns true, so true does not prove a copy happened. Only an
            // exception from File.Copy gives false.
            bool bret = true;
            if (source.IndexOf(Var.spField) >= 0)
            {
                try
                {
                    // A source holding Var.spField is replaced by the part after the first
                    // separator, matching the prefix form GetFileName reads.
                    source = source.Split(Var.spField)[1];
                }
                catch { }
            }
            if (FileExist(source, true))
            {
                try
                {
                    System.IO.File.Copy(source, dest, overwrite);
                }
                catch (Exception er)
                {
                    bret = false;
                    String temp;
                    temp = er.ToString();
                }
            }
            return bret;
        }

        public void CopyFastFile(string source, string dest)
        {
            // Streams the file through a 2^19 = 524288-byte buffer and writes only the count each
            // Read returns, so the last partial block is not padded. Both files are opened with
            // FileShare.None, and errors are thrown to the caller.
            int BufferSize = (int)Math.Pow(2, 19);
            byte[] buffer = new byte[BufferSize];
            using (FileStream fs = new FileStream(source, FileMode.Open,
            FileAccess.Read, FileShare.None, BufferSize))
            {
                using (BinaryReader br = new BinaryReader(fs))
                {
                    using (FileStream fs2 = new FileStream(dest,
                    FileMode.Create,
                    FileAccess.Write, FileShare.None, BufferSize))
                    {
                        using (BinaryWriter bw = new BinaryWriter(fs2))
                        {
                            while (true)
                            {
                                int count = br.Read(buffer, 0, BufferSize);
                                //Count은 실제 Read한 BYTE의 양
                                if (count == 0)  //모두 읽었으면 종료한다.
                                {
                                    break;
                                }
                                bw.Write(buffer, 0, count); //Count만큼만 쓴다.
                            }
                        }
                    }
                }
            }
        }
        public bool MoveFile(string source, string dest)
        {
            // Moves source to dest. A missing or zero-length source returns true without moving
            // anything. File.Move does not overwrite, so an existing dest ends in the catch and
            // returns false.
            bool bret = true;
            if (FileExist(source, true))
            {
                try
                {
                    System.IO.File.Move(source, dest);
                }
                catch (Exception er)
                {
                    if (Type.Var.DiagnosticsWrite) System.Diagnostics.Debug.WriteLine(System.Reflection.MethodInfo.GetCurrentMethod().Name + "\n" + er.ToString());
                    bret = false;
                }
            }
            return bret;
        }
        public bool MoveFile(string source, string dest, ref string Error)
        {
            // Same as MoveFile, but the exception text goes to Error, which is left as it was on
            // success.
            bool bret = true;
            if (FileExist(source, true))
            {
                try
                {
                    System.IO.File.Move(source, dest);
                }
                catch (Exception er)
                {
                    bret = false;
                    Error = er.ToString();
                }
            }
            return bret;
        }

        /// <summary>
        /// 지정폴더에 있는 모든 파일을 지움
        /// </summary>
        /// <param name="targetDirectory"></param>
        public void DeleteFileInDirectory(string targetDirectory, bool includeSubFolder)
        {
            // Deletes every file in the folder, and in its subfolders when includeSubFolder is
            // set.
            DeleteFileInDirectory(targetDirectory, "*.*", includeSubFolder);
        }
        void DeleteFileInDirectory(string targetDirectory, string searchPatten, bool includeSubFolder)
        {
            // Deletes matching files in parallel, first clearing read-only so the delete is
            // allowed. The XOR only runs when the flag is set, so it always clears the flag.
            // Per-file errors are ignored.
            if (!DirectoryExist(targetDirectory)) return;

            //파일을 지우고
            string[] files = System.IO.Directory.GetFiles(targetDirectory, searchPatten);
            System.Threading.Tasks.Parallel.For(0, files.Length, i =>
            {
                try
                {
                    System.IO.FileAttributes attributes = System.IO.File.GetAttributes(files[i]);

                    if ((attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                    {
                        System.IO.File.SetAttributes(files[i], attributes ^ System.IO.FileAttributes.ReadOnly);
                    }
                    var delok = DeleteFile(files[i]);
                }
                catch { }
            });

            if (includeSubFolder)
            {
                if (iasm.File.DirectoryExist(targetDirectory))
                {
                    var folders = System.IO.Directory.GetDirectories(targetDirectory);

                    // files was listed before the deletes, so only a folder that had no matching
                    // files and no subfolders when this call started is removed here. A folder
                    // emptied in this call stays in place.
                    if (files.Length == 0 && folders.Length == 0)
                    {
                        System.IO.Directory.Delete(targetDirectory);
                        return;
                    }
                    System.Threading.Tasks.Parallel.For(0, folders.Length, i =>
                    {
                        DeleteFileInDirectory(folders[i], searchPatten, includeSubFolder);
                    });
                }

            }
        }
        public bool Attribute(string fileName, FileAttributes attribute)
        {
            // True only when every bit of attribute is set on the file. Any error, such as a
            // missing file, gives false.
            bool ret = false;
            try
            {
                FileAttributes attributes = System.IO.File.GetAttributes(fileName);

                if ((attributes & attribute) == attribute)
                    ret = true;
            }
            catch
            {
            }
            return ret;
        }
        public void AttributeAdd(string fileName, FileAttributes attribute)
        {
            // Adds the flag with OR, only when it is not already fully set. Errors are ignored.
            try
            {
                if (!Attribute(fileName, attribute))
                {
                    FileAttributes attributes = System.IO.File.GetAttributes(fileName);
                    System.IO.File.SetAttributes(fileName, attributes | attribute);
                }
            }
            catch { }
        }
        public void AttributeRemove(string fileName, FileAttributes attribute)
        {
            // XOR clears the flag because it runs only after Attribute has confirmed that every
            // bit of it is set.
            try
            {
                if (Attribute(fileName, attribute))
                {

                    FileAttributes attributes = System.IO.File.GetAttributes(fileName);
                    System.IO.File.SetAttributes(fileName, attributes ^ attribute);
                }
            }
            catch { }
        }
        public bool DeleteFile(string fileName)
        {
            // A name holding Var.spField is cut to the text after the first separator. Missing
            // files count as deleted and return true. Zero-length files are deleted too, since
            // FileExist is called with false.
            bool bret = true;
            if (fileName.IndexOf(Var.spField) >= 0)
            {
                fileName = fileName.Substring(fileName.IndexOf(Var.spField) + Var.spField.Length);
            }
            if (FileExist(fileName, false))
            {
                try
                {
                    // Each SetAttributes call here builds on the previous change, so every one of
                    // these flags ends up cleared.
                    FileAttributes attributes = System.IO.File.GetAttributes(fileName);

                    if ((attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                        System.IO.File.SetAttributes(fileName, attributes ^= System.IO.FileAttributes.ReadOnly);
                    if ((attributes & FileAttributes.Hidden) == FileAttributes.Hidden)
                        System.IO.File.SetAttributes(fileName, attributes ^= System.IO.FileAttributes.Hidden);

                    if ((attributes & FileAttributes.System) == FileAttributes.System)
                        System.IO.File.SetAttributes(fileName, attributes ^= System.IO.FileAttributes.System);
                }
                catch { }
                // The delete is tried even if clearing the attributes failed. Only a failed delete
                // returns false.
                try
                {

                    System.IO.File.Delete(fileName);
                }
                catch (Exception er)
                {
                    bret = false;
                    String temp;
                    temp = er.ToString();
                }
            }
            return bret;
        }
        public bool ReNameFile(string fileName, string NewFile)
        {
            // Renames through File.Move after trying to clear read-only, hidden and system. Each
            // SetAttributes below starts from the attributes read once, not from the previous
            // call, so when several flags are set the last matching call decides the result. For
            // example, with ReadOnly and Hidden set, the file ends with ReadOnly set again and
            // Hidden cleared.
            bool bret = true;
            if (FileExist(fileName, false))
            {
                try
                {
                    FileAttributes attributes = System.IO.File.GetAttributes(fileName);

                    if ((attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                        System.IO.File.SetAttributes(fileName, attributes ^ System.IO.FileAttributes.ReadOnly);
                    if ((attributes & FileAttributes.Hidden) == FileAttributes.Hidden)
                        System.IO.File.SetAttributes(fileName, attributes ^ System.IO.FileAttributes.Hidden);

                    if ((attributes & FileAttributes.System) == FileAttributes.System)
                        System.IO.File.SetAttributes(fileName, attributes ^ System.IO.FileAttributes.System);

                }
                catch { }
                try
                {
                    // File.Move does not overwrite, so an existing NewFile gives false. A missing
                    // source returns true without renaming.
                    System.IO.File.Move(fileName, NewFile);
                }
                catch (Exception er)
                {
                    bret = false;
                    String temp;
                    temp = er.ToString();
                }
            }
            return bret;
        }
        public bool DeleteLockFile(string FileName, bool DelAllFiles = false)
        {
            // Splits the full name into folder and name and forwards both.
            return DeleteLockFile(iasm.File.GetFilePath(FileName), iasm.File.GetFileName(FileName), DelAllFiles);
        }
        public bool DeleteLockFile(string tPath, string tFileName, bool DelAllFiles = false)
        {
            // Tries to get rid of tPath + tFileName: a direct delete first, then moving it to a
            // free "_tmp" name and deleting that. True when the file no longer exists as a
            // non-empty file, or when tPath does not exist.
            bool bres = true;

            string file = tPath + tFileName;
            string tmpFile = file + "_tmp";
            if (!System.IO.Directory.Exists(tPath)) { return bres; }

            try
            {
                System.IO.File.Delete(file);
            }
            catch
            {
            }

            string newf = tmpFile;
            if (DelAllFiles)
            {

                // With DelAllFiles, leftovers from earlier runs that match name + "_tmp*" are
                // deleted first.
                string[] tPPath = System.IO.Directory.GetFiles(tPath, tFileName + "_tmp*");
                for (var i = 0; i < tPPath.Length; i++)
                {
                    try
                    {
                        System.IO.File.Delete(tPPath[i]);
                    }
                    catch
                    {
                    }
                }
            }

            newf = tmpFile;

            int i1 = 0;
            // Finds the first free name: "a.log_tmp0", then "a.log_tmp1" and so on, trying to
            // delete each one and stopping at the first that no longer exists.
            while (true)
            {
                newf = tmpFile + i1.ToString();

                try
                {
                    System.IO.File.Delete(newf);
                }
                catch
                {
                }
                if (!System.IO.File.Exists(newf))
                {
                    break;
                }
                i1++;
            }

            //file_tmp로 변경시도.
            try
            {
                System.IO.File.Move(file, newf);
                try
                {
                    System.IO.File.Delete(newf);
                }
                catch
                {
                }
            }
            catch
            { }

            // FileExist with true counts a zero-length file as missing, so an empty file left in
            // place still gives true.
            if (iasm.File.FileExist(file, true))
            {
                bres = false;
            }
            else
            {
                bres = true;
            }

            return bres;
        }
        public bool DeleteFiles(string targetDirectory, string SearchPattern = "*.*")
        {
            // Deletes matching files in targetDirectory only, not in subfolders. True if the
            // folder is gone or holds no files of any kind afterwards, so deleting "*.log" from a
            // folder that also has .txt files returns false.
            DeleteFileInDirectory(targetDirectory, SearchPattern, false);
            if (iasm.File.DirectoryExist(targetDirectory))
            {
                string[] files = System.IO.Directory.GetFiles(targetDirectory);
                if(files==null || files.Length==0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return true;
        }

        public bool DeleteDirectory(string DirectoryName, bool ForecedSystemAndReadOnly = false)
        {
            // A missing folder returns true. The forced path clears attributes and deletes files
            // across the tree, then deletes the folder, and reports whether it is gone. The plain
            // path calls Directory.Delete(recursive) directly, which fails on read-only files and
            // returns false.
            bool blnResult = true;
            if (!DirectoryExist(DirectoryName)) return blnResult;
            if (ForecedSystemAndReadOnly)
            {
                DeleteFileInDirectory(DirectoryName, true);
                if (DirectoryExist(DirectoryName))
                {
                    try
                    {
                        Directory.Delete(DirectoryName, true);
                    }
                    catch { }
                    blnResult = !DirectoryExist(DirectoryName);
                }
                else
                {
                    blnResult = true;
                }
            }
            else
            {
                try
                {
                    Directory.Delete(DirectoryName, true);

                }
                catch (Exception er)
                {
                    if (Type.Var.DiagnosticsWrite) System.Diagnostics.Debug.WriteLine(System.Reflection.MethodInfo.GetCurrentMethod().Name + "\n" + er.ToString());
                    blnResult = false;
                }
            }
            return blnResult;
        }
        public string CreateTempDirectory(string tempName, bool checkDup = false)
        {
            // Creates a folder under the local temp directory and returns its path with a trailing
            // backslash. With checkDup, a taken name gets a number: "work", then "work1", "work2"
            // and so on.
            int i = 1;
            string path = (iasm.ComputerInfo.GetLocalTempDir().AddRight(@"\") + tempName.AddRight(@"\"));
            if (checkDup)
            {
                while (iasm.File.DirectoryExist(path))
                {
                    path = iasm.ComputerInfo.GetLocalTempDir().AddRight(@"\") + (tempName + i.ToString()).AddRight(@"\");
                    i++;
                }
            }
            iasm.File.CreateDirectory(path);
            return path;
        }
        public string CreateTempDirectory(string BaseDir, string tempName, bool checkDup)
        {
            // Same numbering as the temp version, under BaseDir.
            int i = 1;
            string path = (BaseDir.AddRight(@"\") + tempName.AddRight(@"\"));
            if (checkDup)
            {
                while (iasm.File.DirectoryExist(path))
                {
                    path = BaseDir.AddRight(@"\") + (tempName + i.ToString()).AddRight(@"\");
                    i++;
                }
            }
            iasm.File.CreateDirectory(path);
            return path;
        }
        public string DeleteTempDirectory(string tempName)
        {
            // Deletes the named folder under the local temp directory with the plain, non-forced
            // delete. The return value is always "".
            string ret = "";
            string path = (iasm.ComputerInfo.GetLocalTempDir().AddRight(@"\") + tempName.AddRight(@"\"));
            iasm.File.DeleteDirectory(path);
            return ret;
        }

        public string GetRelativeFileName(string curPath, string targetFile)
        {
            // Builds a relative path from curPath to targetFile. The longest common prefix is
            // found by comparing characters case-insensitively, then cut back to a backslash, and
            // one "..\" is added for each remaining folder of curPath. For example, curPath
            // "C:\a\b\" and target "C:\a\c\f.txt" give "..\c\f.txt". If even the first character
            // differs, targetFile is returned unchanged.
            string first = targetFile;
            string second = curPath;

            int cnt = Math.Min(first.Length, second.Length);
            int found = -1;
            for (int j = 0; j < cnt; j++)
            {
                if (first.Substring(j, 1).ToTrimLower() == second.Substring(j, 1).ToTrimLower())
                {
                    found = j;
                }
                else
                {
                    break;
                }
            }
            if (found < 0) return targetFile;

            // Moves back from the last matching character to the nearest backslash, so a shared
            // partial name such as "ab" versus "ac" is not treated as a common folder.
            while (true)
            {
                if (first.Substring(found, 1) == @"\") break;
                found--;
            }
            first = first.Substring(found).RemoveLeft(@"\");
            second = second.Substring(found).RemoveLeft(@"\").RemoveRight(@"\");
            var second_Found = second.Split(@"\");
            string ret = "";
            for (int j = 0; j < second_Found.Length; j++)
            {
                ret += @"..\";
            }
            ret += first;
            return ret;
        }
        public bool CreateDirectory(string targetDirectory)
        {
            // A path with a dot anywhere is treated as a file path and cut to its folder:
            // "C:\logs\a.txt" creates "C:\logs\", and "C:\v1.0\sub" creates "C:\v1.0\". An
            // existing folder returns true. Blank input returns false.
            bool blnResult = true;
            if (targetDirectory.ToTrim() == "") return false;
            if (targetDirectory.IndexOf(".") >= 0)
            {
                targetDirectory = iasm.File.GetFilePath(targetDirectory);
            }

            if (DirectoryExist(targetDirectory)) return blnResult;
            try
            {
                Directory.CreateDirectory(targetDirectory);
                return true;
            }
            catch (Exception er)
            {

                if (Type.Var.DiagnosticsWrite) System.Diagnostics.Debug.WriteLine(System.Reflection.MethodInfo.GetCurrentMethod().Name + "\n" + er.ToString());
                return false;
            }
        }
        public bool MoveDirectory(string targetDirectory, string destDirName)
        {
            // The destination is deleted first, without forcing. If the move then fails, false is
            // returned and the old destination is already gone.
            bool bret = false;
            iasm.File.DeleteDirectory(destDirName);
            try
            {
                System.IO.Directory.Move(targetDirectory, destDirName);
                bret = true;
            }
            catch (Exception er)
            {
            }
            return bret;
        }
        public bool isFileOpen(string FileName)
        {
            // True when a non-empty file cannot be opened exclusively for read and write because
            // of an IOException. Missing or zero-length files give false. A read-only file's
            // attributes are first reset to Normal so the check can open it, which changes the
            // file's attributes.
            FileStream fs = null;
            if (FileExist(FileName, true))
            {
                try
                {
                    try
                    {


                        FileInfo fi = new FileInfo(FileName);
                        if (fi.IsReadOnly)
                        {
                            System.IO.File.SetAttributes(FileName, FileAttributes.Normal);
                            fi = new FileInfo(FileName);
                        }
                        fs = fi.Open(FileMode.Open, FileAccess.ReadWrite, FileShare.None);
                    }
                    catch (IOException)
                    {
                        //the file is unavailable because it is:
                        //still being written to
                        //or being processed by another thread
                        //or does not exist (has already been processed)
                        return true;
                    }
                }
                finally
                {
                    // The test handle is closed in finally, so the check does not keep the file
                    // open.
                    if (fs != null)
                        fs.Close();
                }
            }
            else
            {
                return false;
            }
            //file is not locked
            return false;

        }
    }
}
