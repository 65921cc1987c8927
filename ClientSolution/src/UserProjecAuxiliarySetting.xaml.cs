/*
 * Edits an AuxiliarySetting object through a WPF user control. Load ties each input control to one
 * field of the setting, so every text change writes straight back into it, and then fills the
 * control from the stored value. The SET_PROJECT_AUXILIARY_* methods apply reference data to the
 * controls: layout, list entries, numeric ranges, which corners are visible and how many can be
 * picked. Load copies whatever range and list references the fields hold at that moment, so
 * reference data applied afterwards may not reach the controls. The menu-key corner checkboxes
 * stay in step with Data.MenuKeyLocation in both directions, guarded by ischeckboxSet.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using sydetro;
using sydetro.Type;
using LibrarySolution;
using MessageBox = sydetro.Type.MessageBoxEx;

namespace ClientSolution
{
    /// <summary>
    /// UserProjecAuxiliarySetting.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class UserProjecAuxiliarySetting : UserControl
    {
        /// <summary>
        /// The setting being edited. Every handler wired in Load and the checkbox handlers write
        /// into it, so Load must run before any of them fires.
        /// </summary>
        private AuxiliarySetting Data;
        /// <summary>
        /// Evaluated when the control is constructed, before InitializeComponent; the cast throws
        /// if ClientMain holds an object that is not a MainWindow.
        /// </summary>
        private MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;
        public UserProjecAuxiliarySetting()
        {
            InitializeComponent();


        }
        /// <summary>
        /// Invoked by the ScreenDirect handler after the new value is stored, so a listener reading
        /// Data.ScreenDirect sees the updated value.
        /// </summary>
        public Action AuxScreenDirectChanged = null;

        public void Load(AuxiliarySetting m_Data, ModelSetting m_TargetMachine)
        {
            this.Data = m_Data;
            // The list reference is taken now, so a list replaced later by
            // SET_PROJECT_AUXILIARY_IMAGECOLOR is not seen by this control.
            ImageColor.ListData = ImageColorListData;
            ImageColor.EventTextChanged = (e) =>
            {
                // The control's text carries the enum's numeric code: for example "1" is parsed to
                // 1 and cast to the ImageColor value with that number.
                this.Data.ImageColor = (ImageColor)e.Text.ToInteger();
            };
            // The stored enum is written as its integer string, the same form the handler above
            // parses back.
            ImageColor.Text = this.Data.ImageColor.ToInteger().ToString();

            ScreenDirect.ListData = ScreenDirectListData;
            ScreenDirect.EventTextChanged = (e) =>
            {
                this.Data.ScreenDirect = (ScreenDirect)e.Text.ToInteger();
                if (AuxScreenDirectChanged != null) AuxScreenDirectChanged();
            };
            ScreenDirect.Text = this.Data.ScreenDirect.ToInteger().ToString();

            // NumberArea receives the current BackLightRange array, which is either the default 0
            // to 10 or the range set by SET_PROJECT_AUXILIARY_BACKLIGHTOFFTIME.
            BackLightOffTime.NumberArea = BackLightRange;
            BackLightOffTime.EventTextChanged = (e) =>
            {
                this.Data.BackLightOffTime = e.Text.ToUShort();
            };
            BackLightOffTime.Text = this.Data.BackLightOffTime.ToString();

            BuzzerOn.EventTextChanged = (e) =>
            {
                this.Data.BuzzerOn = e.Text.ToBool();
            };
            // bool.ToString gives "True" or "False", which the handler turns back into a bool with
            // ToBool.
            BuzzerOn.Text = this.Data.BuzzerOn.ToString();

            StaticNumber.NumberArea = GPLPRange;
            StaticNumber.EventTextChanged = (e) =>
            {
                this.Data.StaticNumber = e.Text.ToInteger();
            };
            StaticNumber.Text = this.Data.StaticNumber.ToString();

            DateType.ListData = DateTypeListData;
            DateType.EventTextChanged = (e) =>
            {
                this.Data.DateType = (AssistanceDateType)e.Text.ToInteger();
            };
            DateType.Text = this.Data.DateType.ToInteger().ToString();

            // Only the handler is wired here; the shown value and visibility of LatchOn depend on
            // the model and are set in SetLatchOn.
            LatchOn.EventTextChanged = (e) =>
            {
                this.Data.LatchOn = e.Text.ToBool();
            };

            // 보조 기능에 LATCHON이 해당 기종에 따른 메뉴키 설정으로 셋팅 하기 때문에 해당 함수 실행 
            SetLatchOn(m_TargetMachine);

            // While set, the checkbox handlers return at once, so checking boxes from the stored
            // list does not add entries to the collection this loop is enumerating.
            ischeckboxSet = true;
            // Boxes are only ever checked here and never cleared, and a value outside the four
            // known corners changes nothing.
            foreach (MenuKeyLocation menukey in this.Data.MenuKeyLocation)
            {
                switch (menukey)
                {
                    case MenuKeyLocation.LEFT_TOP:
                        cbtopleft.IsChecked = true;
                        break;
                    case MenuKeyLocation.RIGHT_TOP:
                        cbtopright.IsChecked = true;
                        break;
                    case MenuKeyLocation.LEFT_BOTTOM:
                        cbbottomleft.IsChecked = true;
                        break;
                    case MenuKeyLocation.RIGHT_BOTTOM:
                        cbbottomright.IsChecked = true;
                        break;
                }
            }

            // From here on, user clicks on the boxes update Data.MenuKeyLocation again.
            ischeckboxSet = false;
        }

        /// <summary>
        /// If the model ID is in the fixed set, LatchOn is shown with the stored value. For any
        /// other model it is hidden and shows "False" whatever Data.LatchOn holds.
        /// </summary>
        public void SetLatchOn(ModelSetting m_TargetMachine)
        {
            // 메뉴키의 전등제어메뉴키가 필요한 기종의 수가 해당 두가지 일경우(그룹 전등제어키 설정) 메뉴키 설정탭에서 '전등제어메뉴키'를 설정 시
            // 보조기능에서 'ON/회로단위(LatchOn)'설정하여 화면에 나온다.(보조기능의 장등제어메뉴키)
            // 메뉴키의 '전등제어메뉴키'의 수가 4개인 기종은 그룹 전등 제어키로 아무런 설정없이 '전등제어메뉴키'가 '전등제어메뉴키' 탭에서 설정 된다.
            int iModelid = m_TargetMachine.ModelID.ToInteger();
            // A model ID must match one of these values exactly to make LatchOn visible.
            HashSet<int> hashCategory = new HashSet<int>()
            {34833,34834,34849,34850,34881,34882,34913,34914};
            if (hashCategory.Contains(iModelid))
            {
                // 해당 '그룹 전등 제어키'에서 설정의 조건(전등제어메뉴키수 2) 해당되는 기종이 여부에 따라 전등제어키 설정 체크
                LatchOn.Text = Data.LatchOn.ToString();
                LatchOn.Visibility = Visibility.Visible;
            }
            else
            {
                // 해당 '그룹 전등 제어키'에서 설정의 조건(전등제어메뉴키수 2) 해당되는 기종이 여부에 따라 전등제어키 설정 체크
                LatchOn.Text = false.ToString(); ;
                // Hidden rather than Collapsed, so the control still takes up its place in the
                // layout.
                LatchOn.Visibility = Visibility.Hidden;
            }
        }

        /// <summary>
        /// Set only while Load fills the boxes from stored data.
        /// </summary>
        private bool ischeckboxSet = false;
        /// <summary>
        /// One handler serves all four corner boxes; it finds out which box was clicked by
        /// comparing the sender's reference with each named box.
        /// </summary>
        private void ctopright_Checked(object sender, RoutedEventArgs e)
        {
            if (ischeckboxSet) return;
            var USEcontrol = sender as CheckBox;

            int select = 0;
            // Every child of grcheckbox is cast to CheckBox, so any other element placed in that
            // grid would throw here. The count already includes the box just checked, so a count
            // above MenuSelectMax means the user tried one corner too many.
            foreach (CheckBox checkbox in grcheckbox.Children)
            {
                if (checkbox.IsChecked == true) select++;
            }
            // Example: with MenuSelectMax 2 and two boxes already checked, checking a third makes
            // select 3, so the new box is unchecked again and a message is shown.
            if (select > MenuSelectMax)
            {
                e.Handled = true;
                // Unchecking raises ctopright_Unchecked, which tries to remove a corner that was
                // never added.
                USEcontrol.IsChecked = false;
                MessageBox.Show(iasm.Module.GetAppResource("__SYS_1733", "최대 2개 이상 선택 할 수 없습니다."));
                return;
            }

            // A sender that is not one of the four boxes adds nothing.
            if (USEcontrol == cbtopleft)
                Data.MenuKeyLocation.Add(MenuKeyLocation.LEFT_TOP);
            else if (USEcontrol == cbtopright)
                Data.MenuKeyLocation.Add(MenuKeyLocation.RIGHT_TOP);
            else if (USEcontrol == cbbottomleft)
                Data.MenuKeyLocation.Add(MenuKeyLocation.LEFT_BOTTOM);
            else if (USEcontrol == cbbottomright)
                Data.MenuKeyLocation.Add(MenuKeyLocation.RIGHT_BOTTOM);
        }

        /// <summary>
        /// Mirrors the Checked handler: the box that was cleared removes its own corner from the
        /// list.
        /// </summary>
        private void ctopright_Unchecked(object sender, RoutedEventArgs e)
        {
            if (ischeckboxSet) return;
            var USEcontrol = sender as CheckBox;
            if (USEcontrol == cbtopleft)
                Data.MenuKeyLocation.Remove(MenuKeyLocation.LEFT_TOP);
            else if (USEcontrol == cbtopright)
                Data.MenuKeyLocation.Remove(MenuKeyLocation.RIGHT_TOP);
            else if (USEcontrol == cbbottomleft)
                Data.MenuKeyLocation.Remove(MenuKeyLocation.LEFT_BOTTOM);
            else if (USEcontrol == cbbottomright)
                Data.MenuKeyLocation.Remove(MenuKeyLocation.RIGHT_BOTTOM);
        }

        #region [PROJECT - AUXILIARY - GROUPBOX]
        /// <summary>
        /// A null argument means there is no reference data for this item, and the layout is left
        /// as it is; any exception from the layout call is swallowed.
        /// </summary>
        public void SET_PROJECT_AUXILIARY_GROUPBOX(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(grsetting, data);
            }
            catch { }
        }
        #endregion

        #region [PROJECT - AUXILIARY - IMAGE COLOR(CmCodeNo : 0150)]
        /// <summary>
        /// Built when the field is initialised, from the common code table for the ImageColor enum;
        /// it serves as the default until reference data replaces it.
        /// </summary>
        List<NameValue> ImageColorListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(ImageColor));
        public void SET_PROJECT_AUXILIARY_IMAGECOLOR(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                // Passed by ref, so the reference data may change or replace the list that Load
                // later gives to the control.
                ReferenceFileFunc.RefTrans_Enum(data, ref ImageColorListData);
              
                ReferenceFileFunc.LayoutControl(ImageColor, data);
            }
            catch { }
        }
        #endregion

        #region [PROJECT - AUXILIARY - SCREENDIRECT(CmCodeNo : 0460)]
        /// <summary>
        /// Default list for the ScreenDirect enum, built the same way as the image colour list.
        /// </summary>
        List<NameValue> ScreenDirectListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(ScreenDirect));
        public void SET_PROJECT_AUXILIARY_SCREENDIRECT(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                ReferenceFileFunc.RefTrans_Enum(data, ref ScreenDirectListData);

                ReferenceFileFunc.LayoutControl(ScreenDirect, data);
            }
            catch { }
        }
        #endregion

        #region [PROJECT - AUXILIARY - BACKLIGHTOFFTIME(CmCodeNo : 0500)]
        /// <summary>
        /// Default range of 0 to 10; the returned array replaces it once reference data is applied.
        /// </summary>
        double[] BackLightRange = { 0, 10 };
        public void SET_PROJECT_AUXILIARY_BACKLIGHTOFFTIME(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                // The field is reassigned here, so this only takes effect if it runs before Load
                // reads BackLightRange.
                BackLightRange = ReferenceFileFunc.RefTarns_Range(data, BackLightRange);
                ReferenceFileFunc.LayoutControl(BackLightOffTime, data);
            }
            catch { }
        }
        #endregion

        #region [PROJECT - AUXILIARY - BUZZERON(CmCodeNo : 0510)]
        public void SET_PROJECT_AUXILIARY_BUZZERON(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                ReferenceFileFunc.LayoutControl(BuzzerOn, data);
            }
            catch { }
        }
        #endregion

        #region [PROJECT - AUXILIARY - STATICNUMBER(CmCodeNo : 0520)]
        /// <summary>
        /// Numeric range for StaticNumber. It works the same way as BackLightRange and also starts
        /// at 0 to 10.
        /// </summary>
        double[] GPLPRange = { 0, 10 };
        public void SET_PROJECT_AUXILIARY_STATICNUMBER(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                GPLPRange = ReferenceFileFunc.RefTarns_Range(data, GPLPRange);
                ReferenceFileFunc.LayoutControl(StaticNumber, data);
            }
            catch { }
        }
        #endregion

        #region [PROJECT - AUXILIARY - DATETYPE(CmCodeNo : 0530)]
        /// <summary>
        /// Default list of date formats, built from the AssistanceDateType enum.
        /// </summary>
        List<NameValue> DateTypeListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(AssistanceDateType));
        public void SET_PROJECT_AUXILIARY_DATETYPE(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                ReferenceFileFunc.RefTrans_Enum(data, ref DateTypeListData);

                ReferenceFileFunc.LayoutControl(DateType, data);
            }
            catch { }
        }
        #endregion

        #region [PROJECT - AUXILIARY - MENUKEYLOCATION(CmCodeNo : 0540)]
        /// <summary>
        /// Lays out the group box around the corner checkboxes; grcheckbox itself is laid out in
        /// SET_PROJECT_AUXILIARY_MENUKEYLOCATION.
        /// </summary>
        public void SET_PROJECT_AUXILIARY_MENUKEYLOCATION_GROUPBOX(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(grmenulocation, data);
            }
            catch { }
        }
        #endregion

        //최대 선택 가능한 TARGET
        private int MenuSelectMax = 2;


        #region 보조기능 설정
        #region [PROJECT - AUXILIARY - MENUKEYLOCATION(CmCodeNo : 0540)]
        /// <summary>
        /// Each entry in RangeOrList is cast to MenuKeyLocation and makes the matching corner box
        /// visible. Boxes not listed keep the visibility they already had. The first entry of
        /// ValueArray1 can also replace the selection cap, which starts at 2.
        /// </summary>
        public void SET_PROJECT_AUXILIARY_MENUKEYLOCATION(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                ReferenceFileFunc.LayoutControl(grcheckbox, data);

                // An empty list leaves the visibility of every box unchanged.
                if (data.RangeOrList.Count != 0)
                {
                    foreach (var value in data.RangeOrList)
                    {
                        var checkboxdata = (MenuKeyLocation)value;
                        switch (checkboxdata)
                        {
                            case MenuKeyLocation.LEFT_TOP:
                                cbtopleft.Visibility = Visibility.Visible; break;
                            case MenuKeyLocation.RIGHT_TOP:
                                cbtopright.Visibility = Visibility.Visible; break;
                            case MenuKeyLocation.LEFT_BOTTOM:
                                cbbottomleft.Visibility = Visibility.Visible; break;
                            case MenuKeyLocation.RIGHT_BOTTOM:
                                cbbottomright.Visibility = Visibility.Visible; break;

                        }

                    }
                }

                if (data.ValueArray1 != null)
                {
                    if (data.ValueArray1.Count >= 1)
                    {
                        // Example: a first entry of "3" raises the cap to three corners; a missing
                        // or non-numeric entry leaves the cap as it was.
                        if (data.ValueArray1[0].isNumber())
                        {
                            MenuSelectMax = data.ValueArray1[0].ToInteger();
                        }
                    }
                }
            }
            catch { }
        }
        #endregion

        #region [PROJECT - AUXILIARY - LATCHON(CmCodeNo : 0550)]
        /// <summary>
        /// Lays out the LatchOn control; its visibility and shown value are also set by SetLatchOn
        /// for the current model.
        /// </summary>
        public void SET_PROJECT_AUXILIARY_LATCHON(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                ReferenceFileFunc.LayoutControl(LatchOn, data);
            }
            catch
            {
            }
        }
        #endregion
        #endregion
    }
}
