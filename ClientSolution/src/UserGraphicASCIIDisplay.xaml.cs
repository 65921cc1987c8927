/*
 * Edits a graphic ASCII display object. Load binds the address, input-type, display-type,
 * text-length and byte-swap editors to the given object. Each edit writes its field and passes the
 * same object to EventPropertyChanged. The input-type and display-type handlers also switch the
 * other editors on and off, so those two settings together decide what can be edited. The SET_
 * methods reshape editors from reference data, replacing the option lists or the length range that
 * Load reads when it runs, and unloading the control clears the held object.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using sydetro;
using sydetro.Type;
using sydetro.Wpf;
using LibrarySolution;

namespace ClientSolution
{
    public partial class UserGraphicASCIIDisplay : UserControl
    {
        public System.Action<GraphicASCIIDisplay> EventPropertyChanged = null;
        private void FireEventPropertyChanged() { if (EventPropertyChanged != null) EventPropertyChanged(Data); }
        MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;
        /// <summary>
        /// Held between Load and unload; every handler writes straight into it.
        /// </summary>
        private GraphicASCIIDisplay Data = null;
        #region 데이터
        List<NameValue> InputTypeListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(TextInputType));
        /// <summary>
        /// Range for the text length editor, defaulting to 2 and 64.
        /// SET_GRAPHICASCIIDISPLAY_BYTECOUNT may replace the array, and Load passes whichever array
        /// the field holds at that moment.
        /// </summary>
        double[] TextLengthNumberArea = new double[] { 2, 64 };
        List<NameValue> DisplayTypeListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(DisplayType));
        #endregion

        #region 초기화
        public UserGraphicASCIIDisplay()
        {
            InitializeComponent();
            Unloaded += UserGraphicASCIIInput_Unloaded;
        }

        /// <summary>
        /// Drops the reference to the edited object when the control is unloaded; editing needs a
        /// fresh Load after this.
        /// </summary>
        void UserGraphicASCIIInput_Unloaded(object sender, RoutedEventArgs e) { Data = null; }

        public void Load(ProjectData Pdata, GraphicASCIIDisplay _Data)
        {
            this.Data = _Data;

            // Address
            txtexAddress.Load(Pdata, Data.Address, new List<DeviceCodeArea>() { DeviceCodeArea.Word, DeviceCodeArea.Float, DeviceCodeArea.DINT, DeviceCodeArea.UDINT });

            // InpotType 입력 방식
            txtexinputType.ListData = InputTypeListData;
            // Enablement follows both settings. A repeating or blinking display type disables
            // swap, length and address, while STRING enables them, and COMMAND input then also
            // forces swap to false and disables it. For example, COMMAND with STRING leaves length
            // and address enabled but swap off and false. Display types not listed leave the
            // enabled states as they were.
            txtexinputType.EventTextChanged = (e) =>
            {
                Data.inputType = (TextInputType)e.Text.ToInteger();
                switch (Data.inputType)
                {
                    case TextInputType.DIRECT:
                        switch (Data.DisplayType)
                        {
                            case DisplayType.STRINGREPEATING:
                            case DisplayType.STRINGBLINK:
                            case DisplayType.STRINGBLINKCOLORCHANGE:
                                txtexUseSwap.IsEnabled = false;
                                txtexTextLength.IsEnabled = false;
                                txtexAddress.IsEnabled = false;
                                break;
                            case DisplayType.STRING:
                                txtexUseSwap.IsEnabled = true;
                                txtexTextLength.IsEnabled = true;
                                txtexAddress.IsEnabled = true;
                                break;
                        }
                        txtexDisplayType.IsEnabled = true;
                        break;
                    case TextInputType.COMMAND:
                        switch (Data.DisplayType)
                        {
                            case DisplayType.STRINGREPEATING:
                            case DisplayType.STRINGBLINK:
                            case DisplayType.STRINGBLINKCOLORCHANGE:
                                txtexUseSwap.IsEnabled = false;
                                txtexTextLength.IsEnabled = false;
                                txtexAddress.IsEnabled = false;
                                break;
                            case DisplayType.STRING:
                                txtexUseSwap.IsEnabled = true;
                                txtexTextLength.IsEnabled = true;
                                txtexAddress.IsEnabled = true;
                                break;
                        }
                        txtexDisplayType.IsEnabled = true;
                        // Comes after the inner switch so it overrides the swap enable that the
                        // STRING case just set.
                        txtexUseSwap.Text = "false"; txtexUseSwap.IsEnabled = false;
                        break;
                }
                FireEventPropertyChanged();
            };
            txtexinputType.Text = Data.inputType.ToInteger().ToString();

            // DisplayType 표시 형식
            txtexDisplayType.ListData = DisplayTypeListData;
            // Mirrors the input-type rules from the display-type side, so changing either combo
            // yields the same enablement. The STRING case checks inputType so it does not
            // re-enable swap under COMMAND.
            txtexDisplayType.EventTextChanged = (e) =>
            {
                Data.DisplayType = (DisplayType)e.Text.ToInteger();

                switch (Data.DisplayType)
                {
                    case DisplayType.STRINGREPEATING:
                    case DisplayType.STRINGBLINK:
                    case DisplayType.STRINGBLINKCOLORCHANGE:
                        txtexUseSwap.IsEnabled = false;
                        txtexTextLength.IsEnabled = false;
                        txtexAddress.IsEnabled = false;
                        // Non-STRING display types reset swap to false as well as disabling it.
                        txtexUseSwap.Text = "false";
                        break;
                    case DisplayType.STRING:
                        txtexUseSwap.IsEnabled = Data.inputType != TextInputType.COMMAND;
                        txtexTextLength.IsEnabled = true;
                        txtexAddress.IsEnabled = true;
                        break;
                }
                FireEventPropertyChanged();
            };
            // Seeded after the input type, so if both seeding writes raise their handlers, the
            // display-type handler's enablement is the last one applied.
            txtexDisplayType.Text = Data.DisplayType.ToInteger().ToString();

            // TextLength 문자열 크기
            txtexTextLength.NumberArea = TextLengthNumberArea;
            txtexTextLength.EventTextChanged = (e) =>
            {
                // The byte cast keeps only the low 8 bits: 64 stays 64, but 300 would become 44.
                Data.TextLength = (byte)e.Text.ToInteger();
                FireEventPropertyChanged();
            };
            txtexTextLength.Text = Data.TextLength.ToString();

            // UseSwap 워드 바이트 뒤집기
            txtexUseSwap.EventTextChanged = (e) =>
            {
                Data.UseSwap = e.Text.ToBool();
                FireEventPropertyChanged();
            };
            txtexUseSwap.Text = Data.UseSwap.ToString();
        }
        #endregion

        #region 함수
        /// <summary>
        /// A null reference is ignored and any exception is swallowed, so a failure in
        /// LayoutControl leaves an already replaced list in place.
        /// </summary>
        public void SET_GRAPHICASCIIDISPLAY_TYPES(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.RefTrans_Enum(data, ref InputTypeListData);	// 입력형식 참조 열거형
                ReferenceFileFunc.LayoutControl(txtexinputType, data);
            } catch { }
        }

        /// <summary>
        /// Byte swap has no option list, so only the layout helper is applied.
        /// </summary>
        public void SET_GRAPHICASCIIDISPLAY_BYTESWAP(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(txtexUseSwap, data);		// 바이트 스왑(Word Type 일 경우) 사용여부 참조 열거형
            } catch { }
        }

        public void SET_GRAPHICASCIIDISPLAY_BYTECOUNT(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // The helper receives the current range, and its result replaces the field that
                // Load hands to txtexTextLength.
                TextLengthNumberArea = ReferenceFileFunc.RefTarns_Range(data, TextLengthNumberArea);	// 문자열 크기 바이트 단위 (범위) 참조 정수
                ReferenceFileFunc.LayoutControl(txtexTextLength, data);
            } catch { }
        }

        public void SET_GRAPHICASCIIDISPLAY_DISPLAYTYPE(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.RefTrans_Enum(data, ref DisplayTypeListData);	// 디스플레이타입 참조 열거형
                ReferenceFileFunc.LayoutControl(txtexDisplayType, data);
            } catch { }
        }
        #endregion
    }
}
