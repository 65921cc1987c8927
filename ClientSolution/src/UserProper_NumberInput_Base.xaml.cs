/*
 * Backs a property panel that edits one GraphicNumberInput: its name, description, device address
 * and size, display format, digit counts, zero-value string flag, min/max scaling ranges and
 * encryption flag. Load stores the project data, draw panel, shape and data object, then calls
 * CreateUIControls, which attaches a change or lost-focus handler to each editor and then fills
 * the editor from Data. Each handler compares the editor's value with Data and, if it differs and
 * the control is loaded, snapshots Data before and after the write and passes both copies to
 * UndoListManage. That method refreshes the shape and hands the pair to the draw panel's undo
 * list. The SET_ methods take a ReferenceStruct and adjust editors' enabled state, visibility,
 * layout, value ranges and list contents; the GRAPHICNUMBERINPUT-prefixed display methods forward
 * to the DISPLAYTYPE ones.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GraphicDrawingPannelLibrary;
using sydetro;
using sydetro.Type;
using LibrarySolution;
using System.Windows;
using System.Windows.Controls;

namespace ClientSolution
{
    /// <summary>
    /// Interaktionslogik für UserProper_NumberInput_Base.xaml
    /// </summary>
    public partial class UserProper_NumberInput_Base
    {
        /// <summary>
        /// Cast runs when the instance is constructed, so a ClientMain that is not a MainWindow
        /// makes construction throw InvalidCastException.
        /// </summary>
        MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;
        /// <summary>
        /// DrawPannel, item, Data and PData stay null until Load assigns them, and every handler
        /// and UndoListManage dereferences them, so Load must run before any edit.
        /// </summary>
        MainDraw DrawPannel;
        ShapeEx item;

        GraphicNumberInput Data;
        ProjectData PData;

        #region " ** Display\n表示  ** "
        /// <summary>
        /// Built once per instance from the NumberDisplayType code list;
        /// SET_DISPLAYTYPE_DISPLAYTYPE can replace it by ref, and CreateUIControls reads the field
        /// when it fills txtexDisplayType.
        /// </summary>
        List<NameValue> DisplayTypeListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(NumberDisplayType));
        /// <summary>
        /// Range as { minimum, maximum } for the integer-digit editor, 0 to 64 by default;
        /// SET_DISPLAYTYPE_INTEGERNUMBER reassigns the field, and CreateUIControls hands the array
        /// it holds at that moment to the editor.
        /// </summary>
        double[] IntegerNumberNumberArea = { 0, 64 };
        #endregion

        #region " ** Scale\nスケール  ** "
        /// <summary>
        /// Each scaling editor gets its own { minimum, maximum } range, 0 to int.MaxValue by
        /// default, reassigned by the matching SET_GRAPHICNUMBERINPUT_SCALE_ method.
        /// </summary>
        double[] DeviceMinNumberArea = { 0, 2147483647 };
        double[] DeviceMaxNumberArea = { 0, 2147483647 };
        double[] InputMinNumberArea = { 0, 2147483647 };
        double[] InputMaxNumberArea = { 0, 2147483647 };
        #endregion

        public UserProper_NumberInput_Base()
        {
            InitializeComponent();

        }

        #region '*** Public Function ***'

        /// <summary>
        /// Layerのデータ読込
        /// </summary>
        /// <param name="m_PData"></param>
        /// <param name="m_DrawPannel"></param>
        /// <param name="m_item"></param>
        /// <param name="m_Data"></param>
        public void Load(ProjectData m_PData, MainDraw m_DrawPannel, ShapeEx m_item, GraphicNumberInput m_Data)
        {
            // Stores the references first because CreateUIControls reads Data and PData straight
            // away to fill the editors.
            PData = m_PData;
            DrawPannel = m_DrawPannel;
            item = m_item;
            Data = m_Data;
            CreateUIControls();
        }

        #endregion


        #region '*** Private Function ***'

        /// <summary>
        /// Create Custom UserProperti Controls
        /// </summary>
        private void CreateUIControls()
        {
            // The name is committed on lost focus, not per keystroke, so one undo step covers a
            // whole edit. The Undo copy is taken before the write and the Redo copy after it; if
            // both were taken after the write, undo would restore the new name.
            txtexName.EventLostFoucs = new Action<sydetro.Wpf.Tool.UI.TextBoxEx>((ex) =>
            {
                if (Data.GraphicLayer.ObjectName != ex.Text)
                {
                    // The load check sits inside the difference branch, so while the control is
                    // not loaded a differing value is neither written to Data nor recorded.
                    if (!IsLoaded) return;              //Screen Conformed
                    GraphicNumberInput Undo = new GraphicNumberInput();
                    Undo = Data.CopyHwCommStruct();

                    Data.GraphicLayer.ObjectName = ex.Text;

                    GraphicNumberInput Redo = new GraphicNumberInput();
                    Redo = Data.CopyHwCommStruct();
                    UndoListManage(Undo, Redo);
                }
            });
            txtexName.Text = Data.GraphicLayer.ObjectName;

            // Same lost-focus pattern as the name editor, applied to the description.
            txtexDesc.EventLostFoucs = new Action<sydetro.Wpf.Tool.UI.TextBoxEx>((ex) =>
            {
                if (ex.Text != Data.GraphicLayer.Description)
                {
                    if (!IsLoaded) return;              //Screen Conformed
                    GraphicNumberInput Undo = new GraphicNumberInput();
                    Undo = Data.CopyHwCommStruct();

                    Data.GraphicLayer.Description = ex.Text;

                    GraphicNumberInput Redo = new GraphicNumberInput();
                    Redo = Data.CopyHwCommStruct();
                    UndoListManage(Undo, Redo);
                }
            });
            txtexDesc.Text = Data.GraphicLayer.Description;

            UserAddress uc_Address = new UserAddress();
            txtexAddress.CreateCustomControl(uc_Address);
            // Runs when the address control reports a change with the old and new AddressData.
            // BeforeSize is saved first because the size check below may overwrite
            // Data.AddressSize before the undo snapshot is taken.
            uc_Address.EventPropertytwoChanged = new Action<AddressData, AddressData>((Before, After) =>
            {
                byte BeforeSize = Data.AddressSize;
                // Reloads the sizes the new address supports; a null result skips the size check
                // but still lets the address change be recorded.
                txtexAddressSize.ListData = AddressFunc.DevCountGetSupportDatas(PData, After);
                if (txtexAddressSize.ListData != null)
                {
                    // While not loaded this returns before the address comparison as well, so
                    // neither the size nor the undo step is handled.
                    if (!IsLoaded) return;              //Screen Conformed
                    bool isIntersection = false;
                    // Looks for the current size among the supported values. Example: size 4 with
                    // supported values 1 and 2 finds no match, so the size falls back to the first
                    // entry, 1. An empty but non-null list would make the fallback index throw.
                    foreach (NameValue nv in txtexAddressSize.ListData)
                    {
                        if ((byte)nv.Value.ToInteger() == Data.AddressSize)
                        {
                            isIntersection = true;
                        }
                    }
                    if (isIntersection) txtexAddressSize.Text = Data.AddressSize.ToString();
                    else
                    {
                        Data.AddressSize = (byte)txtexAddressSize.ListData[0].Value.ToInteger();
                        txtexAddressSize.Text = Data.AddressSize.ToString();
                    }
                }
                // Only an address difference records an undo step; if the addresses compare equal,
                // a size replaced by the block above is kept in Data without an undo entry.
                if (!AddressFunc.DeviceAddressCompare(Before, After, true))
                {
                    if (!IsLoaded) return;              //Screen Conformed
                    GraphicNumberInput Undo = new GraphicNumberInput();
                    Undo = Data.CopyHwCommStruct();

                    // The address control has already written After into Data.Address, and the size
                    // check above may have replaced Data.AddressSize, by the time the snapshot is
                    // taken, so it is patched back to Before and the old size to give the undo step
                    // the old address and size.
                    Undo.Address = Before;
                    Undo.AddressSize = BeforeSize;

                    GraphicNumberInput Redo = new GraphicNumberInput();
                    Redo = Data.CopyHwCommStruct();
                    UndoListManage(Undo, Redo);
                }
            });
            // Limits the address control to bit, word, double and float device areas and starts it
            // on the current address. Its change handler is attached first, before this Load.
            uc_Address.Load(PData, Data.Address, new List<DeviceCodeArea> { DeviceCodeArea.Bit, DeviceCodeArea.Word, DeviceCodeArea.Double, DeviceCodeArea.Float }, false);

            // Fills the size choices for the starting address the same way the address handler
            // does after a change.
            List<NameValue> nvList = AddressFunc.DevCountGetSupportDatas(PData, Data.Address);

            txtexAddressSize.ListData = nvList;
            txtexAddressSize.EventTextChanged = new Action<sydetro.Wpf.Tool.UI.TextBoxEx>((ex) =>
            {
                // The parsed integer is cast to byte unchecked, so values above 255 wrap, for
                // example 256 becomes 0.
                byte b = (byte)ex.Text.ToInteger();
                if (b != Data.AddressSize)
                {
                    if (!IsLoaded) return;              //Screen Conformed
                    GraphicNumberInput Undo = new GraphicNumberInput();
                    Undo = Data.CopyHwCommStruct();

                    Data.AddressSize = b;
                    // Reads the bit width from the selected item's name with "Bit" removed, for
                    // example "32Bit" gives 32; a null selection makes the cast throw.
                    int sizeInt = ((NameValue)ex.Control_ComboBox.SelectedItem).Name.ReplaceEx("Bit", "", false).ToInteger();
                    // Both branches reload the full NumberDisplayType list and re-select the
                    // current display type, so changing the size never changes the display type.
                    if (sizeInt >= 32)
                    {
                        List<NameValue> data = COMMCODEINFO.GetCommCodeListNameValue(typeof(NumberDisplayType));
                        txtexDisplayType.ListData = data;
                        txtexDisplayType.Text = Data.NumberDisplay.DisplayType.ToInteger().ToString();
                    }
                    else
                    {
                        List<NameValue> data = COMMCODEINFO.GetCommCodeListNameValue(typeof(NumberDisplayType));
                        txtexDisplayType.ListData = data;
                        txtexDisplayType.Text = Data.NumberDisplay.DisplayType.ToInteger().ToString();
                    }

                    GraphicNumberInput Redo = new GraphicNumberInput();
                    Redo = Data.CopyHwCommStruct();
                    UndoListManage(Undo, Redo);
                }
            });
            // Set after the handler is attached. The displayed size is taken from Data and is not
            // checked against the supported list here.
            txtexAddressSize.Text = Data.AddressSize.ToString();

            txtexDisplayType.ListData = DisplayTypeListData;
            txtexDisplayType.EventTextChanged = new Action<sydetro.Wpf.Tool.UI.TextBoxEx>((ex) =>
            {
                // The combo box text holds the enum's integer value, which is cast back to
                // NumberDisplayType.
                NumberDisplayType dt = (NumberDisplayType)ex.Text.ToInteger();
                if (dt != Data.NumberDisplay.DisplayType)
                {
                    if (!IsLoaded) return;              //Screen Conformed
                    GraphicNumberInput Undo = new GraphicNumberInput();
                    Undo = Data.CopyHwCommStruct();

                    Data.NumberDisplay.DisplayType = dt;
                    // A new display type resets the decimal digits to 0 inside the same undo step.
                    // Data is written before the text box, so if the box's own change handler
                    // fires it finds no difference and records no second step.
                    Data.NumberDisplay.DecimalPointNumber = 0;
                    txtexDecimalPointNumber.Text = "0";

                    GraphicNumberInput Redo = new GraphicNumberInput();
                    Redo = Data.CopyHwCommStruct();
                    UndoListManage(Undo, Redo);
                }
                // Runs on every call, whether or not the type changed and whether or not the
                // control is loaded. DEC, Hex and BIN enable the decimal-digit editor, DATE, TIME
                // and DATETIME disable it, and any other value leaves it unchanged.
                switch (Data.NumberDisplay.DisplayType)
                {
                    case NumberDisplayType.DEC:
                        txtexDecimalPointNumber.IsEnabled = true;
                        break;
                    case NumberDisplayType.Hex:
                        txtexDecimalPointNumber.IsEnabled = true;
                        break;
                    case NumberDisplayType.BIN:
                        txtexDecimalPointNumber.IsEnabled = true;
                        break;
                    case NumberDisplayType.DATE:
                        txtexDecimalPointNumber.IsEnabled = false;
                        break;
                    case NumberDisplayType.TIME:
                        txtexDecimalPointNumber.IsEnabled = false;
                        break;
                    case NumberDisplayType.DATETIME:
                        txtexDecimalPointNumber.IsEnabled = false;
                        break;
                    default: break;
                }
            });
            txtexDisplayType.Text = Data.NumberDisplay.DisplayType.ToInteger().ToString();

            txtexIntegerNumber.NumberArea = IntegerNumberNumberArea;
            // Each change to the integer digits also recomputes the range of the decimal-digit
            // editor.
            txtexIntegerNumber.EventTextChanged = new Action<sydetro.Wpf.Tool.UI.TextBoxEx>((ex) =>
            {
                uint data = ex.Text.ToUInteger();
                if (data != Data.NumberDisplay.IntegerNumber)
                {
                    if (!IsLoaded) return;              //Screen Conformed
                    GraphicNumberInput Undo = new GraphicNumberInput();
                    Undo = Data.CopyHwCommStruct();

                    Data.NumberDisplay.IntegerNumber = data;

                    GraphicNumberInput Redo = new GraphicNumberInput();
                    Redo = Data.CopyHwCommStruct();
                    UndoListManage(Undo, Redo);
                }
                // The condition holds for BIN, Hex and DEC only. For those, the decimal digits may
                // range up to one less than the integer digits; other types keep the current
                // decimal range.
                if (!(Data.NumberDisplay.DisplayType != NumberDisplayType.BIN
                    && Data.NumberDisplay.DisplayType != NumberDisplayType.Hex)
                    || Data.NumberDisplay.DisplayType == NumberDisplayType.DEC)
                {
                    // Example: 5 integer digits allow 0 to 4 decimal digits. A count of 0 uses {
                    // 0, 0 } so the upper bound never drops below zero.
                    if (Data.NumberDisplay.IntegerNumber != 0)
                        txtexDecimalPointNumber.NumberArea = new double[] { 0, Data.NumberDisplay.IntegerNumber - 1 };
                    else
                        txtexDecimalPointNumber.NumberArea = new double[] { 0, 0 };
                }
            });
            txtexIntegerNumber.Text = Data.NumberDisplay.IntegerNumber.ToString();

            // Holds no range logic of its own; its limits come from the integer-digit handler.
            txtexDecimalPointNumber.EventTextChanged = new Action<sydetro.Wpf.Tool.UI.TextBoxEx>((ex) =>
            {
                uint data = ex.Text.ToUInteger();
                if (data != Data.NumberDisplay.DecimalPointNumber)
                {
                    if (!IsLoaded) return;              //Screen Conformed
                    GraphicNumberInput Undo = new GraphicNumberInput();
                    Undo = Data.CopyHwCommStruct();

                    Data.NumberDisplay.DecimalPointNumber = data;

                    GraphicNumberInput Redo = new GraphicNumberInput();
                    Redo = Data.CopyHwCommStruct();
                    UndoListManage(Undo, Redo);
                }
            });
            txtexDecimalPointNumber.Text = Data.NumberDisplay.DecimalPointNumber.ToString();

            txtexToZeroString.EventTextChanged = new Action<sydetro.Wpf.Tool.UI.TextBoxEx>((ex) =>
            {
                // The text is parsed with ToBool, and the initial text comes from the bool's
                // ToString, so the editor works with bool strings.
                bool data = ex.Text.ToBool();
                if (data != Data.NumberDisplay.ToZeroString)
                {
                    if (!IsLoaded) return;              //Screen Conformed
                    GraphicNumberInput Undo = new GraphicNumberInput();
                    Undo = Data.CopyHwCommStruct();

                    Data.NumberDisplay.ToZeroString = data;

                    GraphicNumberInput Redo = new GraphicNumberInput();
                    Redo = Data.CopyHwCommStruct();
                    UndoListManage(Undo, Redo);
                }
            });
            txtexToZeroString.Text = Data.NumberDisplay.ToZeroString.ToString();

            // Records the flag change, then, on every call, enables or disables the four range
            // editors to match the flag.
            txtexUseMinMaxScale.EventTextChanged = new Action<sydetro.Wpf.Tool.UI.TextBoxEx>((ex) =>
            {
                bool data = ex.Text.ToBool();
                if (Data.UseMinMaxScale != data)
                {
                    if (!IsLoaded) return;              //Screen Conformed
                    GraphicNumberInput Undo = new GraphicNumberInput();
                    Undo = Data.CopyHwCommStruct();

                    Data.UseMinMaxScale = data;

                    GraphicNumberInput Redo = new GraphicNumberInput();
                    Redo = Data.CopyHwCommStruct();
                    UndoListManage(Undo, Redo);
                }
                if (Data.UseMinMaxScale)
                {
                    txtexdeviceMin.IsEnabled = true;
                    txtexdeviceMax.IsEnabled = true;
                    txtexinputmin.IsEnabled = true;
                    txtexinputmax.IsEnabled = true;
                }
                else
                {
                    txtexdeviceMin.IsEnabled = false;
                    txtexdeviceMax.IsEnabled = false;
                    txtexinputmin.IsEnabled = false;
                    txtexinputmax.IsEnabled = false;
                }
            });
            txtexUseMinMaxScale.Text = Data.UseMinMaxScale.ToString();

            txtexdeviceMin.NumberArea = DeviceMinNumberArea;
            txtexdeviceMin.EventLostFoucs = new Action<sydetro.Wpf.Tool.UI.TextBoxEx>((ex) =>
            {
                // Renders the stored bytes with their stored value type and compares them with the
                // box text, so only text that differs from that rendering counts as a change.
                // StaticValue must hold a List<byte> or the cast throws.
                string str = DisplayFunc.BytesToStringNumberData(Data.DeviceArea.StartValue.StaticValueType, (List<byte>)Data.DeviceArea.StartValue.StaticValue);
                if (ex.Text != str)
                {
                    if (!IsLoaded) return;              //Screen Conformed
                    GraphicNumberInput Undo = new GraphicNumberInput();
                    Undo = Data.CopyHwCommStruct();

                    // The new text is converted to bytes with the value type already stored, so
                    // the type itself never changes here.
                    Data.DeviceArea.StartValue.StaticValue = DisplayFunc.StringNumberDataToBytes(Data.DeviceArea.StartValue.StaticValueType, ex.Text);

                    GraphicNumberInput Redo = new GraphicNumberInput();
                    Redo = Data.CopyHwCommStruct();
                    UndoListManage(Undo, Redo);
                }
            });
            // The initial text uses the overload that takes the whole value object and not the
            // type and bytes separately.
            txtexdeviceMin.Text = DisplayFunc.BytesToStringNumberData(Data.DeviceArea.StartValue);

            txtexdeviceMax.NumberArea = DeviceMaxNumberArea;
            // Same pattern as the device minimum, applied to the device range's end value.
            txtexdeviceMax.EventLostFoucs = new Action<sydetro.Wpf.Tool.UI.TextBoxEx>((ex) =>
            {
                string str = DisplayFunc.BytesToStringNumberData(Data.DeviceArea.EndValue.StaticValueType, (List<byte>)Data.DeviceArea.EndValue.StaticValue);
                if (ex.Text != str)
                {
                    if (!IsLoaded) return;              //Screen Conformed
                    GraphicNumberInput Undo = new GraphicNumberInput();
                    Undo = Data.CopyHwCommStruct();

                    Data.DeviceArea.EndValue.StaticValue = DisplayFunc.StringNumberDataToBytes(Data.DeviceArea.EndValue.StaticValueType, ex.Text);

                    GraphicNumberInput Redo = new GraphicNumberInput();
                    Redo = Data.CopyHwCommStruct();
                    UndoListManage(Undo, Redo);
                }
            });
            txtexdeviceMax.Text = DisplayFunc.BytesToStringNumberData(Data.DeviceArea.EndValue);

            txtexinputmin.NumberArea = InputMinNumberArea;
            // Same pattern, applied to the input range's start value.
            txtexinputmin.EventLostFoucs = new Action<sydetro.Wpf.Tool.UI.TextBoxEx>((ex) =>
            {
                string str = DisplayFunc.BytesToStringNumberData(Data.InputArea.StartValue.StaticValueType, (List<byte>)Data.InputArea.StartValue.StaticValue);
                if (ex.Text != str)
                {
                    if (!IsLoaded) return;              //Screen Conformed
                    GraphicNumberInput Undo = new GraphicNumberInput();
                    Undo = Data.CopyHwCommStruct();

                    Data.InputArea.StartValue.StaticValue = DisplayFunc.StringNumberDataToBytes(Data.InputArea.StartValue.StaticValueType, ex.Text);

                    GraphicNumberInput Redo = new GraphicNumberInput();
                    Redo = Data.CopyHwCommStruct();
                    UndoListManage(Undo, Redo);
                }
            });
            txtexinputmin.Text = DisplayFunc.BytesToStringNumberData(Data.InputArea.StartValue);

            txtexinputmax.NumberArea = InputMaxNumberArea;
            // Same pattern, applied to the input range's end value.
            txtexinputmax.EventLostFoucs = new Action<sydetro.Wpf.Tool.UI.TextBoxEx>((ex) =>
            {
                string str = DisplayFunc.BytesToStringNumberData(Data.InputArea.EndValue.StaticValueType, (List<byte>)Data.InputArea.EndValue.StaticValue);
                if (ex.Text != str)
                {
                    if (!IsLoaded) return;              //Screen Conformed
                    GraphicNumberInput Undo = new GraphicNumberInput();
                    Undo = Data.CopyHwCommStruct();

                    Data.InputArea.EndValue.StaticValue = DisplayFunc.StringNumberDataToBytes(Data.InputArea.EndValue.StaticValueType, ex.Text);

                    GraphicNumberInput Redo = new GraphicNumberInput();
                    Redo = Data.CopyHwCommStruct();
                    UndoListManage(Undo, Redo);
                }
            });
            txtexinputmax.Text = DisplayFunc.BytesToStringNumberData(Data.InputArea.EndValue);

            txtexUseEncryption.EventTextChanged = new Action<sydetro.Wpf.Tool.UI.TextBoxEx>((ex) =>
            {
                bool data = ex.Text.ToBool();
                if (data != Data.UseEncryption)
                {
                    if (!IsLoaded) return;              //Screen Conformed
                    GraphicNumberInput Undo = new GraphicNumberInput();
                    Undo = Data.CopyHwCommStruct();

                    Data.UseEncryption = data;

                    GraphicNumberInput Redo = new GraphicNumberInput();
                    Redo = Data.CopyHwCommStruct();
                    UndoListManage(Undo, Redo);
                }
                // While encryption is on, the display type and decimal-digit editors are disabled.
                // Turning it off enables both without consulting the display-type switch, so the
                // decimal editor is enabled even for date or time types.
                if (Data.UseEncryption)
                {
                    txtexDecimalPointNumber.IsEnabled = false;
                    txtexDisplayType.IsEnabled = false;
                }
                else
                {
                    txtexDecimalPointNumber.IsEnabled = true;
                    txtexDisplayType.IsEnabled = true;
                }
            });
            txtexUseEncryption.Text = Data.UseEncryption.ToString();
        }

        #region '*** UndoListManage \nUndoListManage ***'
        /// <summary>
        /// Refreshes the shape's address and drawing before handing the Before/After pair to the
        /// draw panel's undo list. Every handler calls it after the Redo copy is taken, so both
        /// snapshots already reflect the finished change.
        /// </summary>
        private void UndoListManage(GraphicsCommStruct Before = null, GraphicsCommStruct After = null)
        {
            item.RefreshAddress();
            item.RefreshItem();
            DrawPannel.UndoListUpdate(Before, After);
        }
        #endregion

        #endregion

        #region ** SET_GRAPHICNUMBERINPUT_DISPLAYTYPE   表示 **
        /// <summary>
        /// グループボックス - 表示 [Viewing]By QuickEditor
        /// </summary>
        /// <param name="data"></param>
        public void SET_DISPLAYTYPE_GROUPBOX(ReferenceStruct data)
        {
            // Any exception, for example from the UserAuth cast, is swallowed, leaving whatever
            // enabled and visibility states were already applied.
            try
            {
                if (data == null) return;
                // Enables all four display editors together, overriding states set earlier by the
                // display-type and encryption handlers until one of those handlers runs again.
                if (data.IsEnable)
                {
                    txtexDisplayType.IsEnabled = true;
                    txtexIntegerNumber.IsEnabled = true;
                    txtexDecimalPointNumber.IsEnabled = true;
                    txtexToZeroString.IsEnabled = true;
                }
                else
                {
                    txtexDisplayType.IsEnabled = false;
                    txtexIntegerNumber.IsEnabled = false;
                    txtexDecimalPointNumber.IsEnabled = false;
                    txtexToZeroString.IsEnabled = false;
                }
                if (data.IsVisble)
                {
                    txtexDisplayType.Visibility = Visibility.Visible;
                    txtexIntegerNumber.Visibility = Visibility.Visible;
                    txtexDecimalPointNumber.Visibility = Visibility.Visible;
                    txtexToZeroString.Visibility = Visibility.Visible;
                }
                else
                {
                    txtexDisplayType.Visibility = Visibility.Collapsed;
                    txtexIntegerNumber.Visibility = Visibility.Collapsed;
                    txtexDecimalPointNumber.Visibility = Visibility.Collapsed;
                    txtexToZeroString.Visibility = Visibility.Collapsed;
                }

                // The visibility set above is final only when hidden; when visible, the four
                // editors stay shown only if the current user's authority is in data.UserAuth,
                // otherwise they are collapsed.
                if (data.IsVisble)
                {
                    if (((List<AuthUser>)data.UserAuth).Contains(PROJECTDEFINE.ObjectCONFIG.CurrentUserAuth))
                    {
                        txtexDisplayType.Visibility = Visibility.Visible;
                        txtexIntegerNumber.Visibility = Visibility.Visible;
                        txtexDecimalPointNumber.Visibility = Visibility.Visible;
                        txtexToZeroString.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        txtexDisplayType.Visibility = Visibility.Collapsed;
                        txtexIntegerNumber.Visibility = Visibility.Collapsed;
                        txtexDecimalPointNumber.Visibility = Visibility.Collapsed;
                        txtexToZeroString.Visibility = Visibility.Collapsed;
                    }
                }

            }
            catch { }
        }

        /// <summary>
        /// 「表示形式 - 表示形式」 - 表示形式 [Viewing - Display Appearance]
        /// 「複数行テキスト」
        /// </summary>
        /// <param name="data"></param>
        public void SET_DISPLAYTYPE_DISPLAYTYPE(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // Lets the reference data adjust the display-type list by ref before the editor's
                // layout is applied. A list replaced after Load does not reach the combo box,
                // which CreateUIControls filled earlier.
                ReferenceFileFunc.RefTrans_Enum(data, ref DisplayTypeListData);

                ReferenceFileFunc.LayoutControl(txtexDisplayType, data);
            }
            catch { }
        }

        /// <summary>
        /// 「表示形式 - 整数部」 - 整数部 [Viewing - Display Appearance]
        /// 「複数行テキスト」
        /// </summary>
        /// <param name="data"></param>
        public void SET_DISPLAYTYPE_INTEGERNUMBER(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                // Replaces the integer-digit range from the reference data, using the current
                // range as a base; only a later CreateUIControls hands the new array to the
                // editor.
                IntegerNumberNumberArea = ReferenceFileFunc.RefTarns_Range(data, IntegerNumberNumberArea);

                ReferenceFileFunc.LayoutControl(txtexIntegerNumber, data);
            }
            catch { }
        }

        /// <summary>
        /// 「表示形式 - 小数部」 - 小数部 [Viewing - Display Appearance]
        /// 「複数行テキスト」
        /// </summary>
        /// <param name="data"></param>
        public void SET_DISPLAYTYPE_DECIMALPOINTNUMBER(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // Only applies layout; the decimal-digit range is derived from the integer digits,
                // not from reference data.
                ReferenceFileFunc.LayoutControl(txtexDecimalPointNumber, data);
            }
            catch { }
        }

        /// <summary>
        /// 「表示形式 - 値ゼロ時に文字列表示」 - 値ゼロ時に文字列表示 [Viewing - Display Appearance]
        /// 「複数行テキスト」
        /// </summary>
        /// <param name="data"></param>
        public void SET_DISPLAYTYPE_TOZEROSTRING(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(txtexToZeroString, data);
            }
            catch { }
        }
        #endregion

        #region ◆({GraphicNumberInput.ID}):[{GraphicNumberInput.ExplainName?}] - [「表示」] - [「複数行テキスト」]
        /// <summary>
        /// グループボックス - 表示 [Viewing]By QuickEditor
        /// </summary>
        /// <param name="data"></param>
        public void SET_GRAPHICNUMBERINPUT_DISPLAYTYPE_GROUPBOX(ReferenceStruct data)
        {
            // Repeats the null check and forwards; the outer try catches anything the inner method
            // lets escape.
            try
            {
                if (data == null) return;
                SET_DISPLAYTYPE_GROUPBOX(data);
            }
            catch { }
        }

        /// <summary>
        /// 「表示形式 - 表示形式」 - 表示形式 [Viewing - Display Appearance]
        /// 「複数行テキスト」
        /// </summary>
        /// <param name="data"></param>
        public void SET_GRAPHICNUMBERINPUT_DISPLAYTYPE_DISPLAYTYPE(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                SET_DISPLAYTYPE_DISPLAYTYPE(data);
            }
            catch { }
        }

        /// <summary>
        /// 「表示形式 - 整数部」 - 整数部 [Viewing - Display Appearance]
        /// 「複数行テキスト」
        /// </summary>
        /// <param name="data"></param>
        public void SET_GRAPHICNUMBERINPUT_DISPLAYTYPE_INTEGERNUMBER(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                SET_DISPLAYTYPE_INTEGERNUMBER(data);
            }
            catch { }
        }

        /// <summary>
        /// 「表示形式 - 小数部」 - 小数部 [Viewing - Display Appearance]
        /// 「複数行テキスト」
        /// </summary>
        /// <param name="data"></param>
        public void SET_GRAPHICNUMBERINPUT_DISPLAYTYPE_DECIMALPOINTNUMBER(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                SET_DISPLAYTYPE_DECIMALPOINTNUMBER(data);
            }
            catch { }
        }

        /// <summary>
        /// 「表示形式 - 値ゼロ時に文字列表示」 - 値ゼロ時に文字列表示 [Viewing - Display Appearance]
        /// 「複数行テキスト」
        /// </summary>
        /// <param name="data"></param>
        public void SET_GRAPHICNUMBERINPUT_DISPLAYTYPE_TOZEROSTRING(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                SET_DISPLAYTYPE_TOZEROSTRING(data);
            }
            catch { }
        }

        #endregion

        #region ◆({GraphicNumberInput.ID}):[{GraphicNumberInput.ExplainName?}] - [「スケール」] - [「複数行テキスト」]
        /// <summary>
        /// グループボックス - スケール [Scale]By QuickEditor
        /// </summary>
        /// <param name="data"></param>
        public void SET_GRAPHICNUMBERINPUT_SCALE_GROUPBOX(ReferenceStruct data)
        {
            // Same enable, visibility and authority logic as the display group box, over the five
            // scaling editors; the encryption editor is not part of this group.
            try
            {
                if (data == null) return;
                // Enabling here overrides the UseMinMaxScale rule, which sets the range editors
                // again only the next time its handler runs.
                if (data.IsEnable)
                {
                    txtexUseMinMaxScale.IsEnabled = true;
                    txtexdeviceMin.IsEnabled = true;
                    txtexdeviceMax.IsEnabled = true;
                    txtexinputmin.IsEnabled = true;
                    txtexinputmax.IsEnabled = true;
                }
                else
                {
                    txtexUseMinMaxScale.IsEnabled = false;
                    txtexdeviceMin.IsEnabled = false;
                    txtexdeviceMax.IsEnabled = false;
                    txtexinputmin.IsEnabled = false;
                    txtexinputmax.IsEnabled = false;
                }
                if (data.IsVisble)
                {
                    txtexUseMinMaxScale.Visibility = Visibility.Visible;
                    txtexdeviceMin.Visibility = Visibility.Visible;
                    txtexdeviceMax.Visibility = Visibility.Visible;
                    txtexinputmin.Visibility = Visibility.Visible;
                    txtexinputmax.Visibility = Visibility.Visible;
                }
                else
                {
                    txtexUseMinMaxScale.Visibility = Visibility.Collapsed;
                    txtexdeviceMin.Visibility = Visibility.Collapsed;
                    txtexdeviceMax.Visibility = Visibility.Collapsed;
                    txtexinputmin.Visibility = Visibility.Collapsed;
                    txtexinputmax.Visibility = Visibility.Collapsed;
                }

                // When visible, the current user's authority must be in data.UserAuth, otherwise
                // the five editors are collapsed.
                if (data.IsVisble)
                {
                    if (((List<AuthUser>)data.UserAuth).Contains(PROJECTDEFINE.ObjectCONFIG.CurrentUserAuth))
                    {
                        txtexUseMinMaxScale.Visibility = Visibility.Visible;
                        txtexdeviceMin.Visibility = Visibility.Visible;
                        txtexdeviceMax.Visibility = Visibility.Visible;
                        txtexinputmin.Visibility = Visibility.Visible;
                        txtexinputmax.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        txtexUseMinMaxScale.Visibility = Visibility.Collapsed;
                        txtexdeviceMin.Visibility = Visibility.Collapsed;
                        txtexdeviceMax.Visibility = Visibility.Collapsed;
                        txtexinputmin.Visibility = Visibility.Collapsed;
                        txtexinputmax.Visibility = Visibility.Collapsed;
                    }
                }

            }
            catch { }
        }

        /// <summary>
        /// 「スケール - 機器の値域を入力範囲に変換する」 - 機器の値域を入力範囲に変換する [Scale - Convert the device's value range to the input range]
        /// 「複数行テキスト」
        /// </summary>
        /// <param name="data"></param>
        public void SET_GRAPHICNUMBERINPUT_SCALE_UseMinMaxScale(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // Layout only; the enabled state of the four range editors still follows the flag
                // handler.
                ReferenceFileFunc.LayoutControl(txtexUseMinMaxScale, data);
            }
            catch { }
        }

        /// <summary>
        /// 「スケール - 機器値域 / 最小」 - 機器値域 / 最小 [Scale - Device Value Range / Minimum]
        /// 「複数行テキスト」
        /// </summary>
        /// <param name="data"></param>
        public void SET_GRAPHICNUMBERINPUT_SCALE_DEVICEMIN(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                // Each scaling SET_ method replaces its range field from the reference data, using
                // the current range as a base, then lays out its editor.
                DeviceMinNumberArea = ReferenceFileFunc.RefTarns_Range(data, DeviceMinNumberArea);

                ReferenceFileFunc.LayoutControl(txtexdeviceMin, data);
            }
            catch { }
        }

        /// <summary>
        /// 「スケール - 機器値域 / 最大」 - 機器値域 / 最大 [Scale - Device Value Range / Maximum]
        /// 「複数行テキスト」
        /// </summary>
        /// <param name="data"></param>
        public void SET_GRAPHICNUMBERINPUT_SCALE_DEVICEMAX(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                DeviceMaxNumberArea = ReferenceFileFunc.RefTarns_Range(data, DeviceMaxNumberArea);

                ReferenceFileFunc.LayoutControl(txtexdeviceMax, data);
            }
            catch { }
        }

        /// <summary>
        /// 「スケール - 入力値域 / 最大」 - 入力値域 / 最大 [Scale - Input range / Maximum]
        /// 「複数行テキスト」
        /// </summary>
        /// <param name="data"></param>
        public void SET_GRAPHICNUMBERINPUT_SCALE_INPUTMAX(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                InputMaxNumberArea = ReferenceFileFunc.RefTarns_Range(data, InputMaxNumberArea);

                ReferenceFileFunc.LayoutControl(txtexinputmax, data);
            }
            catch { }
        }

        /// <summary>
        /// 「スケール - 入力値域 / 最小」 - 入力値域 / 最小 [Scale - Input range / Minimum]
        /// 「複数行テキスト」
        /// </summary>
        /// <param name="data"></param>
        public void SET_GRAPHICNUMBERINPUT_SCALE_INPUTMIN(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                InputMinNumberArea = ReferenceFileFunc.RefTarns_Range(data, InputMinNumberArea);

                ReferenceFileFunc.LayoutControl(txtexinputmin, data);
            }
            catch { }
        }

        /// <summary>
        /// 「スケール - 暗号化表示」 - 暗号化表示 [Scale - Encrypted Display]
        /// 「複数行テキスト」
        /// </summary>
        /// <param name="data"></param>
        public void SET_GRAPHICNUMBERINPUT_USEENCRYPTION(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // Layout only; the enabled state of the display type and decimal editors is still
                // driven by the encryption handler.
                ReferenceFileFunc.LayoutControl(txtexUseEncryption, data);
            }
            catch { }
        }
        #endregion
    }
}
