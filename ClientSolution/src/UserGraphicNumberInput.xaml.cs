/*
 * Edits a GraphicNumberInput model through a WPF user control. Load binds each child editor to a
 * field of the model, writes the model's current value into the editor, and keeps the model in
 * step as the user edits. The chosen device address and word count set a bit width.
 * DeviceNumberArea turns that width and the selected display type into a byte layout, a number
 * type and an allowed range for the four scale boxes, checking their text through
 * ChangeNumberArea. The model and project are shared state set by Load, so Load must run before
 * any handler or DeviceNumberArea. The public SET_GRAPHICNUMBERINPUT_ methods apply reference-file
 * layout and ranges to single controls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

using LibrarySolution;
using sydetro;
using sydetro.Type;
using sydetro.Wpf.Tool.UI;

namespace ClientSolution
{
    /// <summary>
    /// UserGraphicNumberInput.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class UserGraphicNumberInput : UserControl
    {
        /// <summary>
        /// Model being edited. Load sets it and Unloaded clears it, and every handler attached in
        /// Load reads and writes through it.
        /// </summary>
        GraphicNumberInput Data;
        /// <summary>
        /// Project data passed to the address editors and to AddressFunc.DevCountGetSupportDatas
        /// when the word-count choices are built.
        /// </summary>
        ProjectData Pdata;
        /// <summary>
        /// Main window taken from PROJECTDEFINE.ClientMain when the control is constructed; the
        /// cast throws if that object is not a MainWindow.
        /// </summary>
        MainWindow main = (MainWindow)(PROJECTDEFINE.ClientMain);

        #region 이벤트 핸들러

        /// <summary>
        /// Callback raised with the model when a value type, the swap type or the NumberDisplay
        /// editor changes. Scale text, address size, endian, scale and encryption toggles update
        /// the model without raising it.
        /// </summary>
        public Action<GraphicNumberInput> EventPropertyChanged = null;

        /// <summary>
        /// The null check lets the control run with no listener attached.
        /// </summary>
        private void FireEventPropertyChanged()
        {
            if (EventPropertyChanged != null)
                EventPropertyChanged(Data);
        }

        #endregion

        /// <summary>
        /// Default ranges for the four static scale boxes, from 0 to int.MaxValue. Load hands each
        /// array to its box, and the reference-file range setters below replace these fields.
        /// </summary>
        double[] DeviceMinNumberArea = { 0, 2147483647 };
        double[] DeviceMaxNumberArea = { 0, 2147483647 };
        double[] InputMinNumberArea = { 0, 2147483647 };
        double[] InputMaxNumberArea = { 0, 2147483647 };

        public UserGraphicNumberInput()
        {
            // Creates the XAML-declared controls; every txtex field used in Load exists only after
            // this call.
            InitializeComponent();

            // Dropping the model reference on Unloaded ties the model's lifetime in this control
            // to its time in the visual tree.
            this.Unloaded += UserGraphicNumberInput_Unloaded;
        }

        private void UserGraphicNumberInput_Unloaded(object sender, RoutedEventArgs e)
        {
            Data = null;
        }

        /// <summary>
        /// Binds every editor to the model, usually attaching a handler before writing the model
        /// value into the control. The address, word-count and display sections depend on one
        /// another: the address decides the word-count list, the word count decides the
        /// display-type list and swap visibility, and both feed DeviceNumberArea.
        /// </summary>
        public void Load(ProjectData m_Pdata, GraphicNumberInput _Data)
        {
            this.Data = _Data;
            this.Pdata = m_Pdata;
            #region 데이터 설정

            #region 눈금자를 사용할지?

            txtexUseMinMaxScale.EventTextChanged = (e) =>
            {
                // ToBool parses the editor text, and the scale group's IsEnabled follows the
                // result.
                Data.UseMinMaxScale = e.Text.ToBool();
                if (Data.UseMinMaxScale)
                    grscale.IsEnabled = true;
                else
                    grscale.IsEnabled = false;
            };
            txtexUseMinMaxScale.Title = Data.UseMinMaxScale.ToString();

            #endregion

            #region DeviceArea.StartValue.ValueType

            // Value types listed here are hidden from both value-type combos; only DATA_BIT is put
            // in the list.
            List<NumberValueType> m_NumberValueType = new List<NumberValueType>();
            m_NumberValueType.Add(NumberValueType.DATA_BIT);

            var GetNumberValueTypeList = COMMCODEINFO.GetCommCodeListNameValue(typeof(NumberValueType));

            if (m_NumberValueType != null)
            {
                // Items are removed in place, and i steps back after RemoveAt so the item that
                // slides into slot i is checked too. Example: with DATA_BIT at index 0, it is
                // removed, i becomes -1, and the loop increment brings it to 0, which now holds
                // the former index 1.
                for (int i = 0; i < GetNumberValueTypeList.Count; i++)
                {
                    int Number = GetNumberValueTypeList[i].Value.ToInteger();
                    if (m_NumberValueType.Contains((NumberValueType)Number))
                    {
                        GetNumberValueTypeList.RemoveAt(i);
                        i--;
                    }
                }
            }

            // Both value-type combos share this one filtered list instance.
            txtexValueType1.ListData = GetNumberValueTypeList;
            txtexValueType1.EventTextChanged = (e) => 
            {
                // Start and end values always take the same value type, so the min and max boxes
                // switch together.
                NumberValueType m_type = (NumberValueType)e.Text.ToInteger();
                Data.DeviceArea.StartValue.ValueType = m_type;
                Data.DeviceArea.EndValue.ValueType = m_type;

                // Static data shows the numeric boxes and address data shows the address pickers.
                // Any other value type leaves visibility as it was.
                switch (m_type)
                {
                    case NumberValueType.DATA_STATICDATA:
                        txtexdeviceMin.Visibility = Visibility.Visible;
                        txtexdeviceMax.Visibility = Visibility.Visible;
                        txtexdeviceMinAddress.Visibility = Visibility.Collapsed;
                        txtexdeviceMaxAddress.Visibility = Visibility.Collapsed;
                        break;
                    case NumberValueType.DATA_ADDRESS:
                        txtexdeviceMin.Visibility = Visibility.Collapsed;
                        txtexdeviceMax.Visibility = Visibility.Collapsed;
                        txtexdeviceMinAddress.Visibility = Visibility.Visible;
                        txtexdeviceMaxAddress.Visibility = Visibility.Visible;
                        break;
                }

                FireEventPropertyChanged();
            };
            // Combo text is the enum's integer value as a string, matching the Value of the list
            // items.
            txtexValueType1.Text = Data.DeviceArea.StartValue.ValueType.ToInteger().ToString();

            #endregion

            #region InputArea.StartValue.ValueType

            txtexValueType2.ListData = GetNumberValueTypeList;
            // Same pattern as the device area, applied to InputArea and the input boxes.
            txtexValueType2.EventTextChanged = (e) =>
            {
                NumberValueType m_type = (NumberValueType)e.Text.ToInteger();
                Data.InputArea.StartValue.ValueType = m_type;
                Data.InputArea.EndValue.ValueType = m_type;

                switch (m_type)
                {
                    case NumberValueType.DATA_STATICDATA:
                        txtexinputMin.Visibility = Visibility.Visible;
                        txtexinputMax.Visibility = Visibility.Visible;
                        txtexinputMinAddress.Visibility = Visibility.Collapsed;
                        txtexinputMaxAddress.Visibility = Visibility.Collapsed;
                        break;
                    case NumberValueType.DATA_ADDRESS:
                        txtexinputMin.Visibility = Visibility.Collapsed;
                        txtexinputMax.Visibility = Visibility.Collapsed;
                        txtexinputMinAddress.Visibility = Visibility.Visible;
                        txtexinputMaxAddress.Visibility = Visibility.Visible;
                        break;
                }

                FireEventPropertyChanged();
            };
            txtexValueType2.Text = Data.InputArea.StartValue.ValueType.ToInteger().ToString();

            #endregion

            // The four range address pickers accept only the Word, DataWord, Integer and Real
            // device areas. Each is loaded with the address object of its start or end value.
            txtexdeviceMinAddress.Load(Pdata, Data.DeviceArea.StartValue.ValueAddress, new List<DeviceCodeArea>() { DeviceCodeArea.Word, DeviceCodeArea.DataWord, DeviceCodeArea.Integer, DeviceCodeArea.Real }, false);
            txtexdeviceMaxAddress.Load(Pdata, Data.DeviceArea.EndValue.ValueAddress, new List<DeviceCodeArea>() { DeviceCodeArea.Word, DeviceCodeArea.DataWord, DeviceCodeArea.Integer, DeviceCodeArea.Real }, false);
            txtexinputMinAddress.Load(Pdata, Data.InputArea.StartValue.ValueAddress, new List<DeviceCodeArea>() { DeviceCodeArea.Word, DeviceCodeArea.DataWord, DeviceCodeArea.Integer, DeviceCodeArea.Real }, false);
            txtexinputMaxAddress.Load(Pdata, Data.InputArea.EndValue.ValueAddress, new List<DeviceCodeArea>() { DeviceCodeArea.Word, DeviceCodeArea.DataWord, DeviceCodeArea.Integer, DeviceCodeArea.Real }, false);

            #region 눈금자를 사용할지?

            // The scale toggle is wired again with the same behaviour, and this later assignment
            // is the handler in effect.
            txtexUseMinMaxScale.EventTextChanged = (e) =>
            {
                Data.UseMinMaxScale = e.Text.ToBool();
                if (Data.UseMinMaxScale)
                    grscale.IsEnabled = true;
                else
                    grscale.IsEnabled = false;
            };
            txtexUseMinMaxScale.Title = Data.UseMinMaxScale.ToString();
            #endregion

            #region 범위

            #region DeviceMin
            // Static device min box. Text edits are turned back into bytes using the value's
            // current StaticValueType, and the initial text is rendered from the stored bytes.
            // DeviceNumberArea later replaces the box's NumberArea and the value's StaticValueType
            // together.
            txtexdeviceMin.NumberArea = DeviceMinNumberArea;
            txtexdeviceMin.EventTextChanged = (e) =>
            {
                Data.DeviceArea.StartValue.StaticValue = DisplayFunc.StringNumberDataToBytes(Data.DeviceArea.StartValue.StaticValueType, e.Text);
            };
            txtexdeviceMin.Text = DisplayFunc.BytesToStringNumberData(Data.DeviceArea.StartValue);

            #endregion

            #region DeviceMax

            // Same conversion for the device max value, using EndValue's own StaticValueType.
            txtexdeviceMax.NumberArea = DeviceMaxNumberArea;
            txtexdeviceMax.EventTextChanged = (e) =>
            {
                Data.DeviceArea.EndValue.StaticValue = DisplayFunc.StringNumberDataToBytes(Data.DeviceArea.EndValue.StaticValueType, e.Text);
            };
            txtexdeviceMax.Text = DisplayFunc.BytesToStringNumberData(Data.DeviceArea.EndValue);
            #endregion

            #region InputMin

            // Same conversion for the input min value.
            txtexinputMin.NumberArea = InputMinNumberArea;
            txtexinputMin.EventTextChanged = (e) =>
            {
                Data.InputArea.StartValue.StaticValue = DisplayFunc.StringNumberDataToBytes(Data.InputArea.StartValue.StaticValueType, e.Text);
            };
            txtexinputMin.Text = DisplayFunc.BytesToStringNumberData(Data.InputArea.StartValue);

            #endregion

            #region InputMinMax

            // Same conversion for the input max value.
            txtexinputMax.NumberArea = InputMaxNumberArea;
            txtexinputMax.EventTextChanged = (e) =>
            {
                Data.InputArea.EndValue.StaticValue = DisplayFunc.StringNumberDataToBytes(Data.InputArea.EndValue.StaticValueType, e.Text);
            };
            txtexinputMax.Text = DisplayFunc.BytesToStringNumberData(Data.InputArea.EndValue);

            #endregion

            #endregion

            // When the main address changes, the word-count list is rebuilt for the new address.
            // The stored AddressSize is kept if it is still offered; otherwise the first offered
            // size becomes the model value. A null or empty list leaves AddressSize untouched.
            txtexaddress.EventPropertyChanged = (e) =>
            {
                txtexaddressSize.ListData = AddressFunc.DevCountGetSupportDatas(Pdata, e);

                if (txtexaddressSize.ListData != null)
                {
                    bool isfind = false;
                    foreach (var Item in txtexaddressSize.ListData)
                    {
                        if ((byte)Item.Value.ToInteger() == Data.AddressSize)
                        {
                            isfind = true;
                            break;
                        }
                    }

                    if (isfind)
                        txtexaddressSize.Text = Data.AddressSize.ToString();
                    else
                    {
                        if (txtexaddressSize.ListData.Count != 0)
                        {
                            // Example: stored size 3 while the list offers values 1 and 2, so
                            // AddressSize becomes 1 and the combo shows it.
                            Data.AddressSize = (byte)txtexaddressSize.ListData[0].Value.ToInteger();
                            txtexaddressSize.Text = Data.AddressSize.ToString();
                        }
                    }
                }
            };
            // The main address picker uses the same four device areas as the range pickers.
            txtexaddress.Load(Pdata, Data.Address, new List<DeviceCodeArea>() { DeviceCodeArea.Word, DeviceCodeArea.DataWord, DeviceCodeArea.Integer, DeviceCodeArea.Real }, false);

            // Initial word-count list for the stored address. The keep-or-fall-back rule of the
            // address handler is repeated below for it.
            var countlist = AddressFunc.DevCountGetSupportDatas(Pdata, Data.Address);
            txtexaddressSize.ListData = countlist;
            txtexaddressSize.EventTextChanged = (e) =>
            {
                Data.AddressSize = (byte)e.Text.ToInteger();
                // The selected item's Name has "Bit" removed and the rest parsed as an integer. A
                // name such as "32Bit" gives 32, which decides whether TOZERO stays in the
                // display-type list.
                int bit = ((string)((NameValue)e.Control_ComboBox.SelectedItem).Name).ReplaceEx("Bit", "").ToInteger();
                // At 32 bits or more the full display-type list is offered; below that TOZERO is
                // removed. The display-type text is written again after each rebuild so the combo
                // selects the model value within the new list.
                if (bit >= 32)
                {
                    txtexNumberDisplay.txtexDisplayType.ListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(NumberDisplayType));
                    txtexNumberDisplay.txtexDisplayType.Text = Data.NumberDisplay.DisplayType.ToInteger().ToString();
                }
                else
                {
                    List<NameValue> list = COMMCODEINFO.GetCommCodeListNameValue(typeof(NumberDisplayType));
                    for (int i = 0; i < list.Count; i++)
                    {
                        NameValue temp = list[i];
                        if (temp.Value.ToInteger() == NumberDisplayType.TOZERO.ToInteger())
                        {
                            list.Remove(temp);
                            break;
                        }                        
                    }
                    txtexNumberDisplay.txtexDisplayType.ListData = list;
                    txtexNumberDisplay.txtexDisplayType.Text = Data.NumberDisplay.DisplayType.ToInteger().ToString();

                }
                // The swap-type picker is shown only when endian change is on and exactly two
                // words are used. Otherwise it is hidden and its text reset to ByteSwapType.None.
                if (Data.isEndianChange && Data.AddressSize == 2)
                {
                    txtexSwapType.Visibility = Visibility.Visible;
                }
                else
                {
                    txtexSwapType.Visibility = Visibility.Hidden;
                    txtexSwapType.Text = ByteSwapType.None.ToInteger().ToString();
                }
                // Layout and ranges are recomputed because the bit width may have changed with the
                // word count.
                DeviceNumberArea();
              
            };
            // The stored size is kept if the list offers it, else the first entry is used. An
            // empty list leaves AddressSize and the combo text unchanged.
            bool isAddressSize = false;
            foreach (var Item in countlist)
            {
                if ((byte)Item.Value.ToInteger() == Data.AddressSize)
                {
                    isAddressSize = true;
                    break;
                }
            }
            if (isAddressSize)
                txtexaddressSize.Text = Data.AddressSize.ToString();
            else
            {
                if (countlist.Count != 0)
                {
                    Data.AddressSize = (byte)countlist[0].Value.ToInteger();
                    txtexaddressSize.Text = Data.AddressSize.ToString();
                }
            }
            #region isEndianChange

            // Repeats the swap visibility rule of the word-count handler, because either input can
            // change the outcome.
            txtexisEndianChange.EventTextChanged = (e) =>
            {
                Data.isEndianChange = e.Text.ToBool();

                if (Data.isEndianChange && Data.AddressSize == 2)
                {
                    txtexSwapType.Visibility = Visibility.Visible;
                }
                else
                {
                    txtexSwapType.Visibility = Visibility.Hidden;
                    txtexSwapType.Text = ByteSwapType.None.ToInteger().ToString();
                }
            };
            txtexisEndianChange.Text = Data.isEndianChange.ToString();

            #endregion

            #region SwapType
            var SwapTypeList = COMMCODEINFO.GetCommCodeListNameValue(typeof(ByteSwapType));

            // The swap-type list holds every ByteSwapType value, and a change raises
            // EventPropertyChanged.
            txtexSwapType.ListData = SwapTypeList;
            txtexSwapType.EventTextChanged = (e) =>
            {
                Data.SwapType = (ByteSwapType)e.Text.ToInteger();
                FireEventPropertyChanged();
            };
            txtexSwapType.Text = Data.SwapType.ToInteger().ToString();
            #endregion

            #region NumberDisplay

            // The NumberDisplay editor works on the model's NumberDisplay, and its own change
            // callback is passed on to this control's listeners.
            txtexNumberDisplay.Load(Data.NumberDisplay);
            txtexNumberDisplay.EventPropertyChange = (ex) =>
              {
                  FireEventPropertyChanged();
              };
            // For a single word, the display-type list is rebuilt from the word-count picker's
            // displayed text. TOZERO is dropped unless that text parses to exactly 32.
            if (Data.AddressSize == 1)
            {
                List<NameValue> list = COMMCODEINFO.GetCommCodeListNameValue(typeof(NumberDisplayType));
                int bit = txtexaddressSize.DisPlay.ReplaceEx("Bit", "").ToInteger();
                if (bit != 32)
                {
                    for (int i = 0; i < list.Count; i++)
                    {
                        NameValue temp = list[i];
                        if (temp.Value.ToInteger() == NumberDisplayType.TOZERO.ToInteger())
                        {
                            list.Remove(temp);
                            break;
                        }                        
                    }
                }
                    
                txtexNumberDisplay.txtexDisplayType.ListData = list;
                txtexNumberDisplay.txtexDisplayType.Text = Data.NumberDisplay.DisplayType.ToInteger().ToString();
            }

            // A display-type change reruns DeviceNumberArea so the four scale boxes get the
            // matching signedness and range.
            txtexNumberDisplay.EventDisplayTypeChange = (ex) =>
            {
                DeviceNumberArea();
                
            };
            #endregion

            #region 암호화 사용여부
            // With encryption on, the decimal-point and display-type editors are disabled; turning
            // it off enables both again.
            txtexUseEncryption.EventTextChanged = (e) =>
            {
                Data.UseEncryption = e.Text.ToBool();

                if (Data.UseEncryption)
                {
                    this.txtexNumberDisplay.txtexDecimalPointNumber.IsEnabled = false;
                    this.txtexNumberDisplay.txtexDisplayType.IsEnabled = false;
                }
                else
                {
                    this.txtexNumberDisplay.txtexDecimalPointNumber.IsEnabled = true;
                    this.txtexNumberDisplay.txtexDisplayType.IsEnabled = true;
                }
            };
            txtexUseEncryption.Text = Data.UseEncryption.ToString();

            #endregion

            #endregion
        }

        #region 입력 범위와 장치 범위 설정

        /// <summary>
        /// Derives one byte layout and number type from bit width and display type, then applies
        /// them to all four scale values. For each box, the text is checked by ChangeNumberArea and
        /// turned into bytes. The layout, number type and AddressSize are stored on the value, and
        /// the checked text is written back to the box.
        /// </summary>
        private void DeviceNumberArea()
        {
            // Example: an address reporting 16 bits with AddressSize 2 gives bitsize 32. SignedDec
            // then picks Tint and UnSignedDec picks Tuint.
            int bitsize = AddressFunc.DevCodeAddressBitSize(Data.Address) * 
                Data.AddressSize;

            // Defaults used when the display type or bit width matches no case below. Example: 24
            // bits with UnSignedDec keeps Tint while numberdatatype becomes INTEGER_NO_MINUS.
            ByteDataType bytedatatype = ByteDataType.Tint;
            NumberDataType numberdatatype = NumberDataType.Integer;

            // Unsigned decimal, octal, hexadecimal and binary share unsigned layouts; signed
            // decimal and TOZERO share signed ones.
            switch (Data.NumberDisplay.DisplayType)
            {
                case NumberDisplayType.UnSignedDec:
                case NumberDisplayType.Octal:
                case NumberDisplayType.Hexadecimal:
                case NumberDisplayType.Binary:
                    switch (bitsize)
                    {
                        case 8:
                            bytedatatype = ByteDataType.TUbyte;
                            break;
                        case 16:
                            bytedatatype = ByteDataType.TUShort;
                            break;
                        case 32:
                            bytedatatype = ByteDataType.Tuint;
                            break;
                        // A 64-bit unsigned layout maps to ByteDataType.TUlong. ChangeNumberArea
                        // pairs that with ulong parsing in the non-float branch. Keep the two
                        // mappings in step.
                        case 64:
                            bytedatatype = ByteDataType.TUlong;
                            break;
                    }
                    // INTEGER_NO_MINUS marks the four unsigned display types.
                    numberdatatype = NumberDataType.INTEGER_NO_MINUS;
                    break;
                case NumberDisplayType.SignedDec:
                case NumberDisplayType.TOZERO:
                    switch (bitsize)
                    {
                        case 8:
                            bytedatatype = ByteDataType.Tbyte;
                            break;
                        case 16:
                            bytedatatype = ByteDataType.TShort;
                            break;
                        case 32:
                            bytedatatype = ByteDataType.Tint;
                            break;
                        case 64:
                            // A signed 64-bit layout uses TLong. ChangeNumberArea pairs it with
                            // long parsing.
                            bytedatatype = ByteDataType.TLong;
                            break;
                    }
                    numberdatatype = NumberDataType.Integer;
                    break;
                // Float picks unsigned layouts by width, and a width of 1 bit is treated like 8
                // bits.
                case NumberDisplayType.Float:
                    switch (bitsize)
                    {
                        case 1:
                            bytedatatype = ByteDataType.TUbyte;
                            break;
                        case 8:
                            bytedatatype = ByteDataType.TUbyte;
                            break;
                        case 16:
                            bytedatatype = ByteDataType.TUShort;
                            break;
                        case 32:
                            bytedatatype = ByteDataType.Tuint;
                            break;
                        case 64:
                            bytedatatype = ByteDataType.TUlong;
                            break;
                        // Float display with an unlisted bitsize falls back to Tuint, so a range
                        // is always set.
                        default:
                            bytedatatype = ByteDataType.Tuint;
                            break;
                    }
                    // The Float number type is stored even though the byte layout is an unsigned
                    // integer type.
                    numberdatatype = NumberDataType.Float;
                    break;
            }

            #region DeviceMin

            // Change is either the box's text or "0" when it fails the range check. Storing bytes
            // built from Change keeps the model and the box showing the same value.
            string Change = ChangeNumberArea(Data.NumberDisplay.DisplayType, bytedatatype, txtexdeviceMin.Text, txtexdeviceMin);
            Data.DeviceArea.StartValue.StaticValue = DisplayFunc.StringNumberDataToBytes(bytedatatype, Change);
            Data.DeviceArea.StartValue.StaticValueType = bytedatatype;
            Data.DeviceArea.StartValue.NumberDataType = numberdatatype;
            Data.DeviceArea.StartValue.DeviceCount = Data.AddressSize;
            txtexdeviceMin.Text = Change;
            #endregion

            #region DeviceMax

            // Same steps for the device max value.
            Change = ChangeNumberArea(Data.NumberDisplay.DisplayType, bytedatatype, txtexdeviceMax.Text, txtexdeviceMax);
            Data.DeviceArea.EndValue.StaticValue = DisplayFunc.StringNumberDataToBytes(bytedatatype, Change);
            Data.DeviceArea.EndValue.StaticValueType = bytedatatype;
            Data.DeviceArea.EndValue.NumberDataType = numberdatatype;
            Data.DeviceArea.EndValue.DeviceCount = Data.AddressSize;
            txtexdeviceMax.Text = Change;
            #endregion

            #region InputMin

            // Same steps for the input min value.
            Change = ChangeNumberArea(Data.NumberDisplay.DisplayType, bytedatatype, txtexinputMin.Text, txtexinputMin);
            Data.InputArea.StartValue.StaticValue = DisplayFunc.StringNumberDataToBytes(bytedatatype, Change);
            Data.InputArea.StartValue.StaticValueType = bytedatatype;
            Data.InputArea.StartValue.NumberDataType = numberdatatype;
            Data.InputArea.StartValue.DeviceCount = Data.AddressSize;
            txtexinputMin.Text = Change;

            #endregion

            #region InputMax

            // Same steps for the input max value.
            Change = ChangeNumberArea(Data.NumberDisplay.DisplayType, bytedatatype, txtexinputMax.Text, txtexinputMax);
            Data.InputArea.EndValue.StaticValue = DisplayFunc.StringNumberDataToBytes(bytedatatype, Change);
            Data.InputArea.EndValue.StaticValueType = bytedatatype;
            Data.InputArea.EndValue.NumberDataType = numberdatatype;
            Data.InputArea.EndValue.DeviceCount = Data.AddressSize;
            txtexinputMax.Text = Change;

            #endregion
        }

        /// <summary>
        /// Sets Control.NumberArea for the chosen layout and returns Text, or "0" when the value
        /// does not fit. Float display uses a fixed cap and a numeric range test. The other
        /// displays use the type's own limits and let TryParse decide, which also fails on overflow
        /// or non-numeric text.
        /// </summary>
        private string ChangeNumberArea(NumberDisplayType DisplayType, ByteDataType Check, string Text, TextBoxEx Control)
        {
            string result = Text;

            // Float ranges start at 0 and cap at 99, 9999, 99999999 or 9999999999999999 by layout;
            // ByteDataType.None leaves NumberArea as it was. Example: Tuint with text "123.5" lies
            // inside 0..99999999 and is returned unchanged, while "-1" becomes "0".
            if (DisplayType == NumberDisplayType.Float)
            {
                switch (Check)
                {
                    case ByteDataType.None:
                        break;
                    case ByteDataType.TUbyte:
                        Control.NumberArea = new double[] { 0, 99 };
                        break;
                    case ByteDataType.TUShort:
                        Control.NumberArea = new double[] { 0, 9999 };
                        break;
                    case ByteDataType.Tuint:
                        Control.NumberArea = new double[] { 0, 99999999 };
                        break;
                    case ByteDataType.TUlong:
                        Control.NumberArea = new double[] { 0, 9999999999999999 };
                        break;
                }
                // The double value of the passed Text is tested against the inclusive range just
                // set on the control.
                double num = Text.ToDouble();
                if (!(Control.NumberArea[0] <= num && Control.NumberArea[1] >= num))
                {
                    result = "0";
                } 
            }
            else
            {
                // Each integer case sets NumberArea to the type's limits and parses Control.Text,
                // which callers also pass as Text, with NumberStyles.Number in the current
                // culture. Example: TUShort with "70000" fails ushort.TryParse, so "0" is
                // returned, while "65535" passes.
                switch (Check)
                {
                    case ByteDataType.None:
                        break;
                    case ByteDataType.Tbyte:
                        //NumberArea
                        Control.NumberArea = new double[] { -128, 127 };
                        //Text
                        sbyte sTmp = 0;
                        if (!sbyte.TryParse(Control.Text, System.Globalization.NumberStyles.Number, null, out sTmp))
                            result = "0";
                        break;
                    case ByteDataType.TUbyte:
                        Control.NumberArea = new double[] { 0, 255 };

                        byte busTmp = 0;
                        if (!byte.TryParse(Control.Text, System.Globalization.NumberStyles.Number, null, out busTmp))
                            result = "0";
                        break;
                    case ByteDataType.TShort:
                        Control.NumberArea = new double[] { -32768, 32767 };

                        short iTmp = 0;
                        if (!short.TryParse(Control.Text, System.Globalization.NumberStyles.Number, null, out iTmp))
                            result = "0";
                        break;
                    case ByteDataType.TUShort:
                        Control.NumberArea = new double[] { 0, 65535 };

                        ushort usiTmp = 0;
                        if (!ushort.TryParse(Control.Text, System.Globalization.NumberStyles.Number, null, out usiTmp))
                            result = "0";
                        break;
                    case ByteDataType.Tint:
                        Control.NumberArea = new double[] { int.MinValue, int.MaxValue };

                        int liTmp = 0;
                        if (!int.TryParse(Control.Text, System.Globalization.NumberStyles.Number, null, out liTmp))
                            result = "0";
                        break;
                    case ByteDataType.Tuint:
                        Control.NumberArea = new double[] { 0, uint.MaxValue };
                        uint ubiTmp = 0;
                        if (!uint.TryParse(Control.Text, System.Globalization.NumberStyles.Number, null, out ubiTmp))
                            result = "0";
                        break;
                    case ByteDataType.TLong:
                        // The long and ulong limits are stored as doubles, so these range bounds
                        // are the nearest double values rather than the exact integers.
                        Control.NumberArea = new double[] { long.MinValue, long.MaxValue };
                        long luiTmp = 0;
                        if (!long.TryParse(Control.Text, System.Globalization.NumberStyles.Number, null, out luiTmp))
                            result = "0";
                        break;
                    case ByteDataType.TUlong:
                        Control.NumberArea = new double[] { 0, ulong.MaxValue };
                        ulong uluiTmp = 0;
                        if (!ulong.TryParse(Control.Text, System.Globalization.NumberStyles.Number, null, out uluiTmp))
                            result = "0";
                        break;
                }
            }

            return result;
        }

        #endregion

        #region 참조 데이터

        /// <summary>
        /// Applies reference-file layout to the endian toggle. A null reference is ignored, and any
        /// exception is swallowed so a failing entry never reaches the caller.
        /// </summary>
        public void SET_GRAPHICNUMBERINPUT_ISENDIANCHANGE(ReferenceStruct data)
        {
            //체인지 로그는 별도로 확인하지 않겠습니다.
            try
            {
                if (data == null)
                    return;

                ReferenceFileFunc.LayoutControl(txtexisEndianChange, data);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Display-type reference entries go to the NumberDisplay editor, which owns those
        /// controls. The setters for its display type, integer number, decimal point number and
        /// to-zero string follow the same pattern.
        /// </summary>
        public void SET_GRAPHICNUMBERINPUT_DISPLAYTYPE_GROUPBOX(ReferenceStruct data)
        {
            //체인지 로그는 별도로 확인하지 않겠습니다.
            try
            {
                if (data == null)
                    return;
                this.txtexNumberDisplay.SET_DISPLAYTYPE_GROUPBOX(data);
            }
            catch
            {
            }
        }
        public void SET_GRAPHICNUMBERINPUT_DISPLAYTYPE_DISPLAYTYPE(ReferenceStruct data)
        {
            //체인지 로그는 별도로 확인하지 않겠습니다.
            try
            {
                if (data == null)
                    return;
                this.txtexNumberDisplay.SET_DISPLAYTYPE_DISPLAYTYPE(data);
            }
            catch
            {
            }
        }
        public void SET_GRAPHICNUMBERINPUT_DISPLAYTYPE_INTEGERNUMBER(ReferenceStruct data)
        {
            //체인지 로그는 별도로 확인하지 않겠습니다.
            try
            {
                if (data == null)
                    return;
                this.txtexNumberDisplay.SET_DISPLAYTYPE_INTEGERNUMBER(data);
            }
            catch
            {
            }
        }
        public void SET_GRAPHICNUMBERINPUT_DISPLAYTYPE_DECIMALPOINTNUMBER(ReferenceStruct data)
        {
            //체인지 로그는 별도로 확인하지 않겠습니다.
            try
            {
                if (data == null)
                    return;
                this.txtexNumberDisplay.SET_DISPLAYTYPE_DECIMALPOINTNUMBER(data);
            }
            catch
            {
            }
        }
        public void SET_GRAPHICNUMBERINPUT_DISPLAYTYPE_TOZEROSTRING(ReferenceStruct data)
        {
            //체인지 로그는 별도로 확인하지 않겠습니다.
            try
            {
                if (data == null)
                    return;
                this.txtexNumberDisplay.SET_DISPLAYTYPE_TOZEROSTRING(data);
            }
            catch
            {
            }
        }



        /// <summary>
        /// Applies reference-file layout to the scale group box grScale.
        /// </summary>
        public void SET_GRAPHICNUMBERINPUT_SCALE_GROUPBOX(ReferenceStruct data)
        {
            //체인지 로그는 별도로 확인하지 않겠습니다.
            try
            {
                if (data == null)
                    return;

                ReferenceFileFunc.LayoutControl(grScale, data);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Applies reference-file layout to the scale on/off editor.
        /// </summary>
        public void SET_GRAPHICNUMBERINPUT_SCALE_UseMinMaxScale(ReferenceStruct data)
        {
            //체인지 로그는 별도로 확인하지 않겠습니다.
            try
            {
                if (data == null)
                    return;

                ReferenceFileFunc.LayoutControl(txtexUseMinMaxScale, data);
            }
            catch
            {
            }
        }
        /// <summary>
        /// RefTarns_Range receives the current range and returns the one to keep. The result
        /// replaces the field that Load assigns to txtexdeviceMin.NumberArea, and DeviceNumberArea
        /// can later set the box's NumberArea again.
        /// </summary>
        public void SET_GRAPHICNUMBERINPUT_SCALE_DEVICEMIN(ReferenceStruct data)
        {
            //체인지 로그는 별도로 확인하지 않겠습니다.
            try
            {
                if (data == null)
                    return;

                DeviceMinNumberArea = ReferenceFileFunc.RefTarns_Range(data, DeviceMinNumberArea);

                ReferenceFileFunc.LayoutControl(txtexdeviceMin, data);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Same range and layout handling for the device max box.
        /// </summary>
        public void SET_GRAPHICNUMBERINPUT_SCALE_DEVICEMAX(ReferenceStruct data)
        {
            //체인지 로그는 별도로 확인하지 않겠습니다.
            try
            {
                if (data == null)
                    return;

                DeviceMaxNumberArea = ReferenceFileFunc.RefTarns_Range(data, DeviceMaxNumberArea);

                ReferenceFileFunc.LayoutControl(txtexdeviceMax, data);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Same range and layout handling for the input max box.
        /// </summary>
        public void SET_GRAPHICNUMBERINPUT_SCALE_INPUTMAX(ReferenceStruct data)
        {
            //체인지 로그는 별도로 확인하지 않겠습니다.
            try
            {
                if (data == null)
                    return;

                InputMaxNumberArea = ReferenceFileFunc.RefTarns_Range(data, InputMaxNumberArea);

                ReferenceFileFunc.LayoutControl(txtexinputMax, data);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Same range and layout handling for the input min box.
        /// </summary>
        public void SET_GRAPHICNUMBERINPUT_SCALE_INPUTMIN(ReferenceStruct data)
        {
            //체인지 로그는 별도로 확인하지 않겠습니다.
            try
            {
                if (data == null)
                    return;

                InputMinNumberArea = ReferenceFileFunc.RefTarns_Range(data, InputMinNumberArea);

                ReferenceFileFunc.LayoutControl(txtexinputMin, data);
            }
            catch
            {
            }
        }


        /// <summary>
        /// Applies reference-file layout to the encryption toggle, with the same null and exception
        /// handling as the other setters.
        /// </summary>
        public void SET_GRAPHICNUMBERINPUT_USEENCRYPTION(ReferenceStruct data)
        {
            //체인지 로그는 별도로 확인하지 않겠습니다.
            try
            {
                if (data == null)
                    return;

                ReferenceFileFunc.LayoutControl(txtexUseEncryption, data);
            }
            catch
            {
            }
        }
        #endregion
    }
}
