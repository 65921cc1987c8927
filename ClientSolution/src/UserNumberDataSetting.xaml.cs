/*
 * Edits a NumberData value in a WPF user control. One box picks whether the value comes from a
 * device address, a static number or a reference, a text box holds the static number, and an
 * address control holds the device address. Load stores the NumberData, filters the value-type
 * list, checks the stored static value against the range of its byte type, and hands the address
 * to txtvalueaddress. Handlers attached to the type box and the static box then write later edits
 * back into that same NumberData, and static edits raise ValueChangeEvent. Mode, BCDBitSize and
 * SET_VALUETYPE are read during Load, so they must be set before it to shape it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using sydetro;
using sydetro.Type;
using sydetro.Wpf.Tool.UI;
using LibrarySolution;

namespace ClientSolution
{
    /// <summary>
    /// UserNumberDataSetting.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class UserNumberDataSetting : UserControl
    {
        /// <summary>
        /// GroupTitle defaults to a resource text looked up by key with a fallback. It shares
        /// PointHeaderTitleCallback with PointHeaderTitle, and the callback tells the two apart by
        /// e.Property. WPF does not run a change callback for the metadata default, so
        /// grname.Header only follows GroupTitle once a value is set.
        /// </summary>
        public static readonly DependencyProperty GroupTitleProperty =
    DependencyProperty.Register("GroupTitle", typeof(string), typeof(UserNumberDataSetting),
            new PropertyMetadata(sydetro.iasm.Module.GetAppResource("__SYS_0019", "값"), PointHeaderTitleCallback));
        /// <summary>
        /// Has no default in its metadata. Setting it copies the text into the header of both the
        /// value-type box and the static-value box.
        /// </summary>
        public static readonly DependencyProperty PointHeaderTitleProperty =
        DependencyProperty.Register("PointHeaderTitle", typeof(string), typeof(UserNumberDataSetting),
            new PropertyMetadata(PointHeaderTitleCallback));
        /// <summary>
        /// Toggling this resizes the control and shows or hides the address box; see
        /// isPointModeCallback.
        /// </summary>
        public static readonly DependencyProperty isPointModeProperty =
            DependencyProperty.Register("isPointMode", typeof(bool), typeof(UserNumberDataSetting),
                new PropertyMetadata(false, isPointModeCallback));

        /// <summary>
        /// Selects how StaticValueCheck bounds UINT and UDINT static values: Nomal uses the full
        /// unsigned range, while BCD limits them to the decimal digits that fit in four-bit BCD
        /// digits.
        /// </summary>
        public enum Modes
        {
            Nomal,
            BCD,
        }


        /// <summary>
        /// Invoked with the edited NumberData after a static value is re-encoded, both from the
        /// static-value text handler and from StaticTextDataChange.
        /// </summary>
        public Action<NumberData> ValueChangeEvent = null;
        /// <summary>
        /// The NumberData being edited. Load stores the caller's object here, and the handlers
        /// assign its members directly.
        /// </summary>
        LibrarySolution.NumberData Data;
        public Modes Mode = Modes.Nomal;
        /// <summary>
        /// Both lists start as the full set of NumberValueType codes. ValueTypes is what the type
        /// box shows and is trimmed in place by InitControl_ValueType, so removals carry over to
        /// any later Load on this instance. RefTransTypeListData is the allow-list it is checked
        /// against, which SET_VALUETYPE can rewrite by ref.
        /// </summary>
        List<sydetro.Type.NameValue> ValueTypes = COMMCODEINFO.GetCommCodeListNameValue(typeof(NumberValueType));
        List<sydetro.Type.NameValue> RefTransTypeListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(NumberValueType));
        /// <summary>
        /// Types to drop from ValueTypes, taken from Load; null means none are dropped.
        /// </summary>
        List<NumberValueType> RemoveNumberValueType;

        /// <summary>
        /// Device width in bits for BCD mode; each BCD digit takes four bits of it.
        /// </summary>
        public int BCDBitSize = 16;

        public UserNumberDataSetting()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Binds the control to _Data. The value-type list and the static value are set up first.
        /// Then a missing ValueAddress is replaced by a Device-targeted AddressData, so the address
        /// control always receives an address object to edit.
        /// </summary>
        public void Load(ProjectData Pdata, LibrarySolution.NumberData _Data, List<NumberValueType> m_RemoveNumberValueType = null, List<LibrarySolution.DeviceCodeArea> Type = null)
        {
            this.Data = _Data;
            this.RemoveNumberValueType = m_RemoveNumberValueType;

            InitControl_ValueType();
            InitControl_Value();

            if (Data.ValueAddress == null)
            {
                Data.ValueAddress = new AddressData();
                Data.ValueAddress.AddressType = AddressTargetType.Device;
            }

            this.txtvalueaddress.Load(Pdata, Data.ValueAddress, Type, false);
        }

        /// <summary>
        /// Works like the other Load, but the address control is checked against _CheckAddressSize,
        /// and DeviceCount is kept in step with the chosen address.
        /// </summary>
        public void Load(ProjectData Pdata, LibrarySolution.NumberData _Data, List<NumberValueType> m_RemoveNumberValueType, byte _CheckAddressSize)
        {
            this.Data = _Data;
            this.RemoveNumberValueType = m_RemoveNumberValueType;

            InitControl_ValueType();
            InitControl_Value();

            if (Data.ValueAddress == null)
            {
                Data.ValueAddress = new AddressData();
                Data.ValueAddress.AddressType = AddressTargetType.Device;
            }
            // Whenever the address changes, looks up the device counts supported for it. The local
            // list named Data hides the field, which is why the field is reached through
            // this.Data.
            this.txtvalueaddress.EventPropertyChanged = ((e) =>
            {
                // 비트사이즈 체크 한후 CheckAddressSize
                List<NameValue> Data = AddressFunc.DevCountGetSupportDatas(Pdata, this.Data.ValueAddress);
                // The entry name is the size followed by AddressFunc.SizeBitName; with
                // _CheckAddressSize 16 it is "16" plus that suffix. If no entry matches,
                // DeviceCount is left unchanged.
                NameValue ResultData = Data.Find((Check) => Check.Name == _CheckAddressSize.ToString() + AddressFunc.SizeBitName);
                if (ResultData != null)
                    this.Data.DeviceCount = (byte)ExtensionString.ToInteger(ResultData.Value);
            });
            this.txtvalueaddress.Load(Pdata, Data.ValueAddress, _CheckAddressSize);
        }

        void InitControl_ValueType()
        {
            // For each type in RemoveNumberValueType, only the first matching entry in ValueTypes
            // is removed, and then the inner loop stops.
            if (RemoveNumberValueType != null)
            {
                foreach (NumberValueType Value in RemoveNumberValueType)
                {
                    for (int i = 0; i < ValueTypes.Count; i++)//배열 만들때까지 첫번째만 지웠음
                    {
                        if (ValueTypes[i].Value.ToInteger() == ((int)Value))
                        {
                            ValueTypes.RemoveAt(i);
                            break;
                        }
                    }
                }
            }

            // Drops every entry not present in RefTransTypeListData. When that list is empty, no
            // filtering is done, so all remaining types stay shown.
            if (RefTransTypeListData.Count != 0)
            {
                for (int i = 0; i < ValueTypes.Count; i++)
                {
                    if (RefTransTypeListData.Exists((CheckData) => CheckData.Value.ToInteger() == ValueTypes[i].Value.ToInteger()) == false)
                    {
                        ValueTypes.RemoveAt(i);
                        // RemoveAt shifts the next entry down to index i, so i is stepped back to
                        // test it. Without this step, of two adjacent disallowed entries at 2 and
                        // 3, only the one at 2 would be removed.
                        i--;
                    }
                }
            }

            txtvaluetype.ListData = ValueTypes;
            // Shows the static box for Static, the address box for Device, and neither for
            // REFERENCE. Any other code leaves visibility as it is but is still stored in
            // Data.ValueType.
            txtvaluetype.EventTextChanged = ((e) =>
            {
                NumberValueType ValueType = (NumberValueType)e.Text.ToInteger();
                switch (ValueType)
                {
                    case NumberValueType.Device:
                        txtstaticvalue.Visibility = Visibility.Collapsed;
                        txtvalueaddress.Visibility = Visibility.Visible;
                        break;
                    case NumberValueType.Static:
                        txtstaticvalue.Visibility = Visibility.Visible;
                        txtvalueaddress.Visibility = Visibility.Collapsed;
                        break;
                    case NumberValueType.REFERENCE:
                        txtstaticvalue.Visibility = Visibility.Collapsed;
                        txtvalueaddress.Visibility = Visibility.Collapsed;
                        break;
                }

                Data.ValueType = ValueType;
            });
            // Selects the loaded type by its integer code, matching the Value strings of the list
            // entries.
            txtvaluetype.Text = ((int)Data.ValueType).ToString();
        }

        void InitControl_Value()
        {
            // The stored bytes are turned into text and checked against the static type's range.
            // Only then is the edit handler attached and the text shown.
            string StringData = LibrarySolution.DisplayFunc.BytesToStringNumberData(Data);

            StaticValueCheck(Data.StaticValueType, StringData);

            txtstaticvalue.EventTextChanged = ((e) =>
            {
                // Text changes made while the control is not yet loaded do not re-encode
                // StaticValue or raise ValueChangeEvent.
                if (!IsLoaded) return;

                Data.StaticValue = LibrarySolution.DisplayFunc.StringNumberDataToBytes(Data.StaticValueType, e.Text);

                if (ValueChangeEvent != null)
                    ValueChangeEvent(Data);
            });
            txtstaticvalue.Text = StringData;
        }

        /// <summary>
        /// Sets the allowed range of the static box for Type and checks ValueData against it. When
        /// Data is set, Type is stored; a value that parses is re-encoded into StaticValue, while
        /// one that fails makes the box text "0". With Data null, only NumberArea changes. Parsing
        /// uses NumberStyles.Number with the current culture, so group separators are accepted and
        /// empty text fails.
        /// </summary>
        public void StaticValueCheck(ByteDataType Type, string ValueData)
        {
            bool Enable = false;
            if (Data != null)
            {
                Enable = true;
                Data.StaticValueType = Type;
            }


            string CheckValueData = "";

            switch (Type)
            {
                // None sets no NumberArea and does no parse check, so whatever range the box had
                // from an earlier type stays in effect.
                case ByteDataType.None:
                    break;
                // Out-of-range text fails TryParse for the narrower integer type, for example
                // "200" for SINT, and so becomes "0".
                case ByteDataType.SINT:
                    txtstaticvalue.NumberArea = new double[] { -128, 127 };
                    sbyte Result3; if (!sbyte.TryParse(ValueData, System.Globalization.NumberStyles.Number, null, out Result3)) CheckValueData = "0";
                    break;
                case ByteDataType.Byte:
                    txtstaticvalue.NumberArea = new double[] { 0, 255 };
                    byte Result4; if (!byte.TryParse(ValueData, System.Globalization.NumberStyles.Number, null, out Result4)) CheckValueData = "0";
                    break;
                case ByteDataType.INT:
                    txtstaticvalue.NumberArea = new double[] { -32768, 32767 };
                    short Result5; if (!short.TryParse(ValueData, System.Globalization.NumberStyles.Number, null, out Result5)) CheckValueData = "0";
                    break;
                case ByteDataType.UINT:
                    switch (Mode)
                    {
                        case Modes.Nomal:
                            txtstaticvalue.NumberArea = new double[] { 0, 65535 };
                            ushort Result6; if (!ushort.TryParse(ValueData, System.Globalization.NumberStyles.Number, null, out Result6)) CheckValueData = "0";
                            break;
                        // Four BCD digits fit in 16 bits, so the range is 0 to 9999. The text is
                        // parsed as uint and then range-checked, so "12345" parses but still
                        // becomes "0".
                        case Modes.BCD:
                            txtstaticvalue.NumberArea = new double[] { 0, 9999 };
                            uint Result2;
                            if (!uint.TryParse(ValueData, System.Globalization.NumberStyles.Number, null, out Result2))
                            {
                                CheckValueData = "0";
                            }
                            else
                            {
                                if (Result2 >= txtstaticvalue.NumberArea[0] && Result2 <= txtstaticvalue.NumberArea[1])
                                {

                                }
                                else
                                {
                                    CheckValueData = "0";
                                }
                            }
                            break;
                    }
                    break;
                case ByteDataType.DINT:
                    txtstaticvalue.NumberArea = new double[] { -2147483648, 2147483647 };
                    int Result7; if (!int.TryParse(ValueData, System.Globalization.NumberStyles.Number, null, out Result7)) CheckValueData = "0";
                    break;
                case ByteDataType.UDINT:
                    switch (Mode)
                    {
                        case Modes.Nomal:
                            txtstaticvalue.NumberArea = new double[] { 0, 4294967295 };
                            uint Result8; if (!uint.TryParse(ValueData, System.Globalization.NumberStyles.Number, null, out Result8)) CheckValueData = "0";
                            break;
                        case Modes.BCD:
                            // The digit count is BCDBitSize / 4, capped at 8. A size of 16 gives
                            // 9999 and 20 gives 99999, while 32 and 64 both give 99999999, which
                            // still fits in a uint.
                            txtstaticvalue.NumberArea = new double[] { 0, Math.Pow(10, Math.Min(BCDBitSize / 4, 8)) - 1 };
                            uint Result9;
                            if (!uint.TryParse(ValueData, System.Globalization.NumberStyles.Number, null, out Result9))
                            {
                                CheckValueData = "0";
                            }
                            else
                            {
                                if (Result9 >= txtstaticvalue.NumberArea[0] && Result9 <= txtstaticvalue.NumberArea[1])
                                {

                                }
                                else
                                {
                                    CheckValueData = "0";
                                }
                            }
                            break;

                    }
                    break;
                case ByteDataType.LINT:
                    txtstaticvalue.NumberArea = new double[] { -9223372036854775808, 9223372036854775807 };
                    long Result10; if (!long.TryParse(ValueData, System.Globalization.NumberStyles.Number, null, out Result10)) CheckValueData = "0";
                    break;
                case ByteDataType.ULINT:
                    txtstaticvalue.NumberArea = new double[] { 0, 18446744073709551615 };
                    ulong Result11; if (!ulong.TryParse(ValueData, System.Globalization.NumberStyles.Number, null, out Result11)) CheckValueData = "0";
                    break;
            }

            // When no case matched or None was chosen, CheckValueData stays empty and the text is
            // re-encoded as given.
            if (Enable)
            {
                if (CheckValueData.IsNullOrEmpty())
                    StaticTextDataChange(ValueData);
                else
                    txtstaticvalue.Text = CheckValueData;
            }
        }

        /// <summary>
        /// Encodes TextData into bytes for the current StaticValueType and copies them into a new
        /// HwCommList that replaces StaticValue. It then notifies ValueChangeEvent.
        /// </summary>
        private void StaticTextDataChange(string TextData)
        {
            string CheckData = TextData;
            List<byte> WordData = LibrarySolution.DisplayFunc.StringNumberDataToBytes(Data.StaticValueType, CheckData);
            Data.StaticValue = null;
            HwCommList<byte> StaticValue_Data = new HwCommList<byte>(null);
            foreach (byte Value in WordData)
                StaticValue_Data.Add(Value);

            Data.StaticValue = StaticValue_Data;

            if (ValueChangeEvent != null)
                ValueChangeEvent(Data);
        }
        #region 디펜던시

        [Description("그룹박스 이름")]
        [Category("외부설정")]
        [Browsable(true)]
        public string GroupTitle
        {
            get { return (string)GetValue(GroupTitleProperty); }
            set { SetValue(GroupTitleProperty, value); }
        }

        [Description("값 헤더 텍스트")]
        [Category("외부설정")]
        [Browsable(true)]
        public string PointHeaderTitle
        {
            get { return (string)GetValue(PointHeaderTitleProperty); }
            set { SetValue(PointHeaderTitleProperty, value); }
        }

        /// <summary>
        /// Shared by GroupTitle and PointHeaderTitle; the property that changed decides which
        /// header is updated.
        /// </summary>
        static void PointHeaderTitleCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            UserNumberDataSetting win = d as UserNumberDataSetting;

            if (e.Property == PointHeaderTitleProperty)
                win.txtvaluetype.HeaderTitle = win.txtstaticvalue.HeaderTitle = e.NewValue.ToString();
            else if (e.Property == GroupTitleProperty)
                win.grname.Header = e.NewValue.ToString();
        }

        [Description("포인트 모드")]
        [Category("외부설정")]
        [Browsable(true)]
        public bool isPointMode
        {
            get { return (bool)GetValue(isPointModeProperty); }
            set { SetValue(isPointModeProperty, value); }
        }
        /// <summary>
        /// Point mode shrinks the control from 90 to 50 and hides the address box. A later
        /// value-type change to Device makes the address box visible again.
        /// </summary>
        static void isPointModeCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (e.NewValue == null) return;
            if (e.NewValue == e.OldValue) return;

            UserNumberDataSetting win = d as UserNumberDataSetting;
            bool NewValue = e.NewValue.ToBool();
            if (NewValue)
            {
                win.Height = 50;
                win.txtvalueaddress.Visibility = Visibility.Collapsed;
            }
            else
            {
                win.Height = 90;
                win.txtvalueaddress.Visibility = Visibility.Visible;
            }
        }
        #endregion
        /// <summary>
        /// Hands the reference data to RefTrans_Enum with RefTransTypeListData by ref, then lays
        /// out the type box from it. A null argument does nothing, and any exception from either
        /// call is swallowed. Only a call made before Load affects the type list, since
        /// InitControl_ValueType reads RefTransTypeListData there.
        /// </summary>
        public void SET_VALUETYPE(ReferenceStruct data)
        {

            try
            {
                if (data == null) return;

                LibrarySolution.ReferenceFileFunc.RefTrans_Enum(data, ref RefTransTypeListData);
                LibrarySolution.ReferenceFileFunc.LayoutControl(txtvaluetype, data);
            }
            catch
            {

            }
        }
        /// <summary>
        /// Works like SET_VALUETYPE but only applies the layout to the static-value box. A null
        /// argument does nothing, and exceptions are swallowed.
        /// </summary>
        public void SET_VALUETYPE_STATICVALUE(ReferenceStruct data)
        {

            try
            {
                if (data == null) return;
                LibrarySolution.ReferenceFileFunc.LayoutControl(txtstaticvalue, data);
            }
            catch
            {

            }
        }
    }
}
