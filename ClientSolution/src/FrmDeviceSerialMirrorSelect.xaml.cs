/*
 * Lets the user pick which of two serial channel device settings should run in mirror mode.
 * TargetDevices is split by ChannelKey into channel 1 and channel 2 each time it is needed: on
 * load to label the two buttons, and again in each click handler. A click checks the other
 * channel's mirror support. On success it sets the chosen setting's OpMode to Mirror, exposes that
 * setting through DeviceSetting and closes with DialogResult true; otherwise it shows a warning
 * and the window stays open.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using sydetro;
using sydetro.Security;
using sydetro.Type;
using static sydetro.iasm;

namespace ClientSolution
{
    /// <summary>
    /// FrmDeviceSerialMirrorSelect.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class FrmDeviceSerialMirrorSelect
    {
        #region 멤버변수
        /// <summary>
        /// Supplied by the caller; the same DeviceSetting objects held here are changed in place
        /// when one is switched to mirror mode.
        /// </summary>
        private List<LibrarySolution.DeviceSetting> TargetDevices;
        private LibrarySolution.DeviceSetting _deviceSetting = null;
        /// <summary>
        /// Stays null unless a channel button succeeds, so read it only after a true dialog result.
        /// </summary>
        public LibrarySolution.DeviceSetting DeviceSetting { get{ return _deviceSetting; } set{ _deviceSetting=value; } }
        private MainWindow main = (MainWindow)LibrarySolution.PROJECTDEFINE.ClientMain;
        #endregion 멤버변수

        public FrmDeviceSerialMirrorSelect(List<LibrarySolution.DeviceSetting> m_TargetDevices)
        {
            InitializeComponent();
            TargetDevices = m_TargetDevices;

            this.Loaded += FrmDeviceSerialMirrorSelect_Loaded;
        }

        private void FrmDeviceSerialMirrorSelect_Loaded(object sender, RoutedEventArgs e)
        {
            LibrarySolution.DeviceSetting channelItem1 = null;
            LibrarySolution.DeviceSetting channelItem2 = null;

            FindChannelDeviceSetting(ref channelItem1, ref channelItem2);

            // A button keeps its default text when its channel has no matching setting; an empty
            // list, for example, leaves both buttons unchanged.
            if (channelItem1 != null)
            {
                BtnSelectChannel1.Text = channelItem1.PlcModelName;
            }

            if (channelItem2 != null)
            {
                BtnSelectChannel2.Text = channelItem2.PlcModelName;
            }
        }

        private void BtnSelectChannel1_Click(object sender, MouseButtonEventArgs e)
        {
            LibrarySolution.DeviceSetting channelItem1 = null;
            LibrarySolution.DeviceSetting channelItem2 = null;

            FindChannelDeviceSetting(ref channelItem1, ref channelItem2);
            // Both channels must exist; with only one setting the click does nothing and shows no
            // message.
            if (channelItem1 == null || channelItem2 == null)
                return;

            // CH2로 검색(mirror가 CH1에 해당해야 함)
            if (channelItem2.SelectedDeviceInfo.IFSetting.Serial.MirrorFeatureSupported == LibrarySolution.MirrorCommOptionTypes.Channel1 ||
                channelItem2.SelectedDeviceInfo.IFSetting.Serial.MirrorFeatureSupported == LibrarySolution.MirrorCommOptionTypes.Both)
            {
                // Reached when channel 2 reports Channel1 or Both support; the setting is changed
                // in the caller's list, not in a copy.
                channelItem1.SelectedDeviceInfo.IFSetting.Serial.OpMode = LibrarySolution.OpMode.Mirror;
                DeviceSetting = channelItem1;
                this.DialogResult = true;
                this.Close();  
            }
            else
            {
                MessageBoxEx.Show(Module.GetAppGlobalResource("__SYS_3105", "Mirror 기능을 지원하지 않는 프로토콜입니다."), MessageBoxButton.OK, MessageBoxImage.Warning);
            }
        }
 
        private void BtnSelectChannel2_Click(object sender, MouseButtonEventArgs e)
        {
            LibrarySolution.DeviceSetting channelItem1 = null;
            LibrarySolution.DeviceSetting channelItem2 = null;

            FindChannelDeviceSetting(ref channelItem1, ref channelItem2);

            if (channelItem1 == null || channelItem2 == null)
                return;

            // CH1로 검색(mirror가 CH2에 해당해야 함)
            if (channelItem1.SelectedDeviceInfo.IFSetting.Serial.MirrorFeatureSupported == LibrarySolution.MirrorCommOptionTypes.Channel1 ||
                channelItem1.SelectedDeviceInfo.IFSetting.Serial.MirrorFeatureSupported == LibrarySolution.MirrorCommOptionTypes.Both)
            {
                // Here channel 1's mirror support decides, accepting Channel1 or Both.
                channelItem2.SelectedDeviceInfo.IFSetting.Serial.OpMode = LibrarySolution.OpMode.Mirror;
                DeviceSetting = channelItem2;
                this.DialogResult = true;
                this.Close();
            }
            else
            {
                MessageBoxEx.Show(Module.GetAppGlobalResource("__SYS_3105", "Mirror 기능을 지원하지 않는 프로토콜입니다."), MessageBoxButton.OK, MessageBoxImage.Warning);
            }
        }

        private void FindChannelDeviceSetting(ref LibrarySolution.DeviceSetting channelItem1, ref LibrarySolution.DeviceSetting channelItem2)
        {
            foreach (var device in TargetDevices)
            {
                // Any ChannelKey other than 1 counts as channel 2, and a later match replaces an
                // earlier one, so with several entries per channel the last one wins.
                if (device.ChannelKey == 1)
                    channelItem1 = device;
                else
                    channelItem2 = device;
            }
        }
    }
}
