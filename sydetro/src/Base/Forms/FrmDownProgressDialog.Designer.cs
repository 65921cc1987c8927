namespace sydetro.Base.Forms {
    using System;
    using System.Windows.Forms;
    using sydetro;
    using sydetro.Type;
    using System.Drawing;
    using MessageBoxEx = sydetro.Type.MessageBoxEx;

    public partial class FrmDownProgressDialog : Form {
        private Boolean isExtendDn = true;
        public Boolean CancelFlag = false;
        public bool FinishFlag = false;
        private DownloadInfo[] info = null;
        public Boolean isDownloadDlg = false;
        DateTime StartTime;
        private System.Windows.Forms.ProgressBar pbar1;
        private System.Windows.Forms.Label lblinfo1;
        private System.Windows.Forms.Label lblfile;
        private System.Windows.Forms.ProgressBar pbar2;
        private System.Windows.Forms.Label lblinfo2;
        private System.Windows.Forms.GroupBox grpDetail;
        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.PictureBox pictureBox7;
        private System.Windows.Forms.PictureBox pictureBox6;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label wBPS;
        private System.Windows.Forms.Label wSpanTime;
        private System.Windows.Forms.Label wTotalTime;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label TransferSize;
        private System.Windows.Forms.Label wRemainTime;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label FileTotalSize;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label lblLine1;

        public FrmDownProgressDialog(bool m_isDownloadDlg) {
            InitializeComponent();
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.isDownloadDlg = m_isDownloadDlg;
        }
        private void DownloadProgressDialog_Load(object sender, EventArgs e) {}

        public void FileUploadProgress(
            WebUpDownType isUpload,
            WebProtocol isFtp,
            string[] file,
            string curFilename,
            string[] webfile,
            string curwebFilename,
            long TotalFileSize,
            long TotalTransferSize,
            Int32 TotalProgress,
            DateTime TransStartTime,
            TimeSpan TotalTime,
            TimeSpan SpanTime,
            TimeSpan RemainTime,
            Int32 CurrentFileNo,
            long CurrentFileSize,
            long CurrentTransferSize,
            Int32 CurrentProgress,
            DateTime CurrentTransStartTime,
            TimeSpan CurrentTotalTime,
            TimeSpan CurrentSpanTime,
            TimeSpan CurrentRemainTime,
            long BPS,
            Object Data = null
            ) {

            try {

                this.BeginInvokeEx(delegate () {
                    FileTotalSize.Text = ExtensionNumber.FormatByte(TotalFileSize) + "B";
                    TransferSize.Text = ExtensionNumber.FormatByte(TotalTransferSize) + "B";
                    pbar1.Value = TotalProgress;
                    pbar2.Value = CurrentProgress;
                    lblinfo2.Text = CurrentProgress.FormatNumber() + "%";
                    wSpanTime.Text = SpanTime.ToPeriodString(false, true);
                    wBPS.Text = ExtensionNumber.FormatByte(BPS) + " Bytes";
                    wTotalTime.Text = TotalTime.ToPeriodString(false, true);
                    wRemainTime.Text = RemainTime.ToPeriodString(false, true);

                    lblinfo1.Text = CurrentFileNo.FormatNumber() + "/" + file.Length.FormatNumber();

                    if (TotalFileSize == TotalTransferSize) {
                        FinishFlag = true;
                        this.Close();
                    }

                }, AggregateExceptionHandle.MessageBox);
            } catch {
            }
        }

        public void Init(DownloadInfo[] _info) {
            this.Text = "FileDownload From Server..";
            isDownloadDlg = true;
            info = _info;
            pbar1.Minimum = 0;
            pbar1.Value = 0;
            pbar1.Maximum = info.Length;
            pbar2.Minimum = 0;
            pbar2.Value = 0;
            pbar2.Maximum = 100;

            lblinfo1.Text = "1 / " + info.Length.ToString();
            lblinfo2.Text = "";
            lblfile.Text = "";
        }

        public void SetCurrentFile(int no, Double MaxLen) {
            string pathname = "", filename = "";
            pathname = iasm.File.GetFilePath(info[no - 1].LocalFileName);
            filename = iasm.File.GetFileName(info[no - 1].LocalFileName);
            lblfile.Text = "Download " + filename + " to " + pathname;
            lblinfo1.Text = no.ToString() + " / " + info.Length.ToString();
            pbar1.Value = no;
            pbar2.Value = 0;
            lblinfo2.Text = pbar2.Value.ToString() + "%";
            StartTime = DateTime.Now;
            FileTotalSize.Text = "-";
            wTotalTime.Text = "-";
            wRemainTime.Text = "-";
            TransferSize.Text = "-";
            wSpanTime.Text = "-";
            wBPS.Text = "-";
            var fs = ExtensionNumber.FormatByte(MaxLen);
            if (FileTotalSize.Text != fs) FileTotalSize.Text = fs;
            
        }

        public void SetFilePercent(int percent, Double MaxLen, Double curByte) {
            if (percent <= 0) {
                return;
            }
            if (percent > 100) percent = 100;
            pbar2.Value = percent;
            lblinfo2.Text = pbar2.Value.ToString() + "%";

            TransferSize.Text = ExtensionNumber.FormatByte(curByte);

            wSpanTime.Text = DateTime.Now.Subtract(StartTime).ToPeriodString(false, true);
            TimeSpan gap = DateTime.Now.Subtract(StartTime);
            if (gap.TotalSeconds > 0) {
                long nBPS = (long)(curByte / gap.TotalSeconds);
                wBPS.Text = ExtensionNumber.FormatByte(nBPS);
            } else {
                wBPS.Text = "";
            }

            
            int nTotalSec = (int)(MaxLen * gap.TotalSeconds / (double)curByte);
            wTotalTime.Text = nTotalSec.ToPeriodString();

            int nRemainSec = (int)(nTotalSec - gap.TotalSeconds);
            if (nRemainSec < 0) nRemainSec = 0;
            wRemainTime.Text = nRemainSec.ToPeriodString();


        }


        public void Init(int TotalCount) {
            this.Text = "UnZip Compress File..";
            isDownloadDlg = false;
            info = null;
            pbar1.Minimum = 0;
            pbar1.Value = 0;
            pbar1.Maximum = TotalCount;
            pbar2.Minimum = 0;
            pbar2.Value = 0;
            pbar2.Maximum = 100;

            lblinfo1.Text = "1 / " + pbar1.Maximum.ToString();
            lblinfo2.Text = "";
            lblfile.Text = "";
            iasm.DoEvents(false);
            this.Size = new Size(496, 108);
        }

        public void SetCurrentUnzipFile(int no, string fileName) {
            this.InvokeEx(delegate () {
                lblfile.Text = "Extract " + fileName;
                lblinfo1.Text = no.ToString() + " / " + pbar1.Maximum.ToString();
                try {
                    pbar1.Value = no;
                } catch {
                }
                iasm.DoEvents(false);
            }, AggregateExceptionHandle.MessageBox);
        }

        public void SetCurrentZipFile(int no, string fileName) {
            this.InvokeEx(delegate () {
                lblfile.Text = "Compress " + fileName;
                lblinfo1.Text = no.ToString() + " / " + pbar1.Maximum.ToString();
                try {
                    pbar1.Value = no;
                } catch {
                }
                iasm.DoEvents(false);
            }, AggregateExceptionHandle.MessageBox);
        }

        public void SetFileTitle(string fileName) {
            this.InvokeEx(delegate () {
                lblfile.Text = fileName ?? "";
                iasm.DoEvents(false);
            }, AggregateExceptionHandle.MessageBox);
        }

        public void SetUnzipFilePercent(int percent) {
            this.InvokeEx(delegate () {
                lblinfo2.Text = percent.ToString() + "%";
                System.Diagnostics.Debug.WriteLine(lblinfo2.Text);
                try {
                    pbar2.Value = percent;
                } catch {
                }
                iasm.DoEvents(false);
            }, AggregateExceptionHandle.MessageBox);
        }

        public void SetZipFilePercent(int percent) {
            this.InvokeEx(delegate () {
                lblinfo2.Text = percent.ToString() + "%";
                System.Diagnostics.Debug.WriteLine(lblinfo2.Text);
                try {
                    pbar2.Value = percent;
                } catch {
                }
                iasm.DoEvents(false);
            }, AggregateExceptionHandle.MessageBox);
        }

        private void ProgressDialog_FormClosing(object sender, FormClosingEventArgs e) {
            if (FinishFlag) return;
            DialogResult ret = DialogResult.Cancel;
            if (isDownloadDlg) {
                ret = MessageBoxEx.Show(iasm.Module.GetIasmResource("__IAS_0004", "파일 다운로드를 중단 하시겠습니까??"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            } else {
                ret = MessageBoxEx.Show(iasm.Module.GetIasmResource("__IAS_0005", "압축 해제를 중단 하시겠습니까??"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            }
            if (ret == DialogResult.Yes) {
                CancelFlag = true;
            }
            else {
                e.Cancel = true;
            }
        }
    }
}
