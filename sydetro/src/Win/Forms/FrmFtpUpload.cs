/*
 * Shows a progress window that transfers a list of files to or from FTP servers, one file after
 * another, using FtpWebRequest. The constructor resolves each entry's local path and server URL,
 * sums the sizes into TotalSIZE and fills the file list. Load or Shown then calls DoUploadWork,
 * which loops over the entries inside iasm.TaskEx, calls DoFtpUpload for each and ends with
 * CheckClose. Downloads read the response stream inline, while uploads go through
 * EndGetStreamCallback and EndGetResponseCallback as the worker waits on the FtpState's
 * OperationComplete event. Byte counters, CancelFlag and isClosDiag are shared between the worker
 * and the UI thread, and progress reaches the labels and the optional FileProgress callback
 * through DoProgress and RefreshTotal.
 */
namespace sydetro.Win.Forms
{
    using sydetro;
    using sydetro.Type;
    using sydetro.Win.Forms;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Net;
    using System.Threading;
    using System.Windows.Forms;

    /// <summary>
    /// Each instance handles one batch: the constructor receives the whole list, the form runs it
    /// once when loaded or shown, and CheckClose then closes the form.
    /// </summary>
    public class FrmFtpUpload : Form
    {
        /// <summary>
        /// Entries to transfer, in order; index i here matches row i of ListFile and the Index
        /// passed to DoFtpUpload.
        /// </summary>
        private sydetro.Type.FtpUploadInfo[] FileList;
        private int curUPIndex = 0;
        /// <summary>
        /// Per-batch tallies that CheckClose compares with FileList.Length to choose between the
        /// success and failure messages; a cancelled file counts in neither.
        /// </summary>
        private int Count_Err = 0;
        private int Count_Success = 0;
        /// <summary>
        /// When true, errors and the final outcome are also reported in message boxes.
        /// </summary>
        private bool ShowMessage = false;
        /// <summary>
        /// Chunk size of 2048 bytes for each read and write in both transfer loops.
        /// </summary>
        private const int bufferLength = 0x800;
        /// <summary>
        /// TotalSIZE is the sum of the entry sizes measured in the constructor; TransSIZE grows
        /// with every chunk across all files, and the two together drive the whole-batch time
        /// estimates.
        /// </summary>
        private long TotalSIZE = 0L;
        private long TransSIZE = 0L;
        /// <summary>
        /// Start of the whole batch, reset by DoUploadWork; per-file timing uses each entry's
        /// StartTime instead.
        /// </summary>
        private DateTime DtTransSTART = DateTime.Now;
        private Label BPS;
        private Label SpanTime;
        private Label label17;
        private Label label13;
        private Label TransferSize;
        private Label RemainTime;
        private Label TotalTime;
        private Label label15;
        private Label label9;
        private Label label11;
        private Label FileTotalSize;
        private Label label6;
        private ProgressBar Percent;
        private ListView ListFile;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private Label MaxUP;
        private Label lblCnt;
        private Label label2;
        private Label lblTotalSIZE;
        private Label label5;
        private Label lblTransSIZE;
        private Label label8;
        private Label lblTotalSpanTime;
        private PictureBox pictureBox5;
        private PictureBox pictureBox4;
        private PictureBox pictureBox7;
        private PictureBox pictureBox6;
        private PictureBox pictureBox3;
        private PictureBox pictureBox2;
        private Label label3;
        private Label lblRemainSpanTime;
        private Label lblFileLocation;
        private Label label12;
        private Label label7;
        private Label lblTotalTime;
        /// <summary>
        /// Set from FormClosing after the user confirms; the transfer loops break after their next
        /// chunk and DoUploadWork stops before starting another file.
        /// </summary>
        public bool CancelFlag = false;
        /// <summary>
        /// Set by CheckClose just before it closes the form, so FormClosing lets that close through
        /// without asking.
        /// </summary>
        public bool FinishFlag = false;
        /// <summary>
        /// Outcome handed back to the caller; it starts as an FTP download, the constructor
        /// switches it to upload when needed, and error paths fill it through SetError.
        /// </summary>
        public sydetro.Type.HttpFtpResult Success = new sydetro.Type.HttpFtpResult(sydetro.Type.WebUpDownType.Download, sydetro.Type.WebProtocol.Ftp);
        /// <summary>
        /// Show runs the visible dialog; NoDialog hides the form and skips label updates, and only
        /// Show fills the per-file header in DoFtpUpload.
        /// </summary>
        public sydetro.Type.FrmShowDialogFlag SWFlag = FrmShowDialogFlag.Show;
        private IContainer components = null;
        /// <summary>
        /// Word for upload or download, set in the constructor and spliced into every status and
        /// message text.
        /// </summary>
        private string UpDownStr = "";
        public bool isUpload = false;
        /// <summary>
        /// Optional caller callback; ProgressFncData is handed back to it unchanged on each
        /// progress step.
        /// </summary>
        private sydetro.Type.FileProgress ProgressFnc = null;
        private object ProgressFncData = null;
        /// <summary>
        /// Full server URLs and local paths of all entries, in FileList order, passed whole to the
        /// progress callback.
        /// </summary>
        private string[] ArWebFiles = null;
        private string[] ArLocalFiles = null;
        /// <summary>
        /// Set when the form closes in NoDialog mode or when the user confirms a stop, for code
        /// outside this class that waits on it.
        /// </summary>
        public AutoResetEvent events = new AutoResetEvent(false);
        /// <summary>
        /// True while the stop question is on screen; both transfer loops spin while it holds, so
        /// no bytes move until the user answers.
        /// </summary>
        private bool isClosDiag = false;
        /// <summary>
        /// Last whole percent shown; RealDoProgress skips a call whose percent equals it, so the UI
        /// is updated at most once per percent step.
        /// </summary>
        private int LastPercent = 0;
        /// <summary>
        /// Narrow form width used when the file list is hidden; picClose_Click toggles between this
        /// and a width 170 pixels larger.
        /// </summary>
        private const int  SmallFrmSize = 521;
        private Label lblFileType;
        private PictureBox picIcon;
        private PictureBox picClose;
        public Label lblTitle;
        public Label lblDesc;
        private PictureBox PicICONFile;
        private ImageList imageList1;
        private Label lblPercent;
        private Label lblProgressText;
        private Label label4;
        private Label lblFileName;
        private Label label1;
        private Panel PanMain;
        private Panel PanHeader;
        private GroupBox grpDetail;

        
        /// <summary>
        /// Measures every entry before the form is shown and builds the list rows, so the later
        /// transfer loop can index FileList and ListFile with the same position.
        /// </summary>
        public FrmFtpUpload(
            string Title,
            string Desc,
            sydetro.Type.FtpUploadInfo[] m_FileList,
            bool m_ShowMessageBox = true,
            bool showListTwoOverFile = true,
            sydetro.Type.FrmShowDialogFlag m_SWFlag = sydetro.Type.FrmShowDialogFlag.Show,
            bool m_isUpload = false,
            sydetro.Type.FileProgress m_ProgressFnc = null,
            object m_ProgressFncData = null)
        {
            this.InitializeComponent();
            // 0911 옵션에 따라서, 초기에 값 셋팅. 
            if (m_isUpload) this.Success.isUpload = WebUpDownType.Upload;
            this.ProgressFnc = m_ProgressFnc;
            this.ProgressFncData = m_ProgressFncData;

            iasm.Project.NormalizeForm(PanHeader, picIcon, lblTitle, lblDesc, null, null, "", "", HorizontalAlignment.Left, 3, false, true, true);

            // ==================
            // 초기화

            this.SWFlag = m_SWFlag;
            this.isUpload = m_isUpload;
            this.FileList = m_FileList;
            this.ShowMessage = m_ShowMessageBox;
            this.Text = this.lblTitle.Text =  Title;
            this.lblDesc.Text = Desc;

            // The narrow layout is used for a single file or when the list is turned off; only a
            // batch of two or more with showListTwoOverFile keeps the full width.
            bool isSmall = false;
            if (showListTwoOverFile)
            {
                if (m_FileList.Length > 1)
                {
                   // 정상사이즈
                }
                else
                {
                    this.Width = SmallFrmSize;
                    isSmall = true;
                }
            }
            else
            {
                this.Width = SmallFrmSize;
                isSmall = true;
            }

            this.lblFileName.Text = "";
            this.FileTotalSize.Text = "";

            this.TotalTime.Text = "";
            this.RemainTime.Text = "";
            this.TransferSize.Text = "";
            this.SpanTime.Text = "";
            this.BPS.Text = "";
            this.lblCnt.Text = "";
            this.MaxUP.Text = "";
            this.lblFileLocation.Text = "";
            this.lblTotalSIZE.Text = "";
            this.lblTransSIZE.Text = "";
            this.lblTotalSpanTime.Text = "";
            this.lblTotalTime.Text = "";
            this.lblRemainSpanTime.Text = "";

            // Widens the second column to the list width minus 4 pixels.
            this.columnHeader2.Width = this.ListFile.Width - 4;

            List<String> ArRemote = new List<string>();
            List<String> ArLocal = new List<string>();
            TotalSIZE = 0;
            for (int i = 0; i < this.FileList.Length; i++)
            {

                FtpUploadInfo _FI = this.FileList[i];

                // Builds the server root URL; only port 21 yields the ':21/' ending that
                // RemoveRight targets, so any other port stays in the URL. DoFtpUpload repeats
                // these steps to build its request URI, so the two must stay in step for svr_full
                // to match the URL actually used.
                String SVR = "ftp://" + _FI.ServerAddr + ":" + _FI.Port.ToString() + "/";
                SVR = (SVR.RemoveRight(":21/")).AddRight("/");

                // Joins RootDir and RemotePath into a directory relative to the server root, and
                // strips leading slashes so an empty RootDir does not leave the path starting with
                // '/'.
                String SVR_DIR = _FI.RootDir.RemoveLeft("/").RemoveRight("/") + "/" + _FI.RemotePath.RemoveLeft("/").AddRight("/");
                SVR_DIR = SVR_DIR.RemoveLeft("//").RemoveLeft("/");

                // An empty title falls back to the local file name, which the list and status
                // texts then show.
                if (_FI.FileTitle == "") _FI.FileTitle = _FI.LocalFile;
                // Size is reset before measuring so a missing upload file counts as zero bytes in
                // TotalSIZE.
                _FI.FizeSIZE = 0;

                String LOCFN = (_FI.LocalPath.AddRight("\\")) + _FI.LocalFile;
                String REMFN = (SVR + SVR_DIR) + _FI.RemoteFile;
                if (isUpload)
                {
                    if (iasm.File.FileExist(LOCFN, true)) _FI.FizeSIZE = iasm.File.GetFileSize(LOCFN);

                }
                else
                {
                    // Download sizes need a network query per entry, so building the dialog can
                    // wait on each server in turn.
                    _FI.FizeSIZE = (long)iasm.Net.GetFtpFileSize(REMFN, _FI.UserID, _FI.PWD, _FI.PASSIVE, 10);
                }
                // Full paths are kept on the entry for the progress callback.
                _FI.local_full = LOCFN;
                _FI.svr_full = REMFN;


                ArRemote.Add(REMFN);
                ArLocal.Add(LOCFN);


                TotalSIZE += _FI.FizeSIZE;


                // Row text is the 1-based position, and the entry itself is kept in Tag.
                ListViewItem item = new ListViewItem((this.ListFile.Items.Count + 1).ToTrim());
                item.SubItems.Add(_FI.FileTitle);
                item.Tag = _FI;
                this.ListFile.Items.Add(item);
            }
            this.ArWebFiles = ArRemote.ToArray();
            this.ArLocalFiles = ArLocal.ToArray();


            // -------------------
            // 옵션창을 
            this.picClose.Visible = isSmall==false & showListTwoOverFile;

            // picClose is visible only for a full-width batch; its image, index 1 when narrow and
            // 0 when wide, mirrors the width that picClose_Click toggles.
            if(this.Width == SmallFrmSize)
            {
                this.picClose.BackgroundImage = this.imageList1.Images[1];
            }
            else
            {
                this.picClose.BackgroundImage = this.imageList1.Images[0];
            }


            Count_Err = 0;
            Count_Success = 0;
            // Only the download case rewrites label4 and the column header; upload keeps the texts
            // from the form's resources.
            if (isUpload == false)
            {
                this.label4.Text = "Download";
                this.columnHeader2.Text = "다운로드 파일";
                this.UpDownStr = "다운로드";
            }
            else
            {
                this.UpDownStr = "업로드";
            }
        }

        /// <summary>
        /// In NoDialog mode the form is parked far off screen and out of the taskbar, and the work
        /// starts here because Shown does not start it in that mode; otherwise Load only places
        /// picClose.
        /// </summary>
        private void FrmFtpUpload_Load(object sender, EventArgs e)
        {
            if(this.SWFlag == sydetro.Type.FrmShowDialogFlag.NoDialog)
            {
                this.Left = -1000000;
                this.Top = -1000000;
                this.ShowInTaskbar = false;
                DoUploadWork();
                return;
            }
            this.FrmFtpUpload_Resize(null, null);
        }

        /// <summary>
        /// Starting from Shown lets the visible dialog paint before transfers begin.
        /// </summary>
        private void FrmFtpUpload_Shown(object sender, EventArgs e)
        {
            if (this.SWFlag == sydetro.Type.FrmShowDialogFlag.NoDialog) return;
            DoUploadWork();
        }

        /// <summary>
        /// Resets the batch clock and labels, then runs the per-file loop inside iasm.TaskEx and
        /// calls CheckClose in a continuation once the loop ends, whether it finished or was
        /// cancelled. Files run one at a time, because each DoFtpUpload returns only after its
        /// transfer has ended.
        /// </summary>
        public void DoUploadWork()
        {
            this.DtTransSTART = DateTime.Now;
            this.lblTotalSIZE.Text = "";
            this.lblTransSIZE.Text = "";
            this.lblTotalSpanTime.Text = "";
            this.lblTotalTime.Text = "";
            this.lblRemainSpanTime.Text = "";
            RefreshTotal();

            if (this.SWFlag == FrmShowDialogFlag.NoDialog)
            {
                // 그냥 창 안보이게 하고. 로직 호출
            }
            else
            {
                // Forces a paint of the cleared labels before the worker starts.
                this.Refresh();
            }

            // 여기서 처리 시작. 
            var T = iasm.TaskEx(() =>
            {
                // Loops over list rows and indexes FileList with the same i, relying on the
                // constructor having added exactly one row per entry.
                for (int i = 0; i < this.ListFile.Items.Count; i++)
                {

                    // Checked between files, so a stop during one file also skips every later
                    // file.
                    if (this.CancelFlag)
                    {
                        return; // 작업 취소 
                    }

                    // 업로드 시작. 
                    DoFtpUpload(this.FileList[i], i);
                }
            }, AggregateExceptionHandle.MessageBox)
            .ContinueWith(t =>
            {
                CheckClose();
                
            });
        }

        /// <summary>
        /// Records the batch outcome in Success and, when ShowMessage is set, reports it, then sets
        /// FinishFlag and closes the form through InvokeEx. A cancel takes precedence over the
        /// counts; otherwise success needs Count_Success to equal the entry count, so with 3 files
        /// and 1 error the failure message reports 1.
        /// </summary>
        public void CheckClose()
        {
            if (this.CancelFlag == true)
            {
                this.Success.isSuccess = false;
                this.Success.ErrorCode = HF_Error.User_Canceld;
                if (ShowMessage) MessageBox.Show("사용자가 작업을 취소 하였습니다.", "성공", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                if (this.FileList.Length == Count_Success)
                {
                    this.Success.isSuccess = true;
                    if (ShowMessage) MessageBox.Show("파일을 모두 " + this.UpDownStr + " 하였습니다.", "성공", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    if (ShowMessage)
                    {
                        if (this.FileList.Length == 1)
                        {
                            MessageBox.Show("파일 " + this.UpDownStr + "에 실패하였습니다.", "실패", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else
                        {
                            MessageBox.Show("총 " + Count_Err.ToString() + "개의 파일 " + this.UpDownStr + "에 실패하였습니다.", "실패", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                }
            }

            // FinishFlag must be set before Close so that FormClosing returns without asking the
            // stop question.
            this.FinishFlag = true;
            this.InvokeEx( () =>
            {
                this.Close();
            }, AggregateExceptionHandle.MessageBox);

        }

        /// <summary>
        /// NoDialog closes are signalled and allowed at once, and a close after FinishFlag is
        /// allowed silently. A user close during a visible transfer asks whether to stop: Yes
        /// signals events and sets CancelFlag, No cancels the close.
        /// </summary>
        private void FrmFtpUpload_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.SWFlag == FrmShowDialogFlag.NoDialog)
            {

                this.events.Set();
                return;
            }

            if (this.FinishFlag) // 파일 다운로드. 완료시 
            {
                return;
            }


            string StopMsg = "파일 " + this.UpDownStr + "를 중단 하시겠습니까??";

            this.isClosDiag = true;
            // The prompt text comes from a resource key with a built-in fallback, with {a}
            // replaced by the upload or download word.
            if (MessageBoxEx.Show(iasm.Module.GetIasmResource("__IAS_0037", "파일 {a}를 중단 하시겠습니까??").ReplaceEx("{a}", this.UpDownStr), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                events.Set();
                this.CancelFlag = true;
                // CancelFlag is already set when the paused loop resumes, so that loop stops after
                // at most one more chunk.
                this.isClosDiag = false;
                
              
            }
            else
            {
                // Keeps the form open and releases the paused transfer loops.
                e.Cancel = true;
                this.isClosDiag = false;
            }
        }

        /// <summary>
        /// Keeps picClose pinned 2 pixels from the right edge of the client area.
        /// </summary>
        private void FrmFtpUpload_Resize(object sender, EventArgs e)
        {
            Rectangle rectangle = base.ClientRectangle;
            this.picClose.Left = rectangle.Width - this.picClose.Width - 2;
        }

        /// <summary>
        /// Updates the batch labels on the UI thread: transferred and total sizes, elapsed time
        /// and, once any byte has moved, a linear estimate. For example, 10 MB total with 2 MB sent
        /// after 4 seconds gives 20 seconds total and 16 remaining, and a negative remainder is
        /// shown as zero. NoDialog skips all of it.
        /// </summary>
        public void RefreshTotal()
        {
            if (this.SWFlag == FrmShowDialogFlag.NoDialog) return;
            this.InvokeEx(() =>
            {
                TimeSpan span = DateTime.Now.Subtract(this.DtTransSTART);

                this.lblTotalSIZE.Text = this.TotalSIZE.FormatByte();
                this.lblTransSIZE.Text = this.TransSIZE.FormatByte();
                this.lblTotalSpanTime.Text = span.ToPeriodString(false, true);

                int TotalSec;
                int RemainSec;
                // With no transferred bytes the estimate would divide by zero, so only sizes and
                // elapsed time are shown.
                if (this.TransSIZE == 0)
                {
                    return;
                }
                TotalSec = (int)(this.TotalSIZE * span.TotalSeconds / this.TransSIZE);
                this.lblTotalTime.Text = TotalSec.ToPeriodString();

                // 잔존시간 
                RemainSec = (int)((int)TotalSec - span.TotalSeconds);
                if (RemainSec < 0) RemainSec = 0;
                this.lblRemainSpanTime.Text = RemainSec.ToPeriodString();

            }, AggregateExceptionHandle.MessageBox);

        }
 
        /// <summary>
        /// Returns the current size of an entry's file: the local file for uploads, or an FTP size
        /// query on the server for downloads, after posting a connecting message.
        /// </summary>
        public long GetTargetFileSize(FtpUploadInfo info)
        {
            long TranSIZE = 0;
            if (isUpload)
            {
                // 업로드
                TranSIZE = iasm.File.GetFileSize((info.LocalPath.AddRight("\\")) + info.LocalFile);
            }
            else
            {
                String SVR = "ftp://" + info.ServerAddr + ":" + info.Port.ToString() + "/";
                String SVR_DIR = info.RootDir.RemoveLeft("/").RemoveRight("/") + "/" + info.RemotePath.RemoveLeft("/").AddRight("/");
                SVR_DIR = SVR_DIR.RemoveLeft("//").RemoveLeft("/");

                this.InvokeEx(() =>
                {
                    this.lblProgressText.Text = ("파일확인을 위해" + SVR + " 에 접속중입니다");
                }, AggregateExceptionHandle.MessageBox);


                TranSIZE = (long)iasm.Net.GetFtpFileSize(SVR + SVR_DIR + info.RemoteFile, info.UserID, info.PWD, info.PASSIVE, 10);
            }
            return TranSIZE;
        }

        // 다이얼로그가 핋요없는 형태에 수행하도록 구현. 
        // 실제 일을 수행한다. 
        public bool DoFtpUpload(FtpUploadInfo info, int Index)
        {
            bool RES = false;

            // --
            if (this.SWFlag == FrmShowDialogFlag.Show)
            {
                this.InvokeEx(() =>
                {
                    this.lblFileName.Text = info.FileTitle;
                    this.FileTotalSize.Text = "-";
                    this.TotalTime.Text = "-";
                    this.RemainTime.Text = "-";
                    this.TransferSize.Text = "-";
                    this.SpanTime.Text = "-";
                    this.BPS.Text = "-";
                    this.MaxUP.Text = "";
                    this.lblFileType.Text = "";
                    this.lblPercent.Text = "0%";

                    // Selecting the row highlights the current file; HideSelection is off in
                    // InitializeComponent, so the highlight stays visible without focus.
                    this.ListFile.Items[Index].Selected = true;
                    this.lblCnt.Text = (Index + 1).ToString() + " / " + FileList.Length.ToString() + " 파일을 " + this.UpDownStr + "하고 있습니다.";

                    // ServerFILE holds the local-location line and LocalFILE the server line;
                    // uploads list the local line first, downloads the server line first.
                    string ServerFILE = "로컬 위치 - " + info.LocalPath.AddRight("\\")  + info.LocalFile + "\r\n";
                    string LocalFILE = "서버 위치 - " + info.RemotePath + info.RemoteFile + "\r\n";
                    if (this.isUpload)
                    {
                        this.lblFileLocation.Text = ServerFILE;
                        this.lblFileLocation.Text += LocalFILE;
                    }
                    else
                    {
                        this.lblFileLocation.Text = LocalFILE;
                        this.lblFileLocation.Text += ServerFILE;
                    }

                    // The file name line is added only when the local and remote names match,
                    // compared trimmed and lower-cased.
                    if (info.LocalFile.ToTrimLower() == info.RemoteFile.ToTrimLower())
                    {
                        this.lblFileLocation.Text += "파일 명칭 - " + info.RemoteFile;
                    }


                    // Shows the type name and icon that GetFileTypeIcon returns for the local
                    // path, then disposes the image that was displayed before.
                    var iFI = iasm.Picture.GetFileTypeIcon(info.LocalPath.AddRight("\\") + info.LocalFile, true);
                    this.lblFileType.Text = iFI.szTypeName;
                    Image OldImg = null;
                    if (PicICONFile.BackgroundImage != null)
                    {
                        OldImg = (Image)PicICONFile.BackgroundImage;
                    }

                    if(iFI.ICON != null) this.PicICONFile.BackgroundImage = iFI.ICON.ToBitmap();

                    if(OldImg != null)
                    {
                        OldImg.Dispose();
                        OldImg = null;
                    }

                }, AggregateExceptionHandle.MessageBox);
            }

            // Per-file start time, used for the speed and per-file estimates in RealDoProgress.
            info.StartTime = System.DateTime.Now;

            // Built the same way as in the constructor, so the request URI matches the entry's
            // svr_full.
            string SVR = "ftp://" + info.ServerAddr + ":" + info.Port.ToString() + "/";
            SVR = (SVR.RemoveRight(":21/")).AddRight("/");

            this.InvokeEx(() =>
            {
                this.lblProgressText.Text = (SVR + " 에 접속중입니다");
            }, AggregateExceptionHandle.MessageBox);

            string SVR_DIR = info.RootDir.RemoveLeft("/").RemoveRight("/") + "/" + info.RemotePath.RemoveLeft("/").AddRight("/");
            SVR_DIR = SVR_DIR.RemoveLeft("//").RemoveLeft("/");
                AutoResetEvent OperationComplete;
                Uri requestUri = new Uri(SVR + SVR_DIR + info.RemoteFile);

                // FtpState carries the request, local path, index and entry to the callbacks, and
                // its OperationComplete and OperationException carry the result back.
                FtpState state = new FtpState();
                state.Index = Index;
                state.TAG = info;

                FtpWebRequest request = (FtpWebRequest)WebRequest.Create(requestUri);
                // STOR and RETR are the FTP upload and download commands.
                if (this.isUpload)
                {
                    request.Method = "STOR"; // WebRequestMethods.Ftp.UploadFile;
                }
                else
                {
                    request.Method = "RETR"; // WebRequestMethods.Ftp.DownloadFile;
                }
                request.Credentials = new NetworkCredential(info.UserID, info.PWD);

                request.UsePassive = info.PASSIVE;
                // * Add ==> Use Passive Mode - PASV, 모든 pc에서 잘되지는 않음. 아무값도 가져오지못하는 문제가 발생할 수 있음. 
                state.Request = request;
                state.LocalFile = info.LocalPath.AddRight("\\") + info.LocalFile;

                OperationComplete = state.OperationComplete;

                // 업로드 작업 시작. ============================
                if (this.isUpload)
                {
                    // --------------------------
                    request.BeginGetRequestStream(new AsyncCallback(EndGetStreamCallback), state);
                    // Blocks this worker until EndGetResponseCallback or an exception path sets
                    // the event; only then does the result check below see the final outcome.
                    OperationComplete.WaitOne();
                    // --------------------------

                }
                else
                {
                    // 파일 다운로드 시작. 
                    FtpWebResponse response = null;
                    Stream responseStream = null;
                    BinaryReader reader = null;
                    FileStream outputStream = null;

                    try
                    {
                        // GetResponse starts the data transfer; a server error such as a failed
                        // login throws here and lands in the catch.
                        response = (FtpWebResponse)request.GetResponse();
                        responseStream = response.GetResponseStream();
                        reader = new BinaryReader(responseStream, info.Encoding);

                        byte[] buffer = new byte[bufferLength];

                        int bytesRead = 0;
                        int ReadSumSize = 0;
                        long MaxLen = 0;

                        // FileMode.Create replaces any existing local file, even if the transfer
                        // then fails.
                        outputStream = new FileStream(state.LocalFile, FileMode.Create);

                        // MaxLen is the size measured in the constructor, not queried again, so
                        // the download percent follows that earlier figure.
                        MaxLen = info.FizeSIZE;
                        this.DoProgress(state, MaxLen, 0, 1, Index + 1);

                        do
                        {
                            // A read of 0 bytes marks the end of the stream and ends the loop
                            // after one more progress pass.
                            bytesRead = reader.Read(buffer, 0, buffer.Length);
                            if (bytesRead > 0) outputStream.Write(buffer, 0, bytesRead);

                            ReadSumSize += bytesRead;
                            // TransSIZE is shared across files and feeds the batch labels and the
                            // callback.
                            this.TransSIZE += bytesRead;
                            this.RefreshTotal();
                            this.DoProgress(state, MaxLen, ReadSumSize, 2, Index + 1);

                            // A stop is checked after each chunk, so a cancelled download leaves a
                            // partial file.
                            if (this.CancelFlag)
                            {
                                break;
                            }
                            // 작업 취소시 잠김. 
                            if (this.isClosDiag)
                            {
                                // Spins while the stop question is open, calling iasm.DoEvents
                                // every 1000 turns.
                                int IT = 0;
                                while (this.isClosDiag)
                                {
                                    IT++;
                                    if (IT % 1000 == 0) iasm.DoEvents();
                                }
                            }

                        } while (bytesRead != 0);
                        // Final pass for the file's 100% state in the dialog.
                        this.DoProgress(state, MaxLen, ReadSumSize, 3, Index + 1);
                    }
                    catch (Exception ex)
                    {
                        // Recording the exception makes the result check below count this file as
                        // an error.
                        state.OperationException = ex;
                        state.OperationComplete.Set();

                        string str = ex.ToString();
                        // FTP reply 530 means not logged in, so exception text containing '(530)'
                        // is recorded as a login error and anything else as a download error.
                        if((str.indexOfEx("(530)") >= 0))
                        {
                            this.Success.SetError(HF_Error.FTP_Login_Error, ex.ToString());
                        }
                        else
                        {
                            this.Success.SetError(HF_Error.FTP_Download_Error, ex.ToString());
                        }

                    }

                    // Each cleanup step is guarded on its own so one failing close does not skip
                    // the rest, and the output file is flushed before it is closed.
                    if (reader != null)
                    {
                        try { reader.Close(); }
                        catch { }
                    }

                    if (responseStream != null)
                    {
                        try { responseStream.Close(); }
                        catch { }
                    }

                    if (outputStream != null)
                    {
                        try
                        {
                            outputStream.Flush();
                        }
                        catch { }
                        try { outputStream.Close(); }
                        catch { }
                    }

                    if (response != null)
                    {
                        try { response.Close(); }
                        catch { }
                    }
                }


            string LGMSG = "";
            // A stop is checked before errors, so a cancelled file is counted neither as an error
            // nor as a success.
            if (this.CancelFlag)  // 사용자에 의해 취소 했을 경우!!
            {
                this.InvokeEx(() =>
                {
                    LGMSG = (Index + 1).ToString() + " / " + FileList.Length.ToString() + " 파일이 사용자에 의해 취소되었습니다.";
                    this.lblCnt.Text = LGMSG;
                }, AggregateExceptionHandle.MessageBox);

                RES = false;
            }
            else
            {
                // For uploads the callbacks fill OperationException; for downloads only the catch
                // above does.
                if (state.OperationException != null)
                {
                    this.Count_Err++;
                    if (this.ShowMessage) MessageBox.Show(state.OperationException.ToString(), "오류", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    this.InvokeEx(() =>
                    {
                        this.lblCnt.Text = (Index + 1).ToString() + " / " + FileList.Length.ToString() + " 파일을 오류로 " + this.UpDownStr + "하지 못하였습니다.";
                    }, AggregateExceptionHandle.MessageBox);
                }
                else
                {
                    RES = true;
                    Count_Success++;
                    this.InvokeEx(() =>
                    {
                        // StatusDescription is set only by EndGetResponseCallback, so downloads
                        // never fill it in this class.
                        this.lblProgressText.Text = info.FileTitle + " " + this.UpDownStr + "를 완료하였습니다." + "\nThe operation completed - " + state.StatusDescription;
                        this.lblCnt.Text = (Index + 1).ToString() + " / " + FileList.Length.ToString() + " 파일을 전송하였습니다.";
                    }, AggregateExceptionHandle.MessageBox);
                }
            }

            // Abort ends the request whatever the outcome; any exception from these steps is
            // ignored.
            try {
                request.Abort();
                request = null;
                GC.Collect();
            } catch { }
            return RES;
        }

        /// <summary>
        /// Toggles between the narrow width and a width 170 pixels larger, switching picClose's
        /// image to match.
        /// </summary>
        private void picClose_Click(object sender, EventArgs e)
        {

            if (this.Width == SmallFrmSize)
            {
                this.Width = SmallFrmSize + 170;

                this.picClose.BackgroundImage = this.imageList1.Images[0];
            }
            else
            {
                this.Width = SmallFrmSize;
                this.picClose.BackgroundImage = this.imageList1.Images[1];
            }
            
        }

        // 기본적으로 다운로드 처리
        public void DoProgress(FtpState state, long MaxLen, long curByte, int isFLAG,int FileNo) // 진행 사항에 대한 데이터를 출력. 
        {
            // In NoDialog mode the work runs on the calling thread, because no labels are touched;
            // otherwise it is marshalled to the UI thread through InvokeEx.
            if (SWFlag == FrmShowDialogFlag.NoDialog)
            {
                this.RealDoProgress(state, MaxLen, curByte, isFLAG, FileNo);
            }
            else
            {
                this.InvokeEx(() => {
                    this.RealDoProgress(state, MaxLen, curByte, isFLAG, FileNo);
                }, AggregateExceptionHandle.MessageBox);
            }
        }
        /// <summary>
        /// isFLAG selects the phase: 1 before the first byte, 2 after each chunk, 3 at the end. The
        /// call returns with no update when MaxLen is 0, when the whole percent is 0, or when it
        /// equals LastPercent; for example 2048 of 4096 bytes gives 50, and a second call at 50
        /// does nothing. Otherwise the dialog labels are refreshed and ProgressFnc receives batch
        /// and per-file figures.
        /// </summary>
        public void RealDoProgress(FtpState state, long MaxLen, long curByte, int isFLAG,int FileNo) // 진행 사항에 대한 데이터를 출력. 
        {

            sydetro.Type.FtpUploadInfo info = (sydetro.Type.FtpUploadInfo)state.TAG;
            if (MaxLen == 0)
            {
                return;
            }
            // Float division keeps the fraction before the multiply, and the cast truncates, so
            // 99.9% shows as 99.
            int num = (int)((float)curByte / (float)MaxLen * 100f);
            if (num <= 0)
            {
                return;
            }
            // Clamped to 100 when curByte exceeds MaxLen.
            if (num > 100) num = 100;
            if (LastPercent == num == false)
            {
                this.LastPercent = num;
            }
            else
            {
                return;
            }

            if (this.SWFlag != FrmShowDialogFlag.NoDialog)
            {
                int totalSec;
                if (isFLAG == 1)
                {
                    // 초기화
                    string chkStr = MaxLen.FormatByte();
                    if (this.FileTotalSize.Text != chkStr) this.FileTotalSize.Text = chkStr;

                    info.MaxBPS = 0;


                    Percent.Maximum = 100;
                    // Text updates are queued through BeginInvokeEx, while the direct control
                    // writes in this branch rely on DoProgress having already moved the call onto
                    // the UI thread.
                    this.BeginInvokeEx(() =>
                    {
                        this.lblProgressText.Text = info.FileTitle + " 파일을 " + this.UpDownStr + "중입니다.";
                    }, AggregateExceptionHandle.MessageBox);

                    this.LastPercent = 0;

                }
                else if (isFLAG == 2)
                {
                    Percent.Value = num;

                    this.BeginInvokeEx(() =>
                    {
                        this.lblProgressText.Text = info.FileTitle + " 파일의 " + curByte.FormatByte() + "byte가 " + this.UpDownStr + " 되었습니다.";
                        this.lblPercent.Text = this.LastPercent.ToString() + "%";
                        this.TransferSize.Text = curByte.FormatByte();
                        this.SpanTime.Text = DateTime.Now.Subtract(info.StartTime).ToPeriodString(false, true);
                    }, AggregateExceptionHandle.MessageBox);


                }
                else if (isFLAG == 3)
                {
                    this.BeginInvokeEx(() =>
                    {
                        Percent.Value = Percent.Maximum;
                        this.lblPercent.Text = "100%";
                        this.LastPercent = 100;
                    }, AggregateExceptionHandle.MessageBox);

                }

                // Speed is this file's bytes divided by the seconds since its StartTime, and MaxUP
                // keeps the highest speed seen for the file.
                long curBPS = 0;
                System.TimeSpan AllSpanSec = DateTime.Now.Subtract(info.StartTime); // 전체 경과 시간 


                this.BeginInvokeEx(() =>
                {

                    if (AllSpanSec.TotalSeconds > 0)
                    {
                        curBPS = (long)(curByte / AllSpanSec.TotalSeconds);

                        this.BPS.Text = curBPS.FormatByte();

                        // 최고치를 게속 상승 시킴. 
                        if (this.LastPercent > 0 && curBPS > info.MaxBPS)
                        {
                            info.MaxBPS = curBPS;
                            this.MaxUP.Text = "최대속도: " + info.MaxBPS.FormatByte() + "byte";
                        }

                    }
                    else
                    {
                        this.BPS.Text = "";
                    }
                }, AggregateExceptionHandle.MessageBox);
                // Linear per-file estimate, where curByte is nonzero because a zero percent
                // returned earlier: 4096 bytes total with 1024 sent after 2 seconds gives 8
                // seconds total and 6 remaining.
                totalSec = (int)((MaxLen * AllSpanSec.TotalSeconds) / curByte);
                this.TotalTime.Text = totalSec.ToPeriodString();

                // 잔존시간 
                int REMSec = (int)(totalSec - AllSpanSec.TotalSeconds);
                if (REMSec < 0) REMSec = 0; // 혹시 오버하면 강제로 0으로 표시함. 

                this.BeginInvokeEx(() =>
                {
                    this.RemainTime.Text = REMSec.ToPeriodString();
                }, AggregateExceptionHandle.MessageBox);

     
            }

            // The callback runs only when a progress function was supplied; the caller data is
            // passed through as given, even when it is null.
            if (this.ProgressFnc != null)
            {

                // Batch figures: average speed since DtTransSTART, and total and remaining time
                // scaled from TransSIZE against TotalSIZE; the spans stay zero until both time and
                // bytes have passed.
                long aBPS = 0;
                TimeSpan spanSec = DateTime.Now.Subtract(this.DtTransSTART);
                TimeSpan spanTotal = new TimeSpan(00, 00, 00);
                TimeSpan spanRemain = new TimeSpan(00,00,00);
                if (spanSec.TotalSeconds > 0)
                {
                    aBPS = (long)(TransSIZE / spanSec.TotalSeconds);

                    if (TransSIZE > 0)
                    {
                        int TotalSec = (int)(TotalSIZE * spanSec.TotalSeconds / TransSIZE);
                        spanTotal = new TimeSpan(00, 00, TotalSec);
                        int RemainSec = (int)((int)TotalSec - spanSec.TotalSeconds);
                        if (RemainSec < 0) RemainSec = 0;
                        spanRemain = new TimeSpan(00, 00, RemainSec);
                    }
                }

                // 개개인에 대한 시간 확보 
                TimeSpan uspanSec = DateTime.Now.Subtract(info.StartTime);
                // Per-file spans from the entry's StartTime, estimated the same way from curByte
                // against MaxLen.
                TimeSpan uspanTotal = new TimeSpan(00, 00, 00);
                TimeSpan uspanRemain = new TimeSpan(00,00,00);
                if (uspanSec.TotalSeconds > 0)
                {
                    if (curByte > 0)
                    {
                        int TotalSec = (int)(MaxLen * uspanSec.TotalSeconds / curByte);
                        uspanTotal = new TimeSpan(00, 00, TotalSec);
                        int RemainSec = (int)((int)TotalSec - uspanSec.TotalSeconds);
                        if (RemainSec < 0) RemainSec = 0;
                        uspanRemain = new TimeSpan(00, 00, RemainSec);
                    }
                }

                // Direction is taken from isUpload at each call, not from Success.
                sydetro.Type.WebUpDownType upType = WebUpDownType.Download;
                if(isUpload)upType = WebUpDownType.Upload;

                // Arguments come in two groups, batch values first and then the single file's
                // values, followed by the batch speed and the caller data.
                this.ProgressFnc(
                upType,
                WebProtocol.Ftp,

                this.ArLocalFiles,
                info.local_full,

                this.ArWebFiles,
                info.svr_full,

                this.TotalSIZE,
                this.TransSIZE,
                (int)((double)this.TransSIZE / (double)this.TotalSIZE * 100.0),
                this.DtTransSTART,
                spanTotal,
                spanSec,
                spanRemain,
                FileNo,


                //실제 단일 파일에 대한 부분
                MaxLen,
                curByte,
                (int)((double)curByte / (double)MaxLen * 100.0),
                info.StartTime,
                uspanTotal,
                uspanSec,
                uspanRemain,
                aBPS,
                  this.ProgressFncData);

            }
        }

        // 업로드
        private void EndGetStreamCallback(IAsyncResult ar) // Filestream to Ftp
        {
            // AsyncCallback entry point for BeginGetRequestStream; passing no state selects the
            // asynchronous branch of the overload below.
            EndGetStreamCallback(ar, null);
        }

        /// <summary>
        /// Copies the local file into the FTP request stream in 2048-byte chunks, then asks for the
        /// response. With ar set it ends the asynchronous stream request and continues with
        /// BeginGetResponse; with only m_state it opens the stream and reads the response
        /// synchronously. An exception is stored on the state and the event is set so the waiting
        /// worker wakes.
        /// </summary>
        private void EndGetStreamCallback(IAsyncResult ar, FtpState m_state = null)
        {
            FtpState state = null;

            if (ar != null)
            {
                state = ((FtpState)ar.AsyncState);
            }
            else
            {
                state = m_state;
            }
            

            Stream requestStream = null;
            try
            {
                if (m_state == null)
                {
                    requestStream = state.Request.EndGetRequestStream(ar);
                }
                else
                {
                    requestStream = state.Request.GetRequestStream();

                }

                // Read the file from the disk and write it to the FTP
                //  request stream.
                byte[] buffer = new byte[bufferLength];
                int readBytes = 0;
                int ReadSumSize = 0;
                FileStream fs = null;

                // MaxLen is the file's length when opened, so the upload percent uses the current
                // size rather than the constructor's figure.
                fs = File.OpenRead(state.LocalFile);
                long MaxLen = fs.Length;
                this.DoProgress(state, MaxLen, ReadSumSize, 1, state.Index + 1);

                do
                {

                    // A final read of 0 bytes writes nothing and ends the loop.
                    readBytes = fs.Read(buffer, 0, bufferLength);
                    requestStream.Write(buffer, 0, readBytes);

                    ReadSumSize += readBytes;
                    this.TransSIZE += readBytes;
                    this.RefreshTotal();
                    this.DoProgress(state, MaxLen, ReadSumSize, 2, state.Index + 1);

                    if (this.CancelFlag)
                    {
                        break;
                    }
                    // 작업 취소시 잠김. 
                    if (this.isClosDiag)
                    {
                        int IT = 0;
                        while (this.isClosDiag)
                        {
                            IT++;
                            if (IT % 1000 == 0) iasm.DoEvents();
                        }
                    }



                } while (readBytes != 0);
                this.DoProgress(state, MaxLen, ReadSumSize, 3, state.Index + 1);

                {
                    if (fs != null)
                    {
                        try { fs.Close(); }
                        catch { }

                        try { fs.Dispose(); fs = null; }
                        catch { }
                    }

                    // Closing the request stream finishes sending the STOR data, which has to
                    // happen before the response is requested.
                    if (requestStream != null)
                    {
                        try { requestStream.Close(); requestStream = null; }
                        catch { }
                    }
                }
                // The synchronous path calls the response step directly; the asynchronous path
                // chains to EndGetResponseCallback.
                if (m_state != null)
                {
                    EndGetResponseCallback(null, m_state);
                }
                else
                {
                    state.Request.BeginGetResponse(new AsyncCallback(EndGetResponseCallback),
                    state);
                }
            }
            catch (Exception ex) // 여기서 에러 발생하면 안됨. 
            {
                this.Success.SetError(HF_Error.RequestStreamCallBack_Error, ex.ToString());
                state.OperationException = ex;
                state.OperationComplete.Set();
            }
        }

        /// <summary>
        /// AsyncCallback entry point for BeginGetResponse; passing no state selects the
        /// asynchronous branch of the overload below.
        /// </summary>
        private void EndGetResponseCallback(IAsyncResult ar)
        {
            EndGetResponseCallback(ar, null);
        }

        /// <summary>
        /// Completes the request, keeps the server's status text on the state and sets
        /// OperationComplete. On failure the exception goes onto the state and into Success, and
        /// the event is still set so DoFtpUpload wakes.
        /// </summary>
        private void EndGetResponseCallback(IAsyncResult ar, FtpState m_state = null)
        {
            FtpState state = null;

            if (ar != null)
            {
                state = ((FtpState)ar.AsyncState); // 핋요 
            }
            else
            {
                state = m_state;
            }

            FtpWebResponse response;
            try
            {
                if (m_state == null)
                {
                    response = (FtpWebResponse)state.Request.EndGetResponse(ar);
                }
                else
                {
                    response = (FtpWebResponse)state.Request.GetResponse();
                }

                response.Close();

                state.StatusDescription = response.StatusDescription;
                // Signal the main application thread that
                //  the operation is complete.
                state.OperationComplete.Set();
            }
            catch (Exception e)
            {
                this.Success.SetError(HF_Error.ResponseCallBack_Error, e.ToString());

                // Return exceptions to the main application thread.
                state.OperationException = e;
                state.OperationComplete.Set();

            }
        }

        

        /// <summary>
        /// Disposes the components container, which holds imageList1, along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

       

        /// <summary>
        /// Creates and lays out the controls from the form's resources, and wires Load, Shown,
        /// Resize and FormClosing plus the picClose click to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmFtpUpload));
            this.PanHeader = new System.Windows.Forms.Panel();
            this.picClose = new System.Windows.Forms.PictureBox();
            this.picIcon = new System.Windows.Forms.PictureBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblDesc = new System.Windows.Forms.Label();
            this.PanMain = new System.Windows.Forms.Panel();
            this.PicICONFile = new System.Windows.Forms.PictureBox();
            this.Percent = new System.Windows.Forms.ProgressBar();
            this.lblPercent = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblFileLocation = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.lblFileName = new System.Windows.Forms.Label();
            this.lblFileType = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.grpDetail = new System.Windows.Forms.GroupBox();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.pictureBox7 = new System.Windows.Forms.PictureBox();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.BPS = new System.Windows.Forms.Label();
            this.SpanTime = new System.Windows.Forms.Label();
            this.lblCnt = new System.Windows.Forms.Label();
            this.TotalTime = new System.Windows.Forms.Label();
            this.MaxUP = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.TransferSize = new System.Windows.Forms.Label();
            this.RemainTime = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.FileTotalSize = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.lblProgressText = new System.Windows.Forms.Label();
            this.ListFile = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.label2 = new System.Windows.Forms.Label();
            this.lblTotalSIZE = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lblTransSIZE = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lblTotalSpanTime = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblRemainSpanTime = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lblTotalTime = new System.Windows.Forms.Label();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.PanHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).BeginInit();
            this.PanMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PicICONFile)).BeginInit();
            this.grpDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // PanHeader
            // 
            this.PanHeader.BackgroundImage = sydetro.Properties.Resources.defaultlibrary;
            resources.ApplyResources(this.PanHeader, "PanHeader");
            this.PanHeader.Controls.Add(this.picClose);
            this.PanHeader.Controls.Add(this.picIcon);
            this.PanHeader.Controls.Add(this.lblTitle);
            this.PanHeader.Controls.Add(this.lblDesc);
            this.PanHeader.Name = "PanHeader";
            // 
            // picClose
            // 
            this.picClose.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.picClose, "picClose");
            this.picClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picClose.Name = "picClose";
            this.picClose.TabStop = false;
            this.picClose.Click += new System.EventHandler(this.picClose_Click);
            // 
            // picIcon
            // 
            resources.ApplyResources(this.picIcon, "picIcon");
            this.picIcon.BackColor = System.Drawing.Color.Transparent;
            this.picIcon.Name = "picIcon";
            this.picIcon.TabStop = false;
            // 
            // lblTitle
            // 
            resources.ApplyResources(this.lblTitle, "lblTitle");
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Name = "lblTitle";
            // 
            // lblDesc
            // 
            resources.ApplyResources(this.lblDesc, "lblDesc");
            this.lblDesc.BackColor = System.Drawing.Color.Transparent;
            this.lblDesc.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblDesc.Name = "lblDesc";
            // 
            // PanMain
            // 
            this.PanMain.Controls.Add(this.PicICONFile);
            this.PanMain.Controls.Add(this.Percent);
            this.PanMain.Controls.Add(this.lblPercent);
            this.PanMain.Controls.Add(this.label4);
            this.PanMain.Controls.Add(this.lblFileLocation);
            this.PanMain.Controls.Add(this.label12);
            this.PanMain.Controls.Add(this.lblFileName);
            this.PanMain.Controls.Add(this.lblFileType);
            this.PanMain.Controls.Add(this.label1);
            this.PanMain.Controls.Add(this.grpDetail);
            this.PanMain.Controls.Add(this.lblProgressText);
            resources.ApplyResources(this.PanMain, "PanMain");
            this.PanMain.Name = "PanMain";
            // 
            // PicICONFile
            // 
            resources.ApplyResources(this.PicICONFile, "PicICONFile");
            this.PicICONFile.Name = "PicICONFile";
            this.PicICONFile.TabStop = false;
            // 
            // Percent
            // 
            resources.ApplyResources(this.Percent, "Percent");
            this.Percent.Name = "Percent";
            // 
            // lblPercent
            // 
            resources.ApplyResources(this.lblPercent, "lblPercent");
            this.lblPercent.Name = "lblPercent";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // lblFileLocation
            // 
            resources.ApplyResources(this.lblFileLocation, "lblFileLocation");
            this.lblFileLocation.BackColor = System.Drawing.SystemColors.Control;
            this.lblFileLocation.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblFileLocation.Name = "lblFileLocation";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // lblFileName
            // 
            resources.ApplyResources(this.lblFileName, "lblFileName");
            this.lblFileName.BackColor = System.Drawing.Color.White;
            this.lblFileName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblFileName.Name = "lblFileName";
            // 
            // lblFileType
            // 
            resources.ApplyResources(this.lblFileType, "lblFileType");
            this.lblFileType.ForeColor = System.Drawing.Color.DarkGray;
            this.lblFileType.Name = "lblFileType";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // grpDetail
            // 
            this.grpDetail.Controls.Add(this.pictureBox5);
            this.grpDetail.Controls.Add(this.pictureBox4);
            this.grpDetail.Controls.Add(this.pictureBox7);
            this.grpDetail.Controls.Add(this.pictureBox6);
            this.grpDetail.Controls.Add(this.pictureBox3);
            this.grpDetail.Controls.Add(this.pictureBox2);
            this.grpDetail.Controls.Add(this.BPS);
            this.grpDetail.Controls.Add(this.SpanTime);
            this.grpDetail.Controls.Add(this.lblCnt);
            this.grpDetail.Controls.Add(this.TotalTime);
            this.grpDetail.Controls.Add(this.MaxUP);
            this.grpDetail.Controls.Add(this.label17);
            this.grpDetail.Controls.Add(this.label13);
            this.grpDetail.Controls.Add(this.TransferSize);
            this.grpDetail.Controls.Add(this.RemainTime);
            this.grpDetail.Controls.Add(this.label15);
            this.grpDetail.Controls.Add(this.label9);
            this.grpDetail.Controls.Add(this.FileTotalSize);
            this.grpDetail.Controls.Add(this.label6);
            this.grpDetail.Controls.Add(this.label11);
            resources.ApplyResources(this.grpDetail, "grpDetail");
            this.grpDetail.Name = "grpDetail";
            this.grpDetail.TabStop = false;
            // 
            // pictureBox5
            // 
            resources.ApplyResources(this.pictureBox5, "pictureBox5");
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.TabStop = false;
            // 
            // pictureBox4
            // 
            resources.ApplyResources(this.pictureBox4, "pictureBox4");
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.TabStop = false;
            // 
            // pictureBox7
            // 
            resources.ApplyResources(this.pictureBox7, "pictureBox7");
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.TabStop = false;
            // 
            // pictureBox6
            // 
            resources.ApplyResources(this.pictureBox6, "pictureBox6");
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.TabStop = false;
            // 
            // pictureBox3
            // 
            resources.ApplyResources(this.pictureBox3, "pictureBox3");
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox2
            // 
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // BPS
            // 
            resources.ApplyResources(this.BPS, "BPS");
            this.BPS.BackColor = System.Drawing.Color.Ivory;
            this.BPS.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.BPS.Name = "BPS";
            // 
            // SpanTime
            // 
            resources.ApplyResources(this.SpanTime, "SpanTime");
            this.SpanTime.BackColor = System.Drawing.Color.Ivory;
            this.SpanTime.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.SpanTime.Name = "SpanTime";
            // 
            // lblCnt
            // 
            resources.ApplyResources(this.lblCnt, "lblCnt");
            this.lblCnt.ForeColor = System.Drawing.Color.DarkKhaki;
            this.lblCnt.Name = "lblCnt";
            // 
            // TotalTime
            // 
            resources.ApplyResources(this.TotalTime, "TotalTime");
            this.TotalTime.BackColor = System.Drawing.Color.Ivory;
            this.TotalTime.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.TotalTime.Name = "TotalTime";
            // 
            // MaxUP
            // 
            resources.ApplyResources(this.MaxUP, "MaxUP");
            this.MaxUP.ForeColor = System.Drawing.Color.Silver;
            this.MaxUP.Name = "MaxUP";
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // TransferSize
            // 
            resources.ApplyResources(this.TransferSize, "TransferSize");
            this.TransferSize.BackColor = System.Drawing.Color.Ivory;
            this.TransferSize.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.TransferSize.Name = "TransferSize";
            // 
            // RemainTime
            // 
            resources.ApplyResources(this.RemainTime, "RemainTime");
            this.RemainTime.BackColor = System.Drawing.Color.Ivory;
            this.RemainTime.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.RemainTime.ForeColor = System.Drawing.Color.SteelBlue;
            this.RemainTime.Name = "RemainTime";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // FileTotalSize
            // 
            resources.ApplyResources(this.FileTotalSize, "FileTotalSize");
            this.FileTotalSize.BackColor = System.Drawing.Color.Ivory;
            this.FileTotalSize.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.FileTotalSize.Name = "FileTotalSize";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // lblProgressText
            // 
            resources.ApplyResources(this.lblProgressText, "lblProgressText");
            this.lblProgressText.BackColor = System.Drawing.Color.Transparent;
            this.lblProgressText.ForeColor = System.Drawing.Color.DarkCyan;
            this.lblProgressText.Name = "lblProgressText";
            // 
            // ListFile
            // 
            resources.ApplyResources(this.ListFile, "ListFile");
            this.ListFile.CheckBoxes = true;
            this.ListFile.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.ListFile.FullRowSelect = true;
            this.ListFile.GridLines = true;
            this.ListFile.HideSelection = false;
            this.ListFile.MultiSelect = false;
            this.ListFile.Name = "ListFile";
            this.ListFile.UseCompatibleStateImageBehavior = false;
            this.ListFile.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.Color.Silver;
            this.label2.Name = "label2";
            // 
            // lblTotalSIZE
            // 
            resources.ApplyResources(this.lblTotalSIZE, "lblTotalSIZE");
            this.lblTotalSIZE.BackColor = System.Drawing.Color.White;
            this.lblTotalSIZE.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblTotalSIZE.Name = "lblTotalSIZE";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.ForeColor = System.Drawing.Color.Silver;
            this.label5.Name = "label5";
            // 
            // lblTransSIZE
            // 
            resources.ApplyResources(this.lblTransSIZE, "lblTransSIZE");
            this.lblTransSIZE.BackColor = System.Drawing.Color.White;
            this.lblTransSIZE.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblTransSIZE.Name = "lblTransSIZE";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.ForeColor = System.Drawing.Color.Silver;
            this.label8.Name = "label8";
            // 
            // lblTotalSpanTime
            // 
            resources.ApplyResources(this.lblTotalSpanTime, "lblTotalSpanTime");
            this.lblTotalSpanTime.BackColor = System.Drawing.Color.White;
            this.lblTotalSpanTime.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblTotalSpanTime.ForeColor = System.Drawing.Color.Black;
            this.lblTotalSpanTime.Name = "lblTotalSpanTime";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = System.Drawing.SystemColors.WindowFrame;
            this.label3.Name = "label3";
            // 
            // lblRemainSpanTime
            // 
            resources.ApplyResources(this.lblRemainSpanTime, "lblRemainSpanTime");
            this.lblRemainSpanTime.BackColor = System.Drawing.Color.White;
            this.lblRemainSpanTime.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblRemainSpanTime.ForeColor = System.Drawing.Color.Teal;
            this.lblRemainSpanTime.Name = "lblRemainSpanTime";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.ForeColor = System.Drawing.Color.Silver;
            this.label7.Name = "label7";
            // 
            // lblTotalTime
            // 
            resources.ApplyResources(this.lblTotalTime, "lblTotalTime");
            this.lblTotalTime.BackColor = System.Drawing.Color.White;
            this.lblTotalTime.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblTotalTime.ForeColor = System.Drawing.Color.Black;
            this.lblTotalTime.Name = "lblTotalTime";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "btn_delete.png");
            this.imageList1.Images.SetKeyName(1, "btn_debug.png");
            // 
            // FrmFtpUpload
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lblRemainSpanTime);
            this.Controls.Add(this.lblTotalTime);
            this.Controls.Add(this.lblTotalSpanTime);
            this.Controls.Add(this.lblTransSIZE);
            this.Controls.Add(this.lblTotalSIZE);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.ListFile);
            this.Controls.Add(this.PanMain);
            this.Controls.Add(this.PanHeader);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.Name = "FrmFtpUpload";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmFtpUpload_FormClosing);
            this.Load += new System.EventHandler(this.FrmFtpUpload_Load);
            this.Shown += new System.EventHandler(this.FrmFtpUpload_Shown);
            this.Resize += new System.EventHandler(this.FrmFtpUpload_Resize);
            this.PanHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).EndInit();
            this.PanMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PicICONFile)).EndInit();
            this.grpDetail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);

        }

        
    }
}
