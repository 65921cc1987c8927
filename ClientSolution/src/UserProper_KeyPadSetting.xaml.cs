/*
 * Binds a KeypadSetting object to a panel of text boxes, so that edits to the keypad options are
 * written back into that object and reported to a listener. Load stores the project and the
 * setting. It then wires each field's text box with an EventTextChanged handler and seeds the box
 * from the current value. Each handler parses the text and, if the value differs from the stored
 * field and the control is loaded, captures the prior state, assigns the field and passes that
 * prior state to EventPropertyChanged. The three boolean fields also enable or disable a dependent
 * panel or box. The screen-ID button opens a keypad-screen picker, and the SET_ methods apply
 * ReferenceStruct layout data to single controls.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using sydetro.Type;
using LibrarySolution;
using MessageBox = sydetro.Type.MessageBoxEx;
using sydetro;
using static sydetro.iasm;

namespace ClientSolution
{
    /// <summary>
    /// UserProper_KeyPadSetting.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class UserProper_KeyPadSetting : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// The setting being edited; every handler wired in Load reads and writes its fields.
        /// </summary>
        private KeypadSetting Data;
        /// <summary>
        /// Project data passed to ScreenFunc.ScreenExist and to the screen picker.
        /// </summary>
        private ProjectData Pdata;
        MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;
        #region Event
        /// <summary>
        /// Listener called after a field changes, receiving the state from before the change; while
        /// it is null, changes are applied without notice.
        /// </summary>
        public System.Action<KeypadSetting> EventPropertyChanged = null;
        private void FireEventPropertyChanged(KeypadSetting BeforeData)
        {
            if (EventPropertyChanged != null)
            {
                EventPropertyChanged(BeforeData);
            }
        }
        #endregion
        public UserProper_KeyPadSetting()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Data and Pdata are set only here, and every handler and the screen-ID button read them,
        /// so this must run before the control is used. In each section the handler is assigned
        /// first and the box's Text is seeded from Data afterwards.
        /// </summary>
        public void Load(ProjectData m_Pdata, KeypadSetting m_Data)
        {
            Data = m_Data;
            Pdata = m_Pdata;

            #region UseKeyPad
            txtexUseKeyPad.EventTextChanged = (e) =>
            {
                // The text is parsed on every change, but the field is touched only when the
                // parsed value differs, so re-entering the current value raises no event.
                bool flag = e.Text.ToBool();

                if (flag != Data.UseKeyPad)
                {
                    // When the value differs but the control isn't loaded yet, the handler leaves
                    // here before changing Data, raising the event or updating spmain's enabled
                    // state.
                    if (!this.IsLoaded)
                        return;
                    KeypadSetting Before = new KeypadSetting();
                    // Before is obtained from Data ahead of the assignment below, so the listener
                    // receives the values as they were before this edit.
                    Before = sydetro.iasm.Convert.CopyHwCommStruct<KeypadSetting>(Data);

                    Data.UseKeyPad = flag;
                    FireEventPropertyChanged(Before);
                }

                // This runs whenever the handler gets this far, even for an unchanged value, so
                // spmain tracks Data.UseKeyPad. For example, if flag is true, the field was false
                // and the control is loaded, the field becomes true, the listener gets the old
                // state and spmain is enabled.
                if (Data.UseKeyPad)
                {
                    spmain.IsEnabled = true;
                }
                else
                {
                    spmain.IsEnabled = false;
                }
            };

            // Seeds the box from the stored value after the handler is in place.
            txtexUseKeyPad.Text = Data.UseKeyPad.ToString();
            #endregion

            #region ScreenID
            txtexScreenID.EventTextChanged = (e) =>
            {
                int key = e.Text.ToInteger();

                // Uses the same compare-then-update step as the keypad switch, but has no
                // dependent panel to enable.
                if (key != Data.ScreenID)
                {
                    if (!this.IsLoaded)
                        return;
                    KeypadSetting Before = new KeypadSetting();
                    Before = sydetro.iasm.Convert.CopyHwCommStruct<KeypadSetting>(Data);

                    Data.ScreenID = key;
                    FireEventPropertyChanged(Before);
                }
            };

            txtexScreenID.Text = Data.ScreenID.ToString();
            #endregion

            #region FixWindowLocation
            txtexFixWindowLocation.EventTextChanged = (e) =>
            {
                bool flag = e.Text.ToBool();
                 
                if (flag != Data.FixWindowLocation)
                {
                    if (!this.IsLoaded)
                        return;
                    KeypadSetting Before = new KeypadSetting();
                    Before = sydetro.iasm.Convert.CopyHwCommStruct<KeypadSetting>(Data);

                    Data.FixWindowLocation = flag;
                    FireEventPropertyChanged(Before);
                }

                // sppos is enabled only while FixWindowLocation is true.
                if (Data.FixWindowLocation)
                {
                    sppos.IsEnabled = true;
                }
                else
                {
                    sppos.IsEnabled = false;
                }

            };

            txtexFixWindowLocation.Text = Data.FixWindowLocation.ToString();
            #endregion

            #region Xpos
            txtexXpos.EventTextChanged = (e) =>
            {
                int key = e.Text.ToInteger();

                // Xpos and Ypos store whatever integer ToInteger yields; no range check is made
                // here.
                if (key != Data.Xpos)
                {
                    if (!this.IsLoaded)
                        return;
                    KeypadSetting Before = new KeypadSetting();
                    Before = sydetro.iasm.Convert.CopyHwCommStruct<KeypadSetting>(Data);

                    Data.Xpos = key;
                    FireEventPropertyChanged(Before);
                }
            };

            txtexXpos.Text = Data.Xpos.ToString();
            #endregion

            #region Ypos
            txtexYpos.EventTextChanged = (e) =>
            {
                int key = e.Text.ToInteger();

                if (key != Data.Ypos)
                {
                    if (!this.IsLoaded)
                        return;
                    KeypadSetting Before = new KeypadSetting();
                    Before = sydetro.iasm.Convert.CopyHwCommStruct<KeypadSetting>(Data);

                    Data.Ypos = key;
                    FireEventPropertyChanged(Before);
                }
            };

            txtexYpos.Text = Data.Ypos.ToString();
            #endregion

            #region UseAutoCursor
            txtexUseAutoCursor.EventTextChanged = (e) =>
            {
                bool flag = e.Text.ToBool();

                if (flag != Data.UseAutoCursor)
                {
                    if (!this.IsLoaded)
                        return;
                    KeypadSetting Before = new KeypadSetting();
                    Before = sydetro.iasm.Convert.CopyHwCommStruct<KeypadSetting>(Data);

                    Data.UseAutoCursor = flag;
                    FireEventPropertyChanged(Before);
                }

                // spautocur follows UseAutoCursor in the same way that spmain follows UseKeyPad.
                if (Data.UseAutoCursor)
                {
                    spautocur.IsEnabled = true;
                }
                else
                {
                    spautocur.IsEnabled = false;
                }
            };

            txtexUseAutoCursor.Text = Data.UseAutoCursor.ToString();
            #endregion

            #region InputSequence
            txtexInputSequence.EventTextChanged = (e) =>
            {
                int key = e.Text.ToInteger();

                // The input sequence is stored as a plain integer with the same equality and
                // loaded checks.
                if (key != Data.InputSequence)
                {
                    if (!this.IsLoaded)
                        return;
                    KeypadSetting Before = new KeypadSetting();
                    Before = sydetro.iasm.Convert.CopyHwCommStruct<KeypadSetting>(Data);

                    Data.InputSequence = key;
                    FireEventPropertyChanged(Before);
                }
            };

            txtexInputSequence.Text = Data.InputSequence.ToString();
            #endregion

            #region UseGroup
            txtexUseGroup.EventTextChanged = (e) =>
            {
                bool flag = e.Text.ToBool();

                if (flag != Data.UseGroup)
                {
                    if (!this.IsLoaded)
                        return;
                    KeypadSetting Before = new KeypadSetting();
                    Before = sydetro.iasm.Convert.CopyHwCommStruct<KeypadSetting>(Data);

                    Data.UseGroup = flag;
                    FireEventPropertyChanged(Before);
                }

                // The group-number box is editable only while UseGroup is true; turning grouping
                // off keeps the stored GroupNo unchanged.
                if (Data.UseGroup)
                {
                    txtexGroupNo.IsEnabled = true;
                }
                else
                {
                    txtexGroupNo.IsEnabled = false;
                }
            };

            txtexUseGroup.Text = Data.UseGroup.ToString();
            #endregion

            #region GroupNo
            txtexGroupNo.EventTextChanged = (e) =>
            {
                int key = e.Text.ToInteger();

                if (key != Data.GroupNo)
                {
                    if (!this.IsLoaded)
                        return;
                    KeypadSetting Before = new KeypadSetting();
                    Before = sydetro.iasm.Convert.CopyHwCommStruct<KeypadSetting>(Data);

                    Data.GroupNo = key;
                    FireEventPropertyChanged(Before);
                }
            };

            txtexGroupNo.Text = Data.GroupNo.ToString();
            #endregion
        }

        #region 윈도우 선택 이벤트 함수
        /// <summary>
        /// First checks that the project has at least one keypad screen; if it has none, the method
        /// shows an error using the resource text (or its fallback string) and stops.
        /// </summary>
        private void btnScreenIdSearch_Click(object sender, MouseButtonEventArgs e)
        {
            if (ScreenFunc.ScreenExist(Pdata, ScreenType.Keypad) == false)
            {
                MessageBox.Show(Module.GetAppResource("__SYS_0596", "키화면이 존재하지 않습니다."), MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            FrmWindowsSelect frmWindowSelect = new FrmWindowsSelect();
            // Making this control's window the owner keeps the modal picker above that window.
            frmWindowSelect.Owner = Window.GetWindow(this);
            // The picker preselects the current Data.ScreenID and offers only keypad screens.
            frmWindowSelect.Load(Pdata, Data.ScreenID, new List<ScreenType> { ScreenType.Keypad }, null);

            if (frmWindowSelect.ShowDialog() == true)
            {
                // Data.ScreenID is not assigned here; any update goes through the box's
                // EventTextChanged handler, with its loaded and equality checks.
                txtexScreenID.Text = frmWindowSelect.ScreenID.ToString();
            }
        }
        #endregion
        /// <summary>
        /// 키패드 출력기능
        /// </summary>
        /// <param name="data"></param>
        public void SET_KEYPAD_GROUPBOX(ReferenceStruct data)
        {
            // As in every SET_ method below, a null ReferenceStruct is ignored and any exception
            // from LayoutControl is swallowed, so a failing layout entry never reaches the caller.
            // This one applies the layout to the whole control.
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(this, data);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 키패드 사용여부 true or false
        /// </summary>
        /// <param name="data"></param>
        public void SET_KEYPAD_USEKEYPAD(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(txtexUseKeyPad, data);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 키패드 화면 지정 ID(지정화면 숫자정보)
        /// </summary>
        /// <param name="data"></param>
        public void SET_KEYPAD_SCREENID(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(txtexScreenID, data);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 키패드 화면지정 버튼
        /// </summary>
        /// <param name="data"></param>
        public void SET_KEYPAD_SCREENIDBUTTON(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(btnScreenIdSearch, data);
            }
            catch
            {
            }
        }

        /// <summary>
        ///  지정된화면 출력기능
        /// </summary>
        /// <param name="data"></param>
        public void SET_KEYPAD_FIXWINDOWLOCATION_GROUPBOX(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // Applies the same layout entry to both the switch box and sppos; if the first
                // call throws, the second is skipped.
                ReferenceFileFunc.LayoutControl(txtexFixWindowLocation, data);
                ReferenceFileFunc.LayoutControl(sppos, data);
            }
            catch
            {
            }
        }
        /// <summary>
        /// 지정된화면 출력기능
        /// </summary>
        /// <param name="data"></param>
        public void SET_KEYPAD_FIXWINDOWLOCATION(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(txtexFixWindowLocation, data);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 키패드 X 화면위치
        /// </summary>
        /// <param name="data"></param>
        public void SET_KEYPAD_XPOS(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(txtexXpos, data);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 키패드 Y 화면 위치
        /// </summary>
        /// <param name="data"></param>
        public void SET_KEYPAD_YPOS(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(txtexYpos, data);
            }
            catch
            {
            }
        }

        /// <summary>
        ///  순차입력 기능
        /// </summary>
        /// <param name="data"></param>
        public void SET_KEYPAD_USEAUTOCURSOR_GROUPBOX(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // Applies one layout entry to both the switch box and spautocur; a throw on the
                // first call skips the second.
                ReferenceFileFunc.LayoutControl(txtexUseAutoCursor, data);
                ReferenceFileFunc.LayoutControl(spautocur, data);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 순차입력 기능(true, false)
        /// </summary>
        /// <param name="data"></param>
        public void SET_KEYPAD_USEAUTOCURSOR(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(txtexUseAutoCursor, data);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Applies layout data to the input-sequence box, with the same null check and swallowed
        /// exceptions.
        /// </summary>
        public void SET_KEYPAD_INPUTSEQUENCE(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(txtexInputSequence, data);
            }
            catch
            {
            }
        }

        /// <summary>
        ///  그룹클릭 사용여부
        /// </summary>
        /// <param name="data"></param>
        public void SET_KEYPAD_USEGROUP(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(txtexUseGroup, data);
            }
            catch
            {
            }
        }
        /// <summary>
        /// 그룹클릭 그룹번호
        /// </summary>
        /// <param name="data"></param>
        public void SET_KEYPAD_GROUPNO(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(txtexGroupNo, data);
            }
            catch
            {
            }
        }
    }
}
