/*
 * Packs a folder tree into one file of 512-byte blocks and unpacks such a file back into a folder.
 * Tie writes a project head block holding a marker string, version, project id and model code. It
 * then writes a head block plus zero-padded data blocks for each file, a folder block for each
 * subfolder, and a final end block. UnTie reads the head, checks its type and version, then walks
 * blocks until an end block or a short read, recreating folders and files under the target folder.
 * Header integers are big-endian, and both directions share the single m_block buffer, so an
 * instance runs one operation at a time.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;

namespace Miledor
{
    public class TarUtility
    {
        /// <summary>
        /// Marker written into the name field of the project head block.
        /// </summary>
        private const string GP_SINGLE_PROJECT_FILE_FLAG = "__MILEDOR GP PROJECT FILE__";
        private const int GP_SINGLE_PROJECT_FILE_MAIN_VERSION = 2; 
        private const int GP_SINGLE_PROJECT_FILE_SUB_VERSION = 0;

        private const int GP_SINGLE_FIRMWARE_FILE_MAIN_VERSION = 2;
        private const int GP_SINGLE_FIRMWARE_FILE_SUB_VERSION = 0;

        private const int GP_TAR_FILE_TYPE_END = 0;
        private const int GP_TAR_FILE_TYPE_FILE = 1;
        private const int GP_TAR_FILE_TYPE_FOLDER = 2;

        private const int GP_TAR_FILE_TYPE_FIRMWARE_HEAD = 0xFE;
        private const int GP_TAR_FILE_TYPE_GPPROJECT_HEAD = 0xFF;

        /// <summary>
        /// Byte offsets of header fields inside a 512-byte block: the name spans bytes 0 to 99, the
        /// type flag and size take four bytes each, and byte 511 holds the checksum.
        /// </summary>
        private const int TAR_POS_FILENAME = 0;
        private const int TAR_POS_TYPEFLAG = 100;
        private const int TAR_POS_FILESIZE = 104;
        private const int TAR_POS_VERSION = 200;
        private const int TAR_POS_PROJECTID = 204;
        private const int TAR_POS_MODELCODE = 234;
        private const int TAR_POS_CHECKSUM = 511;

        /// <summary>
        /// Shared buffer for every header and data block read or written; each read or ClearBlock
        /// overwrites it, so header fields must be taken out before the next block is read.
        /// </summary>
        private byte[] m_block = new byte[512];
        private BinaryWriter bw;
        string m_untiedFolder;
        /// <summary>
        /// Returns false only when the source folder does not exist; otherwise the target file is
        /// created or overwritten.
        /// </summary>
        public bool Tie(string srcFolder, string tgtFile, string projectid, int modelcode)
        {
            if (!Directory.Exists(srcFolder)) return false;
           
            bw = new BinaryWriter(new FileStream(tgtFile, FileMode.Create));
            // The root is kept with a trailing backslash so helpers can cut it off to get relative
            // names, e.g. root "C:\p" becomes "C:\p\" and the file "C:\p\a\b.txt" is stored as
            // "a\b.txt".
            if (srcFolder[srcFolder.Length - 1] == '\\')
                m_untiedFolder = srcFolder;
            else
            {
                m_untiedFolder = srcFolder + "\\";
            }

            // The order is fixed: head block first, then all entries, then the end block that
            // UnTie stops on.
            AddProjectHeadBlock(GP_SINGLE_PROJECT_FILE_MAIN_VERSION, GP_SINGLE_PROJECT_FILE_SUB_VERSION, projectid, modelcode);
            bool bRet = TieFolder(srcFolder);
            AddProjectEndBlock();
            bw.Close();
            return true;
        }

        /// <summary>
        /// Returns false when the file cannot be opened or its first block is not a valid project
        /// or firmware head. Otherwise it extracts every entry and returns false if any entry lay
        /// outside the target folder or could not be created, while still extracting the rest.
        /// </summary>
        public bool UnTie(string srcFile, string tgtFolder)
        {
            string strUntiedFolder;
            if (tgtFolder[tgtFolder.Length - 1] == '\\')
                strUntiedFolder = tgtFolder;
            else
            {
                strUntiedFolder = tgtFolder + "\\";
            }

            FileStream fstream = null;
            try
            {
                fstream = new FileStream(srcFile, FileMode.Open, FileAccess.Read, FileShare.Read, 512, false);
            }
            catch (Exception e)
            {
                return false;
            }
            int head = ReadHeadBlock(fstream);
            if (head != GP_TAR_FILE_TYPE_GPPROJECT_HEAD && head != GP_TAR_FILE_TYPE_FIRMWARE_HEAD)
            {
                fstream.Close();
                return false;
            }

            if (!IsValidHeadBlock())
            {
                fstream.Close();
                return false;
            }

            Directory.CreateDirectory(tgtFolder);
            bool bRet = true;
            // Block types other than end, folder and file are ignored, and the loop moves to the
            // next block.
            while (true)
            {
                head = ReadHeadBlock(fstream);
                if (head == GP_TAR_FILE_TYPE_END)
                    break;
                else if (head == GP_TAR_FILE_TYPE_FOLDER)
                {
                    string strFolder = strUntiedFolder + GetFileName();
                    if (!IsInsideFolder(strFolder, strUntiedFolder))
                        bRet = false;
                    else
                        Directory.CreateDirectory(strFolder);
                }
                else if (head == GP_TAR_FILE_TYPE_FILE)
                {
                    // GetFileName and GetFileSize read from m_block, so they must run here, before
                    // UntieFile reuses the buffer for data.
                    string strFile = strUntiedFolder + GetFileName();
                    int size = GetFileSize();

                    // An entry whose full path escapes the target folder is not written, but its
                    // data blocks are still skipped so the next read lands on the next header.
                    if (!IsInsideFolder(strFile, strUntiedFolder))
                    {
                        SkipData(fstream, size);
                        bRet = false;
                    }
                    else if (!UntieFile(fstream, strFile, size))
                        bRet = false;
                }
            }
            fstream.Close();
            return bRet;
        }

        /// <summary>
        /// Path.GetFullPath resolves segments like "..", and a case-insensitive prefix test
        /// follows, so "sub\..\..\x" under root "D:\out\" resolves outside it and yields false.
        /// </summary>
        private bool IsInsideFolder(string strPath, string strFolder)
        {
            string strRoot = Path.GetFullPath(strFolder);
            return Path.GetFullPath(strPath).StartsWith(strRoot, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Data occupies whole 512-byte blocks, so the size rounds up: 700 bytes skips
        /// (700+511)/512*512 = 1024 bytes. Zero or negative sizes skip nothing.
        /// </summary>
        private void SkipData(FileStream fstream, int fileSize)
        {
            if (fileSize > 0)
                fstream.Seek(((long)fileSize + 511) / 512 * 512, SeekOrigin.Current);
        }

        /// <summary>
        /// Reads whole blocks but writes only the bytes still owed, so the padding is consumed: for
        /// 700 bytes the first block writes 512 and the second only 188. A file that cannot be
        /// created has its data skipped and returns false; a stream that ends early stops the loop
        /// with what was written.
        /// </summary>
        bool UntieFile(FileStream fstream, string strFileName, int fileSize)
        {
            BinaryWriter bw;

            try
            {
                bw = new BinaryWriter(new FileStream(strFileName, FileMode.Create));
            }
            catch (Exception e)
            {
                SkipData(fstream, fileSize);
                return false;
            }
            int iBytesLeft = fileSize;

            while (iBytesLeft > 0)
            {
                ClearBlock();
                int iBytesRead = fstream.Read(m_block, 0, 512);
                if (iBytesRead == 0)
                    break;
                if (iBytesLeft < iBytesRead)
                    iBytesRead = iBytesLeft;
                iBytesLeft -= iBytesRead;
                bw.Write(m_block, 0, iBytesRead);
            }
            bw.Close();
            return true;
        }

        /// <summary>
        /// The size is stored big-endian at offset 104; reversing the bytes lets BitConverter
        /// decode it on a little-endian machine, e.g. 00 00 02 BC gives 700.
        /// </summary>
        int GetFileSize()
        {
            byte[] filesize = new byte[4];
            filesize[0] = m_block[TAR_POS_FILESIZE + 3];
            filesize[1] = m_block[TAR_POS_FILESIZE + 2];
            filesize[2] = m_block[TAR_POS_FILESIZE + 1];
            filesize[3] = m_block[TAR_POS_FILESIZE + 0];

            return BitConverter.ToInt32(filesize, 0);
        }

        /// <summary>
        /// Copies 101 bytes so that a name filling all 100 bytes of its field still ends at byte
        /// 100, the first type-flag byte, which is zero for the type values used here. The name is
        /// decoded as UTF-8 up to the first zero byte.
        /// </summary>
        string GetFileName()
        {
            byte[] buf = new byte[101];
            Array.Clear(buf, 0, buf.Length);
            Array.Copy(m_block, 0, buf, 0, 101);
            int index = Array.IndexOf(buf, (byte)0);

            string filename = System.Text.Encoding.UTF8.GetString(buf, 0, index);

            return filename;
        }

        /// <summary>
        /// Rechecks the type flag already in m_block, then reads the first two version bytes as a
        /// big-endian number, where Tie puts the main version; 00 02 gives 2, which passes the
        /// at-least-2 test.
        /// </summary>
        bool IsValidHeadBlock()
        {
            byte[] type = new byte[4];
            type[0] = m_block[TAR_POS_TYPEFLAG + 3];
            type[1] = m_block[TAR_POS_TYPEFLAG + 2];
            type[2] = m_block[TAR_POS_TYPEFLAG + 1];
            type[3] = m_block[TAR_POS_TYPEFLAG + 0];

            int t = BitConverter.ToInt32(type, 0);
            if (t != GP_TAR_FILE_TYPE_GPPROJECT_HEAD && t != GP_TAR_FILE_TYPE_FIRMWARE_HEAD)
                return false;

            byte[] version = new byte[2];
            version[0] = m_block[TAR_POS_VERSION + 1];
            version[1] = m_block[TAR_POS_VERSION + 0];

            UInt16 ver = BitConverter.ToUInt16(version, 0);
            if (ver >= GP_SINGLE_PROJECT_FILE_MAIN_VERSION)
                return true;

            return false;
        }

        /// <summary>
        /// A read shorter than a full block is treated as the end block, so a truncated file ends
        /// extraction without an error.
        /// </summary>
        int ReadHeadBlock(FileStream fstream)
        {
            int iread = fstream.Read(m_block, 0, 512);

            if (iread != 512)
                return GP_TAR_FILE_TYPE_END;

            byte[] type = new byte[4];
            type[0] = m_block[TAR_POS_TYPEFLAG + 3];
            type[1] = m_block[TAR_POS_TYPEFLAG + 2];
            type[2] = m_block[TAR_POS_TYPEFLAG + 1];
            type[3] = m_block[TAR_POS_TYPEFLAG + 0];

            return BitConverter.ToInt32(type, 0);
        }
        bool AddProjectEndBlock()
        {
            ClearBlock();
            SetIntToByte(TAR_POS_TYPEFLAG, GP_TAR_FILE_TYPE_END, 4);
            MakeCheckSum();
            bw.Write(m_block);
            return true;
        }
        /// <summary>
        /// Writes files before subfolders and emits each subfolder's block before recursing into
        /// it, so UnTie creates a folder before any entries inside it; the first failure stops the
        /// walk.
        /// </summary>
        bool TieFolder(string strFolder)
        {
            DirectoryInfo di = new DirectoryInfo(strFolder);

            FileInfo[] files = di.GetFiles("*.*", SearchOption.TopDirectoryOnly);
            foreach (FileInfo file in files)
            {
                if (!TieFile(file.FullName))
                    return false;
            }

            DirectoryInfo[] directorys = di.GetDirectories("*.*", SearchOption.TopDirectoryOnly);
            foreach (DirectoryInfo directory in directorys)
            {
                AddFolderBlock(directory.FullName);
                if (!TieFolder(directory.FullName))
                    return false;
            }
            return true;
        }

        bool AddFolderBlock(string strFolder)
        {
            ClearBlock();
            SetStringToByte(TAR_POS_FILENAME, strFolder.Substring(m_untiedFolder.Length));
            SetIntToByte(TAR_POS_TYPEFLAG, GP_TAR_FILE_TYPE_FOLDER, 4);
            MakeCheckSum();
            bw.Write(m_block);

            return true;
        }

        /// <summary>
        /// Each chunk is read into a freshly cleared block and written as a full 512 bytes, so the
        /// last partial chunk is zero-padded, and a read shorter than 512 means end of file; a
        /// 700-byte file becomes two data blocks.
        /// </summary>
        bool TieFile(string strFile)
        {
            if (!AddFileHeadBlock(strFile))
                return false;

            FileStream fs = new FileStream(strFile, FileMode.Open, FileAccess.Read, FileShare.Read, 512, false);

            while (true)
            {
                ClearBlock();
                int nread = fs.Read(m_block, 0, 512);
                if (nread == 0)
                    break;
                bw.Write(m_block);

                if (nread != 512)
                    break;
            }

            fs.Close();
            return true;
        }

        bool AddFileHeadBlock(string strFile)
        {
            ClearBlock();
            SetStringToByte(TAR_POS_FILENAME, strFile.Substring(m_untiedFolder.Length));
            SetIntToByte(TAR_POS_TYPEFLAG, GP_TAR_FILE_TYPE_FILE, 4);  

            var fileinfo = new FileInfo(strFile);
            var filesize = (int)fileinfo.Length;           
            SetIntToByte(TAR_POS_FILESIZE, filesize, 4);

            MakeCheckSum();
            bw.Write(m_block);
            return true;
        }

        void ClearBlock()
        {
            Array.Clear(m_block, 0, m_block.Length);
        }

        /// <summary>
        /// Only the name field is capped, at the 100 bytes before the type flag; at other offsets
        /// every encoded byte is written. Returns the number of bytes written.
        /// </summary>
        int SetStringToByte(int iIndex, string strData)
        {
            var buf = System.Text.Encoding.UTF8.GetBytes(strData);
            int iLen = (iIndex == TAR_POS_FILENAME) ? Math.Min(buf.Length, TAR_POS_TYPEFLAG - TAR_POS_FILENAME) : buf.Length;
            for (int i = 0; i < iLen; i++)
            {
                m_block[iIndex + i] = buf[i];
            }
            return iLen;
        }

        /// <summary>
        /// Writes iCount bytes most significant first, e.g. 0xFF with count 4 at offset 100 gives
        /// 00 00 00 FF; if the bytes would run past byte 511, nothing is written.
        /// </summary>
        void SetIntToByte(int iIndex, int iData, int iCount)
        {
            int tempData;
            int rightIdx = iCount - 1;
            if (iIndex + iCount - 1 < 512)
            {
                for (int i = 0; i < iCount; i++)
                {
                    tempData = iData >> (rightIdx * 8);
                    m_block[iIndex + i] = (byte)((tempData) & 0xFF);
                    rightIdx--;
                }
            }
        }

        /// <summary>
        /// a becomes the low 16 bits and b the high 16 bits, so MakeInt(0, 2) is 0x00020000.
        /// </summary>
        int MakeInt(UInt16 a, UInt16 b)
        {
            int upper = a;
            int lower = b;
            return (upper & 0xFFFF) | ((lower & 0xFFFF) << 16);
        }

        /// <summary>
        /// Sums bytes 0 to 510 and keeps only the low eight bits at byte 511, e.g. a sum of 0x1234
        /// stores 0x34; it must run after all header fields are set.
        /// </summary>
        void MakeCheckSum()
        {
            int b = 0;
            byte checksum = 0;
            for (int a = 0; a <= 510; a++)
            {
                b += m_block[a];
            }
            checksum = (byte)(0xFFFF & b);
            m_block[TAR_POS_CHECKSUM] = checksum;
        }

        bool AddProjectHeadBlock(int mainVer, int subVer, string projectid, int modelcode)
        {
            ClearBlock();
            SetStringToByte(TAR_POS_FILENAME, GP_SINGLE_PROJECT_FILE_FLAG);
            SetIntToByte(TAR_POS_TYPEFLAG, GP_TAR_FILE_TYPE_GPPROJECT_HEAD, 4);
            // Passing sub then main puts the main version in the high half, so the bytes at offset
            // 200 become 00 02 00 00, the layout IsValidHeadBlock reads.
            SetIntToByte(TAR_POS_VERSION, MakeInt(GP_SINGLE_PROJECT_FILE_SUB_VERSION, GP_SINGLE_PROJECT_FILE_MAIN_VERSION), 4);
            SetStringToByte(TAR_POS_PROJECTID, projectid);
            SetIntToByte(TAR_POS_MODELCODE, modelcode, 4);

            MakeCheckSum();
            bw.Write(m_block);
       
            return true;
        }
    }
}
