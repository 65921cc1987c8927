/*
 * Shows a dialog with the progress of one file being sent or received. It is built from either a
 * PKFileInfo or a FileTransResult. The constructor fills in the fixed parts and calls DoStartFile
 * to reset every progress field. After the Shown event sets isShowned, callers report status
 * through FireOnFileProgress or SetMessage, which hand the control updates to the form's thread
 * through ExtensionControl.InvokeEx. Progress ticks are limited to one every 300 ms, and an end or
 * error status replaces the message text. WaitForShow lets a caller wait up to five seconds for
 * the form to appear, and DoClose or InvokeClose close it through Invoke.
 */
using sydetro.Type;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace sydetro.Base.Socket
{
    public class FrmFileProgress : Form
    {
        private Panel PanHeader;

        private Button btnClearAll;

        private PictureBox picIcon;

        public Label lblTitle;

        private Label lblDesc;

        private Label label1;

        private Label FileName;

        private Label label4;

        private Label lblPercent;

        private GroupBox grpDetail;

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

        private PictureBox picTargetIcon;

        private ImageList imageList1;

        private PictureBox pictureBox5;

        private PictureBox pictureBox4;

        private PictureBox pictureBox7;

        private PictureBox pictureBox6;

        private PictureBox pictureBox3;

        private PictureBox pictureBox2;

        private Label lblMessage;

        private Label label2;

        private sydetro.Win.Tool.UI.ProgressBarV Percent;

        private Label lblSendBack;

        private Label lblSendImg;

        /// <summary>
        /// The FileTransResult source, set only by the second constructor. Where both sources are
        /// checked, this one is checked before PKinfo.
        /// </summary>
        public FileTransResult FInfo = null;

        /// <summary>
        /// The PKFileInfo source, set only by the first constructor. It is used only when FInfo is
        /// null.
        /// </summary>
        public PKFileInfo PKinfo = null;

        /// <summary>
        /// Set to true just before the form closes itself on a FileError status, so the owner can
        /// tell an error close from a normal one.
        /// </summary>
        public bool ForcedExit = false;

        public bool isSystemFileMode = false;

        /// <summary>
        /// Becomes true in the Shown handler. Until then, SetMessage and both FireOnFileProgress
        /// overloads return without doing anything, and WaitForShow keeps looping.
        /// </summary>
        public bool isShowned = false;

        public bool isSend = false;

        /// <summary>
        /// Time of the last FileProgress update that was drawn. It starts at construction time, so
        /// progress ticks in the first 300 ms after the form is built are also dropped.
        /// </summary>
        private DateTime LastFileProgressDT = DateTime.Now;

        /// <summary>
        /// Minimum gap in milliseconds between two drawn FileProgress updates. Other statuses
        /// ignore it.
        /// </summary>
        private double refreshLimitProg = 300;

        public FrmFileProgress(PKFileInfo _info, bool m_issend)
        {
            // InitializeComponent runs before any control is touched; NormalizeForm and the label
            // assignments below depend on it.
            InitializeComponent();
            this.PKinfo = _info;
            this.isSend = m_issend;
            iasm.Project.NormalizeForm(this.PanHeader, this.picIcon, this.lblTitle, this.lblDesc, null, null, "", "", HorizontalAlignment.Left, 3, false, true, true);
            this.lblMessage.Text = "대상에 연결중입니다. 잠시만 기다려주시기 바랍니다.";
            // Here the file size comes from PKinfo; the other constructor takes it from FInfo.
            this.FileTotalSize.Text = ExtensionNumber.FormatByte(this.PKinfo.FileSize) + " Bytes";
            if (this.isSend)
            {
                // For sending, the header icon and background are copied from the Image properties
                // of lblSendImg and lblSendBack. Those two labels only hold resource images. When
                // receiving, the designer images stay in place.
                this.picIcon.Image = this.lblSendImg.Image;
                this.PanHeader.BackgroundImage = this.lblSendBack.Image;
                this.lblTitle.Text = "파일을 전송합니다.";
            }
            else
            {
                this.lblTitle.Text = "파일을 수신합니다.";
            }
            // DoStartFile checks FInfo first. FInfo is null with this constructor, so the file
            // names come from PKinfo.
            this.DoStartFile();
        }

        public FrmFileProgress(FileTransResult _info, bool _isSystemFileMode, bool m_isSend)
        {
            this.FInfo = _info;
            // On a null result, construction stops before InitializeComponent runs, so isSend,
            // isSystemFileMode and every control are left unset.
            if (this.FInfo == null)
            {
                return;
            }
            this.isSend = m_isSend;
            InitializeComponent();
            iasm.Project.NormalizeForm(this.PanHeader, this.picIcon, this.lblTitle, this.lblDesc, null, null, "", "", HorizontalAlignment.Left, 3, false, true, true);
            this.isSystemFileMode = _isSystemFileMode;
            this.lblMessage.Text = "대상에 연결중입니다. 잠시만 기다려주시기 바랍니다.";
            this.FileTotalSize.Text = ExtensionNumber.FormatByte(this.FInfo.FileSize) + " Bytes";
            if (this.isSend)
            {
                this.picIcon.Image = this.lblSendImg.Image;
                this.PanHeader.BackgroundImage = this.lblSendBack.Image;
                this.lblTitle.Text = "파일을 전송합니다.";
            }
            else
            {
                this.lblTitle.Text = "파일을 수신합니다.";
            }
            this.DoStartFile();
        }

        private void FrmFileProgress_Load(object sender, EventArgs e)
        {
            // Keeps the dialog above other windows and asks iasm.Process to bring it to the
            // foreground when it loads.
            base.TopMost = true;
            iasm.Process.ForegroundWindow(this);
        }

        private void FrmFileProgress_Shown(object sender, EventArgs e)
        {
            this.isShowned = true;
            iasm.DoEvents(false);
        }

        private void FrmFileProgress_Resize(object sender, EventArgs e)
        {
            Rectangle rectangle = base.ClientRectangle;
        }

        private void FrmFileProgress_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// Loops until isShowned turns true or more than 5 seconds have passed, whichever comes
        /// first. Every fifth pass calls iasm.DoEvents. The loop spins without sleeping, and a
        /// timeout ends it silently with no error or flag.
        /// </summary>
        public void WaitForShow()
        {
            if (this.isShowned)
            {
                return;
            }
            int num = 0;
            DateTime now = DateTime.Now;
            while (!this.isShowned)
            {
                int num2 = num;
                num = num2 + 1;
                if (num % 5 == 0)
                {
                    iasm.DoEvents(false);
                }
                // The 5 second limit ends the wait even if Shown never runs.
                if (DateTime.Now.Subtract(now).TotalSeconds > 5.0)
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Resets the progress bar to a 0 to 100 range at 0, and sets each statistic label to "-".
        /// </summary>
        public void DoStartFile()
        {
            this.Percent.MaxValue = 100;
            this.Percent.MinValue = 0;
            this.Percent.Value = 0;
            this.lblPercent.Text = "0%";
            this.TransferSize.Text = "-";
            this.SpanTime.Text = "-";
            this.TotalTime.Text = "-";
            this.RemainTime.Text = "-";
            this.BPS.Text = "-";
            string filename = "";
            string remoteFile = "";
            // The file names come from FInfo if it is set, otherwise from PKinfo. If neither is
            // set, both names stay empty.
            if (this.FInfo != null)
            {
                filename = this.FInfo.FileName;
                remoteFile = this.FInfo.RemoteFile;
            }
            else if (this.PKinfo != null)
            {
                filename = this.PKinfo.TargetFile;
                remoteFile = this.PKinfo.ReceiveFile;
            }
            string fileName = iasm.File.GetFileName(filename);
            string fileName2 = iasm.File.GetFileName(remoteFile);
            // The local and remote names are compared after ExtensionString.ToTrimLower. A match
            // shows the name once. A mismatch shows both, so local a.txt and remote b.txt appear
            // as "a.txt [b.txt]".
            if (ExtensionString.ToTrimLower(fileName) == ExtensionString.ToTrimLower(fileName2))
            {
                this.FileName.Text = fileName;
            }
            else
            {
                this.FileName.Text = fileName + " [" + fileName2 + "]";
            }
            FileTypeIcon fileTypeIcon = null;
            // Any exception from iasm.Picture.GetFileTypeIcon is swallowed, leaving picTargetIcon
            // unchanged.
            try
            {
                fileTypeIcon = iasm.Picture.GetFileTypeIcon(filename, true);
            }
            catch
            {
            }
            if (fileTypeIcon != null && fileTypeIcon.ICON != null)
            {
                // The icon is added to imageList1, but the picture box always shows the image at
                // index 0 of the list.
                this.imageList1.Images.Add(fileTypeIcon.ICON);
                this.picTargetIcon.Image = this.imageList1.Images[0];
                this.picTargetIcon.Visible = true;
            }
            this.FrmFileProgress_Resize(null, null);
            base.Refresh();
        }

        /// <summary>
        /// Sets lblMessage only when the form is visible according to ExtensionControl.VisibleREAL
        /// and Shown has already fired. Earlier calls are dropped, not queued. The update runs
        /// through InvokeEx with AggregateExceptionHandle.MessageBox as the exception handling
        /// mode.
        /// </summary>
        public void SetMessage(string Message)
        {
            if (!ExtensionControl.VisibleREAL(this))
            {
                return;
            }
            if (!this.isShowned)
            {
                return;
            }
            ExtensionControl.InvokeEx(this, delegate
            {
                this.lblMessage.Text = Message;
                this.lblMessage.Refresh();
            }, AggregateExceptionHandle.MessageBox);
        }

        /// <summary>
        /// Control.Invoke blocks the caller until Close has run on the form's thread. It throws if
        /// the window handle does not exist yet.
        /// </summary>
        public void InvokeClose()
        {
            this.Invoke(new MethodInvoker(delegate
            {
                this.Close();
            }));
        }

        /// <summary>
        /// Pass useinvoke as false only when already on the form's thread. The default of true
        /// sends Close through Invoke, which blocks the caller until Close runs.
        /// </summary>
        public void DoClose(bool useinvoke = true)
        {
            if (useinvoke)
            {
                this.Invoke(new MethodInvoker(delegate
                {
                    Close();
                }));
                return;
            }
            this.Close();
        }

        /// <summary>
        /// Draws one status report from a ProgressCalculator. It keeps the same visibility and
        /// Shown checks as SetMessage.
        /// </summary>
        public void FireOnFileProgress(ProgressCalculator arg, FileStatusCode m_Status)
        {
            if (!ExtensionControl.VisibleREAL(this))
            {
                return;
            }
            if (!this.isShowned)
            {
                return;
            }
            // Only FileProgress is throttled. For example, if a tick is drawn at 0 ms, a tick at
            // 200 ms is dropped and one at 350 ms is drawn. FileStart, FileEnd and FileError are
            // never dropped, and they do not move LastFileProgressDT.
            if (m_Status == FileStatusCode.FileProgress)
            {
                if (DateTime.Now.Subtract(this.LastFileProgressDT).TotalMilliseconds <= this.refreshLimitProg)
                {
                    return;
                }
                this.LastFileProgressDT = DateTime.Now;
            }
            bool showCompleteMessageInDialog = false;
            string local = "";
            string remoteFile = "";
            // Chooses the names and the completion-dialog flag from FInfo if it is set, otherwise
            // from PKinfo. The names are read here, outside the delegate.
            if (this.FInfo != null)
            {
                local = this.FInfo.FileName;
                remoteFile = this.FInfo.RemoteFile;
                showCompleteMessageInDialog = this.FInfo.ShowCompleteMessageInDialog;
            }
            else if (this.PKinfo != null)
            {
                local = this.PKinfo.TargetFile;
                remoteFile = this.PKinfo.ReceiveFile;
                showCompleteMessageInDialog = this.PKinfo.ShowCompleteMessageInDialog;
            }
            ExtensionControl.InvokeEx(this, delegate
            {
                // The cast drops the fraction, so 99.9 percent is shown as 99 on both the bar and
                // the label.
                this.Percent.Value = (int)arg.Percent;
                this.lblPercent.Text = ((int)arg.Percent).ToString() + "%";
                this.TransferSize.Text = ExtensionNumber.FormatByte(arg.TransferSize) + " Bytes";
                this.SpanTime.Text = arg.SpanTime;
                this.TotalTime.Text = arg.TotalTime;
                this.RemainTime.Text = arg.RemainTime;
                this.BPS.Text = ExtensionNumber.FormatByte(arg.BPS) + " Bytes";
                // FileStart sets the in-progress message according to this.isSend. FileProgress
                // changes only the numbers. Any status other than FileEnd and FileError leaves the
                // message as it is.
                switch (m_Status)
                {
                    case FileStatusCode.FileStart:
                        if (this.isSend)
                        {
                            this.lblMessage.Text = "대상에게 파일을 전송하고 있습니다.";
                        }
                        else
                        {
                            this.lblMessage.Text = "대상에게 파일을 수신하고 있습니다.";
                        }
                        break;
                    case FileStatusCode.FileProgress:
                        break;
                    default:
                        // On completion, the message names the local file when sending and the
                        // remote file when receiving. The percent label is then hidden, and a
                        // modal message box is shown only if the source's
                        // ShowCompleteMessageInDialog flag is set.
                        if (m_Status == FileStatusCode.FileEnd)
                        {
                            if (this.isSend)
                            {
                                this.lblMessage.Text = local + " 파일을 모두 전송하였습니다.";
                            }
                            else
                            {
                                this.lblMessage.Text = remoteFile + " 파일을 모두 수신 하였습니다.";
                            }
                            this.lblMessage.ForeColor = Color.SteelBlue;
                            this.lblPercent.Visible = false;
                            if (showCompleteMessageInDialog)
                            {
                                MessageBox.Show(this.lblMessage.Text, "FILE", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                        }
                        else if (m_Status == FileStatusCode.FileError)
                        {
                            if (this.isSend)
                            {
                                this.lblMessage.Text = local + " 파일 전송중 오류가 발생하였습니다";
                            }
                            else
                            {
                                this.lblMessage.Text = remoteFile + " 파일 수신중 오류가 발생하였습니다";
                            }
                            Label label = this.lblMessage;
                            label.Text = label.Text + arg.Message;
                            this.lblMessage.ForeColor = Color.Red;
                            MessageBox.Show(this.lblMessage.Text, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            this.ForcedExit = true;
                            this.Close();
                            return;
                        }
                        break;
                }
                this.Invalidate();
            }, AggregateExceptionHandle.MessageBox);
        }

        /// <summary>
        /// Does the same work for OnFileProgressEventArgs. The byte count and percent come from
        /// arg.info, while the times and speed come from arg itself. The direction is taken from
        /// info.isSend, not from the form's isSend.
        /// </summary>
        public void FireOnFileProgress(OnFileProgressEventArgs arg, FileStatusCode m_Status)
        {
            if (!ExtensionControl.VisibleREAL(this))
            {
                return;
            }
            if (!this.isShowned)
            {
                return;
            }
            if (m_Status == FileStatusCode.FileProgress)
            {
                if (DateTime.Now.Subtract(this.LastFileProgressDT).TotalMilliseconds <= this.refreshLimitProg)
                {
                    return;
                }
                this.LastFileProgressDT = DateTime.Now;
            }
            FileTransResult info = arg.info;
            ExtensionControl.InvokeEx(this, delegate
            {
                // The label reads back Percent.Value instead of info.Percent, so it shows whatever
                // value the progress bar kept.
                this.Percent.Value = info.Percent;
                this.lblPercent.Text = this.Percent.Value.ToString() + "%";
                this.TransferSize.Text = ExtensionNumber.FormatByte(info.TransferSize) + " Bytes";
                this.SpanTime.Text = arg.SpanTime;
                this.TotalTime.Text = arg.TotalTime;
                this.RemainTime.Text = arg.RemainTime;
                this.BPS.Text = ExtensionNumber.FormatByte(arg.BPS) + " Bytes";
                switch (m_Status)
                {
                    case FileStatusCode.FileStart:
                        if (info.isSend)
                        {
                            this.lblMessage.Text = "대상에게 파일을 전송하고 있습니다.";
                        }
                        else
                        {
                            this.lblMessage.Text = "대상에게 파일을 수신하고 있습니다.";
                        }
                        break;
                    case FileStatusCode.FileProgress:
                        break;
                    default:
                        if (m_Status == FileStatusCode.FileEnd)
                        {
                            if (info.isSend)
                            {
                                this.lblMessage.Text = info.FileName + "파일을 모두 전송하였습니다.";
                            }
                            else
                            {
                                this.lblMessage.Text = info.RemoteFile + "파일을 모두 수신 하였습니다.";
                            }
                            this.lblMessage.ForeColor = Color.SteelBlue;
                            this.lblPercent.Visible = false;
                            // The completion-dialog flag is read from the form's FInfo, not from
                            // the event's info.
                            if (this.FInfo.ShowCompleteMessageInDialog)
                            {
                                MessageBox.Show(this.lblMessage.Text, "FILE", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                        }
                        else if (m_Status == FileStatusCode.FileError)
                        {
                            if (info.isSend)
                            {
                                this.lblMessage.Text = info.FileName + " 파일 전송중 오류가 발생하였습니다";
                            }
                            else
                            {
                                this.lblMessage.Text = info.RemoteFile + " 파일 수신중 오류가 발생하였습니다";
                            }
                            Label label = this.lblMessage;
                            // Builds the text, a newline, then "[ErrorCode-ResultCode]" followed
                            // by ErrorMessage. For example, error code E1, result code 5 and
                            // message timeout add a line reading "[E1-5]timeout".
                            label.Text = string.Concat(new string[]
                            {
                                label.Text, 
                                "\n[", 
                                info.ErrorCode, 
                                "-", 
                                info.ResultCode.ToString(), 
                                "]", 
                                info.ErrorMessage
                            });
                            this.lblMessage.ForeColor = Color.Red;
                            MessageBox.Show(this.lblMessage.Text, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            this.ForcedExit = true;
                            this.Close();
                            return;
                        }
                        break;
                }
                this.Invalidate();
            }, AggregateExceptionHandle.MessageBox);
        }

        /// <summary>
        /// Disposes the components container, which owns imageList1, then lets Form dispose the
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls, with most sizes, positions, texts and images coming
        /// from the form's resources. It also hooks up the FormClosing, Load, Shown and Resize
        /// handlers. The Shown hookup is what lets isShowned ever become true.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(sydetro.Base.Socket.FrmFileProgress));
            this.PanHeader = new System.Windows.Forms.Panel();
            this.btnClearAll = new System.Windows.Forms.Button();
            this.picIcon = new System.Windows.Forms.PictureBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblDesc = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.FileName = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblPercent = new System.Windows.Forms.Label();
            this.grpDetail = new System.Windows.Forms.GroupBox();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.pictureBox7 = new System.Windows.Forms.PictureBox();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.BPS = new System.Windows.Forms.Label();
            this.SpanTime = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.TransferSize = new System.Windows.Forms.Label();
            this.RemainTime = new System.Windows.Forms.Label();
            this.TotalTime = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.FileTotalSize = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.picTargetIcon = new System.Windows.Forms.PictureBox();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.lblMessage = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.Percent = new sydetro.Win.Tool.UI.ProgressBarV();
            this.lblSendBack = new System.Windows.Forms.Label();
            this.lblSendImg = new System.Windows.Forms.Label();
            this.PanHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).BeginInit();
            this.grpDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTargetIcon)).BeginInit();
            this.SuspendLayout();
            this.PanHeader.BackgroundImage = sydetro.Properties.Resources.defaultlibrary;
            this.PanHeader.Controls.Add(this.btnClearAll);
            this.PanHeader.Controls.Add(this.picIcon);
            this.PanHeader.Controls.Add(this.lblTitle);
            this.PanHeader.Controls.Add(this.lblDesc);
            resources.ApplyResources(this.PanHeader, "PanHeader");
            this.PanHeader.Name = "PanHeader";
            resources.ApplyResources(this.btnClearAll, "btnClearAll");
            this.btnClearAll.Name = "btnClearAll";
            this.btnClearAll.UseVisualStyleBackColor = true;
            this.picIcon.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.picIcon, "picIcon");
            this.picIcon.Name = "picIcon";
            this.picIcon.TabStop = false;
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblTitle, "lblTitle");
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Name = "lblTitle";
            resources.ApplyResources(this.lblDesc, "lblDesc");
            this.lblDesc.BackColor = System.Drawing.Color.Transparent;
            this.lblDesc.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblDesc.Name = "lblDesc";
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.FileName.BackColor = System.Drawing.Color.White;
            this.FileName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.FileName, "FileName");
            this.FileName.Name = "FileName";
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            resources.ApplyResources(this.lblPercent, "lblPercent");
            this.lblPercent.Name = "lblPercent";
            this.grpDetail.Controls.Add(this.pictureBox5);
            this.grpDetail.Controls.Add(this.pictureBox4);
            this.grpDetail.Controls.Add(this.pictureBox7);
            this.grpDetail.Controls.Add(this.pictureBox6);
            this.grpDetail.Controls.Add(this.pictureBox3);
            this.grpDetail.Controls.Add(this.pictureBox2);
            this.grpDetail.Controls.Add(this.BPS);
            this.grpDetail.Controls.Add(this.SpanTime);
            this.grpDetail.Controls.Add(this.label17);
            this.grpDetail.Controls.Add(this.label13);
            this.grpDetail.Controls.Add(this.TransferSize);
            this.grpDetail.Controls.Add(this.RemainTime);
            this.grpDetail.Controls.Add(this.TotalTime);
            this.grpDetail.Controls.Add(this.label15);
            this.grpDetail.Controls.Add(this.label9);
            this.grpDetail.Controls.Add(this.label11);
            this.grpDetail.Controls.Add(this.FileTotalSize);
            this.grpDetail.Controls.Add(this.label6);
            resources.ApplyResources(this.grpDetail, "grpDetail");
            this.grpDetail.Name = "grpDetail";
            this.grpDetail.TabStop = false;
            resources.ApplyResources(this.pictureBox5, "pictureBox5");
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.TabStop = false;
            resources.ApplyResources(this.pictureBox4, "pictureBox4");
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.TabStop = false;
            resources.ApplyResources(this.pictureBox7, "pictureBox7");
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.TabStop = false;
            resources.ApplyResources(this.pictureBox6, "pictureBox6");
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.TabStop = false;
            resources.ApplyResources(this.pictureBox3, "pictureBox3");
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.TabStop = false;
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            this.BPS.BackColor = System.Drawing.Color.Ivory;
            this.BPS.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.BPS, "BPS");
            this.BPS.Name = "BPS";
            this.SpanTime.BackColor = System.Drawing.Color.Ivory;
            this.SpanTime.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.SpanTime, "SpanTime");
            this.SpanTime.Name = "SpanTime";
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            this.TransferSize.BackColor = System.Drawing.Color.Ivory;
            this.TransferSize.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.TransferSize, "TransferSize");
            this.TransferSize.Name = "TransferSize";
            this.RemainTime.BackColor = System.Drawing.Color.Ivory;
            this.RemainTime.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.RemainTime.ForeColor = System.Drawing.Color.SteelBlue;
            resources.ApplyResources(this.RemainTime, "RemainTime");
            this.RemainTime.Name = "RemainTime";
            this.TotalTime.BackColor = System.Drawing.Color.Ivory;
            this.TotalTime.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.TotalTime, "TotalTime");
            this.TotalTime.Name = "TotalTime";
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            this.FileTotalSize.BackColor = System.Drawing.Color.Ivory;
            this.FileTotalSize.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.FileTotalSize, "FileTotalSize");
            this.FileTotalSize.Name = "FileTotalSize";
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            resources.ApplyResources(this.picTargetIcon, "picTargetIcon");
            this.picTargetIcon.Name = "picTargetIcon";
            this.picTargetIcon.TabStop = false;
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            resources.ApplyResources(this.imageList1, "imageList1");
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.lblMessage.BackColor = System.Drawing.Color.White;
            this.lblMessage.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.lblMessage, "lblMessage");
            this.lblMessage.Name = "lblMessage";
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            this.Percent.BackColor = System.Drawing.Color.Transparent;
            this.Percent.EndColor = System.Drawing.Color.SteelBlue;
            resources.ApplyResources(this.Percent, "Percent");
            this.Percent.Name = "Percent";
            this.Percent.ShadowColor = System.Drawing.Color.Black;
            this.Percent.StartColor = System.Drawing.Color.YellowGreen;
            resources.ApplyResources(this.lblSendBack, "lblSendBack");
            this.lblSendBack.Name = "lblSendBack";
            resources.ApplyResources(this.lblSendImg, "lblSendImg");
            this.lblSendImg.Name = "lblSendImg";
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.lblSendImg);
            this.Controls.Add(this.lblSendBack);
            this.Controls.Add(this.Percent);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.picTargetIcon);
            this.Controls.Add(this.lblPercent);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.FileName);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.PanHeader);
            this.Controls.Add(this.grpDetail);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "FrmFileProgress";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmFileProgress_FormClosing);
            this.Load += new System.EventHandler(this.FrmFileProgress_Load);
            this.Shown += new System.EventHandler(this.FrmFileProgress_Shown);
            this.Resize += new System.EventHandler(this.FrmFileProgress_Resize);
            this.PanHeader.ResumeLayout(false);
            this.PanHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).EndInit();
            this.grpDetail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTargetIcon)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Container created in InitializeComponent and passed to imageList1. Dispose releases it.
        /// </summary>
        private IContainer components = null;
    }
}
