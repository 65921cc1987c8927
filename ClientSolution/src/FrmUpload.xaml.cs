/*
 * Pulls a project or chosen backup data from a connected device over the communication link and
 * opens the result as a project. Upload opens the link and sends an upload-start request to get
 * the device's file list. It filters that list by the tree built in btnrefresh_Click when needed,
 * checks the password, then requests each file in turn. For each file, Upload waits in a polling
 * loop while COMMDEFINE_CommCommandEvent, when raised, acknowledges data blocks in order and hands
 * them to an UploadFileSave; the two share ReceiveFileNow, ReceivedFileBlockCount,
 * dtLastReceivedFile and ValidCode. Each exit from Upload calls CancleWork, which restores the
 * global comm flags and closes the link.
 */
using sydetro;
using sydetro.Type;
using sydetro.Wpf.Tool.UI;
using LibrarySolution;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using static sydetro.iasm;

namespace ClientSolution
{
    /// <summary>
    /// FrmUpload.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class FrmUpload : DevExpress.Xpf.Core.DXWindow
    {
        /// <summary>
        /// Values are cast to byte for the upload-start request. Project sends no data. Both backup
        /// modes send BackUpDataAll with the checked categories; BackUpDataPart differs only in
        /// narrowing AllFiles locally to the tree selection.
        /// </summary>
        private enum UpLoadTypes
        {
            Project = 0,
            BackUpDataAll = 1,
            BackUpDataPart = 2
        }
        /// <summary>
        /// Field initializers run before the constructor body, so main is ready for FindCommomType.
        /// The cast throws InvalidCastException if ClientMain is not a MainWindow.
        /// </summary>
        MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;
        /// <summary>
        /// The final value is cast to byte and sent to the device in the completion message, so
        /// ECODE_OK (0) is what marks a whole run as successful.
        /// </summary>
        enum errCode
        {
            ECODE_OK = 0,
            ECODE_FILE_OPEN_FAIL = 1,
            ECODE_STOPPED_BY_USER = 2,
            ECODE_COMM_FAIL = 3
        }
        /// <summary>
        /// Sent to the device as the HwFlag byte of Comm_Hw_ReadyToReceive.
        /// </summary>
        private enum iasm_PC_ID
        {
            norvelin = 0
        }
        public ProjectData project = null;
        /// <summary>
        /// Stays null until Upload creates it. BarMain, BarSubInit and BarSub return early while it
        /// is null, so they can be called before the bar exists.
        /// </summary>
        sydetro.Wpf.Progressbar.ProgressBar_Double DownloadBar;
        UpLoadTypes UpLoadType = UpLoadTypes.Project;
        public string FIleSaveFile = "";
        public string FIleSavePath = "";

        bool OnlyProject = false;

        /// <summary>
        /// Set true per file just before ready-to-receive is sent. It is cleared by the event
        /// handler on completion or cancel, or by Upload's wait loop on timeout; clearing it ends
        /// that loop.
        /// </summary>
        bool ReceiveFileNow = false;
        bool ReceiveFileSuccess = false;
        ulong ReceivedFileSize = 0;
        /// <summary>
        /// Number of the next block expected from the device, reset to 0 per file. Being ushort,
        /// incrementing past 65535 wraps to 0 in the default unchecked context.
        /// </summary>
        ushort ReceivedFileBlockCount = 0;
        string ReceiveFileName = "";
        /// <summary>
        /// Refreshed on every ACKNAK event while receiving and on each resend request; Upload's
        /// loop measures the 5-second silence timeout from it.
        /// </summary>
        DateTime dtLastReceivedFile = DateTime.Now;
        errCode ValidCode = errCode.ECODE_OK;
        /// <summary>
        /// Block total reported by the device for the current file; the handler accepts the
        /// end-of-file sign only when ReceivedFileBlockCount equals it.
        /// </summary>
        ushort FileBlockCount = 0;
        ulong FileSize = 0;
        UploadFileSave fSaver = null;
        /// <summary>
        /// Makes the sequence check, counter increment and block save one step, so two packets
        /// handled together cannot both be accepted as the same block number.
        /// </summary>
        object thisLock = new object();

        public FrmUpload(bool m_OnlyProject)
        {
            InitializeComponent();
            OnlyProject = m_OnlyProject;
            Img_Computer.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri(@"/Resources/Icons/ic_pc.png", UriKind.Relative));
            Img_Model.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri(@"/Resources/Icons/ic_hmi.png", UriKind.Relative));
            Img_interface.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri(@"/Resources/Icons/ic_arrow.png", UriKind.Relative));

            FindCommomType();
            rbproject.IsChecked = true;
            // Closing the window by any route runs CancleWork, which resets the comm flags and
            // closes the link.
            this.Closed += FrmUpload_Closed;
        }

        private void FrmUpload_Closed(object sender, EventArgs e)
        {
            CancleWork();
        }

        /// <summary>
        /// Compares each entry's stored Value with the current comm type converted to an integer
        /// string; e.g. a type converting to 2 picks the entry whose Value is "2". With no match,
        /// the label keeps its previous text.
        /// </summary>
        private void FindCommomType()
        {
            foreach (var item in COMMCODEINFO.GetCommCodeListNameValue(typeof(CommOptionTypes)))
            {
                if (item.Value == main.CONFIG.ComOption.CommType.ToInteger().ToString())
                {
                    lblComType.Content = item.Name;
                    break;
                }
            }
        }
        private void btncommonset_Click(object sender, MouseButtonEventArgs e)
        {
            FrmCommOption frm = new FrmCommOption();
            if (frm.ShowDialog() == true)
                FindCommomType();
        }
        /// <summary>
        /// CommTimeout is saved because Upload multiplies it by 4. Restoring it stops the growth
        /// from compounding across runs, e.g. 1000 → 4000 → 16000.
        /// </summary>
        private void btndownload_Click(object sender, MouseButtonEventArgs e)
        {
            this.IsEnabled = false;
            var commTimeout = COMMDEFINE.CommTimeout;
            Upload();
            COMMDEFINE.CommTimeout = commTimeout;
            this.IsEnabled = true;
        }
        /// <summary>
        /// Returns the Key of checked items whose TagData1 is true; CheckTreeItem sets that only on
        /// last path segments, so folders are excluded. Keys have no leading character, which is
        /// why Upload compares them with x.Substring(1). Returns an empty list before the tree is
        /// built.
        /// </summary>
        public List<string> SelectedFile()
        {
            List<string> Result = new List<string>();
            if (trBackup == null)
                return Result;
            List<TreeListViewItemInfo> SelectItems = trBackup.GetCheckedItem();
            for (int i = 0; i < SelectItems.Count; i++)
            {
                if (SelectItems[i].TagData1.ToBool() == true)
                    Result.Add(SelectItems[i].Key);
            }
            return Result;
        }
        private void DownloadBar_ForceCancel(object sender, RoutedEventArgs e)
        {
            // On Yes, CancleComm is raised. Upload's loop checks it between steps, and the event
            // handler checks it on each ACKNAK event, so cancellation takes effect at the next
            // such check.
            if (MessageBoxEx.Show(Module.GetAppResource("__SYS_3022", "업로드를 취소 하겠습니까?"), System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Exclamation) == System.Windows.Forms.DialogResult.Yes)
            {
                COMMDEFINE.CancleComm = true;
                this.Dispatcher.BeginInvoke(new Action(() =>
                {
                    DownloadBar.TopText = DownloadBar.BottomText = Module.GetAppResource("__SYS_1815", "작업을 취소중 입니다.");
                }));
            }
            DownloadBar.Visibility = System.Windows.Visibility.Hidden;
        }
        /// <summary>
        /// Fills both bars and hides the bar after a one-second pause; an empty mes shows no
        /// message box.
        /// </summary>
        private void BarSucess(string mes)
        {
            this.Dispatcher.Invoke(new Action(() =>
            {
                if (DownloadBar != null)
                {
                    DownloadBar.TopValue = 100;
                    DownloadBar.BottomValue = 100;
                    Process.Sleep(1000, true);
                    DownloadBar.Visibility = System.Windows.Visibility.Hidden;
                }
                if (mes != "")
                    MessageBoxEx.Show(mes);
            }));
        }
        /// <summary>
        /// Clamps Step to TopMax; e.g. with TopMax 3 (three files), Step 5 shows 3. Invoke blocks
        /// until the UI has applied the change.
        /// </summary>
        private void BarMain(int Step, string text)
        {
            if (DownloadBar == null)
                return;
            this.Dispatcher.Invoke(new Action(() =>
            {
                if (Step <= DownloadBar.TopMax)
                {
                    DownloadBar.TopValue = Step;
                }
                else
                {
                    DownloadBar.TopValue = DownloadBar.TopMax;
                }
                DownloadBar.TopText = text;
            }));
        }
        /// <summary>
        /// Invoke waits until the new maximum is set, so a BarSub call that follows is clamped
        /// against this file's block count.
        /// </summary>
        private void BarSubInit(int BottomMax)
        {
            if (DownloadBar == null)
                return;
            this.Dispatcher.Invoke(new Action(() =>
            {
                DownloadBar.BottomMax = BottomMax;
                DownloadBar.BottomValue = 0;
            }));
        }
        private void BarSub(int Step, string text)
        {
            if (DownloadBar == null)
                return;
            this.Dispatcher.Invoke(new Action(() =>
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
        /// Overload used by the event handler per accepted block; it changes only the value and
        /// keeps the file name text set at file start.
        /// </summary>
        private void BarSub(int Step)
        {
            if (DownloadBar == null)
                return;
            this.Dispatcher.Invoke(new Action(() =>
            {
                if (Step <= DownloadBar.BottomMax)
                {
                    DownloadBar.BottomValue = Step;
                }
                else
                {
                    DownloadBar.BottomValue = DownloadBar.BottomMax;
                }
            }));
        }
        /// <summary>
        /// An empty EndText is replaced by the generic resource message, then a modal error box is
        /// shown on the UI thread.
        /// </summary>
        private void BarError(string EndText = "")
        {
            this.Dispatcher.Invoke(new Action(() =>
            {
                if (EndText == "") EndText = Module.GetAppResource("__SYS_1816", "알수 없는 오류가 발생하였습니다.");
                Process.Sleep(500, true);
                MessageBoxEx.Show(EndText, MessageBoxButton.OK, MessageBoxImage.Error);
            }));
        }
        public void COMMDEFINE_CommCommandEvent(object sender, COMMDEFINE.CommCommandEventArgs e)
        {
            // Only ACKNAK commands matter here; all others return at once, including the cancel
            // check at the end.
            if (e.CommandType != HwCommType.SW_COMMAND_ACKNAK) return;
            if (ReceiveFileNow)
            {
                dtLastReceivedFile = DateTime.Now;

                #region File 전송 Data 영역
                // Packets whose ReceiveCommCode contains 108 carry file blocks; any other ACKNAK
                // packet while receiving is treated as the end-of-file sign.
                if (Identify.isExistInArray(e.ReceiveCommCode, (ushort)108))
                {
                    System.Diagnostics.Debug.WriteLine("--> recv packet no = " + e.ResponsedPacket.OperationNo.ToString());
                    System.Diagnostics.Debug.WriteLine("--> ReceivedFileBlockCount = " + ReceivedFileBlockCount.ToString());

                    // Example with ReceivedFileBlockCount 4: packet 3 is ignored, packet 4 gets an
                    // ACK and the count becomes 5, and packet 6 gets code 2 for block 4 and is not
                    // counted.
                    lock (thisLock)
                    {
                        // 이전 Frame을 보낸 경우엔 ACK 없이 무시
                        if (e.ResponsedPacket.OperationNo < ReceivedFileBlockCount)
                            return;

                        // 데이터나 다음 Frame을 보낸 경우엔 현재 Frame 을 받은것으로 처리
                        else if (e.ResponsedPacket.OperationNo == ReceivedFileBlockCount)
                        {
                            main.ManualSendAckFrame(ReceivedFileBlockCount, 0, null); // ACK 전송

                            System.Diagnostics.Debug.WriteLine(">>> Send ACK = " + ReceivedFileBlockCount.ToString());
                        }

                        // 보낸 Frame 에 대한 Response 를 못받았을 경우엔 오류 코드로 응답
                        else
                        {
                            // Code 2 asks the device to resend the expected block; Upload's wait
                            // loop sends the same frame on timeout.
                            main.ManualSendAckFrame(ReceivedFileBlockCount, 2, null);

                            System.Diagnostics.Debug.WriteLine("### Send NCK = " + ReceivedFileBlockCount.ToString());
                            return;
                        }

                        // 전송 횟수 증가
                        ReceivedFileBlockCount++;
                        // ProgressBar [Bottom] 갱신
                        BarSub(ReceivedFileBlockCount);
                        // 파일 사이즈 업데이트
                        ReceivedFileSize += (ulong)e.ResponsedPacket.Data.Byte.Length;

                        // 첫 번째와 마지막 프레임은 본체에서 처리 함
                        if (e.ResponsedPacket.Data.Byte.Length != 0)
                        {
                            // Empty frames are still acknowledged and counted, so they advance the
                            // block number without reaching the saver.
                            fSaver.AddFileBlock(e.ResponsedPacket);
                        }
                    }
                }
                #endregion File 전송 Data 영역

                #region File 전송 완료 사인
                else
                {
                    // A sign arriving early is ignored; e.g. with FileBlockCount 10 and 9 blocks
                    // counted, the file stays open until more blocks arrive or the wait loop times
                    // out.
                    if (ReceivedFileBlockCount == FileBlockCount)
                    {
                        //reply-send
                        main.ManualSendByte(new byte[] { main.ACK });

                        ReceiveFileSuccess = true;

                        // Clearing this flag releases Upload's wait loop, which then saves the
                        // file as a success because ValidCode is OK.
                        ReceiveFileNow = false;
                        ValidCode = errCode.ECODE_OK;
                    }
                }
                #endregion File 전송 완료 사인
            }

            // 취소를 누른 경우..
            if (COMMDEFINE.CancleComm == true)
            {
                // Runs on every ACKNAK event, even outside a file receive, and ends any running
                // wait loop with a user-stop code.
                ValidCode = errCode.ECODE_STOPPED_BY_USER;
                ReceiveFileNow = false;
            }

        }
        /// <summary>
        /// Loops until the device accepts the password or the user gives up. A failed exchange
        /// shows the error and returns false. ValidResult 0 means accepted. ValidResult 1 offers a
        /// retry with a newly entered password. Any other ValidResult, or an input dialog closed
        /// other than by OK or Cancel, repeats the request with the current password.
        /// </summary>
        private bool CheckPassword(string password)
        {
            bool Result = false;
            while (true)
            {
                var res = COMMCODEINFO.Do_Sw_SendPassword(new Comm_SendPassword(password), null);

                if (res.isSuccess == false)
                {
                    BarError(res.ErrorMessage);
                    break;
                }

                if (res.Result.ValidResult == 0)
                {
                    Result = true;
                    break;
                }
                else if (res.Result.ValidResult == 1)
                {
                    if (MessageBox.Show($"{Module.GetAppResource("__SYS_1817", "암호가 틀립니다. 다시 진행하시겠습니까")}? ({Module.GetAppResource("__SYS_1818", "아니오")}){Module.GetAppResource("__SYS_1819", "시 취소 됩니다")}", "Error", MessageBoxButton.YesNo, MessageBoxImage.Error) == MessageBoxResult.Yes)
                    {
                        var pw = new sydetro.Win.Forms.FrmInput($"{Module.GetAppResource("__SYS_1820", "암호입력")}", $"{Module.GetAppResource("__SYS_1821", "암호를 입력하세요")}", false, "", null, false, "", false);
                        pw.TopMost = true;
                        var dialogResult = pw.ShowDialog();
                        if (dialogResult == System.Windows.Forms.DialogResult.OK)
                        {
                            password = pw.SelectedValue;
                        }
                        else if (dialogResult == System.Windows.Forms.DialogResult.Cancel)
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

            return Result;
        }
        /// <summary>
        /// Order matters: open link, upload-start, file list, password, then progress bar and
        /// per-file transfer. Each early failure calls CancleWork before showing its error.
        /// </summary>
        void Upload()
        {
            // 통신 초기화
            COMMDEFINE.CancleComm = false;
            this.IsEnabled = false;

            // 통신 시작
            if (main.OpenCommucation() == false)
            {
                CancleWork();
                BarError(Module.GetAppResource("__SYS_1800", "통신 확인에 실패 하였습니다"));
                return;
            }

            // 통신 설정

            COMMDEFINE.UseStructHeader = false;
            COMMDEFINE.CommTimeout = COMMDEFINE.CommTimeout * 4;// compress떄문에 4배로 한다.
            #region 사전작업
            Comm_Sw_UploadStart DATASET = null;
            if (UpLoadType == UpLoadTypes.Project)
            {
                DATASET = new Comm_Sw_UploadStart((byte)UpLoadTypes.Project, null);
            }
            else
            {
                // Each checked checkbox adds its index (0, 1 or 2) to the request, so the device
                // returns only those categories.
                HwCommList<byte> data = new HwCommList<byte>();
                if (chkLog.IsChecked == true) data.Add(0);
                if (chkAlarm.IsChecked == true) data.Add(1);
                if (chkRecipe.IsChecked == true) data.Add(2);

                DATASET = new Comm_Sw_UploadStart((byte)UpLoadTypes.BackUpDataAll, data);
            }

            var StartRet = COMMCODEINFO.Do_Sw_UploadStart(DATASET, null);
            // A non-zero HwFlag is treated as the device refusing the upload, the same as a failed
            // exchange.
            if (StartRet.isSuccess == false || StartRet.Result.HwFlag != 0)
            {
                CancleWork();
                BarError(Module.GetAppResource("__SYS_1800", "통신 확인에 실패 하였습니다"));
                return;
            }

            string tempFolder = "";
            List<string> AllFiles = new List<string>();

            //Project장치 정보 얻기.
            tempFolder = File.CreateTempDirectory("UploadProject", true);
            AllFiles = StartRet.Result.AllFiles;
            if (UpLoadType == UpLoadTypes.BackUpDataPart)
            {
                List<string> selected = SelectedFile();
                // Device names are compared without their first character; e.g. "/log/a.csv"
                // matches a tree key "log/a.csv".
                AllFiles = AllFiles.Where(x => selected.Contains(x.Substring(1))).ToList();
            }

            // 파일 전송
            if (AllFiles.Count == 0)
            {
                CancleWork();
                BarError(Module.GetAppResource("__SYS_1822", "전송할 파일이 없습니다."));
                return;
            }


            // The text typed in the password control is checked first; CheckPassword may ask for
            // another one.
            var CheckPassword_res = CheckPassword(password.Password);
            if (CheckPassword_res == false)
            {
                CancleWork();
                return;
            }
            #endregion 사전작업
            #region Do Upload

            COMMDEFINE.CancleComm = false;
            if (DownloadBar != null)
            {
                // A bar left from an earlier run is closed before the new one is made. Its top
                // range is the file count; the bottom range of 10 is replaced per file by
                // BarSubInit.
                DownloadBar.Close();
                DownloadBar = null;
            }
            DownloadBar = new sydetro.Wpf.Progressbar.ProgressBar_Double(Module.GetAppResource("__SYS_1823", "업로드중입니다."), true, false, 0, AllFiles.Count, 0, 10, 0, 0);
            DownloadBar.ForceCancel += DownloadBar_ForceCancel;



            if (COMMDEFINE.CancleComm == true)
            {
                ValidCode = errCode.ECODE_STOPPED_BY_USER;
            }
            else
            {
                int StepCount = 0;
                #region Donwload_FILE
                BarMain(0, Module.GetAppResource("__SYS_1825", "각 파일을 전송 합니다."));
                for (int i = 0; i < AllFiles.Count; i++)
                {
                    string fileLocation = tempFolder + "/" + AllFiles[i];
                    fileLocation = fileLocation.ReplaceEx("/", "\\");

                    // A device name that resolves outside the temp folder, e.g. one containing
                    // "..", ends the run with ECODE_COMM_FAIL before any request for it is sent.
                    if (IsInsideFolder(tempFolder, fileLocation) == false)
                    {
                        ValidCode = errCode.ECODE_COMM_FAIL;
                        break;
                    }

                    BarMain(i, File.GetFileName(fileLocation) + Module.GetAppResource("__SYS_1826", " 파일 수신중") + "(" + (i + 1).ToString() + "/" + AllFiles.Count.ToString() + ")");
                    // 파일 전송 요구, 전송 준비 완료
                    string UploadFileName = fileLocation.RemoveLeft(tempFolder).Replace("\\", "/");

                    System.Diagnostics.Debug.WriteLine("+++++++++++++++++++++++++++++++++++++++++++");
                    System.Diagnostics.Debug.WriteLine("Request File = " + UploadFileName);
                    System.Diagnostics.Debug.WriteLine("===========================================");


                    if (COMMDEFINE.CancleComm == true)
                    {
                        ValidCode = errCode.ECODE_STOPPED_BY_USER;
                        break;
                    }

                    // 이전 파일이 남아 있을 수 있다.
                    main.ClearAllBuffer();


                    // The request sequence number is 1-based: the first file is sent as 1.
                    var FileRequestRes = COMMCODEINFO.Do_Sw_RequestFile(new Comm_Sw_RequestFile((uint)(i + 1), UploadFileName), null);

                    if (FileRequestRes.isSuccess == false)
                    {
                        ValidCode = errCode.ECODE_COMM_FAIL;
                        break;
                    }
                    if (COMMDEFINE.CancleComm == true)
                    {
                        ValidCode = errCode.ECODE_STOPPED_BY_USER;
                        break;
                    }
                    Comm_ReadyToSend info = FileRequestRes.Result;

                    ProjectFileType ReceivedFileType = info.FileType;
                    string ReceivedFileName = info.FileName;
                    // FileSize and FileBlockCount come from the device's reply and drive the
                    // bottom bar range and the handler's completion check.
                    FileSize = info.FileSize;
                    FileBlockCount = info.FileBlockCount;


                    #region Progress Bar Initialize
                    BarSubInit(FileBlockCount);
                    BarSub(0, File.GetFileName(fileLocation));
                    #endregion

                    System.Diagnostics.Debug.WriteLine("+++++++++++++++++++++++++++++++++++++++++++");
                    System.Diagnostics.Debug.WriteLine("FileTypepe = " + ReceivedFileType.ToString());
                    System.Diagnostics.Debug.WriteLine("FileName = " + ReceivedFileName);
                    System.Diagnostics.Debug.WriteLine("FileSize = " + FileSize.ToString());
                    System.Diagnostics.Debug.WriteLine("FileBlockCount = " + FileBlockCount.ToString());
                    System.Diagnostics.Debug.WriteLine("===========================================");


                    // Receive state is reset before ready-to-receive is sent, so the handler
                    // expects block 0 of this file and not the previous file's next number.
                    ReceivedFileSize = 0;
                    ReceivedFileBlockCount = 0;
                    dtLastReceivedFile = DateTime.Now;

                    ReceiveFileName = fileLocation;
                    ReceiveFileNow = true;

                    ReceiveFileSuccess = false;

                    // The saver is created before the ready signal, so blocks that arrive at once
                    // already have somewhere to go.
                    this.fSaver = new UploadFileSave(ReceiveFileName, i, AllFiles.Count, OnFileSaveCompleted, tempFolder);

                    var FileReceiveReadyRes = COMMCODEINFO.Do_Hw_ReadyToReceive(new Comm_Hw_ReadyToReceive((byte)iasm_PC_ID.norvelin), null);


                    if (FileReceiveReadyRes.isSuccess == false)
                    {
                        ValidCode = errCode.ECODE_COMM_FAIL;
                        ReceiveFileNow = false;
                    }
                    else
                    {
                        // Polls every 100 ms. After 5 s without a packet, it requests a resend of
                        // the expected block and restarts the timer. Traced: silence at 5, 10 and
                        // 15 s sends three requests, and at 20 s the file fails. The skip count is
                        // not reset when packets arrive, so it counts stalls across the whole
                        // file.
                        int ReceivedBlockSkipCount = 0;
                        while (ReceiveFileNow)
                        {
                            Process.Sleep(100, true);

                            // 타이머 확인.
                            if (DateTime.Now.Subtract(dtLastReceivedFile).TotalSeconds >= 5)
                            {
                                if (ReceivedBlockSkipCount >= 3)
                                {
                                    ReceiveFileNow = false;
                                    ValidCode = errCode.ECODE_COMM_FAIL;
                                    break;
                                }
                                else
                                {
                                    main.ManualSendAckFrame(ReceivedFileBlockCount, 2, null);
                                    System.Diagnostics.Debug.WriteLine("### request resend = " + ReceivedFileBlockCount.ToString());


                                    dtLastReceivedFile = DateTime.Now;
                                    ReceivedBlockSkipCount++;
                                }
                            }
                        }
                    }

                    // 성공했으면 가져온 파일 저장.
                    if (ValidCode == errCode.ECODE_OK && ReceiveFileSuccess == true)
                    {
                        fSaver.EndFileSave(UploadFileSave._ENDFLAG_.end_success);
                        StepCount++;
                    }
                    else
                    {
                        fSaver.EndFileSave(UploadFileSave._ENDFLAG_.end_fail);
                        break;
                    }
                }
                #endregion
            }

            // 취소를 누른 경우..
            if (COMMDEFINE.CancleComm == true)
            {
                // Cancellation replaces only an OK code; a communication failure already recorded
                // keeps its own code.
                if (ValidCode == errCode.ECODE_OK)
                {
                    ValidCode = errCode.ECODE_STOPPED_BY_USER;
                }
            }
            #endregion Do Upload

            #region Post Processing
            BarMain(AllFiles.Count, Module.GetAppResource("__SYS_1827", "업로드 최종 확인 작업을 진행하고 있습니다."));
            main.Message("Upload File Complete. ValidCode=" + ValidCode.ToString(), sydetro.Wpf.Tool.UI.BalloonIcon.Success, true);

            // The completion message is sent whether or not the run succeeded, carrying ValidCode
            // so the device learns the outcome.
            var FileDownloadCompleteRes = COMMCODEINFO.Do_Sw_FileSendComplte(new Comm_FileSendComplte((byte)ValidCode), null);

            COMMDEFINE.UseStructHeader = true;
            if (DownloadBar != null)
            {
                DownloadBar.Close();
                DownloadBar = null;
            }

            // Only when both the completion exchange and the transfer succeeded is the temp folder
            // opened as the project; project then holds the result and the window closes.
            if (FileDownloadCompleteRes.isSuccess && ValidCode == errCode.ECODE_OK)
            {
                CancleWork();
                project = main.OpenProjectFolderLevel(tempFolder, "");
                this.Close();
            }
            else
            {
                CancleWork();
                BarError(Module.GetAppResource("__SYS_1830", "업로드 작업이 오류로 종료 되었습니다.") + FileDownloadCompleteRes.ErrorMessage);
                this.IsEnabled = true;
            }
            #endregion Post Processing
        }

        /// <summary>
        /// Both paths are made absolute, which resolves ".." segments. A separator is appended to
        /// the root so "C:\T\Up" does not accept "C:\T\Up2\x". The comparison ignores case, and any
        /// exception from an invalid path returns false.
        /// </summary>
        private static bool IsInsideFolder(string folder, string path)
        {
            try
            {
                string root = System.IO.Path.GetFullPath(folder).TrimEnd('\\', '/') + System.IO.Path.DirectorySeparatorChar;
                string full = System.IO.Path.GetFullPath(path);
                return full.StartsWith(root, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Callback passed to each UploadFileSave; it only writes a debug line with the 1-based
        /// file number.
        /// </summary>
        void OnFileSaveCompleted(object sender, int file_index, int total_filenum, string targetPath)
        {
            Dispatcher.BeginInvoke(new Action(() =>
            {
                System.Diagnostics.Debug.WriteLine("파일 저장 완료 : " + (file_index + 1).ToString() + "/" + total_filenum.ToString());
            }));
        }

        /// <summary>
        /// Restores UseStructHeader and clears CancleComm, which Upload changes, then closes the
        /// link. It runs on every Upload exit and on window close.
        /// </summary>
        public void CancleWork()
        {
            COMMDEFINE.UseStructHeader = true;
            this.IsEnabled = true;
            COMMDEFINE.CancleComm = false;
            main.CloseCommucation();

        }
        private void btncancel_Click(object sender, MouseButtonEventArgs e)
        {
            this.Close();
        }
        Treelistview trBackup = null;
        private void btnrefresh_Click(object sender, MouseButtonEventArgs e)
        {
            // The tree is only needed for BackUpDataPart, so the other modes return without
            // contacting the device.
            if (UpLoadType == UpLoadTypes.Project || UpLoadType == UpLoadTypes.BackUpDataAll)
                return;

            if (trBackup != null)
                TreeGrid.Children.Remove(trBackup);

            string ErrorMessage = "";

            // 통신 시작
            if (main.OpenCommucation() == false)
            {
                CancleWork();
                ErrorMessage = Module.GetAppResource("__SYS_1800", "통신 확인에 실패 하였습니다");
                MessageBoxEx.Show(ErrorMessage, MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }

            // 통신 설정
            HwCommList<byte> data = new HwCommList<byte>();
            if (chkLog.IsChecked == true) data.Add(0);
            if (chkAlarm.IsChecked == true) data.Add(1);
            if (chkRecipe.IsChecked == true) data.Add(2);

            COMMDEFINE.UseStructHeader = false;
            Comm_Sw_UploadStart DATASET = new Comm_Sw_UploadStart((byte)UpLoadTypes.BackUpDataAll, data);

            // Same request and checkbox categories as Upload's backup path, so the tree lists the
            // files Upload will later receive.
            var __UploadStart = COMMCODEINFO.Do_Sw_UploadStart(DATASET, null);


            if (__UploadStart.isSuccess == false)
            {
                ErrorMessage = Module.GetAppResource("__SYS_1831", "HW 시작 통신에 실패 하였습니다.") + "\r\n" + __UploadStart.ErrorMessage;
                MessageBoxEx.Show(ErrorMessage, MessageBoxButton.OK, MessageBoxImage.Warning);
                COMMDEFINE.UseStructHeader = true;
                return;
            }

            var AllFiles = __UploadStart.Result.AllFiles;

            // Sorting puts entries in path order before the tree is built, so sibling nodes appear
            // in that order.
            AllFiles.Sort();

            List<HeaderInfo> Headers = new List<HeaderInfo>();
            Headers.Add(new HeaderInfo(Module.GetAppResource("__SYS_1832", "파일"), 428, TextAlignment.Left, new Thickness(5)));


            List<TreeItem> Result = new List<TreeItem>();
            // Root node with key "/"; each device path, minus its first character, is split on "/"
            // and its segments are added beneath it.
            TreeItem TopParentNode = new TreeItem("/", "root", new List<string> { "/" }, null);
            Result.Add(TopParentNode);

            for (int i = 0; i < AllFiles.Count; i++)
            {
                string path = AllFiles[i].Substring(1);
                string[] strPData = path.Split("/");

                CheckTreeItem(strPData, TopParentNode, 0);
            }

            trBackup = new Treelistview(Headers, Result, (Data) =>
            {
            }, (rightclick) =>
            {

            }, true, (Datas, ischeck) =>
            {
            });
            Grid.SetRow(trBackup, 1);
            trBackup.Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.White);
            TreeGrid.Children.Add(trBackup);


            COMMDEFINE.UseStructHeader = true;

            return;
        }
        /// <summary>
        /// Adds one path segment under parent, then recurses into the next segment. A child whose
        /// trimmed, lower-cased name matches is reused, so "Log" and "log" share one node named as
        /// first seen. A new node's key joins segments 0..index with "/"; e.g.
        /// ["log","sub","a.csv"] at index 2 gives "log/sub/a.csv". Only the last segment gets
        /// TagData1 true, which SelectedFile relies on.
        /// </summary>
        private void CheckTreeItem(string[] pathdata, TreeItem parent, int index)
        {
            string NodeName = pathdata[index];
            TreeItem Item = null;
            bool Find = false;

            for (int i = 0; i < parent.Children.Count; i++)
            {
                if (parent.Children[i].TreeNameName.ToTrimLower() == NodeName.ToTrimLower())
                {
                    Find = true;
                    Item = parent.Children[i];
                    break;
                }
            }

            if (Find == false)
            {
                string Parent_ID = "";
                for (int i = index; i >= 0; i--)
                {
                    if (i == index)
                    {
                        Parent_ID = pathdata[i] + Parent_ID;
                    }
                    else
                    {
                        Parent_ID = pathdata[i] + "/" + Parent_ID;
                    }
                }

                Item = new TreeItem(Parent_ID, NodeName, new List<string> { NodeName }, null);
                if (pathdata.Length == index + 1)
                    Item.TagData1 = true;
                parent.Children.Add(Item);
            }

            if (index + 1 < pathdata.Length)
                CheckTreeItem(pathdata, Item, index + 1);
        }
    }
}
