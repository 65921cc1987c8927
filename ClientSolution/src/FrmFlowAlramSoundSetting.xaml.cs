/*
 * Edits a FlowAlarmSound in place in a dialog. Load takes a snapshot with SaveTempData, then wires
 * each control's change callback to write straight into Data before filling the control from Data.
 * Cancel rolls back with SaveTempRestore. OK keeps the edits after checking that a chosen single
 * sound exists in the project. The SET_ methods apply reference settings to list data, ranges and
 * layout. Load reads TypeListData, SoundIndexTypeListData and RepeatCountNumberArea when it runs,
 * so a replacement made by these setters reaches the controls only if they run before Load.
 */
using DevExpress.Mvvm;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Docking;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using LibrarySolution;
using Xceed.Wpf.Toolkit.Primitives;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using sydetro;
using sydetro.Type;
using sydetro.Wpf.Tool.UI;
using static sydetro.iasm;

namespace ClientSolution
{
    /// <summary>
    /// FrmFlowAlramSoundSetting.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class FrmFlowAlramSoundSetting : DXWindow
    {
        MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;
        FlowAlarmSound Data;
        ProjectData PData;
        public FrmFlowAlramSoundSetting()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The choice lists are built from the enum types when the dialog is constructed, and the
        /// reference setters may replace them.
        /// </summary>
        List<NameValue> TypeListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(AlramSoundType));
        List<NameValue> SoundIndexTypeListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(AlramSoundIndexTypes));
        /// <summary>
        /// The repeat count may run from 0 up to int.MaxValue, while SoundIndex below starts at 1.
        /// </summary>
        double[] RepeatCountNumberArea = new double[] {0, 2147483647};

        public void Load(ProjectData m_PData, FlowAlarmSound m_Data)
        {
            Data = m_Data;
            PData = m_PData;
            // The snapshot is taken before any callback writes to Data, so Cancel can bring back
            // the values the dialog opened with.
            m_Data.SaveTempData();
          
            Type.ListData = TypeListData;
            // OFF disables both grlist and granother, ON enables only granother, and ALARMTYPE
            // enables both. Any other value leaves them as they are.
            Type.EventTextChanged = e =>
            {
                Data.Type = (AlramSoundType)e.Text.ToInteger();

                switch(Data.Type)
                {
                    case AlramSoundType.OFF:
                        grlist.IsEnabled = false;
                        granother.IsEnabled = false;
                        break;
                    case AlramSoundType.ON:
                        grlist.IsEnabled = false;
                        granother.IsEnabled = true;
                        break;
                    case AlramSoundType.ALARMTYPE:
                        grlist.IsEnabled = true;
                        granother.IsEnabled = true;
                        break;
                }
            };
            Type.Text = Data.Type.ToInteger().ToString();

            SoundIndexType.ListData = SoundIndexTypeListData;
            // SingleSound enables the grdir group and disables the index device, and DeviceSound
            // does the reverse.
            SoundIndexType.EventTextChanged = e =>
            {
                Data.SoundIndexType = (AlramSoundIndexTypes)e.Text.ToInteger();
                switch(Data.SoundIndexType)
                {
                    case AlramSoundIndexTypes.SingleSound:
                        grdir.IsEnabled = true;
                        SoundIndexDevice.IsEnabled = false;
                        break;
                    case AlramSoundIndexTypes.DeviceSound:
                        grdir.IsEnabled = false;
                        SoundIndexDevice.IsEnabled = true;
                        break;

                }
            };
            SoundIndexType.Text = Data.SoundIndexType.ToInteger().ToString();


            SoundIndex.NumberArea = new double[] { 1, 2147483647 };
            SoundIndex.EventTextChanged = e =>
            {
                Data.SoundIndex = e.Text.ToInteger();
            };
            SoundIndex.Text = Data.SoundIndex.ToString();

            // A missing index device is created as a Device-type AddressData, so the box has an
            // object to edit, restricted to the Bit area.
            if(Data.SoundIndexDevice == null)
            {
                Data.SoundIndexDevice = new AddressData();
                Data.SoundIndexDevice.AddressType = AddressTargetType.Device;
            }
            SoundIndexDevice.Load(PData, Data.SoundIndexDevice, new List<DeviceCodeArea>() { DeviceCodeArea.Bit }, false);

            RepeatCount.NumberArea = RepeatCountNumberArea;
            RepeatCount.EventTextChanged = e =>
            {
                Data.RepeatCount = e.Text.ToInteger();
            };
            RepeatCount.Text = Data.RepeatCount.ToString();

            // The stop device is created and bound only when its control is visible. Otherwise
            // Data.SoundStopDevice may stay null.
            if(SoundStopDevice.Visibility == Visibility.Visible)
            {
                if (Data.SoundStopDevice == null)
                {
                    Data.SoundStopDevice = new AddressData();
                    Data.SoundStopDevice.AddressType = AddressTargetType.Device;
                }
                SoundStopDevice.Load(PData, Data.SoundStopDevice, new List<DeviceCodeArea>() { DeviceCodeArea.Bit }, false);
            }
        }

        /// <summary>
        /// Each SET_ method ignores null data and swallows any exception, which leaves the control
        /// as it was before the call.
        /// </summary>
        public void SET_COMMON_FLOWALARM_SOUNDSETTING_TYPE(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.RefTrans_Enum(data, ref TypeListData);
                ReferenceFileFunc.LayoutControl(Type, data);
            }

            catch
            {

            }
        }

        public void SET_COMMON_FLOWALARM_SOUNDSETTING_SOUNDINDEXTYPE(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.RefTrans_Enum(data, ref SoundIndexTypeListData);
                ReferenceFileFunc.LayoutControl(SoundIndexType, data);
            }
            catch
            {

            }
        }

        public void SET_COMMON_FLOWALARM_SOUNDSETTING_SOUNDINDEX(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                ReferenceFileFunc.LayoutControl(SoundIndex, data);
            }
            catch
            {

            }
        }
        public void SET_COMMON_FLOWALARM_SOUNDSETTING_REPEATCOUNT(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                // The repeat range is replaced by the one that RefTarns_Range derives from data
                // and the current range.
                RepeatCountNumberArea = ReferenceFileFunc.RefTarns_Range(data, RepeatCountNumberArea);
                ReferenceFileFunc.LayoutControl(RepeatCount, data);
            }
            catch
            {

            }
        }

        public void SET_COMMON_FLOWALARM_SOUNDSETTING_SOUNDSTOPDEVICE(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(SoundStopDevice, data);
            }
            catch
            {

            }
        }
        /// <summary>
        /// The check applies only to ALARMTYPE with SingleSound and a nonzero index. For example,
        /// an index of 3 with sound keys 1 and 2 shows the message and keeps the dialog open, while
        /// an index of 0 skips the check.
        /// </summary>
        private void btnokay_Click(object sender, MouseButtonEventArgs e)
        {
            if(Data.Type == AlramSoundType.ALARMTYPE)
            {
                if(Data.SoundIndexType == AlramSoundIndexTypes.SingleSound)
                {
                    if(Data.SoundIndex != 0)
                    {
                        if(PData.SoundInfos.items.Count == 0)
                        {
                            MessageBoxEx.Show(Module.GetAppResource("__SYS_1018", "소리파일이 존재 하지 않습니다.", "", "", ""), MessageBoxButton.OK, MessageBoxImage.Hand);
                            return;
                        }

                        if(!PData.SoundInfos.items.Exists(data=>data.SoundKey == Data.SoundIndex))
                        {
                            MessageBoxEx.Show(Module.GetAppResource("__SYS_1018", "소리파일이 존재 하지 않습니다.", "", "", ""), MessageBoxButton.OK, MessageBoxImage.Hand);
                            return;
                        }
                    }
                }
            }
            this.DialogResult = true;
            this.Close();
        }

        /// <summary>
        /// Restores the snapshot from Load, undoing every edit the callbacks wrote into Data.
        /// </summary>
        private void btncancel_Click(object sender, MouseButtonEventArgs e)
        {
            Data.SaveTempRestore();
            this.DialogResult = false;
            this.Close();
        }

        /// <summary>
        /// Clears the stop device by giving it a new Device-type AddressData and rebinding the box,
        /// without checking whether the control is visible.
        /// </summary>
        private void btnDelete_Click(object sender, MouseButtonEventArgs e)
        {
            Data.SoundStopDevice = null;
            Data.SoundStopDevice = new AddressData();
            Data.SoundStopDevice.AddressType = AddressTargetType.Device;
            SoundStopDevice.Load(PData, Data.SoundStopDevice, new List<DeviceCodeArea>() { DeviceCodeArea.Bit }, false);

        }
    }
}
