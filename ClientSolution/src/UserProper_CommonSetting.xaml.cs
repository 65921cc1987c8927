/*
 * Edits a CommonSetting through a WPF user control built from optional groups: display condition,
 * control condition, three offset groups, authority and click options. Load first collapses every
 * group, then shows the ones named in its view list and creates any missing sub-object they need.
 * For each shown group it wires the editors' change handlers and then writes Data's current values
 * into those editors. Each handler compares the parsed editor value with Data; when they differ
 * and the control is loaded, it copies Data as a before-snapshot, writes the new value into Data
 * and raises EventPropertyChanged with that snapshot. The SET_ methods apply ReferenceStruct
 * layout data to single groups or editors, and some of them narrow the number ranges and condition
 * type lists that Load reads when it runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using sydetro;
using sydetro.Type;
using sydetro.Wpf;
using sydetro.Wpf.Tool;
using sydetro.Wpf.Tool.UI;
using LibrarySolution;
using static sydetro.iasm;

namespace ClientSolution
{
    /// <summary>
    /// UserProper_CommonSetting.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class UserProper_CommonSetting : UserControl
    {
        /// <summary>
        /// 현재 프로젝트 데이타
        /// </summary>
        private ProjectData PData;

        /// <summary>
        /// 현재 표시 정보
        /// </summary>
        private CommonSetting Data;

        /// <summary>
        /// 변경 되기 전 발생 이벤트
        /// </summary>
        public Action<CommonSetting> EventPropertyChanged = null;

        /// <summary>
        /// 변경 이벤트 발생
        /// </summary>
        /// <param name="Before">변경 전 데이타</param>
        private void FireEventPropertyChanged(CommonSetting Before)
        {
            // Listeners receive only the state from before the change; the state after the change
            // is whatever Data now holds. With no subscriber the change is still written to Data,
            // just not reported.
            if (EventPropertyChanged != null) EventPropertyChanged(Before);
        }

        /// <summary>
        /// 생성자 
        /// </summary>
        public UserProper_CommonSetting()
        {
            // Only builds the XAML tree. Editors have no handlers and no values until Load runs.
            InitializeComponent();
        }

        /// <summary>
        /// 불러오기
        /// </summary>
        /// <param name="m_PData">프로젝트 데이타</param>
        /// <param name="m__Data">입력, 출력 데이타</param>
        /// <param name="SettingView">아이템 표시</param>
        /// <param name="RemoveValueType">제외할 값 형식 목록</param>
        public void Load(ProjectData m_PData, CommonSetting m__Data, List<CommonSettingViews> SettingView = null, List<NumberValueType> RemoveValueType = null)
        {
            // Every handler created below reads and writes this field, so edits made in the
            // editors land in the object passed here.
            Data = m__Data;
            PData = m_PData;

            //사용유무
            grvisble.Visibility = Visibility.Collapsed;
            // All groups start collapsed. From here on the Visibility of each group serves as the
            // record of whether the view list asked for it, and later blocks test it to decide
            // which editors to wire.
            grOffsetUse.Visibility = Visibility.Collapsed; //offset
            grUseRead.Visibility = Visibility.Collapsed; //offset
            grUseWrite.Visibility = Visibility.Collapsed; //offset
            grauth.Visibility = Visibility.Collapsed;
            grclick.Visibility = Visibility.Collapsed;
            grenable.Visibility = Visibility.Collapsed;

            // Callers pass a list here. Each entry shows its group and creates the sub-objects
            // that group edits. Every creation is guarded by a null check, so duplicate entries
            // change nothing and existing data is never replaced.
            foreach (CommonSettingViews item in SettingView)
            {
                switch (item)
                {
                    case CommonSettingViews.Visble: if (Data.CMVisible == null) Data.CMVisible = new VisibleControl();
                        grvisble.Visibility = Visibility.Visible;
                        break;
                    // The three offset entries share one OffsetControl, and each creates only its
                    // own address. Example: the list {OffsetRead, OffsetWrite} creates CMOffset
                    // once plus ReadAddress and WriteAddress, and OffsetAddress is left as it is.
                    case CommonSettingViews.Offset: if (Data.CMOffset == null) Data.CMOffset = new OffsetControl();
                        if (Data.CMOffset.OffsetAddress == null) Data.CMOffset.OffsetAddress = new AddressData();
                        grOffsetUse.Visibility = Visibility.Visible;
                        break;
                    case CommonSettingViews.OffsetRead: if (Data.CMOffset == null) Data.CMOffset = new OffsetControl();
                        if (Data.CMOffset.ReadAddress == null) Data.CMOffset.ReadAddress = new AddressData();
                        grUseRead.Visibility = Visibility.Visible;
                        break;
                    case CommonSettingViews.OffsetWrite: if (Data.CMOffset == null) Data.CMOffset = new OffsetControl();
                        if (Data.CMOffset.WriteAddress == null) Data.CMOffset.WriteAddress = new AddressData();
                        grUseWrite.Visibility = Visibility.Visible;
                        break;
                    case CommonSettingViews.Auth: if (Data.CMAuth == null) Data.CMAuth = new ObjectAuth();
                        grauth.Visibility = Visibility.Visible;
                        break;
                    case CommonSettingViews.Click: if (Data.CMClick == null) Data.CMClick = new ClickOption();
                        grclick.Visibility = Visibility.Visible;
                        break;
                    case CommonSettingViews.Enable: if (Data.CMEnable == null) Data.CMEnable = new EnableControl();
                        grenable.Visibility = Visibility.Visible;
                        break;
                }
            }


            //표시
            if (grvisble.Visibility == Visibility.Visible)
            {
                // The handler is attached before the value is written at the end of this block. If
                // that assignment raises the handler, the text matches Data, so only the enabled
                // state of the condition editor is refreshed.
                CMVisible_UseCondition.EventTextChanged = (e) =>
                {
                    bool newvalue = ExtensionString.ToBool(CMVisible_UseCondition.Text);
                    if (newvalue != Data.CMVisible.UseCondition)
                    {
                        // Before the control is loaded, a differing value is neither written to
                        // Data nor reported, and the refresh of the condition editor's enabled
                        // state below is also skipped.
                        if (IsLoaded == false) return;
                        CommonSetting BeforeData = new CommonSetting();
                        // The snapshot has to be taken before Data is written, or listeners would
                        // receive the new value as the "before" state. The empty CommonSetting
                        // created on the line above is replaced at once by this copy.
                        BeforeData = iasm.Convert.CopyHwCommStruct<CommonSetting>(Data);

                        Data.CMVisible.UseCondition = newvalue;

                        FireEventPropertyChanged(BeforeData);
                    }

                    // Runs on every text change, whether or not the value differed, so the
                    // condition list can be edited only while the use flag is on.
                    CMVisible_Condition.IsEnabled = Data.CMVisible.UseCondition;
                };
                CMVisible_UseCondition.Text = Data.CMVisible.UseCondition.ToString();

                if (Data.CMVisible.Condition == null) Data.CMVisible.Condition = new BoolConditionList();
                // The condition editor reports its own earlier list. The snapshot copies the
                // current Data and puts that list back in, so it differs from Data only in this
                // condition. Unlike the text handlers, this one has no IsLoaded guard.
                CMVisible_Condition.EventPropertyChanged = (BoolConditionList Before) =>
                {
                    CommonSetting BeforeData = new CommonSetting();
                    BeforeData = iasm.Convert.CopyHwCommStruct<CommonSetting>(Data);
                    BeforeData.CMVisible.Condition = Before;
                    FireEventPropertyChanged(BeforeData);
                };
                // Relabels the Area type in this condition editor with an application resource,
                // using the literal given here as the default text.
                CMVisible_Condition.BoolTypeNameChange(TranslateType.Area, Module.GetAppResource("__SYS_0594", "영역", "", "", ""));

                // Passes the display type list, which SET_INTERLOCK_DISPLAY_TRANSTYPE may have
                // narrowed before this call, together with the value types the caller wants
                // removed.
                CMVisible_Condition.Load(PData, Data.CMVisible.Condition
                    , SupportDisplayTranslateType
                    , RemoveValueType);

                // Assigned after the editor's Load. It stays null unless the caller set the public
                // field before calling Load.
                CMVisible_Condition.WordAreaDefaultData = WordAreaDefaultData;
            }

            // Same pattern as the display group, but applied to CMEnable and using the control
            // type list. This handler parses e.Text.
            if (grenable.Visibility == Visibility.Visible)
            { 
                //제어
                Cmenable_UseCondition.EventTextChanged = (e) =>
                {
                    bool newvalue = ExtensionString.ToBool(e.Text);
                    if (newvalue != Data.CMEnable.UseCondition)
                    {
                        if (IsLoaded == false) return;
                        CommonSetting BeforeData = new CommonSetting();
                        BeforeData = iasm.Convert.CopyHwCommStruct<CommonSetting>(Data);

                        Data.CMEnable.UseCondition = newvalue;

                        FireEventPropertyChanged(BeforeData);
                    }

                    // Keeps the control condition editor usable only while its use flag is set.
                    Cmenable_Condition.IsEnabled = Data.CMEnable.UseCondition;
                };
                Cmenable_UseCondition.Text = Data.CMEnable.UseCondition.ToString();

                if (Data.CMEnable.Condition == null) Data.CMEnable.Condition = new BoolConditionList();
                Cmenable_Condition.EventPropertyChanged = (BoolConditionList Before) =>
                {
                    CommonSetting BeforeData = new CommonSetting();
                    BeforeData = iasm.Convert.CopyHwCommStruct<CommonSetting>(Data);
                    BeforeData.CMEnable.Condition = Before;
                    FireEventPropertyChanged(BeforeData);
                };

                Cmenable_Condition.BoolTypeNameChange(TranslateType.Area, Module.GetAppResource("__SYS_0594", "영역", "", "", ""));
                Cmenable_Condition.Load(PData, Data.CMEnable.Condition
                    , SupportControlTranslateType
                    , RemoveValueType);

                Cmenable_Condition.WordAreaDefaultData = WordAreaDefaultData;
            }

            //offset
            if (grOffsetUse.Visibility == Visibility.Visible)
            {
                // Each offset group creates its own address editor. The closures below capture
                // this instance, so each toggle enables and disables only its own group's editor.
                UserAddress urDevice = new UserAddress();

                CMOffset_Useoffset.EventTextChanged = (e) =>
                {
                    bool newvalue = ExtensionString.ToBool(e.Text);
                    if (newvalue != Data.CMOffset.UseOffSet)
                    {
                        if (IsLoaded == false) return;
                        CommonSetting BeforeData = new CommonSetting();
                        BeforeData = iasm.Convert.CopyHwCommStruct<CommonSetting>(Data);

                        Data.CMOffset.UseOffSet = newvalue;

                        FireEventPropertyChanged(BeforeData);
                    }

                    // The host and the hosted address editor are switched together after every
                    // text change, including one whose value already matched Data.
                    if (Data.CMOffset.UseOffSet)
                    {
                        CMOffset_OffsetAddress.IsEnabled = true;
                        urDevice.IsEnabled = true;
                    }
                    else
                    {
                        CMOffset_OffsetAddress.IsEnabled = false;
                        urDevice.IsEnabled = false;
                    }

                };
                CMOffset_Useoffset.Text = Data.CMOffset.UseOffSet.ToString();

                // The address editor is placed inside the host control here, before its change
                // handler is set and before it is loaded.
                CMOffset_OffsetAddress.CreateCustomControl(urDevice);
                // Fires only when the before and after addresses compare as different. This
                // handler writes nothing to Data; it only builds the snapshot by putting Before in
                // place of the offset address.
                urDevice.EventPropertytwoChanged = (Before, After) =>
                {
                    if (AddressFunc.DeviceAddressCompare(Before, After, true) == false)
                    {
                        if (IsLoaded == false) return;
                        CommonSetting BeforeData = new CommonSetting();
                        BeforeData = iasm.Convert.CopyHwCommStruct<CommonSetting>(Data);

                        BeforeData.CMOffset.OffsetAddress = Before;

                        FireEventPropertyChanged(BeforeData);
                    }
                };

                // Address selection is limited to these four device code areas.
                urDevice.Load(PData, Data.CMOffset.OffsetAddress, new List<DeviceCodeArea>() { DeviceCodeArea.DEVICE, DeviceCodeArea.SYSTEM, DeviceCodeArea.VIRTUAL, DeviceCodeArea.EXTEND2 }, false);
            }

            //offset
            if (grUseRead.Visibility == Visibility.Visible)
            {
                // Same wiring as the offset address group, but bound to UseRead and ReadAddress.
                UserAddress urDevice = new UserAddress();

                CMOffset_UseRead.EventTextChanged = (e) =>
                {
                    bool newvalue = ExtensionString.ToBool(e.Text);
                    if (newvalue != Data.CMOffset.UseRead)
                    {
                        if (IsLoaded == false) return;
                        CommonSetting BeforeData = new CommonSetting();
                        BeforeData = iasm.Convert.CopyHwCommStruct<CommonSetting>(Data);

                        Data.CMOffset.UseRead = newvalue;

                        FireEventPropertyChanged(BeforeData);
                    }

                    if (Data.CMOffset.UseRead)
                    {
                        CMOffset_ReadAddress.IsEnabled = true;
                        urDevice.IsEnabled = true;
                    }
                    else
                    {
                        CMOffset_ReadAddress.IsEnabled = false;
                        urDevice.IsEnabled = false;
                    }

                };
                CMOffset_UseRead.Text = Data.CMOffset.UseRead.ToString();

                CMOffset_ReadAddress.CreateCustomControl(urDevice);
                urDevice.EventPropertytwoChanged = (Before, After) =>
                {
                    if (AddressFunc.DeviceAddressCompare(Before, After, true) == false)
                    {
                        if (IsLoaded == false) return;
                        CommonSetting BeforeData = new CommonSetting();
                        BeforeData = iasm.Convert.CopyHwCommStruct<CommonSetting>(Data);

                        // The snapshot differs from Data only in the read address.
                        BeforeData.CMOffset.ReadAddress = Before;

                        FireEventPropertyChanged(BeforeData);
                    }
                };

                urDevice.Load(PData, Data.CMOffset.ReadAddress, new List<DeviceCodeArea>() { DeviceCodeArea.DEVICE, DeviceCodeArea.SYSTEM, DeviceCodeArea.VIRTUAL, DeviceCodeArea.EXTEND2 }, false);
            }

            //offset
            if (grUseWrite.Visibility == Visibility.Visible)
            {
                // Same wiring as the offset address group, but bound to UseWrite and WriteAddress,
                // plus a numeric WriteReturn editor.
                UserAddress urDevice = new UserAddress();

                CMOffset_UseWrite.EventTextChanged = (e) =>
                {
                    bool newvalue = ExtensionString.ToBool(e.Text);
                    if (newvalue != Data.CMOffset.UseWrite)
                    {
                        if (IsLoaded == false) return;
                        CommonSetting BeforeData = new CommonSetting();
                        BeforeData = iasm.Convert.CopyHwCommStruct<CommonSetting>(Data);

                        Data.CMOffset.UseWrite = newvalue;


                        FireEventPropertyChanged(BeforeData);
                    }

                    if (Data.CMOffset.UseWrite)
                    {
                        CMOffset_WriteAddress.IsEnabled = true;
                        urDevice.IsEnabled = true;
                        // The write flag also controls the WriteReturn editor, so all three
                        // controls switch together.
                        CMOffset_WriteReturn.IsEnabled = true;

                    }
                    else
                    {
                        CMOffset_WriteAddress.IsEnabled = false;
                        urDevice.IsEnabled = false;
                        CMOffset_WriteReturn.IsEnabled = false;
                    }

                };
                CMOffset_UseWrite.Text = Data.CMOffset.UseWrite.ToString();

                CMOffset_WriteAddress.CreateCustomControl(urDevice);
                urDevice.EventPropertytwoChanged = (Before, After) =>
                {
                    if (AddressFunc.DeviceAddressCompare(Before, After, true) == false)
                    {
                        if (IsLoaded == false) return;
                        CommonSetting BeforeData = new CommonSetting();
                        BeforeData = iasm.Convert.CopyHwCommStruct<CommonSetting>(Data);

                        // The snapshot differs from Data only in the write address.
                        BeforeData.CMOffset.WriteAddress = Before;

                        FireEventPropertyChanged(BeforeData);
                    }
                };

                urDevice.Load(PData, Data.CMOffset.WriteAddress, new List<DeviceCodeArea>() { DeviceCodeArea.DEVICE, DeviceCodeArea.SYSTEM, DeviceCodeArea.VIRTUAL, DeviceCodeArea.EXTEND2 }, false);



                // The range comes from WriteReturnNumberArea, which defaults to 0 through
                // int.MaxValue and can be narrowed by SET_OFFSET_WRITE_DEVICETIME when that runs
                // before Load.
                CMOffset_WriteReturn.NumberArea = WriteReturnNumberArea;
                CMOffset_WriteReturn.EventTextChanged = (e) =>
                {
                    // The text is parsed as an integer and compared with the stored value, so
                    // rewriting the same number raises no event.
                    int newvalue = ExtensionString.ToInteger(e.Text);
                    if (newvalue != Data.CMOffset.WriteReturn)
                    {
                        if (IsLoaded == false) return;
                        CommonSetting BeforeData = new CommonSetting();
                        BeforeData = iasm.Convert.CopyHwCommStruct<CommonSetting>(Data);

                        Data.CMOffset.WriteReturn = newvalue;

                        FireEventPropertyChanged(BeforeData);
                    }
                };
                CMOffset_WriteReturn.Text = Data.CMOffset.WriteReturn.ToString();
            }

            //권한
            if (grauth.Visibility == Visibility.Visible)
            {

                // Fills the rank selector with the names and values of the RankList code list.
                Cauth_ranklist.ListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(RankList));
                Cauth_ranklist.EventTextChanged = (e) =>
                {

                    // The selector text is a list of rank integers joined by the delimiter. Empty
                    // pieces are dropped, so leading, trailing or doubled delimiters add nothing.
                    // Example with delimiter ",": the text ",1,3,," splits into "", "1", "3", "",
                    // "" and filters down to "1" and "3".
                    string[] texts = ExtensionString.Split(e.Text, Cauth_ranklist.Delimiter).Where(t => !string.IsNullOrEmpty(t)).ToArray();
                    // A change is detected when the number of selected ranks or any selected rank
                    // differs from Data.
                    if (texts.Length != Data.CMAuth.Rank.Count
                        || texts.Select(t => (RankList)(t.ToInteger())).SequenceEqual(Data.CMAuth.Rank) == false)
                    {
                        // SequenceEqual compares position by position, so the same ranks in a new
                        // order also count as a change. Example: Data holds {1,3} and the text
                        // ",3,1," gives equal counts but a different sequence, so Rank is rebuilt
                        // as {3,1}.
                        if (IsLoaded == false) return;
                        CommonSetting BeforeData = new CommonSetting();
                        BeforeData = iasm.Convert.CopyHwCommStruct<CommonSetting>(Data);
                        // Rank is cleared and refilled in text order, so afterwards it matches the
                        // selector exactly, with no merging of old entries.
                        if (Data.CMAuth.Rank.Count != 0) Data.CMAuth.Rank.Clear();

                        foreach (string strdevice in texts)
                        {
                            Data.CMAuth.Rank.Add((RankList)(strdevice.ToInteger()));
                        }

                        FireEventPropertyChanged(BeforeData);
                    }
                    else
                    {

                    }
                };
                // The text is written only when ranks exist. With an empty Rank the selector keeps
                // its current text.
                if (Data.CMAuth.Rank.Count != 0)
                {
                    string sendtext = "";

                    //구분자.
                    sendtext += Cauth_ranklist.Delimiter;

                    foreach (var item in Data.CMAuth.Rank) sendtext += item.ToInteger().ToString() + Cauth_ranklist.Delimiter;

                    // Example with delimiter "," and Rank {1,3}: the opening delimiter, then "1,",
                    // then "3,", then the closing delimiter give ",1,3,,". The empty-piece filter
                    // in the handler reads this text back as 1 and 3.
                    sendtext += Cauth_ranklist.Delimiter;
                    Cauth_ranklist.Text = sendtext;
                }


                // A plain flag: it is written and reported when it differs, with no other controls
                // affected.
                Cauth_OnlyOneCheck.EventTextChanged = (e) =>
                {
                    bool newvalue = ExtensionString.ToBool(e.Text);
                    if (newvalue != Data.CMAuth.OnlyOneCheck)
                    {
                        if (IsLoaded == false) return;
                        CommonSetting BeforeData = new CommonSetting();
                        BeforeData = iasm.Convert.CopyHwCommStruct<CommonSetting>(Data);

                        Data.CMAuth.OnlyOneCheck = newvalue;

                        FireEventPropertyChanged(BeforeData);
                    }
                };
                Cauth_OnlyOneCheck.Text = Data.CMAuth.OnlyOneCheck.ToString();

                Cauth_UseNoAuthWindow.EventTextChanged = (e) =>
                {
                    bool newvalue = ExtensionString.ToBool(e.Text);
                    if (newvalue != Data.CMAuth.UseNoAuthWindow)
                    {
                        if (IsLoaded == false) return;
                        CommonSetting BeforeData = new CommonSetting();
                        BeforeData = iasm.Convert.CopyHwCommStruct<CommonSetting>(Data);

                        Data.CMAuth.UseNoAuthWindow = newvalue;

                        FireEventPropertyChanged(BeforeData);
                    }

                    // The window ID box and its find button are active only while the no-authority
                    // window is in use. Hidden keeps the button's layout space, whereas Collapsed
                    // would not.
                    if (Data.CMAuth.UseNoAuthWindow)
                    {
                        Cauth_NoAuthWindowID.IsEnabled = true;
                        Cauth_btnFind.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        Cauth_NoAuthWindowID.IsEnabled = false;
                        Cauth_btnFind.Visibility = Visibility.Hidden;
                    }

                };
                Cauth_UseNoAuthWindow.Text = Data.CMAuth.UseNoAuthWindow.ToString();


                // The window ID is limited to 0 through int.MaxValue.
                Cauth_NoAuthWindowID.NumberArea = new double[] { 0, int.MaxValue };
                Cauth_NoAuthWindowID.EventTextChanged = (e) =>
                {
                    int newvalue = ExtensionString.ToInteger(e.Text);
                    if (newvalue != Data.CMAuth.NoAuthWindowID)
                    {
                        if (IsLoaded == false) return;
                        CommonSetting BeforeData = new CommonSetting();
                        BeforeData = iasm.Convert.CopyHwCommStruct<CommonSetting>(Data);

                        Data.CMAuth.NoAuthWindowID = newvalue;

                        FireEventPropertyChanged(BeforeData);
                    }
                };
                Cauth_NoAuthWindowID.Text = Data.CMAuth.NoAuthWindowID.ToString();

                // A plain flag handled like OnlyOneCheck.
                Cauth_UseSaveHide.EventTextChanged = (e) =>
                {
                    bool newvalue = ExtensionString.ToBool(e.Text);
                    if (newvalue != Data.CMAuth.UseSaveHide)
                    {
                        if (IsLoaded == false) return;
                        CommonSetting BeforeData = new CommonSetting();
                        BeforeData = iasm.Convert.CopyHwCommStruct<CommonSetting>(Data);

                        Data.CMAuth.UseSaveHide = newvalue;

                        FireEventPropertyChanged(BeforeData);
                    }
                };
                Cauth_UseSaveHide.Text = Data.CMAuth.UseSaveHide.ToString();
            }

            //클릭옵션
            if (grclick.Visibility == Visibility.Visible)
            {
                // The click group keeps a rule: a minimum click time and a confirmation window are
                // never both on. Turning one on in Data turns the other off in Data.
                COption_UseMinClickTime.EventTextChanged = (e) =>
                {
                    bool newvalue = ExtensionString.ToBool(e.Text);
                    if (Data.CMClick.UseMinClickTime != newvalue)
                    {
                        if (IsLoaded == false) return;
                        CommonSetting BeforeData = new CommonSetting();
                        BeforeData = iasm.Convert.CopyHwCommStruct<CommonSetting>(Data);

                        Data.CMClick.UseMinClickTime = newvalue;

                        //클릭 확인창과 대기시간이 동시에 존재 할수 없다.
                        if (Data.CMClick.UseMinClickTime)
                        {
                            if (Data.CMClick.ConfirmWindow)
                            {
                                Data.CMClick.ConfirmWindow = false;
                                // Writing the other editor's text keeps it in step with Data. If
                                // that assignment raises its handler, the value already matches
                                // Data, so no second event is raised, and the single snapshot
                                // taken above covers both flags.
                                COption_ConfirmWindow.Text = Data.CMClick.ConfirmWindow.ToString();
                            }
                        }

                        FireEventPropertyChanged(BeforeData);
                    }

                    // The minimum time box is usable only while its use flag is set.
                    COption_MinClickTime.IsEnabled = Data.CMClick.UseMinClickTime;

                };
                COption_UseMinClickTime.Text = Data.CMClick.UseMinClickTime.ToString();
                //클릭 확인창과 대기시간이 동시에 존재 할수 없다.
                if (Data.CMClick.UseMinClickTime)
                {
                    // Applies the rule to the loaded data without raising an event. If both flags
                    // arrive as true, the minimum click time wins and ConfirmWindow is cleared in
                    // Data.
                    if (Data.CMClick.ConfirmWindow)
                    {
                        Data.CMClick.ConfirmWindow = false;
                        COption_ConfirmWindow.Text = Data.CMClick.ConfirmWindow.ToString();
                    }
                }

                // The range comes from MinClickTimeNumberArea, which SET_CLICKOPTION_MINCLICKTIME
                // can narrow when it runs before Load.
                COption_MinClickTime.NumberArea = MinClickTimeNumberArea;
                COption_MinClickTime.EventTextChanged = (e) =>
                {
                    int newvalue = ExtensionString.ToInteger(e.Text);
                    if (Data.CMClick.MinClickTime != newvalue)
                    {
                        if (IsLoaded == false) return;
                        CommonSetting BeforeData = new CommonSetting();
                        BeforeData = iasm.Convert.CopyHwCommStruct<CommonSetting>(Data);

                        Data.CMClick.MinClickTime = newvalue;

                        FireEventPropertyChanged(BeforeData);
                    }
                };
                COption_MinClickTime.Text = Data.CMClick.MinClickTime.ToString();

                COption_ConfirmWindow.EventTextChanged = (e) =>
                {
                    bool newvalue = ExtensionString.ToBool(e.Text);
                    if (Data.CMClick.ConfirmWindow != newvalue)
                    {
                        if (IsLoaded == false) return;
                        CommonSetting BeforeData = new CommonSetting();
                        BeforeData = iasm.Convert.CopyHwCommStruct<CommonSetting>(Data);

                        Data.CMClick.ConfirmWindow = newvalue;

                        //클릭 확인창과 대기시간이 동시에 존재 할수 없다.
                        if (Data.CMClick.ConfirmWindow)
                        {
                            // The mirror of the rule above: turning the confirmation window on
                            // clears the minimum click time in Data and in its editor within the
                            // same reported change.
                            if (Data.CMClick.UseMinClickTime)
                            {
                                Data.CMClick.UseMinClickTime = false;
                                COption_UseMinClickTime.Text = Data.CMClick.UseMinClickTime.ToString();
                            }
                        }
                        FireEventPropertyChanged(BeforeData);
                    }

                    // The auto-hide time applies only while the confirmation window is on.
                    COption_ConfirmWindowAutoHide.IsEnabled = Data.CMClick.ConfirmWindow;
                };
                COption_ConfirmWindow.Text = Data.CMClick.ConfirmWindow.ToString();
                //클릭 확인창과 대기시간이 동시에 존재 할수 없다.
                if (Data.CMClick.ConfirmWindow)
                {
                    if (Data.CMClick.UseMinClickTime)
                    {
                        Data.CMClick.UseMinClickTime = false;
                        COption_UseMinClickTime.Text = Data.CMClick.UseMinClickTime.ToString();
                    }
                }

                // The range comes from the ConfirmWindowAutoHide field, which
                // SET_CLICKOPTION_CONFIRMWINDOWAUTOHIDE can narrow when it runs before Load.
                COption_ConfirmWindowAutoHide.NumberArea = ConfirmWindowAutoHide;
                COption_ConfirmWindowAutoHide.EventTextChanged = (e) =>
                {
                    int newvalue = ExtensionString.ToInteger(e.Text);
                    if (Data.CMClick.ConfirmWindowAutoHide != newvalue)
                    {
                        if (IsLoaded == false) return;
                        CommonSetting BeforeData = new CommonSetting();
                        BeforeData = iasm.Convert.CopyHwCommStruct<CommonSetting>(Data);

                        Data.CMClick.ConfirmWindowAutoHide = newvalue;

                        FireEventPropertyChanged(BeforeData);
                    }
                };
                COption_ConfirmWindowAutoHide.Text = Data.CMClick.ConfirmWindowAutoHide.ToString();
            }
        }

        //윈도우화면 검색
        private void Cauth_btnFind_Click(object sender, MouseButtonEventArgs e)
        {

            // The picker is opened only when the project has at least one screen of type Window.
            // Otherwise a message is shown and nothing changes.
            if (ScreenFunc.ScreenExist(PData, ScreenType.Window) == false)
            {
                MessageBoxEx.Show(Module.GetAppResource("__SYS_0595", "윈도우화면이 존재하지 않습니다."), 
                    MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            FrmWindowsSelect frs = new FrmWindowsSelect();
            frs.Owner = System.Windows.Window.GetWindow(this);
            // The dialog is owned by the window hosting this control, starts at the current ID and
            // offers only Window screens.
            frs.Load(PData, Data.CMAuth.NoAuthWindowID, new List<ScreenType>() { ScreenType.Window }); //윈도우는 윈도우.

            if (frs.ShowDialog() == true)
            { 
                // The chosen ID goes into the text box rather than straight into Data, so it
                // passes through the same ID editor and handler as typed input. A cancelled dialog
                // changes nothing.
                Cauth_NoAuthWindowID.Text = frs.ScreenID.ToString();
            }
        }

        /// <summary>
        /// 적용된 참조타입 일종의 불러오기
        /// </summary>
        /// <param name="data"></param>
        public void SET_OBJECTAUTH_GROUPBOX(ReferenceStruct data)
        {
            try
            {
                // All SET_ methods share this shape: a null reference entry is ignored, and any
                // exception is swallowed, leaving the target as it was. This one applies the
                // layout to the whole authority group.
                if (data == null) return;
                LibrarySolution.ReferenceFileFunc.LayoutControl(grauth, data);
            }
            catch { }
        }
        /// <summary>
        /// 적용된 참조타입 일종의 불러오기
        /// </summary>
        /// <param name="data"></param>
        public void SET_OBJECTAUTH_RANK(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // Applies layout data to the rank selector only; its list and handler come from
                // Load.
                LibrarySolution.ReferenceFileFunc.LayoutControl(Cauth_ranklist, data);
            }
            catch { }
        }
        /// <summary>
        /// 적용된 참조타입 일종의 불러오기
        /// </summary>
        /// <param name="data"></param>
        public void SET_OBJECTAUTH_ONLYONECHECK(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                LibrarySolution.ReferenceFileFunc.LayoutControl(Cauth_OnlyOneCheck, data);
            }
            catch { }
        }
        /// <summary>
        /// 적용된 참조타입 일종의 불러오기
        /// </summary>
        /// <param name="data"></param>
        public void SET_OBJECTAUTH_USESAVEHIDE(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                LibrarySolution.ReferenceFileFunc.LayoutControl(Cauth_UseSaveHide, data);
            }
            catch { }
        }
        /// <summary>
        /// 적용된 참조타입 일종의 불러오기
        /// </summary>
        /// <param name="data"></param>
        public void SET_OBJECTAUTH_USENOAUTHWINDOW(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                LibrarySolution.ReferenceFileFunc.LayoutControl(Cauth_UseNoAuthWindow, data);
            }
            catch { }
        }
        /// <summary>
        /// 적용된 참조타입 일종의 불러오기
        /// </summary>
        /// <param name="data"></param>
        public void SET_OBJECTAUTH_NOAUTHGROUP(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // Targets Cauth_NoAuthGroup, which Load neither wires nor fills.
                LibrarySolution.ReferenceFileFunc.LayoutControl(Cauth_NoAuthGroup, data);
            }
            catch { }
        }
        /// <summary>
        /// 적용된 참조타입 일종의 불러오기
        /// </summary>
        /// <param name="data"></param>
        public void SET_OBJECTAUTH_NOAUTHWINDOWID(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                LibrarySolution.ReferenceFileFunc.LayoutControl(Cauth_NoAuthWindowID, data);
            }
            catch { }
        }
        /// <summary>
        /// 적용된 참조타입 일종의 불러오기
        /// </summary>
        /// <param name="data"></param>
        public void SET_OBJECTAUTH_NOAUTHWINDOWIDBUTTON(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // Applies layout data to the window picker button, whose visibility Load's
                // UseNoAuthWindow handler also sets.
                LibrarySolution.ReferenceFileFunc.LayoutControl(Cauth_btnFind, data);
            }
            catch { }
        }

        /// <summary>
        /// 적용된 참조타입 일종의 불러오기
        /// </summary>
        /// <param name="data"></param>
        public void SET_CLICKOPTIONGROUPBOX(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                LibrarySolution.ReferenceFileFunc.LayoutControl(grclick, data);
            }
            catch { }
        }
        /// <summary>
        /// 적용된 참조타입 일종의 불러오기
        /// </summary>
        /// <param name="data"></param>
        public void SET_CLICKOPTION_USEMINCLICKTIME(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                LibrarySolution.ReferenceFileFunc.LayoutControl(COption_UseMinClickTime, data);
            }
            catch { }
        }
        /// <summary>
        /// 적용된 참조타입 일종의 불러오기
        /// </summary>
        /// <param name="data"></param>
        public void SET_CLICKOPTION_MINCLICKTIME(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // The range is computed first from the reference data and the current range, then
                // the editor layout is applied. Load reads this field when it assigns the editor's
                // NumberArea, so replacing the field later does not reassign the editor.
                MinClickTimeNumberArea = LibrarySolution.ReferenceFileFunc.RefTarns_Range(data, MinClickTimeNumberArea);
                LibrarySolution.ReferenceFileFunc.LayoutControl(COption_MinClickTime, data);
            }
            catch { }
        }
        /// <summary>
        /// 적용된 참조타입 일종의 불러오기
        /// </summary>
        /// <param name="data"></param>
        public void SET_CLICKOPTION_CONFIRMWINDOW(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                LibrarySolution.ReferenceFileFunc.LayoutControl(COption_ConfirmWindow, data);
            }
            catch { }
        }
        /// <summary>
        /// 적용된 참조타입 일종의 불러오기
        /// </summary>
        /// <param name="data"></param>
        public void SET_CLICKOPTION_CONFIRMWINDOWAUTOHIDE(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // Same as the minimum click time: the range field is replaced, and the editor
                // receives it when Load runs.
                ConfirmWindowAutoHide = LibrarySolution.ReferenceFileFunc.RefTarns_Range(data, ConfirmWindowAutoHide);
                LibrarySolution.ReferenceFileFunc.LayoutControl(COption_ConfirmWindowAutoHide, data);
            }
            catch { }
        }

        /// <summary>
        /// 적용된 참조타입 일종의 불러오기
        /// </summary>
        /// <param name="data"></param>
        public void SET_INTERLOCK_DISPLAY_GROUPBOX(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                LibrarySolution.ReferenceFileFunc.LayoutControl(grvisble, data);
            }
            catch { }
        }
        /// <summary>
        /// 적용된 참조타입 일종의 불러오기
        /// </summary>
        /// <param name="data"></param>
        public void SET_INTERLOCK_DISPLAY_USECONDITION(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                LibrarySolution.ReferenceFileFunc.LayoutControl(CMVisible_UseCondition, data);
            }
            catch { }
        }
        /// <summary>
        /// 적용된 참조타입 일종의 불러오기
        /// </summary>
        /// <param name="data"></param>
        public void SET_INTERLOCK_DISPLAY_TRANSTYPE(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // Applies layout to the type box inside the display condition editor, then narrows
                // the list of offered types.
                LibrarySolution.ReferenceFileFunc.LayoutControl(CMVisible_Condition.txtexTransType, data);

                // An empty RangeOrList leaves the type list untouched. Otherwise the list is only
                // narrowed, never extended, so repeated calls can remove more types but never
                // restore them.
                if (data.RangeOrList.Count != 0)
                {
                    // The allowed values are gathered as integers with duplicates dropped.
                    // Example: entries "1", "1", "3" give {1, 3}.
                    List<int> arrlist = new List<int>();
                    for (int i = 0; i < data.RangeOrList.Count; i++)
                    {
                        int value = data.RangeOrList[i].ToInteger();
                        if (arrlist.Exists(CheckData => CheckData == value) == false)
                            arrlist.Add(value);
                    }

                    for (int i = 0; i < SupportDisplayTranslateType.Count; i++)
                    {
                        int Nv_Value = SupportDisplayTranslateType[i].ToInteger();
                        // A type stays only if its integer value is in the allowed set. Example:
                        // if the set holds the values of OneButton and Area, then DtoB and Bit2
                        // are removed.
                        if (arrlist.Exists(item => item == Nv_Value) == false)
                        {
                            SupportDisplayTranslateType.RemoveAt(i);
                            // RemoveAt moves the next element down to index i, so stepping back
                            // keeps that element from being skipped.
                            i--;
                        }
                    }

                }
            }
            catch { }
        }
        /// <summary>
        /// 적용된 참조타입 일종의 불러오기
        /// </summary>
        /// <param name="data"></param>
        public void SET_INTERLOCK_DISPLAY_BITNUMBER(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // Replaces the bit number range of the display condition editor with one derived
                // from the reference data and that editor's current range, then applies layout to
                // its bit number box.
                CMVisible_Condition.BitNumberNumberArea = LibrarySolution.ReferenceFileFunc.RefTarns_Range(data, CMVisible_Condition.BitNumberNumberArea);
                LibrarySolution.ReferenceFileFunc.LayoutControl(CMVisible_Condition.txtbitnumber, data);
            }
            catch { }
        }
        /// <summary>
        /// 적용된 참조타입 일종의 불러오기
        /// </summary>
        /// <param name="data"></param>
        public void SET_INTERLOCK_DISPLAY_AREANUMBER(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
            }
            catch { }
        }
        /// <summary>
        /// 적용된 참조타입 일종의 불러오기
        /// </summary>
        /// <param name="data"></param>
        public void SET_INTERLOCK_CONTROL_GROUPBOX(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                LibrarySolution.ReferenceFileFunc.LayoutControl(grenable, data);
            }
            catch { }
        }
        /// <summary>
        /// 적용된 참조타입 일종의 불러오기
        /// </summary>
        /// <param name="data"></param>
        public void SET_INTERLOCK_CONTROL_USECONDITION(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // Applies layout data to the control condition's use toggle.
                LibrarySolution.ReferenceFileFunc.LayoutControl(Cmenable_UseCondition, data);
            }
            catch { }
        }
        /// <summary>
        /// 적용된 참조타입 일종의 불러오기
        /// </summary>
        /// <param name="data"></param>
        public void SET_INTERLOCK_CONTROL_TRANSTYPE(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // Same narrowing as SET_INTERLOCK_DISPLAY_TRANSTYPE, but on the control condition
                // editor and SupportControlTranslateType. The two lists are separate, so narrowing
                // one leaves the other as it was.
                LibrarySolution.ReferenceFileFunc.LayoutControl(Cmenable_Condition.txtexTransType, data);

                if (data.RangeOrList.Count != 0)
                {
                    List<int> arrlist = new List<int>();
                    for (int i = 0; i < data.RangeOrList.Count; i++)
                    {
                        int value = data.RangeOrList[i].ToInteger();
                        if (arrlist.Exists(CheckData => CheckData == value) == false)
                            arrlist.Add(value);
                    }

                    for (int i = 0; i < SupportControlTranslateType.Count; i++)
                    {
                        int Nv_Value = SupportControlTranslateType[i].ToInteger();
                        if (arrlist.Exists(item => item == Nv_Value) == false)
                        {
                            SupportControlTranslateType.RemoveAt(i);
                            // Keeps the index on the element that moved into the removed slot.
                            i--;
                        }
                    }

                }
            }
            catch { }
        }
        /// <summary>
        /// 적용된 참조타입 일종의 불러오기
        /// </summary>
        /// <param name="data"></param>
        public void SET_INTERLOCK_CONTROL_BITNUMBER(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // Same as the display bit number range, applied to the control condition editor.
                Cmenable_Condition.BitNumberNumberArea = LibrarySolution.ReferenceFileFunc.RefTarns_Range(data, Cmenable_Condition.BitNumberNumberArea);
                LibrarySolution.ReferenceFileFunc.LayoutControl(Cmenable_Condition.txtbitnumber, data);
            }
            catch { }
        }
        /// <summary>
        /// 적용된 참조타입 일종의 불러오기
        /// </summary>
        /// <param name="data"></param>
        public void SET_INTERLOCK_CONTROL_AREANUMBER(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
            }
            catch { }
        }
        /// <summary>
        /// 적용된 참조타입 일종의 불러오기
        /// </summary>
        /// <param name="data"></param>
        public void SET_OFFSET_GROUPBOX(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // Applies layout data to the offset address group as a whole; the toggle and
                // address editor inside it are set up by Load.
                LibrarySolution.ReferenceFileFunc.LayoutControl(grOffsetUse, data);
            }
            catch { }
        }
        /// <summary>
        /// 적용된 참조타입 일종의 불러오기
        /// </summary>
        /// <param name="data"></param>
        public void SET_OFFSET_USEOFFSET(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                LibrarySolution.ReferenceFileFunc.LayoutControl(CMOffset_Useoffset, data);
            }
            catch { }
        }
        /// <summary>
        /// 적용된 참조타입 일종의 불러오기
        /// </summary>
        /// <param name="data"></param>
        public void SET_OFFSET_READ_GROUPBOX(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // Applies layout data to the offset read group.
                LibrarySolution.ReferenceFileFunc.LayoutControl(grUseRead, data);
            }
            catch { }
        }
        /// <summary>
        /// 적용된 참조타입 일종의 불러오기
        /// </summary>
        /// <param name="data"></param>
        public void SET_OFFSET_READ_USEOFFSET(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                LibrarySolution.ReferenceFileFunc.LayoutControl(CMOffset_UseRead, data);
            }
            catch { }
        }
        /// <summary>
        /// 적용된 참조타입 일종의 불러오기
        /// </summary>
        /// <param name="data"></param>
        public void SET_OFFSET_WRITE_GROUPBOX(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // Applies layout data to the offset write group.
                LibrarySolution.ReferenceFileFunc.LayoutControl(grUseWrite, data);
            }
            catch { }
        }
        /// <summary>
        /// 적용된 참조타입 일종의 불러오기
        /// </summary>
        /// <param name="data"></param>
        public void SET_OFFSET_WRITE_USEOFFSET(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                LibrarySolution.ReferenceFileFunc.LayoutControl(CMOffset_UseWrite, data);
            }
            catch { }
        }
        /// <summary>
        /// 적용된 참조타입 일종의 불러오기
        /// </summary>
        /// <param name="data"></param>
        public void SET_OFFSET_WRITE_DEVICETIME(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // Narrows the WriteReturn range. Load assigns it to CMOffset_WriteReturn, so this
                // needs to run before Load to reach the editor.
                WriteReturnNumberArea = LibrarySolution.ReferenceFileFunc.RefTarns_Range(data, WriteReturnNumberArea);
                LibrarySolution.ReferenceFileFunc.LayoutControl(CMOffset_WriteReturn, data);
            }
            catch { }
        }


        //메인
        private MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;

        /// <summary>
        /// 표시 공통 내용
        /// </summary>
        public enum CommonSettingViews
        {
            /// <summary>
            /// 표시 여부
            /// </summary>
            Visble,

            /// <summary>
            /// offset
            /// </summary>
            Offset,
            /// <summary>
            /// offset read
            /// </summary>
            OffsetRead,
            /// <summary>
            /// offset write
            /// </summary>
            OffsetWrite,

            /// <summary>
            /// 권한
            /// </summary>
            Auth,

            /// <summary>
            /// 클릭 옵션
            /// </summary>
            Click,

            /// <summary>
            /// Shows the control condition group. Each member of this enum matches one case in
            /// Load's switch and nothing else.
            /// </summary>
            Enable,
        }

        /// <summary>
        /// 기본 단어 문자열 데이타
        /// </summary>
        public AddressExtend WordAreaDefaultData = null;

        /// <summary>
        /// The default range is 0 through int.MaxValue, stored as doubles. The SET_ method replaces
        /// the whole array.
        /// </summary>
        private double[] MinClickTimeNumberArea = new double[] { 0, int.MaxValue };

        /// <summary>
        /// Allowed range for the confirmation auto-hide time, handled the same way as
        /// MinClickTimeNumberArea.
        /// </summary>
        private double[] ConfirmWindowAutoHide = new double[] { 0, int.MaxValue };

        /// <summary>
        /// Types offered by the display condition list. SET_INTERLOCK_DISPLAY_TRANSTYPE can
        /// narrow it.
        /// </summary>
        private List<TranslateType> SupportDisplayTranslateType = new List<TranslateType>()
        {
            TranslateType.OneButton,
            TranslateType.DtoB,
            TranslateType.Bit2,
            TranslateType.Area,
        };

        /// <summary>
        /// 컨트롤에 대해서 
        /// </summary>
        private List<TranslateType> SupportControlTranslateType = new List<TranslateType>()
        {
            TranslateType.OneButton,
            TranslateType.DtoB,
            TranslateType.Bit2,
            TranslateType.Area,
        };

        /// <summary>
        /// Allowed range for WriteReturn: 0 through int.MaxValue until SET_OFFSET_WRITE_DEVICETIME
        /// replaces it.
        /// </summary>
        private double[] WriteReturnNumberArea = new double[] { 0, int.MaxValue };

    }
}
