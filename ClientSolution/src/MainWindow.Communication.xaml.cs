/*
 * Sets up the shared communication options and runs each command the communication library raises
 * over the serial, UDP or USB link that CONFIG.ComOption.CommType selects. COMMINIT has to run
 * first, because it sets the framing options and attaches the command handler that does all
 * sending. COMMDEFINE_CommCommandEvent either fills in a simulated reply or sends the request,
 * taking its packet number from OPER. OPER advances the shared OPERNO counter, and a step reply
 * can replace that counter. The rest opens and closes the link, packs and reads firmware files,
 * and keeps read and write values in MemoryMap under a string key built from the address.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Linq.Expressions;
using System.Net.NetworkInformation;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using sydetro;
using sydetro.Type;
using System.ComponentModel;
using System.Windows.Shell;
using System.Windows.Media.Animation;
using sydetro.Base;
using sydetro.Base.Extension;
using System.Runtime.InteropServices;
using System.Windows.Interop;
using DevExpress.Xpf.Docking;
using System.Diagnostics;
using DevExpress.Xpf.Editors;
using LibrarySolution;

namespace ClientSolution
{
    /// <summary>
    /// MainWindow.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class MainWindow : DevExpress.Xpf.Ribbon.DXRibbonWindow, INotifyPropertyChanged
    {
        #region Init

        /// <summary>
        /// Sets the options that decide how every packet is encoded and framed, then subscribes
        /// this window to the command and packet events. The handlers are attached with +=, so a
        /// second call would attach each one again, and every event would then run its handler
        /// twice.
        /// </summary>
        public void COMMINIT()
        {
            COMMDEFINE.WriteDebug = false;

            COMMDEFINE.HwBigEndian = false;
            COMMDEFINE.NumberAreaFailIsError = false;
            COMMDEFINE.StringOverIsError = true;
            COMMDEFINE.TextEncoding = Encoding.UTF8;
            // SendBytesCore also reads this value and strips that many leading bytes, so changing
            // it changes what that method returns.
            COMMDEFINE.ArrayLenSize = 2;
            COMMDEFINE.UseStructHeader = true;
            COMMDEFINE.CommDataMode = HwCommDataMode.General;
            COMMDEFINE.NullHandleMode = NullHandle.UseNullValue;
            COMMDEFINE.DoValidation = false;
            COMMDEFINE.ChangeCheck = ChangedCheckLevel.None;
            COMMDEFINE.MAXSTRUCTVERSION = 18;

            // The command event is where the library hands each request to this window, and its
            // handler below does all sending and receiving for commands.
            COMMDEFINE.CommCommandEvent += COMMDEFINE_CommCommandEvent;
            COMMDEFINE.ManualValidating += COMMDEFINE_ManualValidating;

            COMMDEFINE.PACKETTYPE = 4;
            // Frames are marked with the ASCII STX and ETX control codes.
            COMMDEFINE.STX = (byte)ASCIICodes.STX;
            COMMDEFINE.ETX = (byte)ASCIICodes.ETX;

            // Changing either of these values changes the check value computed for every frame.
            COMMDEFINE.CRC16_CCITT_INIT = 0x4155;
            COMMDEFINE.CRC16_CCITT_XOR = 0x544F;

            COMMDEFINE.VID = 0x24A1;
            COMMDEFINE.PID = 0x0001;

            /////////////////////////////////////////////////////

            SERIALCOMM.OnReceivePacket += SERIALCOMM_OnReceivePacket;
            SERIALCOMM.OnSendPacket += SERIALCOMM_OnSendPacket;

            TCPCOMM.OnReceivePacket += TCPCOMM_OnReceivePacket;
            TCPCOMM.OnSendPacket += TCPCOMM_OnSendPacket;

            TCPCOMM.OnSocketBeforeConnect += TCPCOMM_OnSocketBeforeConnect;
            TCPCOMM.OnSocketConnecting += TCPCOMM_OnSocketConnecting;
            TCPCOMM.OnSocketConnectError += TCPCOMM_OnSocketConnectError;
            TCPCOMM.OnSocketConnected += TCPCOMM_OnSocketConnected;

            UDPCOMM.OnReceivePacket += UDPCOMM_OnReceivePacket;
            UDPCOMM.OnSendPacket += UDPCOMM_OnSendPacket;

            // This setting is applied the same way to all four transports.
            SERIALCOMM.ReceiveUseTask = false;
            TCPCOMM.ReceiveUseTask = false;
            UDPCOMM.ReceiveUseTask = false;
            USBCOMM.ReceiveUseTask = false;
        }

        #endregion
        #region Commucation process
        /// <summary>
        /// Every handler in this region has an empty body, so sent and received packets and the TCP
        /// connection stages cause no action in this window.
        /// </summary>
        private void SERIALCOMM_OnSendPacket(object sender, OnSendPacketEventArgs e)
        {
        }

        private void SERIALCOMM_OnReceivePacket(object sender, OnReceivePacketEventArgs e)
        {
        }

        private void TCPCOMM_OnSocketBeforeConnect(object sender, HwComm.SocketBeforeConnectArgs e)
        {
        }

        private void TCPCOMM_OnSocketConnecting(object sender, HwComm.SocketConnectingArgs e)
        {
        }

        private void TCPCOMM_OnSocketConnectError(object sender, HwComm.SocketConnectErrorArgs e)
        {
        }

        private void TCPCOMM_OnSocketConnected(object sender, HwComm.SocketConnectedArgs e)
        {
        }

        private void TCPCOMM_OnSendPacket(object sender, OnSendPacketEventArgs e)
        {
        }

        private void TCPCOMM_OnReceivePacket(object sender, OnReceivePacketEventArgs e)
        {
        }

        private void UDPCOMM_OnSendPacket(object sender, OnSendPacketEventArgs e)
        {
        }

        private void UDPCOMM_OnReceivePacket(object sender, OnReceivePacketEventArgs e)
        {
        }
        private void USBCOMM_OnSendPacket(object sender, OnSendPacketEventArgs e)
        {
        }
        private void USBCOMM_OnReceivePacket(object sender, OnReceivePacketEventArgs e)
        {
        }
        #endregion

        #region 통신 이벤트
        /// <summary>
        /// With isSimulation set, only Upload_Start is answered. Its reply is filled in locally and
        /// the event is marked simulated and successful, and no transport is used. Otherwise,
        /// ACK/NAK notices are passed to the open dialogs, command types outside four are dropped,
        /// and the request goes out on the transport that CommType selects. In every case the
        /// outcome is written back into e for the code that raised the event.
        /// </summary>
        private void COMMDEFINE_CommCommandEvent(object sender, COMMDEFINE.CommCommandEventArgs e)
        {
            if (isSimulation)
            {
                #region 시뮬레이션
                // In simulation any other command code leaves e unchanged, so no success or reply
                // is reported for it.
                if (e.SendCommCode == (ushort)HwCommCode.Upload_Start) //자료백업 정보 ->시뮬레이션
                {
                    #region Code 400_S
                    e.isSimulation = true;
                    e.isSuccess = true;
                    // The cast requires the raiser to have supplied a Comm_HW_UploadStartResponse
                    // as ResultObject, and its fields are overwritten with fixed sample values.
                    Comm_HW_UploadStartResponse serverResult = (Comm_HW_UploadStartResponse)e.ResultObject;

                    serverResult.AllFiles = new HwCommList<string>();
                    serverResult.AllFiles.Add($"Backup/Log/2011.12.27/test1.txt");
                    serverResult.AllFiles.Add($"Backup/Log/2011.12.26/test.txt");
                    serverResult.AllFiles.Add($"Backup/Log/2011.12.27/test2.txt");
                    serverResult.AllFiles.Add($"Backup/Alarm/2011.12.26/alarm.txt");

                    serverResult.HwFlag = 0;
                    serverResult.ProductID = ("test");
                    serverResult.BufferSize = 1024;
                    serverResult.TotalFIleCount = 5;
                    serverResult.TotalFileSize = 1024 * 100;
                    serverResult.PasswordNeed = (byte)YesNoEnum.No;
                    #endregion
                }
                #endregion
            }
            else
            {
                // A packet the panel sends unasked (the upload's file blocks and its end sign) is
                // passed on to whichever upload or machine-setting dialog is open. Each field is
                // non-null only while its modal dialog is showing.
                if (e.CommandType == HwCommType.SW_COMMAND_ACKNAK)
                {
                    if (UploadFrm != null) UploadFrm.COMMDEFINE_CommCommandEvent(sender, e);
                    if (MachineSettingFrm != null) MachineSettingFrm.COMMDEFINE_CommCommandEvent(sender, e);
                }

                // Only SendOnly, StepResponse, SingleResponse and DivideMulti continue to the send
                // code. An ACK/NAK notice stops here after reaching the dialogs, and so does every
                // other type.
                if (e.CommandType != HwCommType.SendOnly && e.CommandType != HwCommType.StepResponse && e.CommandType != HwCommType.SingleResponse && e.CommandType != HwCommType.DivideMulti)
                    return;

                #region 전송처리부분
                // A null ResultObject means no reply object is to be filled, so a plain Send is
                // used. Otherwise the step-response path waits for a reply packet.
                if (e.ResultObject == null)
                {
                    HWSendResult result = null;
                    HwCommCode command = (HwCommCode)e.SendCommCode;

                    // Codes up to 10 take their packet number from e.MoreData instead of calling
                    // OPER, so OPERNO is not advanced for them. For example, code 5 with MoreData
                    // 7 is sent with number 7.
                    if (e.SendCommCode <= 10)
                    {
                        ushort cnt = (ushort)e.MoreData;
                        // Serial, UDP and USB each have their own Send, and all three share
                        // COMMDEFINE.CommTimeout; no other CommType has a branch here.
                        if (CONFIG.ComOption.CommType == CommOptionTypes.Serial)
                        {
                            result = SERIALCOMM.Send((ushort)e.SendCommCode, e.SendData, cnt, COMMDEFINE.CommTimeout);
                        }
                        else if (CONFIG.ComOption.CommType == CommOptionTypes.UDP)
                        {
                            result = UDPCOMM.Send((ushort)e.SendCommCode, e.SendData, cnt, COMMDEFINE.CommTimeout);
                        }
                        else if (CONFIG.ComOption.CommType == CommOptionTypes.USB)
                        {
                            result = USBCOMM.Send((ushort)e.SendCommCode, e.SendData, cnt, COMMDEFINE.CommTimeout);
                        }
                    }
                    else
                    {
                        // Higher codes take the next number from the shared counter. For example,
                        // with OPERNO at 41 the packet goes out as 42, and OPERNO stays at 42.
                        int oper = OPER();
                        //step , multi
                        if (CONFIG.ComOption.CommType == CommOptionTypes.Serial)
                        {
                            result = SERIALCOMM.Send((ushort)e.SendCommCode, e.SendData, oper, COMMDEFINE.CommTimeout);
                        }
                        else if (CONFIG.ComOption.CommType == CommOptionTypes.UDP)
                        {
                            result = UDPCOMM.Send((ushort)e.SendCommCode, e.SendData, oper, COMMDEFINE.CommTimeout);
                        }
                        else if (CONFIG.ComOption.CommType == CommOptionTypes.USB)
                        {
                            result = USBCOMM.Send((ushort)e.SendCommCode, e.SendData, oper, COMMDEFINE.CommTimeout);
                        }
                    }
                    // The raiser reads success, the error text and the raw sent packet from e.
                    e.isSuccess = result.isSuccess;
                    e.ErrorMessage = result.ErrorMessage;
                    e.SendPacket = result.SendPacket;
                }
                else
                {
                    HwCommCode command;
                    command = (HwCommCode)e.SendCommCode;

                    HWStepResponseResult result = null;

                    // All three branches below take a fresh packet number. Only Password changes
                    // the response type, and that type later selects a plain Send instead of
                    // StepWaitResponse.
                    HwStepResponseType HwrType = HwStepResponseType.ReceiveFirst;
                    int oper = 0;

                    if (command == HwCommCode.Password)
                    {
                        HwrType = HwStepResponseType.ReceiveFirst_SendFail; //비밀번호만 연결끊지 않고 실패처리
                        oper = this.OPER();
                    }
                    else if (command == HwCommCode.File_Connect || command == HwCommCode.File_Disconnect)
                    {
                        oper = this.OPER();
                    }
                    else
                    {
                        oper = this.OPER();
                    }

                    if (CONFIG.ComOption.CommType == CommOptionTypes.Serial)
                    {
                        // For the send-fail type, a plain Send's result is wrapped in an
                        // HWStepResponseResult, so the code after the transport switch handles
                        // both kinds the same way. No reply is awaited on this path.
                        if (HwrType == HwStepResponseType.ReceiveFirst_SendFail)
                        {
                            result = new HWStepResponseResult(SERIALCOMM.Send((ushort)e.SendCommCode, e.SendData, oper, COMMDEFINE.CommTimeout));
                        }
                        else
                        {
                            // Only the first entry of ReceiveCommCode is passed as the expected
                            // reply code, so the array must hold at least one entry. The same call
                            // shape is repeated for UDP and USB.
                            result = SERIALCOMM.StepWaitResponse(cmm_TimeOutSeconds, cmm_TimeOutCount, HwrType, (ushort)e.SendCommCode, e.SendData, oper, (ushort)e.ReceiveCommCode[0], null, EOT, ACK);
                        }
                    }
                    else if (CONFIG.ComOption.CommType == CommOptionTypes.UDP)
                    {
                        if (HwrType == HwStepResponseType.ReceiveFirst_SendFail)
                        {
                            result = new HWStepResponseResult(UDPCOMM.Send((ushort)e.SendCommCode, e.SendData, oper, COMMDEFINE.CommTimeout));
                        }
                        else
                        {
                            result = UDPCOMM.StepWaitResponse(cmm_TimeOutSeconds, cmm_TimeOutCount, HwrType, (ushort)e.SendCommCode, e.SendData, oper, (ushort)e.ReceiveCommCode[0],null, EOT, ACK);
                        }
                    }
                    else if (CONFIG.ComOption.CommType == CommOptionTypes.USB)
                    {
                        if (HwrType == HwStepResponseType.ReceiveFirst_SendFail)
                        {
                            result = new HWStepResponseResult(USBCOMM.Send((ushort)e.SendCommCode, e.SendData, oper, COMMDEFINE.CommTimeout));
                        }
                        else
                        {
                            result = USBCOMM.StepWaitResponse(cmm_TimeOutSeconds, cmm_TimeOutCount, HwrType, (ushort)e.SendCommCode, e.SendData, oper, (ushort)e.ReceiveCommCode[0],null, EOT, ACK);
                        }
                    }

                    // The step exchange can report a packet number of its own. A negative value
                    // keeps the local counter, so a reported 57 makes the next OPER return 58.
                    if (result.NewOperno >= 0 )
                        this.OPERNO = result.NewOperno;

                    e.isSuccess = result.isSuccess;
                    e.ErrorMessage = result.ErrorMessage;
                    e.SendPacket = result.SendPacket;

                    // Only this path sets ResponsedPacket. The plain-send path leaves it as it
                    // was.
                    e.ResponsedPacket = result.ResponsePacket;
                }
                #endregion


            }
        }
        #endregion

        #region OPER 관련

        /// <summary>
        /// Adds addData to the shared OPERNO and returns the new value, so every caller both
        /// reserves a number and moves the counter. When the counter has reached int.MaxValue it is
        /// first reset to -1, so with the default step the number after 2147483647 is 0.
        /// </summary>
        public int OPER(int addData = 1)
        {
            if (OPERNO >= int.MaxValue)
                OPERNO = -1;

            OPERNO += addData;
            return OPERNO;
        }

        #endregion
        #region Function

        /// <summary>
        /// Opens the download dialog modally over this window and returns once it closes.
        /// </summary>
        private void ProjectDownload(ProjectData project)
        {
            FrmDownload dlg = new FrmDownload(project);
            dlg.Owner = this;
            dlg.ShowDialog();
        }

        private void FirmwareDownload()
        {
            FrmFirmwareDownload dlg = new FrmFirmwareDownload();
            dlg.ShowDialog();
        }

        /// <summary>
        /// UploadFrm is reset to null before returning, and the project read from the dialog
        /// beforehand is what the caller receives.
        /// </summary>
        private ProjectData ProjectBackUpUpload(bool OnlyProject)
        {
            ProjectData project = null;

            // The form is kept in UploadFrm while ShowDialog blocks, so received packets can
            // reach it. Clearing it afterwards stops later events from going to a closed form.
            UploadFrm = new FrmUpload(OnlyProject);
            UploadFrm.Owner = this;
            UploadFrm.ShowDialog();

            project = UploadFrm.project;
            UploadFrm = null;

            return project;
        }

        /// <summary>
        /// Uses the same pattern as the upload: MachineSettingFrm is set only while the dialog is
        /// open, so ACK/NAK notices reach it only during that time.
        /// </summary>
        private void MachineSetting()
        {
            MachineSettingFrm = new FrmMachineSetting();
            MachineSettingFrm.Owner = this;
            MachineSettingFrm.ShowDialog();
            MachineSettingFrm = null;
        }
        /// <summary>
        /// When sending, returns a copy of bytes without its first ArrayLenSize bytes. For example,
        /// 5 bytes with ArrayLenSize 2 give the 3 bytes starting at index 2. It returns null when
        /// isSend is false, when bytes is null, or when the input is no longer than ArrayLenSize.
        /// </summary>
        public byte[] SendBytesCore(bool isSend, byte[] bytes)
        {
            byte[] result = null;

            if (isSend && bytes != null)
            {
                if (bytes.Length > COMMDEFINE.ArrayLenSize)
                {
                    result = new byte[bytes.Length - COMMDEFINE.ArrayLenSize];
                    Buffer.BlockCopy(bytes, COMMDEFINE.ArrayLenSize, result, 0, result.Length);
                }
            }
            return result;
        }
        /// <summary>
        /// Clears the normal and errored buffers on all four transports, whatever CommType is
        /// currently selected.
        /// </summary>
        public void ClearAllBuffer()
        {
            SERIALCOMM.ClearBuffer();
            SERIALCOMM.ClearErroredBuffer();

            TCPCOMM.ClearBuffer();
            TCPCOMM.ClearErroredBuffer();

            USBCOMM.ClearBuffer();
            USBCOMM.ClearErroredBuffer();

            UDPCOMM.ClearBuffer();
            UDPCOMM.ClearErroredBuffer();
        }
        /// <summary>
        /// Sends raw bytes without framing on the active transport. The result is not returned, so
        /// the caller cannot see a failure, and other CommType values send nothing.
        /// </summary>
        public void ManualSendByte(byte[] sendbyte)
        {
            HWSendResult result = null;
            if (CONFIG.ComOption.CommType == CommOptionTypes.Serial)
            {
                result = SERIALCOMM.SendManualBytes(sendbyte);
            }
            else if (CONFIG.ComOption.CommType == CommOptionTypes.UDP)
            {
                result = UDPCOMM.SendManualBytes(sendbyte);
            }
            else if (CONFIG.ComOption.CommType == CommOptionTypes.USB)
            {
                result = USBCOMM.SendManualBytes(sendbyte);
            }
        }
        /// <summary>
        /// Writes the packet number and code to the debug output, then sends an acknowledge frame
        /// built from them on the active transport.
        /// </summary>
        public void ManualSendAckFrame(int packetid, ushort code, byte[] data)
        {
            Debug.WriteLine($"packetid = {packetid} code = {code}");

            HWSendResult result = null;
            if (CONFIG.ComOption.CommType == CommOptionTypes.Serial)
            {
                result = SERIALCOMM.SendManualAckFrame(packetid, code, data);
            }
            else if (CONFIG.ComOption.CommType == CommOptionTypes.UDP)
            {
                result = UDPCOMM.SendManualAckFrame(packetid, code, data);
            }
            else if (CONFIG.ComOption.CommType == CommOptionTypes.USB)
            {
                result = USBCOMM.SendManualAckFrame(packetid, code, data);
            }
        }

        /// <summary>
        /// Sends one byte and waits for one in reply, using the same timeout seconds and count as
        /// the step exchange. It returns null when CommType is not Serial, UDP or USB.
        /// </summary>
        public HWSendRecvOneResult SendReceiveOneByte(byte sendbyte)
        {
            HWSendRecvOneResult recvResult = null;

            if (CONFIG.ComOption.CommType == CommOptionTypes.Serial)
            {
                recvResult = SERIALCOMM.SendReceiveOneByte(cmm_TimeOutSeconds,cmm_TimeOutCount,sendbyte);
            }
            else if (CONFIG.ComOption.CommType == CommOptionTypes.UDP)
            {
                recvResult = UDPCOMM.SendReceiveOneByte(cmm_TimeOutSeconds, cmm_TimeOutCount, sendbyte);
            }
            else if (CONFIG.ComOption.CommType == CommOptionTypes.USB)
            {
                recvResult = USBCOMM.SendReceiveOneByte(cmm_TimeOutSeconds, cmm_TimeOutCount, sendbyte);
            }

            return recvResult;
        }

        /// <summary>
        /// Opens the selected link and returns true when it is ready. Serial always opens with Even
        /// parity. A serial or USB open that fails returns false before any buffer is cleared. The
        /// UDP path does not check the open call and always reports true. Any other CommType
        /// returns false.
        /// </summary>
        public bool OpenCommucation()
        {
            bool result = false;

            switch (CONFIG.ComOption.CommType)
            {
                case CommOptionTypes.Serial:
                    SuccessFlagResult resultSerial = SERIALCOMM.OpenSerial(CONFIG.ComOption.Serial_Port, CONFIG.ComOption.Serial_Baud, Parity.Even);
                    if (!resultSerial.isSuccess)
                    {
                        return result;
                    }
                    SERIALCOMM.ClearBuffer();
                    SERIALCOMM.ClearErroredBuffer();
                    result = true;
                    break;
                case CommOptionTypes.UDP:
                    // Closing an existing socket first lets a reopen with a new IP or port replace
                    // it.
                    if (UDPCOMM.SocketConnected)
                        UDPCOMM.UDPSocketClose();

                    UDPCOMM.UDPSocketOpen(CONFIG.ComOption.Ethernet_IP, CONFIG.ComOption.Ethernet_Port);

                    UDPCOMM.ClearBuffer();
                    UDPCOMM.ClearErroredBuffer();

                    result = true;

                    break;
                case CommOptionTypes.USB:

                    // UsbisHID chooses between a HID open and a plain USB open. The HID open
                    // passes this window's vid, pid and fbuffer fields.
                    if (UsbisHID)
                    {
                        SuccessFlagResult resultHID = USBCOMM.OpenHID(vid, pid, CONFIG.ComOption.Usb_info, fbuffer);
                        if (!resultHID.isSuccess)
                        {
                            return result;
                        }
                        USBCOMM.ClearBuffer();
                        USBCOMM.ClearErroredBuffer();
                        result = true;
                    }
                    else
                    {
                        SuccessFlagResult resultUSB = USBCOMM.OpenUSB(CONFIG.ComOption.Usb_info);
                        if (!resultUSB.isSuccess)
                        {
                            return result;
                        }
                        USBCOMM.ClearBuffer();
                        USBCOMM.ClearErroredBuffer();
                        result = true;
                    }

                    break;
            }
            return result;
        }

        /// <summary>
        /// Closes the link in the same way OpenCommucation chose to open it. CommType and UsbisHID
        /// therefore need the same values here as at open time, or a different device type is
        /// closed.
        /// </summary>
        public void CloseCommucation()
        {
            if (CONFIG.ComOption.CommType == CommOptionTypes.Serial)
            {
                SERIALCOMM.CloseSerial();
            }
            else if (CONFIG.ComOption.CommType == CommOptionTypes.UDP)
            {
                UDPCOMM.UDPSocketClose();
            }
            else if (CONFIG.ComOption.CommType == CommOptionTypes.USB)
            {
                if (UsbisHID)
                {
                    USBCOMM.CloseHID();
                }
                else
                {
                    USBCOMM.CloseUSB();
                }
            }
        }

        /// <summary>
        /// Builds an info block from the version, "GP", InfoCode, ModelID and release date, and
        /// wraps it in a FirmwareHeader with the password and maker. It writes the serialized
        /// header as Firmware.inf and a copy of the binary as Firmware.bin into a Firmware
        /// subfolder of a temporary folder. It then GZip-compresses that folder to a .GPH file
        /// named after the source file in the source file's folder. The result is true only when
        /// compression succeeds.
        /// </summary>
        public bool CompressFirmware(string firmwarePureFile /*007004G1.BIN*/, ushort ModelID, string FirmwareVersion /*V1.00*/, ushort InfoCode, DateTime ReleaseDate, string Password, string Maker, bool ShowMessage = true)
        {
            bool result = false;

            ByteControl bcInfo = new ByteControl(COMMDEFINE.HwBigEndian, true, true);

            // FirmwareInfo reads these fields back in this same order, so the writer and the
            // reader must change together.
            bcInfo.Add(FirmwareVersion, nullString: false);
            bcInfo.Add("GP", nullString: false);
            bcInfo.Add(InfoCode);
            bcInfo.Add(ModelID);
            bcInfo.AddDateAN(ReleaseDate);

            FirmwareHeader firmwareHeader = new FirmwareHeader();
            firmwareHeader.Password = Password;
            firmwareHeader.Maker = Maker;
            firmwareHeader.FirmwareInfo = bcInfo.ResultBytes.ToHwCommList();

            string tempFolder = iasm.File.CreateTempDirectory($"Firmware_{ModelID.ToString()}");
            // tempFolder is joined by plain concatenation, so it must end with a path separator.
            string pureFolder = tempFolder + @"Firmware\";
            iasm.File.CreateDirectory(pureFolder);

            ToByteResultALL packet = firmwareHeader.ToBytes(CommWorkMode.Send);

            // If the header cannot be serialized, the method returns false before anything is
            // written to the temporary folder.
            if(packet.isSuccess==false)
            {
                if(ShowMessage)MessageBoxEx.Show("펌웨어 정보파일 생성에 오류가 발생하였습니다.", MessageBoxButton.OK, MessageBoxImage.Hand);
                return result;
            }

            string headerfile = pureFolder + "Firmware.inf";

            iasm.File.SaveBinary(headerfile, packet.Result);

            string FirmwareOrigin = pureFolder + "Firmware.bin";

            iasm.File.CopyFile(firmwarePureFile, FirmwareOrigin, true);

            string CompFilePath = iasm.File.GetFilePath(firmwarePureFile) + iasm.File.GetFileOnlyName(firmwarePureFile) + ".GPH";

            bool iscomp = sydetro.iasm.Zip.CompressGZipFile(tempFolder, CompFilePath, isOverWrite: false, GZipSplitHeader: PROJECTDEFINE.FirmwareCompressHeader);

            if (iscomp)
            {
                result = true;
                if (ShowMessage) MessageBoxEx.Show(CompFilePath + " 파일에 저장하였습니다.");
            }
            else
            {
                if (ShowMessage) MessageBoxEx.Show("작업에 실패하였습니다.", MessageBoxButton.OK, MessageBoxImage.Hand);
            }

            // The temporary folder is deleted whether or not compression succeeded.
            iasm.File.DeleteDirectory(tempFolder, false);
            return result;
        }

        /// <summary>
        /// Reads the first 512 bytes of the given file and parses them with FirmwareFileInfo into
        /// HeaderTrans. Header stays an empty FirmwareHeader. Any exception is caught: it is stored
        /// as Message, optionally shown, and isSuccess stays false.
        /// </summary>
        public FirmwareResult DeCompressFirmware(string firmwarecompFile, bool ShowMessage = true)
        {
            FirmwareResult result = new FirmwareResult();
            result.isSuccess = false;
            result.Message = "";
            result.HeaderTrans = new FirmwareFileData();
            result.Header = new FirmwareHeader();

            try
            {
                result.HeaderBytes = iasm.File.OpenBinary(firmwarecompFile, 512);

                result.HeaderTrans = FirmwareFileInfo(result.HeaderBytes);

                result.isSuccess = true;
            }
            catch (Exception e)
            {
                result.Message = e.ToTrim();
                if (ShowMessage) MessageBoxEx.Show(result.Message, MessageBoxButton.OK, MessageBoxImage.Hand);
            }
            return result;
        }

        /// <summary>
        /// Reads a fixed layout in order: a 100-character header string, 100 skipped bytes, two
        /// ushort values, a uint model code, one skipped byte and a 20-character version. Each
        /// string is trimmed. The ByteControl here receives true where FirmwareInfo passes
        /// COMMDEFINE.HwBigEndian.
        /// </summary>
        public FirmwareFileData FirmwareFileInfo(byte[] firmwareInfoBytes)
        {
            FirmwareFileData result = new FirmwareFileData();
            ByteControl bc = new ByteControl(firmwareInfoBytes, true, true);

            result.HeaderString = bc.ReadString(100).ToTrim();
            bc.ReadBytes(100);
            result.HV1 = bc.ReadUShort();
            result.HV2 = bc.ReadUShort();
            result.ModelCode = bc.ReadUInt();
            bc.ReadByte();
            result.Version = bc.ReadString(20).ToTrim();
            return result;
        }

        public FirmwareInfoData FirmwareInfo(byte[] firmwareInfoBytes)
        {
            FirmwareInfoData result = new FirmwareInfoData();
            ByteControl bc = new ByteControl(firmwareInfoBytes, COMMDEFINE.HwBigEndian, true);

            // A version stored without its "V" is read as 4 characters, so "1.00" becomes "V1.00".
            // CompressFirmware writes the version string as given, so a stored "V1.00" is read whole.
            result.Version = (firmwareInfoBytes.Length > 0 && firmwareInfoBytes[0] == (byte)'V') ? bc.ReadString(5) : "V" + bc.ReadString(4);
            // After the version come the two-character "GP" marker, InfoCode, ModelID and the
            // release date, matching the order in which CompressFirmware adds them.
            result.GP = bc.ReadString(2);
            result.InfoCode = bc.ReadUShort();
            result.ModelID = bc.ReadUShort();
            result.ReleaseDate = bc.ReadDateStr10();
            return result;
        }

        public void CreateMemory(ProjectData project)
        {
        }

        public void CheckMemory()
        {
        }

        /// <summary>
        /// Channel 0 stands for the project's target machine. Any other channel is looked up in
        /// TargetDevices by ChannelKey. When no entry matches, FindIndex returns -1 and indexing
        /// with it throws.
        /// </summary>
        private uint GetDeviceID(ProjectData project, AddressData addr)
        {
            uint result = 0;
            if (addr.Device.ChannelNo == 0)
            {
                result = project.TargetMachine.ModelID;
            }
            else
            {
                result = project.TargetDevices[project.TargetDevices.FindIndex(data => data.ChannelKey == addr.Device.ChannelNo)].PlcModelID;
            }
            return result;
        }

        /// <summary>
        /// Each typed reader below calls ReadMemory and converts the result with the matching
        /// extension. A key that is not in MemoryMap passes null to that conversion.
        /// </summary>
        public double ReadMemory_Double(ProjectData project, AddressData addr)
        {
            return ReadMemory(project, addr).ToDouble();
        }
        public float ReadMemory_Float(ProjectData project, AddressData addr)
        {
            return ReadMemory(project, addr).ToFloat();
        }
        public long ReadMemory_Long(ProjectData project, AddressData addr)
        {
            return ReadMemory(project, addr).ToLong();
        }
        public ulong ReadMemory_ULong(ProjectData project, AddressData addr)
        {
            return ReadMemory(project, addr).ToULong();
        }
        public int ReadMemory_Integer(ProjectData project, AddressData addr)
        {
            return ReadMemory(project, addr).ToInteger();
        }
        public uint ReadMemory_UInteger(ProjectData project, AddressData addr)
        {
            return ReadMemory(project, addr).ToUInteger();
        }
        public short ReadMemory_Short(ProjectData project, AddressData addr)
        {
            return ReadMemory(project, addr).ToShort();
        }
        public ushort ReadMemory_UShort(ProjectData project, AddressData addr)
        {
            return ReadMemory(project, addr).ToUShort();
        }
        public bool ReadMemory_Bit(ProjectData project, AddressData addr)
        {
            return ReadMemory(project, addr).ToBool();
        }
        /// <summary>
        /// The key joins channel, station, device code and address with underscores. For example,
        /// channel 1, station 0 and address 100 give "1_0_&lt;code&gt;_100". GetDeviceID still runs
        /// first, so a channel with no matching device throws before the lookup.
        /// </summary>
        private object ReadMemory(ProjectData project, AddressData addr)
        {
            object result = null;

            uint deviceid = GetDeviceID(project, addr);


            DeviceCodeArea area = AddressFunc.GetDevCodeArea(addr.Device.DevCode);
            string Key = $"{addr.Device.ChannelNo.ToString()}_{addr.Device.StationNo.ToString()}_" + $"{addr.Device.DevCode.ToString()}_{addr.Device.DevAddress.ToString()}";

            if(MemoryMap.ContainsKey(Key))
            {
                result = MemoryMap[Key];
            }
            return result;
        }

        /// <summary>
        /// Builds the key exactly as ReadMemory does, then stores Data under it, replacing any
        /// earlier value. A written value can be read back only while both methods keep the same
        /// key format.
        /// </summary>
        public void WriteMemory(ProjectData project, AddressData addr, object Data)
        {
            uint deviceid = GetDeviceID(project, addr);

            DeviceCodeArea area = AddressFunc.GetDevCodeArea(addr.Device.DevCode);
            string Key = $"{addr.Device.ChannelNo.ToString()}_{addr.Device.StationNo.ToString()}_" + $"{addr.Device.DevCode.ToString()}_{addr.Device.DevAddress.ToString()}";

            if (MemoryMap.ContainsKey(Key))
            {
                MemoryMap[Key] = Data;
            }
            else
            {
                MemoryMap.Add(Key, Data);
            }
        }
        #endregion
    }
}
