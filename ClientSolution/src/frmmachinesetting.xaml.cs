/*
 * Window that reads settings from a connected device and writes edited settings back to it. Upload
 * sends the password typed in GlpPassword. When the device accepts it, Upload fills the firmware,
 * device list, storage, buzzer, backlight, name and clock fields and enables the editing controls.
 * Download then builds a write request from those controls and sends it with the password that
 * Upload saved. Both turn COMMDEFINE.UseStructHeader off and raise COMMDEFINE.CommTimeout before
 * contacting the device. CancleWork turns the header back on for each return path after the
 * connection attempt, and the click handlers put the saved timeout back.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using sydetro;
using sydetro.Type;
using LibrarySolution;
using Xceed.Wpf.Toolkit;
using DevExpress.Xpf.Core;
using sydetro.Wpf.Progressbar;

namespace ClientSolution
{
    /// <summary>
    /// FrmMachineSetting.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class FrmMachineSetting : DXWindow
    {
        MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;
        private ProgressBar_Double DownloadBar;
        private DateTime dtLastReceivedFile = DateTime.Now;
        private DateTime LastGlpTime = DateTime.Now;

        /// <summary>
        /// Reply from the last device read. Upload stores it before checking Result, so it is set
        /// even when the password was rejected.
        /// </summary>
        private Comm_HW_ReadDeviceInfoResponse rinfo = null;
        public FrmMachineSetting()
        {
            InitializeComponent();
            // Editing controls, including the download button, stay disabled until an Upload
            // succeeds, so Download can't run before a password has been accepted and stored in
            // ReadGlpPassword.
            ControlEnable(false);
            BackLightTime.Items.Add(new CCBoxItem(sydetro.iasm.Module.GetAppResource("__SYS_1797", "제한 없음"), 0));
            // After the 0 "no limit" item come items for 1 to 119 minutes, so each item's data
            // equals its list index; for example i = 5 gives the text for 5 minutes with data 5.
            for(int i = 1; i < 120; i++)
            {
                var tmp = sydetro.ExtensionNumber.FormatNumber(i) + sydetro.iasm.Module.GetAppResource("__SYS_0547", "분");
                // Within this loop only i = 60 passes the test, which gives an hour count of 1
                // followed by the minute count in brackets, that is 1 hour (60 minutes).
                if (i % 60 == 0) tmp = i / 60 + sydetro.iasm.Module.GetAppResource("__SYS_1798", "시간 (") + sydetro.ExtensionNumber.FormatNumber(i) + sydetro.iasm.Module.GetAppResource("__SYS_1799", "분)");
                BackLightTime.Items.Add(new CCBoxItem(tmp, i));
            }
            BackLightTime.SelectedIndex = 0;
            Img_Computer.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("/Resources/Icons/ic_pc.png", UriKind.Relative));
            Img_Model.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("/Resources/Icons/ic_hmi.png", UriKind.Relative));
            Img_interface.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("/Resources/Icons/ic_arrow.png", UriKind.Relative));

            FindCommomType();
        }
        void ControlEnable(bool bEnable)
        {
            BuzzerSet.IsEnabled = bEnable;
            BackLightTime.IsEnabled = bEnable;
            ProjectName.IsEnabled = bEnable;
            ChangeTimePC.IsEnabled = bEnable;
            ChangePassword.IsEnabled = bEnable;
            btndownload.IsEnabled = bEnable;
        }
        private void btncommonset_Click(object sender, MouseButtonEventArgs e)
        {
            FrmCommOption dlg = new FrmCommOption();
            if (dlg.ShowDialog() == true) FindCommomType();
        }
        void FindCommomType()
        {
            // Compares each entry's value string with the integer form of the configured CommType.
            // The first match sets the label, and with no match the label keeps its previous text.
            foreach(var item in COMMCODEINFO.GetCommCodeListNameValue(typeof(CommOptionTypes)))
            {
                if(item.Value == sydetro.ExtensionObject.ToInteger(main.CONFIG.ComOption.CommType).ToString())
                {
                    lblComType.Content = item.Name;
                    break;
                }
            }
        }
        private void Mode_Checked(object sender, RoutedEventArgs e)
        {
            RadioButton rb = sender as RadioButton;
        }

        private void btnupload_Click(object sender, MouseButtonEventArgs e)
        {
            IsEnabled = false;
            // Upload runs synchronously, so the saved timeout is put back after every normal
            // return from it, including its early returns, undoing the fourfold increase.
            var savedTimeout = COMMDEFINE.CommTimeout;
            Upload();
            COMMDEFINE.CommTimeout = savedTimeout;
            IsEnabled = true;
        }

        private void btndownload_Click(object sender, MouseButtonEventArgs e)
        {
            IsEnabled = false;
            var savedTimeout = COMMDEFINE.CommTimeout;
            Download();
            COMMDEFINE.CommTimeout = savedTimeout;
            IsEnabled = true;
        }
        #region Event

        public void COMMDEFINE_CommCommandEvent(object sender, COMMDEFINE.CommCommandEventArgs e)
        {
        }
        #endregion
        private void Upload()
        {
            COMMDEFINE.CancleComm = false;
            IsEnabled = false;
            if (!main.OpenCommucation())
            {
                sydetro.Type.MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_1800", "통신 확인에 실패 하였습니다"), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
                CancleWork();
            }
            else
            {
                // This exchange runs without the struct header and with four times the timeout.
                // CancleWork restores the header flag. The click handler restores the timeout.
                COMMDEFINE.UseStructHeader = false;
                COMMDEFINE.CommTimeout = COMMDEFINE.CommTimeout * 4;
                var password = "";
                password = GlpPassword.Text;
                var req = new Comm_Sw_ReadDeviceInfo(password);
                var wr = COMMCODEINFO.Do_Sw_ReadDeviceInfo(req, null, null);
                if (!wr.isSuccess)
                {
                    CancleWork();
                    sydetro.Type.MessageBoxEx.Show(wr.ErrorMessage, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
                    return;
                }
                else
                {
                    rinfo = wr.Result;
                    // On a read, a non-zero Result from the device is treated as a wrong password,
                    // and no field is filled.
                    if (rinfo.Result != 0)
                    {
                        CancleWork();
                        sydetro.Type.MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_1801", "암호가 정확하지 않습니다."), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
                        return;
                    }
                    //펌웨어 정보
                    FirmwareInfoData fwInfo = null;
                    try
                    {
                        // An exception while parsing the raw firmware bytes ends the read with a
                        // message before any field of the window has been filled.
                        fwInfo = main.FirmwareInfo(rinfo.FirmwareInfo.ToArray());
                    }
                    catch
                    {
                        CancleWork();
                        sydetro.Type.MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_1802", "펌웨어 정보를 읽을수 없습니다."), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
                        return;
                    }
                    FirmwareInfo.Content = "Version : " + fwInfo.Version + " (Release : " + fwInfo.ReleaseDate.ToStringYMD() + ")";

                    StringWriter o = new StringWriter();
                    for (int i = 0; i < rinfo.DeviceInfos.Count; i++) o.WriteLine("ㆍ" + rinfo.DeviceInfos[i]);
                    PlcList.Content = o.ToTrim();

                    MemoryStateHMI.Content = "";
                    MemoryStateFONT.Content = "";

                    // DiskUsage entries 0 and 1 feed the HMI line and entries 4 and 5 feed the
                    // font line, each shown as two byte counts formatted by FormatByte and joined
                    // as "xB / yB". Entries 2 and 3 are not shown.
                    MemoryStateHMI.Content = rinfo.DiskUsage[0].FormatByte() + "B / " + rinfo.DiskUsage[1].FormatByte() + "B";
                    MemoryStateFONT.Content = rinfo.DiskUsage[4].FormatByte() + "B / " + rinfo.DiskUsage[5].FormatByte() + "B";

                    BuzzerSet.IsChecked = rinfo.BufferOnOnff.ToBool();
                    // The device's backlight time is passed straight to SetSelected, matching the
                    // constructor's items, whose data run from 0 to 119 minutes.
                    BackLightTime.SetSelected((int)rinfo.BacklightOffTime);
                    string machineName = rinfo.MachineName;
                    // Names longer than 15 characters are cut to their first 15; for example, a
                    // 20-character name keeps characters 1 to 15.
                    if (machineName.Length > 15)
                    {
                        machineName = machineName.Substring(0, 15);
                    }
                    ProjectName.Text = machineName;
                    // Moves the accepted password to the read-only field and clears the entry
                    // boxes. The next Download sends the password held in the read-only field.
                    ReadGlpPassword.Text = GlpPassword.Text;
                    GlpPassword.Text = "";
                    GlpNewPassword.Text = "";

                    // LastGlpTime keeps the device clock as it was read, and GlpTime shows the
                    // same value.
                    LastGlpTime = PROJECTDEFINE.ToDatetime(rinfo.PcTimeSetting);
                    GlpTime.Value = LastGlpTime;
                    ControlEnable(true);
                    CancleWork();
                }
            }
        }
        private void Download()
        {
            COMMDEFINE.CancleComm = false;
            Comm_Sw_WriteDeviceInfo req = new Comm_Sw_WriteDeviceInfo();
            // Sends the password accepted by the last Upload rather than whatever is typed in
            // GlpPassword, which Upload cleared.
            req.Password = ReadGlpPassword.Text;
            req.BufferOnOnff = BuzzerSet.IsChecked.Value;
            req.DeviceConErrorNotify = false;
            // The selected item's data, from 0 to 119 minutes, is sent as the unsigned backlight
            // time.
            req.BacklightOffTime = ((uint)BackLightTime.GetData().ToUShort());
            req.MachineName = ProjectName.Text;

            // The clock field always holds six ushort values in the order year, month, day, hour,
            // minute, second. It carries the PC time at this moment when ChangeTimePC is checked,
            // for example 14:05:09 adds 14, 5, 9 as the last three. Otherwise it carries six zeros
            // with the flag false. GlpTime's shown value is never sent.
            var helper = new HwCommList<ushort>(req);
            if (ChangeTimePC.IsChecked.Value == true)
            {
                req.PcTimeSettingFlag = true;
                var dt = DateTime.Now;
                helper.Add(((ushort)dt.Year));
                helper.Add(((ushort)dt.Month));
                helper.Add(((ushort)dt.Day));
                helper.Add(((ushort)dt.Hour));
                helper.Add(((ushort)dt.Minute));
                helper.Add(((ushort)dt.Second));
            }
            else
            {
                req.PcTimeSettingFlag = false;
                helper.Add(((ushort)0));
                helper.Add(((ushort)0));
                helper.Add(((ushort)0));
                helper.Add(((ushort)0));
                helper.Add(((ushort)0));
                helper.Add(((ushort)0));
            }
            req.PcTimeSetting = helper;
            // 암호사용유무
            if (ChangePassword.IsChecked.Value == true)
            {
                req.PasswordSettingFlag = true;

                // A new password that is blank or contains any space stops Download before the
                // device is contacted. The click handler then re-enables the window and restores
                // the timeout.
                if (string.IsNullOrWhiteSpace(GlpNewPassword.Text) || GlpNewPassword.Text.Contains(" "))
                {
                    if (string.IsNullOrWhiteSpace(GlpNewPassword.Text))
                    {
                        System.Windows.MessageBox.Show(sydetro.iasm.Module.GetAppResource("__SYS_3116", "변경할 암호가 비어 있습니다. 암호를 입력 해 주세요."), "Info", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Asterisk);
                    }
                    else
                    {
                        System.Windows.MessageBox.Show(sydetro.iasm.Module.GetAppResource("__SYS_3118", "패스워드에는 공백이 포함될 수 없습니다. 다시 한번 확인해주세요."), "Info", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Asterisk);
                    }
                    return;
                }
                req.PasswordSetting = GlpNewPassword.Text;
            }
            else
            {
                // With no change requested, the new-password box is cleared and an empty string
                // goes out with the flag false.
                GlpNewPassword.Text = "";
                req.PasswordSettingFlag = false;
                req.PasswordSetting = GlpNewPassword.Text;
            }

            // 작업 시작 //
            IsEnabled = false;
            if (!main.OpenCommucation())
            {
                CancleWork();
                System.Windows.MessageBox.Show(sydetro.iasm.Module.GetAppResource("__SYS_1800", "통신 확인에 실패 하였습니다"), "Error", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
            }
            else
            {
                COMMDEFINE.UseStructHeader = false;
                // Same header and timeout change as Upload. The click handler restores the timeout.
                COMMDEFINE.CommTimeout = COMMDEFINE.CommTimeout * 4;
                var wr = COMMCODEINFO.Do_Sw_WriteDeviceInfo(req, null, null);
                if (!wr.isSuccess)
                {
                    CancleWork();
                    sydetro.Type.MessageBoxEx.Show(wr.ErrorMessage, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
                }
                else if (wr.Result.Result != 0)
                {
                    // On a write, a non-zero Result is reported as a password mismatch, and the
                    // stored password is left as it was.
                    CancleWork();
                    sydetro.Type.MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_1803", "암호가 일치하지 않습니다."), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
                }
                else
                {
                    CancleWork();
                    sydetro.Type.MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_1804", "설정 다운로드 작업이 모두 완료 되었습니다."), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Information);
                    // After a successful change, the new password becomes the stored one, so the
                    // next Download authenticates with it.
                    if (ChangePassword.IsChecked.Value == true)
                    {
                        ReadGlpPassword.Text = GlpNewPassword.Text;
                        GlpPassword.Text = "";
                        GlpNewPassword.Text = "";
                    }
                }
            }
        }
        /// <summary>
        /// Turns the struct header back on, clears the cancel flag and re-enables the window. It
        /// leaves CommTimeout alone, so the raised timeout stays until the click handler restores
        /// it.
        /// </summary>
        public void CancleWork()
        {
            COMMDEFINE.UseStructHeader = true;
            IsEnabled = true;
            COMMDEFINE.CancleComm = false;
        }
        private void btncancel_Click(object sender, MouseButtonEventArgs e)
        {
            Close();
        }

        private void ChangePassword_Checked(object sender, RoutedEventArgs e)
        {
            var object_ = sender as CheckBox;
            // The new-password box follows the checkbox: it is editable only while the box is
            // checked.
            if (object_.IsChecked.Value == true)
            {
                GlpNewPassword.IsEnabled = true;
            }
            else
            {
                GlpNewPassword.IsEnabled = false;
            }
        }

        private void ChangeTimePC_Click(object sender, RoutedEventArgs e)
        {
            var checkbox = sender as CheckBox;
            // Only checking the box refreshes GlpTime to the current time. Unchecking it leaves
            // the last shown time in place.
            if (checkbox.IsChecked.Value == true)
            {
                var dt = DateTime.Now;
                GlpTime.Value = dt;
            }
        }

        private void GlpNewPassword_TextChanged(object sender, TextChangedEventArgs e)
        {
            var input = sender as TextBox;
            var text = input.Text;
            // Input longer than 8 characters is trimmed to its first 8, and the caret moves to the
            // end. Setting Text raises TextChanged again, but at 8 characters the test fails, so
            // the message appears once.
            if (text.Length > 8)
            {
                input.Text = text.Substring(0, 8);
                input.CaretIndex = 8;
                System.Windows.MessageBox.Show(sydetro.iasm.Module.GetAppResource("__SYS_3088", "암호는 최대 8자까지 입력할 수 있습니다."), "Error", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
            }
        }
    }
}
