/*
 * Edits a CommonSetting object inside a WPF user control. Load keeps the project data and the
 * setting, shows only the group boxes named in the view list, creates any missing sub-objects for
 * them, and binds each shown editor in both directions: it fills the editor from the setting and
 * installs change handlers that write edits back. The SET_ methods apply ReferenceStruct layout
 * data to single controls, and some of them also replace numeric ranges or narrow the allowed
 * translate types. Load reads those ranges and type lists, so those calls belong before Load. The
 * click-option handlers keep minimum click time and confirm window from both being on, and the
 * find button lets the user pick a window screen id.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using sydetro;
using LibrarySolution;
using sydetro.Wpf.Tool.UI;

namespace ClientSolution
{
    /// <summary>
    /// UserCommonSetting.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class UserCommonSetting : UserControl
    {
        /// <summary>
        /// Each value names one group box that Load makes visible: Visble shows grvisble, Offset
        /// shows grOffsetUse, OffsetRead shows grUseRead, OffsetWrite shows grUseWrite, Auth shows
        /// grauth, Click shows grclick and Enable shows grenable.
        /// </summary>
        public enum CommonSettingViews
        {
            Visble = 0,
            Offset = 1,
            OffsetRead = 2,
            OffsetWrite = 3,
            Auth = 4,
            Click = 5,
            Enable = 6
        }


        #region Menber
        /// <summary>
        /// The setting being edited. Load stores it, and every change handler installed by Load
        /// writes into it, so the caller sees edits through the object it passed in.
        /// </summary>
        private CommonSetting Data;
        /// <summary>
        /// Project data that is passed to the condition and address editors and used by the find
        /// button to check for and list window screens.
        /// </summary>
        private ProjectData PData;

        public Action<CommonSetting> EventPropertyChanged = null;

        #region Reference
        /// <summary>
        /// Handed to both condition editors during Load, so it must be set before Load for them to
        /// receive it.
        /// </summary>
        public AddressExtend WordAreaDefaultData = null;
        #endregion

        /// <summary>
        /// Minimum and maximum for the minimum click time box, from 0 to int.MaxValue.
        /// SET_CLICKOPTION_MINCLICKTIME replaces this field, and Load passes whatever the field
        /// holds at that moment.
        /// </summary>
        double[] MinClickTimeNumberArea = new double[] { 0, 2147483647 };
        /// <summary>
        /// Range for the confirm window auto-hide box, replaceable by
        /// SET_CLICKOPTION_CONFIRMWINDOWAUTOHIDE before Load.
        /// </summary>
        double[] ConfirmWindowAutoHide = new double[] { 0, 2147483647 };
        /// <summary>
        /// Translate types offered by the visible-condition editor. SET_INTERLOCK_DISPLAY_TRANSTYPE
        /// can only remove entries from this list, never add them back, for the lifetime of this
        /// control.
        /// </summary>
        List<TranslateType> SupportDisplayTranslateType = new List<TranslateType>() { TranslateType.None, TranslateType.BitFalse, TranslateType.BitTrue, TranslateType.Coil };
        /// <summary>
        /// Translate types offered by the enable-condition editor, narrowed the same way by
        /// SET_INTERLOCK_CONTROL_TRANSTYPE.
        /// </summary>
        List<TranslateType> SupportControlTranslateType = new List<TranslateType>() { TranslateType.None, TranslateType.BitFalse, TranslateType.BitTrue, TranslateType.Coil };
        /// <summary>
        /// Range for the write-return box, replaceable by SET_OFFSET_WRITE_DEVICETIME before Load.
        /// </summary>
        double[] WriteReturnNumberArea = new double[] { 0, 2147483647 };
        #endregion


        #region Init
        public UserCommonSetting()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Binds the control to one setting. SettingView chooses the groups to show, and a null
        /// list shows none of them. RemoveValueType is passed unchanged to both condition editors.
        /// A view that appears twice in the list only repeats the same null checks and visibility
        /// change.
        /// </summary>
        public void Load(ProjectData m_Pdata, CommonSetting m__Data, List<CommonSettingViews> SettingView = null, List<NumberValueType> RemoveValueType = null)
        {
            Data = m__Data;
            PData = m_Pdata;

            // Every group starts collapsed, so a group is visible afterwards only if SettingView
            // names it, even when Load runs again with a shorter list.
            grvisble.Visibility = Visibility.Collapsed;
            grOffsetUse.Visibility = Visibility.Collapsed;
            grUseRead.Visibility = Visibility.Collapsed;
            grUseWrite.Visibility = Visibility.Collapsed;
            grauth.Visibility = Visibility.Collapsed;
            grclick.Visibility = Visibility.Collapsed;
            grenable.Visibility = Visibility.Collapsed;

            // Missing sub-objects are created only for the requested views. The later blocks
            // dereference them without checks, and they test group visibility rather than the view
            // list to decide which editors to wire.
            foreach (CommonSettingViews InState in SettingView ?? new List<CommonSettingViews>())
            {
                switch (InState)
                {
                    case CommonSettingViews.Visble:
                        if (Data.CMVisible == null) Data.CMVisible = new VisibleControl();
                        grvisble.Visibility = Visibility.Visible;
                        break;
                    // Offset, OffsetRead and OffsetWrite share one OffsetControl. Whichever of
                    // them comes first creates it, and each one then fills in only its own
                    // address.
                    case CommonSettingViews.Offset:
                        if (Data.CMOffset == null) Data.CMOffset = new OffsetControl();
                        if (Data.CMOffset.OffsetAddress == null) Data.CMOffset.OffsetAddress = new AddressData();
                        grOffsetUse.Visibility = Visibility.Visible;
                        break;
                    case CommonSettingViews.OffsetRead:
                        if (Data.CMOffset == null) Data.CMOffset = new OffsetControl();
                        if (Data.CMOffset.ReadAddress == null) Data.CMOffset.ReadAddress = new AddressData();
                        grUseRead.Visibility = Visibility.Visible;
                        break;
                    case CommonSettingViews.OffsetWrite:
                        if (Data.CMOffset == null) Data.CMOffset = new OffsetControl();
                        if (Data.CMOffset.WriteAddress == null) Data.CMOffset.WriteAddress = new AddressData();
                        grUseWrite.Visibility = Visibility.Visible;
                        break;
                    case CommonSettingViews.Auth:
                        if (Data.CMAuth == null) Data.CMAuth = new ObjectAuth();
                        grauth.Visibility = Visibility.Visible;
                        break;
                    case CommonSettingViews.Click:
                        if (Data.CMClick == null) Data.CMClick = new ClickOption();
                        grclick.Visibility = Visibility.Visible;
                        break;
                    case CommonSettingViews.Enable:
                        if (Data.CMEnable == null) Data.CMEnable = new EnableControl();
                        grenable.Visibility = Visibility.Visible;
                        break;
                }
            }

            if(grvisble.Visibility == Visibility.Visible)
            {
                // The checkbox-style box gives its state as text. The handler turns it into a
                // bool, enables or disables the condition editor to match, and stores the flag.
                CMVisible_UseCondition.EventTextChanged = delegate (TextBoxEx e) 
                {
                    bool Use = e.Text.ToBool();
                    if (Use)
                    {
                        CMVisible_Condition.IsEnabled = true;
                    }
                    else
                    {
                        CMVisible_Condition.IsEnabled = false;
                    }
                    Data.CMVisible.UseCondition = Use;
                };

                // The current flag is shown through Title here, while most other boxes below are
                // seeded through Text.
                CMVisible_UseCondition.Title = Data.CMVisible.UseCondition.ToString();
                // Condition is created on demand so that the condition editor's Load always
                // receives a list to edit.
                if (Data.CMVisible.Condition == null) Data.CMVisible.Condition = new BoolConditionList();
                CMVisible_Condition.BoolTypeNameChange(TranslateType.Coil, sydetro.iasm.Module.GetAppResource("__SYS_0594", "영역", "", "", ""));
                // Receives SupportDisplayTranslateType as it stands now, which is why the
                // TRANSTYPE narrowing must run first.
                CMVisible_Condition.Load(PData, Data.CMVisible.Condition, SupportDisplayTranslateType, RemoveValueType);
                CMVisible_Condition.WordAreaDefaultData = WordAreaDefaultData;
            }

            if(grenable.Visibility == Visibility.Visible)
            {
                // Same pattern as the visible group: the flag enables the enable-condition editor
                // and is stored in CMEnable.UseCondition.
                Cmenable_Usecondition.EventTextChanged = delegate (TextBoxEx e)
                {
                    bool Use = e.Text.ToBool();
                    if (Use)
                    {
                        Cmenable_Condition.IsEnabled = true;
                    }
                    else
                    {
                        Cmenable_Condition.IsEnabled = false;
                    }
                    Data.CMEnable.UseCondition = Use;
                };

                Cmenable_Usecondition.Title = Data.CMEnable.UseCondition.ToString();
                if (Data.CMEnable.Condition == null) Data.CMEnable.Condition = new BoolConditionList();
                // Relabels the Coil translate type in this editor with a localized resource
                // string, as is done for the visible condition.
                Cmenable_Condition.BoolTypeNameChange(TranslateType.Coil, sydetro.iasm.Module.GetAppResource("__SYS_0594", "영역", "", "", ""));
                Cmenable_Condition.Load(PData, Data.CMEnable.Condition, SupportControlTranslateType, RemoveValueType);
                Cmenable_Condition.WordAreaDefaultData = WordAreaDefaultData;
            }

            if (grOffsetUse.Visibility == Visibility.Visible)
            {
                // Turning the offset on or off enables or disables the offset address editor and
                // stores the flag in UseOffSet.
                CMOffset_Useoffset.EventTextChanged = delegate (TextBoxEx e)
                {
                    bool run = e.Text.ToBool();
                    if (run)
                    {
                        CMOffset_OffsetAddress.IsEnabled = true;
                    }
                    else
                    {
                        CMOffset_OffsetAddress.IsEnabled = false;
                    }
                    Data.CMOffset.UseOffSet = run;
                };
                CMOffset_Useoffset.Title = Data.CMOffset.UseOffSet.ToString();    

                // The offset address may only use the DWord, Float, INT or Word device areas. The
                // final false is passed unchanged to the address editor.
                CMOffset_OffsetAddress.Load(PData,Data.CMOffset.OffsetAddress, new List<DeviceCodeArea>() { DeviceCodeArea.DWord, DeviceCodeArea.Float, DeviceCodeArea.INT, DeviceCodeArea.Word }, false );
            }
            if (grUseRead.Visibility == Visibility.Visible)
            {
                // The read flag gates the read address editor and is stored in UseRead.
                CMOffset_UseRead.EventTextChanged = delegate (TextBoxEx e)
                {
                    bool run = e.Text.ToBool();
                    if (run)
                    {
                        CMOffset_ReadAddress.IsEnabled = true;
                    }
                    else
                    {
                        CMOffset_ReadAddress.IsEnabled = false;
                    }
                    Data.CMOffset.UseRead = run;
                };
                CMOffset_UseRead.Title = Data.CMOffset.UseRead.ToString();

                // The read address accepts the same four word-sized areas as the offset address.
                CMOffset_ReadAddress.Load(PData, Data.CMOffset.ReadAddress, new List<DeviceCodeArea>() { DeviceCodeArea.DWord, DeviceCodeArea.Float, DeviceCodeArea.INT, DeviceCodeArea.Word }, false);
            }
            if (grUseWrite.Visibility == Visibility.Visible)
            {
                // The write flag gates both the write address and the write-return value, because
                // the return value belongs to the write.
                CMOffset_UseWrite.EventTextChanged = delegate (TextBoxEx e)
                {
                    bool run = e.Text.ToBool();
                    if (run)
                    {
                        CMOffset_WriteAddress.IsEnabled = true;
                        CMOffset_WriteReturn.IsEnabled = true;
                    }
                    else
                    {
                        CMOffset_WriteAddress.IsEnabled = false;
                        CMOffset_WriteReturn.IsEnabled = false;
                    }
                    Data.CMOffset.UseWrite = run;
                };
                CMOffset_UseWrite.Title = Data.CMOffset.UseWrite.ToString();

                // Unlike the offset and read addresses, the write address is limited to the
                // BitArray area.
                CMOffset_WriteAddress.Load(PData, Data.CMOffset.WriteAddress, new List<DeviceCodeArea>() { DeviceCodeArea.BitArray },false);

                // Takes the WriteReturnNumberArea reference held at this point. A later call to
                // SET_OFFSET_WRITE_DEVICETIME replaces the field but not the value already given
                // to the box.
                CMOffset_WriteReturn.NumberArea = WriteReturnNumberArea;
                CMOffset_WriteReturn.EventTextChanged = delegate (TextBoxEx e)
                {
                    // The text is parsed with ToInteger and stored, so the value stored is
                    // whatever that conversion returns for the current text.
                    Data.CMOffset.WriteReturn = e.Text.ToInteger();
                };
                CMOffset_WriteReturn.Text = Data.CMOffset.WriteReturn.ToString();
            }

            if (grauth.Visibility == Visibility.Visible)
            {
                // The rank picker's choices come from the RankList code table.
                Cauth_ranklist.ListData = LibrarySolution.COMMCODEINFO.GetCommCodeListNameValue(typeof(RankList));
                // The picker's text is a delimited list of rank numbers. The handler rebuilds Rank
                // from it and skips empty pieces, so leading, trailing and doubled delimiters add
                // nothing.
                Cauth_ranklist.EventTextChanged = delegate (TextBoxEx e)
                {
                    string[] Data1 = e.Text.Split(Cauth_ranklist.Delimiter);
                    if (Data.CMAuth.Rank.Count != 0)
                        Data.CMAuth.Rank.Clear();

                    foreach (string Data2 in Data1)
                    {
                        if (string.IsNullOrEmpty(Data2)) continue;
                        Data.CMAuth.Rank.Add((RankList)Data2.ToInteger());
                    }
                };

                // With an empty Rank the text is left as it is. Otherwise, with a delimiter of ','
                // and ranks 1 and 3, the loop builds ",1,3,," and splitting that yields "", "1",
                // "3", "", "", which the handler above reads back as ranks 1 and 3.
                if (Data.CMAuth.Rank.Count != 0)
                {

                    string list = "";
                    list += Cauth_ranklist.Delimiter;
                    foreach (RankList data in Data.CMAuth.Rank)
                        list += ((int)data).ToString() + Cauth_ranklist.Delimiter;
                    list += Cauth_ranklist.Delimiter;
                    Cauth_ranklist.Text = list;
                }

                Cauth_OnlyOneCheck.EventTextChanged = delegate (TextBoxEx e)
                {
                    Data.CMAuth.OnlyOneCheck = e.Text.ToBool();
                };
                Cauth_OnlyOneCheck.Text = Data.CMAuth.OnlyOneCheck.ToString();
                // Turning the no-auth window on enables the id box and shows the find button.
                // Turning it off disables the box and collapses the button.
                Cauth_UseNoAuthWindow.EventTextChanged = delegate (TextBoxEx e)
                {
                    Data.CMAuth.UseNoAuthWindow = e.Text.ToBool();
                    if (Data.CMAuth.UseNoAuthWindow)
                    {
                        Cauth_NoAuthWindowID.IsEnabled = true;
                        Cauth_btnFind.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        Cauth_NoAuthWindowID.IsEnabled = false;
                        Cauth_btnFind.Visibility = Visibility.Collapsed;
                    }
                };
                Cauth_UseNoAuthWindow.Text = Data.CMAuth.UseNoAuthWindow.ToString();
                // Unlike the click and write-return ranges, this range is a fresh array and no
                // SET_ method replaces it.
                Cauth_NoAuthWindowID.NumberArea = new double[] { 0, 2147483647 };
                Cauth_NoAuthWindowID.EventTextChanged = delegate (TextBoxEx e)
                {
                    Data.CMAuth.NoAuthWindowID = e.Text.ToInteger();
                };
                Cauth_NoAuthWindowID.Text = Data.CMAuth.NoAuthWindowID.ToString();
                Cauth_UseSaveHide.EventTextChanged = delegate (TextBoxEx e)
                {
                    Data.CMAuth.UseSaveHide = e.Text.ToBool();
                };
                Cauth_UseSaveHide.Text = Data.CMAuth.UseSaveHide.ToString();

            }
            if (grclick.Visibility == Visibility.Visible)
            {
                // Minimum click time and the confirm window are mutually exclusive. Switching this
                // one on clears ConfirmWindow and rewrites its box text. For example, with
                // ConfirmWindow true, checking minimum click time leaves ConfirmWindow false and
                // UseMinClickTime true.
                COption_UseMinClickTime.EventTextChanged = delegate (TextBoxEx e)
                {
                    bool Use = e.Text.ToBool();
                    if(Use)
                    {
                        if (Data.CMClick.ConfirmWindow)
                        {
                            Data.CMClick.ConfirmWindow = false;
                            COption_ConfirmWindow.Text = Data.CMClick.ConfirmWindow.ToString();
                        }
                    }
                    else
                    {

                    }
                    Data.CMClick.UseMinClickTime = Use;
                    // The time box follows the stored flag, so it is enabled only while the
                    // minimum click time is in use.
                    COption_MinClickTime.IsEnabled = Data.CMClick.UseMinClickTime;
                };
                COption_UseMinClickTime.Text = Data.CMClick.UseMinClickTime.ToString();
                COption_MinClickTime.NumberArea = MinClickTimeNumberArea;
                COption_MinClickTime.EventTextChanged = delegate (TextBoxEx e)
                {
                    Data.CMClick.MinClickTime = e.Text.ToInteger();
                };
                COption_MinClickTime.Text = Data.CMClick.MinClickTime.ToString();
                // The mirror of the minimum click time handler: switching the confirm window on
                // clears UseMinClickTime and updates its box. The auto-hide box is then enabled
                // only while the confirm window is on.
                COption_ConfirmWindow.EventTextChanged = delegate (TextBoxEx e)
                {
                    bool Use = e.Text.ToBool();
                    if(Use)
                    {
                        if (Data.CMClick.UseMinClickTime)
                        {
                            Data.CMClick.UseMinClickTime = false;
                            COption_UseMinClickTime.Text = Data.CMClick.UseMinClickTime.ToString();
                        }
                    }

                    Data.CMClick.ConfirmWindow = Use;
                    COption_ConfirmWindowAutoHide.IsEnabled = Data.CMClick.ConfirmWindow;
                };
                COption_ConfirmWindow.Text = Data.CMClick.ConfirmWindow.ToString();
                COption_ConfirmWindowAutoHide.NumberArea = ConfirmWindowAutoHide;
                COption_ConfirmWindowAutoHide.EventTextChanged = delegate (TextBoxEx e)
                {
                    Data.CMClick.ConfirmWindowAutoHide = e.Text.ToInteger();
                };
                COption_ConfirmWindowAutoHide.Text = Data.CMClick.ConfirmWindowAutoHide.ToString();
            }
        }
        #endregion

        #region function
        #region Authority
        /// <summary>
        /// Handler for the find button. It lets the user choose a window-type screen for the
        /// no-auth window id.
        /// </summary>
        private void Cauth_btnFind_Click(object sender, MouseButtonEventArgs e)
        {
            // Without any window-type screen there is nothing to choose, so a localized stop
            // message is shown and the dialog never opens.
            if (PData.ScreenExist(ScreenType.Window) == false)
            {
                sydetro.Type.MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_0595", "윈도우화면이 존재하지 않습니다.", "", "", ""), MessageBoxButton.OK, MessageBoxImage.Stop);
                return;
            }

            // Owned by the window hosting this control. It opens with the current NoAuthWindowID
            // preselected and offers only screens of type Window.
            FrmWindowsSelect Fv = new FrmWindowsSelect();
            Fv.Owner = Window.GetWindow(this);
            Fv.Load(PData, Data.CMAuth.NoAuthWindowID, new List<ScreenType>() { ScreenType.Window });
            if (Fv.ShowDialog() == true)
            {
                // Only a dialog that returns true changes the id. The id reaches Data through the
                // box's text-changed handler, not through a direct assignment here.
                Cauth_NoAuthWindowID.Text = Fv.ScreenID.ToString();
            }
        }
        #endregion

        #region ReferenceLayout
        /// <summary>
        /// Each SET_ method below follows one pattern: a null ReferenceStruct does nothing, and
        /// otherwise the layout data goes to one control. Any exception is caught and dropped, so
        /// the method always returns normally.
        /// </summary>
        public void SET_OBJECTAUTH_GROUPBOX(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                grauth.LayoutControl(data);
            }
            catch
            {

            }
        }
        public void SET_OBJECTAUTH_RANK(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                Cauth_ranklist.LayoutControl(data);
            }
            catch
            {

            }
        }
        public void SET_OBJECTAUTH_ONLYONECHECK(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                Cauth_OnlyOneCheck.LayoutControl(data);
            }
            catch
            {

            }
        }
        public void SET_OBJECTAUTH_USESAVEHIDE(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                Cauth_UseSaveHide.LayoutControl(data);
            }
            catch
            {

            }
        }
        public void SET_OBJECTAUTH_USENOAUTHWINDOW(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                Cauth_UseNoAuthWindow.LayoutControl(data);
            }
            catch
            {

            }
        }
        public void SET_OBJECTAUTH_NOAUTHWINDOWID(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                Cauth_NoAuthWindowID.LayoutControl(data);
            }
            catch
            {

            }
        }
        public void SET_OBJECTAUTH_NOAUTHWINDOWIDBUTTON(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                Cauth_btnFind.LayoutControl(data);
            }
            catch
            {

            }
        }

        #region ClickOption
        public void SET_CLICKOPTIONGROUPBOX(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                grclick.LayoutControl(data);
            }
            catch
            {

            }
        }
        public void SET_CLICKOPTION_USEMINCLICKTIME(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                COption_UseMinClickTime.LayoutControl(data);
            }
            catch
            {

            }
        }
        public void SET_CLICKOPTION_MINCLICKTIME(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // Replaces the range field with one derived from the reference data and the
                // current range. Load copies the field into the box, so this has to run before
                // Load to affect it.
                MinClickTimeNumberArea = data.RefTarns_Range(MinClickTimeNumberArea);
                COption_MinClickTime.LayoutControl(data);
            }
            catch
            {

            }
        }

        public void SET_CLICKOPTION_CONFIRMWINDOW(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                COption_ConfirmWindow.LayoutControl(data);
            }
            catch
            {

            }
        }
        public void SET_CLICKOPTION_CONFIRMWINDOWAUTOHIDE(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // Same as the minimum click time range: the result lands in the field that Load
                // later gives to the auto-hide box.
                ConfirmWindowAutoHide = data.RefTarns_Range(ConfirmWindowAutoHide);
                COption_ConfirmWindowAutoHide.LayoutControl(data);
            }
            catch
            {

            }
        }
        #endregion

        #region Interlock_Display(VisibleControl)

        public void SET_INTERLOCK_DISPLAY_GROUPBOX(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                grvisble.LayoutControl(data);
            }
            catch
            {

            }
        }
        public void SET_INTERLOCK_DISPLAY_USECONDITION(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                CMVisible_UseCondition.LayoutControl(data);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Besides the layout, a non-empty RangeOrList restricts which translate types the
        /// visible-condition editor may offer. An empty list leaves the types as they are.
        /// </summary>
        public void SET_INTERLOCK_DISPLAY_TRANSTYPE(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                CMVisible_Condition.txtexTransType.LayoutControl(data);
                if (data.RangeOrList.Count != 0)
                {
                    // Holds the distinct values from RangeOrList. These are the types to keep,
                    // despite the name. For example, RangeOrList [2, 2, 5] becomes [2, 5].
                    List<int> RemoveCheckData = new List<int>();
                    for (int i = 0; i < data.RangeOrList.Count; i++)
                    {
                        int value = data.RangeOrList[i];
                        if (!RemoveCheckData.Exists(CheckData => CheckData == value))
                            RemoveCheckData.Add(value);
                    }

                    // Removes each supported type whose integer value is not in the kept set.
                    // Stepping i back after RemoveAt checks the item that moved into slot i;
                    // without it, the type after each removed one would be skipped and could stay.
                    for (int i = 0; i < SupportDisplayTranslateType.Count; i++)
                    {
                        int Nv_Value = (int)SupportDisplayTranslateType[i];
                        if (!RemoveCheckData.Exists(item => item == Nv_Value))
                        {
                            SupportDisplayTranslateType.RemoveAt(i);
                            i--;
                        }
                    }
                }
            }
            catch
            {

            }
        }
        public void SET_INTERLOCK_DISPLAY_BITNUMBER(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // The bit number range is derived from the condition editor's current range and
                // written straight back to that editor, not to a field of this control.
                CMVisible_Condition.BitNumberNumberArea = data.RefTarns_Range(CMVisible_Condition.BitNumberNumberArea);
                CMVisible_Condition.txtbitnumber.LayoutControl(data);
            }
            catch
            {

            }
        }
        public void SET_INTERLOCK_DISPLAY_AREANUMBER(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // Area number settings are handed to the condition editor's number box, which
                // applies them itself.
                CMVisible_Condition.txtnumbercondition.SET_AREANUMBER(data);
            }
            catch
            {

            }
        }
        #endregion

        #region interlock_control(EnableControl)
        public void SET_INTERLOCK_CONTROL_GROUPBOX(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                grenable.LayoutControl(data);
            }
            catch
            {

            }
        }
        public void SET_INTERLOCK_CONTROL_USECONDITION(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                Cmenable_Usecondition.LayoutControl(data);
            }
            catch
            {

            }
        }

        public void SET_INTERLOCK_CONTROL_TRANSTYPE(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // The same layout-plus-narrowing as SET_INTERLOCK_DISPLAY_TRANSTYPE, applied to
                // the enable-condition editor.
                Cmenable_Condition.txtexTransType.LayoutControl(data);
                if (data.RangeOrList.Count != 0)
                {
                    // Distinct kept values, for example [4, 1, 4] becomes [4, 1].
                    List<int> RemoveCheckData = new List<int>();
                    for (int i = 0; i < data.RangeOrList.Count; i++)
                    {
                        int value = data.RangeOrList[i];
                        if (!RemoveCheckData.Exists(CheckData => CheckData == value))
                            RemoveCheckData.Add(value);
                    }

                    // Uses the same narrowing as the display condition, on the
                    // SupportControlTranslateType list that the enable condition editor loads
                    // from. It takes effect only if it runs before Load.
                    for (int i = 0; i < SupportControlTranslateType.Count; i++)
                    {
                        int Nv_Value = (int)SupportControlTranslateType[i];
                        if (!RemoveCheckData.Exists(item => item == Nv_Value))
                        {
                            SupportControlTranslateType.RemoveAt(i);
                            i--;
                        }
                    }
                }
            }
            catch
            {

            }
        }
        public void SET_INTERLOCK_CONTROL_BITNUMBER(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // Derives the enable-condition editor's bit number range from its current one, as
                // SET_INTERLOCK_DISPLAY_BITNUMBER does for the visible condition.
                Cmenable_Condition.BitNumberNumberArea = data.RefTarns_Range(Cmenable_Condition.BitNumberNumberArea);
                Cmenable_Condition.txtbitnumber.LayoutControl(data);
            }
            catch
            {

            }
        }
        public void SET_INTERLOCK_CONTROL_AREANUMBER(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // Forwards area number settings to the enable-condition editor's number box.
                Cmenable_Condition.txtnumbercondition.SET_AREANUMBER(data);
            }
            catch
            {

            }
        }
        #endregion

        #region offset(VisibleControl)

        public void SET_OFFSET_GROUPBOX(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                grOffsetUse.LayoutControl(data);
            }
            catch
            {

            }
        }
        public void SET_OFFSET_USEOFFSET(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                CMOffset_Useoffset.LayoutControl(data);
            }
            catch
            {

            }
        }
        #endregion

        #region offset_read (VisibleControl)

        public void SET_OFFSET_READ_GROUPBOX(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                grUseRead.LayoutControl(data);
            }
            catch
            {

            }
        }
        public void SET_OFFSET_READ_USEOFFSET(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                CMOffset_UseRead.LayoutControl(data);
            }
            catch
            {

            }
        }
        #endregion

        #region offset_write (VisibleControl)

        public void SET_OFFSET_WRITE_GROUPBOX(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                grUseWrite.LayoutControl(data);
            }
            catch
            {

            }
        }
        public void SET_OFFSET_WRITE_USEOFFSET(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                CMOffset_UseWrite.LayoutControl(data);
            }
            catch
            {

            }
        }
        public void SET_OFFSET_WRITE_DEVICETIME(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // Replaces the write-return range that Load gives to CMOffset_WriteReturn, so it
                // must run before Load to affect that box.
                WriteReturnNumberArea = data.RefTarns_Range(WriteReturnNumberArea);
                CMOffset_WriteReturn.LayoutControl(data);
            }
            catch
            {

            }
        }
        #endregion

        #endregion
        #endregion
    }
}
