/*
 * Edits a graphic ASCII input object. Load binds the address, input-type, encryption, text-length
 * and byte-swap editors to the given object. Each edit writes its field and hands the same object
 * to EventPropertyChanged. Only the input type changes other editors: COMMAND turns byte swap off,
 * and DIRECT turns it and the length editor back on. The SET_ methods reshape the group box and
 * editors from reference data, and unloading the control clears the held object.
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
    public partial class UserGraphicASCIIInput : UserControl
    {
        public System.Action<GraphicASCIIInput> EventPropertyChanged = null;
        private void FireEventPropertyChanged() { if (EventPropertyChanged != null) EventPropertyChanged(Data); }
        MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;
        private GraphicASCIIInput Data = null;
        #region 데이터
        List<NameValue> InputTypeListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(TextInputType));
        /// <summary>
        /// Text length range, defaulting to 2 and 64. SET_GRAPHICASCIIINPUT_BYTECOUNT may replace
        /// it, and Load passes the array the field holds at that time.
        /// </summary>
        double[] TextLengthNumberArea = new double[] { 2, 64 };
        #endregion

        #region 초기화
        public UserGraphicASCIIInput()
        {
            InitializeComponent();
            Unloaded += UserGraphicASCIIInput_Unloaded;
        }

        /// <summary>
        /// Drops the reference to the edited object on unload; since the handlers write to Data,
        /// Load must run again before editing resumes.
        /// </summary>
        void UserGraphicASCIIInput_Unloaded(object sender, RoutedEventArgs e) { Data = null; }

        public void Load(ProjectData Pdata, GraphicASCIIInput _Data)
        {
            this.Data = _Data;

            // Address
            txtexAddress.Load(Pdata, Data.Address, new List<DeviceCodeArea>() { DeviceCodeArea.Word, DeviceCodeArea.Float, DeviceCodeArea.DINT, DeviceCodeArea.UDINT });

            // InpotType 입력 방식
            txtexinputType.ListData = InputTypeListData;
            txtexinputType.EventTextChanged = (e) =>
            {
                Data.inputType = (TextInputType)e.Text.ToInteger();
                switch (Data.inputType)
                {
                    // DIRECT re-enables length and swap. COMMAND disables swap and writes false
                    // into it, but leaves the length editor's enabled state as it was. For
                    // example, switching DIRECT, then COMMAND, then DIRECT ends with swap enabled
                    // again but still showing false until edited.
                    case TextInputType.DIRECT: txtexTextLength.IsEnabled = true; txtexUseSwap.IsEnabled = true; break;
                    case TextInputType.COMMAND: txtexUseSwap.IsEnabled = false; txtexUseSwap.Text = "false"; break;
                }
                FireEventPropertyChanged();
            };
            txtexinputType.Text = Data.inputType.ToInteger().ToString();

            // UseEncryption 암호화 사용여부
            txtexUseEncryption.EventTextChanged = (e) =>
            {
                Data.UseEncryption = e.Text.ToBool();
                FireEventPropertyChanged();
            };
            txtexUseEncryption.Text = Data.UseEncryption.ToString();

            // TextLength 문자열 크기
            txtexTextLength.NumberArea = TextLengthNumberArea;
            txtexTextLength.EventTextChanged = (e) =>
            {
                // The byte cast keeps the low 8 bits, so values above 255 wrap (300 becomes 44);
                // the default 2 to 64 range fits within a byte.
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
        /// Like the other SET_ methods, a null reference is ignored and exceptions are swallowed.
        /// Only the group box layout is applied, with no data list.
        /// </summary>
        public void SET_GRAPHICASCIIINPUT_GROUPBOX(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(grcharsetting, data);		// 그룹박스 참조
            } catch { }
        }

        public void SET_GRAPHICASCIIINPUT_TYPES(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.RefTrans_Enum(data, ref InputTypeListData);	// 입력형식 참조 열거형
                ReferenceFileFunc.LayoutControl(txtexinputType, data);
            } catch { }
        }

        public void SET_GRAPHICASCIIINPUT_BYTESWAP(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(txtexUseSwap, data);		// 바이트 스왑(Word Type 일 경우) 사용여부 참조 열거형
            } catch { }
        }

        public void SET_GRAPHICASCIIINPUT_BYTECOUNT(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // The returned range replaces the field, which Load reads when it runs.
                TextLengthNumberArea = ReferenceFileFunc.RefTarns_Range(data, TextLengthNumberArea);	// 문자열 크기 바이트 단위 (범위) 참조 정수
                ReferenceFileFunc.LayoutControl(txtexTextLength, data);
            } catch { }
        }

        public void SET_GRAPHICASCIIINPUT_USEENCRYPTION(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(txtexUseEncryption, data);	// 암호화 사용여부 참조 열거형
            } catch { }
        }
        #endregion
    }
}
