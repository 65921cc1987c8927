/*
 * A WPF user control that edits a project's system logging settings by binding its controls
 * straight to ProjectData.SystemLogging. Load stores the settings object and attaches change
 * callbacks that write each edit back into it. It then fills a checkbox list of logging codes,
 * labelled with messages in the current language taken from a reference file. The SET_COMMON_*
 * methods apply reference-file layout to individual controls; the SRAM counter range and backup
 * location list they replace only reach the controls if those methods run before Load.
 */
using sydetro;
using LibrarySolution;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

namespace ClientSolution
{
    /// <summary>
    /// UserSystemLogginSetting.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class UserSystemLoggingSetting : UserControl
    {
        private MainWindow main = (MainWindow)LibrarySolution.PROJECTDEFINE.ClientMain;

        #region 변수 선언부
        /// <summary>
        /// Points at Pdata.SystemLogging after Load, so every handler below edits the project's own
        /// settings object rather than a copy.
        /// </summary>
        private LibrarySolution.SystemLogSetting Data;
        private LibrarySolution.ProjectData Pdata;
        #endregion
        /// <summary>
        /// Default allowed range for the SRAM counter, which SET_COMMON_SYSTEMLOGGINGSRAMCOUNTER
        /// may replace.
        /// </summary>
        double[] SRAMCounterNumberArea = new double[] { 0, 100 };
        /// <summary>
        /// 백업 장소 리스트
        /// </summary>
        List<sydetro.Type.NameValue> BackupLocationListData = LibrarySolution.COMMCODEINFO.GetCommCodeListNameValue(typeof(LibrarySolution.SaveDeviceType));

        public UserSystemLoggingSetting()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 시스템 로깅 화면 초기화
        /// </summary>
        /// <param name="m_Pdata"></param>
        public void Load(ProjectData m_Pdata)
        {
            Pdata = m_Pdata;
            Data = Pdata.SystemLogging;

            // The handler is attached before the initial value is assigned below, so if that
            // assignment raises EventTextChanged, grmain's enabled state is set to match the
            // stored flag.
            UseSystemLogging.EventTextChanged = (e) =>
            {
                Data.UseSystemLogging = e.Text.ToBool();
                grmain.IsEnabled = Data.UseSystemLogging;
            };

            UseSystemLogging.Title = Data.UseSystemLogging.ToString();

            // Takes whatever range SRAMCounterNumberArea holds now, which is either the default 0
            // to 100 or a range set earlier from the reference file.
            SRAMCounter.NumberArea = SRAMCounterNumberArea;
            SRAMCounter.EventTextChanged = (e) =>
            {
                Data.SRAMCounter = e.Text.ToInteger();
            };

            SRAMCounter.Text = Data.SRAMCounter.ToString();
            //체크 리스트 가져오기
            ReferenceStruct data = ReferenceFileFunc.GetRefInfo(
                  ReferenceFileFunc.Get_CommonSetting_KeyList(Pdata.TargetMachine, RefCommSetting.SystemLogging),
                  ReferenceFileFunc.COMMON_SYSTEMLOGGINGLOGGINGLIST
                );
            #region 로깅 리스트 가져오기
            // With no reference entry for the logging list, no checkboxes are created and the
            // stored selections are not shown.
            if (data != null)
            {
                //시스템 로깅 문자 읽기
                List<sydetro.Type.NameValue> errorMessageList = new List<sydetro.Type.NameValue>();
                // ValueArray1 holds the logging codes; ValueArray2 holds the message text for each
                // language, both read from the reference file.
                if (data.ValueArray1.Count != 0)
                {
                    // If the current language is not found, errorMessageList stays empty and the
                    // list shows no entries.
                    LibrarySolution.LanguageFunc.LanguageInfomation language = LibrarySolution.LanguageFunc.
                        FindLanguageInfomation(sydetro.iasm.Language);
                    if (language != null)
                    {
                        SortedList<int, List<char>> CharJaw = new SortedList<int, List<char>>();
                        SortedList<int, List<string>> Message = new SortedList<int, List<string>>();

                        // Any malformed or truncated message table, such as too few entries for
                        // the last block, throws here and is reported by the catch below.
                        try
                        {
                            if (data.ValueArray2.Count != 0)
                            {
                                int country = ((string)data.ValueArray2[0]).ToInteger();
                                // Number of messages that follow each language code in
                                // ValueArray2.
                                int ErrorCountNumber = ((string)data.ValueArray2[1]).ToInteger();
                                // Entries after the first two form blocks of one language code
                                // followed by ErrorCountNumber messages. For example,
                                // ["0","2","1","Start","Stop","2","Run","Halt"] gives code 1 with
                                // Start and Stop, and code 2 with Run and Halt.
                                for (int i = 2; i < data.ValueArray2.Count; i++)
                                {
                                    int code = ((string)data.ValueArray2[i]).ToInteger();
                                    List<char> CJaw = new List<char>();
                                    if (!CharJaw.ContainsKey(code))
                                    {
                                        List<string> message = new List<string>();
                                        for (int j = 0; j < ErrorCountNumber; j++)
                                        {
                                            // Moves i onto each message of the block, so the outer
                                            // loop's own increment lands on the next language
                                            // code.
                                            i++;
                                            string msg = (string)data.ValueArray2[i];
                                            foreach (char CDatas in msg.ToCharArray())
                                                if (!CJaw.Exists(Check => Check == CDatas))
                                                    CJaw.Add(CDatas);
                                            message.Add(msg);
                                        }
                                        // CharJaw's keys show which language codes have already
                                        // been read.
                                        CharJaw.Add(code, CJaw);
                                        Message.Add(code, message);
                                    }
                                }
                            }

                            //국가 정보가 참조 파일에 있는지 체크
                            if (Message.ContainsKey(language.LanguageCode))
                            {
                                //국가 정보가 존개하면 현재 설치된 국가코드 에러 리스트 가져오기
                                List<string> messagelist = Message[language.LanguageCode];
                                // The i-th message names the i-th code, so both lists must be the
                                // same length; otherwise the user is warned and no checkboxes are
                                // created.
                                if (data.ValueArray1.Count == messagelist.Count)
                                {
                                    for (int i = 0; i < data.ValueArray1.Count; i++)
                                    {
                                        string valuelist = messagelist[i];
                                        string Value = (string)data.ValueArray1[i];
                                        // When a code appears twice in ValueArray1, only its first
                                        // message is kept.
                                        if (!errorMessageList.Exists(check => check.Value == Value))
                                        {
                                            sydetro.Type.NameValue nm = new sydetro.Type.NameValue(valuelist, Value);
                                            errorMessageList.Add(nm);
                                        }
                                    }
                                }
                                else
                                {
                                    sydetro.Type.MessageBoxEx.Show("참조파일 시스템 로깅 코드와 시스템 로깅 문자의 개수가 일치 하지 않음!! 관리자에게 문의 하세요."
                                        , System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
                                }
                            }
                        }
                        catch
                        {
                            sydetro.Type.MessageBoxEx.Show("참조 파일에서 시스템 로깅 문자 정보 올바르게 입력 되지 않았습니다. 관리자에게 문의 하세요."
                                   , System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
                        }


                    }
                }

                // Each checkbox shows the message and keeps its code in Tag, which cb_Checked
                // parses back to an integer. Both Checked and Unchecked go to the same handler.
                foreach (sydetro.Type.NameValue loggiglist in errorMessageList)
                {
                    CheckBox cb = new CheckBox();
                    cb.Content = loggiglist.Name;
                    cb.Tag = loggiglist.Value;
                    cb.Checked += cb_Checked;
                    cb.Unchecked += cb_Checked;
                    this.lstlogging.Items.Add(cb);
                }
                // Restores the saved selections by matching the trimmed Tag text against each
                // stored code. Setting IsChecked raises cb_Checked, but that handler returns at
                // once until the control is loaded, so restoring before then does not add codes to
                // LoggingList again.
                foreach (int message in Data.LoggingList)
                {
                    foreach (CheckBox cb in this.lstlogging.Items)
                    {
                        if (cb.Tag.ToString().TrimEnd() == message.ToString())
                        {
                            cb.IsChecked = true;
                            break;
                        }
                    }
                }
            }

            #endregion
            #region 백업 장소
            List<sydetro.Type.NameValue> backuplocation = LibrarySolution.COMMCODEINFO.GetCommCodeListNameValue(typeof(LibrarySolution.SaveDeviceType));
            foreach (sydetro.Type.NameValue datas in backuplocation)
            {
                if (datas.Value.ToInteger() == LibrarySolution.SaveDeviceType.NotUse.ToInteger())
                {
                    backuplocation.Remove(datas);
                    break;
                }
            }

            // Uses BackupLocationListData, which SET_COMMON_SYSTEMLOGGINGBACKUPLOCATION may
            // already have changed from the reference file.
            BackupLocation.ListData = BackupLocationListData;

            BackupLocation.EventTextChanged = (e) =>
            {
                // The control's text is the list entry's integer value, cast straight to
                // SaveDeviceType. Local disables both auto-backup controls; any other location
                // enables them.
                Data.BackupLocation = (LibrarySolution.SaveDeviceType)e.Text.ToInteger();
                if (Data.BackupLocation == LibrarySolution.SaveDeviceType.Local)
                {
                    UseAutoBackup.IsEnabled = false;
                    BackUpRunDevice.IsEnabled = false;
                }
                else
                {
                    UseAutoBackup.IsEnabled = true;
                    BackUpRunDevice.IsEnabled = true;
                }
            };

            // Written as the enum's integer text so that it matches the Value of an entry in
            // ListData.
            BackupLocation.Text = Data.BackupLocation.ToInteger().ToString();
            #endregion
            UseAutoBackup.EventTextChanged = (e) =>
            {
                Data.UseAutoBackup = e.Text.ToBool();
            };

            UseAutoBackup.Text = Data.UseAutoBackup.ToString();
            #region 유에스비일때 BackUpRun데이터 초기화
            // Creates a device-type address when none is stored, so BackUpRunDevice always has an
            // object to edit; the editor is limited to the bit device area.
            if (Data.BackUpRunDevice == null)
            {
                Data.BackUpRunDevice = new LibrarySolution.AddressData();
                Data.BackUpRunDevice.AddressType = AddressTargetType.Device;
            }
            BackUpRunDevice.Load(Pdata, Data.BackUpRunDevice, new List<DeviceCodeArea> { DeviceCodeArea.Bit }, false);
            #endregion
        }
        /// <summary>
        /// 시스템 로깅 리스트 전체 체크
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnallcheck_Click(object sender, MouseButtonEventArgs e)
        {
            // WPF raises Checked only when IsChecked actually changes, so boxes that are already
            // checked are not added to LoggingList a second time.
            foreach (CheckBox cb in this.lstlogging.Items)
                cb.IsChecked = true;
        }
        /// <summary>
        /// 시스템 로깅 리스트 전체 체크 해제 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnallunceck_Click(object sender, MouseButtonEventArgs e)
        {
            foreach (CheckBox cb in this.lstlogging.Items)
                cb.IsChecked = false;
        }
        /// <summary>
        /// Shared handler for check and uncheck, which keeps Data.LoggingList in step with the
        /// list. It does nothing before the control is loaded.
        /// </summary>
        private void cb_Checked(object sender, RoutedEventArgs e)
        {
            if (!this.IsLoaded) return;
            CheckBox cb = sender as CheckBox;
            int logging = cb.Tag.ToString().ToInteger();
            if (cb.IsChecked == true)
            {
                // Adding to or removing from the list raises no change of its own, so SetChanged
                // reports LoggingList by name after each edit.
                Data.LoggingList.Add(logging);
                Data.SetChanged("LoggingList");
            }
            else
            {
                Data.LoggingList.Remove(logging);
                Data.SetChanged("LoggingList");
            }
        }

        #region 참조 파일 정보 셋팅
        /// <summary>
        /// Every SET_COMMON_* method ignores a null entry and applies the reference-file layout to
        /// one control. It swallows any exception, so a bad entry leaves that control as it was.
        /// </summary>
        public void SET_COMMON_SYSTEMLOGGINGUSESYSTEMLOGGING(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(this.UseSystemLogging, data);
            }
            catch
            {
            }
        }

        public void SET_COMMON_SYSTEMLOGGINGSRAMCOUNTER(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // Replaces the SRAM counter's allowed range; Load copies this range into the
                // control, so the new range only applies if this runs first.
                SRAMCounterNumberArea = LibrarySolution.ReferenceFileFunc.RefTarns_Range(data, SRAMCounterNumberArea);
                ReferenceFileFunc.LayoutControl(this.SRAMCounter, data);
            }
            catch
            {
            }
        }

        public void SET_COMMON_SYSTEMLOGGINGLOGGINGLIST(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(this.lstlogging, data);
            }
            catch
            {
            }
        }

        public void SET_COMMON_SYSTEMLOGGINGBACKUPGROUPBOX(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(this.grBackup, data);
            }
            catch
            {
            }
        }

        public void SET_COMMON_SYSTEMLOGGINGBACKUPLOCATION(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // May replace BackupLocationListData through the ref argument; Load later gives
                // that list to the BackupLocation control.
                LibrarySolution.ReferenceFileFunc.RefTrans_Enum(data, ref BackupLocationListData);
                ReferenceFileFunc.LayoutControl(this.BackupLocation, data);
            }
            catch
            {
            }
        }

        public void SET_COMMON_SYSTEMLOGGINGUSEAUTOBACKUP(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(this.UseAutoBackup, data);
            }
            catch
            {
            }
        }
        public void SET_COMMON_SYSTEMLOGGINGBACKUPRUNDEVICE(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(this.BackUpRunDevice, data);
            }
            catch
            {
            }
        }
        //참조파일 읽어 오기 끝

        #endregion
        #region Tag
        public string[] TagKeys
        {
            get
            {
                // Keys come back in SortedList order, which is sorted by key.
                return TagLists.Keys.ToArray<string>();
            }
        }
        /// <summary>
        /// A key that already exists is removed first and re-added only when Data is not null, so
        /// passing null deletes it. A new key is added even with a null value.
        /// </summary>
        public void SetTag(string Key, object Data)
        {
            if (TagLists == null) TagLists = new SortedList<string, object>();
            if (TagLists == null) return;
            if (TagLists.ContainsKey(Key))
            {
                TagLists.Remove(Key);
                if (Data != null)
                {
                    TagLists.Add(Key, Data);
                }
            }
            else
            {
                if (TagLists == null) return;
                TagLists.Add(Key, Data);
            }
        }


        /// <summary>
        /// Returns null for a blank key or a key that is not present, and creates the list on first
        /// use.
        /// </summary>
        public object GetTag(string Key)
        {
            if (Key.ToTrim() == "") return null;
            object res = null;
            if (TagLists == null) TagLists = new SortedList<string, object>();
            if (TagLists == null) return res;
            if (TagLists.ContainsKey(Key)) res = TagLists[Key];
            return res;
        }

        /// <summary>
        /// Turns GetTag's null result into an empty string; any other value gives its ToString
        /// text.
        /// </summary>
        public string GetTagString(string Key)
        {
            if (Key.ToTrim() == "") return "";
            object res = GetTag(Key);
            if (res == null) return "";
            return res.ToString();
        }
        /// <summary>
        /// Remains null until the first call to SetTag or GetTag.
        /// </summary>
        public SortedList<string, object> TagLists = null;
        #endregion
    }
}
