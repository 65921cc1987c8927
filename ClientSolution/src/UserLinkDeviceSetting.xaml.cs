/*
 * Edits one LinkItem through a set of input controls. Load wires each control's change handler to
 * write its value straight back into the item, then pushes the item's current values into the
 * controls. Choice lists, numeric ranges and enable flags come from fields that the
 * SET_COMMON_LINKDEVICE_ methods in the partial class may replace, so those methods must run
 * before Load. The bit/word radio pair decides which device areas the two address controls accept.
 * The connected address in turn rebuilds the choices of the data-type combo.
 */
using sydetro;
using sydetro.Type;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

using LibrarySolution;

namespace ClientSolution
{
    /// <summary>
    /// UserLinkDeviceSetting.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class UserLinkDeviceSetting : UserControl
    {
        MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;
        /// <summary>
        /// The handlers write into this object in place, so an edit takes effect with no commit
        /// step in this class.
        /// </summary>
        private LinkItem Data;
        private ProjectData Pdata;
        public UserLinkDeviceSetting()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Pdata and Data are assigned first because every handler below reads them, and so do the
        /// radio Checked handlers that the IsChecked assignments at the end raise. Each control
        /// gets its handler before its initial Text is assigned.
        /// </summary>
        public void Load(ProjectData m_Pdata, LinkItem _Data)
        {
            Data = _Data;
            Pdata = m_Pdata;

            // 통신조건 콤보박스 설정
            
            LinkType.ListData = LinkTypeListData;
            // The combo text is the enum's integer value as a string, parsed and cast back to
            // LinkConditions. Any value other than BITLINK or TIMELINK updates Data.LinkType but
            // leaves the dependent controls as they are.
            LinkType.EventTextChanged = (e) =>
            {
                Data.LinkType = (LinkConditions)e.Text.ToInteger();
                switch(Data.LinkType)
                {
                    case LinkConditions.BITLINK:
                        {
                            BitAddress.IsEnabled = true;
                            // A bit link needs a trigger address, so a missing one is created as a
                            // device address before the address control loads it, limited to the
                            // bit area.
                            if (Data.BitAddress == null)
                            {
                                Data.BitAddress = new AddressData();
                                Data.BitAddress.AddressType = AddressTargetType.Device;
                            }
                            BitAddress.Load(Pdata, Data.BitAddress, new List<DeviceCodeArea>() { DeviceCodeArea.DEVCODE_BITAREA });
                            RepeatCount.IsEnabled = true;
                            // A reference entry whose IsEnable is false overrides the enable just
                            // above and keeps the control locked. With no reference stored, the
                            // control stays enabled.
                            if(RefRepeatCount != null)
                            {
                                if (!RefRepeatCount.IsEnable)
                                    RepeatCount.IsEnabled = false;
                            }
                            RunType.IsEnabled = true;
                            if(RefRunType != null)
                            {
                                if (!RefRunType.IsEnable)
                                    RunType.IsEnabled = false;
                            }
                        }
                        break;
                    // A time link has no trigger bit, so the stored bit address is dropped and the
                    // bit-only controls are locked.
                    case LinkConditions.TIMELINK:
                        {
                            BitAddress.IsEnabled = false;
                            Data.BitAddress = null;
                            RepeatCount.IsEnabled = false;
                            if (RefRepeatCount != null)
                            {
                                if (!RefRepeatCount.IsEnable)
                                    RepeatCount.IsEnabled = false;
                            }
                            RunType.IsEnabled = false;
                            if (RefRunType != null)
                            {
                                if (!RefRunType.IsEnable)
                                    RunType.IsEnabled = false;
                            }
                        }
                        break;
                }
            };
            // Written as an integer string, the same form the handler above parses.
            LinkType.Text = Data.LinkType.ToInteger().ToString();

            // 반복횟수 Range Check
            RepeatCount.NumberArea = RepeatCountArea;
            // NumberArea above comes from RepeatCountArea, which is 0 to 10 unless
            // SET_COMMON_LINKDEVICE_REPEATCOUNT replaced it.
            RepeatCount.EventTextChanged = (e) =>
            {
                Data.RepeatCount = e.Text.ToInteger();
            };
            RepeatCount.Text = Data.RepeatCount.ToString();

            // 반복주기 Range Check
            RepeatCycle.NumberArea = RepeatCycleArea;
            RepeatCycle.EventTextChanged = (e) =>
            {
                Data.RepeatCycle = e.Text.ToInteger();
            };
            RepeatCycle.Text = Data.RepeatCycle.ToInteger().ToString();

            // 동작방식 콤보박스 설정
            
            RunType.ListData = RunTypeListData;
            RunType.EventTextChanged = (e) =>
            {
                Data.RunType = (LinkRunningTypes)e.Text.ToInteger();
            };
            RunType.Text = Data.RunType.ToInteger().ToString();

            // 통신정보 콤보박스 설정
            
            CommType.ListData = CommTypeListData;
            CommType.EventTextChanged = (e) =>
            {
                Data.CommType = (LinkCommTypes)e.Text.ToInteger();
            };
            CommType.Text = Data.CommType.ToInteger().ToString();

            // 현재 디바이스
            if (Data.InternalAddress == null)
            {
                // Both addresses are created as device addresses when absent, so the radio
                // handlers always have an object to hand to the address controls.
                Data.InternalAddress = new AddressData();
                Data.InternalAddress.AddressType = AddressTargetType.Device;
            }

            // 대상 디바이스
            if (Data.ConnectedDeviceAddress == null)
            {
                Data.ConnectedDeviceAddress = new AddressData();
                Data.ConnectedDeviceAddress.AddressType = AddressTargetType.Device;
            }

            // Whenever the connected address changes, the data-type list is rebuilt from what that
            // address supports. The stored choice is kept if it is still offered; otherwise the
            // first offered value is selected. A null list leaves the combo untouched.
            ConnectedDeviceAddress.EventPropertyChanged = (e) => 
            {
                CommDatatype.ListData = AddressFunc.DevCountGetSupportDatas(Pdata, e);

                if (CommDatatype.ListData != null)
                {
                    bool IsUseData = false;
                    foreach (NameValue listItem in CommDatatype.ListData)
                    {
                        // Compared after a byte cast, the same form in which CommDataTypeDevCount
                        // is stored.
                        if((byte)listItem.Value.ToInteger() == Data.CommDataTypeDevCount)
                        {
                            IsUseData = true;
                            break;
                        }
                    }
                    if(IsUseData)
                        CommDatatype.Text = Data.CommDataTypeDevCount.ToString();
                    else
                    {
                        // An empty list leaves the combo text unchanged.
                        if (CommDatatype.ListData.Count != 0)
                            CommDatatype.Text = CommDatatype.ListData[0].Value;
                    }
                }
            };

            CommDatatype.EventTextChanged = (e) => 
            {
                // The byte cast keeps only the low eight bits, so text "300" would store 44.
                Data.CommDataTypeDevCount = (byte)e.Text.ToInteger();
            };


            CommLength.NumberArea = CommLengthNumberArea;
            CommLength.EventTextChanged = (e) =>
            {
                Data.CommLength = e.Text.ToInteger();
            };
            CommLength.Text = Data.CommLength.ToString();

            #region Type[Bit,Word]

            // Only the types allowed by the reference's range list are shown; with no reference,
            // both are.
            if (isExistBit) rbbit.Visibility = Visibility.Visible;
            else rbbit.Visibility = Visibility.Collapsed;
            if (isExistWord) rbword.Visibility = Visibility.Visible;
            else rbword.Visibility = Visibility.Collapsed;

            // A connected address that already holds a valid device decides the type from its
            // device code. Otherwise the reference default in isTypeBit applies when both types
            // are allowed, or the single allowed type is picked. If neither is allowed, no radio
            // is checked and the address controls are not loaded here.
            if (AddressFunc.CheckAddressDataOnlyAddress(Pdata, Data.ConnectedDeviceAddress))
            {
                if (AddressFunc.isBitAreaOrWordArea(Data.ConnectedDeviceAddress.Device.DevCode))
                    rbbit.IsChecked = true;
                else
                    rbword.IsChecked = true;
            }
            else
            {
                if (isExistBit && isExistWord)
                {
                    if (isTypeBit)
                        rbbit.IsChecked = true;
                    else
                        rbword.IsChecked = true;
                }
                else if (isExistBit && !isExistWord) // 명시된 타입이 혼합이 아니고, bit타입만 지원하는 타입이면
                {
                    rbbit.IsChecked = true;
                }
                else if (!isExistBit && isExistWord) // 명시된 타입이 혼합이 아니고, word타입만 지원하는 타입
                {
                    rbword.IsChecked = true;
                }
                else // 명시된 타입이 혼합이 아니고, bit,word 모두 지원하지 않는 타입
                {
                }
            }

            #endregion
        }
        /// <summary>
        /// Restricts both address controls to the bit area.
        /// </summary>
        private void rbbit_Checked(object sender, RoutedEventArgs e)
        {
            // While IsLoaded is false, as during the initial Load, the stored addresses are shown
            // as they are.
            if (!this.IsLoaded)  // 모델에서 불러올때는 데이터값을 유지
            {
                InternalAddress.Load(Pdata, Data.InternalAddress, ChannelModes.INITERNAL_CHANNEL, new List<DeviceCodeArea>() { DeviceCodeArea.DEVCODE_BITAREA });
                ConnectedDeviceAddress.Load(Pdata, Data.ConnectedDeviceAddress, ChannelModes.CONNECTED_CHANNEL, new List<DeviceCodeArea>() { DeviceCodeArea.DEVCODE_BITAREA });
            }
            else // Bit 변경
            {
                // A switch made after loading discards both addresses so none keeps a device of
                // the previous type. The data-type combo is locked for bit.
                Data.InternalAddress = new AddressData();
                Data.ConnectedDeviceAddress = new AddressData();
                InternalAddress.Load(Pdata, Data.InternalAddress, ChannelModes.INITERNAL_CHANNEL, new List<DeviceCodeArea>() { DeviceCodeArea.DEVCODE_BITAREA });
                ConnectedDeviceAddress.Load(Pdata, Data.ConnectedDeviceAddress, ChannelModes.CONNECTED_CHANNEL, new List<DeviceCodeArea>() { DeviceCodeArea.DEVCODE_BITAREA });
                CommDatatype.IsEnabled = false;
            }
        }

        /// <summary>
        /// Mirrors rbbit_Checked but accepts the four word areas.
        /// </summary>
        private void rbword_Checked(object sender, RoutedEventArgs e)
        {
            if (!this.IsLoaded)  // 모델에서 불러올때는 데이터값을 유지
            {
                InternalAddress.Load(Pdata, Data.InternalAddress, ChannelModes.INITERNAL_CHANNEL, new List<DeviceCodeArea>() { DeviceCodeArea.DEVCODE_WORDAREA_WORD, DeviceCodeArea.DEVCODE_WORDAREA_INTEGER, DeviceCodeArea.DEVCODE_WORDAREA_DOUBLEWORD, DeviceCodeArea.DEVCODE_WORDAREA_REAL });
                ConnectedDeviceAddress.Load(Pdata, Data.ConnectedDeviceAddress, ChannelModes.CONNECTED_CHANNEL, new List<DeviceCodeArea>() { DeviceCodeArea.DEVCODE_WORDAREA_WORD, DeviceCodeArea.DEVCODE_WORDAREA_INTEGER, DeviceCodeArea.DEVCODE_WORDAREA_DOUBLEWORD, DeviceCodeArea.DEVCODE_WORDAREA_REAL });
            }
            else // Word 변경
            {
                Data.InternalAddress = new AddressData();
                Data.ConnectedDeviceAddress = new AddressData();
                InternalAddress.Load(Pdata, Data.InternalAddress, ChannelModes.INITERNAL_CHANNEL, new List<DeviceCodeArea>() { DeviceCodeArea.DEVCODE_WORDAREA_WORD, DeviceCodeArea.DEVCODE_WORDAREA_INTEGER, DeviceCodeArea.DEVCODE_WORDAREA_DOUBLEWORD, DeviceCodeArea.DEVCODE_WORDAREA_REAL });
                ConnectedDeviceAddress.Load(Pdata, Data.ConnectedDeviceAddress, ChannelModes.CONNECTED_CHANNEL, new List<DeviceCodeArea>() { DeviceCodeArea.DEVCODE_WORDAREA_WORD, DeviceCodeArea.DEVCODE_WORDAREA_INTEGER, DeviceCodeArea.DEVCODE_WORDAREA_DOUBLEWORD, DeviceCodeArea.DEVCODE_WORDAREA_REAL });
                // A user switch to word re-enables the data-type combo.
                CommDatatype.IsEnabled = true;
            }
        }


    }
}
