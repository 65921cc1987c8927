/*
 * Edits a DeviceAddress in place through a dialog. The user picks a channel (the internal machine
 * or a target device), a device code, a station number and the element values of the address, or
 * instead picks a tag from a tag group. One of the three Load overloads sets the mode (Normal,
 * LinkDevice or Oper), snapshots Data with SaveTempData and fills the channel list. The channel
 * handler rebuilds the device-code list and station range, the device-code handler calls Refresh,
 * and Refresh builds one number input per address element; each input writes the recomputed
 * DevCode and DevAddress back into Data. Cancel and Escape restore the snapshot, while OK and
 * Return keep the edits.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Linq;
using System.Windows.Documents;
using System.Windows.Controls;
using System.Collections.ObjectModel;
using System.Collections;
using static sydetro.iasm;
using System.Windows.Data;
using sydetro.Type;
using LibrarySolution;
using sydetro;

using TextBox = System.Windows.Controls.TextBox;
using MessageBox = sydetro.Type.MessageBoxEx;
using Button = System.Windows.Controls.Button;

namespace LibrarySolution
{
    /// <summary>
    /// FrmAddrDeviceSettingEx.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class FrmAddrDeviceSettingEx : DevExpress.Xpf.Core.DXWindow
    {
        /// <summary>
        /// When true, Return closes the dialog in OnPreviewKeyDown on key down and marks the key
        /// handled. When false (the default), OnKeyUp closes it on key up instead. Either way
        /// DialogResult is true and Data keeps its edits.
        /// </summary>
        public bool CloseInverse { get; set; } = false;




        public FrmAddrDeviceSettingEx()
        {
            // TagListviewInit builds the tag list columns once here, before any Load call fills
            // rows into the list.
            InitializeComponent();

            TagListviewInit();

            // These three handlers drive the cascade from channel to device code to address
            // inputs, and the station handler feeds the same refresh path.
            txtexChannelNames.EventTextChangedExtend += txtexChannelNames_EventTextChangedExtend;
            txtexDeviceNames.EventTextChangedExtend += txtexDeviceNames_EventTextChangedExtend;
            txtstation.EventTextChangedExtend += txtstation_EventTextChangedExtend;
        }



        /// <summary>
        /// The address being edited. Handlers write into this same object as the user changes
        /// inputs, so SaveTempData in each Load and SaveTempRestore on Cancel, Escape and Reset are
        /// what undo the changes.
        /// </summary>
        public DeviceAddress Data = null;
        /// <summary>
        /// Copy of the address made by CopyHwCommStruct when Load runs, before any handler edits
        /// Data.
        /// </summary>
        public DeviceAddress BeforeData = null;

        /// <summary>
        /// Optional. When set, its CustomAuthMode is passed to the channel, device-code and area
        /// helpers; otherwise CustomAuthMods.User is used, or the area overload without a mode.
        /// </summary>
        public ClientConfig main = null;

        ProjectData Pdata;
        /// <summary>
        /// Copy of the device entry whose address inputs are shown. AddressDataRefresh replaces it,
        /// and the input callbacks read this field when they run, not when they were created.
        /// </summary>
        public PLCDeviceInfo m_Curitem = null;

        /// <summary>
        /// Set by whichever Load overload ran. It decides which device-code list CreateDeviceNames
        /// builds, which tags the group handler lists, and which overload Reset calls again.
        /// </summary>
        AddressFunc.DeviceModes DeviceMode = AddressFunc.DeviceModes.Normal;

        /// <summary>
        /// The address input that last got focus. The keypad buttons type into it and do nothing
        /// while it is null.
        /// </summary>
        UserNumberInputEx CurUserNumberInput = null;

        /// <summary>
        /// Area filter from Load, where null means every area. Only membership of Bit_1 is checked:
        /// containing Bit_1 selects bit titles and bit-area tags, and any other non-null list
        /// selects non-bit.
        /// </summary>
        List<DeviceCodeArea> Type = null;


        /// <summary>
        /// Set only by the Oper overload. It limits channels, device codes and tags to entries that
        /// DeviceSizeContainCheck or the size-based list helpers accept for this size.
        /// </summary>
        byte AddressSize = 0;
        /// <summary>
        /// Formatted address text, rebuilt by each element input's callback from pElementFormat and
        /// the per-element display strings.
        /// </summary>
        public string RealaddressData = "";

        /// <summary>
        /// Pdata.AllTag as taken by Load. When it is null, Load skips all tag-mode setup, so the
        /// tag switch has no handler.
        /// </summary>
        TagDataList ALLTAG = null;


        ChannelModes ChannelMode = ChannelModes.Internal;

        /// <summary>
        /// Rows of the tag list for the chosen group. The group handler clears and refills it, and
        /// TagItemCheck searches it to reselect the stored tag.
        /// </summary>
        ObservableCollection<TagInfoList> DataGridTagInfos = new ObservableCollection<TagInfoList>();

        /// <summary>
        /// True while the internal machine is selected (channel text "-1", ChannelNo 0). Address
        /// settings then come from Pdata.TargetMachine; otherwise they come from DevSetting.
        /// </summary>
        bool isInternal = true;
        /// <summary>
        /// The target device whose ChannelKey equals Data.ChannelNo, looked up by the channel
        /// handler. Handlers read it only while isInternal is false.
        /// </summary>
        DeviceSetting DevSetting = null;
        /// <summary>
        /// Channel key given to the LinkDevice overload, kept so that Reset can pass it back
        /// unchanged.
        /// </summary>
        int LinkChKey = -1;
        /// <summary>
        /// This is the Normal mode entry point. The title follows the allowed areas: the bit title
        /// when Bit_1 is allowed, the word title for any other filter, and the all-areas title when
        /// no filter is passed. Reset calls this overload again with the current Data when the
        /// dialog was opened in Normal mode.
        /// </summary>
        public void Load(ProjectData m_Pdata, DeviceAddress _Data, List<DeviceCodeArea> _Type = null)
        {
            // Set before the text writes below, so any handler they run builds the
            // Normal/LinkDevice device-code list.
            DeviceMode = AddressFunc.DeviceModes.Normal;

            Data = _Data;
            BeforeData = new DeviceAddress();
            BeforeData = _Data.CopyHwCommStruct();


            Type = _Type;
            Pdata = m_Pdata;
            ALLTAG = Pdata.AllTag;


            if (Data == null) return;

            // Snapshot for SaveTempRestore, taken before any handler below can change Data. Cancel
            // therefore returns to the state the caller passed in.
            Data.SaveTempData();


            if (Type != null)
            {
                if (Type.Contains(DeviceCodeArea.Bit_1))
                {
                    Title = Module.GetAppResource("__SYS_0027", "비트 디바이스 영역");
                }
                else
                {
                    Title = Module.GetAppResource("__SYS_0028", "워드 디바이스 영역");
                }
            }
            else
            {
                Title = Module.GetAppResource("__SYS_0029", "전체 디바이스 영역");
            }




            if (main != null)
                txtexChannelNames.ListData = AddressFunc.CreateChannelList(main.CustomAuthMode, Pdata, Type);
            else
                txtexChannelNames.ListData = AddressFunc.CreateChannelList(CustomAuthMods.User, Pdata, Type);


            // ChannelNo 0 stands for the internal machine, which the channel box shows as "-1".
            // Any other value selects the target device with that ChannelKey; if none matches, the
            // box text is left as it was.
            if (Data.ChannelNo == 0)
            {
                txtexChannelNames.Text = "-1";
            }
            else
            {
                foreach (DeviceSetting item in Pdata.TargetDevices)
                {
                    if (item.ChannelKey == Data.ChannelNo)
                        txtexChannelNames.Text = item.ChannelKey.ToString();
                }
            }



            // The group list takes every group name without filtering. Filtering by area happens
            // per row in txttaggroup_EventTextChangedExtend.
            if (ALLTAG != null)
            {
                List<NameValue> TagList = new List<NameValue>();

                foreach (TagData item in ALLTAG.AllTagList)
                    TagList.Add(new NameValue(item.GroupName, item.GroupName));


                txttaggroup.ListData = TagList;
                txttaggroup.EventTextChangedExtend += txttaggroup_EventTextChangedExtend;
                // The handler is assigned, not added, so a reload replaces it. It mirrors the
                // switch into Data.UseTag and swaps the address grid for the tag grid. When tags
                // are on, it restores the stored group and tag through TagItemCheck.
                txttag.EventTextChanged = e =>
                {
                    Data.UseTag = txttag.Text.ToBool();

                    if (Data.UseTag)
                    {
                        graddr.Visibility = Visibility.Collapsed;
                        grtag.Visibility = Visibility.Visible;
                        TagItemCheck(TagList);
                    }
                    else
                    {
                        graddr.Visibility = Visibility.Visible;
                        grtag.Visibility = Visibility.Collapsed;
                    }
                };

                // Writing the current UseTag value brings the switch, and through its handler the
                // visible grid, in line with Data.
                txttag.Text = Data.UseTag.ToString();
            }
        }
        /// <summary>
        /// LinkDevice entry point. Unlike the Normal overload, the channel preset follows Mode
        /// rather than only Data.ChannelNo. The channel list comes from CreateChannelListMode,
        /// which receives ChKey only when main is set and -1 otherwise.
        /// </summary>
        public void Load(ProjectData m_Pdata, DeviceAddress _Data, ChannelModes Mode, List<DeviceCodeArea> _Type = null, int ChKey = -1)
        {



            Data = _Data;
            BeforeData = new DeviceAddress();
            BeforeData = _Data.CopyHwCommStruct();

            Type = _Type;
            Pdata = m_Pdata;

            ChannelMode = Mode;
            LinkChKey = ChKey;
            DeviceMode = AddressFunc.DeviceModes.LinkDevice;
            ALLTAG = Pdata.AllTag;
            // Snapshot for Cancel, Escape and Reset, taken after the mode fields are set and
            // before the channel text is written.
            Data.SaveTempData();



            if (Type != null)
            {
                if (Type.Contains(DeviceCodeArea.Bit_1))
                {
                    Title = Module.GetAppResource("__SYS_0027", "비트 디바이스 영역");
                }
                else
                {
                    Title = Module.GetAppResource("__SYS_0028", "워드 디바이스 영역");
                }

            }
            else
            {
                Title = Module.GetAppResource("__SYS_0029", "전체 디바이스 영역");
            }



            if (main != null)
                txtexChannelNames.ListData = AddressFunc.CreateChannelListMode(main.CustomAuthMode, Pdata, Type, Mode, ChKey);
            else
                txtexChannelNames.ListData = AddressFunc.CreateChannelListMode(CustomAuthMods.User, Pdata, Type, Mode, -1);



            // Internal forces "-1" (ChannelNo 0) whatever Data held. PlcDevice and TargetDevice
            // behave the same way: they keep Data.ChannelNo if a target device has that key, and
            // otherwise fall back to the first target device. For example, keys 3 and 5 with
            // ChannelNo 7 give "3". With no target devices the text is left unchanged.
            switch (Mode)
            {
                case ChannelModes.Internal:
                    {
                        txtexChannelNames.Text = "-1";
                        break;
                    }
                case ChannelModes.PlcDevice:
                    {
                        bool ContainCheck = false;

                        foreach (DeviceSetting item in Pdata.TargetDevices)
                        {
                            if (item.ChannelKey == Data.ChannelNo)
                            {
                                ContainCheck = true;
                                txtexChannelNames.Text = item.ChannelKey.ToString();
                            };
                        }

                        if (!ContainCheck)
                        {
                            if (Pdata.TargetDevices.Count != 0)
                                txtexChannelNames.Text = Pdata.TargetDevices[0].ChannelKey.ToString();
                        }


                        break;
                    }
                case ChannelModes.TargetDevice:
                    {
                        bool ContainCheck = false;

                        foreach (DeviceSetting item in Pdata.TargetDevices)
                        {
                            if (item.ChannelKey == Data.ChannelNo)
                            {
                                ContainCheck = true;
                                txtexChannelNames.Text = item.ChannelKey.ToString();
                            };
                        }

                        if (!ContainCheck)
                        {
                            if (Pdata.TargetDevices.Count != 0)
                                txtexChannelNames.Text = Pdata.TargetDevices[0].ChannelKey.ToString();
                        }

                        break;
                    }
            }


           


            // The tag switch works as in the Normal overload: every group is listed, and the
            // handler swaps the grids and restores the stored tag.
            if (ALLTAG != null)
            {
                List<NameValue> TagList = new List<NameValue>();

                foreach (TagData item in ALLTAG.AllTagList)
                    TagList.Add(new NameValue(item.GroupName, item.GroupName));


                txttaggroup.ListData = TagList;

                txttaggroup.EventTextChangedExtend += txttaggroup_EventTextChangedExtend;
                txttag.EventTextChanged = e =>
                {
                    Data.UseTag = txttag.Text.ToBool();

                    if (Data.UseTag)
                    {
                        graddr.Visibility = Visibility.Collapsed;
                        grtag.Visibility = Visibility.Visible;
                        TagItemCheck(TagList);

                    }
                    else
                    {
                        graddr.Visibility = Visibility.Visible;
                        grtag.Visibility = Visibility.Collapsed;
                    }
                };
                txttag.Text = Data.UseTag.ToString();
            }


        }

        /// <summary>
        /// Oper entry point, where everything is limited by _CheckSize. The channel list comes from
        /// CreateChannelALLAddrSizeList, the title ignores any area filter, and tag mode is allowed
        /// only when some tag fits the size.
        /// </summary>
        public void Load(ProjectData m_Pdata, DeviceAddress _Data , byte _CheckSize)
        {
            Data = _Data;
            BeforeData = new DeviceAddress();
            BeforeData = _Data.CopyHwCommStruct();

            Pdata = m_Pdata;
            this.AddressSize = _CheckSize;
            DeviceMode = AddressFunc.DeviceModes.Oper;
            ALLTAG = Pdata.AllTag;
            Data.SaveTempData();



            Title = Module.GetAppResource("__SYS_0030", "디바이스 영역");

            txtexChannelNames.ListData = AddressFunc.CreateChannelALLAddrSizeList(Pdata, this.AddressSize);

            if (Data.ChannelNo == 0)
                txtexChannelNames.Text = "-1";
            else
            {
                foreach (DeviceSetting item in Pdata.TargetDevices)
                {
                    if (item.ChannelKey == Data.ChannelNo)
                        txtexChannelNames.Text = item.ChannelKey.ToString();
                }
            }

            // Unlike the other overloads, txttaggroup.ListData is not filled here. The switch
            // handler fills it with size-matching groups only when tags are turned on.
            if (ALLTAG != null)
            {

                txttaggroup.EventTextChangedExtend += txttaggroup_EventTextChangedExtend;


                // Guards one re-entrant run of the handler. When tags are refused, the handler
                // sets this flag and writes "False" back to txttag. If that write runs the handler
                // again, that run only clears the flag, so it neither repeats the check nor
                // changes the grids.
                bool ForceTag = false;

                txttag.EventTextChanged = e =>
                {
                    if (ForceTag)
                    {
                        ForceTag = false;
                    }
                    else
                    {

                        Data.UseTag = txttag.Text.ToBool();

                        if (Data.UseTag)
                        {
                            bool ContainCheck = false;

                            // One matching sub-item anywhere is enough. The inner break only
                            // leaves the current group; the outer loop goes on, but ContainCheck
                            // stays true.
                            for (int i = 0; i < ALLTAG.AllTagList.Count; i++)
                            {
                                TagData item = ALLTAG.AllTagList[i];
                                foreach (TagDataSubItem SubItem in item.TagItem)
                                {
                                    if (AddressFunc.DeviceSizeContainCheck(Pdata, SubItem, this.AddressSize))
                                    {
                                        ContainCheck = true;
                                        break;
                                    }
                                }
                            }

                            if (!ContainCheck)
                            {
                                MessageBox.Show(Module.GetAppResource("__SYS_0031", "기준 디바이스의 주소 영역에 태그가 존재 하지 않습니다."));

                                ForceTag = true;
                                Data.UseTag = false;
                                txttag.Text = Data.UseTag.ToString();
                                return;
                            }
                            else
                            {
                                graddr.Visibility = Visibility.Collapsed;
                                grtag.Visibility = Visibility.Visible;

                                // Only groups with at least one sub-item that fits AddressSize are
                                // offered, so a group with no fitting tag never appears in the
                                // list.
                                List<NameValue> TagList = new List<NameValue>();

                                foreach (TagData item in ALLTAG.AllTagList)
                                {
                                    bool AddCheck = false;

                                    foreach (TagDataSubItem SubItem in item.TagItem)
                                    {
                                        if (AddressFunc.DeviceSizeContainCheck(Pdata, SubItem, this.AddressSize))
                                        {
                                            AddCheck = true;
                                            break;
                                        }
                                    }

                                    if (AddCheck)
                                        TagList.Add(new NameValue(item.GroupName, item.GroupName));
                                }


                                txttaggroup.ListData = TagList;
                                TagItemCheck(TagList);
                            }
                        }
                        else
                        {
                            graddr.Visibility = Visibility.Visible;
                            grtag.Visibility = Visibility.Collapsed;
                        }
                    }
                };
                txttag.Text = Data.UseTag.ToString();
            }


            // Focuses the first address element so typing goes there at once. OnLoaded repeats
            // this once the window has loaded.
            if (stkaddrlist.Children.Count > 0)
            {
                UserNumberInputEx _userNumberInput = stkaddrlist.Children[0] as UserNumberInputEx;
                _userNumberInput.txtNumber.Focus();
            }

        }
        void OnLoaded(object sender, EventArgs e)
        {
            if (stkaddrlist.Children.Count > 0)
            {
                UserNumberInputEx _userNumberInput = stkaddrlist.Children[0] as UserNumberInputEx;
                _userNumberInput.txtNumber.Focus();
            }
        }
        /// <summary>
        /// Channel handler and start of the cascade. "-1" maps to ChannelNo 0 and the internal
        /// machine. Any other value is cast to byte without a range check, so in an unchecked
        /// context 300 becomes 44. The device-code list and station box are then rebuilt from the
        /// chosen source.
        /// </summary>
        void txtexChannelNames_EventTextChangedExtend(sydetro.Wpf.Tool.UI.TextBoxEx e)
        {
            int value = e.Text.ToInteger();
            if (value == -1)
            {
                Data.ChannelNo = 0;
                isInternal = true;
            }
            else
            {
                Data.ChannelNo = (byte)value;
                isInternal = false;
            }


            if (isInternal)
            {
                CreateDeviceNames(Pdata.TargetMachine.AddressSetting);
                StationNoRefresh(Pdata.TargetMachine);
            }
            else
            {
                // The key must exist in Pdata.TargetDevices: FindIndex returns -1 for a missing
                // key, and indexing the list with -1 throws ArgumentOutOfRangeException.
                DevSetting = Pdata.TargetDevices[Pdata.TargetDevices.FindIndex(data => data.ChannelKey == Data.ChannelNo)];

                CreateDeviceNames(DevSetting.AddressSetting);
                StationNoRefresh(DevSetting);
            }
        }

        /// <summary>
        /// Fills the device-code box for the current mode and keeps Data.DevCode when it is listed.
        /// Otherwise the first listed code is chosen and DevAddress is reset to 0, so an address
        /// from the previous code is not carried over. An empty list leaves Data untouched.
        /// </summary>
        void CreateDeviceNames(List<PLCDeviceInfo> DeviceDatas)
        {
            
            List<NameValue> NV = new List<NameValue>();
            switch (DeviceMode)
            {
                case AddressFunc.DeviceModes.Normal:
                case AddressFunc.DeviceModes.LinkDevice:
                    {


                        if (main != null)
                            AddressFunc.CreateDevNames(main.CustomAuthMode, DeviceDatas, Type, ref NV);
                        else
                            AddressFunc.CreateDevNames(CustomAuthMods.User, DeviceDatas, Type, ref NV);



                        break;
                    }
                case AddressFunc.DeviceModes.Oper:
                    {
                        // Oper mode lists only the codes that the helper accepts for AddressSize,
                        // instead of filtering by area.
                        AddressFunc.CreateDeviceDevCounterList(DeviceDatas, AddressSize, ref NV);
                        break;
                    }
            }


            txtexDeviceNames.ListData = NV;



            // NameValue.Value holds the code as text. It is compared after the same byte cast that
            // is used when the code is stored into Data.DevCode.
            bool ContainCheck = false;
            foreach (NameValue item in NV)
            {
                if (Data.DevCode == (byte)item.Value.ToInteger())
                {
                    txtexDeviceNames.Text = Data.DevCode.ToString();
                    ContainCheck = true;
                    break;
                }
            }

            if (!ContainCheck)
            {
                if (NV.Count != 0)
                {
                    Data.DevCode = (byte)NV[0].Value.ToInteger();
                    Data.DevAddress = 0;
                    txtexDeviceNames.Text = Data.DevCode.ToString();
                }
            }


        }

        /// <summary>
        /// Device-code handler. It rebuilds the address inputs for the chosen code from whichever
        /// source isInternal selects.
        /// </summary>
        void txtexDeviceNames_EventTextChangedExtend(sydetro.Wpf.Tool.UI.TextBoxEx e)
        {
            byte value = (byte)e.Text.ToInteger();

            if (isInternal)
                Refresh(Pdata.TargetMachine.AddressSetting, value);
            else
                Refresh(DevSetting.AddressSetting, value);

        }
        /// <summary>
        /// Station handler. It stores the new station, then rebuilds the inputs for the current
        /// device code; Refresh clears lblstate until an input reports a value.
        /// </summary>
        void txtstation_EventTextChangedExtend(sydetro.Wpf.Tool.UI.TextBoxEx e)
        {
            Data.StationNo = e.Text.ToShort();

            if (isInternal)
                Refresh(Pdata.TargetMachine.AddressSetting, (byte)txtexDeviceNames.Text.ToInteger());
            else
                Refresh(DevSetting.AddressSetting, (byte)txtexDeviceNames.Text.ToInteger());
        }
        /// <summary>
        /// Station range for a target device. -1 means no station is chosen; it, and any value
        /// outside StationNoMin..StationNoMax, is replaced by StationNoMin. For example, range
        /// 1..31 with 40 stored shows "1". Devices without station numbers get a disabled box
        /// showing "-1".
        /// </summary>
        void StationNoRefresh(DeviceSetting DevSet)
        {
            if (DevSet.UseStationNo)
            {
                txtstation.IsEnabled = true;
                txtstation.NumberArea = new double[] { DevSet.StationNoMin, DevSet.StationNoMax };
                if (Data.StationNo == -1)
                    txtstation.Text = DevSet.StationNoMin.ToString();
                else
                {
                    if (DevSet.StationNoMin <= Data.StationNo && Data.StationNo <= DevSet.StationNoMax)
                        txtstation.Text = Data.StationNo.ToString();
                    else txtstation.Text = DevSet.StationNoMin.ToString();
                }
            }
            else
            {
                txtstation.IsEnabled = false;
                txtstation.NumberArea = new double[] { -1, 1 };
                txtstation.Text = "-1";
            }

        }
        /// <summary>
        /// The internal machine's station range comes from its ReferenceComm. Unlike the device
        /// overload, a stored station other than -1 is shown as is, without the range check. With
        /// no ReferenceComm the station box keeps its previous state.
        /// </summary>
        void StationNoRefresh(ModelSetting DevSet)
        {

            if (DevSet.ReferenceComm != null)
            {
                if (DevSet.ReferenceComm.UseStationNo)
                {
                    txtstation.IsEnabled = true;
                    txtstation.NumberArea = new double[] { DevSet.ReferenceComm.StationNoMin, DevSet.ReferenceComm.StationNoMax };
                    if (Data.StationNo == -1)
                        txtstation.Text = DevSet.ReferenceComm.StationNoMin.ToString();
                    else
                        txtstation.Text = Data.StationNo.ToString();
                }
                else
                {
                    txtstation.IsEnabled = false;
                    txtstation.NumberArea = new double[] { -1, 1 };
                    txtstation.Text = "-1";
                }
            }
        }


        /// <summary>
        /// Finds the first entry with the requested code and rebuilds the address area for it; if
        /// no entry has that code, nothing changes. The work is done on the CopyHwCommStruct copy
        /// t, whose element values are filled from Data.DevAddress.
        /// </summary>
        void Refresh(List<PLCDeviceInfo> infos, byte devcode)
        {
            foreach (PLCDeviceInfo item in infos)
            {
                if (item.devCode == devcode)
                {
                    // Clearing first keeps inputs of the previous code from staying next to the
                    // new ones. lblstate stays empty until an input reports a value.
                    if (stkaddrlist.Children.Count != 0) stkaddrlist.Children.Clear();
                    lblstate.Text = "";

                    PLCDeviceInfo t = new PLCDeviceInfo();
                    t = item.CopyHwCommStruct();

                    // An address that CheckAddressDataOnlyAddress rejects for this entry is
                    // replaced by the entry's default. This happens before the address is split
                    // into the per-element values that the inputs load.
                    if (!AddressFunc.CheckAddressDataOnlyAddress(item, Data.DevCode, Data.ChannelNo, Data.DevAddress))
                        Data.DevAddress = AddressFunc.GetDevAddressDefault(t.pElementInfo);

                    AddressFunc.PlcElementInfoToConvert(t.pElementInfo, Data.DevAddress);

                    // A description with commas has this form: a count, a per-language string
                    // count N, then blocks made of a language code followed by N strings. For
                    // "3,2,1,Start,Stop,2,A,B", N is 2, code 1 gets Start and Stop, and code 2
                    // gets A and B. The first string of the current language is shown. Text
                    // without a comma is shown whole.
                    string showtextdata = "";
                    if (!t.pDescrition.IsNullOrEmpty())
                    {
                        string[] datatext = t.pDescrition.Split(',');
                        if (datatext.Length <= 1)
                        {
                            showtextdata = t.pDescrition;
                        }
                        else
                        {
                            // If the last block has too few strings, datatext[i] runs past the end
                            // of the array. The catch reports this in a message box, and the
                            // description line is then shown with an empty text, as it also is
                            // when the current language has no block.
                            try
                            {
                                SortedList<int, List<char>> CharList = new SortedList<int, List<char>>();
                                SortedList<int, List<string>> TextList = new SortedList<int, List<string>>();
                                int CheckMaxCount = datatext[0].ToInteger();
                                int CheckLenth = datatext[1].ToInteger();
                                for (int i = 2; i < datatext.Length; i++)
                                {
                                    int Lan = datatext[i].ToInteger();
                                    List<char> Count = new List<char>();
                                    if (!CharList.ContainsKey(Lan))
                                    {
                                        List<string> data = new List<string>();
                                        for (int j = 0; j < CheckLenth; j++)
                                        {
                                            // i is advanced inside the block so that the outer
                                            // loop's own increment lands on the next language
                                            // code.
                                            i++;
                                            string a = datatext[i];
                                            foreach (char CDatas in a)
                                            {
                                                if (Count.Exists(Check => Check == CDatas)) continue;
                                                Count.Add(CDatas);
                                            }
                                            data.Add(a);
                                        }
                                        CharList.Add(Lan, Count);
                                        TextList.Add(Lan, data);
                                    }
                                }


                                LanguageFunc.LanguageInfomation li = LanguageFunc.FindLanguageInfomation(Module.Language);
                                if (li != null)
                                {
                                    if (TextList.ContainsKey(li.LanguageCode))
                                    {
                                        List<string> Text = TextList[li.LanguageCode];
                                        if (Text.Count >= 1)
                                            showtextdata = Text[0];
                                    }
                                }
                            }
                            catch
                            {
                                MessageBox.Show("디바이스 설명 문자 정보가 올바르게 입력 되지 않았습니다. 관리자에게 문의 하세요.", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
                            }

                        }
                        // The resource label and the chosen text go on separate lines of the
                        // description box.
                        txtpDescrition.Text = Module.GetAppResource("__SYS_0032", "설명") + " \r\n" + showtextdata;
                    }



                    // Data is passed as Setdata, so the element callbacks write the address
                    // straight into the edited object.
                    AddressDataRefresh(t, Data);

                    break;
                }
            }
        }
        /// <summary>
        /// Builds one number input per address element into stkaddrlist, plus the range text. Each
        /// input's ValueChange callback re-derives the whole address from all elements, so changing
        /// any one element updates Setdata.DevCode, Setdata.DevAddress, RealaddressData and
        /// lblstate.
        /// </summary>
        void AddressDataRefresh(PLCDeviceInfo Curitem, DeviceAddress Setdata)
        {
            m_Curitem = Curitem;


            string showtext = Module.GetAppResource("__SYS_0034", "입력범위") + "\r\n";
            // Integer division shares 276 units among the elements and subtracts 4 for each one's
            // right margin. Three elements give 276/3-4 = 88; one element gives 272, which is
            // capped at 100. The element list must not be empty, because integer division by zero
            // throws.
            double width = 276 / m_Curitem.pElementInfo.Count - 4;
            if (width > 100) width = 100;

            for (int i = 0; i < m_Curitem.pElementInfo.Count; i++)
            {
                UserNumberInputEx _userNumberInput = new UserNumberInputEx();
                _userNumberInput.Margin = new Thickness(0, 0, 4, 0);
                _userNumberInput.Width = width;
                _userNumberInput.GotFocus += uinput_GotFocus;
                _userNumberInput.ValueChange = new Action<uint>(e =>
                {
                    List<string> StrCalc = new List<string>();
                    bool FirstCheck = true;
                    
                    foreach (PlcElementInfo item2 in m_Curitem.pElementInfo)
                    {
                        string ctext = AddressFunc.DIsplayname(item2.jinso, (uint)item2.Value, item2.bUseZeroFill, item2.bUseSimple, item2.elementLength);
                        // The first element may be blanked: when its value is 0 and
                        // bUseFirstElementDisplay is set, it contributes "" instead of its
                        // formatted digits. Later elements are always formatted.
                        if (FirstCheck)
                        {
                            uint value = (uint)item2.Value;
                            if (value == 0)
                            {
                                if (m_Curitem.bUseFirstElementDisplay)
                                {
                                    StrCalc.Add("");
                                }
                                else
                                {
                                    StrCalc.Add(ctext);
                                }
                            }
                            else
                            {
                                StrCalc.Add(ctext);
                            }
                            FirstCheck = false;
                        }
                        else
                        {
                            StrCalc.Add(ctext);
                        }
                    }
                    // pElementFormat takes one placeholder per element, in element order. An index
                    // beyond the element count makes string.Format throw a FormatException.
                    RealaddressData = string.Format(m_Curitem.pElementFormat, StrCalc.ToArray());

                    Setdata.DevCode = m_Curitem.devCode;
                    // PlcElementInfoToReverse recombines the current element values into the
                    // single DevAddress number.
                    Setdata.DevAddress = AddressFunc.PlcElementInfoToReverse(m_Curitem.pElementInfo);
                    lblstate.Text = AddressFunc.GetAddressDisplay(Pdata, Setdata.ChannelNo, Setdata.StationNo, Setdata.DevCode, Setdata.DevAddress); ;

                });
                _userNumberInput.Load(m_Curitem.pElementInfo[i]);

                stkaddrlist.Children.Add(_userNumberInput);


                // The range text lists every min ~ max pair of every element. uinput_GotFocus
                // later narrows it to the focused element.
                for (int j = 0; j < m_Curitem.pElementInfo[i].pElementRangeMin.Count; j++)
                {
                    showtext += m_Curitem.pElementInfo[i].pElementRangeMin[j].ToString() + " ~ " + m_Curitem.pElementInfo[i].pElementRangeMax[j].ToString() + "\r\n";
                }
            }
            txtpElementRange.Text = showtext;
        }

        /// <summary>
        /// Write-only switch for the caller, used to enable or disable tag mode on txttag.
        /// </summary>
        public bool isTagEnable { set { txttag.IsEnabled = value; } }


        /// <summary>
        /// OK keeps Data as edited. In tag mode a tag must have been chosen, which
        /// lvtaglist_SelectionChanged marks by storing a TagGroupKey other than -1.
        /// </summary>
        private void btnokay_Click(object sender, MouseButtonEventArgs e)
        {
            if (Data.UseTag)
            {
                if (Data.TagGroupKey == -1)
                {
                    MessageBox.Show(Module.GetAppResource("__SYS_0033", "태그를 선택하세요."));
                    return;
                }
            }

            DialogResult = true;
            Close();
        }

        /// <summary>
        /// Cancel undoes every edit made since the last SaveTempData, whether from Load or Reset,
        /// before closing.
        /// </summary>
        private void btncancel_Click(object sender, MouseButtonEventArgs e)
        {
            Data.SaveTempRestore();
            DialogResult = false;
            Close();
        }

        private void btnReset_Click(object sender, MouseButtonEventArgs e)
        {
            // Restores the snapshot and immediately takes a new one. Reload then goes through the
            // overload matching the mode the dialog was opened in.
            Data.SaveTempRestore();
            Data.SaveTempData();

            if (DeviceMode == AddressFunc.DeviceModes.Oper)
                Load(Pdata, Data, AddressSize);
            else if (DeviceMode == AddressFunc.DeviceModes.LinkDevice)
                Load(Pdata, Data, ChannelMode, Type, LinkChKey);
            else
                Load(Pdata, Data, Type);
        }


        /// <summary>
        /// Shows the range of the focused element only, without a trailing line break, then sets up
        /// the keypad for that element's radix. First every child of the panels in grhexlist and
        /// grbtnlist is disabled; then Clear, Back and only the valid digits are enabled, such as 0
        /// to 7 for octal. Hex enables every key in both grids.
        /// </summary>
        private void uinput_GotFocus(object sender, RoutedEventArgs e)
        {
            UserNumberInputEx _userNumberInput = sender as UserNumberInputEx;
            CurUserNumberInput = _userNumberInput;


            string showtext = Module.GetAppResource("__SYS_0034", "입력범위") + "\r\n";
            for (int i = 0; i < CurUserNumberInput.Number.item.pElementRangeMin.Count; i++)
            {

                if (i != CurUserNumberInput.Number.item.pElementRangeMin.Count - 1)
                    showtext += CurUserNumberInput.Number.item.pElementRangeMin[i].ToString() + " ~ " + CurUserNumberInput.Number.item.pElementRangeMax[i].ToString() + "\r\n";
                else
                    showtext += CurUserNumberInput.Number.item.pElementRangeMin[i].ToString() + " ~ " + CurUserNumberInput.Number.item.pElementRangeMax[i].ToString();
            }
            txtpElementRange.Text = showtext;


            for (int i = 0; i < grhexlist.Children.Count; i++)
            {
                StackPanel stk = grhexlist.Children[i] as StackPanel;
                foreach (UIElement item in stk.Children)
                {
                    item.IsEnabled = false;
                }
            }
            for (int i = 0; i < grbtnlist.Children.Count; i++)
            {
                StackPanel stk = grbtnlist.Children[i] as StackPanel;
                foreach (UIElement item in stk.Children)
                {
                    item.IsEnabled = false;
                }
            }

            // Clear and Back work for every radix, so they are enabled before the per-radix
            // switch.
            btnClear.IsEnabled = btnback.IsEnabled = true;


            switch (_userNumberInput.Number.NumberType)
            {
                case AddressFunc.inputNumberTypes.T_binary:
                    {
                        btn0.IsEnabled = true;
                        btn1.IsEnabled = true;
                        break;
                    }
                case AddressFunc.inputNumberTypes.T_octal:
                    {
                        btn0.IsEnabled = true;
                        btn1.IsEnabled = true;
                        btn2.IsEnabled = true;
                        btn3.IsEnabled = true;
                        btn4.IsEnabled = true;
                        btn5.IsEnabled = true;
                        btn6.IsEnabled = true;
                        btn7.IsEnabled = true;
                        break;
                    }
                case AddressFunc.inputNumberTypes.T_decimal:
                    {
                        btn0.IsEnabled = true;
                        btn1.IsEnabled = true;
                        btn2.IsEnabled = true;
                        btn3.IsEnabled = true;
                        btn4.IsEnabled = true;
                        btn5.IsEnabled = true;
                        btn6.IsEnabled = true;
                        btn7.IsEnabled = true;
                        btn8.IsEnabled = true;
                        btn9.IsEnabled = true;
                        break;
                    }
                case AddressFunc.inputNumberTypes.T_Hex:
                    {
                        for (int i = 0; i < grhexlist.Children.Count; i++)
                        {
                            StackPanel stk = grhexlist.Children[i] as StackPanel;
                            foreach (UIElement item in stk.Children)
                            {
                                item.IsEnabled = true;
                            }
                        }
                        for (int i = 0; i < grbtnlist.Children.Count; i++)
                        {
                            StackPanel stk = grbtnlist.Children[i] as StackPanel;
                            foreach (UIElement item in stk.Children)
                            {
                                item.IsEnabled = true;
                            }
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// Shared handler for the ten digit buttons. The sender is matched by reference to find the
        /// digit to type into the focused input.
        /// </summary>
        private void btn0_Click(object sender, MouseButtonEventArgs e)
        {
            WindowButton btn = sender as WindowButton;

            if (CurUserNumberInput == null) return;
            if (btn == btn0)
                CurUserNumberInput.PutText("0");
            else if (btn == btn1)
                CurUserNumberInput.PutText("1");
            else if (btn == btn2)
                CurUserNumberInput.PutText("2");
            else if (btn == btn3)
                CurUserNumberInput.PutText("3");
            else if (btn == btn4)
                CurUserNumberInput.PutText("4");
            else if (btn == btn5)
                CurUserNumberInput.PutText("5");
            else if (btn == btn6)
                CurUserNumberInput.PutText("6");
            else if (btn == btn7)
                CurUserNumberInput.PutText("7");
            else if (btn == btn8)
                CurUserNumberInput.PutText("8");
            else if (btn == btn9)
                CurUserNumberInput.PutText("9");
        }

        private void btnClear_Click(object sender, MouseButtonEventArgs e)
        {
            WindowButton btn = sender as WindowButton;
            if (CurUserNumberInput == null) return;
            CurUserNumberInput.TextClaer();
        }

        private void btnback_Click(object sender, MouseButtonEventArgs e)
        {
            WindowButton btn = sender as WindowButton;
            if (CurUserNumberInput == null) return;
            CurUserNumberInput.TextBack();
        }

        /// <summary>
        /// Same scheme for the hex keys A to F.
        /// </summary>
        private void btnA_Click(object sender, MouseButtonEventArgs e)
        {
            WindowButton btn = sender as WindowButton;
            if (CurUserNumberInput == null) return;
            if (btn == btnA)
                CurUserNumberInput.PutText("A");
            else if (btn == btnB)
                CurUserNumberInput.PutText("B");
            else if (btn == btnC)
                CurUserNumberInput.PutText("C");
            else if (btn == btnD)
                CurUserNumberInput.PutText("D");
            else if (btn == btnE)
                CurUserNumberInput.PutText("E");
            else if (btn == btnF)
                CurUserNumberInput.PutText("F");
        }

        /// <summary>
        /// Escape behaves like Cancel and restores the snapshot. Return is handled here only when
        /// CloseInverse is set; marking it handled stops it from being routed on as an ordinary key
        /// press.
        /// </summary>
        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                Data.SaveTempRestore();
                DialogResult = false;
                Close();
            }
            else if (e.Key == Key.Return && CloseInverse)
            {
                DialogResult = true;
                Close();
                e.Handled = true;
            }

            base.OnPreviewKeyDown(e);
        }
        /// <summary>
        /// With CloseInverse off, Return closes the dialog on key up instead, after the focused
        /// control has seen the key down.
        /// </summary>
        protected override void OnKeyUp(KeyEventArgs e)
        {
            if (e.Key == Key.Return && !CloseInverse)
            {
                DialogResult = true;
                Close();
                e.Handled = true;
            }

            base.OnKeyUp(e);
        }


        /// <summary>
        /// Four columns bound to TagInfoList's Name, GroupName, Device and Desc. Single selection
        /// matters because lvtaglist_SelectionChanged copies exactly one tag into Data. Enter in
        /// the tag name box searches the rows.
        /// </summary>
        private void TagListviewInit()
        {
            GridView view = new GridView();

            view.Columns.Add(CreateColumn(130, "Name", Module.GetAppResource("__SYS_0035", "이름")));
            view.Columns.Add(CreateColumn(100, "GroupName", Module.GetAppResource("__SYS_0036", "그룹명")));
            view.Columns.Add(CreateColumn(100, "Device", Module.GetAppResource("__SYS_0037", "주소")));
            view.Columns.Add(CreateColumn(150, "Desc", Module.GetAppResource("__SYS_0032", "설명")));


            lvtaglist.View = view;
            lvtaglist.SelectionChanged += lvtaglist_SelectionChanged;
            lvtaglist.SelectionMode = SelectionMode.Single;


            txttagname.PreviewKeyUp += txttagname_PreviewKeyUp;
        }

        /// <summary>
        /// One row of the tag list. The four displayed properties raise PropertyChanged; GroupKey,
        /// Tag and Type are plain fields used to match and apply the selection.
        /// </summary>
        private class TagInfoList : System.ComponentModel.INotifyPropertyChanged
        {
            private string _Name = "";
            public string Name 
            { 
                get { return _Name; } 
                set 
                { 
                    _Name = value; 
                    OnPropertyChanged("Name"); 
                } 
            }

            public int GroupKey = -1;
            private string _GroupName = "";
            public string GroupName
            {
                get { return _GroupName; }
                set
                {
                    _GroupName = value;
                    OnPropertyChanged("GroupName");
                }
            }

            private string _Device = "";
            public string Device 
            { 
                get { return _Device; } 
                set 
                { 
                    _Device = value; 
                    OnPropertyChanged("Device"); 
                } 
            }


            private string _Desc = "";
            public string Desc 
            { 
                get { return _Desc; } 
                set 
                { 
                    _Desc = value; 
                    OnPropertyChanged("Desc"); 
                }
            }

            public TagDataSubItem Tag = null;
            public TagDataType Type = TagDataType.Default;

            public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
            void OnPropertyChanged(string prop)
            {
                PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(prop));
            }
        }
        /// <summary>
        /// Builds a row from a sub-item and its group. The tag name uses the same comma format as
        /// device descriptions. When it has commas, the name becomes the first string for the
        /// current language, or "" when that language has no block or the text is malformed.
        /// </summary>
        private TagInfoList CreateTag(TagDataSubItem subitem, TagData item)
        {
            TagInfoList Info = new TagInfoList();
            Info.Name = subitem.TagName;
            if (!subitem.TagName.IsNullOrEmpty())
            {
                string TempName = ""; 

                string[] datatext = subitem.TagName.Split(',');
                if (datatext.Length <= 1)
                {
                    Info.Name = subitem.TagName;
                }
                else
                {
                    try
                    {
                        SortedList<int, List<char>> CharList = new SortedList<int, List<char>>();
                        SortedList<int, List<string>> TextList = new SortedList<int, List<string>>();
                        int CheckMaxCount = datatext[0].ToInteger();
                        int CheckLenth = datatext[1].ToInteger();
                        for (int i = 2; i < datatext.Length; i++)
                        {
                            int Lan = datatext[i].ToInteger();
                            List<char> Count = new List<char>();
                            if (!CharList.ContainsKey(Lan))
                            {
                                List<string> data = new List<string>();
                                for (int j = 0; j < CheckLenth; j++)
                                {
                                    i++;
                                    string a = datatext[i];
                                    foreach (char CDatas in a)
                                    {
                                        if (Count.Exists(Check => Check == CDatas)) continue;
                                        Count.Add(CDatas);
                                    }
                                    data.Add(a);
                                }
                                CharList.Add(Lan, Count);
                                TextList.Add(Lan, data);
                            }
                        }


                        LanguageFunc.LanguageInfomation li = LanguageFunc.FindLanguageInfomation(Module.Language);
                        if (li != null)
                        {
                            if (TextList.ContainsKey(li.LanguageCode))
                            {
                                List<string> Text = TextList[li.LanguageCode];
                                if (Text.Count >= 1)
                                    TempName = Text[0];
                            }
                        }
                    }
                    catch
                    {
                        MessageBox.Show("디바이스 설명 문자 정보가 올바르게 입력 되지 않았습니다. 관리자에게 문의 하세요.", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
                    }

                    Info.Name = TempName;
                }
            }




            Info.Device = subitem.DeviceName;
            Info.Desc = subitem.Description;
            Info.Tag = subitem;
            Info.GroupName = item.GroupName;
            Info.GroupKey = item.GroupKey;
            Info.Type = item.TagType;
            return Info;
        }
        /// <summary>
        /// Restores the selection in tag mode. With no stored group (-1) it picks the first listed
        /// group. Otherwise it finds the group with the stored TagType and TagGroupKey, writes that
        /// group's name to txttaggroup, and selects and scrolls to the row whose tag has the stored
        /// TagID. The row search relies on DataGridTagInfos, which the group handler fills from the
        /// group name.
        /// </summary>
        private void TagItemCheck(List<NameValue> TagList)
        {
            if (Data.TagGroupKey == -1)
            {
                //처음으로 꼽사 데이터 넣기

                if(TagList.Count != 0)
                    txttaggroup.Text = TagList[0].Value;
            }
            else
            {
                for (int i = 0; i < ALLTAG.AllTagList.Count; i++)
                {
                    if (ALLTAG.AllTagList[i].TagType == Data.TagType)
                    {
                        if (ALLTAG.AllTagList[i].GroupKey == Data.TagGroupKey)
                        {
                            txttaggroup.Text = ALLTAG.AllTagList[i].GroupName;
                            foreach (TagDataSubItem SubItem in ALLTAG.AllTagList[i].TagItem)
                            {
                                if (SubItem.TagID == Data.TagID)
                                {
                                    txttagname.Text = SubItem.TagName;

                                    // Both GroupKey and TagID must match, since the same TagID can
                                    // appear in rows of other groups.
                                    foreach (TagInfoList TempTag in DataGridTagInfos)
                                    {
                                        if (TempTag.GroupKey == ALLTAG.AllTagList[i].GroupKey)
                                        {
                                            if (TempTag.Tag.TagID == SubItem.TagID)
                                            {
                                                lvtaglist.SelectedItem = TempTag;
                                                if (lvtaglist.SelectedItem != null)
                                                    lvtaglist.ScrollIntoView(lvtaglist.SelectedItem);
                                                lvtaglist.Focusable = true;
                                                lvtaglist.Focus();
                                                break;
                                            }
                                        }
                                    }
                                    break;
                                };
                            }

                        }
                    }
                }

            }
        }

        /// <summary>
        /// Group handler. It rebuilds the rows for the first group named e.Text; an unknown name
        /// leaves the list as it was. ItemsSource is detached during the refill and reattached
        /// afterwards.
        /// </summary>
        void txttaggroup_EventTextChangedExtend(sydetro.Wpf.Tool.UI.TextBoxEx e)
        {
            foreach (TagData item in ALLTAG.AllTagList)
            {
                if (item.GroupName == e.Text)
                {
                    if (DataGridTagInfos.Count != 0) DataGridTagInfos.Clear();
                    if (lvtaglist.ItemsSource != null) lvtaglist.ItemsSource = null;

                    foreach (TagDataSubItem SubItem in item.TagItem)
                    {
                        // Row filter by mode. In Normal and LinkDevice, a filter containing Bit_1
                        // keeps only tags whose code lies in the bit area, any other filter keeps
                        // only non-bit tags, and no filter keeps all. Oper keeps the tags that fit
                        // AddressSize.
                        switch (DeviceMode)
                        {
                            case AddressFunc.DeviceModes.Normal:
                            case AddressFunc.DeviceModes.LinkDevice:
                                {
                                    if (Type != null)
                                    {
                                        if (Type.Contains(DeviceCodeArea.Bit_1))
                                        {
                                            if (main != null)
                                            {
                                                if (AddressFunc.GetDevCodeArea(SubItem.DevCode, main.CustomAuthMode) == DeviceCodeArea.Bit_1)
                                                    DataGridTagInfos.Add(CreateTag(SubItem, item));
                                            }
                                            else
                                            {
                                                if (AddressFunc.GetDevCodeArea(SubItem.DevCode) == DeviceCodeArea.Bit_1)
                                                    DataGridTagInfos.Add(CreateTag(SubItem, item));
                                            }

                                        }
                                        else
                                        {
                                            if (main != null)
                                            {
                                                if (AddressFunc.GetDevCodeArea(SubItem.DevCode, main.CustomAuthMode) != DeviceCodeArea.Bit_1)
                                                    DataGridTagInfos.Add(CreateTag(SubItem, item));
                                            }
                                            else
                                            {
                                                if (AddressFunc.GetDevCodeArea(SubItem.DevCode) != DeviceCodeArea.Bit_1)
                                                    DataGridTagInfos.Add(CreateTag(SubItem, item));
                                            }
                                        }
                                    }
                                    else
                                    {
                                        DataGridTagInfos.Add(CreateTag(SubItem, item));
                                    }
                                    break;
                                }
                            case AddressFunc.DeviceModes.Oper:
                                {
                                    if (AddressFunc.DeviceSizeContainCheck(Pdata, SubItem, this.AddressSize))
                                        DataGridTagInfos.Add(CreateTag(SubItem, item));
                                    break;
                                }
                        }
                    }

                    lvtaglist.ItemsSource = DataGridTagInfos;

                    break;
                }
            }
        }

        /// <summary>
        /// Enter selects and scrolls to the first row whose displayed Name equals the typed text
        /// exactly. No match leaves the selection alone.
        /// </summary>
        void txttagname_PreviewKeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                string value = txttagname.Text;
                foreach (TagInfoList item in DataGridTagInfos)
                {
                    if (item.Name == value)
                    {
                        lvtaglist.SelectedItem = item;
                        lvtaglist.Focusable = true;
                        lvtaglist.Focus();

                        if (lvtaglist.SelectedItem != null)
                            lvtaglist.ScrollIntoView(lvtaglist.SelectedItem);
                        break;
                    }
                }
            }

        }
        /// <summary>
        /// Selecting a row switches Data to the tag and copies the tag's channel, station, device
        /// code and address into it, so the caller gets the tag's address. A cleared selection,
        /// such as when ItemsSource is reset, changes nothing.
        /// </summary>
        private void lvtaglist_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (lvtaglist.SelectedItem != null)
            {
                TagInfoList Info = lvtaglist.SelectedItem as TagInfoList;
                Data.UseTag = true;
                Data.TagType = Info.Type;
                Data.TagID = Info.Tag.TagID;
                Data.TagGroupKey = Info.GroupKey;
                Data.ChannelNo = Info.Tag.ChannelNo;
                Data.StationNo = Info.Tag.StationNo;
                Data.DevCode = Info.Tag.DevCode;
                Data.DevAddress = Info.Tag.DeviceAddress;
            }

        }
        /// <summary>
        /// The header carries the display text and uses the binding name as its element name. Cells
        /// show the bound property in a centred TextBlock of the column width.
        /// </summary>
        private GridViewColumn CreateColumn(double Width, string BindingName, string HeaderName)
        {
            GridViewColumn gridViewColumn = new GridViewColumn();
            gridViewColumn.DisplayMemberBinding = new Binding(BindingName);
            gridViewColumn.Width = Width;
            gridViewColumn.Header = CreateGridViewColumnHeader(HeaderName, BindingName);
            gridViewColumn.CellTemplate = CreateTextBlock(BindingName, Width);

            return gridViewColumn;
        }
        private GridViewColumnHeader CreateGridViewColumnHeader(string Name, string BindName)
        {
            GridViewColumnHeader gridViewColumnHeader = new GridViewColumnHeader();
            gridViewColumnHeader.VerticalContentAlignment = System.Windows.VerticalAlignment.Center;
            gridViewColumnHeader.HorizontalContentAlignment = System.Windows.HorizontalAlignment.Left;
            gridViewColumnHeader.Padding = new Thickness(5, 0, 0, 0);

            gridViewColumnHeader.Content = Name;
            gridViewColumnHeader.Name = BindName;
            return gridViewColumnHeader;
        }
        private DataTemplate CreateTextBlock(string BindingName, double Width)
        {
            DataTemplate CellTemplate = new DataTemplate();
            FrameworkElementFactory spFactory = new FrameworkElementFactory(typeof(TextBlock));
            spFactory.SetBinding(TextBlock.TextProperty, new Binding(BindingName));
            spFactory.SetValue(TextBlock.TextAlignmentProperty, TextAlignment.Center);
            spFactory.SetValue(TextBlock.WidthProperty, (double)Width);
            spFactory.SetValue(TextBlock.VerticalAlignmentProperty, System.Windows.VerticalAlignment.Stretch);
            spFactory.SetValue(TextBlock.HorizontalAlignmentProperty, System.Windows.HorizontalAlignment.Stretch);

            CellTemplate.VisualTree = spFactory;

            return CellTemplate;
        }
    }
}
