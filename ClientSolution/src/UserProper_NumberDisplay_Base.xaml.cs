/*
 * Edits the properties of one numeric display graphic. Load stores the project data, drawing
 * panel, shape and the GraphicNumberDisplay being edited, and then CreateUIControls fills each
 * input box from that object and attaches handlers that write edits back into it. Edits follow one
 * pattern: copy the object, apply the change, copy it again and pass both copies to
 * UndoListManage, which refreshes the shape and records an undo step on the drawing panel. While
 * the control is not yet loaded, the handlers leave the data untouched. The public SET_ methods
 * apply reference settings such as enabled state, visibility by user authority, list contents and
 * numeric ranges to groups or single boxes. CreateUIControls reads the list and range fields they
 * replace, so those changes reach the boxes when the SET_ methods run before Load.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using sydetro;

namespace ClientSolution
{
    public partial class UserProper_NumberDisplay_Base : UserControl
    {
        /// <summary>
        /// The cast runs when the instance is constructed, so constructing this control throws if
        /// the shared client main object is not a MainWindow.
        /// </summary>
        MainWindow main = (MainWindow)LibrarySolution.PROJECTDEFINE.ClientMain;
        /// <summary>
        /// Display type choices are built once per instance from the NumberDisplayType code table.
        /// SET_DISPLAYTYPE_DISPLAYTYPE may replace this list through a ref parameter before
        /// CreateUIControls hands it to txtexDisplayType.
        /// </summary>
        List<sydetro.Type.NameValue> DisplayTypeListData = LibrarySolution.COMMCODEINFO.GetCommCodeListNameValue(typeof(LibrarySolution.NumberDisplayType));

        /// <summary>
        /// Allowed input ranges are stored as {minimum, maximum} pairs for the NumberArea of the
        /// matching box: integer digits from 0 to 64, and the four scale values from 0 to
        /// 2147483647 (int.MaxValue). The SET_ methods may replace these arrays with ranges from
        /// reference data.
        /// </summary>
        double[] IntegerNumberNumberArea = new double[] { 0, 64 };
        double[] DeviceMinNumberArea = new double[] { 0, 2147483647 };
        double[] DeviceMaxNumberArea = new double[] { 0, 2147483647 };
        double[] OutputMinNumberArea = new double[] { 0, 2147483647 };
        double[] OutputMaxNumberArea = new double[] { 0, 2147483647 };

        /// <summary>
        /// The drawing panel owns the undo list, and item is the shape that is refreshed after each
        /// edit; Load sets both.
        /// </summary>
        private GraphicDrawingPannelLibrary.MainDraw DrawPannel;
        private GraphicDrawingPannelLibrary.ShapeEx item;
        /// <summary>
        /// This is the object being edited: handlers change it in place and copy it for undo.
        /// </summary>
        private LibrarySolution.GraphicNumberDisplay Data;

        /// <summary>
        /// The project data is used to look up which address sizes a device address supports.
        /// </summary>
        private LibrarySolution.ProjectData PData;

        /// <summary>
        /// The constructor only builds the XAML controls and binds no data; the handlers depend on
        /// the fields that Load sets.
        /// </summary>
        public UserProper_NumberDisplay_Base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The fields are stored before CreateUIControls runs, because every handler it attaches
        /// reads them and the initial box texts are taken from Data.
        /// </summary>
        public void Load(LibrarySolution.ProjectData m_PData, GraphicDrawingPannelLibrary.MainDraw m_DrawPannel, GraphicDrawingPannelLibrary.ShapeEx m_item, LibrarySolution.GraphicNumberDisplay m_Data)
        {
            this.PData = m_PData;
            this.DrawPannel = m_DrawPannel;
            this.item = m_item;
            this.Data = m_Data;
            this.CreateUIControls();
        }

        /// <summary>
        /// Each box is set up in the same order: attach the handler first, then set the initial
        /// text from Data. If a handler fires on that initial text, it finds the value equal to
        /// Data and records nothing.
        /// </summary>
        private void CreateUIControls()
        {
            // The name is committed when the box loses focus rather than on each keystroke, so one
            // undo step covers a whole typed name.
            this.txtexName.EventLostFoucs = (sydetro.Wpf.Tool.UI.TextBoxEx ex) =>
            {
                if (this.Data.GraphicLayer.ObjectName != ex.Text)
                {
                    // While the control is not loaded the edit is ignored, so Data and the undo
                    // list stay untouched during setup.
                    if (this.IsLoaded == false)
                        return;
                    // Undo pattern used by the handlers below: CopyHwCommStruct copies Data before
                    // the change, the field is changed on Data itself, a second copy is taken
                    // afterwards, and UndoListManage records the pair.
                    LibrarySolution.GraphicNumberDisplay Before = new LibrarySolution.GraphicNumberDisplay();
                    Before = sydetro.iasm.Convert.CopyHwCommStruct(this.Data);
                    this.Data.GraphicLayer.ObjectName = ex.Text;
                    LibrarySolution.GraphicNumberDisplay After = new LibrarySolution.GraphicNumberDisplay();
                    After = sydetro.iasm.Convert.CopyHwCommStruct(this.Data);
                    this.UndoListManage(Before, After);
                }
            };
            this.txtexName.Text = this.Data.GraphicLayer.ObjectName;

            // The description uses the same focus-loss commit and undo pattern as the name box.
            this.txtexDesc.EventLostFoucs = (sydetro.Wpf.Tool.UI.TextBoxEx ex) =>
            {
                if (ex.Text != this.Data.GraphicLayer.Description)
                {
                    if (this.IsLoaded == false)
                        return;
                    LibrarySolution.GraphicNumberDisplay Before = new LibrarySolution.GraphicNumberDisplay();
                    Before = sydetro.iasm.Convert.CopyHwCommStruct(this.Data);
                    this.Data.GraphicLayer.Description = ex.Text;
                    LibrarySolution.GraphicNumberDisplay After = new LibrarySolution.GraphicNumberDisplay();
                    After = sydetro.iasm.Convert.CopyHwCommStruct(this.Data);
                    this.UndoListManage(Before, After);
                }
            };
            this.txtexDesc.Text = this.Data.GraphicLayer.Description;

            // UserAddress edits the address. Its callback receives the address before and after a
            // change, and this handler uses both values.
            UserAddress address = new UserAddress();
            this.txtexAddress.CreateCustomControl(address);
            address.EventPropertytwoChanged = (before, after) =>
            {
                // The address size choices are rebuilt for the new address before the loaded
                // check, so the list follows the address even during setup.
                this.txtexAddressType.ListData = LibrarySolution.AddressFunc.DevCountGetSupportDatas(this.PData, after);
                if (this.txtexAddressType.ListData != null)
                {
                    if (this.IsLoaded == false)
                        return;
                    // The stored size is kept if the new list still offers it; otherwise the
                    // list's first entry is used. Example: list values 16 and 32 with AddressSize
                    // 8 find no match, so AddressSize becomes 16 and the box shows 16.
                    Boolean Check = false;
                    foreach (sydetro.Type.NameValue item in this.txtexAddressType.ListData)
                    {
                        if ((byte)sydetro.ExtensionString.ToInteger(item.Value) == this.Data.AddressSize)
                        {
                            Check = true;
                        }
                    }
                    if (Check == true)
                        this.txtexAddressType.Text = this.Data.AddressSize.ToString();
                    else
                    {
                        this.Data.AddressSize = (byte)sydetro.ExtensionString.ToInteger(this.txtexAddressType.ListData[0].Value);
                        this.txtexAddressType.Text = this.Data.AddressSize.ToString();
                    }
                }

                // DeviceAddressCompare decides whether the address really changed, and an undo
                // step is recorded only when it did. Before is copied from the current Data and
                // then given the previous address from the callback, so it describes the state
                // before the edit.
                if (LibrarySolution.AddressFunc.DeviceAddressCompare(before, after, true) == false)
                {
                    if (this.IsLoaded == false)
                        return;
                    LibrarySolution.GraphicNumberDisplay Before = new LibrarySolution.GraphicNumberDisplay();
                    Before = sydetro.iasm.Convert.CopyHwCommStruct(this.Data);
                    Before.Address = before;
                    LibrarySolution.GraphicNumberDisplay After = new LibrarySolution.GraphicNumberDisplay();
                    After = sydetro.iasm.Convert.CopyHwCommStruct(this.Data);
                    this.UndoListManage(Before, After);
                }
            };
            // The address picker is limited to bit and word read and write areas; the change
            // handler above is attached before this call.
            address.Load(this.PData, this.Data.Address, new List<LibrarySolution.DeviceCodeArea>() { LibrarySolution.DeviceCodeArea.BitRead, LibrarySolution.DeviceCodeArea.BitWrite, LibrarySolution.DeviceCodeArea.WordRead, LibrarySolution.DeviceCodeArea.WordWrite }, false);

            // The initial size choices come from the stored address, which is the same lookup the
            // address callback performs on later changes.
            List<sydetro.Type.NameValue> ListType = LibrarySolution.AddressFunc.DevCountGetSupportDatas(this.PData, this.Data.Address);
            this.txtexAddressType.ListData = ListType;
            this.txtexAddressType.EventTextChanged = (e) =>
            {
                // The selected size text is parsed to a number and cast to byte so it can be
                // compared with AddressSize.
                byte Value = (byte)sydetro.ExtensionString.ToInteger(e.Text);
                if (Value != this.Data.AddressSize)
                {
                    if (this.IsLoaded == false)
                        return;
                    LibrarySolution.GraphicNumberDisplay Before = new LibrarySolution.GraphicNumberDisplay();
                    Before = sydetro.iasm.Convert.CopyHwCommStruct(this.Data);
                    this.Data.AddressSize = Value;
                    // The bit width is taken from the selected item's Name with the text Bit
                    // removed by ReplaceEx; for example, Bit32 gives 32. The display type list is
                    // then reloaded and the stored display type is selected again.
                    int Type = sydetro.ExtensionString.ToInteger(((sydetro.Type.NameValue)e.Control_ComboBox.SelectedItem).Name.ReplaceEx("Bit", "", false));
                    if (Type >= 32)
                    {
                        this.txtexDisplayType.ListData = LibrarySolution.COMMCODEINFO.GetCommCodeListNameValue(typeof(LibrarySolution.NumberDisplayType));
                        this.txtexDisplayType.Text = sydetro.ExtensionObject.ToInteger(this.Data.NumberDisplay.DisplayType).ToString();
                    }
                    else
                    {
                        List<sydetro.Type.NameValue> DisplayTypeData = LibrarySolution.COMMCODEINFO.GetCommCodeListNameValue(typeof(LibrarySolution.NumberDisplayType));
                        this.txtexDisplayType.ListData = DisplayTypeData;
                        this.txtexDisplayType.Text = sydetro.ExtensionObject.ToInteger(this.Data.NumberDisplay.DisplayType).ToString();
                    }
                    LibrarySolution.GraphicNumberDisplay After = new LibrarySolution.GraphicNumberDisplay();
                    After = sydetro.iasm.Convert.CopyHwCommStruct(this.Data);
                    this.UndoListManage(Before, After);
                }
            };
            // This is set after the handler is attached; because the handler compares against
            // AddressSize, the matching initial value records nothing.
            this.txtexAddressType.Text = this.Data.AddressSize.ToString();

            this.txtexDisplayType.EventTextChanged = (e) =>
            {
                LibrarySolution.NumberDisplayType Value = (LibrarySolution.NumberDisplayType)sydetro.ExtensionString.ToInteger(e.Text);
                if (Value != this.Data.NumberDisplay.DisplayType)
                {
                    if (this.IsLoaded == false)
                        return;
                    LibrarySolution.GraphicNumberDisplay Before = new LibrarySolution.GraphicNumberDisplay();
                    Before = sydetro.iasm.Convert.CopyHwCommStruct(this.Data);
                    LibrarySolution.GraphicNumberDisplay After = new LibrarySolution.GraphicNumberDisplay();
                    After = sydetro.iasm.Convert.CopyHwCommStruct(this.Data);
                    this.UndoListManage(Before, After);
                }
            };

            // The byte order swap flag is parsed from the box text with ToBool and stored in
            // isEndianChange.
            this.txtexToEndian.EventTextChanged = (e) =>
            {
                bool Value = e.Text.ToBool();
                if (Value != this.Data.isEndianChange)
                {
                    if (this.IsLoaded == false)
                        return;
                    LibrarySolution.GraphicNumberDisplay Before = new LibrarySolution.GraphicNumberDisplay();
                    Before = sydetro.iasm.Convert.CopyHwCommStruct(this.Data);
                    this.Data.isEndianChange = Value;
                    LibrarySolution.GraphicNumberDisplay After = new LibrarySolution.GraphicNumberDisplay();
                    After = sydetro.iasm.Convert.CopyHwCommStruct(this.Data);
                    this.UndoListManage(Before, After);
                }
            };
            this.txtexToEndian.Text = this.Data.isEndianChange.ToString();

            // The choices come from DisplayTypeListData, which SET_DISPLAYTYPE_DISPLAYTYPE may
            // have replaced beforehand.
            this.txtexDisplayType.ListData = this.DisplayTypeListData;
            this.txtexDisplayType.EventTextChanged = (e) =>
            {
                LibrarySolution.NumberDisplayType Value = (LibrarySolution.NumberDisplayType)sydetro.ExtensionString.ToInteger(e.Text);
                if (Value != this.Data.NumberDisplay.DisplayType)
                {
                    if (this.IsLoaded == false)
                        return;
                    LibrarySolution.GraphicNumberDisplay Before = new LibrarySolution.GraphicNumberDisplay();
                    Before = sydetro.iasm.Convert.CopyHwCommStruct(this.Data);
                    // Changing the display type resets the decimal point count to 0 in Data before
                    // the box is set to 0. If that text change raises the decimal box's handler,
                    // the handler sees no difference and adds no second undo step.
                    this.Data.NumberDisplay.DisplayType = Value;
                    this.Data.NumberDisplay.DecimalPointNumber = 0;
                    this.txtexDecimalPointNumber.Text = "0";
                    LibrarySolution.GraphicNumberDisplay After = new LibrarySolution.GraphicNumberDisplay();
                    After = sydetro.iasm.Convert.CopyHwCommStruct(this.Data);
                    this.UndoListManage(Before, After);
                }
                // This runs outside the change check, so the decimal point box's enabled state is
                // applied even when the text matches the stored type. Decimal, Hexadecimal and
                // Octal allow a decimal point count; Binary, Float and Float_exp do not. Any other
                // value leaves the enabled state as it was.
                switch (this.Data.NumberDisplay.DisplayType)
                {
                    case LibrarySolution.NumberDisplayType.Decimal:
                        this.txtexDecimalPointNumber.IsEnabled = true;
                        break;
                    case LibrarySolution.NumberDisplayType.Hexadecimal:
                        this.txtexDecimalPointNumber.IsEnabled = true;
                        break;
                    case LibrarySolution.NumberDisplayType.Octal:
                        this.txtexDecimalPointNumber.IsEnabled = true;
                        break;
                    case LibrarySolution.NumberDisplayType.Binary:
                        this.txtexDecimalPointNumber.IsEnabled = false;
                        break;
                    case LibrarySolution.NumberDisplayType.Float:
                        this.txtexDecimalPointNumber.IsEnabled = false;
                        break;
                    case LibrarySolution.NumberDisplayType.Float_exp:
                        this.txtexDecimalPointNumber.IsEnabled = false;
                        break;
                }
            };
            // The initial text is the enum's integer value, which matches how the handler parses
            // e.Text back into NumberDisplayType.
            this.txtexDisplayType.Text = sydetro.ExtensionObject.ToInteger(this.Data.NumberDisplay.DisplayType).ToString();

            // The integer digit count accepts 0 to 64 unless SET_DISPLAYTYPE_INTEGERNUMBER
            // replaced the range before Load.
            this.txtexIntegerNumber.NumberArea = this.IntegerNumberNumberArea;
            this.txtexIntegerNumber.EventTextChanged = (e) =>
            {
                uint Value = e.Text.ToUInteger();
                if (Value != this.Data.NumberDisplay.IntegerNumber)
                {
                    if (this.IsLoaded == false)
                        return;
                    LibrarySolution.GraphicNumberDisplay Before = new LibrarySolution.GraphicNumberDisplay();
                    Before = sydetro.iasm.Convert.CopyHwCommStruct(this.Data);
                    this.Data.NumberDisplay.IntegerNumber = Value;
                    LibrarySolution.GraphicNumberDisplay After = new LibrarySolution.GraphicNumberDisplay();
                    After = sydetro.iasm.Convert.CopyHwCommStruct(this.Data);
                    this.UndoListManage(Before, After);
                }
                // For Hexadecimal, Octal and Decimal, the decimal point count is limited by the
                // integer digit count minus one. For example, 5 integer digits allow 0 to 4
                // decimal digits. This also runs when the count did not change.
                if (this.Data.NumberDisplay.DisplayType == LibrarySolution.NumberDisplayType.Hexadecimal || this.Data.NumberDisplay.DisplayType == LibrarySolution.NumberDisplayType.Octal || this.Data.NumberDisplay.DisplayType == LibrarySolution.NumberDisplayType.Decimal)
                {
                    if (this.Data.NumberDisplay.IntegerNumber != 0)
                        this.txtexDecimalPointNumber.NumberArea = new double[] { 0, this.Data.NumberDisplay.IntegerNumber - 1 };
                    else
                        this.txtexDecimalPointNumber.NumberArea = new double[] { 0, this.Data.NumberDisplay.IntegerNumber - 1 };
                }
            };
            this.txtexIntegerNumber.Text = this.Data.NumberDisplay.IntegerNumber.ToString();

            this.txtexDecimalPointNumber.EventTextChanged = (e) =>
            {
                uint Value = e.Text.ToUInteger();
                if (Value != this.Data.NumberDisplay.DecimalPointNumber)
                {
                    if (this.IsLoaded == false)
                        return;
                    LibrarySolution.GraphicNumberDisplay Before = new LibrarySolution.GraphicNumberDisplay();
                    Before = sydetro.iasm.Convert.CopyHwCommStruct(this.Data);
                    this.Data.NumberDisplay.DecimalPointNumber = Value;
                    LibrarySolution.GraphicNumberDisplay After = new LibrarySolution.GraphicNumberDisplay();
                    After = sydetro.iasm.Convert.CopyHwCommStruct(this.Data);
                    this.UndoListManage(Before, After);
                }
            };
            this.txtexDecimalPointNumber.Text = this.Data.NumberDisplay.DecimalPointNumber.ToString();

            // The leading-zero flag is parsed with ToBool like the other flag boxes and stored in
            // NumberDisplay.ToZeroString.
            this.txtexToZeroString.EventTextChanged = (e) =>
            {
                bool Value = e.Text.ToBool();
                if (Value != this.Data.NumberDisplay.ToZeroString)
                {
                    if (this.IsLoaded == false)
                        return;
                    LibrarySolution.GraphicNumberDisplay Before = new LibrarySolution.GraphicNumberDisplay();
                    Before = sydetro.iasm.Convert.CopyHwCommStruct(this.Data);
                    this.Data.NumberDisplay.ToZeroString = Value;
                    LibrarySolution.GraphicNumberDisplay After = new LibrarySolution.GraphicNumberDisplay();
                    After = sydetro.iasm.Convert.CopyHwCommStruct(this.Data);
                    this.UndoListManage(Before, After);
                }
            };
            this.txtexToZeroString.Text = this.Data.NumberDisplay.ToZeroString.ToString();

            this.txtexDiscardCount.EventTextChanged = (e) =>
            {
                uint Value = e.Text.ToUInteger();
                if (Value != this.Data.DiscardCount)
                {
                    if (this.IsLoaded == false)
                        return;
                    LibrarySolution.GraphicNumberDisplay Before = new LibrarySolution.GraphicNumberDisplay();
                    Before = sydetro.iasm.Convert.CopyHwCommStruct(this.Data);
                    // DiscardCount is a byte, so the value is narrowed by the cast. In an
                    // unchecked context only the low 8 bits remain; for example, 300 becomes 44.
                    this.Data.DiscardCount = (byte)Value;
                    LibrarySolution.GraphicNumberDisplay After = new LibrarySolution.GraphicNumberDisplay();
                    After = sydetro.iasm.Convert.CopyHwCommStruct(this.Data);
                    this.UndoListManage(Before, After);
                }
            };
            this.txtexDiscardCount.Text = this.Data.DiscardCount.ToString();

            // Turning scaling on or off is recorded like other edits.
            this.txtexUseMinMaxScale.EventTextChanged = (e) =>
            {
                var Value = e.Text.ToBool();
                if (this.Data.UseMinMaxScale != Value)
                {
                    if (this.IsLoaded == false)
                        return;
                    LibrarySolution.GraphicNumberDisplay Before = new LibrarySolution.GraphicNumberDisplay();
                    Before = sydetro.iasm.Convert.CopyHwCommStruct(this.Data);
                    this.Data.UseMinMaxScale = Value;
                    LibrarySolution.GraphicNumberDisplay After = new LibrarySolution.GraphicNumberDisplay();
                    After = sydetro.iasm.Convert.CopyHwCommStruct(this.Data);
                    this.UndoListManage(Before, After);
                }
                // The four range boxes are then enabled to match the flag, also when the flag did
                // not change.
                if (this.Data.UseMinMaxScale == true)
                {
                    this.txtexdeviceMin.IsEnabled = true;
                    this.txtexdeviceMax.IsEnabled = true;
                    this.txtexoutputmin.IsEnabled = true;
                    this.txtexoutputmax.IsEnabled = true;
                }
                else
                {
                    this.txtexdeviceMin.IsEnabled = false;
                    this.txtexdeviceMax.IsEnabled = false;
                    this.txtexoutputmin.IsEnabled = false;
                    this.txtexoutputmax.IsEnabled = false;
                }
            };
            this.txtexUseMinMaxScale.Text = this.Data.UseMinMaxScale.ToString();

            this.txtexdeviceMin.NumberArea = this.DeviceMinNumberArea;
            this.txtexdeviceMin.EventLostFoucs = (e) =>
            {
                // The stored minimum is held as bytes of StaticValueType. It is formatted as text
                // for the comparison, and when the typed text differs it is converted back to
                // bytes of that same type, so the value type itself is never changed here.
                var Text = LibrarySolution.DisplayFunc.BytesToStringNumberData(this.Data.DeviceArea.StartValue.StaticValueType, this.Data.DeviceArea.StartValue.StaticValue);
                if (e.Text != Text)
                {
                    if (this.IsLoaded == false)
                        return;
                    LibrarySolution.GraphicNumberDisplay Before = new LibrarySolution.GraphicNumberDisplay();
                    Before = sydetro.iasm.Convert.CopyHwCommStruct(this.Data);
                    this.Data.DeviceArea.StartValue.StaticValue = LibrarySolution.DisplayFunc.StringNumberDataToBytes(this.Data.DeviceArea.StartValue.StaticValueType, e.Text);
                    LibrarySolution.GraphicNumberDisplay After = new LibrarySolution.GraphicNumberDisplay();
                    After = sydetro.iasm.Convert.CopyHwCommStruct(this.Data);
                    this.UndoListManage(Before, After);
                }
            };
            // The initial text uses the overload that takes the whole StartValue, not the type and
            // bytes separately.
            this.txtexdeviceMin.Text = LibrarySolution.DisplayFunc.BytesToStringNumberData(this.Data.DeviceArea.StartValue);

            this.txtexdeviceMax.NumberArea = this.DeviceMaxNumberArea;
            this.txtexdeviceMax.EventLostFoucs = (e) =>
            {
                // The device maximum follows the same text-to-bytes flow as the device minimum, on
                // DeviceArea.EndValue.
                var Text = LibrarySolution.DisplayFunc.BytesToStringNumberData(this.Data.DeviceArea.EndValue.StaticValueType, this.Data.DeviceArea.EndValue.StaticValue);
                if (e.Text != Text)
                {
                    if (this.IsLoaded == false)
                        return;
                    LibrarySolution.GraphicNumberDisplay Before = new LibrarySolution.GraphicNumberDisplay();
                    Before = sydetro.iasm.Convert.CopyHwCommStruct(this.Data);
                    this.Data.DeviceArea.EndValue.StaticValue = LibrarySolution.DisplayFunc.StringNumberDataToBytes(this.Data.DeviceArea.EndValue.StaticValueType, e.Text);
                    LibrarySolution.GraphicNumberDisplay After = new LibrarySolution.GraphicNumberDisplay();
                    After = sydetro.iasm.Convert.CopyHwCommStruct(this.Data);
                    this.UndoListManage(Before, After);
                }
            };
            this.txtexdeviceMax.Text = LibrarySolution.DisplayFunc.BytesToStringNumberData(this.Data.DeviceArea.EndValue);

            this.txtexoutputmin.NumberArea = this.OutputMinNumberArea;
            this.txtexoutputmin.EventLostFoucs = (e) =>
            {
                // The output range values follow the device range flow, on OutputArea.StartValue
                // here and on OutputArea.EndValue in the next box.
                var Text = LibrarySolution.DisplayFunc.BytesToStringNumberData(this.Data.OutputArea.StartValue.StaticValueType, this.Data.OutputArea.StartValue.StaticValue);
                if (e.Text != Text)
                {
                    if (this.IsLoaded == false)
                        return;
                    LibrarySolution.GraphicNumberDisplay Before = new LibrarySolution.GraphicNumberDisplay();
                    Before = sydetro.iasm.Convert.CopyHwCommStruct(this.Data);
                    this.Data.OutputArea.StartValue.StaticValue = LibrarySolution.DisplayFunc.StringNumberDataToBytes(this.Data.OutputArea.StartValue.StaticValueType, e.Text);
                    LibrarySolution.GraphicNumberDisplay After = new LibrarySolution.GraphicNumberDisplay();
                    After = sydetro.iasm.Convert.CopyHwCommStruct(this.Data);
                    this.UndoListManage(Before, After);
                }
            };
            this.txtexoutputmin.Text = LibrarySolution.DisplayFunc.BytesToStringNumberData(this.Data.OutputArea.StartValue);

            this.txtexoutputmax.NumberArea = this.OutputMaxNumberArea;
            this.txtexoutputmax.EventLostFoucs = (e) =>
            {
                var Text = LibrarySolution.DisplayFunc.BytesToStringNumberData(this.Data.OutputArea.EndValue.StaticValueType, this.Data.OutputArea.EndValue.StaticValue);
                if (e.Text != Text)
                {
                    if (this.IsLoaded == false)
                        return;
                    LibrarySolution.GraphicNumberDisplay Before = new LibrarySolution.GraphicNumberDisplay();
                    Before = sydetro.iasm.Convert.CopyHwCommStruct(this.Data);
                    this.Data.OutputArea.EndValue.StaticValue = LibrarySolution.DisplayFunc.StringNumberDataToBytes(this.Data.OutputArea.EndValue.StaticValueType, e.Text);
                    LibrarySolution.GraphicNumberDisplay After = new LibrarySolution.GraphicNumberDisplay();
                    After = sydetro.iasm.Convert.CopyHwCommStruct(this.Data);
                    this.UndoListManage(Before, After);
                }
            };
            this.txtexoutputmax.Text = LibrarySolution.DisplayFunc.BytesToStringNumberData(this.Data.OutputArea.EndValue);
        }

        /// <summary>
        /// This is called after Data has changed. RefreshAddress and RefreshItem update the shape
        /// first, and then the drawing panel records Before and After as one undo step. Both
        /// parameters default to null.
        /// </summary>
        private void UndoListManage(LibrarySolution.GraphicsCommStruct Before = null, LibrarySolution.GraphicsCommStruct After = null)
        {
            this.item.RefreshAddress();
            this.item.RefreshItem();
            this.DrawPannel.UndoListUpdate(Before, After);
        }

        /// <summary>
        /// 설정로직(GRAPHICNUMBERDISPLAY_DISPLAYTYPE_GROUPBOX)
        /// </summary>
        public void SET_DISPLAYTYPE_GROUPBOX(LibrarySolution.ReferenceStruct data)
        {
            // This applies a reference setting to the four display type boxes as a group, and
            // enabled follows IsEnable. A box is visible only when IsVisble is set and the current
            // user authority is in UserAuth; otherwise it is Hidden, which keeps its layout space.
            // Any exception ends the method silently and leaves earlier assignments in place.
            try
            {
                if (data == null)
                    return;

                if (data.IsEnable == true)
                {
                    this.txtexDisplayType.IsEnabled = true;
                    this.txtexIntegerNumber.IsEnabled = true;
                    this.txtexDecimalPointNumber.IsEnabled = true;
                    this.txtexToZeroString.IsEnabled = true;
                }
                else
                {
                    this.txtexDisplayType.IsEnabled = false;
                    this.txtexIntegerNumber.IsEnabled = false;
                    this.txtexDecimalPointNumber.IsEnabled = false;
                    this.txtexToZeroString.IsEnabled = false;
                }

                if (data.IsVisble == true)
                {
                    this.txtexDisplayType.Visibility = System.Windows.Visibility.Visible;
                    this.txtexIntegerNumber.Visibility = System.Windows.Visibility.Visible;
                    this.txtexDecimalPointNumber.Visibility = System.Windows.Visibility.Visible;
                    this.txtexToZeroString.Visibility = System.Windows.Visibility.Visible;
                }
                else
                {
                    this.txtexDisplayType.Visibility = System.Windows.Visibility.Hidden;
                    this.txtexIntegerNumber.Visibility = System.Windows.Visibility.Hidden;
                    this.txtexDecimalPointNumber.Visibility = System.Windows.Visibility.Hidden;
                    this.txtexToZeroString.Visibility = System.Windows.Visibility.Hidden;
                }

                // This second pass narrows visibility by user authority. It overrides the Visible
                // set just above when the current authority is not listed.
                if (data.IsVisble == true)
                {
                    if (data.UserAuth.Contains(LibrarySolution.PROJECTDEFINE.ObjectCONFIG.CurrentUserAuth) == true)
                    {
                        this.txtexDisplayType.Visibility = System.Windows.Visibility.Visible;
                        this.txtexIntegerNumber.Visibility = System.Windows.Visibility.Visible;
                        this.txtexDecimalPointNumber.Visibility = System.Windows.Visibility.Visible;
                        this.txtexToZeroString.Visibility = System.Windows.Visibility.Visible;
                    }
                    else
                    {
                        this.txtexDisplayType.Visibility = System.Windows.Visibility.Hidden;
                        this.txtexIntegerNumber.Visibility = System.Windows.Visibility.Hidden;
                        this.txtexDecimalPointNumber.Visibility = System.Windows.Visibility.Hidden;
                        this.txtexToZeroString.Visibility = System.Windows.Visibility.Hidden;
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// 설정로직(DISPLAYTYPE)
        /// </summary>
        public void SET_DISPLAYTYPE_DISPLAYTYPE(LibrarySolution.ReferenceStruct data)
        {
            // RefTrans_Enum takes DisplayTypeListData by ref and may replace it. CreateUIControls
            // reads that field once, so a changed list reaches txtexDisplayType only when this
            // runs before Load. LayoutControl then applies the reference layout to the box.
            try
            {
                if (data == null)
                    return;

                LibrarySolution.ReferenceFileFunc.RefTrans_Enum(data, ref DisplayTypeListData);
                LibrarySolution.ReferenceFileFunc.LayoutControl(this.txtexDisplayType, data);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 설정로직(INTEGERNUMBER)
        /// </summary>
        public void SET_DISPLAYTYPE_INTEGERNUMBER(LibrarySolution.ReferenceStruct data)
        {
            // The returned range replaces IntegerNumberNumberArea, which CreateUIControls assigns
            // to txtexIntegerNumber.NumberArea, so a new array takes effect there when this runs
            // before Load.
            try
            {
                if (data == null)
                    return;

                IntegerNumberNumberArea = LibrarySolution.ReferenceFileFunc.RefTarns_Range(data, IntegerNumberNumberArea);
                LibrarySolution.ReferenceFileFunc.LayoutControl(this.txtexIntegerNumber, data);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 설정로직(DECIMALPOINTNUMBER)
        /// </summary>
        public void SET_DISPLAYTYPE_DECIMALPOINTNUMBER(LibrarySolution.ReferenceStruct data)
        {
            // Only layout is applied here; the decimal point range is set by the integer digit
            // handler from the integer count.
            try
            {
                if (data == null)
                    return;

                LibrarySolution.ReferenceFileFunc.LayoutControl(this.txtexDecimalPointNumber, data);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 설정로직(TOZEROSTRING)
        /// </summary>
        public void SET_DISPLAYTYPE_TOZEROSTRING(LibrarySolution.ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;

                LibrarySolution.ReferenceFileFunc.LayoutControl(this.txtexToZeroString, data);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 설정로직(GRAPHICNUMBERDISPLAY_DISPLAYTYPE_GROUPBOX)
        /// </summary>
        public void SET_GRAPHICNUMBERDISPLAY_DISPLAYTYPE_GROUPBOX(LibrarySolution.ReferenceStruct data)
        {
            // This forwards to SET_DISPLAYTYPE_GROUPBOX. The null check repeats the one in the
            // callee, and the callee already catches its own exceptions.
            try
            {
                if (data == null)
                    return;
                this.SET_DISPLAYTYPE_GROUPBOX(data);
            }
            catch 
            { 
            }
        }

        /// <summary>
        /// 설정로직(GRAPHICNUMBERDISPLAY_DISPLAYTYPE_DISPLAYTYPE)
        /// </summary>
        public void SET_GRAPHICNUMBERDISPLAY_DISPLAYTYPE_DISPLAYTYPE(LibrarySolution.ReferenceStruct data)
        {
            // This forwards to SET_DISPLAYTYPE_DISPLAYTYPE, so the same timing rule about running
            // before Load applies.
            try
            {
                if (data == null)
                    return;
                this.SET_DISPLAYTYPE_DISPLAYTYPE(data);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 설정로직(GRAPHICNUMBERDISPLAY_DISPLAYTYPE_INTEGERNUMBER)
        /// </summary>
        public void SET_GRAPHICNUMBERDISPLAY_DISPLAYTYPE_INTEGERNUMBER(LibrarySolution.ReferenceStruct data)
        {
            // This forwards to SET_DISPLAYTYPE_INTEGERNUMBER, so the integer range replacement
            // takes effect when called before Load.
            try
            {
                if (data == null)
                    return;
                this.SET_DISPLAYTYPE_INTEGERNUMBER(data);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 설정로직(GRAPHICNUMBERDISPLAY_DISPLAYTYPE_DECIMALPOINTNUMBER)
        /// </summary>
        public void SET_GRAPHICNUMBERDISPLAY_DISPLAYTYPE_DECIMALPOINTNUMBER(LibrarySolution.ReferenceStruct data)
        {
            // This forwards to SET_DISPLAYTYPE_DECIMALPOINTNUMBER, which applies layout only.
            try
            {
                if (data == null)
                    return;
                this.SET_DISPLAYTYPE_DECIMALPOINTNUMBER(data);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 설정로직(GRAPHICNUMBERDISPLAY_DISPLAYTYPE_TOZEROSTRING)
        /// </summary>
        public void SET_GRAPHICNUMBERDISPLAY_DISPLAYTYPE_TOZEROSTRING(LibrarySolution.ReferenceStruct data)
        {
            // This forwards to SET_DISPLAYTYPE_TOZEROSTRING, which applies layout only.
            try
            {
                if (data == null)
                    return;
                this.SET_DISPLAYTYPE_TOZEROSTRING(data);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 설정로직(GRAPHICNUMBERDISPLAY_SCALE_GROUPBOX)
        /// </summary>
        public void SET_GRAPHICNUMBERDISPLAY_SCALE_GROUPBOX(LibrarySolution.ReferenceStruct data)
        {
            // This uses the same group logic as SET_DISPLAYTYPE_GROUPBOX for the five scale boxes,
            // including the UseMinMaxScale flag box itself. Exceptions are discarded the same way.
            try
            {
                if (data == null)
                    return;

                if (data.IsEnable == true)
                {
                    this.txtexUseMinMaxScale.IsEnabled = true;
                    this.txtexdeviceMin.IsEnabled = true;
                    this.txtexdeviceMax.IsEnabled = true;
                    this.txtexoutputmin.IsEnabled = true;
                    this.txtexoutputmax.IsEnabled = true;
                }
                else
                {
                    this.txtexUseMinMaxScale.IsEnabled = false;
                    this.txtexdeviceMin.IsEnabled = false;
                    this.txtexdeviceMax.IsEnabled = false;
                    this.txtexoutputmin.IsEnabled = false;
                    this.txtexoutputmax.IsEnabled = false;
                }

                if (data.IsVisble == true)
                {
                    this.txtexUseMinMaxScale.Visibility = System.Windows.Visibility.Visible;
                    this.txtexdeviceMin.Visibility = System.Windows.Visibility.Visible;
                    this.txtexdeviceMax.Visibility = System.Windows.Visibility.Visible;
                    this.txtexoutputmin.Visibility = System.Windows.Visibility.Visible;
                    this.txtexoutputmax.Visibility = System.Windows.Visibility.Visible;
                }
                else
                {
                    this.txtexUseMinMaxScale.Visibility = System.Windows.Visibility.Hidden;
                    this.txtexdeviceMin.Visibility = System.Windows.Visibility.Hidden;
                    this.txtexdeviceMax.Visibility = System.Windows.Visibility.Hidden;
                    this.txtexoutputmin.Visibility = System.Windows.Visibility.Hidden;
                    this.txtexoutputmax.Visibility = System.Windows.Visibility.Hidden;
                }

                // The authority check works as in the display type group: an authority that is not
                // listed hides boxes that IsVisble just made visible.
                if (data.IsVisble == true)
                {
                    if (data.UserAuth.Contains(LibrarySolution.PROJECTDEFINE.ObjectCONFIG.CurrentUserAuth) == true)
                    {
                        this.txtexUseMinMaxScale.Visibility = System.Windows.Visibility.Visible;
                        this.txtexdeviceMin.Visibility = System.Windows.Visibility.Visible;
                        this.txtexdeviceMax.Visibility = System.Windows.Visibility.Visible;
                        this.txtexoutputmin.Visibility = System.Windows.Visibility.Visible;
                        this.txtexoutputmax.Visibility = System.Windows.Visibility.Visible;
                    }
                    else
                    {
                        this.txtexUseMinMaxScale.Visibility = System.Windows.Visibility.Hidden;
                        this.txtexdeviceMin.Visibility = System.Windows.Visibility.Hidden;
                        this.txtexdeviceMax.Visibility = System.Windows.Visibility.Hidden;
                        this.txtexoutputmin.Visibility = System.Windows.Visibility.Hidden;
                        this.txtexoutputmax.Visibility = System.Windows.Visibility.Hidden;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 설정로직(GRAPHICNUMBERDISPLAY_SCALE_UseMinMaxScale)
        /// </summary>
        public void SET_GRAPHICNUMBERDISPLAY_SCALE_UseMinMaxScale(LibrarySolution.ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;
                // Layout only; the flag box has no numeric range to replace.
                LibrarySolution.ReferenceFileFunc.LayoutControl(this.txtexUseMinMaxScale, data);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 설정로직(GRAPHICNUMBERDISPLAY_SCALE_DEVICEMIN)
        /// </summary>
        public void SET_GRAPHICNUMBERDISPLAY_SCALE_DEVICEMIN(LibrarySolution.ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;

                // This replaces the device minimum range. Like the integer range, it reaches
                // txtexdeviceMin only when set before Load, because CreateUIControls assigns the
                // field to NumberArea once.
                DeviceMinNumberArea = LibrarySolution.ReferenceFileFunc.RefTarns_Range(data, DeviceMinNumberArea);
                LibrarySolution.ReferenceFileFunc.LayoutControl(this.txtexdeviceMin, data);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 설정로직(GRAPHICNUMBERDISPLAY_SCALE_DEVICEMAX)
        /// </summary>
        public void SET_GRAPHICNUMBERDISPLAY_SCALE_DEVICEMAX(LibrarySolution.ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;

                // The device maximum range follows the same replace-then-layout order and the same
                // before-Load timing.
                DeviceMaxNumberArea = LibrarySolution.ReferenceFileFunc.RefTarns_Range(data, DeviceMaxNumberArea);
                LibrarySolution.ReferenceFileFunc.LayoutControl(this.txtexdeviceMax, data);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 설정로직(GRAPHICNUMBERDISPLAY_SCALE_INPUTMAX)
        /// </summary>
        public void SET_GRAPHICNUMBERDISPLAY_SCALE_INPUTMAX(LibrarySolution.ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;

                // Despite INPUTMAX in its name, this sets the output maximum range and lays out
                // the output maximum box.
                OutputMaxNumberArea = LibrarySolution.ReferenceFileFunc.RefTarns_Range(data, OutputMaxNumberArea);
                LibrarySolution.ReferenceFileFunc.LayoutControl(this.txtexoutputmax, data);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 설정로직(GRAPHICNUMBERDISPLAY_SCALE_INPUTMIN)
        /// </summary>
        public void SET_GRAPHICNUMBERDISPLAY_SCALE_INPUTMIN(LibrarySolution.ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;

                // Despite INPUTMIN in its name, this sets the output minimum range and box, with
                // the same before-Load timing as the other range setters.
                OutputMinNumberArea = LibrarySolution.ReferenceFileFunc.RefTarns_Range(data, OutputMinNumberArea);
                LibrarySolution.ReferenceFileFunc.LayoutControl(this.txtexoutputmin, data);
            }
            catch
            {
            }
        }
    }
}
