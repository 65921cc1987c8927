/*
 * Declares plain result and path records returned by mail sending, serial opening, textbox
 * validation, HTML upload transformation, unzipping and file upload, plus an enum naming what an
 * upload is for. They are mutable structs with public fields and no constructors, so a default
 * instance has false flags, zero counts, and null strings and collections.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace sydetro.Type
{
    [Serializable]
    public struct SendMailResult
    {
        public bool isSuccess;
        public string ErrorMessage;
        public NameMailAddress Sender;
        public NameMailAddress Receiver;
    }

    public struct SerailOpenResult
    {
        public bool isSuccess;
        public string ErrorMessage;
    }

    public struct TextBoxExValidateResult
    {
        public bool isValid;
        public string ValidErr;
    }

    public struct TransUploadHtmlResult
    {
        public string ResultHtml;
        /// <summary>
        /// This list is null in default(TransUploadHtmlResult) and must be created before items are
        /// added.
        /// </summary>
        public List<TransedItem> hFiles;
    }

    public struct UnZipResult
    {
        public bool unZipSuccess;
        public string ErrorMessage;
        public int unZipFileCnt;
        public int ErrorFileCnt;
        /// <summary>
        /// An untyped ArrayList, so each item comes back as object and needs a cast. It stays null
        /// until assigned.
        /// </summary>
        public ArrayList unZipedFiles;
    }

    public struct UploadResult
    {
        public string IPAddress;
        public string Domain;
        public string WebPath;
        public string FileName;
        public string RemoteFileName;
        /// <summary>
        /// Stored as a long so that sizes above int.MaxValue (2,147,483,647 bytes) fit without
        /// overflow.
        /// </summary>
        public long FileSize;
        public string ServerFullPath;
        public string ServerFullFile;
        public string LocalFullPath;
        public string LocalFullFile;
        public string Error;
        public bool isSuccess;
        public string RndKey;
        public string AttachVer;
    }

    /// <summary>
    /// This struct has the same path fields as UploadResult but no result fields. It adds four
    /// classification strings and carries no success flag.
    /// </summary>
    public struct UploaderPath
    {
        public string FileName;
        public string WebPath;
        public string ServerFullPath;
        public string ServerFullFile;
        public string LocalFullPath;
        public string LocalFullFile;
        public string FtpGubun;
        public string GroupGubun;
        public string TableGubun;
        public string RecordGubun;
    }

    public enum UploadFileUse
    {
        TableAttach = 0,
        HtmlComponent = 1,
        DataViewerView = 2,
        None = 3
    }
}
