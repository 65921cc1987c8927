/*
 * Holds the data types shared by the download, FTP, file-listing, spreadsheet and CSV code, most
 * of them plain field bags that callers fill and read. A few carry behavior. DirInfoData and
 * FileInfoData look up dates, size and attributes on disk the first time a property is read, then
 * cache the answer in a nullable backing field. ExcelColumnHelper scans a header row into a
 * name-to-index map that its getters use to read cells by name. CSVData loads a text file into a
 * list of string arrays that its accessors, savers, HTML dump and DataTable export all read.
 * ProgressCalculator derives percent, rate and times from one snapshot taken in its constructor,
 * and three of the types carry an AutoResetEvent that a thread can wait on until another calls
 * Set.
 */
using System;
using System.IO;
using System.Net;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using System.Text;
using System.Data;
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;
using System.Windows;
using System.Windows.Forms;
using System.Drawing;
using System.Windows.Controls;
using ProtoBuf;

namespace sydetro.Type
{
    /// <summary>
    /// Groups a start and end time with several series of points and a ConvertData value;
    /// SortedList keeps each series ordered by key and throws on a duplicate key.
    /// </summary>
    public class ConvertDataBefore
    {
        public DateTime Start;
        public DateTime End;

        /// <summary>
        /// None of these series is created here, so each is null until a caller assigns it.
        /// </summary>
        public SortedList<DateTime, DateTime> ValueXYTimeData;
        public SortedList<double, double> ValueData;
        public SortedList<DateTime, double> ValueDataTime;
        public ConvertData TransData;
    }
    /// <summary>
    /// Pairs a completion signal with an error flag and result text for work that finishes on
    /// another thread.
    /// </summary>
    public class AysnDownload
    {

        /// <summary>
        /// Starts unsignaled, so WaitOne blocks until some thread calls Set; an AutoResetEvent
        /// releases one waiter and then returns to unsignaled on its own.
        /// </summary>
        public AutoResetEvent events = new AutoResetEvent(false);
        public bool Error = false;
        public string Data = "";
    }
    /// <summary>
    /// A link with title and short description that also forms a tree, since each node keeps its
    /// children in sub.
    /// </summary>
    public class HrefTitle
    {
        /// <summary>
        /// isSelected defaults to false, and sub starts empty rather than null, so children can be
        /// added at once.
        /// </summary>
        public HrefTitle(string m_Href, string m_Title, string m_SmallDesc, bool m_isSelected = false) { Href = m_Href; Title = m_Title; SmallDesc = m_SmallDesc; isSelected = m_isSelected; }
        public string Href = "";
        public string Title = "";
        public string SmallDesc = "";
        public bool isSelected = false;
        public List<HrefTitle> sub = new List<HrefTitle>();
    }

    /// <summary>
    /// Binds a string key to its own unsignaled AutoResetEvent, so a waiter can be woken for one
    /// key without touching the others.
    /// </summary>
    public class KeyEventsData
    {
        public KeyEventsData() { }
        public KeyEventsData(string m_Key) { Key = m_Key; }

        public string Key = "";
        public AutoResetEvent Events = new AutoResetEvent(false);
    }

    /// <summary>
    /// 다운로드시에 사용하는 IniFile 정보를 저장하거나 읽어들일때 사용하는 클래스 입니다.
    /// </summary>
    public class DownloadInfo
    {
        public DownloadInfo() { }
        /// <summary>
        /// Only this constructor marks the entry as needing download. The parameterless one leaves
        /// NeedDownload false, TimeOutSeconds 0 and both version strings null.
        /// </summary>
        public DownloadInfo(string _WebAddress, string _LocalFileName)
        {
            WebAddress = _WebAddress;
            LocalFileName = _LocalFileName;
            NeedDownload = true;
        }

        public string WebAddress;
        public string LocalFileName;
        public bool NeedDownload;

        public string LocalCheckFileName = "";
        public string LocalCheckFolder = "";

        public string LocalVersionString;
        public string ServerVersionString;
        public int TimeOutSeconds;

        public bool CanDownload;

        /// <summary>
        /// Text encoding for the downloaded content, UTF-8 unless a caller replaces it.
        /// </summary>
        public Encoding Encoding = Encoding.UTF8;
    }
    /// <summary>
    /// Ftp Upload 를 위한 정보.
    /// </summary>
    public class FtpUploadInfo
    {
        public FtpUploadInfo() { }
        /// <summary>
        /// Copies every argument into its field; the title falls back to the local file name when
        /// none is given.
        /// </summary>
        public FtpUploadInfo(string m_ServerAddr, int m_Port, string m_RootDir,
            string m_UserID, string m_PWD, string m_RemotePath, string m_RemoteFile,
            string m_LocalPath, string m_LocalFile, bool m_Passive, string m_FileTitle = "")
        {
            ServerAddr = m_ServerAddr;
            Port = m_Port;
            RootDir = m_RootDir;

            UserID = m_UserID;
            PWD = m_PWD;

            RemotePath = m_RemotePath;
            RemoteFile = m_RemoteFile;

            LocalPath = m_LocalPath;
            LocalFile = m_LocalFile;
            // FileTitle starts as "", so an empty m_FileTitle leaves it empty and the next line
            // fills it from LocalFile. For example, LocalFile "a.zip" with no title gives
            // FileTitle "a.zip".
            if (m_FileTitle != "") FileTitle = m_FileTitle;
            if (FileTitle == "") FileTitle = LocalFile;
            PASSIVE = m_Passive;
        }
        public string ServerAddr = "ftp.example";
        public int Port = 21;
        public string RootDir = "";

        public string UserID = "";
        public string PWD = "PASSWORD_PLACEHOLDER";

        public string RemotePath = "";
        public string RemoteFile = "";
        public string LocalPath = "";
        public string LocalFile = "";

        public string FileTitle = "";

        public bool PASSIVE = false;
        /// <summary>
        /// Fields marked XmlIgnore are left out when the object goes through XmlSerializer, so the
        /// timing fields, the size, the rate and the local full path do not appear in XML output.
        /// svr_full has no such mark and is written.
        /// </summary>
        [XmlIgnore]
        public System.DateTime StartTime;
        [XmlIgnore]
        public long FizeSIZE = 0;
        [XmlIgnore]
        public long MaxBPS = 0;

        [XmlIgnore]
        public string local_full;
        public string svr_full;

        public Encoding Encoding = Encoding.UTF8;
    }
    /// <summary>
    /// Processing 하기 위한 Ftp 정보.
    /// </summary>
    public class FtpState
    {
        /// <summary>
        /// Shared state for one FTP operation: the request, the local file, status text and any
        /// caught exception. The event is created unsignaled in the constructor and exposed only
        /// through the read-only OperationComplete property, so callers can wait on it but cannot
        /// replace it.
        /// </summary>
        private AutoResetEvent wait;
        private FtpWebRequest request;
        private string localfilefull;
        private string status;
        private Exception operationException = null;
        /// <summary>
        /// A slot for any extra object a caller wants to tie to the operation.
        /// </summary>
        public Object TAG;
        public FtpState()
        {
            wait = new AutoResetEvent(false);
        }
        public AutoResetEvent OperationComplete
        {
            get { return wait; }
        }
        public FtpWebRequest Request
        {
            get { return request; }
            set { request = value; }
        }
        public string LocalFile
        {
            get { return localfilefull; }
            set { localfilefull = value; }
        }
        public Exception OperationException
        {
            get { return operationException; }
            set { operationException = value; }
        }
        public string StatusDescription
        {
            get { return status; }
            set { status = value; }
        }

        /// <summary>
        /// An integer set and read through Index; its meaning is left to callers.
        /// </summary>
        private int m_Index;

        public int Index
        {
            get { return m_Index; }
            set { m_Index = value; }
        }
    }
    /// <summary>
    /// Ftp:명령 Result값.
    /// </summary>
    public class FtpResult
    {
        /// <summary>
        /// Outcome of one FTP command. isSuccess reports the result and ResultData carries returned
        /// text; the error fields hold the FtpError mode, the WebExceptionStatus and the messages.
        /// </summary>
        public bool isSuccess;
        //명령결과가 있읍..경우.
        public bool isResult;
        public string ResultData;
        public FtpError ErrorMode;
        public WebExceptionStatus WebErrorStatus;
        public String ExceptionMessage;
        public String Message;
    };
    /// <summary>
    /// Ftp:명령 Directory 정보.
    /// </summary>
    ///
    public class FtpDirectoryInfo : FtpResult
    {
        /// <summary>
        /// Directory entries from a listing. The list is empty rather than null when nothing was
        /// added, and Source stays "" until set.
        /// </summary>
        public List<FtpDirFileData> Result = new List<FtpDirFileData>();
        public string Source = "";
    }
    public class TransedItem
    {
        string inFile;
        public string sourceFile;
        public string TransTag;
        /// <summary>
        /// Trims the source path, then applies RemoveLeft and RemoveRight with a quote character,
        /// so a quoted path is stored without its wrapping quotes.
        /// </summary>
        public TransedItem(string m_inFile, string m_sourceFile, string m_TransTag)
        {
            inFile = m_inFile;
            sourceFile = m_sourceFile.ToTrim().RemoveLeft("\"").RemoveRight("\"");
            TransTag = m_TransTag;
        }
    }
    /// <summary>
    /// Server 작업정보.
    /// </summary>
    public class ServerWorkData
    {
        /// <summary>
        /// Records one server call: whether the network step worked, whether data came back, the
        /// target and the start and end times. Both flags start false and DevErrorMessage starts
        /// empty.
        /// </summary>
        public bool NetworkSuccess = false;
        public bool HaveData = false;
        public string TargetUrl;
        public DateTime StartTime;
        public DateTime EndTime;

        public string Title;
        public string Desc;

        public string DevErrorMessage = "";

    }

    /// <summary>
    /// 파일정보.
    /// </summary>
    public class FileInfoStruct
    {
        /// <summary>
        /// A snapshot of one file's facts plus free text fields. Nothing here fills it, so every
        /// value is whatever the caller assigns.
        /// </summary>
        public bool FileExist;
        public string FilePath;
        public string FileVersion;
        public string FileName;
        public Int64 FileSize;
        public DateTime ModifyDate;
        public DateTime CreateDate;

        public string Text;
        public bool ChangeFlag;
        public string MoreInfo1;
        public string MoreInfo2;
    }
    /// <summary>
    /// /Ftp:명령 Directory List의 Url 정보.
    /// </summary>
    public class FtpFileInfo
    {
        public FtpFileType Type;
        public string Root;			// c:/www/files
        public string FileName;		// readme.txt
        public Int64 FileSize;		// 102300
        public string CreateDate;	// 20020421083210 simply numeric string YYYYMMDDhhmmss
        public string ModifyDate;	// 20020422000000 simply numeric string YYYYMMDDhhmmss

    }
    // simple collection class (array list)
    [Serializable]
    public class HashFileInfoStruct : ICollection
    {
        public string CollectionName;
        /// <summary>
        /// An untyped store. The indexer casts each item back to FileInfoStruct, which holds
        /// because Add accepts only that type.
        /// </summary>
        private System.Collections.ArrayList inArray = new System.Collections.ArrayList();
        public FileInfoStruct this[int index]
        {
            get { return (FileInfoStruct)inArray[index]; }
        }
        public void CopyTo(System.Array a, int index) { inArray.CopyTo(a, index); }
        public int Count { get { return inArray.Count; } }
        /// <summary>
        /// Returns the collection itself as the lock object, and IsSynchronized reports false, so
        /// code sharing it across threads has to lock on SyncRoot itself.
        /// </summary>
        public object SyncRoot { get { return this; } }
        public bool IsSynchronized { get { return false; } }
        public System.Collections.IEnumerator GetEnumerator() { return inArray.GetEnumerator(); }
        public void Add(FileInfoStruct itemList) { inArray.Add(itemList); }
        public void Clear() { inArray.Clear(); }
    }

    public class BaseFileDirInfo
    {
        public BaseFileDirInfo() { }
    }
    public class DirInfoData : BaseFileDirInfo
    {

        public DirInfoData() { }
        /// <summary>
        /// Sets only the path; dates and attributes are read from disk later, on first access.
        /// </summary>
        public DirInfoData(string m_path) { FilePath = m_path; }

        public string FilePath;
        public string PathName;

        public string[] Keywords;

        /// <summary>
        /// When true, the lazy getters below skip the disk and return placeholder values.
        /// </summary>
        public bool isDeleted = false;

        /// <summary>
        /// Cache for ModifyDate, where null means not yet read; setting it back to null makes the
        /// next get read the disk again.
        /// </summary>
        public DateTime? m_ModifyDate = null;
        public DateTime ModifyDate
        {
            // Returns the cached value if there is one. For a deleted or empty path it returns
            // Var.NoDate without caching, so a real date is fetched once the path is set.
            // Otherwise it reads the directory's last write time once and keeps it.
            get
            {
                if (m_ModifyDate != null) return m_ModifyDate.Value;
                if (isDeleted || FilePath == "")
                {
                    return Var.NoDate;
                }
                m_ModifyDate = iasm.File.GetDirectoryDateLastWrite(FilePath);
                return m_ModifyDate.Value;
            }
            set
            {
                // Assigning a value fills the cache, so later gets never touch the disk.
                m_ModifyDate = value;
            }

        }
        public DateTime? m_CreateDate = null;
        public DateTime CreateDate
        {
            get
            {
                if (m_CreateDate != null) return m_CreateDate.Value;
                if (isDeleted || FilePath == "")
                {
                    return Var.NoDate;
                }
                m_CreateDate = iasm.File.GetDirectoryDateCreationTime(FilePath);
                return m_CreateDate.Value;
            }
            set
            {
                m_CreateDate = value;
            }
        }

        /// <summary>
        /// Same lazy pattern as the dates, but a deleted or empty path yields 0, meaning no
        /// FileAttributes flags set.
        /// </summary>
        public FileAttributes? m_Attributes = null;
        public FileAttributes Attributes
        {
            get
            {
                if (m_Attributes != null) return m_Attributes.Value;
                if (isDeleted || FilePath == "")
                {
                    return 0;
                }
                // DirectoryInfo.Attributes reads from the file system at this point.
                System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(FilePath);
                m_Attributes = di.Attributes;
                return m_Attributes.Value;
            }
            set
            {
                m_Attributes = value;
            }
        }
    };

    /// <summary>
    /// Carries an array of file entries on top of the ActionResult fields.
    /// </summary>
    public class FileInfoDataResult : ActionResult
    {
        public FileInfoData[] Files;
    }
    /// <summary>
    /// Marked for protobuf-net. The nullable backing fields have no ProtoMember tag, so only the
    /// tagged members are serialized. Deserializing goes through the property setters, which fill
    /// the caches, so no disk read follows.
    /// </summary>
    [ProtoContract]
    public class FileInfoData : BaseFileDirInfo
    {
        public FileInfoData() { }
        /// <summary>
        /// Keeps the full path in File and derives FilePath and FileName from it through iasm.File
        /// helpers; size, dates and attributes stay unread until first get.
        /// </summary>
        public FileInfoData(string m_file) { File = m_file; FilePath = iasm.File.GetFilePath(File); FileName = iasm.File.GetFileName(File); }

        [ProtoMember(1, IsRequired = true)]
        public string File;

        [ProtoMember(2, IsRequired = true)]
        public string FilePath;
        [ProtoMember(3, IsRequired = true)]
        public string FileName;

        [ProtoMember(4, IsRequired = true)]
        public string[] Keywords;
        public long? m_FileSize;


        [ProtoMember(5, IsRequired = true)]
        public bool isDeleted = false;


        /// <summary>
        /// Serializing reads this getter, so an uncached entry that is not deleted touches the disk
        /// while it is written out. A deleted or empty entry gives 0 without caching.
        /// </summary>
        [ProtoMember(6, IsRequired = true)]
        public long FileSize
        {
            get
            {
                if (m_FileSize != null) return m_FileSize.Value;
                if (isDeleted || File == "")
                {
                    return 0;
                }
                m_FileSize = iasm.File.GetFileSize(File);
                return m_FileSize.Value;
            }
            set
            {
                m_FileSize = value;
            }
        }

        public DateTime? m_ModifyDate = null;



        /// <summary>
        /// Same scheme as FileSize: Var.NoDate for a deleted or empty file, otherwise the last
        /// write time, read once and cached.
        /// </summary>
        [ProtoMember(7, IsRequired = true)]
        public DateTime ModifyDate
        {
            get
            {
                if (m_ModifyDate != null) return m_ModifyDate.Value;
                if (isDeleted || File == "")
                {
                    return Var.NoDate;
                }
                m_ModifyDate = iasm.File.GetFileDateLastWrite(File);
                return m_ModifyDate.Value;
            }
            set
            {
                m_ModifyDate = value;
            }
        }
        public DateTime? m_CreateDate = null;
        /// <summary>
        /// Same as ModifyDate, but with the file's creation time.
        /// </summary>
        [ProtoMember(8, IsRequired = true)]
        public DateTime CreateDate
        {
            get
            {
                if (m_CreateDate != null) return m_CreateDate.Value;
                if (isDeleted || File == "")
                {
                    return Var.NoDate;
                }
                m_CreateDate = iasm.File.GetFileDateCreationTime(File);
                return m_CreateDate.Value;
            }
            set
            {
                m_CreateDate = value;
            }
        }
        public FileAttributes? m_Attributes = null;
        [ProtoMember(9, IsRequired = true)]
        public FileAttributes Attributes
        {
            get
            {
                // This getter tests FilePath for emptiness where the others test File, then reads
                // the attributes of the full File path through FileInfo.
                if (m_Attributes != null) return m_Attributes.Value;
                if (isDeleted || FilePath == "")
                {
                    return 0;
                }
                System.IO.FileInfo fi = new System.IO.FileInfo(File);
                m_Attributes = fi.Attributes;
                return m_Attributes.Value;
            }
            set
            {
                m_Attributes = value;
            }
        }
    };

    /// <summary>
    /// Totals of file count, folder count and byte size, all starting at 0.
    /// </summary>
    public class ApiFileAndSize
    {
        public ApiFileAndSize() { }
        public int FileCount { get; set; }
        public int FolderCount { get; set; }
        public long FileSize { get; set; }

    }

    /// <summary>
    /// Name and byte size of one file; the second constructor sets both in one call.
    /// </summary>
    public class ApiFileAndFSize
    {
        public ApiFileAndFSize() { }
        public ApiFileAndFSize(string _FileName, long _FileSize) { FileName = _FileName; FileSize = _FileSize; }
        public string FileName { get; set; }
        public long FileSize { get; set; }
    }

    /// <summary>
    /// Like ApiFileAndSize, but with a long file count and no folder count.
    /// </summary>
    public class FileAndSize
    {
        public long FileCount { get; set; }
        public long FileSize { get; set; }
    }
    /// <summary>
    /// Reads cells by header name instead of by position. A constructor scans a header DataRow once
    /// into Transer, mapping each lowercased, trimmed header text to its column index, and every
    /// getter looks names up there.
    /// </summary>
    public class ExcelColumnHelper
    {
        /// <summary>
        /// Maps every non-empty header. For a header row "ID", "", " Name " the map becomes id→0
        /// and name→2. Two headers with the same text make SortedList.Add throw.
        /// </summary>
        public ExcelColumnHelper(DataRow m_HeaderExpected)
        {
            HeaderExpected = m_HeaderExpected;
            for (int i = 0; i < HeaderExpected.Table.Columns.Count; i++)
            {
                string ss = HeaderExpected[i].ToTrimLower();
                if (ss == "") continue;
                Transer.Add(ss, i);
            }
        }
        /// <summary>
        /// Maps only headers that match a target name, so other columns stay invisible to the
        /// getters.
        /// </summary>
        public ExcelColumnHelper(string[] m_TargetColumns, DataRow m_HeaderExpected)
        {
            TargetColumns = m_TargetColumns;
            // Lowercases and trims the caller's array in place, so the array passed in is changed
            // as well.
            for (int i = 0; i < TargetColumns.Length; i++) TargetColumns[i] = TargetColumns[i].ToTrimLower();
            HeaderExpected = m_HeaderExpected;
            for (int i = 0; i < HeaderExpected.Table.Columns.Count; i++)
            {
                string ss = HeaderExpected[i].ToTrimLower();
                if (ss == "") continue;
                for (int j = 0; j < TargetColumns.Length; j++)
                {
                    string key = TargetColumns[j];
                    if (ss == key)
                    {
                        // The stored value is the sheet column index; a header matching a
                        // target twice makes Add throw.
                        Transer.Add(key, i);
                        break;
                    }
                }
            }
        }
        public string[] TargetColumns;
        public DataRow HeaderExpected;
        public SortedList<string, int> Transer = new SortedList<string, int>();

        /// <summary>
        /// Lookups trim and lowercase the argument the same way, so "NAME " finds the key name.
        /// </summary>
        public bool HaveField(string columnname)
        {
            bool f = false;
            columnname = columnname.ToTrimLower();
            if (Transer.ContainsKey(columnname)) f = true;
            return f;
        }
        /// <summary>
        /// Returns -1 for a name not in the map, which GetData turns into null.
        /// </summary>
        public int GetColumnIndex(string columnname)
        {
            int f = -1;
            columnname = columnname.ToTrimLower();
            if (Transer.ContainsKey(columnname)) f = Transer[columnname];
            return f;
        }
        /// <summary>
        /// Returns the name of the DataTable column at that index, which may differ from the header
        /// text stored in the row.
        /// </summary>
        public string GetColumnName(int columnindex)
        {
            string f = HeaderExpected.Table.Columns[columnindex].ColumnName;
            return f;
        }

        /// <summary>
        /// Yields null both for an unknown name and for an index past the end of this row's table,
        /// so a narrower data table gives null rather than an exception.
        /// </summary>
        public object GetData(DataRow drow, string columnName)
        {
            object f = null;

            int ii = GetColumnIndex(columnName);
            if (ii < 0) return f;
            if (ii < drow.Table.Columns.Count) f = drow[ii];
            return f;
        }
        /// <summary>
        /// The typed getters pass the raw cell, possibly null, to conversion extensions; GetFloat's
        /// result is returned as a double.
        /// </summary>
        public string GetString(DataRow drow, string columnName)
        {
            return GetData(drow, columnName).ToTrim("");
        }
        public int GetInteger(DataRow drow, string columnName)
        {
            return GetData(drow, columnName).ToInteger();
        }
        public double GetDouble(DataRow drow, string columnName)
        {
            return GetData(drow, columnName).ToDouble();
        }
        public double GetFloat(DataRow drow, string columnName)
        {
            return GetData(drow, columnName).ToFloat();
        }
        /// <summary>
        /// Same bounds checks as the name form: a negative index, or one past the table width,
        /// gives null.
        /// </summary>
        public object GetData(DataRow drow, int colindex)
        {
            object f = null;

            if (colindex < 0) return f;
            if (colindex < drow.Table.Columns.Count) f = drow[colindex];
            return f;
        }
        public string GetString(DataRow drow, int colindex)
        {
            return GetData(drow, colindex).ToTrim("");
        }
        public int GetInteger(DataRow drow, int colindex)
        {
            return GetData(drow, colindex).ToInteger();
        }
        public double GetDouble(DataRow drow, int colindex)
        {
            return GetData(drow, colindex).ToDouble();
        }
        public double GetFloat(DataRow drow, int colindex)
        {
            return GetData(drow, colindex).ToFloat();
        }
    }
    /// <summary>
    /// Holds a whole delimited text file as a list of string arrays, one per data row, with an
    /// optional header, display names, descriptions and row labels. AnyChange tracks edits made
    /// since the last save.
    /// </summary>
    public class CSVData
    {
        public CSVData()
        {
        }
        /// <summary>
        /// Loads the file first, because MaxColumn comes from it. A given header is then copied
        /// into an array exactly MaxColumn long: with MaxColumn 5 and three names, the last two
        /// slots stay null, and names beyond the fifth are dropped.
        /// </summary>
        public CSVData(string _FileName, bool _HaveHeader, string _FileDescription = ""
            , string[] _Header = null
            , string[] _HeaderName = null
            , string[] _Description = null
            , string[] _RowDesc = null
            )
        {
            FileDescription = _FileDescription;
            LoadFromFile(_FileName, _HaveHeader);
            if (_Header != null)
            {
                Header = new string[MaxColumn];
                for (int i = 0; i < MaxColumn; i++) if (i < _Header.Length) Header[i] = _Header[i];
            }
            // The other arrays are taken only when non-empty, and then override what LoadFromFile
            // set.
            if (_HeaderName != null && _HeaderName.Length > 0) HeaderName = _HeaderName;
            if (_Description != null && _Description.Length > 0) Description = _Description;
            if (_RowDesc != null && _RowDesc.Length > 0) RowDesc = _RowDesc;
        }
        /// <summary>
        /// Replaces the header arrays. Missing display names copy the header text and missing
        /// descriptions become empty strings, both sized to the header. A null header leaves the
        /// other two exactly as passed, possibly null.
        /// </summary>
        public void SetHeader(string[] m_Header, string[] _HeaderName = null, string[] m_Description = null)
        {
            Header = m_Header;
            HeaderName = _HeaderName;
            Description = m_Description;
            if (Header != null)
            {
                if (HeaderName == null)
                {
                    HeaderName = new string[Header.Length];
                    for (int i = 0; i < Header.Length; i++) HeaderName[i] = Header[i];
                }
                if (Description == null)
                {
                    Description = new string[Header.Length];
                    for (int i = 0; i < Header.Length; i++) Description[i] = "";
                }
            }
        }

        public string FileName = "";
        public string FileDescription = "";

        public bool HaveHeader = true;
        public string[] Header = null;
        public string[] HeaderName = null;
        public string[] Description = null;


        public string[] RowDesc = null;



        public List<string[]> Datas = new List<string[]>();


        /// <summary>
        /// Only LoadFromFile sets MaxRow and MaxColumn, so rows added to Datas later are not
        /// counted until the next load.
        /// </summary>
        public int MaxRow = 0;
        public int MaxColumn = 0;
        public bool AnyChange = false;
        /// <summary>
        /// Clears all data, then reads the file line by line. Returns true only when at least one
        /// data row was kept, so a file with only a header returns false.
        /// </summary>
        public bool LoadFromFile(string _FileName, bool _HaveHeader)
        {
            bool result = false;
            MaxRow = 0;
            MaxColumn = 0;
            Datas.Clear();
            FileName = _FileName;
            HaveHeader = _HaveHeader;
            // When a header is wanted the first line is read without a length check, so the file
            // must have at least one line.
            string[] FileText = iasm.File.OpenTextLine(_FileName, null);
            int i = 0;
            if (HaveHeader)
            {
                string ss = FileText[i++];
                Header = iasm.Convert.SplitCsvLine(ss).ToArray();
                // Display names are allocated but left null; only the descriptions get empty
                // strings.
                HeaderName = new string[Header.Length];
                Description = new string[Header.Length];
                // MaxColumn counts the header width too, so a header wider than every row still
                // sets the width.
                MaxColumn = System.Math.Max(MaxColumn, Header.Length);
                for (int k = 0; k < Header.Length; k++)
                {
                    Header[k] = Header[k].RemoveLeft("\"").RemoveRight("\"");
                    Description[k] = "";
                }
            }
            for (int j = i; j < FileText.Length; j++)
            {
                string ss = FileText[j];
                var sLine = iasm.Convert.SplitCsvLine(ss).ToArray();
                // A line starting " *** " is split first but then skipped, and a line that splits
                // into no cells is dropped as well.
                if (ss.Left(5) == " *** ") //CSV 설명관련 Row값은Skip.
                    continue;
                if (sLine.Length == 0) continue;
                MaxColumn = System.Math.Max(MaxColumn, sLine.Length);
                // Quotes are stripped from both ends of each cell after splitting, so a value that
                // really begins or ends with a quote loses it. A doubled quote inside is read as one.
                for (int k = 0; k < sLine.Length; k++) sLine[k] = sLine[k].RemoveLeft("\"").RemoveRight("\"").Replace("\"\"", "\"");
                Datas.Add(sLine);
                result = true;
            }
            // Example: a header line plus four rows, one of them starting " *** ", gives three
            // rows and MaxRow 3.
            MaxRow = Datas.Count;
            return result;
        }

        /// <summary>
        /// Writes only Datas, never the header, so reloading the output with a header requested
        /// would take the first data row as the header. Cells are joined with colSP and each row
        /// ends with recordSP.
        /// </summary>
        public bool SaveToTextFile(string tFileName, string colSP = "\t", string recordSP = "\r\n")
        {
            bool result = false;
            StringWriter sw = new StringWriter();
            for (int i = 0; i < Datas.Count; i++)
            {
                var ss = Datas[i];
                for (int j = 0; j < ss.Length; j++)
                {
                    sw.Write(ss[j]);
                    if (j < ss.Length - 1) sw.Write(colSP);
                }
                sw.Write(recordSP);
            }
            // An empty target name falls back to the file last loaded.
            if (tFileName == "") tFileName = FileName;
            // Any write error is swallowed; the method then returns false and AnyChange keeps its
            // value.
            try
            {
                iasm.File.SaveText(tFileName, sw.ToTrim(""));
                AnyChange = false;
                result = true;
            }
            catch
            {
            }
            return result;
        }
        /// <summary>
        /// Also writes only the data rows, each ending with WriteLine's line break, with the same
        /// fallback name and error handling as SaveToTextFile.
        /// </summary>
        public bool SaveToCSVFile(string tFileName)
        {
            bool result = false;
            StringWriter sw = new StringWriter();
            for (int i = 0; i < Datas.Count; i++)
            {
                var ss = Datas[i];
                for (int j = 0; j < ss.Length; j++)
                {
                    // Every cell is wrapped in quotes, with quotes inside it doubled.
                    sw.Write("\"" + (ss[j] ?? "").Replace("\"", "\"\"") + "\"");
                    if (j < ss.Length - 1) sw.Write(",");
                }
                sw.WriteLine();
            }
            if (tFileName == "") tFileName = FileName;
            try
            {
                iasm.File.SaveText(tFileName, sw.ToTrim(""));
                AnyChange = false;
                result = true;
            }
            catch
            {
            }
            return result;
        }
        /// <summary>
        /// Zero-based access; an out-of-range row or column returns "" instead of throwing.
        /// </summary>
        public string GetData(int Row, int Column)
        {
            string ss = "";
            try
            {
                ss = Datas[Row][Column];
            }
            catch
            {
            }
            return ss;
        }
        /// <summary>
        /// Returns true only when the value actually changes, and only then sets AnyChange; an
        /// out-of-range position returns false.
        /// </summary>
        public bool SetData(int Row, int Column, string newValue)
        {
            bool f = false;
            try
            {
                if (Datas[Row][Column] != newValue)
                {
                    AnyChange = true;
                    Datas[Row][Column] = newValue;
                    f = true;
                }
            }
            catch
            {
            }
            return f;
        }


        /// <summary>
        /// One-based access: RowNo 1 and ColumnNo 1 read Datas[0][0], while 0 or a position past
        /// the end gives "".
        /// </summary>
        public string GetDataNo(int RowNo, int ColumnNo)
        {
            string ss = "";
            try
            {
                ss = Datas[RowNo - 1][ColumnNo - 1];
            }
            catch
            {
            }
            return ss;
        }
        /// <summary>
        /// One-based counterpart of SetData, with the same change and range rules.
        /// </summary>
        public bool SetDataNo(int Row, int Column, string newValue)
        {
            bool f = false;
            try
            {
                if (Datas[Row - 1][Column - 1] != newValue)
                {
                    AnyChange = true;
                    Datas[Row - 1][Column - 1] = newValue;
                    f = true;
                }
            }
            catch
            {
            }
            return f;
        }
        /// <summary>
        /// Finds the first header whose trimmed, lowercased text equals the name and reads that
        /// column from the zero-based row; an unknown name gives "". The header search sits outside
        /// the try, so Header must be set.
        /// </summary>
        public string GetData(int Row, string ColumnName)
        {
            int f = -1;
            ColumnName = ColumnName.ToTrimLower();
            for (int i = 0; i < Header.Length; i++)
            {
                if (Header[i].ToTrimLower() == ColumnName)
                {
                    f = i;
                    break;
                }
            }
            string ss = "";
            if (f < 0) return ss;
            try
            {
                ss = Datas[Row][f];
            }
            catch
            {
            }
            return ss;
        }
        /// <summary>
        /// Reports MaxRow as fixed at load time.
        /// </summary>
        public int DataCount { get { return MaxRow; } }
        public int ColumnCount
        {
            get
            {
                // With a header the header width counts, even if some rows are wider; otherwise
                // the widest loaded row does.
                if (HaveHeader) return Header.Length;
                else
                    return MaxColumn;
            }
        }
        /// <summary>
        /// Builds HTML: a style block, a heading, the text under it, then a table whose optional
        /// first column labels each row. With RowDesc null the label is the index; with RowDesc set
        /// and ShowIndex false it is the description alone; with both it reads like "[3] label".
        /// Rows past the end of RowDesc get a blank label.
        /// </summary>
        public string DebugText(string Head = "", string HeadUnderText = "", string tbWidth = "100%", bool firstColumnGray = true, bool ShowIndex = true)
        {
            StringWriter sw = new StringWriter();
            sw.WriteLine("<style>");
            sw.WriteLine("BODY");
            sw.WriteLine(" {");
            sw.WriteLine("\t line-height:150%;font-family:NanumGothic,나눔고딕,NanumGothicWeb,'맑은 고딕','Malgun Gothic',Dotum;");
            sw.WriteLine(" }");
            sw.WriteLine("</style>");
            sw.WriteLine("");
            sw.WriteLine("<h3>" + Head + "</h3>");
            sw.WriteLine(HeadUnderText);
            sw.WriteLine("<table border=\"0\" cellspacing=\"1\" cellpadding=\"4\" " + (tbWidth != "" ? " width=\"100%\" " : "") + " bgcolor=\"#cccccc\" bordercolor=\"#cccccc\">");          //grey line
            if (ShowIndex || RowDesc != null)
            {
                sw.WriteLine("    <tr height=\"35\">");
                if (RowDesc != null)
                {
                    sw.WriteLine("        <th bgcolor=\"whitesmoke\" style=\"color: gray; font-size: 10px;\" width=180> index </th>");
                }
                else
                {
                    sw.WriteLine("        <th bgcolor=\"whitesmoke\" style=\"color: gray; font-size: 10px;\" width=80> index </th>");
                }
                // Numbers the columns 0 to MaxColumn − 1, so the index row follows the widest row
                // rather than the header.
                for (int i = 0; i < MaxColumn; i++)
                    sw.WriteLine("        <th bgcolor=\"whitesmoke\" style=\"color: gray; font-size: 10px;\">" + i.ToString() + "</th>");
                sw.WriteLine("    </tr>");
            }
            if (HaveHeader)
            {
                sw.WriteLine("    <tr height=\"35\">");
                if (ShowIndex || RowDesc != null) sw.WriteLine("        <th bgcolor=\"whitesmoke\" style=\"color: gray; font-size: 10px;\">Column</th>");
                for (int i = 0; i < Header.Length; i++)
                    sw.WriteLine("        <th bgcolor=\"#f8fcfc\" style=\"color: rgb(88, 89, 91); font-size: 13px;\">" + Header[i] + "</th>");
                sw.WriteLine("    </tr>");
            }
            if (HeaderName != null && HeaderName.Length > 0)
            {
                sw.WriteLine("    <tr height=\"35\">");
                if (ShowIndex || RowDesc != null) sw.WriteLine("        <th bgcolor=\"whitesmoke\" style=\"color: gray; font-size: 10px;\">이름</th>");
                for (int i = 0; i < HeaderName.Length; i++)
                    sw.WriteLine("        <th bgcolor=\"#f8fcfc\" style=\"color: rgb(88, 89, 91); font-size: 13px;\">" + HeaderName[i] + "</th>");
                sw.WriteLine("    </tr>");
            }
            if (Description != null && Description.Length > 0)
            {
                sw.WriteLine("    <tr height=\"35\">");
                if (ShowIndex || RowDesc != null) sw.WriteLine("        <th bgcolor=\"whitesmoke\" style=\"color: gray; font-size: 9px;\">설명</th>");
                for (int i = 0; i < Description.Length; i++)
                    sw.WriteLine("        <th bgcolor=\"#f8fcfc\" style=\"color: rgb(88, 89, 91); font-size: 13px;\">" + Description[i] + "</th>");
                sw.WriteLine("    </tr>");
            }
            for (int r = 0; r < Datas.Count; r++)
            {
                string[] row = Datas[r];
                sw.WriteLine("    <tr height=\"32\">");
                if (ShowIndex || RowDesc != null)
                {
                    if (RowDesc == null)
                    {
                        sw.WriteLine("        <th bgcolor=\"whitesmoke\" style=\"color: gray; font-size: 11px;\">" + r.FormatNumber() + "</th>");
                    }
                    else if (ShowIndex == false)
                    {
                        string ss = "&nbsp;";
                        if (r < RowDesc.Length) ss = RowDesc[r];
                        sw.WriteLine("        <th bgcolor=\"whitesmoke\" style=\"color: gray; font-size: 10px;\">" + ss + "</th>");
                    }
                    else
                    {
                        string ss = "&nbsp;";
                        if (r < RowDesc.Length) ss = RowDesc[r];
                        sw.WriteLine("        <th bgcolor=\"whitesmoke\" style=\"color: gray; font-size: 13px;\">[" + r.FormatNumber() + "] " + ss + "</th>");
                    }
                }
                for (int c = 0; c < row.Length; c++)
                {
                    // Only the first data column is shaded, and only when firstColumnGray is true.
                    string color = "#f5f5f5";
                    if (c > 0 || firstColumnGray == false) color = "white";
                    sw.WriteLine("        <td bgcolor=\"" + color + "\" align=\"center\" style=\"color: rgb(88, 89, 91); font-size: 12px;\">" + row[c] + "</td>");
                }
                sw.WriteLine("    </tr>");
            }
            sw.WriteLine("</table>");
            sw.WriteLine("");
            return sw.ToTrim("");
        }
        /// <summary>
        /// Builds the HTML with DebugText, hands it to iasm.Process.RunInternetExplorerHtml and
        /// returns that same HTML text.
        /// </summary>
        public string DebugIE(string Head = "")
        {
            string tempFileHtml = DebugText(Head);
            iasm.Process.RunInternetExplorerHtml(tempFileHtml);
            return tempFileHtml;
        }
        /// <summary>
        /// Makes one string column per position, up to the larger of ColumnCount and MaxColumn.
        /// Names come from Header where present and non-empty, otherwise "col" plus a one-based
        /// number, so Header {"id", "", "x"} gives id, col2, x. Duplicate header names make
        /// Columns.Add throw.
        /// </summary>
        public DataTable ToDataTable()
        {
            DataTable dt = new DataTable();
            for (int j = 0; j < System.Math.Max(ColumnCount, MaxColumn); j++)
            {
                string colName = "col" + (j + 1).ToString();
                if (Header != null && j < Header.Length && Header[j] != "") colName = Header[j];
                DataColumn dc = dt.Columns.Add(colName, typeof(String));
                if (HeaderName != null && j < HeaderName.Length && HeaderName[j] != "") dc.Caption = HeaderName[j];
            }
            for (int i = 0; i < Datas.Count; i++)
            {
                object[] newrow = Datas[i];
                // Each row array is passed as item values; the table is as wide as the widest row.
                dt.Rows.Add(newrow);
            }
            return dt;
        }
    }
    /// <summary>
    /// Computes every result once, in the constructor, from the time elapsed since StartTime;
    /// changing the fields afterwards does not recompute anything.
    /// </summary>
    public class ProgressCalculator
    {
        public DateTime StartTime;
        public long TransferSize;
        public long FileSize;

        public string Message;

        public double Percent = -1;
        public string SpanTime;
        public string RemainTime;
        public string TotalTime;
        public long BPS;
        /// <summary>
        /// The constructor neither sets nor reads bpsUnit.
        /// </summary>
        public string bpsUnit = "BPS";

        public ProgressCalculator(DateTime _StartTime, long _FileSize, long _TransferSize, string _Message = "")
        {
            StartTime = _StartTime;
            FileSize = _FileSize;
            TransferSize = _TransferSize;
            Message = _Message;
            TimeSpan sp = DateTime.Now.Subtract(StartTime);
            // Example: FileSize 1000, TransferSize 250 and 10 s elapsed give Percent 25, BPS 25, a
            // total of 40 s and 30 s remaining.
            Percent = TransferSize / (double)FileSize * 100;
            SpanTime = sp.ToPeriodString(false, true);
            // With zero elapsed time, BPS stays 0 and the time strings stay null. With nothing
            // transferred yet, TotalTime and RemainTime stay null.
            if (sp.TotalSeconds > 0)
            {
                BPS = (long)(TransferSize / sp.TotalSeconds);
                if (TransferSize > 0)
                {
                    // The total time is projected linearly from the rate so far and truncated to
                    // whole seconds.
                    int nTotalTime = (int)(FileSize * sp.TotalSeconds / TransferSize);
                    TotalTime = nTotalTime.ToPeriodString();
                    int nRemainTime = (int)(nTotalTime - sp.TotalSeconds);
                    // Clamped so that a transfer running past its projection shows zero remaining
                    // time rather than a negative value.
                    if (nRemainTime < 0) nRemainTime = 0;
                    RemainTime = nRemainTime.ToPeriodString();
                }
            }
        }
    }

    /// <summary>
    /// Result of a screen grab: Bitmap stays null and isSuccess false unless set, with ErrorMessage
    /// holding the failure text.
    /// </summary>
    public class ScreenCaptureResult
    {
        public Bitmap Bitmap = null;
        public bool isSuccess = false;
        public string ErrorMessage = "";
    }
    /// <summary>
    /// Describes one selectable item: its identifier, enabled and selected flags, group header,
    /// tooltip, attached source object, and linked WinForms panel and control. HeightLevel starts
    /// at 0.8.
    /// </summary>
    public class ColtrolSelectorData
    {
        public string ID;
        public bool isEnabled;
        public string GroupHeader;
        public string ToolTipText;
        public object SourceData;
        public bool isSelected;
        public System.Windows.Forms.Panel LinkedControl;
        public System.Windows.Forms.Control Control;
        public float HeightLevel = 0.8f;
    }
}
