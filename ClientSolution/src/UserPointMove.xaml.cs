/*
 * Edits the properties of one GraphicPointMove in a WPF user control: its control device, its
 * control type, its state counter and the X and Y minimum and maximum values. Load must run first,
 * because it stores the object being edited and attaches every edit handler. Choosing a device
 * runs Func_Fixed on each of the four range values, which picks a byte type from the device's
 * number type and bit width and then has StaticValueCheck set the text box limits and rewrite the
 * stored bytes. Mode and BCDBitSize are shared by all four range boxes and are set inside
 * Func_Fixed just before StaticValueCheck reads them. Changing the state counter grows or shrinks
 * the per-state background, outline and character lists, then notifies EventStateCounterChanged.
 */
using sydetro.Wpf.Tool.UI;
using sydetro.Type;
using sydetro;
using LibrarySolution;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Xceed.Wpf.Toolkit;
using static System.Windows.Forms.VisualStyles.VisualStyleElement;
using MainWindow = ClientSolution.MainWindow;

namespace ClientSolution
{
    /// <summary>
    /// Interaction logic for UserPointMove.xaml
    /// </summary>
    public partial class UserPointMove : UserControl
    {
        /// <summary>
        /// Cast when the control is constructed, so PROJECTDEFINE.ClientMain must then hold null or
        /// a MainWindow, or construction throws an InvalidCastException.
        /// </summary>
        MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;
        /// <summary>
        /// Set by Load and read or written by every handler that Load attaches. Func_Fixed,
        /// InitControl_Range, StaticValueCheck and StaticTextDataChange each have a parameter also
        /// named Data, which hides this field inside them.
        /// </summary>
        LibrarySolution.GraphicPointMove Data;
        /// <summary>
        /// Reference entries passed to the PropertySetFunc initialisers when the state counter adds
        /// layer settings.
        /// </summary>
        SortedList<string,LibrarySolution.ReferenceStruct> DrawDataRefs; 
        GraphicDrawingPannelLibrary.MainDraw DrawPannel;

        /// <summary>
        /// Name/value pairs for the PointMoveControlType values. Load hands this list to
        /// ControlType, and SET_GRAPHICPOINTMOVE_CONTROLTYPE can rewrite it by ref.
        /// </summary>
        List<sydetro.Type.NameValue> ControlTypeListData =COMMCODEINFO.GetCommCodeListNameValue(typeof(LibrarySolution.PointMoveControlType));
        /// <summary>
        /// Called with the edited object after each state counter edit, including edits that leave
        /// the layer lists unchanged.
        /// </summary>
        public Action<LibrarySolution.GraphicPointMove> EventStateCounterChanged = null;
        void FireEventStateCounterChanged() { if (EventStateCounterChanged != null) EventStateCounterChanged(Data); }

        /// <summary>
        /// Device width in bits used to size the BCD range in StaticValueCheck. Func_Fixed sets it,
        /// and one value serves all four range boxes.
        /// </summary>
        public int BCDBitSize=16;
        public enum Modes
        {
            Nomal = 0,
            BCD = 1,
        }
        /// <summary>
        /// Read by StaticValueCheck only for the u16 and u32 types. Func_Fixed sets it before that
        /// check runs.
        /// </summary>
        public Modes Mode = Modes.Nomal;
        public UserPointMove()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Wires the child controls to m_Data. The device, control type and state counter handlers
        /// are attached before each initial Text or Load value is set. If setting a value raises
        /// the handler, the enabled states and the layer lists are brought in line with the loaded
        /// data straight away.
        /// </summary>
        public void Load(LibrarySolution.ProjectData Pdata, LibrarySolution.GraphicPointMove m_Data, SortedList<string, LibrarySolution.ReferenceStruct> m_DrawDataRefs, GraphicDrawingPannelLibrary.MainDraw m_DrawPannel)
        {
            Data = m_Data;
            DrawDataRefs = m_DrawDataRefs;
            DrawPannel = m_DrawPannel;
            // Limits the device picker to the four listed DeviceCodeArea values.
            ControlDevice.Load(Pdata, Data.ControlDevice, new List<LibrarySolution.DeviceCodeArea>() { LibrarySolution.DeviceCodeArea.bit_제어, LibrarySolution.DeviceCodeArea.bit_내부, LibrarySolution.DeviceCodeArea.word_제어, LibrarySolution.DeviceCodeArea.word_내부 }, null, false);
            ControlDevice.EventPropertyChanged = (LibrarySolution.AddressExtend ex) =>
            {
                // Total width in bits of the chosen device range. For example, a 16-bit address
                // with a DeviceCount of 2 gives 32. The cast to byte keeps only the low eight bits
                // of the product.
                byte BizeSize = (byte)(LibrarySolution.AddressFunc.DevCodeAddressBitSize(ex.Address) * ex.DeviceCount);
                // A zero width disables the range grid. The four values below are still retyped
                // either way.
                if (BizeSize == 0)
                {
                    this.grControl.IsEnabled = false;
                }
                else
                {
                    this.grControl.IsEnabled = true;
                }
                // All four calls get the same number type and width. Mode and BCDBitSize therefore
                // end in the same state whichever call runs last.
                Func_Fixed(Data.XMin, BizeSize, XMin, true, ex.NumberDataType);
                Func_Fixed(Data.XMax, BizeSize, XMax, false, ex.NumberDataType);
                Func_Fixed(Data.YMin, BizeSize, YMin, true, ex.NumberDataType);
                Func_Fixed(Data.YMax, BizeSize, YMax, false, ex.NumberDataType);
            };

            ControlType.ListData = ControlTypeListData;
            ControlType.EventTextChanged = (TextBoxEx e) =>
            {
                // The selected list item's text is its numeric enum value, which is converted back
                // to PointMoveControlType.
                Data.ControlType = (LibrarySolution.PointMoveControlType)e.Text.ToInteger();
                // X enables only the X range boxes, Y only the Y boxes, and XY both pairs. Any
                // other value leaves the enabled states as they were.
                switch (Data.ControlType)
                {
                    case LibrarySolution.PointMoveControlType.X:
                        XMin.IsEnabled = XMax.IsEnabled = true;
                        YMin.IsEnabled = YMax.IsEnabled = false;
                        break;
                    case LibrarySolution.PointMoveControlType.Y:
                        XMin.IsEnabled = XMax.IsEnabled = false;
                        YMin.IsEnabled = YMax.IsEnabled = true;
                        break;
                    case LibrarySolution.PointMoveControlType.XY:
                        XMin.IsEnabled = XMax.IsEnabled = true;
                        YMin.IsEnabled = YMax.IsEnabled = true;
                        break;
                }
            };
            ControlType.Text = ((int)Data.ControlType).ToString();
            // The 1 to 255 limit keeps the value within the byte cast below, so a state counter of
            // N means N+1 states.
            StateCounter.NumberArea = new double[2] { 1, 255 };
            StateCounter.EventTextChanged = (TextBoxEx e) =>
            {
                Data.StateCounter = (byte)e.Text.ToInteger();
                // Each layer list should hold StateCounter+1 entries, one per state. Only
                // Background.Count is compared, so Char and OutLine are assumed to have the same
                // length.
                if (Data.StateCounter + 1 != Data.GraphicLayer.Background.Count)
                {
                    // Difference between the wanted and current number of states. For example, a
                    // counter of 3 with 2 backgrounds gives cnt = 3 - 1 = 2, so two sets are added
                    // and the lists reach 4 entries.
                    int cnt = Data.StateCounter - (Data.GraphicLayer.Background.Count - 1);
                    if (cnt > 0)
                    {
                        // Here cnt is positive, so Math.Abs(cnt) equals cnt.
                        for (int i = 0; i < Math.Abs(cnt); i++)
                        {
                            //add
                            FillSetting _background_add = new FillSetting();
                            // Each new state gets a background fill initialised from the project
                            // data and the GRAPHICPOINTMOVE background fill reference entries in
                            // DrawDataRefs.
                            PropertySetFunc.Init_FillSetting(Pdata,_background_add, DrawDataRefs,
                                ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FILL_GROUPBOX,
                                ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FILL_TYPE,
                                ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FILL_SOLIDFILL,
                                ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FILL_GRADIENT,
                                ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FILL_PATTERN,
                                ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FILL_PATTERNFORECOLOR,
                                ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FILL_PATTERNBACKCOLOR,
                                ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FILL_DEFAULTLIBRARY,
                                ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FILL_IMAGEIMAGESTRECH,
                                ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FILL_VECTORIMAGESTRECH,
                                ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FILL_DEFAULTLIBESTRECH,
                                ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FILL_PROJECTFIND,
                                ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FILL_FIND,
                                ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FILL_VECTOR_PROJECTFIND,
                                ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FILL_VECTOR_FIND,
                                ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FILL_GIF_PROJECTFIND,
                                ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FILL_GIF_FIND,
                                ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FILL_GIF_EDIT,
                                ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FILL_DEFALUTLIB,
                                ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FILL_PART_PROJECTFIND,
                                ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FILL_PART_FIND,
                                ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FILL_BASESHAPEFRAMECOLOR,
                                ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FILL_BASESHAPEFLATECOLOR,
                                ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FILL_BASESHAPETYPE,
                                ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FILL_MASK_GROUPBOX,
                                ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FILL_MASK_TYPE,
                                ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FILL_MASK_PATTERN,
                                ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FILL_BLINK_GROUPBOX,
                                ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FILL_BLINK_USEED,
                                ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FILL_BLINK_SPEED);
                            Data.GraphicLayer.Background.Add(_background_add);

                            //add
                            LineSetting _OutLine_add = new LineSetting();
                            // The outline for the new state is initialised in the same way from
                            // the frame reference entries.
                            PropertySetFunc.Init_LineSetting(Pdata, _OutLine_add, DrawDataRefs,
                                ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FREAME_USELINE,
                                ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FREAME_COLOR,
                                ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FREAME_THICKNESS,
                                ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FREAME_DASH,
                                ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FREAME_LINESTYLE,
                                ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FREAME_BLINK_GROUPBOX,
                                ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FREAME_BLINK_USEED,
                                ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FREAME_BLINK_SPEED);
                            Data.GraphicLayer.OutLine.Add(_OutLine_add);

                            // The character setting starts from the project's measured-value font
                            // kind and is then filled from the character reference entries.
                            CharSetting _Char_add = PropertySetFunc.CoreCharSettingFontType(Pdata, false, ModelFontKinds.FontScale_측정값);
                            PropertySetFunc.Init_CharSetting(Pdata, _Char_add, DrawDataRefs,
                                ReferenceFileFunc.GRAPHICPOINTMOVE_CHAR_BASE_USEED,
                                ReferenceFileFunc.GRAPHICPOINTMOVE_CHAR_BASE_FONTTYPE,
                                    ReferenceFileFunc.GRAPHICPOINTMOVE_CHAR_BASE_VETOR_DATATYPE,
                                    ReferenceFileFunc.GRAPHICPOINTMOVE_CHAR_BASE_VETOR_FONTNAME,
                                    ReferenceFileFunc.GRAPHICPOINTMOVE_CHAR_BASE_VETOR_FONTSIZE,
                                    ReferenceFileFunc.GRAPHICPOINTMOVE_CHAR_BASE_VETOR_FONTHSTRECH,
                                    ReferenceFileFunc.GRAPHICPOINTMOVE_CHAR_BASE_VETOR_FONTFORECOLOR,
                                    ReferenceFileFunc.GRAPHICPOINTMOVE_CHAR_BASE_VETOR_FONTBACKCOLOR,
                                    ReferenceFileFunc.GRAPHICPOINTMOVE_CHAR_BASE_VETOR_HORI,
                                    ReferenceFileFunc.GRAPHICPOINTMOVE_CHAR_BASE_VETOR_VERTI,
                                    ReferenceFileFunc.GRAPHICPOINTMOVE_CHAR_BASE_VETOR_BOLD,
                                    ReferenceFileFunc.GRAPHICPOINTMOVE_CHAR_BASE_VETOR_FONTITALIC,
                                    ReferenceFileFunc.GRAPHICPOINTMOVE_CHAR_BASE_VETOR_STRIKETHOUGHT,
                                    ReferenceFileFunc.GRAPHICPOINTMOVE_CHAR_BASE_VETOR_UNDERLINE,
                                    ReferenceFileFunc.GRAPHICPOINTMOVE_CHAR_BASE_VETOR_MARGIN,

                                    ReferenceFileFunc.GRAPHICPOINTMOVE_CHAR_BASE_BITMAP_DATATYPE,
                                    ReferenceFileFunc.GRAPHICPOINTMOVE_CHAR_BASE_BITMAP_FONTNAME,
                                    ReferenceFileFunc.GRAPHICPOINTMOVE_CHAR_BASE_BITMAP_FONTSIZEX,
                                    ReferenceFileFunc.GRAPHICPOINTMOVE_CHAR_BASE_BITMAP_FONTSIZEY,
                                    ReferenceFileFunc.GRAPHICPOINTMOVE_CHAR_BASE_BITMAP_FONTFORECOLOR,
                                    ReferenceFileFunc.GRAPHICPOINTMOVE_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                                    ReferenceFileFunc.GRAPHICPOINTMOVE_CHAR_BASE_BITMAP_HORI,
                                    ReferenceFileFunc.GRAPHICPOINTMOVE_CHAR_BASE_BITMAP_VERTI,
                                    ReferenceFileFunc.GRAPHICPOINTMOVE_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                                    ReferenceFileFunc.GRAPHICPOINTMOVE_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                                    ReferenceFileFunc.GRAPHICPOINTMOVE_CHAR_BASE_BITMAP_MARGIN,

                                    ReferenceFileFunc.GRAPHICPOINTMOVE_CHAR_BASE_BLINK_GROUPBOX,
                                    ReferenceFileFunc.GRAPHICPOINTMOVE_CHAR_BASE_BLINK_USEED,
                                    ReferenceFileFunc.GRAPHICPOINTMOVE_CHAR_BASE_BLINK_SPEED
                                );
                            Data.GraphicLayer.Char.Add(_Char_add);
                        }
                    }
                    else
                    {
                        // Shrinking removes from the end of all three lists. For example, a
                        // counter of 1 with 5 backgrounds gives cnt = 1 - 4 = -3, so three entries
                        // go and the settings of states 0 and 1 are kept.
                        for (int i = 0; i < Math.Abs(cnt); i++)
                        {
                            //del
                            Data.GraphicLayer.Background.RemoveAt(Data.GraphicLayer.Background.Count-1);
                            Data.GraphicLayer.Char.RemoveAt(Data.GraphicLayer.Char.Count - 1);
                            Data.GraphicLayer.OutLine.RemoveAt(Data.GraphicLayer.OutLine.Count - 1);
                        }
                    }
                }
                
                // Raised on every counter edit, after the lists have been resized.
                FireEventStateCounterChanged();
            };
            StateCounter.Text = Data.StateCounter.ToString();

            //signal range
            InitControl_Range(XMin, Data.XMin);
            // The range boxes are checked against each value's current StaticValueType. Retyping
            // happens only when the device changes.
            InitControl_Range(XMax, Data.XMax);
            InitControl_Range(YMin, Data.YMin);
            InitControl_Range(YMax, Data.YMax);
        }
        /// <summary>
        /// Sets the number type of one range value, chooses its byte type from that type and the
        /// device width, and revalidates the value's existing text under the new type. isMin does
        /// not affect the result.
        /// </summary>
        public void Func_Fixed(LibrarySolution.NumberData Data, byte NumberSize, TextBoxEx Control, bool isMin, NumberDataType Type)
        {
            Data.NumberDataType = Type;
            // Decoded before StaticValueType is changed below, so the text reflects the bytes as
            // they were stored.
            string SumNumberVal = LibrarySolution.DisplayFunc.BytesToStringNumberData(Data);
            // Signed and Unsigned map to the integer type of the same width. For example, Signed
            // with 16 bits gives i16, whose limits StaticValueCheck then sets to -32768 and 32767.
            // Number types not listed here keep their StaticValueType.
            switch (Data.NumberDataType)
            {
                case LibrarySolution.NumberDataType.Signed:
                case LibrarySolution.NumberDataType.Unsigned:
                    switch (NumberSize)
                    {
                        case 8:
                            switch (Data.NumberDataType)
                            {
                                case LibrarySolution.NumberDataType.Signed:
                                    Data.StaticValueType = LibrarySolution.ByteDataType.i8;
                                    break;
                                case LibrarySolution.NumberDataType.Unsigned:
                                    Data.StaticValueType = LibrarySolution.ByteDataType.u8;
                                    break;
                            }
                            break;
                        case 16:
                            switch (Data.NumberDataType)
                            {
                                case LibrarySolution.NumberDataType.Signed:
                                case LibrarySolution.NumberDataType.BCDSigned:
                                    Data.StaticValueType = LibrarySolution.ByteDataType.i16;
                                    break;
                                case LibrarySolution.NumberDataType.Unsigned:
                                    Data.StaticValueType = LibrarySolution.ByteDataType.u16;
                                    break;
                            }
                            break;
                        case 32:
                            switch (Data.NumberDataType)
                            {
                                case LibrarySolution.NumberDataType.Signed:
                                case LibrarySolution.NumberDataType.BCDSigned:
                                    Data.StaticValueType = LibrarySolution.ByteDataType.i32;
                                    break;
                                case LibrarySolution.NumberDataType.Unsigned:
                                    Data.StaticValueType = LibrarySolution.ByteDataType.u32;
                                    break;
                            }
                            break;
                        case 64:
                            switch (Data.NumberDataType)
                            {
                                case LibrarySolution.NumberDataType.Signed:
                                case LibrarySolution.NumberDataType.BCDSigned:
                                    Data.StaticValueType = LibrarySolution.ByteDataType.i64;
                                    break;
                                case LibrarySolution.NumberDataType.Unsigned:
                                    Data.StaticValueType = LibrarySolution.ByteDataType.u64;
                                    break;
                            }
                            break;
                        // Widths other than 8, 16, 32 and 64 fall back to the 32-bit types. For
                        // example, a 24-bit device range becomes i32 or u32.
                        default:
                            switch (Data.NumberDataType)
                            {
                                case LibrarySolution.NumberDataType.Signed:
                                case LibrarySolution.NumberDataType.BCDSigned:
                                    Data.StaticValueType = LibrarySolution.ByteDataType.i32;
                                    break;
                                case LibrarySolution.NumberDataType.Unsigned:
                                    Data.StaticValueType = LibrarySolution.ByteDataType.u32;
                                    break;
                            }
                            break;
                    }
                    break;
                // BCDSigned is always stored as u32. The real width is carried in BCDBitSize
                // instead.
                case LibrarySolution.NumberDataType.BCDSigned:
                    Data.StaticValueType = LibrarySolution.ByteDataType.u32;
                    break;
            }
            // Must come before StaticValueCheck, which reads Mode to choose between the plain and
            // BCD limits.
            if (Data.NumberDataType == LibrarySolution.NumberDataType.BCDSigned)
            {
                Mode = Modes.BCD;
                BCDBitSize = NumberSize;
            }
            else
                Mode = Modes.Nomal;
            // Rechecks the old text under the new type. For example, "300" checked as u8 fails
            // byte.TryParse, so the box is reset to "0". A value that passes is re-encoded into
            // bytes of the new type.
            StaticValueCheck(Data, SumNumberVal, Control);
        }


        /// <summary>
        /// Validates and stores the current value of one range box, then attaches a handler that
        /// writes later edits back into that NumberData.
        /// </summary>
        private void InitControl_Range(TextBoxEx Control, LibrarySolution.NumberData Data)
        {
            // StaticValueCheck runs before the handler is attached, so any text it resets does not
            // go through the handler.
            string StaticVal = LibrarySolution.DisplayFunc.BytesToStringNumberData(Data);
            StaticValueCheck(Data, StaticVal, Control);
            Control.EventTextChanged = (TextBoxEx e) =>
            {
                // Text changes made before the control is loaded are ignored, so setting the
                // initial Text below does not re-encode the stored bytes.
                if (!IsLoaded)
                    return;
                // Encodes with the StaticValueType in effect at the time of the edit, so edits
                // made after Func_Fixed retypes the value use the new type.
                Data.StaticValue = LibrarySolution.DisplayFunc.StringNumberDataToBytes(Data.StaticValueType, e.Text);
            };
            Control.Text = StaticVal;
        }
        
        
        
        
        /// <summary>
        /// Sets Control's allowed range from Data.StaticValueType and parses ValueData as that
        /// type. On success the bytes are rebuilt from the text; on failure Control.Text becomes
        /// "0".
        /// </summary>
        public void StaticValueCheck(LibrarySolution.NumberData Data, string ValueData, TextBoxEx Control)
        {
            bool isCheckStatic = false;

            string ErrString = "";
            if (Data != null)
            {
                isCheckStatic = true;
                Data.StaticValueType = Data.StaticValueType;
            }
            // Nothing sets no range and reports no error, so the text is passed to
            // StaticTextDataChange unchanged.
            switch (Data.StaticValueType)
            {
                case LibrarySolution.ByteDataType.Nothing://NULL
                    break;
                case LibrarySolution.ByteDataType.i8:
                    Control.NumberArea = new double[2] { sbyte.MinValue, sbyte.MaxValue };
                    sbyte sb = 0;
                    // NumberStyles.Number with a null provider parses with the current culture, so
                    // sign, surrounding spaces and group separators are accepted.
                    if (sbyte.TryParse(ValueData, System.Globalization.NumberStyles.Number, null, out sb) == false)
                        ErrString = "0";
                    break;
                case LibrarySolution.ByteDataType.u8:
                    Control.NumberArea = new double[2] { byte.MinValue, byte.MaxValue };
                    byte ub = 0;
                    if (byte.TryParse(ValueData, System.Globalization.NumberStyles.Number, null, out ub) == false)
                        ErrString = "0";
                    break;
                case LibrarySolution.ByteDataType.i16:
                    Control.NumberArea = new double[2] { short.MinValue, short.MaxValue };
                    short s = 0;
                    if (short.TryParse(ValueData, System.Globalization.NumberStyles.Number, null, out s) == false)
                        ErrString = "0";
                    break;
                case LibrarySolution.ByteDataType.u16:
                    switch (Mode)
                    {
                        case Modes.Nomal:
                            Control.NumberArea = new double[2] { ushort.MinValue, ushort.MaxValue };
                            ushort us = 0;
                            if (ushort.TryParse(ValueData, System.Globalization.NumberStyles.Number, null, out us) == false)
                                ErrString = "0";
                            break;
                        // Four BCD digits give 0 to 9999. The explicit range check is needed
                        // because uint.TryParse accepts larger values.
                        case Modes.BCD:
                            Control.NumberArea = new double[2] { 0, 9999 };
                            uint uis = 0;
                            if (uint.TryParse(ValueData, System.Globalization.NumberStyles.Number, null, out uis) == false)
                            {
                                ErrString = "0";
                            }
                            else
                            {
                                if (Control.NumberArea[0] <= uis && uis <= Control.NumberArea[1])
                                {
                                }
                                else
                                    ErrString = "0";
                            }
                            break;
                    }
                    break;
                case LibrarySolution.ByteDataType.i32:
                    Control.NumberArea = new double[2] { int.MinValue, int.MaxValue };
                    int n = 0;
                    if (int.TryParse(ValueData, System.Globalization.NumberStyles.Number, null, out n) == false)
                        ErrString = "0";
                    break;
                case LibrarySolution.ByteDataType.u32:
                    switch (Mode)
                    {
                        case Modes.Nomal:
                            Control.NumberArea = new double[2] { uint.MinValue, uint.MaxValue };
                            uint s1 = 0;
                            if (uint.TryParse(ValueData, System.Globalization.NumberStyles.Number, null, out s1) == false)
                                ErrString = "0";
                            break;
                        case Modes.BCD:
                            // Each BCD digit takes four bits of the device width in BCDBitSize, up to
                            // the eight digits that fit in 32 bits.
                            Control.NumberArea = new double[2] { 0, Math.Pow(10, Math.Min(BCDBitSize / 4, 8)) - 1 };
                            uint uin = 0;
                            if (uint.TryParse(ValueData, System.Globalization.NumberStyles.Number, null, out uin) == false)
                            {
                                ErrString = "0";
                            }
                            else
                            {
                                // For example, with BCDBitSize 16 the upper limit is 10^4 - 1 =
                                // 9999, so "12345" parses but fails this check and the box is
                                // reset to "0". With BCDBitSize 64 the digit count is capped at 8,
                                // giving 99999999.
                                if (Control.NumberArea[0] <= uin && uin <= Control.NumberArea[1])
                                {
                                }
                                else
                                    ErrString = "0";
                            }
                            break;
                    }
                    break;
                case LibrarySolution.ByteDataType.i64:
                    Control.NumberArea = new double[2] { long.MinValue, long.MaxValue };
                    long ii = 0;
                    if (long.TryParse(ValueData, System.Globalization.NumberStyles.Number, null, out ii) == false)
                        ErrString = "0";
                    break;
                case LibrarySolution.ByteDataType.u64:
                    Control.NumberArea = new double[2] { ulong.MinValue, ulong.MaxValue };
                    ulong l = 0;
                    if (ulong.TryParse(ValueData, System.Globalization.NumberStyles.Number, null, out l) == false)
                        ErrString = "0";
                    break;
            }
            // Only a non-null Data is written. A failed parse changes only the box text, not the
            // stored bytes.
            if (isCheckStatic)
            {
                if (ErrString.IsNullOrEmpty())
                    StaticTextDataChange(Data, ValueData);
                else Control.Text = ErrString;
            }
        }
        /// <summary>
        /// Replaces Data.StaticValue with a new HwCommList holding the bytes that encode TextData
        /// as Data.StaticValueType. The list built by the encoder is copied, not stored.
        /// </summary>
        private void StaticTextDataChange(LibrarySolution.NumberData Data, string TextData)
        {
            string StaticDataString = TextData;
            List<byte> StaticData = LibrarySolution.DisplayFunc.StringNumberDataToBytes(Data.StaticValueType, StaticDataString);
            Data.StaticValue = null;
            HwCommList<byte> com = new HwCommList<byte>();
            foreach (byte b in StaticData)
                com.Add(b);
            Data.StaticValue= com;  
        }

        /// <summary>
        /// Applies a reference entry to the control type selector. A null entry does nothing.
        /// </summary>
        public void SET_GRAPHICPOINTMOVE_CONTROLTYPE(LibrarySolution.ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;
                // May change ControlTypeListData. Load assigns this field to ControlType.ListData,
                // so a call made before Load is picked up by that assignment.
                ReferenceFileFunc.RefTrans_Enum(data, ref ControlTypeListData);
                ReferenceFileFunc.LayoutControl(ControlType, data);
            }
            catch (Exception)
            {
                // Any exception is swallowed, so the list and the layout may be only partly
                // updated.
                return;
            }
        }
        /// <summary>
        /// Passes the reference entry to the device picker so it can set its address number data
        /// type.
        /// </summary>
        public void SET_GRAPHICPOINTMOVE_DEVICETYPE(LibrarySolution.ReferenceStruct data)
        {
            this.ControlDevice.SET_AddressNumberDataType(data);
        }
    }
}
