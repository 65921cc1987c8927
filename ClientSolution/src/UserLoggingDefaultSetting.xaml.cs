/*
 * Edits the default setting of one logging item: Load binds device, size, count and description
 * text boxes to the item, and each change callback writes straight back into its DefaultSetting.
 * Bit and word radio buttons choose which device-code areas the address box offers. Checking one
 * reloads that box and clears a device of the other kind. The two SET_COMMON_ methods set the
 * bit/word flags and the count range from reference data. Load reads those values, so they only
 * take effect when the methods run before Load.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using sydetro;
using sydetro.Type;
using sydetro.Wpf.Tool.UI;
using LibrarySolution;

namespace ClientSolution
{
    public partial class UserLoggingDefaultSetting : UserControl
    {
        /// <summary>
        /// The logging item being edited; every callback installed in Load mutates its
        /// DefaultSetting directly.
        /// </summary>
        private LoggingItem Data;
        private ProjectData Pdata;
        private MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;

        public Action<int> EventPropertyChanged = null;

        /// <summary>
        /// Set by the radio handlers and read by the address box callback to decide whether the
        /// size box is shown.
        /// </summary>
        private bool isBit = false;
        private List<DeviceCodeArea> DeviceTypes = null;
        /// <summary>
        /// Default kind when the stored device is not a usable address and both kinds are allowed;
        /// set from reference data.
        /// </summary>
        private bool isBitType = false;
        private bool isExistBit = true;
        private bool isExistWord = true;
        /// <summary>
        /// Lower and upper bounds, 1 and 32, for the device count box unless reference data
        /// replaces them.
        /// </summary>
        private double[] DeviceCountNumberArea = new double[] { 1d, 32d };

        public UserLoggingDefaultSetting()
        {
            InitializeComponent();
        }

        private void FireEventPropertyChanged(int index)
        {
            if (EventPropertyChanged != null)
                EventPropertyChanged(index);
        }

        public void Load(ProjectData m_Pdata, LoggingItem _Data)
        {
            Data = _Data;
            Pdata = m_Pdata;

            // The radio handlers and the address box are handed this object, so it must exist
            // before either runs.
            if (Data.DefaultSetting.Device == null)
            {
                Data.DefaultSetting.Device = new AddressData();
                Data.DefaultSetting.Device.AddressType = default(AddressTargetType);
            }

            txtexNumber.Text = Data.LoggingIndex.ToString();

            txtexDeviceSize.EventTextChanged = (TextBoxEx e) =>
            {
                // The cast to byte wraps larger values, so a size of 300 is stored as 44.
                Data.DefaultSetting.DeviceSize = (byte)e.Text.ToInteger();
                FireEventPropertyChanged(e.Text.ToInteger());
            };

            txtexDevice.EventPropertyChanged = (AddressData e) =>
            {
                if (isBit)
                {
                    txtexDeviceSize.Visibility = Visibility.Collapsed;
                }
                else
                {
                    txtexDeviceSize.Visibility = Visibility.Visible;
                    // Supported sizes depend on the chosen address, so the list is rebuilt on
                    // every address change.
                    txtexDeviceSize.ListData = AddressFunc.DevCountGetSupportDatas(Pdata, e);
                    if (txtexDeviceSize.ListData != null)
                    {
                        // Keeps the stored size when the new list supports it, otherwise falls
                        // back to the first entry; a null or empty list leaves the text as it was.
                        if (txtexDeviceSize.ListData.Where((NameValue compare) => (byte)compare.Value.ToString().ToInteger() == Data.DefaultSetting.DeviceSize).Count() != 0)
                        {
                            txtexDeviceSize.Text = Data.DefaultSetting.DeviceSize.ToString();
                        }
                        else if (txtexDeviceSize.ListData.Count != 0)
                        {
                            txtexDeviceSize.Text = txtexDeviceSize.ListData[0].Value;
                        }
                    }
                }
            };

            txtexDeviceCount.NumberArea = DeviceCountNumberArea;
            txtexDeviceCount.EventTextChanged = (TextBoxEx e) =>
            {
                // Only all-digit text is stored; empty text, a sign or a decimal point resets the
                // count to 1.
                if (IsNonNegativeInteger(e.Text))
                    Data.DefaultSetting.DeviceCount = (byte)e.Text.ToInteger();
                else
                    Data.DefaultSetting.DeviceCount = 1;
            };
            txtexDeviceCount.Text = Data.DefaultSetting.DeviceCount.ToString();

            txtexDescription.EventTextChanged = (TextBoxEx e) =>
            {
                Data.DefaultSetting.Description = e.Text;
            };
            txtexDescription.Text = Data.DefaultSetting.Description;

            rbbit.Visibility = isExistBit ? Visibility.Visible : Visibility.Collapsed;
            rbword.Visibility = isExistWord ? Visibility.Visible : Visibility.Collapsed;

            // A valid stored address decides the radio by its own code area; otherwise the
            // reference flags decide, with isBitType only consulted when both kinds are allowed.
            // Checking a button runs its Checked handler, which loads the address box; if neither
            // kind is allowed, nothing is checked and the box stays unloaded.
            if (AddressFunc.CheckAddressDataOnlyAddress(Pdata, Data.DefaultSetting.Device))
            {
                if (AddressFunc.isBitAreaOrWordArea(Data.DefaultSetting.Device.Device.DevCode))
                    rbbit.IsChecked = true;
                else
                    rbword.IsChecked = true;
            }
            else
            {
                if (isExistBit && isExistWord)
                {
                    if (isBitType)
                        rbbit.IsChecked = true;
                    else
                        rbword.IsChecked = true;
                }
                else if (isExistBit && !isExistWord)
                {
                    rbbit.IsChecked = true;
                }
                else if (!isExistBit && isExistWord)
                {
                    rbword.IsChecked = true;
                }
            }
        }

        private void rbbit_Checked(object sender, RoutedEventArgs e)
        {
            isBit = true;
            DeviceTypes = new List<DeviceCodeArea>() { DeviceCodeArea.Bit };
            // Replaces a device from the word area with an empty address so it does not survive
            // the switch to bit.
            if (Data.DefaultSetting.Device != null && Data.DefaultSetting.Device.Device != null)
            {
                if (!AddressFunc.isBitAreaOrWordArea(Data.DefaultSetting.Device.Device.DevCode))
                    Data.DefaultSetting.Device.Device = new DeviceAddress();
            }
            txtexDevice.Load(Pdata, Data.DefaultSetting.Device, DeviceTypes, false);
        }

        private static bool IsNonNegativeInteger(string input)
        {
            string pattern = "^\\d+$";
            return Regex.IsMatch(input, pattern);
        }

        private void rbword_Checked(object sender, RoutedEventArgs e)
        {
            isBit = false;
            // The word option spans word, double word, float and string areas, and a bit-area
            // device is cleared for the same reason as in the bit handler.
            DeviceTypes = new List<DeviceCodeArea>() { DeviceCodeArea.Word, DeviceCodeArea.DoubleWord, DeviceCodeArea.Float, DeviceCodeArea.String };
            if (Data.DefaultSetting.Device != null && Data.DefaultSetting.Device.Device != null)
            {
                if (AddressFunc.isBitAreaOrWordArea(Data.DefaultSetting.Device.Device.DevCode))
                    Data.DefaultSetting.Device.Device = new DeviceAddress();
            }
            txtexDevice.Load(Pdata, Data.DefaultSetting.Device, DeviceTypes, false);
        }

        public void SET_COMMON_LOGGING_DEVICETYPE(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(grDeviceType, data);
                // "0" selects bit and "1" selects word; any other value leaves isBitType
                // unchanged.
                if (!data.Default.IsNullOrEmpty())
                {
                    if (data.Default == "0")
                        isBitType = true;
                    else if (data.Default == "1")
                        isBitType = false;
                }
                // RangeOrList must hold a List<int>; any exception is swallowed, leaving earlier
                // flags in place. An empty list keeps both kinds allowed.
                List<int> range = (List<int>)data.RangeOrList;
                if (range.Count != 0)
                {
                    // For a range of {0}, only bit stays allowed and the word button is hidden in
                    // Load.
                    isExistBit = range.Exists((int CheckData) => CheckData == 0);
                    isExistWord = range.Exists((int CheckData) => CheckData == 1);
                }
            }
            catch
            {
            }
        }

        public void SET_COMMON_LOGGING_DEVICECOUNTERT(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // The current bounds are passed in alongside the reference data, and the returned
                // array becomes the count box range in the next Load.
                DeviceCountNumberArea = ReferenceFileFunc.RefTarns_Range(data, DeviceCountNumberArea);
                ReferenceFileFunc.LayoutControl(txtexDeviceCount, data);
            }
            catch
            {
            }
        }
    }
}
