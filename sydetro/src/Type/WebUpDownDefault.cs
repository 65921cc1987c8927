/*
 * Types for web and FTP file transfer: a download outcome record, a progress callback, an
 * upload-list state enum and transfer error codes.
 */
using System;

namespace sydetro.Type {
    public struct DownloadResult {
        public string WebPath;
        public string FileName;
        public string RemoteFileName;
        public long FileSize;
        public string ServerFullPath;
        public string ServerFullFile;
        public string LocalFullPath;
        public string LocalFullFile;
        public string Error;
        public bool isSuccess;
        public bool isDownloaded;
    }

    /// <summary>
    /// Progress callbacks receive overall and per-file sizes, percents, timings and BPS. Data is
    /// optional and defaults to null, so callers may leave it out.
    /// </summary>
    public delegate void FileProgress(WebUpDownType isUpload, WebProtocol isFtp, string[] file, string curFilename, string[] webfile, string curwebFilename,
        long TotalFileSize, long TotalTransferSize, int TotalProgress, DateTime TransStartTime, TimeSpan TotalTime, TimeSpan SpanTime, TimeSpan RemainTime,
        int CurrentFileNo, long CurrentFileSize, long CurrentTransferSize, int CurrentProgress, DateTime CurrentTransStartTime, TimeSpan CurrentTotalTime, TimeSpan CurrentSpanTime, TimeSpan CurrentRemainTime,
        long BPS, object Data = null);

    public enum FileUploadMode {
        UploadFile = 1,
        Delete = 2,
        Load = 3,
        /// <summary>
        /// The values are declared out of order: DownloadNeed is 6, while Downloaded is 4 and
        /// FileAdded is 5.
        /// </summary>
        DownloadNeed = 6,
        Downloaded = 4,
        FileAdded = 5,
        Download = 7
    }

    /// <summary>
    /// Error codes run 0 to 14 without gaps, and NoError is 0, which is also the default.
    /// </summary>
    public enum HF_Error {
        NoError = 0,
        UrlNotCorrect = 1,
        ErrorRequestStream = 2,
        ErrorStreamWrite = 3,
        FileNotExist = 4,
        ErrorResponse = 5,
        WebRequesting_Error = 6,
        File_Stream_Open_Error = 7,
        Stream_Reader_Error = 8,
        Stream_Reading_Error = 9,
        User_Canceld = 10,
        ResponseCallBack_Error = 11,
        RequestStreamCallBack_Error = 12,
        FTP_Login_Error = 13,
        FTP_Download_Error = 14
    }
}
