/*
 * Runs a project download from the PC to a connected device over the configured serial, Ethernet
 * or USB link. The download button runs Download on the UI thread. It saves the project if needed,
 * opens communication, starts the download, checks the firmware version and the model, and
 * collects the files under the project's extract directory. It then announces the totals and
 * checks the password, and sends each file in 1024-byte blocks through a sliding window of four
 * blocks. OnReceivePacket feeds that window by writing the shared reqFileBlock and ackedFileBlock
 * fields, which the send loop polls. Each file ends with an EOT/ACK exchange, and the run ends
 * with a completion command that carries the errCode. CancleWork then resets the shared COMMDEFINE
 * flags and closes communication.
 */
using sydetro;
using static sydetro.iasm;
using Convert = System.Convert;
using Debug = System.Diagnostics.Debug;
using sydetro.Type;
using sydetro.Win.Forms;
using sydetro.Wpf.Progressbar;
using sydetro.Wpf.Tool.UI;
using LibrarySolution;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;
using static sydetro.Type.COMMDEFINE;
using System.Windows.Threading;
using static System.Environment;

namespace ClientSolution
{
    /// <summary>
    /// Project Download Window
    /// </summary>
    public partial class FrmDownload : DevExpress.Xpf.Core.DXWindow
    {
        /// <summary>
        /// Project to download; it is passed to the constructor and read for its change state,
        /// target model and extract directory.
        /// </summary>
        private ProjectData project;
        /// <summary>
        /// Main window taken from PROJECTDEFINE.ClientMain; it owns the configuration, the comm
        /// channels, OPERNO and the one-byte EOT/ACK exchange used here.
        /// </summary>
        readonly MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;
        /// <summary>
        /// The download button only proceeds when this flag or IsPLCDownload is set.
        /// </summary>
        bool isHMIDownload = true;
        bool IsPLCDownload = false;
        /// <summary>
        /// Mirrors the all-data-delete checkbox through its text-changed handler; Download reads
        /// cb_alldelete.Text directly instead.
        /// </summary>
        bool IsAlldataDelete = false;
        /// <summary>
        /// Set when DownloadStart had to be retried with hardware number 0 after a ProtocolError;
        /// it makes Download copy the old protocol directory over the current one.
        /// </summary>
        bool IsProtocolCheck = false;

        /// <summary>
        /// Two-level progress bar: the top level counts files and the bottom level counts blocks of
        /// the current file. It is recreated for each run and nulled once closed, and the Bar
        /// helpers skip or guard work while it is null.
        /// </summary>
        private ProgressBar_Double DownloadBar;

        /// <summary>
        /// Block number the device last asked for, written by OnReceivePacket for a code 2 packet.
        /// -1 means no request is pending, and the send loop resets it to -1 once it has taken the
        /// request.
        /// </summary>
        private int reqFileBlock;
        /// <summary>
        /// Highest block number acknowledged for the current file, or -1 when none is.
        /// OnReceivePacket only raises it; the send loop sets it to one below a requested block
        /// when it restarts from that block.
        /// </summary>
        private int ackedFileBlock;
        /// <summary>
        /// One window slot: the block number it holds (-1 for empty) and whether that block has
        /// been sent since the flag was last cleared.
        /// </summary>
        private struct BlockInfo
        {
            public int blockNo;
            public bool sended;
        }
        // packet window
        const int WINDOW_SIZE = 4;
        /// <summary>
        /// Sliding window of up to WINDOW_SIZE blocks. Only the first count entries of blocks are
        /// valid. startid is the first block number the window covers, and lastSendId is the block
        /// number most recently sent.
        /// </summary>
        private struct PacketWindow
        {
            public int count;
            public int startid;
            public int lastSendId;
            public BlockInfo[] blocks;
        }
        /// <summary>
        /// Window state shared by the whole send loop; it is reinitialised for every file.
        /// </summary>
        PacketWindow packetwin = new PacketWindow();

        /// <summary>
        /// Outcome of the file transfer. Its numeric value is cast to a byte and sent to the device
        /// with the completion command, so the numbers must stay as they are.
        /// </summary>
        private enum errCode
        {
            ECODE_OK = 0,
            ECODE_FILE_OPEN_FAIL = 1,
            ECODE_STOPPED_BY_USER = 2,
            ECODE_COMM_FAIL = 3,
        }

        /// <summary>
        /// Empties the window: count 0, startid and lastSendId -1, and every slot set to block -1
        /// and unsent. Pass true to allocate the slot array; false requires an array created by an
        /// earlier call.
        /// </summary>
        private void InitPacketWindow(bool bCreate = false)
        {
            packetwin.count = 0;
            packetwin.startid = -1;
            packetwin.lastSendId = -1;

            if (bCreate)
                packetwin.blocks = new BlockInfo[WINDOW_SIZE];
            for (int i = 0; i < packetwin.blocks.Length; i++)
            {
                packetwin.blocks[i].blockNo = -1;
                packetwin.blocks[i].sended = false;
            }
        }
        /// <summary>
        /// Password Check
        /// </summary>
        /// <param name="password"></param>
        /// <returns></returns>
        private bool CheckPassword(string password)
        {
            // Loops on the password check. ValidResult 0 returns true, a failed send shows its
            // error and returns false, and ValidResult 1 asks whether to retry. Yes opens an input
            // dialog whose OK value replaces the password for the next round, while Cancel or No
            // ends with false.
            bool bRet = false;
            while (true)
            {
                // The result's error message is shown only when the send itself fails; a wrong
                // password is reported through ValidResult instead.
                Result_Sw_SendPassword result = COMMCODEINFO.Do_Sw_SendPassword(new Comm_SendPassword(password));
                if (!result.isSuccess)
                {
                    BarErrorMessageBox(result.ErrorMessage);
                    break;
                }
                if (result.Result.ValidResult == 0)
                {
                    bRet = true;
                    break;
                }
                if (result.Result.ValidResult == 1)
                {
                    // The prompt is assembled from three resource strings so the retry question
                    // and its note on No both come from the localisation table.
                    if (System.Windows.MessageBox.Show(
                        Module.GetAppResource("__SYS_1817", "암호가 틀립니다. 다시 진행하시겠습니까") + "? (" +
                        Module.GetAppResource("__SYS_1818", "아니오") + ")" +
                        Module.GetAppResource("__SYS_1819", "시 취소 됩니다"),
                        "Error", MessageBoxButton.YesNo, MessageBoxImage.Error) == MessageBoxResult.Yes)
                    {
                        FrmInput input = new FrmInput(Module.GetAppResource("__SYS_1820", "암호입력"), Module.GetAppResource("__SYS_1821", "암호를 입력하세요"));
                        input.TopMost = true;
                        // The input dialog is a Windows Forms dialog, so its result is compared
                        // with System.Windows.Forms.DialogResult and not the WPF MessageBoxResult.
                        System.Windows.Forms.DialogResult dlg = input.ShowDialog();
                        if (dlg == System.Windows.Forms.DialogResult.OK)
                        {
                            password = input.SelectedValue;
                        }
                        else if (dlg == System.Windows.Forms.DialogResult.Cancel)
                        {
                            break;
                        }
                    }
                    else
                    {
                        break;
                    }
                }
            }
            return bRet;
        }
        /// <summary>
        /// Sets the icons and the communication-type label. It also wires the all-delete checkbox
        /// to IsAlldataDelete and seeds the checkbox text from that field, which starts false.
        /// </summary>
        public FrmDownload(ProjectData m_project)
        {
            InitializeComponent();

            project = m_project;

            Img_Model.Source = new BitmapImage(new Uri("/Resources/Icons/ic_hmi.png", UriKind.Relative));
            Img_Computer.Source = new BitmapImage(new Uri("/Resources/Icons/ic_pc.png", UriKind.Relative));
            Img_interface.Source = new BitmapImage(new Uri("/Resources/Icons/ic_arrow.png", UriKind.Relative));

            mesmm.Content = "";

            FindCommomType();

            // The checkbox reports its state as text, so ExtensionString.ToBool turns it back into
            // the flag.
            cb_alldelete.EventTextChanged = (e) => { IsAlldataDelete = ExtensionString.ToBool(e.Text); };
            cb_alldelete.Text = IsAlldataDelete.ToString();

            // Closing the window always runs CancleWork, so communication is closed even when the
            // window is closed in the middle of a flow or after a download has finished.
            this.Closed += FrmDownload_Closed;
        }
        private void FrmDownload_Closed(object sender, EventArgs e)
        {
            CancleWork();
        }
        /// <summary>
        /// Find Communication Setting
        /// </summary>
        private void FindCommomType()
        {
            // Shows the display name of the configured comm type by matching the enum's integer
            // value, as a string, against each NameValue entry's Value; if no entry matches, the
            // label keeps its old text.
            foreach (NameValue item in COMMCODEINFO.GetCommCodeListNameValue(typeof(CommOptionTypes)))
            {
                if (item.Value == ExtensionObject.ToInteger(main.CONFIG.ComOption.CommType).ToString())
                {
                    lblComType.Content = item.Name;
                    break;
                }
            }
        }
        /// <summary>
        /// Communication Setting
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btncommonset_Click(object sender, MouseButtonEventArgs e)
        {
            // The label is refreshed only when the options dialog returns true, because only then
            // can the comm type have changed.
            FrmCommOption fm = new FrmCommOption();
            fm.Owner = this;
            bool? dlg = fm.ShowDialog();
            if (dlg == true)
                FindCommomType();
        }
        /// <summary>
        /// Download start
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btndownload_Click(object sender, MouseButtonEventArgs e)
        {
            // The window stays disabled while Download runs synchronously on this thread.
            this.IsEnabled = false;
            if (!isHMIDownload && !IsPLCDownload)
            {
                MessageBoxEx.Show(Module.GetAppResource("__SYS_1858", "다운로드 파일이 아무것도 선택되지 않았습니다."), MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }

            // Download multiplies the global timeout by four, so it is saved here and restored
            // afterwards. For example, 1000 becomes 4000 during the transfer and 1000 again after
            // it.
            var commTimeout = COMMDEFINE.CommTimeout;
            Download();
            COMMDEFINE.CommTimeout = commTimeout;
            this.IsEnabled = true;
        }
        /// <summary>
        /// Cancel Download
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DownloadBar_ForceCancel(object sender, RoutedEventArgs e)
        {
            // After confirmation, only the shared CancleComm flag is raised. The send loop notices
            // it at its next check, stops, and reports ECODE_STOPPED_BY_USER to the device.
            if (MessageBoxEx.Show(Module.GetAppResource("__SYS_1814", "다운로드를 취소 하겠습니까?"), MessageBoxButton.YesNo, MessageBoxImage.Exclamation) == System.Windows.Forms.DialogResult.Yes)
            {
                COMMDEFINE.CancleComm = true;
                Dispatcher.BeginInvoke(new Action(() =>
                {
                    DownloadBar.TopText = DownloadBar.BottomText = Module.GetAppResource("__SYS_1815", "작업을 취소중 입니다.");
                }));
                DownloadBar.Visibility = Visibility.Hidden;
            }
        }
        /// <summary>
        /// Download Success
        /// </summary>
        /// <param name="mes"></param>
        private void BarSucess(string mes)
        {
            // Fills both levels to 100, waits one second and hides the bar, then shows the message
            // unless it is empty. Download closes and nulls the bar before calling this, so there
            // only the message appears.
            Dispatcher.Invoke(new Action(() =>
            {
                if (DownloadBar != null)
                {
                    DownloadBar.TopValue = 100;
                    DownloadBar.BottomValue = 100;
                    iasm.Process.Sleep(1000);
                    DownloadBar.Visibility = Visibility.Hidden;
                }
                if (mes != "")
                    MessageBoxEx.Show(mes);
            }));
        }
        /// <summary>
        /// Main Progress
        /// </summary>
        /// <param name="Step"></param>
        /// <param name="text"></param>
        private void BarMain(int Step, string text)
        {
            // Moves the file-level bar to Step, clamped to TopMax, and shows text both on the bar
            // and in the window's status label. For example, with TopMax 5, a Step of 7 shows 5.
            if (DownloadBar == null)
                return;
            Dispatcher.Invoke(new Action(() =>
            {
                if (Step <= DownloadBar.TopMax)
                {
                    DownloadBar.TopValue = Step;
                }
                else
                {
                    DownloadBar.TopValue = DownloadBar.TopMax;
                }
                mesmm.Content = DownloadBar.TopText = text;
            }));
        }
        /// <summary>
        /// Sub Progress Set
        /// </summary>
        /// <param name="BottomMax"></param>
        private void BarSubInit(int BottomMax)
        {
            // Resets the block-level bar for a new file with BottomMax set to its block count, and
            // runs through Dispatcher.Invoke like the other bar helpers.
            if (DownloadBar == null)
                return;
            Dispatcher.Invoke(new Action(() =>
            {
                DownloadBar.BottomMax = BottomMax;
                DownloadBar.BottomValue = 0;
            }));
        }
        /// <summary>
        /// Sub Progress
        /// </summary>
        /// <param name="Step"></param>
        /// <param name="text"></param>
        private void BarSub(int Step, string text)
        {
            // Moves the block-level bar to Step, clamped to BottomMax. The send loop calls it on
            // every slide with the next block to send, so the bar counts acknowledged blocks.
            if (DownloadBar == null)
                return;
            Dispatcher.Invoke(new Action(() =>
            {
                if (Step <= DownloadBar.BottomMax)
                {
                    DownloadBar.BottomValue = Step;
                }
                else
                {
                    DownloadBar.BottomValue = DownloadBar.BottomMax;
                }
                DownloadBar.BottomText = text;
            }));
        }
        /// <summary>
        /// Error
        /// </summary>
        /// <param name="EndText"></param>
        private void BarErrorMessageBox(string EndText = "")
        {
            // An empty EndText is replaced by the generic error resource. The half-second pause
            // comes before the modal box, which is then shown on the dispatcher thread.
            Dispatcher.Invoke(new Action(() =>
            {
                if (EndText == "")
                    EndText = Module.GetAppResource("__SYS_1816", "알수 없는 오류가 발생하였습니다.");
                iasm.Process.Sleep(500);
                MessageBoxEx.Show(EndText, MessageBoxButton.OK, MessageBoxImage.Error, -1);
            }));
        }
        /// <summary>
        /// Download
        /// </summary>
        private void Download()
        {

            // Auto backup is turned off for the whole run, and the finally block turns it back on
            // only if it was on at the start.
            bool wasAutoBackup = main.CONFIG.UseProjectAutoBackup;
            try
            {
                if (main.CONFIG.UseProjectAutoBackup)
                {
                    main.CONFIG.UseProjectAutoBackup = false;
                }

                // Clears any earlier cancel request; the send loop and endtrans treat a true flag
                // as a user stop.
                COMMDEFINE.CancleComm = false;
                main.OPERNO = -1;
                IsEnabled = false;

                mesmm.BeginInvokeEx(() => mesmm.Content = Module.GetAppResource("__SYS_1862", "프로젝트를 저장중입니다."));

                // Marks on the main window that a download has started; this class never clears
                // the flag.
                main.isDownloadStart = true;

                // A project that has changed, or whose CheckvalidateEnabled is false, is saved
                // first. If a save is already running, this waits up to five seconds for it to
                // end, and a timeout or a failed save aborts the download.
                if ((project.AnyChanged || !project.CheckvalidateEnabled))
                {
                    if (WaitForSaveInProgress(TimeSpan.FromSeconds(5)) &&
                        main.SaveProjectProcess(project, false, false, true))
                    {
                        mesmm.BeginInvokeEx(() => mesmm.Content = "");
                    }
                    else
                    {
                        // Cancle
                        CancleWork();
                        BarErrorMessageBox(Module.GetAppResource("__SYS_3021", "통신 취소"));
                        return;
                    }
                }

                // Opens the configured link; every later early return calls CancleWork so this
                // link is closed again.
                if (!main.OpenCommucation())
                {
                    // Cancle
                    CancleWork();
                    BarErrorMessageBox(Module.GetAppResource("__SYS_1800", "통신 확인에 실패 하였습니다"));
                    return;
                }

                // Structure headers are off for the whole transfer. CancleWork and the completion
                // step set them back to true.
                COMMDEFINE.UseStructHeader = false;
                //Download용 Timeout 4배 늘림
                COMMDEFINE.CommTimeout = COMMDEFINE.CommTimeout * 4;

                //펌웨어 다운로드 시작
                Result_SW_DownloadStart result_1 = COMMCODEINFO.Do_SW_DownloadStart(new Comm_SW_DownloadStart(_HWNO: 0x03, _AllDataDelFlag: ExtensionString.ToBool(cb_alldelete.Text)));
                // A failure is either an unsuccessful call or a nonzero HWFlag. A TimeOut message
                // is replaced by the cable-check resource, a ProtocolError gets one retry with
                // hardware number 0, and anything else aborts with the device's message.
                if (!result_1.isSuccess || result_1.Result.HWFlag != 0)
                {
                    if (result_1.ErrorMessage.Contains("TimeOut"))
                    {
                        CancleWork();
                        result_1.ErrorMessage = Module.GetAppResource("__SYS_3069", "통신케이블 연결 상태를 확인하여 주시기 바랍니다.");
                        BarErrorMessageBox(result_1.ErrorMessage);
                        return;
                    }
                    else if (result_1.ErrorMessage.Contains("ProtocolError"))
                    {
                        //현재 Firmware 버전에서는 Download가 진행중 DownloadEnd 코드를 받지 못하는 경우에 대한 예외 처리가 되어 있지 않음
                        //프로토콜이 변경되었음에도 펌웨어가 업데이트 되지 않은 경우에는 Download 되지 않는 증상 발생
                        //해당 증상시 프로토콜 버전을 낮춰서 펌웨어 다운로드가 되도록 조치
                        result_1 = COMMCODEINFO.Do_SW_DownloadStart(new Comm_SW_DownloadStart(_HWNO: 0, _AllDataDelFlag: ExtensionString.ToBool(cb_alldelete.Text)));
                        // When the retry succeeds, execution goes on to the firmware check with
                        // the retry's result and marks IsProtocolCheck.
                        if (!result_1.isSuccess)
                        {
                            CancleWork();
                            BarErrorMessageBox(result_1.ErrorMessage);
                            return;
                        }
                        IsProtocolCheck = true;
                    }
                    else
                    {
                        CancleWork();
                        BarErrorMessageBox(result_1.ErrorMessage);
                        return;
                    }
                }
                // Firmware 버전 체크
                try
                {
                    // Any failure while reading or parsing the firmware version, such as a null
                    // info object or a text that does not convert, is swallowed, so this check can
                    // only add a notice and never stop the download.
                    FirmwareInfoData firmwareinfo = null;
                    firmwareinfo = main.FirmwareInfo(result_1.Result.FirmwareInfo.ToArray());
                    double currentVersion = Convert.ToDouble(firmwareinfo.Version.RemoveLeft("V"));
                    double recommendVersion = 2.1; // 변경 필요시 수정

                    // Below 2.1 an information box shows both versions with two decimals, for
                    // example V2.05 against V2.10, and the download goes on.
                    if (currentVersion < recommendVersion)
                    {
                        Dispatcher.Invoke(new Action(() =>
                        {
                            iasm.Process.Sleep(500);
                            MessageBoxEx.Show(
                                "Firmware Current Version : V" + currentVersion.ToString("F2") + Environment.NewLine +
                                "Firmware Recommend Version : V" + recommendVersion.ToString("F2"),
                                MessageBoxButton.OK, MessageBoxImage.Information);
                        }));
                    }
                }
                catch { }

                //점검
                byte[] recChk_ModeHW = new byte[2];
                // Bytes 8 and 9 of the firmware info, converted by ToUShort, must equal the
                // project's model ID; otherwise the download stops and both model names are shown.
                result_1.Result.FirmwareInfo.CopyTo(8, recChk_ModeHW, 0, 2);
                if (project.TargetMachine.ModelID != recChk_ModeHW.ToUShort())
                {
                    CancleWork();
                    // Cancle
                    BarErrorMessageBox(Module.GetAppResource("__SYS_1863", "Model이 일치하지 않습니다.") + "\nProject Model : "
                        + project.TargetMachine.ModelName + "\nGP Model : " + main.GetModelName(recChk_ModeHW.ToUShort()));
                    return;
                }
                ProjectPathData path = ProjectDataFuncEx.GetProjectPath(project);
                if (IsProtocolCheck)
                {
                    // In protocol-fallback mode, the old protocol directory is copied over the
                    // current one, overwriting existing files.
                    Microsoft.VisualBasic.FileIO.FileSystem.CopyDirectory(path.Path_Protocol_Old, path.Path_Protocol, true);
                }

                // Files are collected from the extract directory. The directory named like the old
                // protocol folder is passed as the one whose own files are skipped.
                string new_path = project.CommonSetting.Information.ProjectExtractDir;

                string[] paths = new string[0];

                DirectoryInfo dirInfo_save = new DirectoryInfo(path.Path_Protocol_Old);
                string path_Protocol = dirInfo_save.Name;
                FindDirectoriesWithFiles(ref paths, new_path, "*.*", path_Protocol);


                byte[] filedata = new byte[1];
                // Block size for the whole transfer. It sets the read buffer, the FileStream
                // buffer and the block count of each file.
                uint g_TransDataUnit = 1024; //1K bytes

                // 전체 갯수(확장자 상관없이)
                uint g_TotalFileCount = 0;
                // 모든 파일이 합쳐진 용량(byte단위)
                ulong g_TotalFileSize = 0;
                // Totals cover every collected path. For example, files of 5000 and 300 bytes give
                // a count of 2 and a size of 5300.
                foreach (var item in paths)
                {
                    g_TotalFileCount++;
                    g_TotalFileSize = g_TotalFileSize + (ulong)iasm.File.GetFileSize(item);
                }

                // 전송시작
                Result_Sw_FileSendStart result_2 = COMMCODEINFO.Do_Sw_FileSendStart(new Comm_Sw_FileSendStart(g_TransDataUnit, g_TotalFileCount, g_TotalFileSize));

                // The password is checked only after the device has accepted the file-send start,
                // and a failed or cancelled check ends through CancleWork.
                if (!result_2.isSuccess)
                {
                    // Cancle
                    CancleWork();
                    BarErrorMessageBox(result_2.ErrorMessage);
                    return;
                }
                string pass = password.Password;
                if (CheckPassword(pass) == false)
                {
                    CancleWork();
                    return;
                }

                // The flag is cleared again so that a cancel raised during the password dialogs
                // does not stop the transfer.
                COMMDEFINE.CancleComm = false;
                errCode resultCode = errCode.ECODE_OK;

                // Any bar left from an earlier run is closed before a new one is created and
                // hooked to the cancel handler.
                if (DownloadBar != null)
                {
                    DownloadBar.Close();
                    DownloadBar = null;
                }

                DownloadBar = new ProgressBar_Double(Module.GetAppResource("__SYS_1850", "다운로드중입니다."), true, false,
                                                     0, paths.Length, 0,
                                                     10, 0, 0);
                DownloadBar.ForceCancel += DownloadBar_ForceCancel;

                // The flag was cleared just before, so normally the file loop runs.
                if (COMMDEFINE.CancleComm)
                {
                    resultCode = errCode.ECODE_STOPPED_BY_USER;
                }
                else
                {
                    //File Send
                    BarMain(0, Module.GetAppResource("__SYS_1825", "각 파일을 전송 합니다."));
                    HwComm comm;
                    // The comm object is picked from the configured type, and anything other than
                    // Serial or Ethernet uses USB. Only its OnReceivePacket event is used here, to
                    // get requests and acknowledgements.
                    if (main.CONFIG.ComOption.CommType == CommOptionTypes.Serial)
                    {
                        comm = main.SERIALCOMM;
                    }
                    else if (main.CONFIG.ComOption.CommType == CommOptionTypes.Ethernet)
                    {
                        comm = main.UDPCOMM;
                    }
                    else
                    {
                        comm = main.USBCOMM;
                    }

                    // Files are sent in the order collected. Any failure breaks out of this loop
                    // with a resultCode, and the code after endtrans still reports it to the
                    // device.
                    for (int ii = 0; ii < paths.Length; ii++)
                    {
                        string g_TransFilePath = paths[ii];
                        BarMain(ii, iasm.File.GetFileName(g_TransFilePath) + Module.GetAppResource("__SYS_1851", " 파일 전송중") + $"({ii + 1}/" + paths.Length + ")");
                        // The device name is the local path after RemoveLeft with the extract
                        // directory, with backslashes turned into forward slashes.
                        string sendingpath = g_TransFilePath.RemoveLeft(new_path).Replace("\\", "/");
                        ulong fileSize = (ulong)iasm.File.GetFileSize(g_TransFilePath);
                        // Number of 1024-byte blocks, rounded up. For example, 5000 bytes gives
                        // ceil(4.88) = 5 blocks, numbered 0 to 4, and an empty file gives 0.
                        ushort transCount = (ushort)Math.Ceiling((double)fileSize / g_TransDataUnit);
                        Debug.WriteLine("------------------------------->>");
                        Debug.WriteLine("filename : " + g_TransFilePath);
                        Debug.WriteLine("-------------------------------||");
                        BarSubInit((int)transCount);

                        if (COMMDEFINE.CancleComm)
                        {
                            resultCode = errCode.ECODE_STOPPED_BY_USER;
                            break;
                        }

                        // FirmwareCopy변경으로 uint로 변경
                        Result_Sw_ReadyToSend result_3 = COMMCODEINFO.Do_Sw_ReadyToSend(new Comm_ReadyToSend((uint)(ii + 1), ProjectFileType.SVX, sendingpath, fileSize, transCount));
                        // The file number sent with ReadyToSend is 1-based. A failed call or a
                        // nonzero HwFlag ends the whole transfer with ECODE_COMM_FAIL.
                        if (!result_3.isSuccess || result_3.Result.HwFlag != 0)
                        {
                            resultCode = errCode.ECODE_COMM_FAIL;
                            break;
                        }

                        if (COMMDEFINE.CancleComm)
                        {
                            resultCode = errCode.ECODE_STOPPED_BY_USER;
                            break;
                        }

                        byte[] fileBuffer = new byte[g_TransDataUnit];
                        FileStream _file = null;
                        // A failed open offers a retry that jumps back here. Answering No ends the
                        // transfer with ECODE_FILE_OPEN_FAIL.
                        retryopen:
                        try
                        {
                            _file = new FileStream(g_TransFilePath,
                                                   FileMode.Open,
                                                   FileAccess.Read,
                                                   FileShare.Read,
                                                   (int)g_TransDataUnit, false);
                        }
                        catch (Exception ex)
                        {
                            if (System.Windows.MessageBox.Show(
                                Module.GetAppResource("__SYS_1852", "파일 오픈중 오류가 발생 하였습니다.") + Module.GetAppResource("__SYS_1864", "재시도 하시겠습니까") + "?\r\n" +
                                ex.ToTrim(), "Error", MessageBoxButton.YesNo, MessageBoxImage.Error) ==
                                MessageBoxResult.Yes)
                                goto retryopen;
                            resultCode = errCode.ECODE_FILE_OPEN_FAIL;
                            break;
                        }

                        if (COMMDEFINE.CancleComm)
                        {
                            if (_file != null)
                            {
                                _file.Dispose();
                                _file = null;
                            }
                            resultCode = errCode.ECODE_STOPPED_BY_USER;
                            break;
                        }
                        main.OPERNO = -1;

                        // errorCount only records the highest OPERNO seen while sending.
                        int errorCount = 0;
                        // Both shared block markers start at -1 for each file, before the handler
                        // is attached, so nothing from the previous file leaks in.
                        reqFileBlock = -1;
                        ackedFileBlock = -1;
                        comm.OnReceivePacket += OnReceivePacket;
                        // startid starts at -1 while ackedFileBlock + 1 is 0, so the first pass of
                        // the loop takes the slide branch and fills the window with blocks 0 to 3.
                        InitPacketWindow(true);

                        // Counts timeouts for this file only; it is not reset when progress is
                        // made, so the third timeout fails the transfer.
                        int retrycount = 0;
                        DateTime lastTime = DateTime.Now;
                        // Polling loop with three triggers: a request from the device, new
                        // acknowledgements (a slide), or one second with neither, which causes a
                        // resend. The loop ends when a slide reaches transCount or when a timeout
                        // or cancel jumps to endtrans.
                        while (true)
                        {
                            Debug.Print("retry = " + retrycount.ToString());
                            Debug.Print("ackedFileBlock = " + ackedFileBlock.ToString());
                            Debug.Print("(1)packetwin.count = " + packetwin.count.ToString());
                            Debug.Print("(1)packetwin.startid = " + packetwin.startid.ToString());
                            var isTimeResend = false;
                            // A request rebuilds the window from the requested block and treats
                            // everything before it as acknowledged. For example, a request for
                            // block 2 of 5 gives a window of blocks 2, 3 and 4, all unsent, with
                            // startid 2.
                            if (reqFileBlock != -1)
                            {
                                // request file packet arrived, so send next packets from reqFileBlock
                                int reqpos = reqFileBlock;
                                reqFileBlock = -1;

                                // This makes ackedFileBlock + 1 equal startid, so the next pass
                                // does not slide until a new acknowledgement arrives.
                                ackedFileBlock = reqpos - 1;
                                InitPacketWindow(false);

                                int i = reqpos, j = 0;
                                for (; i < (int)transCount && j < WINDOW_SIZE; i++, j++)
                                {
                                    packetwin.blocks[j].blockNo = i;
                                    packetwin.blocks[j].sended = false;
                                }
                                packetwin.startid = reqpos;
                                packetwin.count = j;
                                isTimeResend = true;
                            }
                            else if (ackedFileBlock + 1 != packetwin.startid)
                            {
                                // slide
                                int slide_pos = ackedFileBlock + 1;
                                // Runs when acknowledgements have moved past startid. The bottom
                                // bar moves to the first unacknowledged block, and DoEvents lets
                                // the UI repaint inside this synchronous loop.
                                BarSub(slide_pos, iasm.File.GetFileName(g_TransFilePath));
                                sydetro.iasm.DoEvents();

                                // All blocks of the file are acknowledged once the slide reaches
                                // transCount. For example, an ack of block 4 of 5 gives slide_pos
                                // 5, which ends this file's loop.
                                if (slide_pos >= (int)transCount)
                                    break;

                                // Keeps only the blocks at or past slide_pos, moving them to the
                                // front of the array with their sent flags unchanged.
                                int i = 0, j = 0;
                                for (; i < packetwin.count; i++)
                                {
                                    if (packetwin.blocks[i].blockNo >= slide_pos)
                                        packetwin.blocks[j++] = packetwin.blocks[i];
                                }
                                packetwin.startid = slide_pos;
                                packetwin.count = j;

                                // Refills from the block after the last kept one, or from
                                // lastSendId + 1 if none were kept. For example, with 5 blocks, an
                                // ack of 1 keeps blocks 2 and 3 and adds block 4 unsent, giving
                                // count 3.
                                i = packetwin.count == 0 ? (packetwin.lastSendId + 1) : packetwin.blocks[packetwin.count - 1].blockNo + 1;
                                j = packetwin.count;
                                for (; i < (int)transCount && j < WINDOW_SIZE; i++, j++)
                                {
                                    packetwin.blocks[j].blockNo = i;
                                    packetwin.blocks[j].sended = false;
                                }
                                packetwin.count = j;
                                isTimeResend = true;
                            }

                            Debug.Print("(2)packetwin.count = " + packetwin.count.ToString());
                            Debug.Print("(2)packetwin.startid = " + packetwin.startid.ToString());

                            // The timeout applies only when this pass neither slid nor got a
                            // request. After one second without a send, all window blocks are
                            // marked unsent so the whole window goes out again.
                            if (!isTimeResend && DateTime.Now.Subtract(lastTime).TotalSeconds >= 1)
                            {
                                retrycount++;
                                if (retrycount >= 3)
                                {
                                    resultCode = errCode.ECODE_COMM_FAIL;
                                    comm.OnReceivePacket -= OnReceivePacket;
                                    goto endtrans;
                                }
                                else
                                {
                                    isTimeResend = true;
                                    for (int k = 0; k < packetwin.count; k++)
                                        packetwin.blocks[k].sended = false;
                                }

                                lastTime = DateTime.Now;
                            }

                            if (isTimeResend)
                            {
                                // Sen Packets 
                                int sentBlocks = 0;
                                // Sending starts at the first block not yet sent. Blocks marked
                                // sent are not repeated unless a request, slide or timeout has
                                // reset their flag.
                                for (; sentBlocks < packetwin.count; sentBlocks++)
                                {
                                    // Finds the first unsent slot and sets OPERNO to one below its
                                    // block number. In the example above, block 4 gives OPERNO 3.
                                    if (!packetwin.blocks[sentBlocks].sended)
                                    {
                                        main.OPERNO = packetwin.blocks[sentBlocks].blockNo - 1;
                                        break;
                                    }
                                }
                                // Seeks to the first unsent block, so OPERNO 3 gives offset 4 ×
                                // 1024 = 4096. The reads that follow go on sequentially from there
                                // for the rest of the window.
                                _file.Seek((main.OPERNO + 1) * fileBuffer.Length, SeekOrigin.Begin);

                                // Sends from the first unsent slot to the end of the window,
                                // reading one block per slot. A zero-length read at end of file
                                // stops early, and the last block can be shorter, such as 904
                                // bytes for a 5000-byte file.
                                for (; sentBlocks < packetwin.count; sentBlocks++)
                                {
                                    int rret = _file.Read(fileBuffer, 0, fileBuffer.Length);
                                    if (rret <= 0)
                                        break;

                                    if (COMMDEFINE.CancleComm)
                                    {
                                        if (_file != null)
                                        {
                                            _file.Dispose();
                                            _file = null;
                                        }
                                        resultCode = errCode.ECODE_STOPPED_BY_USER;
                                        comm.OnReceivePacket -= OnReceivePacket;
                                        goto endtrans;
                                    }

                                    byte[] bb = new byte[rret];
                                    Buffer.BlockCopy(fileBuffer, 0, bb, 0, rret);

                                    // The block is copied into an array of exactly the bytes read,
                                    // so a short last block is sent at its real length, using the
                                    // main window's send routine.
                                    PROJECTDEFINE.Do_SW_SendFilePacket(new Comm_SW_SendFilePacket(bb), main.SendBytesCore);

                                    if (main.OPERNO > errorCount)
                                        errorCount = main.OPERNO;
                                    // The slot's sent flag and lastSendId are updated only after
                                    // the send call returns.
                                    packetwin.blocks[sentBlocks].sended = true;
                                    packetwin.lastSendId = packetwin.blocks[sentBlocks].blockNo;
                                }
                                isTimeResend = false;
                                lastTime = DateTime.Now;
                            }
                        }
                        // The handler is detached before EOT, so late packets for this file do not
                        // change the markers of the next one.
                        comm.OnReceivePacket -= OnReceivePacket;
                        if (_file != null)
                        {
                            _file.Dispose();
                            _file = null;
                        }

                        // After the last block is acknowledged, EOT is sent and ACK is expected
                        // back. Both a failed exchange and any other reply end the transfer with
                        // ECODE_COMM_FAIL.
                        HWSendRecvOneResult eotResult = main.SendReceiveOneByte(main.EOT);
                        if (eotResult.isSuccess && eotResult.Result == main.ACK)
                        {
                            //전송 성공일때
                        }
                        else
                        {
                            //수신 에러에 대한 Device 의 에러 종료
                            if (!eotResult.isSuccess)
                            {
                                Debug.WriteLine("Failed to Trans Packet One File Trans Complete");
                                resultCode = errCode.ECODE_COMM_FAIL;
                                break;
                            }
                            else if (eotResult.Result != main.ACK)
                            {
                                Debug.WriteLine("One File Trans Complete OK. but failed to get EOT.");
                                resultCode = errCode.ECODE_COMM_FAIL;
                                break;
                            }
                        }
                        main.OPERNO = -1;
                    }
                }
                // Timeouts and cancels inside the window loop jump here, skipping EOT for that
                // file. A cancel flag still set with an OK code is reported as a user stop.
                endtrans:
                if (COMMDEFINE.CancleComm)
                {
                    if (resultCode == errCode.ECODE_OK)
                    {
                        resultCode = errCode.ECODE_STOPPED_BY_USER;
                    }
                }


                //send file complete.
                BarMain(paths.Length, Module.GetAppResource("__SYS_1855", "다운로드 최종 확인 작업을 진행하고 있습니다."));
                // The completion command sends the errCode as a byte whether the transfer
                // succeeded or not, so the device always learns how the run ended.
                main.OPERNO = -1;
                main.Message("File Send Complete. ValidCode=" + resultCode.ToString(), BalloonIcon.Info);
                Result_Sw_FileSendComplte result_4 = COMMCODEINFO.Do_Sw_FileSendComplte(new Comm_FileSendComplte((byte)resultCode));

                // Timeout and cancel texts from the completion call are swapped for localised
                // messages before they are shown.
                if (result_4.ErrorMessage != null && result_4.ErrorMessage.Contains("TimeOut"))
                    result_4.ErrorMessage = Module.GetAppResource("__SYS_3069", "통신케이블 연결 상태를 확인하여 주시기 바랍니다.");
                else if (result_4.ErrorMessage != null && result_4.ErrorMessage.Contains("Cancel By User"))
                    result_4.ErrorMessage = Module.GetAppResource("__SYS_3070", "사용자에 의해서 작업이 취소되었습니다.");

                // Structure headers are restored before the final result handling, so later
                // commands use them again.
                COMMDEFINE.UseStructHeader = true;

                if (DownloadBar != null)
                {
                    DownloadBar.Close();
                    DownloadBar = null;
                }
                // Only an OK transfer with a successful completion whose ResultCode is 0 counts as
                // success; that path closes communication, shows the success message and closes
                // the window. Every other path shows an error and re-enables the window.
                if (resultCode == errCode.ECODE_OK)
                {
                    // 정상 다운로드
                    if (!result_4.isSuccess || result_4.Result.ResultCode != 0)
                    {
                        // Cancle
                        CancleWork();
                        BarErrorMessageBox(Module.GetAppResource("__SYS_1865", "다운로드 작업이 오류로 종료 되었습니다.") + "\n" + result_4.ErrorMessage);
                        this.IsEnabled = true;
                    }
                    else
                    {
                        if (result_4.Result.ResultCode == 1)
                        {
                            CancleWork();
                            BarErrorMessageBox(Module.GetAppResource("__SYS_1866", "다운로드 작업이 완료 되었으나 하드웨어 장치에서 실패로 결과가 종료 되었습니다.") + "\n" + result_4.ErrorMessage);
                            this.IsEnabled = true;
                        }
                        else if (result_4.Result.ResultCode == 0)
                        {
                            // Success
                            CancleWork();
                            BarSucess(Module.GetAppResource("__SYS_1867", "다운로드 작업이 모두 완료 되었습니다."));
                            this.Close();
                        }
                    }
                }
                else
                {
                    // Error. otherwise
                    CancleWork();
                    BarErrorMessageBox(Module.GetAppResource("__SYS_1865", "다운로드 작업이 오류로 종료 되었습니다.") + "\n" + result_4.ErrorMessage);
                    this.IsEnabled = true;
                }
            }
            catch (Exception ex)
            {
                // Any exception closes the bar and communication and shows the exception's
                // message. The finally block then still restores auto backup.
                Console.WriteLine($"An unexpected error occurred: {ex.Message}");
                if (DownloadBar != null)
                {
                    DownloadBar.Close();
                    DownloadBar = null;
                }
                CancleWork();
                BarErrorMessageBox(ex.Message);
            }
            finally
            {
                if (wasAutoBackup)
                {
                    main.CONFIG.UseProjectAutoBackup = wasAutoBackup;
                }
            }
        }

        /// <summary>
        /// Returns true at once if no save is running. Otherwise it polls every 100 ms, sleeping
        /// the calling thread, and returns false if the save still runs after the timeout, which is
        /// five seconds in Download.
        /// </summary>
        private bool WaitForSaveInProgress(TimeSpan timeout)
        {
            bool bRet = true;
            if (!main.isSaveInProgress)
                return bRet;

            Stopwatch _watch = Stopwatch.StartNew();
            while (main.isSaveInProgress)
            {
                if (_watch.Elapsed > timeout)
                {
                    bRet = false;
                    break;
                }
                System.Threading.Thread.Sleep(100);
            }
            return bRet;

        }

        /// <summary>
        /// Close Communication Setting
        /// </summary>
        public void CancleWork()
        {
            // Returns the shared comm settings to their idle state: headers on, the cancel flag
            // cleared, and the window enabled, then closes communication. Download and Closed both
            // call it, so it can run twice after one download.
            COMMDEFINE.UseStructHeader = true;
            IsEnabled = true;
            COMMDEFINE.CancleComm = false;
            main.CloseCommucation();
        }
        /// <summary>
        /// Download Cancle Button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btncancel_Click(object sender, MouseButtonEventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Packet receive event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnReceivePacket(object sender, OnReceivePacketEventArgs e)
        {
            // Runs whenever the selected comm object raises a packet. Code 2 stores a block
            // request and code 0 stores an acknowledgement; both only set fields that the send
            // loop polls.
            if (e.isSuccess == PacketReceiveFlag.Success)
            {
                if (e.Packet.Code == 2) // file request
                {
                    Debug.Print("------>>> 요청 PacketID = " + e.Packet.OperationNo.ToString());
                    reqFileBlock = e.Packet.OperationNo;
                }
                else if (e.Packet.Code == 0) // file acked
                {
                    Debug.Print("------>>> Ack PacketID = " + e.Packet.OperationNo.ToString());
                    // Acknowledgements only move forward, so a late or repeated ack of an older
                    // block does not move the window back.
                    if (e.Packet.OperationNo > ackedFileBlock)
                        ackedFileBlock = e.Packet.OperationNo;
                }
            }
        }
        /// <summary>
        /// Recursively add file " paths " in directory " path " file extension
        /// </summary>
        /// <param name="paths">File Path</param>
        /// <param name="path">folder path</param>
        /// <param name="file">File Extension</param>

        public void FindDirectoriesWithFiles(ref string[] paths, string path, string file, string path_Protocol)
        {
            // Appends every match under path to paths, depth first, growing the array one slot per
            // file. Files directly inside any directory whose name equals path_Protocol are
            // skipped, at any depth, but its subdirectories are still searched. The search pattern
            // is "*." followed by the file argument. Any exception is written to the console and
            // ends the search of that branch, leaving the paths found so far.
            try
            {
                DirectoryInfo dirInfo = new DirectoryInfo(path);
                string a_2 = dirInfo.Name;
                string[] directories = Directory.GetDirectories(path);
                string[] files = Directory.GetFiles(path, "*." + file);
                if(a_2 != path_Protocol)
                {
                    foreach (string file1 in files)
                    {
                        Array.Resize(ref paths, paths.Length + 1);
                        paths[paths.Length-1] =file1;
                    }
                }
                if(directories.Length  != 0)
                {
                    foreach (string dir in directories)
                    {
                        FindDirectoriesWithFiles(ref paths, dir, file, path_Protocol);
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }
        }
    }
}
