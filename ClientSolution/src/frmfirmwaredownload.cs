/*
 * Lets the user pick a firmware package file, checks it against the known models and its own
 * header, and then sends it to a connected device block by block. The device is reached over the
 * serial, UDP or USB channel that the configuration selects. Picking a file fills firmwareFile and
 * firmware and enables the download button. Download then runs a fixed sequence of requests:
 * download start, model and version check, file-send start, password, ready-to-send, data packets,
 * end-of-transmission and send-complete, checking COMMDEFINE.CancleComm between steps. Data goes
 * out through a sliding window of WINDOW_SIZE blocks, driven by reqFileBlock and ackedFileBlock;
 * OnReceivePacket sets these from device replies while the send loop polls them. The timeout,
 * header mode and auto-backup settings are changed for the run and put back by CancleWork and the
 * finally block.
 */
#pragma warning disable CS1591

namespace ClientSolution
{
    using LibrarySolution;
    using sydetro;
    using sydetro.Type;
    using System;
    using System.Diagnostics;
    using System.Security.Principal;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;
    using System.Windows.Media.Imaging;
    using System.Windows.Forms;
    using DevExpress.Xpf.Core;
    using System.Windows.Input;
    using System.IO;
    using sydetro.Win.Forms;
    using System.IO.Ports;
    using Xceed.Wpf.Toolkit;
    using System.Linq;
    using System.Runtime.Remoting.Messaging;

    /// <summary>
    /// frmFirmwareDownload.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class FrmFirmwareDownload : DXWindow
    {
        /// <summary>
        /// Block number the device last asked to have resent, stored by OnReceivePacket from a code
        /// 0x02 packet. -1 means no request is pending, and the send loop sets it back to -1 as
        /// soon as it takes the value.
        /// </summary>
        private int reqFileBlock;
        /// <summary>
        /// Highest block number acknowledged so far; code 0x00 packets only ever raise it. The send
        /// loop lowers it to one below a resend request so the window restarts there. -1 means
        /// nothing has been acknowledged yet.
        /// </summary>
        private int ackedFileBlock;


        /// <summary>
        /// Two-level progress bar: the top level counts files and the bottom level counts blocks of
        /// the current file. It is null until Download creates it, and the Bar* helpers that check
        /// it return early while it is null.
        /// </summary>
        private sydetro.Wpf.Progressbar.ProgressBar_Double DownloadBar;
        /// <summary>
        /// Cast once when the form is built. It supplies the communication channels, the
        /// configuration, OPERNO and the byte-sending helpers used by Download.
        /// </summary>
        private MainWindow main = (MainWindow) PROJECTDEFINE.ClientMain;
        /// <summary>
        /// Path of the accepted file. It is set back to empty whenever the last chosen file was
        /// rejected.
        /// </summary>
        private string firmwareFile = "";
        /// <summary>
        /// Result of DeCompressFirmware for the last chosen file. ModelVersionValidate compares its
        /// header model code and version with what the device reports.
        /// </summary>
        private FirmwareResult firmware = null;

        /// <summary>
        /// Most blocks that can be in flight at once. With the 1024-byte block size this is at most
        /// 4096 bytes sent before an acknowledgement must move the window.
        /// </summary>
        private const int WINDOW_SIZE = 4;

        /// <summary>
        /// One window slot. blockNo -1 marks an empty slot, and sended becomes true once the
        /// block's packet has been handed to the send call.
        /// </summary>
        private struct BlockInfo
        {
            public int blockNo;
            public bool sended;
        }

        /// <summary>
        /// Slots 0 to count-1 hold consecutive block numbers. startid is the lowest block the
        /// window should cover. lastSendId is the most recently sent block, used to choose the next
        /// block when no slot is kept after a slide.
        /// </summary>
        private struct PacketWindow
        {
            public int count;
            public int startid;
            public int lastSendId;
            public BlockInfo[] blocks;
        }

        private PacketWindow packetwin;
        /// <summary>
        /// Resets the counters and empties every slot. It must first be called with bCreate true so
        /// the array exists; the resend branch later calls it with false to reuse the same array.
        /// </summary>
        private void InitPacketWindow( bool bCreate = false )
        {
            packetwin.count = 0;
            packetwin.startid = -1;
            packetwin.lastSendId = -1;

            if( bCreate ) packetwin.blocks = new BlockInfo[WINDOW_SIZE];

            for( int i = 0; i < packetwin.blocks.Length; i++ )
            {
                packetwin.blocks[i].blockNo = -1;
                packetwin.blocks[i].sended = false;
            }
        }

        /// <summary>
        /// The download button starts disabled and is enabled only after a chosen file passes every
        /// check in btnfindfile_Click. FindCommomType fills the label showing the current channel
        /// type.
        /// </summary>
        public FrmFirmwareDownload()
        {
            InitializeComponent();
            FindCommomType();

            this.btndownload.IsEnabled = false;
            Img_Computer.Source = new BitmapImage(new Uri("/Resources/Icons/ic_pc.png", UriKind.Relative));
            Img_Model.Source = new BitmapImage(new Uri("/Resources/Icons/ic_hmi.png", UriKind.Relative));
            Img_interface.Source = new BitmapImage(new Uri("/Resources/Icons/ic_arrow.png", UriKind.Relative));
        }

       

        /// <summary>
        /// Shows an error box synchronously on the UI thread after a 500 ms pause, replacing empty
        /// text with the generic resource message. It is used where the progress bar may not exist.
        /// </summary>
        private void BarErrorMessageBox(string EndText = "")
        {
            this.Dispatcher.Invoke(() =>
            {
                if (EndText == "") EndText = iasm.Module.GetAppResource("__SYS_1816", "알수 없는 오류가 발생하였습니다.");     // "알수 없는 오류가 발생하였습니다."
                iasm.Process.Sleep(500, true);
                MessageBoxEx.Show(EndText, MessageBoxButton.OK, MessageBoxImage.Hand);
            });
        }

 

        // 파일 찾기 버튼.
        private void btnfindfile_Click(object sender, MouseButtonEventArgs e)
        {
            // Limited to a single file with the .GLP extension.
            OpenFileDialog open = new OpenFileDialog();
            open.Title = iasm.Module.GetAppResource("__SYS_1833", "펌웨어 파일을 선택하시기 바랍니다.");  // 펌웨어 파일을 선택하시기 바랍니다.
            open.FileName = "";
            open.Filter = "GP FirmWare File|*.GLP";
            open.Multiselect = false;
            DialogResult Ret = open.ShowDialog();
            // Only a non-blank path is taken. Cancelling the dialog leaves the earlier selection
            // and button state as they were.
            if (Ret == System.Windows.Forms.DialogResult.OK && open.FileName.ToTrim() != "")
            {
                this.findfilename.Content = iasm.File.GetFileName(open.FileName.ToTrim());
                this.firmware = this.main.DeCompressFirmware(open.FileName, true);
                if (this.firmware.isSuccess)
                {
                    ModelSetting MS = null;
                    // Linear search for the first model whose ModelID equals the model code in the
                    // file header; MS stays null if none matches.
                    for (int i = 0; i < this.main.ALLMODELS.Count; i++)
                    {
                        if (this.main.ALLMODELS[i].ModelID == this.firmware.HeaderTrans.ModelCode)
                        {
                            MS = this.main.ALLMODELS[i];
                            break;
                        }
                    }

                    // Each rejection branch clears firmwareFile and disables the download button,
                    // so Download cannot start with a rejected file. The checks run in order:
                    // supported model, then exact header string, then HV1.
                    if (MS == null)
                    {
                        this.btndownload.IsEnabled = false;
                        this.firmwareFile = "";
                        this.txtfirmwareversion.Text = iasm.Module.GetAppResource("__SYS_1834", "미지원모델");    // "미지원모델"
                        this.txtmodelid.Text = iasm.Module.GetAppResource("__SYS_1834", "미지원모델");   // "미지원모델"
                        this.BarErrorMessageBox(iasm.Module.GetAppResource("__SYS_1835", "지원하지 않는 모델의 펌웨어 파일입니다."));  //"지원하지 않는 모델의 펌웨어 파일입니다."
                        return;
                    }
                    if (this.firmware.HeaderTrans.HeaderString != "__MILEDOR GP FIRMWARE FILE__")
                    {
                        this.btndownload.IsEnabled = false;
                        this.firmwareFile = "";
                        this.txtfirmwareversion.Text = iasm.Module.GetAppResource("__SYS_1836", "올바른 파일 아님");    // "올바른 파일 아님"
                        this.txtmodelid.Text = iasm.Module.GetAppResource("__SYS_1836", "올바른 파일 아님");   // "올바른 파일 아님"
                        this.BarErrorMessageBox(iasm.Module.GetAppResource("__SYS_1837", "펌웨어 파일이 아닙니다."));  // "펌웨어 파일이 아닙니다."
                        return;
                    }
                    // A header HV1 below 2 is rejected with its own message and blank fields. For
                    // example, HV1 of 1 fails here and 2 passes.
                    if (this.firmware.HeaderTrans.HV1 < 2)
                    {
                        this.btndownload.IsEnabled = false;
                        this.firmwareFile = "";
                        this.txtfirmwareversion.Text = "";
                        this.txtmodelid.Text = "";
                        this.BarErrorMessageBox(iasm.Module.GetAppResource("__SYS_1838", "GP-S Series Firmware File 입니다."));  //"GP-S Series Firmware File 입니다."
                        return;
                    }
                    // Reached only when all three checks pass; the full path is kept because
                    // Download reads the file and its folder from it.
                    this.firmwareFile = open.FileName;
                    this.txtfirmwareversion.Text = this.firmware.HeaderTrans.Version;
                    this.txtmodelid.Text = MS.ModelName;
                    this.btndownload.IsEnabled = true;
                }
                else
                {
                    this.btndownload.IsEnabled = false;
                    this.firmwareFile = "";
                    this.txtfirmwareversion.Text = iasm.Module.GetAppResource("__SYS_1841", "정상파일 아님");   // "정상파일 아님"
                    this.txtmodelid.Text = iasm.Module.GetAppResource("__SYS_1841", "정상파일 아님");   //"정상파일 아님"
                }
            }



        }

        /// <summary>
        /// Parses the device's firmware info from the download-start response and compares model
        /// IDs. When AskVersion is true it also asks the user to confirm the file version against
        /// the device version. A failure returns isSuccess false with a Message whose lines are
        /// split on \r\n by DisplayError.
        /// </summary>
        public ActionResult ModelVersionValidate(Comm_HW_DownloadStartResponse hwres, bool AskVersion)
        {
            ActionResult ret = new ActionResult();
            ret.isSuccess = false;
            FirmwareInfoData firmwareinfo = null;
            // A parse error becomes a failure result with a fixed message, so Download shows it
            // instead of reaching its catch block.
            try
            {
                firmwareinfo = this.main.FirmwareInfo(hwres.FirmwareInfo.ToArray());
            }
            catch (Exception)
            {
                ret.Message = iasm.Module.GetAppResource("__SYS_1842", "하드웨어 응답 해석 오류");
                return ret;
            }
            // On a mismatch the second message line holds both codes in hex, using the device's
            // byte order, as "device <> file".
            if (firmwareinfo.ModelID != firmware.HeaderTrans.ModelCode)
            {
                ret.Message = $"{ iasm.Module.GetAppResource("__SYS_1843", "장비 모델 틀림")}\r\n{ firmwareinfo.ModelID.ToHexDisplayEndian(COMMDEFINE.HwBigEndian) } <> {this.firmware.HeaderTrans.ModelCode.ToHexDisplayEndian(COMMDEFINE.HwBigEndian)}";     // "장비 모델 틀림"

                return ret;
            }

            // With AskVersion false a matching model alone succeeds; Download always passes true,
            // so the user is asked each time.
            if (!AskVersion)
            {
                ret.isSuccess = true;
            }
            else
            {
                if (MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_3048", "파일의 버전은 {a}이며, 장비의 버전은 {b}입니다.계속하시겠습니까?", this.firmware.HeaderTrans.Version, firmwareinfo.Version), MessageBoxButton.YesNo, MessageBoxImage.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    ret.isSuccess = true;
                }
                else
                {
                    ret.isSuccess = false;
                    ret.Message = iasm.Module.GetAppResource("__SYS_1844", "사용자가 취소 하였습니다.");     // "사용자가 취소 하였습니다."
                }
            }

            return ret;
        }

        /// <summary>
        /// Does nothing for a successful result. Otherwise the first message line goes to the
        /// version box and the second to the model box; a model mismatch shows its heading above
        /// and the two hex codes below.
        /// </summary>
        public void DisplayError(ActionResult ret)
        {
            if (ret.isSuccess) return;
            {
                string[] SenderMessage = ret.Message.Split("\r\n");
                if (SenderMessage.Length > 0) this.txtfirmwareversion.Text = SenderMessage[0];
                if (SenderMessage.Length > 1) this.txtmodelid.Text = SenderMessage[1];
            }
        }

        /// <summary>
        /// Finds the code-list entry whose Value equals the configured channel type's integer as a
        /// string, and shows that entry's Name. The label keeps its old text if no entry matches.
        /// </summary>
        private void FindCommomType()
        {
            System.Collections.Generic.List<NameValue> AllCodes = COMMCODEINFO.GetCommCodeListNameValue(typeof(CommOptionTypes));
            foreach (NameValue one in AllCodes)
            {
                if (one.Value == main.CONFIG.ComOption.CommType.ToInteger().ToString())
                {
                    this.lblComType.Content = one.Name;
                    break;
                }
            }
        }

        private void btncommonset_Click(object sender, MouseButtonEventArgs e)
        {
            FrmCommOption f = new FrmCommOption();
            bool? ret = f.ShowDialog();
            // The label is refreshed only when the options dialog returns true.
            if (ret == true) this.FindCommomType();
        }

        private void btndownload_Click(object sender, MouseButtonEventArgs e)
        {
            // Download runs on the UI thread and returns on each path, so the window is disabled
            // for the whole run and enabled again afterwards.
            this.IsEnabled = false;
            Download();
            this.IsEnabled = true;
        }

        /// <summary>
        /// Only sets the shared cancel flag; Download notices it at its next check and stops there.
        /// The bar is hidden at once, while its text update is queued to run later.
        /// </summary>
        private void DownloadBar_ForceCancel(object sender, RoutedEventArgs e)
        {
            if (MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_1814", "다운로드를 취소 하겠습니까?"), MessageBoxButton.YesNo, MessageBoxImage.Warning) == System.Windows.Forms.DialogResult.Yes)   // 다운로드를 취소 하겠습니까?
            {
                COMMDEFINE.CancleComm = true;
                this.Dispatcher.BeginInvoke(new Action(() =>
                {
                    this.DownloadBar.TopText = this.DownloadBar.BottomText = iasm.Module.GetAppResource("__SYS_1815", "작업을 취소중 입니다.");     // "작업을 취소중 입니다"
                }));

                this.DownloadBar.Visibility = Visibility.Hidden;
            }
        }

        /// <summary>
        /// Fills both bars to their maximum, waits one second, hides the bar and then shows mes if
        /// it is non-empty. Invoke blocks, so the caller goes on only after the box is closed.
        /// </summary>
        private void BarSucess(string mes)
        {
            this.Dispatcher.Invoke(new Action(() =>
            {
                this.DownloadBar.TopValue = this.DownloadBar.TopMax;
                this.DownloadBar.BottomValue = this.DownloadBar.BottomMax;
                iasm.Process.Sleep(1000, true);
                this.DownloadBar.Visibility = Visibility.Hidden;
                if (mes != "") MessageBoxEx.Show(mes);
            }));
        }

        /// <summary>
        /// Clamps Step to TopMax. With one file TopMax is 1, so steps 0 and 1 show as is and
        /// anything larger shows 1.
        /// </summary>
        private void BarMain(int Step, string text)
        {
            if (this.DownloadBar == null) return;
            this.Dispatcher.Invoke(new Action(() =>
            {
                if (Step <= this.DownloadBar.TopMax)
                {
                    this.DownloadBar.TopValue = Step;
                }
                else
                {
                    this.DownloadBar.TopValue = this.DownloadBar.TopMax;
                }
                this.DownloadBar.TopText = text;
            }));
        }
        /// <summary>
        /// Sets the bottom range to the block count of the current file and resets its value to 0.
        /// </summary>
        private void BarSubInit(int BottomMax)
        {
            Debug.WriteLine("[BarSubInit]BottomMax = {0}",BottomMax);
            if (this.DownloadBar == null) return;
            this.Dispatcher.Invoke(new Action(() =>
            {
                this.DownloadBar.BottomMax = BottomMax;
                this.DownloadBar.BottomValue = 0;
            }));
            Debug.WriteLine("[BarSubInit]DownloadBar.MinMax = ({0},{1} Value({2}))", this.DownloadBar.BottomMin, this.DownloadBar.BottomMax, this.DownloadBar.BottomValue);
        }

        /// <summary>
        /// Clamps like BarMain. With 10 blocks, steps 0 to 10 show as is and anything larger shows
        /// 10.
        /// </summary>
        private void BarSub(int Step, string text)
        {
            Debug.WriteLine("[BarSub]Step = {0} text = {1}", Step, text);
            if (this.DownloadBar == null) return;
            this.Dispatcher.Invoke(new Action(() =>
            {
                if (Step <= this.DownloadBar.BottomMax)
                {
                    this.DownloadBar.BottomValue = Step;
                }
                else
                {
                    this.DownloadBar.BottomValue = this.DownloadBar.BottomMax;
                }
                this.DownloadBar.BottomText = text;
            }));
            Debug.WriteLine("[BarSubInit]DownloadBar.MinMax = ({0},{1} Value({2}))", this.DownloadBar.BottomMin, this.DownloadBar.BottomMax, this.DownloadBar.BottomValue);
        }

        /// <summary>
        /// Unlike BarErrorMessageBox this queues its work with BeginInvoke, so the caller's
        /// CancleWork and return run before the red bar and the message box appear. It does nothing
        /// while DownloadBar is null.
        /// </summary>
        private void BarError(string EndText = "")
        {
            if (this.DownloadBar == null) return;
            this.Dispatcher.BeginInvoke(new Action(() =>
            {
                if (EndText == "") EndText = iasm.Module.GetAppResource("__SYS_1816", "알수 없는 오류가 발생하였습니다.");     // "알수 없는 오류가 발생하였습니다."
                this.DownloadBar.TopBackground = this.DownloadBar.BottomBackground = new SolidColorBrush(Colors.Red); ;
                this.DownloadBar.TopText = this.DownloadBar.BottomText = EndText;
                iasm.Process.Sleep(1000, true);
                this.DownloadBar.Visibility = Visibility.Hidden;
                MessageBoxEx.Show(EndText, MessageBoxButton.OK, MessageBoxImage.Hand);
            }));
        }


        private void Download()
        {

            // Remembers whether auto-backup was on. It is turned off for the run, and the finally
            // block turns it back on only when it was on before.
            bool tmp = this.main.CONFIG.UseProjectAutoBackup;
            var commTimeout = COMMDEFINE.CommTimeout;

            
            try
            {
                if (this.main.CONFIG.UseProjectAutoBackup)
                {
                    this.main.CONFIG.UseProjectAutoBackup = false;
                }

                // Declining returns before any communication; the finally block still restores the
                // timeout and auto-backup.
                if (MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_3047", "새로운 펌웨어와 프로젝트 파일의 호환을 위해서 [프로젝트 삭제] > [펌웨어 다운로드] > [프로젝트 다운로드] 순으로 진행 할 것을 추천 합니다. 펌웨어 다운로드를 진행 할까요?"), MessageBoxButton.YesNo, MessageBoxImage.Question) != System.Windows.Forms.DialogResult.Yes) return;

                this.IsEnabled = false;
                if (this.main.OpenCommucation() == false)
                {
                    this.BarError(iasm.Module.GetAppResource("__SYS_1800", "통신 확인에 실패 하였습니다"));
                    this.CancleWork();
                    return;
                }
                if (COMMDEFINE.CancleComm)
                {
                    this.BarError(iasm.Module.GetAppResource("__SYS_1824", "사용자에 의해 취소 되었습니다"));
                    this.CancleWork();
                    return;
                }

                COMMDEFINE.UseStructHeader = false;
                // The timeout is multiplied in place and restored in finally, so each download
                // run starts from the original value.
                COMMDEFINE.CommTimeout *= 4;


                if (COMMDEFINE.CancleComm)
                {
                    this.BarError(iasm.Module.GetAppResource("__SYS_1824", "사용자에 의해 취소 되었습니다"));
                    this.CancleWork();
                    return;
                }

                // extDir ends up as the folder of the chosen file. It is stripped from each path
                // to form the name sent to the device, with backslashes changed to '/'.
                string extDir = this.firmware.ExtDir;
                extDir = iasm.File.GetFilePath(this.firmwareFile);
                // Holds only the chosen file, so the per-file loops run once and the top bar moves
                // from 0 to 1.
                var filenames = new[] { this.firmwareFile };

                if (COMMDEFINE.CancleComm)
                {
                    this.BarError(iasm.Module.GetAppResource("__SYS_1824", "사용자에 의해 취소 되었습니다"));
                    this.CancleWork();
                    return;
                }

                // The response's Result carries the device's firmware info, which the version
                // check below parses.
                Result_SW_DownloadStart rslt_Download_hw = COMMCODEINFO.Do_SW_DownloadStart(new Comm_SW_DownloadStart(1, this.cb_alldelete.Text.ToBool()));

                if (!rslt_Download_hw.isSuccess)
                {
                    this.BarError(rslt_Download_hw.ErrorMessage);
                    this.CancleWork();
                    return;
                }

                if (COMMDEFINE.CancleComm)
                {
                    this.BarError(iasm.Module.GetAppResource("__SYS_1824", "사용자에 의해 취소 되었습니다"));
                    this.CancleWork();
                    return;
                }

                ActionResult VersionCheck_ret = this.ModelVersionValidate(rslt_Download_hw.Result, true);
                if (!VersionCheck_ret.isSuccess)
                {
                    System.Windows.MessageBox.Show(VersionCheck_ret.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Hand);
                    this.CancleWork();
                    return;
                }

                if (COMMDEFINE.CancleComm)
                {
                    this.BarError(iasm.Module.GetAppResource("__SYS_1824", "사용자에 의해 취소 되었습니다"));
                    this.CancleWork();
                    return;
                }

                // packt_size is the block size, the FileStream buffer size and the read buffer
                // size. files_size counts files and total_size sums their bytes for the file-send
                // start request.
                byte filetype = 0;
                UInt32 packt_size = 1024;
                UInt32 files_size = 0;
                ulong total_size = 0;

                foreach (var filename in filenames)
                {
                    string filename2 = filename.RemoveLeft(extDir).Replace("\\", "/");
                    files_size++;
                    total_size += (ulong)iasm.File.GetFileSize(filename);
                }

                Result_Sw_FileSendStart hwres_filesendstart = COMMCODEINFO.Do_Sw_FileSendStart(new Comm_Sw_FileSendStart(packt_size, files_size, total_size));
                if (!hwres_filesendstart.isSuccess)
                {
                    this.BarError(hwres_filesendstart.ErrorMessage);
                    this.CancleWork();
                    return;
                }
                if (COMMDEFINE.CancleComm)
                {
                    this.BarError(iasm.Module.GetAppResource("__SYS_1824", "사용자에 의해 취소 되었습니다"));
                    this.CancleWork();
                    return;
                }

                string passwd = this.password.Password;
                // CheckPassword may ask again for a new password; false means the run stops.
                if (!this.CheckPassword(passwd))
                {
                    this.CancleWork();
                    return;
                }

                // Clears the flag so an earlier cancel does not stop the new run, then replaces
                // any old bar with a new one whose top range is 0 to filenames.Length.
                COMMDEFINE.CancleComm = false;
                if (this.DownloadBar != null)
                {
                    this.DownloadBar.Close();
                    this.DownloadBar = null;
                }
                this.DownloadBar = new sydetro.Wpf.Progressbar.ProgressBar_Double(iasm.Module.GetAppResource("__SYS_1850", "다운로드중입니다."), true, false, 0, filenames.Length, 0, 0, 0, 0);
                this.DownloadBar.ForceCancel += new RoutedEventHandler(this.DownloadBar_ForceCancel);
                if (COMMDEFINE.CancleComm)
                {
                    this.BarError(iasm.Module.GetAppResource("__SYS_1824", "사용자에 의해 취소 되었습니다"));
                    this.CancleWork();
                    return;
                }

                byte ret = 0;
                this.BarMain(0, iasm.Module.GetAppResource("__SYS_1825", "각 파일을 전송 합니다."));

                HwComm hwcom;
                // Serial selects SERIALCOMM, UDP selects UDPCOMM, and any other type selects
                // USBCOMM. That channel's OnReceivePacket event feeds acknowledgements and resend
                // requests to this form.
                if (this.main.CONFIG.ComOption.CommType == CommOptionTypes.Serial) hwcom = this.main.SERIALCOMM; else if (this.main.CONFIG.ComOption.CommType == CommOptionTypes.UDP) hwcom = this.main.UDPCOMM; else hwcom = this.main.USBCOMM;

                for (int ii = 0; ii < filenames.Length; ii++)
                {
                    {
                        var filename = filenames[ii];
                        {
                            this.BarMain(ii, iasm.File.GetFileName(filename) + iasm.Module.GetAppResource("__SYS_1851", " 파일 전송중") + "(" + (ii + 1).ToString() + "/" + filenames.Length.ToString() + ")");
                            string filename2 = filename.RemoveLeft(extDir).Replace("\\", "/");
                            ulong filesize = (ulong)iasm.File.GetFileSize(filename);
                            // Blocks per file, rounded up: a 2500-byte file gives 2500/1024 =
                            // 2.44, so 3 blocks of 1024, 1024 and 452 bytes.
                            UInt16 sectioncnt = (UInt16)Math.Ceiling((double)filesize / packt_size);

                            Debug.WriteLine("------------------------------->>");
                            Debug.WriteLine("filename : " + filename);
                            Debug.WriteLine("-------------------------------||");

                            this.BarSubInit(sectioncnt);

                            if (COMMDEFINE.CancleComm)
                            {
                                this.BarError(iasm.Module.GetAppResource("__SYS_1824", "사용자에 의해 취소 되었습니다"));
                                this.CancleWork();
                                return;
                            }

                            // Sends the 1-based file index, file type 0, relative name, size and
                            // block count. Both a failed request and a non-zero HwFlag stop the
                            // run.
                            Result_Sw_ReadyToSend hwres_readytosend = COMMCODEINFO.Do_Sw_ReadyToSend(new Comm_ReadyToSend((uint)(ii + 1), (ProjectFileType)filetype, filename2, filesize, sectioncnt));
                            if (!hwres_readytosend.isSuccess || hwres_readytosend.Result.HwFlag != 0)
                            {
                                this.BarErrorMessageBox(hwres_readytosend.ErrorMessage);
                                this.CancleWork();
                                return;
                            }

                            if (COMMDEFINE.CancleComm)
                            {
                                this.BarError(iasm.Module.GetAppResource("__SYS_1824", "사용자에 의해 취소 되었습니다"));
                                this.CancleWork();
                                return;
                            }

                            // One block's buffer. Seek offsets use its length, so block n starts
                            // at byte n*1024.
                            byte[] filebuf = new byte[packt_size];
                            FileStream fs = null;
                            try
                            {
                                fs = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.Read, (int)packt_size);
                            }
                            catch (System.Exception)
                            {
                                // A file that cannot be opened sets result code 4 and leaves the
                                // file loop. The code is then sent with send-complete, and because
                                // it is non-zero the run ends on the error path.
                                ret = 4;
                                break;
                            }

                            if (COMMDEFINE.CancleComm)
                            {
                                if (fs != null) { fs.Dispose(); fs = null; }
                                this.BarError(iasm.Module.GetAppResource("__SYS_1824", "사용자에 의해 취소 되었습니다"));
                                this.CancleWork();
                                return;
                            }
                            
                            // OPERNO holds the block just before the next one to send; the send
                            // step sets it from the first unsent slot before seeking.
                            this.main.OPERNO = -1;

                            //
                            // 다운로드
                            //  1. 패킷 윈도우(WINDOW_SIZE) 블럭을 전송
                            //  2. 각각 보낸 블럭에 대한 전송 끝을 알림 -> sended
                            //  3. 장비에게 보낸 블럭 중 재전송 요구가 있는지 확인 필요 => 재전송 요구시 파일 위치 초기화
                            //  4. 특정 블럭에 대한 응답이 없고 이외 다른 블럭에서 재전송 요구하는 경우 강제로 창 이동
                            //  5. 가장 낮은 블럭 위치부터 전송
                            //  6. 특정 블럭 응답시 총 전송 블럭보다 작은 경우 추가 전송
                            //  7. ack를 받은 블럭부터 다시 재전송 수행
                            //

                            int maxReceivedBlock = 0;
                            
                            // Window state is reset for each file. The handler is attached before
                            // the first packet goes out so early replies are caught, and it is
                            // detached after the loop.
                            reqFileBlock = -1;
                            ackedFileBlock = -1;

                            hwcom.OnReceivePacket += OnReceivePacket;

                            InitPacketWindow(true);

                            // Time of the last send burst. The loop ends if three seconds pass
                            // without any change to the window.
                            DateTime nextTimeout = DateTime.Now;

                            // Each pass either rebuilds the window for a resend request, slides it
                            // when the acknowledgement has moved, or waits; after any change it
                            // sends the unsent slots. On the first pass acked+1 is 0 and startid
                            // is -1, so the slide branch builds the first window of blocks 0 to 3.
                            while (true)
                            {
                                bool bUpdated = false;

                                // Takes and clears the pending request, then sets the
                                // acknowledgement to one below it so the slide branch does not
                                // fire right after. With request 5 and 7 blocks, the slots become
                                // 5 and 6, count 2, startid 5 and ackedFileBlock 4, and both are
                                // sent again.
                                if ( reqFileBlock != -1 )
                                {
                                    int reqBlock = reqFileBlock;
                                    reqFileBlock = -1;

                                    ackedFileBlock = reqBlock - 1;

                                    this.InitPacketWindow(false);

                                    int limit = reqBlock;
                                    int i = 0;
                                    for (; limit < sectioncnt && i < WINDOW_SIZE; limit++, i++)
                                    {
                                        packetwin.blocks[i].blockNo = limit;
                                        packetwin.blocks[i].sended = false;
                                    }

                                    packetwin.startid = reqBlock;
                                    packetwin.count = i;
                                    bUpdated = true;
                                }
                                else if (ackedFileBlock + 1 != packetwin.startid)
                                {
                                    // Runs when the acknowledgement has moved past the window
                                    // start. With slots 0 to 3 sent and block 1 acknowledged,
                                    // startBlock is 2; slots 2 and 3 are kept and blocks 4 and 5
                                    // are added unsent.
                                    int startBlock = ackedFileBlock + 1;
                                    
                                    this.BarSub(startBlock, iasm.File.GetFileName(filename));
             
                                    iasm.DoEvents();
                                    
                                    // Ends the loop once every block is acknowledged. With 3
                                    // blocks, an acknowledgement of block 2 gives startBlock 3 and
                                    // leaves the loop.
                                    if ( startBlock >= sectioncnt ) break;

                                    int i = 0;
                                    int j = 0;
                                    for ( ; i < packetwin.count; i++ )
                                    {
                                        if ( packetwin.blocks[i].blockNo >= startBlock )
                                        {
                                            packetwin.blocks[j++] = packetwin.blocks[i];
                                        }
                                    }
                                    
                                    packetwin.startid = startBlock;
                                    packetwin.count = j;
                                    
                                    // The next new block follows the last kept slot, or follows
                                    // lastSendId when no slot was kept. In the example above, kept
                                    // slot 3 gives 4.
                                    i = ( packetwin.count == 0 ) ? packetwin.lastSendId + 1 : packetwin.blocks[packetwin.count - 1].blockNo + 1;
                                    j = packetwin.count;
                                    for ( ; i < sectioncnt && j < WINDOW_SIZE; i++, j++ )
                                    {
                                        packetwin.blocks[j].blockNo = i;
                                        packetwin.blocks[j].sended = false;
                                    }

                                    packetwin.count = j;

                                    bUpdated = true;
                                }

                                // Three seconds without a window change end the loop, and the code
                                // goes on to send EOT.
                                if( !bUpdated && DateTime.Now.Subtract(nextTimeout).TotalSeconds >= 3.0 )
                                {
                                    break;
                                }

                                if ( bUpdated )
                                {
                                    // Finds the first unsent slot. Because the slots are
                                    // consecutive, seeking to its start lets sequential reads send
                                    // it and every slot after it. Slots 2 and 3 sent with 4 and 5
                                    // unsent give OPERNO 3, seek 4096, then blocks 4 and 5. If
                                    // every slot is already sent, nothing is read.
                                    int i = 0;
                                    for ( ; i < packetwin.count; i++ )
                                    {
                                        if( !packetwin.blocks[i].sended )
                                        {
                                            this.main.OPERNO = packetwin.blocks[i].blockNo - 1;
                                            break;
                                        }
                                    }

                                    fs.Seek((main.OPERNO + 1) * filebuf.Length, SeekOrigin.Begin);
                                    
                                    for ( ; i < packetwin.count; i++ )
                                    {
                                        // The last block comes back shorter. A read of 0 at end of
                                        // file ends the burst, and the copy into an exact-length
                                        // array makes the last packet carry only file bytes.
                                        int readcnt = fs.Read(filebuf, 0, filebuf.Length);
                                        if ( readcnt <= 0 ) break;
                                        if (COMMDEFINE.CancleComm)
                                        {
                                            if (fs != null) { fs.Dispose(); fs = null; }
                                            this.BarErrorMessageBox(iasm.Module.GetAppResource("__SYS_1824", "사용자에 의해 취소 되었습니다"));
                                            this.CancleWork();
                                            return;
                                        }
                                        byte[] filebuf2 = new byte[readcnt];
                                        System.Buffer.BlockCopy(filebuf, 0, filebuf2, 0, readcnt);

                                        // Sends without waiting for a reply; acknowledgements and
                                        // resend requests arrive through OnReceivePacket.
                                        PROJECTDEFINE.Do_SW_SendFilePacket(new Comm_SW_SendFilePacket(filebuf2), this.main.SendBytesCore);

                                        if (this.main.OPERNO > maxReceivedBlock)
                                            maxReceivedBlock = this.main.OPERNO;

                                        // Marks the slot as sent and records it in lastSendId,
                                        // which the slide branch uses when no slot is kept.
                                        packetwin.blocks[i].sended = true;
                                        packetwin.lastSendId = packetwin.blocks[i].blockNo;
                                    }

                                    bUpdated = false;
                                    nextTimeout = DateTime.Now;
                                }
                            }

                            hwcom.OnReceivePacket -= OnReceivePacket;
                            if (fs != null) { fs.Dispose(); fs = null; }

                            // After each file a single EOT byte is sent. An ACK reply lets the
                            // loop go on; no reply sets code 2, and any other reply byte becomes
                            // the code; either one leaves the file loop.
                            HWSendRecvOneResult sendeot = this.main.SendReceiveOneByte(this.main.EOT);
                            if (sendeot.isSuccess && sendeot.Result == this.main.ACK)
                            {
                            }
                            else
                            {
                                if (!sendeot.isSuccess)
                                {
                                    ret = 2;
                                    break;
                                }
                                else if (sendeot.Result != this.main.ACK)
                                {
                                    ret = sendeot.Result;
                                    break;
                                }
                            }
                        }
                    }
                }
                if (COMMDEFINE.CancleComm)
                {
                    this.BarError(iasm.Module.GetAppResource("__SYS_1824", "사용자에 의해 취소 되었습니다"));
                    this.CancleWork();
                    return;
                }

                this.BarMain(filenames.Length, iasm.Module.GetAppResource("__SYS_1855", "다운로드 최종 확인 작업을 진행하고 있습니다."));
                this.main.OPERNO = -1;
                this.main.Message("File Send Complete. ValidCode=" + ret, sydetro.Wpf.Tool.UI.BalloonIcon.Info, true);
                // Send-complete carries the result code; the form closes only when the request
                // succeeds and the code is 0.
                Result_Sw_FileSendComplte hwres_filesendcomplete = COMMCODEINFO.Do_Sw_FileSendComplte(new Comm_FileSendComplte(ret));
                // Struct headers are turned back on before the result is handled; CancleWork on
                // both branches sets them again.
                COMMDEFINE.UseStructHeader = true;
                if (hwres_filesendcomplete.isSuccess && ret == 0)
                {
                    this.BarSucess(iasm.Module.GetAppResource("__SYS_1856", "작업이 모두 완료 되었습니다."));
                    this.CancleWork();
                    this.Close();
                }
                else
                {
                    this.BarError(iasm.Module.GetAppResource("__SYS_1857", "작업이 오류로 종료 되었습니다.") + hwres_filesendcomplete.ErrorMessage);
                    this.CancleWork();
                    this.IsEnabled = true;
                }
            }
            catch (Exception ex)
            {
                // Any exception shows its message on the bar if it exists, otherwise in a box,
                // then resets state; the finally block still runs.
                Console.WriteLine("An unexpected error occurred: " + ex.Message);
                if (this.DownloadBar != null) this.BarError(ex.Message); else this.BarErrorMessageBox(ex.Message);
                this.CancleWork();
            }              
            finally
            {
                // Restores the timeout saved before it was multiplied, and restores auto-backup
                // only when it was on originally.
                COMMDEFINE.CommTimeout = commTimeout;
                if (tmp)
                {
                    this.main.CONFIG.UseProjectAutoBackup = tmp;

                }
            }
               
            
        }

        /// <summary>
        /// Turns struct headers back on, enables the window again and clears the cancel flag, so a
        /// later Download is not stopped by an earlier cancel.
        /// </summary>
        public void CancleWork()
        {
            COMMDEFINE.UseStructHeader = true;
            this.IsEnabled = true;
            COMMDEFINE.CancleComm = false;
        }

        private void btncancel_Click(object sender, MouseButtonEventArgs e)
        {
            this.CancleWork();
            this.Close();
        }

        /// <summary>
        /// Only successfully received packets count. Code 0x02 stores OperationNo as a resend
        /// request, and a newer request replaces an older unprocessed one. Code 0x00 raises the
        /// acknowledgement only when it is higher, so repeated or late acknowledgements never move
        /// the window back. Other codes are ignored.
        /// </summary>
        private void OnReceivePacket(object sender, OnReceivePacketEventArgs e)
        {
            if( e.isSuccess == PacketReceiveFlag.Success )
            {
                if(e.Packet.Code == 0x02 )
                {
                    reqFileBlock = e.Packet.OperationNo;
                }
                else if( e.Packet.Code == 0x0 )
                {
                    if( e.Packet.OperationNo > ackedFileBlock ) ackedFileBlock = e.Packet.OperationNo;
                }
            }
        }

        /// <summary>
        /// Sends the password until it is accepted or the user gives up. ValidResult 0 returns
        /// true. ValidResult 1 asks whether to retry: answering No or cancelling the input box
        /// returns false, and OK sends the newly typed password. A failed send shows the error and
        /// returns false.
        /// </summary>
        private bool CheckPassword(string password)
        {
            bool ret = false;
            while (true)
            {
                Result_Sw_SendPassword SendPassword = COMMCODEINFO.Do_Sw_SendPassword(new Comm_SendPassword(password));
                if (!SendPassword.isSuccess)
                {
                    this.BarErrorMessageBox(SendPassword.ErrorMessage);
                    break;
                }
                if (SendPassword.Result.ValidResult == 0)
                {
                    ret = true;
                    break;
                }
                if (SendPassword.Result.ValidResult == 1)
                {
                    if (System.Windows.MessageBox.Show(iasm.Module.GetAppResource("__SYS_1817", "암호가 틀립니다. 다시 진행하시겠습니까") + "? (" + iasm.Module.GetAppResource("__SYS_1818", "아니오") + ")" + iasm.Module.GetAppResource("__SYS_1819", "시 취소 됩니다"), "Error", MessageBoxButton.YesNo, MessageBoxImage.Hand) == MessageBoxResult.Yes)
                    {
                        FrmInput Finput = new FrmInput(iasm.Module.GetAppResource("__SYS_1820", "암호입력"), iasm.Module.GetAppResource("__SYS_1821", "암호를 입력하세요"));
                        Finput.TopMost = true;
                        DialogResult Finput_ret = Finput.ShowDialog();
                        if (Finput_ret == System.Windows.Forms.DialogResult.OK)
                        {
                            password = Finput.SelectedValue;
                        }
                        else if (Finput_ret == System.Windows.Forms.DialogResult.Cancel)
                        {
                            break;
                        }
                    }
                    else
                    {
                        break;
                    }
                }
                continue;
            }
            return ret;
        }
    }
}
