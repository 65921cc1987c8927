/*
 * Shows a record's attached files as an icon list and turns each file action into a request raised
 * through NeedFileWork, so the host performs the actual load, upload, download and delete work.
 * Server files arrive as data rows through AddFile(DataRow), usually from inside the host's
 * handler for the Load request that LoadData raises. Local files arrive from the open dialog, a
 * drop, the signature dialog or AddFileToList, and stay local until UploadFiles asks the host to
 * send them. Each list item's Tag holds its FileUploadData, and a non-null LoadRow marks a file
 * that is already on the server. Mode decides which menu entries and empty-list hints show, Gubun
 * defines numbered file roles that new files are fitted into, and SetTable or LoadData store a
 * table and record number that OnNeedFileWork copies into every request.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using System.IO;


using sydetro.Type;
using sydetro.Events;

namespace sydetro.Win.Tool.UI
{
    public partial class Uploader : UserControl
    {
        /// <summary>
        /// Single channel for all file work: the args' FileUploadMode tells the host whether a file
        /// was added, must be downloaded, was downloaded, must be deleted, must be uploaded, or
        /// whether the whole list must be loaded.
        /// </summary>
        public event NeedFileWorkEventHandler NeedFileWork;
        /// <summary>
        /// With no handler attached nothing is raised, so callers that check ee.isSucces or look
        /// for a file on disk afterwards simply see failure.
        /// </summary>
        public void OnNeedFileWork(object sender, NeedFileWorkEventArgs e)
        {
            if (NeedFileWork != null)
            {
                if (TM_Recordno > 0 || TM_TableName != "") //기존 주문서 데이터를 불러오는경우 지역편집 필드인경우 무용지물이 되므로 강제셋팅
                {
                    // Example: after SetTable(15, "OrderArea") every request carries RecordNo 15
                    // and ForcedTable "OrderArea"; SetTable(0, "") makes the condition false, and
                    // requests then keep the values they were built with.
                    e.RecordNo = TM_Recordno;
                    e.ForcedTable = TM_TableName;
                }
                NeedFileWork(sender, e);
            }
        }

        /// <summary>
        /// Lets the host show a picture inside its own viewer. An empty path asks it to clear the
        /// viewer, and a handler that sets isExecuted tells the double-click path not to open the
        /// file with the shell.
        /// </summary>
        public event NeedImageViewerEventHandler NeedImageViewer;
        public void OnNeedImageViewer(object sender, NeedImageViewerEventArgs e)
        {
            if (NeedImageViewer != null) NeedImageViewer(sender, e);
        }

        /// <summary>
        /// Announces a file that has just been listed. The site key is read from the data row for
        /// server files and left empty for local ones.
        /// </summary>
        public void OnFileLoaded(FileUploadData Data, bool isServer, UploadFileUse fileUse)
        {
            NeedFileWorkEventArgs ee = new NeedFileWorkEventArgs(this, FileUploadMode.FileAdded, Data, isServer,
                Data.LoadRow != null ? Data.LoadRow["SiteKey"].ToTrim() : "");
            
            ee.FileUse = fileUse;

            OnNeedFileWork(this, ee); 
        }


        #region "외부로부터 동적 속성 설정"

        /// <summary>
        /// Starts as None, which keeps the add and delete entries disabled in the context menu and
        /// hides both empty-list hints until a host sets an editing or View mode.
        /// </summary>
        sydetro.Type.DBWriteMode _Mode = sydetro.Type.DBWriteMode.None;
        string _SiteKey = "";
        string _CachePath = "";
        string _TargetTable = "";
        int _TargetRecordNo = 0;
        string _ModeNo = "";

        /// <summary>
        /// Only ever true here, so listed items show the file name unless a role title replaces it.
        /// </summary>
        bool ShowFileName = true;

        string _Gubun = "";

        /// <summary>
        /// Role table built from Gubun. The entry at index i belongs to File_SEQ i + 1, and an
        /// entry may hold a title and a filter joined by Var.spFieldM. It stays null until Gubun is
        /// assigned a new value.
        /// </summary>
        string[] SpGubun = null;

        sydetro.Type.UploadFileUse _FileUse = sydetro.Type.UploadFileUse.TableAttach;
        sydetro.Type.UseSignMode _SignMode = sydetro.Type.UseSignMode.NoSign;

        /// <summary>
        /// Keeps SelectedIndexChanged from sending repeated empty-path viewer requests while the
        /// selection moves among items that are not pictures.
        /// </summary>
        bool isSelectBlocked = false;

        /// <summary>
        /// Table and record number for the override in OnNeedFileWork. They are public and also set
        /// by SetTable and LoadData.
        /// </summary>
        public string TM_TableName = "";
        public int TM_Recordno = 0;

        [Category("VELRANIA")]
        [Browsable(true)]
        [Description("사인 모드 입니다.")]
        public sydetro.Type.UseSignMode SignMode
        {
            get { return _SignMode; }
            // The visibility switch runs on every assignment, even an unchanged one. Mode also
            // writes ToolAdd.Visible, so whichever of the two properties is assigned last decides
            // whether the plain add entry shows.
            set
            {
                if (_SignMode != value) _SignMode = value;
                //sign 원도우의 타입과 맞추기 위한 함수

                if (_SignMode == sydetro.Type.UseSignMode.NoSign)
                {
                    ToolAdd.Visible = true;
                    ToolSignAdd.Visible = false;
                }
                else if (_SignMode == sydetro.Type.UseSignMode.OnlySign)
                {
                    ToolAdd.Visible = false;
                    ToolSignAdd.Visible = true;
                }
                else
                {
                    ToolAdd.Visible = true;
                    ToolSignAdd.Visible = true;
                }
            }
        }

        [Category("VELRANIA")]
        [Browsable(true)]
        [Description("파일 사용처 입니다.")]
        public sydetro.Type.UploadFileUse FileUse
        {
            get { return _FileUse; }
            set
            {
                if (_FileUse != value)
                {
                    _FileUse = value;
                }
            }
        }

        [Category("VELRANIA")]
        [Browsable(true)]
        [Description("Gubun 입니다.")]
        public string Gubun
        {
            get
            {
                return _Gubun;
            }
            set
            {
                // The value is trimmed of separators at both ends before the compare, so a string
                // that differs only in leading or trailing separators counts as unchanged and
                // leaves SpGubun as it is.
                value = value.RemoveLeft(Var.spField).RemoveRight(Var.spField);
                if (_Gubun != value)
                {
                    _Gubun = value;
                    _Gubun = _Gubun.RemoveRight(Var.spField);

                    // Example: with "Contract", "Photo" and "Receipt" joined by Var.spField,
                    // SpGubun becomes three entries, and a file with File_SEQ 2 takes the role
                    // "Photo".
                    SpGubun = _Gubun.Split(Var.spField);
                }
            }
        }

        [Category("VELRANIA")]
        [Browsable(true)]
        [Description("CachePath 입니다.")]
        public string CachePath
        {
            get { return _CachePath; }
            set
            {
                // Passed through AddRight with a backslash so DownloadFile and AddFile(DataRow)
                // can append a folder path directly. An empty string is stored as given, because
                // it compares equal to the initial value.
                if (_CachePath != value) _CachePath = value.AddRight(@"\");
            }
        }


        [Category("VELRANIA")]
        [Browsable(true)]
        [Description("SiteKey 입니다.")]
        public string SiteKey
        {
            get { return _SiteKey; }
            set
            {
                if (_SiteKey != value) _SiteKey = value;
            }
        }

        [Category("VELRANIA")]
        [Browsable(true)]
        [Description("대상 테이블 입니다.")]
        public string TargetTable
        {
            get { return _TargetTable; }
            set
            {
                if (_TargetTable != value) _TargetTable = value;
            }
        }

        [Category("VELRANIA")]
        [Browsable(true)]
        [Description("대상 레코드 키입니다.")]
        public int TargetRecordNo
        {
            get { return _TargetRecordNo; }
            set
            {
                if (_TargetRecordNo != value) _TargetRecordNo = value;
            }
        }

        [Category("VELRANIA")]
        [Browsable(true)]
        [Description("추가적인 구분 키입니다. (한개의 레코드의 여러필드에 대한 첨부파일)")]
        public string ModeNo
        {
            get { return _ModeNo; }
            set
            {
                if (_ModeNo != value) _ModeNo = value;
            }
        }

        [Category("VELRANIA")]
        [Browsable(true)]
        [Description("DB Write 입력 모드입니다.")]
        public DBWriteMode Mode
        {
            get { return _Mode; }
            set
            {
                // Both branches choose the Tile view; only the menu entries differ. ToolSignAdd is
                // left alone, and a change of mode immediately updates the empty-list hint.
                if (_Mode != value)
                {
                    _Mode = value;
                    if (_Mode == sydetro.Type.DBWriteMode.View)
                    {
                        ListAttach.View = View.Tile;
                        ToolLine.Visible = false;
                        ToolDelete.Visible = false;
                        ToolAdd.Visible = false;
                    }
                    else
                    {
                        ListAttach.View = View.Tile;
                        ToolLine.Visible = true;
                        ToolDelete.Visible = true;
                        ToolAdd.Visible = true;
                    }
                    CheckingNoFile();
                }
            }
        }


        [Category("VELRANIA")]
        [Browsable(true)]
        [Description("파일의 개수입니다.")]
        public int CountAttached
        {
            // Counts listed items only. Files sent straight to the host as HtmlComponent are never
            // listed, so they are not counted.
            get { return ListAttach.Items.Count; }
        }

        #endregion


        public Uploader()
        {
            InitializeComponent();

            // Double buffering with user painting keeps the 1-pixel border drawn in Uploader_Paint
            // from flickering while the control resizes.
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

            lblNoFile.Dock = DockStyle.Fill;
            // The four 1-pixel edge labels take the control's back color here and in
            // Uploader_BackColorChanged, so they blend with the frame instead of showing the
            // designer's silver.
            Line1.BackColor = Line2.BackColor = Line3.BackColor = Line4.BackColor = BackColor;
        }

        private void Uploader_Load(object sender, EventArgs e)
        {
            ListAttach.BorderStyle = BorderStyle.None;
            // Uploader_Resize derives the list's size from this 1-pixel offset, leaving a 1-pixel
            // frame on every side.
            ListAttach.Location = new System.Drawing.Point(1, 1);

            picNoFile.BackColor = ListAttach.BackColor;
            CheckingNoFile();
            // Lays out the list, the label, the picture and the edge lines once before the first
            // resize event arrives.
            Uploader_Resize(null, null);

            // Under an elevated process, normal drag and drop from a non-elevated shell is blocked
            // by Windows, so drops are taken through the elevated manager instead and the
            // control's own AllowDrop is turned off. The handler is taken off first so a second
            // load does not add it twice, and Dispose takes it off again.
            if (iasm.ComputerInfo.IsAdministrator())
            {
                this.AllowDrop = false;
                sydetro.Base.Extension.ElevatedDragDropManager.Instance.EnableDragDrop(this.Handle);
                sydetro.Base.Extension.ElevatedDragDropManager.Instance.ElevatedDragDrop -= Uploader_ElevatedDragDrop;
                sydetro.Base.Extension.ElevatedDragDropManager.Instance.ElevatedDragDrop += Uploader_ElevatedDragDrop;
            }
            else
            {
                this.AllowDrop = true;
            }

            // 사인 파일은 자동으로 불러와준다.
            if (SignMode == UseSignMode.OnlySign)
            {
                // In OnlySign mode the signature dialog opens as soon as the control loads,
                // because no plain add entry is offered in that mode.
                ToolSignAdd_Click(null, null);
            }
        }

        private void Uploader_ElevatedDragDrop(object sender, sydetro.Base.Extension.ElevatedDragDropArgs ea)
        {
            // Drops received through the elevated manager go through the same path as
            // dialog-picked files, as table attachments.
            if (ea.Files.Count > 0) AddFileToList(ea.Files.ToArray(), false);
        }

        private void Uploader_Resize(object sender, EventArgs e)
        {
            Rectangle rect = this.ClientRectangle;
            // Example: a 300 by 120 client area with the list at (1, 1) gives a 298 by 118 list.
            ListAttach.Width = rect.Width - (ListAttach.Left * 2);
            ListAttach.Height = rect.Height - (ListAttach.Top * 2);

            lblNoFile.Left = (rect.Width - lblNoFile.Width) / 2;
            lblNoFile.Top = (rect.Height - lblNoFile.Height) / 2;
            
            // The placeholder picture is shown at its natural size and centered when it fits. Once
            // either side of the client area is no larger than the image, it switches to Zoom and
            // only the side that does not fit shrinks. Example with a 64 by 64 image: a 300 by 120
            // area gives a 64 by 64 box at (118, 28); a 40 by 120 area gives a 40 by 64 box at (0,
            // 28).
            if (rect.Width <= picNoFile.Image.Width || rect.Height <= picNoFile.Image.Height)
            {

                picNoFile.SizeMode = PictureBoxSizeMode.Zoom;

                if (rect.Width <= picNoFile.Image.Width)
                {
                    picNoFile.Width = rect.Width;
                }
                else
                {
                    if (picNoFile.Width != picNoFile.Image.Width) picNoFile.Width = picNoFile.Image.Width;
                }

                if (rect.Height <= picNoFile.Image.Height)
                {
                    picNoFile.Height = rect.Height;
                }
                else
                {
                    if (picNoFile.Height != picNoFile.Image.Height) picNoFile.Height = picNoFile.Image.Height;
                }

                picNoFile.Left = (rect.Width - picNoFile.Width) / 2;
                picNoFile.Top = (rect.Height - picNoFile.Height) / 2;
            }
            else
            {
                picNoFile.SizeMode = PictureBoxSizeMode.Normal;
                if (picNoFile.Width != picNoFile.Image.Width) picNoFile.Width = picNoFile.Image.Width;
                if (picNoFile.Height != picNoFile.Image.Height) picNoFile.Height = picNoFile.Image.Height;
                picNoFile.Left = (rect.Width - picNoFile.Image.Width) / 2;
                picNoFile.Top = (rect.Height - picNoFile.Image.Height) / 2;

            }

            // Line thickness in pixels. Line1 and Line2 cover the top and bottom rows, Line3 and
            // Line4 the left and right columns.
            int Tiket = 1;
            Line1.Location = new System.Drawing.Point(0, 0);
            Line1.Size = new System.Drawing.Size(rect.Width, Tiket);

            Line2.Location = new System.Drawing.Point(0, rect.Height - Tiket);
            Line2.Size = new System.Drawing.Size(rect.Width, Tiket);

            Line3.Location = new System.Drawing.Point(0, 0);
            Line3.Size = new System.Drawing.Size(Tiket, rect.Height);

            Line4.Location = new System.Drawing.Point(rect.Width - Tiket, 0);
            Line4.Size = new System.Drawing.Size(Tiket, rect.Height);
        }

        /// <summary>
        /// Rebuilds the menu's enabled states each time it opens, from the selection and from Mode.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            if (ListAttach.SelectedItems == null || ListAttach.SelectedItems.Count<=0)
            {
                if (Mode != DBWriteMode.View) ToolAdd.Enabled = true;
                ToolDelete.Enabled = false;
                ToolRun.Enabled = false;
                ToolDown.Enabled = false;
            }
            else
            {
                if (Mode != DBWriteMode.View)ToolAdd.Enabled = true;
                ToolDelete.Enabled = true;

                FileUploadData tt = new FileUploadData();
                
                // A tag that cannot be cast leaves the fresh instance in place, so the menu still
                // opens.
                try{
                    tt = (FileUploadData)ListAttach.SelectedItems[0].Tag;
                }catch
                {

                }
                // Saving a copy only applies to server files. Local files are already on disk and
                // can only be run.
                if (tt.LoadRow != null)
                {
                    ToolDown.Enabled = true;
                }
                else
                {
                    ToolDown.Enabled = false;
                }
                ToolRun.Enabled = true;

            }

            // Applied last so that it overrides the selection-based states above: in View or None
            // mode nothing can be added or deleted.
            if (Mode == DBWriteMode.View || Mode == DBWriteMode.None)
            {
                ToolDelete.Enabled = false;
                ToolAdd.Enabled = false;
            }
        }

        /// <summary>
        /// Opens the selected file. Server files are first fetched into the cache, then pictures go
        /// to the host viewer and other files to the shell.
        /// </summary>
        private void ListAttach_DoubleClick(object sender, EventArgs e)
        {
            if (ListAttach.SelectedItems == null || ListAttach.SelectedItems.Count <= 0) return;

            ListViewItem item = ListAttach.SelectedItems[0];

            FileUploadData tt = (FileUploadData)item.Tag;
            // Read before the download on purpose. For a server row AddFile(DataRow) set LocalFile
            // to the same cache path that DownloadFile writes to, so the existence check below
            // sees the freshly fetched file.
            string LocalFile = tt.LocalFile;
            DownloadFile(tt, true);

            if (LocalFile != "" && iasm.File.FileExist(LocalFile, true))
            {
                string extension = iasm.File.GetFileExtension(LocalFile, true);
                bool IsPictureFile = iasm.Picture.isPictureFile(extension);
                if (IsPictureFile)
                {
                    sydetro.Events.NeedImageViewerEventArgs ee = new NeedImageViewerEventArgs(LocalFile);
                    OnNeedImageViewer(this, ee);
                    // If no viewer handler claims the picture, it falls back to the shell like any
                    // other file.
                    if (!ee.isExecuted) iasm.Process.RunProcess(LocalFile);
                }
                else
                {
                    iasm.Process.RunProcess(LocalFile);
                }
            }
        }

        /// <summary>
        /// Keeps the host viewer in step with the selection. A picture is fetched if needed and
        /// shown. Anything else, including an empty selection, sends one empty-path request until a
        /// picture is shown again.
        /// </summary>
        private void ListAttach_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ListAttach.SelectedItems == null || ListAttach.SelectedItems.Count <= 0) { }
            else
            {
                ListViewItem item = ListAttach.SelectedItems[0];

                FileUploadData tt = (FileUploadData)item.Tag;
                string LocalFile = tt.LocalFile;

                string extension = iasm.File.GetFileExtension(LocalFile, true);
                bool IsPictureFile = iasm.Picture.isPictureFile(extension);
                // Only pictures trigger a download here, so moving the selection over documents
                // never fetches them.
                if (LocalFile != "" & IsPictureFile)
                {
                    DownloadFile(tt, true);
                    if (iasm.File.FileExist(LocalFile, true))
                    {
                        isSelectBlocked = false;
                        sydetro.Events.NeedImageViewerEventArgs ee = new NeedImageViewerEventArgs(LocalFile);
                        OnNeedImageViewer(this, ee);
                        return;
                    }
                }
            }
            if (!isSelectBlocked)
            {
                isSelectBlocked = true;
                sydetro.Events.NeedImageViewerEventArgs ee = new NeedImageViewerEventArgs("");
                OnNeedImageViewer(this, ee);
            }
        }

        private void ListAttach_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Returns true when the file exists locally afterwards. For a server file the cache copy
        /// is reused when its size matches FileSize; otherwise the host is asked to download it.
        /// For a local file the result only reflects whether LocalFile exists.
        /// </summary>
        public bool DownloadFile(FileUploadData tt, bool CallEvent = false)
        {
            bool resultb = false;
            string LocalFile = tt.LocalFile;

            if (tt.LoadRow != null)
            {
                /// 서버 파일
                string FileNameR = tt.LoadRow["File_NameR"].ToTrim();
                string FileName = tt.LoadRow["File_Name"].ToTrim();
                string extension = iasm.File.GetFileExtension(FileName, true);

                // Server address of the file from the row's domain, folder and stored name, with
                // backslashes turned into forward slashes so a folder recorded with backslashes
                // still forms a valid web path.
                string HTP = "http://" + tt.LoadRow["WebDomain"].ToTrim() + tt.LoadRow["FileLocation"].ToTrim() + FileName;
                HTP = HTP.Replace(@"\", "/"); // DOMAIN 인경우 \ 로기록되는 오류 수정, (C#에서 백슬레시 // 로 쓰는것을 직접 입력해주어야 한다)

                // The cache keeps the server's folder layout under CachePath, with the forward
                // slashes of FileLocation turned into backslashes. The folder is created before
                // any download writes into it.
                string tDirectory = CachePath.RemoveRight(@"\") + tt.LoadRow["FileLocation"].ToTrim().Replace(@"/", @"\").AddLeft(@"\").AddRight(@"\");
                iasm.File.CreateDirectory(tDirectory);

                string tLocal = tDirectory + FileName;
                // A size match is the only freshness test. A changed server file of the same byte
                // count is not fetched again.
                if (iasm.File.FileExist(tLocal, true) && iasm.File.GetFileSize(tLocal) == tt.FileSize)
                {
                    LocalFile = tLocal;
                }
                else
                {
                    // Carries the cache target path, the web address, the server-relative path and
                    // the site key. The handler is expected to write the file at the target path.
                    NeedFileWorkEventArgs ee = new NeedFileWorkEventArgs(this, FileUploadMode.DownloadNeed, tt, tLocal, HTP,
                        tt.LoadRow["FileLocation"].ToTrim() + FileName, tt.LoadRow["SiteKey"].ToTrim());
                    ee.isSucces = false;
                    OnNeedFileWork(this, ee);

                    // Success is judged by the file appearing on disk, not by ee.isSucces. Only
                    // then is the Downloaded notice sent.
                    if (iasm.File.FileExist(tLocal, true))
                    {
                        LocalFile = tLocal;
                        CallDownEvent(tt);
                    }
                    else
                    {
                        LocalFile = "";
                    }


                }
            }

            if (LocalFile != "" && iasm.File.FileExist(LocalFile, true))
            {
                resultb = true;
            }
            return resultb;
        }

        /// <summary>
        /// Empties the list without refreshing the empty-list hint. Call CheckingNoFile afterwards
        /// if the hint matters.
        /// </summary>
        public void ClearFile()
        {
            ListAttach.Items.Clear();
        }

        /// <summary>
        /// Matches on File_SEQ, the role number, not on list position. When no item matches, the
        /// result is a new instance with File_SEQ -1. Example: with items of File_SEQ 0 and 2,
        /// GetFileData(2) returns the second one.
        /// </summary>
        public FileUploadData GetFileData(int index)
        {
            FileUploadData result = new FileUploadData();
            result.File_SEQ = -1;
            for (int i = 0; i < ListAttach.Items.Count; i++)
            {
                FileUploadData tt = (FileUploadData)ListAttach.Items[i].Tag;
                if (tt.File_SEQ == index)
                {
                    result = tt;
                    break;
                }

            }
            return result;
        }

        public List<FileUploadData> GetFileDataAll()
        {
            List<FileUploadData> rsult = new List<FileUploadData>();
            for (int i = 0; i < ListAttach.Items.Count; i++)
            {
                FileUploadData tt = (FileUploadData)ListAttach.Items[i].Tag;
                rsult.Add(tt);
            }
            return rsult;
        }
        /// <summary>
        /// Uploader의 리스트에 등록된 순번의 데이터를 상위에서 redim할수 있도록 전달한다.
        /// 여기서 삭제, 추가등 가공이 되지 않으므로, 외부에서 가공을 완료한후
        /// clear> addText>uploadfile 의 처리를 해줌
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public FileUploadData GetListAttachFileData(int index)
        {
            // Looks up by list position. Any out-of-range index or failed cast returns null
            // instead of throwing.
            FileUploadData result = null;
            try
            {
                result = (FileUploadData)ListAttach.Items[index].Tag;
            }
            catch
            {

            }
            return result;
        }


        /// <summary>
        /// Each row goes through AddFile(DataRow). A null table is ignored, and the hint is
        /// refreshed once at the end.
        /// </summary>
        public void AddFile(DataTable TableAttach)
        {
            if (TableAttach == null) return;
            for (int i = 0; i < TableAttach.Rows.Count; i++)
            {
                AddFile(TableAttach.Rows[i]);
            }
            CheckingNoFile();
        }

        public void AddFile(List<FileUploadData> tts)
        {
            for (int i = 0; i < tts.Count; i++)
            {
                AddFile(tts[i]);
            }
        }

        /// <summary>
        /// Lists an existing FileUploadData as a server file. It follows the same icon, text and
        /// event steps as AddFile(DataRow) but keeps the caller's role fields and uses the FileUse
        /// property instead of a row value.
        /// </summary>
        public void AddFile(FileUploadData tt)
        {
            string extension = iasm.File.GetFileExtension(tt.LocalFile, true);
            bool IsPictureFile = iasm.Picture.isPictureFile(extension);
            bool tcreated = false;
            // The icon lookup needs a file on disk, so a missing file gets an empty placeholder,
            // which is deleted right after. A file that already exists is never touched.
            if (!iasm.File.FileExist(tt.LocalFile, true))
            {
                tcreated = true;
                iasm.File.SaveText(tt.LocalFile, "");
            }
            sydetro.Type.FileTypeIcon iiconF = iasm.Picture.GetFileTypeIcon(tt.LocalFile, true);
            if (tcreated) iasm.File.DeleteFile(tt.LocalFile);
            Icon icon = iiconF.ICON;
            tt.szTypeName = iiconF.szTypeName;

            // Index 0 is the designer's default image in imageList1. Each new shell icon is
            // appended, so the image list keeps growing with every file added and is not trimmed
            // when items are removed or cleared.
            int IConIndex = 0;
            if (icon != null)
            {
                imageList1.Images.Add(icon);
                IConIndex = imageList1.Images.Count - 1;
            }
            tt.IConIndex = IConIndex;
            ListViewItem litem = null;
            if (IsPictureFile)
            {
                litem = new ListViewItem("이미지파일", tt.IConIndex);
            }
            else
            {
                litem = new ListViewItem("첨부파일", tt.IConIndex);
            }
            // Label priority: the generic picture or attachment text, then the file name, then the
            // role title when one is set.
            if (ShowFileName)
            {
                litem.Text = iasm.File.GetFileName(tt.LocalFile);
            }
            if (tt.File_SEQ_Title != "") litem.Text = tt.File_SEQ_Title;
            litem.Tag = tt;
            litem.ToolTipText = GetToolTip(tt);

            // The host hears about the file before it is listed, with isServer true.
            OnFileLoaded(tt, true, FileUse);

            // HtmlComponent files never enter the list. They are only fetched into the cache.
            if (FileUse == UploadFileUse.HtmlComponent)
            {
                DownloadFile(tt, true);
            }
            else
            {
                ListAttach.Items.Add(litem);

                CheckingNoFile();
            }
        }

        /// <summary>
        /// Turns a server row into a list item. It reads the fileUse, File_Name, File_NameR,
        /// FileLocation, file_Size and File_Seq columns, plus SiteKey for the events, and points
        /// LocalFile at the file's cache path.
        /// </summary>
        public void AddFile(DataRow drow)
        {
            // Here the row decides HtmlComponent versus listing, not the FileUse property.
            sydetro.Type.UploadFileUse fileuse = (UploadFileUse)drow["fileUse"].ToInteger();

            FileUploadData tt = new FileUploadData();
            tt.Mode = sydetro.Type.DBWriteMode.Edit;
            tt.LoadRow = drow;
            string FileName = drow["File_Name"].ToTrim();
            string FileNameR = drow["File_NameR"].ToTrim();
            // Same cache path formula as DownloadFile, so later existence checks and downloads
            // agree on where the file lives.
            string tDirectory = CachePath.RemoveRight(@"\") + drow["FileLocation"].ToTrim().Replace(@"/", @"\").AddLeft(@"\").AddRight(@"\");
            iasm.File.CreateDirectory(tDirectory);
            tt.LocalFile = tDirectory + FileName;
            tt.FileSize = drow["file_Size"].ToLong();

            string extension = iasm.File.GetFileExtension(tt.LocalFile, true);
            bool IsPictureFile = iasm.Picture.isPictureFile(extension);
            bool tcreated = false;
            if (!iasm.File.FileExist(tt.LocalFile, true))
            {
                tcreated = true;
                iasm.File.SaveText(tt.LocalFile, "");
            }
            sydetro.Type.FileTypeIcon iiconF = iasm.Picture.GetFileTypeIcon(tt.LocalFile, true);

            if (tcreated) iasm.File.DeleteFile(tt.LocalFile);
            Icon icon = iiconF.ICON;
            tt.szTypeName = iiconF.szTypeName;

            int IConIndex = 0;
            if (icon != null)
            {
                imageList1.Images.Add(icon);
                IConIndex = imageList1.Images.Count - 1;
            }

            tt.File_SEQ = drow["File_Seq"].ToInteger();
            tt.File_SEQ_Title = "";
            tt.File_SEQ_Filter = "";

            // File_Seq 0 or less means the file has no role. Example: File_Seq 2 takes SpGubun[1];
            // if that entry is a title and a filter joined by Var.spFieldM, both parts are stored,
            // otherwise the whole entry becomes the title.
            if (tt.File_SEQ - 1 >= 0 && SpGubun != null)
            {
                string MM = SpGubun[tt.File_SEQ - 1];
                if (MM.IndexOf(Var.spFieldM) >= 0)
                {
                    string[] spgb = MM.Split(Var.spFieldM);
                    tt.File_SEQ_Title = spgb[0];
                    tt.File_SEQ_Filter = spgb[1];
                }
                else
                {
                    tt.File_SEQ_Title = SpGubun[tt.File_SEQ - 1];
                }
            }

            tt.IConIndex = IConIndex;
            ListViewItem litem = null;
            if (IsPictureFile)
            {
                litem = new ListViewItem("이미지파일", tt.IConIndex);
            }
            else
            {
                litem = new ListViewItem("첨부파일", tt.IConIndex);
            }
            if (ShowFileName)
            {
                litem.Text = FileName;
            }
            if (tt.File_SEQ_Title != "") litem.Text = tt.File_SEQ_Title;
            litem.Tag = tt;
            litem.ToolTipText = GetToolTip(tt);

            OnFileLoaded(tt, true, fileuse);
            
            if (fileuse == UploadFileUse.HtmlComponent)
            {
                DownloadFile(tt, true);
            }
            else
            {
                ListAttach.Items.Add(litem);

                CheckingNoFile();
            }
        }

        /// <summary>
        /// Any number of files of any type can be picked, and they are added as table attachments.
        /// </summary>
        private void ToolAdd_Click(object sender, EventArgs e)
        {
            openFileDialog1.Title = iasm.Module.GetIasmResource("__IAS_0051",
                                        "첨부할 파일을 선택하시기 바랍니다.", "", "", "");
            openFileDialog1.FileName = "";
            openFileDialog1.Filter = "ALL File|*.*";
            openFileDialog1.Multiselect = true;
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                if (openFileDialog1.FileNames == null || openFileDialog1.FileNames.Length == 0) return;
                AddFileToList(openFileDialog1.FileNames, false);
            }
        }

        /// <summary>
        /// Saves the drawn signature as a PNG under a temporary name and adds that file like a
        /// picked one, so it is uploaded later with the other local files.
        /// </summary>
        private void ToolSignAdd_Click(object sender, EventArgs e)
        {
            sydetro.Win.Forms.FrmSignature frm = new Win.Forms.FrmSignature();

            if (frm.ShowDialog() == DialogResult.OK)
            {
                // The time stamp in the name keeps signatures made in the same session from
                // overwriting one another.
                string Temp = iasm.File.MakeTempFileName("sign" + DateTime.Now.ToStringFileName() + ".png", false);
                
                iasm.Picture.SaveImage(Temp, frm.ResultBitmap, 100, "");

                if (iasm.File.FileExist(Temp, true))
                {
                    // Signature의 경우 저장된 파일이 1개
                    AddFileToList(new string[] { Temp }, false);
                }
            }
        }

        /// <summary>
        /// 다운로드 이벤트 체크
        /// </summary>
        /// <param name="tt"></param>
        private void CallDownEvent(FileUploadData tt)
        {
            // Tells the host a download finished, with isServer true and the row's site key when
            // there is one.
            NeedFileWorkEventArgs ee = new NeedFileWorkEventArgs(this, sydetro.Type.FileUploadMode.Downloaded, tt, true,
                tt.LoadRow!=null?tt.LoadRow["SiteKey"].ToTrim():"");
            ee.isSucces = false;
            OnNeedFileWork(this, ee);
        }

        /// <summary>
        /// Removes the selected item after a confirmation. Server files leave the list only when
        /// the host reports success; local files are dropped from the list whatever the host
        /// answers.
        /// </summary>
        private void ToolDelete_Click(object sender, EventArgs e)
        {
            if (Mode == DBWriteMode.View) return;
            if (ListAttach.SelectedItems == null || ListAttach.SelectedItems.Count <= 0) return;
            ListViewItem item = ListAttach.SelectedItems[0];
            FileUploadData tt = new FileUploadData();
            try
            {
                tt = (FileUploadData)item.Tag;
            }
            catch
            {
                return;
            }

            // Server file: the host must delete it remotely and set isSucces, otherwise the item
            // stays listed.
            if (tt.LoadRow != null)
            {
                if (MessageBox.Show("선택한 서버파일(" + iasm.File.GetFileName(tt.LocalFile) + ")을 정말 삭제 하시겠습니까?", "삭제 확인", MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                    == System.Windows.Forms.DialogResult.No) return;

                NeedFileWorkEventArgs ee = new NeedFileWorkEventArgs(this, FileUploadMode.Delete, tt, true,
                    tt.LoadRow != null ? tt.LoadRow["SiteKey"].ToTrim() : "");
                ee.isSucces = false;
                OnNeedFileWork(this, ee);
                if (ee.isSucces)
                {
                    ListAttach.Items.Remove(item);
                }
            }
            else
            {
                // Local file: nothing exists on the server yet, so the host is only told the
                // upload is cancelled.
                if (MessageBox.Show("선택한 파일의 업로드를 정말 취소 하시겠습니까?", "취소 확인", MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                    == System.Windows.Forms.DialogResult.No) return;

                NeedFileWorkEventArgs ee = new NeedFileWorkEventArgs(this, FileUploadMode.Delete, tt, false,
                    tt.LoadRow != null ? tt.LoadRow["SiteKey"].ToTrim() : "");
                ee.isSucces = false;
                OnNeedFileWork(this, ee);

                ListAttach.Items.Remove(item);
            }

            // Refreshes the hint even when nothing was removed, which is harmless.
            CheckingNoFile();
        }

        /// <summary>
        /// The Delete key triggers the same removal as the menu, from the control itself or from
        /// the list.
        /// </summary>
        private void Uploader_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                ToolDelete_Click(null, null);
            }
        }

        private void ListAttach_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                ToolDelete_Click(null, null);
            }
        }

        /// <summary>
        /// Runs the same open path as a double-click.
        /// </summary>
        private void ToolRun_Click(object sender, EventArgs e)
        {
            ListAttach_DoubleClick(null, null);
        }

        /// <summary>
        /// Saves a copy of a server file to a place the user picks. The dialog proposes the
        /// original name from File_NameR and a filter built from its extension, and the host is
        /// asked to download to that path.
        /// </summary>
        private void ToolDown_Click(object sender, EventArgs e)
        {
            if (ListAttach.SelectedItems == null || ListAttach.SelectedItems.Count <= 0) return;
            FileUploadData tt = new FileUploadData();
            try
            {
                tt = (FileUploadData)ListAttach.SelectedItems[0].Tag;
            }
            catch
            {
                return;
            }

            if (tt.LoadRow != null)
            {
                /// 서버 파일
                string FileNameR = tt.LoadRow["File_NameR"].ToTrim();
                string extension = iasm.File.GetFileExtension(FileNameR, true);
                // Server-relative path, passed as the address argument here, unlike the full web
                // address DownloadFile builds.
                string HTP = tt.LoadRow["FileLocation"].ToTrim() + tt.LoadRow["File_Name"].ToTrim();
                saveFileDialog1.Title = "파일을 저장할 폴더를 선택하고 이름을 입력하십시요.";
                saveFileDialog1.Filter = extension + " 파일|*." + extension;
                saveFileDialog1.FileName = FileNameR;
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    if (saveFileDialog1.FileName == "") return;

                    NeedFileWorkEventArgs ee = new NeedFileWorkEventArgs(this, FileUploadMode.DownloadNeed, tt,
                        saveFileDialog1.FileName, HTP,
                        tt.LoadRow["FileLocation"].ToTrim() + tt.LoadRow["File_Name"].ToTrim(), tt.LoadRow["SiteKey"].ToTrim());
                    ee.isSucces = false;
                    OnNeedFileWork(this, ee);

                    // Success is judged by the chosen file existing afterwards. A file already at
                    // that path from before also counts as success.
                    if (iasm.File.FileExist(saveFileDialog1.FileName, true))
                    {
                        CallDownEvent(tt);
                        if (MessageBox.Show("파일을 다운로드 하였습니다. 지금 파일을 실행하시겠습니까?", "파일다운", MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                            == System.Windows.Forms.DialogResult.Yes)
                        {
                            iasm.Process.RunProcess(saveFileDialog1.FileName);
                        }
                    }
                    else
                    {
                        MessageBox.Show("파일을 " + saveFileDialog1.FileName + " 으로 다운받지 못하였습니다.", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    }
                }
            }
        }

        /// <summary>
        /// Builds the multi-line tooltip. Server files show a heading, the role, the stored name,
        /// the original name when it differs, the size and the type; local files show the role, a
        /// heading only in View mode, then the name, size and type.
        /// </summary>
        public string GetToolTip(FileUploadData tt)
        {
            StringWriter sw = new System.IO.StringWriter();

            if (tt.LoadRow != null)
            {
                sw.WriteLine("*서버 파일 조회");
                
                if (tt.File_SEQ_Title != "")
                {
                    sw.WriteLine("ㆍ파일역활 : " + tt.File_SEQ_Title);
                }

                sw.WriteLine("ㆍ서버파일 : " + tt.LoadRow["File_Name"]);

                // The comparison ignores case and surrounding blanks. Rows loaded by
                // AddFile(DataRow) use the stored name for LocalFile, so this extra line appears
                // only for data whose local name differs.
                if (iasm.File.GetFileName(tt.LocalFile).ToTrimLower() != tt.LoadRow["File_Name"].ToTrimLower())
                    sw.WriteLine("ㆍ원본파일 : " + iasm.File.GetFileName(tt.LocalFile));

                sw.WriteLine("ㆍ파일크기 : " + tt.FileSize.FormatByte() + "Bytes");
                sw.WriteLine("ㆍ파일종류 : " + tt.szTypeName);
            }
            else
            {
                if (tt.File_SEQ_Title != "")
                {
                    sw.WriteLine("ㆍ파일역활 : " + tt.File_SEQ_Title);
                }

                // Only View mode adds a heading for local files; AddNew and Edit add nothing.
                if (tt.Mode == DBWriteMode.AddNew) { }
                else if (tt.Mode == DBWriteMode.Edit) { }
                else if (tt.Mode == DBWriteMode.View)
                {
                    sw.WriteLine("*파일 정보 조회");
                }

                sw.WriteLine("ㆍ파일이름 : " + iasm.File.GetFileName(tt.LocalFile));
                sw.WriteLine("ㆍ파일크기 : " + tt.FileSize.FormatByte() + "Bytes");
                sw.WriteLine("ㆍ파일종류 : " + tt.szTypeName);
            }
            return sw.ToString();
        }

        /// <summary>
        /// Same effect as ClearFile; the empty-list hint is not refreshed here either.
        /// </summary>
        public void ClearData()
        {
            ListAttach.Items.Clear();
        }

        /// <summary>
        /// Sets the override values without loading anything. TargetRecordNo follows the same
        /// number.
        /// </summary>
        public void SetTable(int m_ForecrdRecordNo = 0, string m_TableName = "")
        {
            TM_Recordno = m_ForecrdRecordNo;
            TargetRecordNo = m_ForecrdRecordNo;
            TM_TableName = m_TableName;
        }

        /// <summary>
        /// 첨부파일 로딩 - 지역분할 정보조회등에 의한 임의 강제 Table처리가 필요한 경우 TableName 을 전달해준다.
        /// </summary>
        /// <param name="m_ForecrdRecordNo">강제 테이블과 함께 전달해야함</param>
        /// <param name="m_TableName"></param>
        public void LoadData(int m_ForecrdRecordNo = 0, string m_TableName = "")
        {
            // Clears the list, stores the override, then raises a Load request with an empty data
            // object. The override is set before the request, so OnNeedFileWork already copies it
            // into the args the handler sees.
            ClearData();
            TM_Recordno = m_ForecrdRecordNo;
            TargetRecordNo = m_ForecrdRecordNo;
            TM_TableName = m_TableName;
            FileUploadData stfl = new FileUploadData();
            NeedFileWorkEventArgs ee = new NeedFileWorkEventArgs(this, sydetro.Type.FileUploadMode.Load, stfl, true, "");
            ee.isSucces = false;
            OnNeedFileWork(this, ee); //이 이벤트 내에서 TM_TableName 및 TM_Recordno를 체크해서 처리해야한다.
            CheckingNoFile();
        }

        /// <summary>
        /// Selecting the first item fires SelectedIndexChanged, so a picture in that slot is
        /// fetched and shown at once.
        /// </summary>
        public void SelectFirst()
        {
            if (ListAttach.Items.Count > 0)
            {
                ListAttach.Items[0].Selected = true;
            }
        }

        /// <summary>
        /// Chooses which empty-list hint shows: none when files are listed, the drop picture while
        /// editing, the no-files label in View mode, and nothing in None or other modes.
        /// </summary>
        public void CheckingNoFile()
        {
            if (ListAttach.Items.Count > 0)
            {
                lblNoFile.Visible = false;
                picNoFile.Visible = false;
            }
            else
            {
                string sthA = iasm.Module.GetIasmResource("__IAS_0052",
                                    "파일을 첨부하려면 파일을\n이곳에 끌어오시기 바랍니다.", "", "", "");
                string sthB = iasm.Module.GetIasmResource("__IAS_0053",
                                    "첨부된 파일이 없습니다.", "", "", "");

                // In AddNew, Copy and Edit modes the picture hint invites the user to drop files.
                if (Mode == sydetro.Type.DBWriteMode.AddNew
                    || Mode == sydetro.Type.DBWriteMode.Copy
                    || Mode == sydetro.Type.DBWriteMode.Edit)
                {
                    lblNoFile.Visible = false;
                    picNoFile.Visible = true;
                }
                else if (Mode == sydetro.Type.DBWriteMode.View)
                {
                    // Layout runs again only when the label text actually changes, so the label is
                    // centered for its new text.
                    if (lblNoFile.Text != sthB)
                    {
                        lblNoFile.Text = sthB;
                        Uploader_Resize(null, null);
                    }

                    lblNoFile.Visible = true;
                    picNoFile.Visible = false;
                }
                else
                {
                    lblNoFile.Visible = false;
                    picNoFile.Visible = false;
                }
            }
        }

        /// <summary>
        /// Asks the host to upload one local file for an HtmlComponent under a given server name.
        /// The file is neither listed nor checked here.
        /// </summary>
        public void UploadFileHtmlConponentEvents(string m_LocalFile, string ServerFileName)
        {
            FileUploadData tt = new FileUploadData();
            tt.LocalFile = m_LocalFile;
            NeedFileWorkEventArgs ee = new NeedFileWorkEventArgs(this, sydetro.Type.FileUploadMode.UploadFile, tt, false,
                tt.LoadRow != null ? tt.LoadRow["SiteKey"].ToTrim() : "");

            ee.FileUse = UploadFileUse.HtmlComponent;

            ee.ForcedServerFile = ServerFileName;
            ee.isSucces = false;
            OnNeedFileWork(this, ee);
        }

        /// <summary>
        /// 모든 Local 파일 Upload, 리턴값은 Upload된 파일의 개수
        /// </summary>
        /// <returns></returns>
        public int UploadFiles()
        {
            // Returns how many local files the host reported as uploaded. Example: three items,
            // two of them local, one reported successful, gives 1. Server items are skipped, and
            // uploaded items stay in the list.
            int resultCount = 0;
            for (int i = 0; i < ListAttach.Items.Count; i++)
            {
                ListViewItem item = ListAttach.Items[i];
                FileUploadData tt = (FileUploadData)item.Tag;

                // A null LoadRow marks a file that still exists only on this machine.
                if (tt.LoadRow == null)
                {
                    NeedFileWorkEventArgs ee = new NeedFileWorkEventArgs(this, sydetro.Type.FileUploadMode.UploadFile, tt, false,
                        tt.LoadRow != null ? tt.LoadRow["SiteKey"].ToTrim() : "");
                    ee.isSucces = false;
                    OnNeedFileWork(this, ee);
                    if (ee.isSucces)
                    {
                        resultCount += 1;
                    }

                    CheckingNoFile();
                }
            }
            return resultCount;
        }

        /// <summary>
        /// Only file drops get the copy cursor, and only outside View mode.
        /// </summary>
        private void Uploader_DragEnter(object sender, DragEventArgs e)
        {
            if (Mode == DBWriteMode.View) return;
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
                e.Effect = DragDropEffects.Copy;
        }

        /// <summary>
        /// Dropped paths go through the same checks as dialog-picked files.
        /// </summary>
        private void Uploader_DragDrop(object sender, DragEventArgs e)
        {
            if (Mode == DBWriteMode.View) return;

            string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
            AddFileToList(files, false);
        }

        /// <summary>
        /// Appends one role to _Gubun, with its filter after Var.spFieldM when one is given.
        /// SpGubun is rebuilt only by the Gubun setter, so roles added here reach SpGubun once
        /// Gubun is assigned again.
        /// </summary>
        public void AddGubun(string tTitle, string tFilter = "")
        {
            if (tFilter != "")
            {
                _Gubun = _Gubun + tTitle + Type.Var.spFieldM + tFilter + Type.Var.spField;
            }
            else
            {
                _Gubun = _Gubun + tTitle + Type.Var.spField;
            }
        }

        /// <summary>
        /// Copies the role table and blanks each slot whose File_SEQ is already used by a listed
        /// file. Example: roles A, B and C with one listed file of File_SEQ 2 give A, an empty
        /// slot, and C.
        /// </summary>
        public string[] GetSpGubun()
        {
            string[] result = new string[SpGubun.Length];

            for (int i = 0; i < SpGubun.Length; i++)
            {
                result[i] = SpGubun[i];
            }

            for (int i = 0; i < ListAttach.Items.Count; i++)
            {
                FileUploadData tt = (FileUploadData)ListAttach.Items[i].Tag;
                int index = tt.File_SEQ - 1;
                if (index < 0) { }
                else
                {
                    result[index] = "";
                }
            }
            return result;
        }

        /// <summary>
        /// 업로드 대상 파일이 첨부가 아닌경우 그리고 파일첨부 역활이 1개이상인경우 파일을 추가할 공간을 검색하는 함수
        /// </summary>
        /// <param name="tgubun"></param>
        /// <returns></returns>
        public int GetGubunIndex(string tgubun)
        {
            // Returns the 1-based slot of an exact match against the whole entry, filter part
            // included, or 0 when none matches. Example: roles A and B looked up with "B" give 2.
            int result = 0;
            for (int i = 0; i < SpGubun.Length; i++)
            {
                if (SpGubun[i] == tgubun)
                {
                    result = i + 1;
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// 파일을 리스트에 추가하는 함수
        /// </summary>
        public void AddFileToList(string[] files, bool isInAttachFile)
        {
            // Main path for local files. Each existing path gets size, type and icon data and, for
            // table attachments with roles defined, a free role slot, then is announced with
            // isServer false and listed. With isInAttachFile set the files become HtmlComponent
            // files with no role, yet are still listed.
            UploadFileUse fileuse = UploadFileUse.TableAttach;
            if (isInAttachFile) fileuse = UploadFileUse.HtmlComponent;

            for (int i = 0; i < files.Length; i++)
            {
                string localfile = files[i];

                // Paths that do not exist are skipped without a message.
                if (iasm.File.FileExist(localfile, true))
                {
                    /// 업로드

                    string extension = iasm.File.GetFileExtension(localfile, true);
                    bool IsPictureFile = iasm.Picture.isPictureFile(extension);
                    FileUploadData tt = new FileUploadData();
                    tt.Mode = Mode;
                    tt.LocalFile = localfile;
                    tt.FileSize = iasm.File.GetFileSize(tt.LocalFile);
                    sydetro.Type.FileTypeIcon iiconF = iasm.Picture.GetFileTypeIcon(tt.LocalFile, true);
                    Icon icon = iiconF.ICON;
                    tt.szTypeName = iiconF.szTypeName;

                    tt.File_SEQ = 0;
                    tt.File_SEQ_Title = "";
                    tt.File_SEQ_Filter = "";

                    if (isInAttachFile)
                    {
                        tt.File_SEQ = 0;
                        tt.File_SEQ_Title = "";
                        tt.File_SEQ_Filter = "";
                    }
                    else
                    {
                        // With no Gubun ever set there are no roles, and the file keeps File_SEQ
                        // 0.
                        if (SpGubun != null)
                        {
                            if (SpGubun.Length == 0)
                            {
                                tt.File_SEQ = 1;
                                string MM = SpGubun[0];
                                if (MM.IndexOf(Var.spFieldM) >= 0)
                                {
                                    string[] spgb = MM.Split(Var.spFieldM);
                                    tt.File_SEQ_Title = spgb[0];
                                    tt.File_SEQ_Filter = spgb[1];
                                }
                                else
                                {
                                    tt.File_SEQ_Title = MM;
                                }
                            }
                            else
                            {
                                // Free slots are the role entries not blanked by GetSpGubun.
                                string[] yetArr = GetSpGubun();
                                bool caniUse = false;
                                int countCaniUse = 0;
                                int indexUseref = -1; // use된 값이 결국 1개일때 참조하기 위해 임시로 마지막 index값을 가지고 있음, 선택화면 전환하지 않음
                                for (int j = 0; j < yetArr.Length; j++)
                                {
                                    if (yetArr[j] != "")
                                    {
                                        countCaniUse++;
                                        indexUseref = j;
                                        caniUse = true;
                                    }
                                }

                                // When every role is taken, a message shows and the loop stops, so
                                // no later file in the same batch is added.
                                if (!caniUse)
                                {
                                    MessageBox.Show("시스템에서 예약된 첨부파일이 모두 추가되었습니다. 더이상 추가할수 없습니다.\n(삭제해야만 다시 추가할수 있습니다)", "추가 실패", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    break;
                                }

                                // With a single defined role, and that role free, the file takes
                                // it without asking.
                                if (yetArr.Length == 1)
                                {
                                    tt.File_SEQ = 1;
                                    string MM = SpGubun[0];
                                    if (MM.IndexOf(Var.spFieldM) >= 0)
                                    {
                                        string[] spgb = MM.Split(Var.spFieldM);
                                        tt.File_SEQ_Title = spgb[0];
                                        tt.File_SEQ_Filter = spgb[1];
                                    }
                                    else
                                    {
                                        tt.File_SEQ_Title = MM;
                                    }
                                }
                                else
                                {
                                    // With several roles the user picks a free one. Cancelling
                                    // skips only this file, and the loop goes on with the next.
                                    sydetro.Win.Forms.FrmUploaderGubun frm = new Win.Forms.FrmUploaderGubun(tt, icon, yetArr);
                                    frm.ShowDialog();
                                    if (frm.isSuccess)
                                    {
                                        string MM = yetArr[frm.SelIndex];
                                        if (MM.IndexOf(Var.spFieldM) >= 0)
                                        {
                                            string[] spgb = MM.Split(Var.spFieldM);
                                            tt.File_SEQ_Title = spgb[0];
                                            tt.File_SEQ_Filter = spgb[1];
                                        }
                                        else
                                        {
                                            tt.File_SEQ_Title = frm.SelText;
                                        }
                                        // The chosen entry is still the original role text, so
                                        // GetGubunIndex finds its slot and the number agrees with
                                        // AddFile(DataRow) and GetSpGubun. Example: roles A, B and
                                        // C, B picked, gives File_SEQ 2.
                                        tt.File_SEQ = GetGubunIndex(MM);
                                    }
                                    else
                                    {
                                        continue; //선택취소될경우 다음 파일 선택을 대기한다.
                                    }
                                }
                            }
                        }
                    }

                    // Same default-icon rule as AddFile: index 0 unless a shell icon was found and
                    // appended.
                    int IConIndex = 0;
                    if (icon != null)
                    {
                        imageList1.Images.Add(icon);
                        IConIndex = imageList1.Images.Count - 1;
                    }
                    tt.IConIndex = IConIndex;
                    // Marks the file as local, so UploadFiles will send it and delete only cancels
                    // it.
                    tt.LoadRow = null;
                    ListViewItem litem = null;
                    if (IsPictureFile)
                    {
                        litem = new ListViewItem("이미지파일", tt.IConIndex);
                    }
                    else
                    {
                        litem = new ListViewItem("첨부파일", tt.IConIndex);
                    }
                    if (ShowFileName)
                    {
                        litem.Text = iasm.File.GetFileName(localfile);
                    }
                    if (tt.File_SEQ_Title != "") litem.Text = iasm.File.GetFileName(tt.File_SEQ_Title);
                    litem.Tag = tt;
                    litem.ToolTipText = GetToolTip(tt);

                    // Raised before the item is listed, so the host sees each file as it arrives.
                    OnFileLoaded(tt, false, fileuse);

                    ListAttach.Items.Add(litem);
                }
            }

            // Refreshed once after the batch, including when the loop stopped early.
            CheckingNoFile();
        }

        /// <summary>
        /// Draws a 1-pixel rectangle in the back color along the client edge, after applying the
        /// shared render options.
        /// </summary>
        private void Uploader_Paint(object sender, PaintEventArgs e)
        {
            sydetro.Type.Var.RenderOption(e.Graphics, sydetro.Type.RenderTypes.UsingVelraniaSetting);

            Pen pen = new Pen(this.BackColor, 1);
            e.Graphics.DrawRectangle(pen, new Rectangle(0, 0, ClientRectangle.Width - 1, ClientRectangle.Height - 1));
        }

        /// <summary>
        /// Keeps the edge labels the same color as the frame whenever the back color changes.
        /// </summary>
        private void Uploader_BackColorChanged(object sender, EventArgs e)
        {
            Line1.BackColor = Line2.BackColor = Line3.BackColor = Line4.BackColor = BackColor;
        }
    }
}
