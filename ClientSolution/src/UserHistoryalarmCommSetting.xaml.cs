/*
 * Lets the user edit the history-alarm and alarm save-device settings of a project. Load binds
 * each widget to the project's HistoryAlarm and SaveDeviceSetting values and attaches handlers
 * that write edits straight back. The same handlers enable or disable the dependent address
 * pickers and margin fields. Optional address entries are created with bit type when their feature
 * is switched on, and most are set to null when it is switched off. The SET_* methods apply
 * reference entries (layout, enum lists, ranges, default text) to individual controls. A sorted
 * key/object tag store, created on first use, is kept alongside.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using LibrarySolution;
using sydetro;
using sydetro.Type;

namespace ClientSolution
{
    /// <summary>
    /// UserHistoryalarmCommSetting.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class UserHistoryalarmCommSetting : UserControl
    {
        #region 멤버 변수
        /// <summary>
        /// Set by Load; every handler that Load attaches reads or writes through it, so Load must
        /// run before any widget edit is meaningful.
        /// </summary>
        ProjectData PData; //프로젝트 정보
        /// <summary>
        /// Points at PData.HistoryAlarm after Load; the toggle handlers create, replace or null its
        /// address entries.
        /// </summary>
        HistoryAlarmSetting Hlarm;

        /// <summary>
        /// Cast at construction from the shared client main window; a non-null value of another
        /// type makes the cast throw while the control is being created.
        /// </summary>
        MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;
        /// <summary>
        /// Name/value pairs built from SaveDeviceType when the control is constructed;
        /// SET_COMMON_HISTORYALRAM_SETTING_BACKUPLOCATION may replace it through its ref parameter.
        /// </summary>
        List<NameValue> BackupLocationListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(SaveDeviceType));
        /// <summary>
        /// Each margin range is a two-element array, lower bound 0 and upper bound int.MaxValue (as
        /// a double). It is handed to the matching numeric field in Load, and the MARGIN reference
        /// methods can swap it out.
        /// </summary>
        double[] numleftNumberArea = { 0, int.MaxValue };
        double[] numrightNumberArea = { 0, int.MaxValue };
        double[] numtopNumberArea = { 0, int.MaxValue };
        double[] numbottomNumberArea = { 0, int.MaxValue };

        /// <summary>
        /// Filled from SaveDeviceType like the list above and given to AlarmLocation in Load;
        /// SET_PROJECT_SAVEDEVICE_ALARMLOCATION may replace it by reference.
        /// </summary>
        List<NameValue> AlarmListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(SaveDeviceType));
        #endregion
        #region 참조 변수
        /// <summary>
        /// 데이터 저장 장소 보기 기본 텍스트 값 
        /// </summary>
        string AlarmDataLocationView = "";

        /// <summary>
        /// 참조문 Tag 보관 공간
        /// </summary>
        public System.Collections.Generic.SortedList<string, object> TagLists = null;
        #endregion
        #region 생성자
        /// <summary>
        /// 기본 생성자
        /// </summary>
        public UserHistoryalarmCommSetting()
        {
            // Creates the named XAML elements; Load uses all of them, so calling Load on an
            // instance that skipped this would fail on null controls.
            InitializeComponent();
        }
        #endregion

        #region 시스템 통신 알람 설정
        /// <summary>
        /// 컨트롤 로더
        /// </summary>
        /// <param name="m_PData">프로젝트 정보</param>
        public void Load(ProjectData m_PData)
        {
            // Stores the project first; every later step and every handler reads PData.
            PData = m_PData;

            this.Hlarm = PData.HistoryAlarm;

            // AlarmLocation shows the list held in AlarmListData at this moment, so the list must
            // be adjusted by the reference method before Load for the change to be shown.
            AlarmLocation.ListData = AlarmListData;
            // The selected text is an integer enum code. It is parsed back into SaveDeviceType and
            // written to both the history-alarm backup location and the save-device alarm
            // location, keeping the two in step.
            this.AlarmLocation.EventTextChanged = (e) =>
            {

                this.Hlarm.BackupLocation = this.PData.CommonSetting.SaveDeviceSetting.AlarmLocation = (SaveDeviceType)e.Text.ToInteger();
                // When the location is the 병행 member, pool deletion is disabled; any other
                // location enables it again.
                if (PData.CommonSetting.SaveDeviceSetting.AlarmLocation == SaveDeviceType.병행)
                {
                    this.UseAlramPoolDelete.IsEnabled = false;
                }
                else
                {
                    this.UseAlramPoolDelete.IsEnabled = true;
                }


            };
            // The handler is attached before the stored value is shown, and the value is written
            // as the enum's integer code. For example, a location with code 2 becomes the text
            // "2", which the handler parses back with ToInteger.
            this.AlarmLocation.Text = this.PData.CommonSetting.SaveDeviceSetting.AlarmLocation.ToInteger().ToString();
            // Shows the default text last set by SET_PROJECT_SAVEDEVICE_ALARMLOCATIONPATH; with no
            // earlier call it is the empty string from the field initializer.
            this.text_AlarmLocation.Text = this.AlarmDataLocationView;

            // Only stores the parsed flag; no other control depends on it.
            this.UseAlramPoolDelete.EventTextChanged = (e) =>
            {
                PData.CommonSetting.SaveDeviceSetting.UseAlramPoolDelete = e.Text.ToBool();

            };

            this.UseAlramPoolDelete.Text = this.PData.CommonSetting.SaveDeviceSetting.UseAlramPoolDelete.ToString();

            // Turning delete-address use on or off enables or disables both the delete and the
            // delete-complete pickers together.
            this.UseDeleteAddress.EventTextChanged = (e) =>
            {
                // The assignment inside the condition stores the parsed flag in Hlarm and then
                // tests that same value.
                if (this.Hlarm.UseDeleteAddress = e.Text.ToBool())
                {
                    DeleteAddress.IsEnabled = true;
                    DeleteComplete.IsEnabled = true;
                }
                else
                {
                    DeleteAddress.IsEnabled = false;
                    DeleteComplete.IsEnabled = false;
                }
            };
            // The stored flag goes to the control as "True" or "False" from bool.ToString, which
            // is the form ToBool parses in the handler.
            this.UseDeleteAddress.Title = this.Hlarm.UseDeleteAddress.ToString();
            // Unlike the entries below, the delete addresses are created and loaded whatever the
            // flag is, so both pickers always have an object to edit. A missing one starts as a
            // bit address.
            if (this.Hlarm.DeleteAddress == null)
            {
                this.Hlarm.DeleteAddress = new AddressData();
                this.Hlarm.DeleteAddress.AddressType = AddressTargetType.비트;
            }
            // Loads the picker with the project, the stored address and a bit-only device area;
            // the same call shape is used for every picker in this method.
            this.DeleteAddress.Load(this.PData, this.Hlarm.DeleteAddress, new List<DeviceCodeArea> { DeviceCodeArea.Bit }, false);
            if (this.Hlarm.DeleteComplete == null)
            {
                this.Hlarm.DeleteComplete = new AddressData();
                this.Hlarm.DeleteComplete.AddressType = AddressTargetType.비트;
            }
            this.DeleteComplete.Load(this.PData, this.Hlarm.DeleteComplete, new List<DeviceCodeArea> { DeviceCodeArea.Bit }, false);
            
            
            // The non-recovery address is created only when the feature is on, and it is loaded
            // with the word device area.
            this.UseNonRecoveryAddress.EventTextChanged = (e) =>
            {
                if (this.Hlarm.UseNonRecoveryAddress = e.Text.ToBool())
                {
                    NonRecoveryAddress.IsEnabled = true;
                    if (this.Hlarm.NonRecoveryAddress == null)
                    {
                        this.Hlarm.NonRecoveryAddress = new AddressData();
                        this.Hlarm.NonRecoveryAddress.AddressType = AddressTargetType.비트;
                    }
                    this.NonRecoveryAddress.Load(this.PData, this.Hlarm.NonRecoveryAddress, new List<DeviceCodeArea> { DeviceCodeArea.Word }, false);
                }
                else
                {
                    // Switching off discards the configured address; switching on again starts
                    // from a new bit-type AddressData.
                    this.Hlarm.NonRecoveryAddress = null;
                    NonRecoveryAddress.IsEnabled = false;
                }
            };
            this.UseNonRecoveryAddress.Title = this.Hlarm.UseNonRecoveryAddress.ToString();

            // Backup use controls three widgets together: the backup address, the completion
            // address and the completion-email checkbox.
            this.UseBackupDeviceAddress.EventTextChanged = (e) =>
            {
                if (this.Hlarm.UseBackupDeviceAddress = e.Text.ToBool())
                {
                    this.BackupDeviceAddress.IsEnabled = true;
                    this.BackpCompleteDevice.IsEnabled = true;
                    this.UseBackupCompleteEmail.IsEnabled = true;

                    // Each missing backup address is created as a bit address before its picker is
                    // loaded. Switching on twice reuses the stored object rather than replacing
                    // it.
                    if (this.Hlarm.BackupDeviceAddress == null)
                    {
                        this.Hlarm.BackupDeviceAddress = new AddressData();
                        this.Hlarm.BackupDeviceAddress.AddressType = AddressTargetType.비트;
                    }
                    this.BackupDeviceAddress.Load(this.PData, this.Hlarm.BackupDeviceAddress, new List<DeviceCodeArea> { DeviceCodeArea.Bit }, false);
                    if (this.Hlarm.BackpCompleteDevice == null)
                    {
                        this.Hlarm.BackpCompleteDevice = new AddressData();
                        this.Hlarm.BackpCompleteDevice.AddressType = AddressTargetType.비트;
                    }
                    this.BackpCompleteDevice.Load(this.PData, this.Hlarm.BackpCompleteDevice, new List<DeviceCodeArea> { DeviceCodeArea.Bit }, false);
                }
                else
                {
                    // Both backup addresses are set to null when backup is off, but
                    // UseBackupCompleteEmail keeps its stored value and is only disabled.
                    this.Hlarm.BackupDeviceAddress = null;
                    this.Hlarm.BackpCompleteDevice = null;
                    this.BackupDeviceAddress.IsEnabled = false;
                    this.BackpCompleteDevice.IsEnabled = false;
                    this.UseBackupCompleteEmail.IsEnabled = false;

                    
                }


            };
            this.UseBackupDeviceAddress.Title = this.Hlarm.UseBackupDeviceAddress.ToString();
            // Writes the email flag directly; the backup toggle only decides whether this control
            // is enabled.
            this.UseBackupCompleteEmail.EventTextChanged = (e) =>
            {

                this.Hlarm.UseBackupCompleteEmail = e.Text.ToBool();
            };
            this.UseBackupCompleteEmail.Text = this.Hlarm.UseBackupCompleteEmail.ToString();
            // Print use enables the two print addresses and all four margin fields together. The
            // addresses are created as bits when missing and set to null when print is off.
            this.UsePrint.EventTextChanged = (e) =>
            {
                if (this.Hlarm.UsePrint = e.Text.ToBool())
                {
                    this.PrintStartAddress.IsEnabled = true;
                    this.PrintCompleteAddress.IsEnabled = true;
                    this.numleft.IsEnabled = true;
                    this.numtop.IsEnabled = true;
                    this.numright.IsEnabled = true;
                    this.numbottom.IsEnabled = true;

                    if (this.Hlarm.PrintStartAddress == null)
                    {
                        this.Hlarm.PrintStartAddress = new AddressData();
                        this.Hlarm.PrintStartAddress.AddressType = AddressTargetType.비트;
                    }
                    this.PrintStartAddress.Load(this.PData, this.Hlarm.PrintStartAddress, new List<DeviceCodeArea> { DeviceCodeArea.Bit }, false);
                    if (this.Hlarm.PrintCompleteAddress == null)
                    {
                        this.Hlarm.PrintCompleteAddress = new AddressData();
                        this.Hlarm.PrintCompleteAddress.AddressType = AddressTargetType.비트;
                    }
                    this.PrintCompleteAddress.Load(this.PData, this.Hlarm.PrintCompleteAddress, new List<DeviceCodeArea> { DeviceCodeArea.Bit }, false);
                }
                else
                {
                    this.PrintStartAddress.IsEnabled = false;
                    this.PrintCompleteAddress.IsEnabled = false;
                    this.numleft.IsEnabled = false;
                    this.numtop.IsEnabled = false;
                    this.numright.IsEnabled = false;
                    this.numbottom.IsEnabled = false;

                    // PrintMargin is left untouched here, so the margins survive switching print
                    // off and on.
                    this.Hlarm.PrintStartAddress = null;
                    this.Hlarm.PrintCompleteAddress = null;
                }


            };
            this.UsePrint.Title = this.Hlarm.UsePrint.ToString();
            Thickness temp;

            // PrintMargin is read by index 0 to 3 as left, top, right, bottom. An empty list is
            // padded to four zeros; any other count is used as it stands.
            if (this.Hlarm.PrintMargin.Count == 0)
            {
                for (int i = 0; i < 4; i++) this.Hlarm.PrintMargin.Add(0.0);
            }
            // The Thickness constructor takes left, top, right, bottom, matching the list order.
            // So a list of 10, 5, 10, 5 gives Left 10 and Top 5 for the fields below.
            temp = new Thickness(this.Hlarm.PrintMargin[0], this.Hlarm.PrintMargin[1], this.Hlarm.PrintMargin[2], this.Hlarm.PrintMargin[3]);
            // The field receives the range array held at this moment; a later MARGINLEFT reference
            // call replaces the field but reaches the control only on the next Load.
            this.numleft.NumberArea = numleftNumberArea;
            this.numleft.EventTextChanged = (e) =>
            {
                // Edits are written back only once the WPF control is loaded, so a text change
                // raised before that, such as the initial value set below, does not reach PData.
                if (!this.IsLoaded) return;
                // Index 0 is the left margin; the top, right and bottom handlers below write
                // indexes 1, 2 and 3.
                this.Hlarm.PrintMargin[0] = e.Text.ToDouble();
            };
            // Shows the stored margin as text, for example 12.5 becomes "12.5".
            this.numleft.Text = temp.Left.ToString();
            this.numtop.NumberArea = numtopNumberArea;
            this.numtop.EventTextChanged = (e) =>
            {
                if (!this.IsLoaded) return;
                this.Hlarm.PrintMargin[1] = e.Text.ToDouble();
            };
            this.numtop.Text = temp.Top.ToString();
            this.numright.NumberArea = numrightNumberArea;
            this.numright.EventTextChanged = (e) =>
            {
                if (!this.IsLoaded) return;
                this.Hlarm.PrintMargin[2] = e.Text.ToDouble();
            };
            this.numright.Text = temp.Right.ToString();
            this.numbottom.NumberArea = numbottomNumberArea;
            this.numbottom.EventTextChanged = (e) =>
            {
                if (!this.IsLoaded) return;
                this.Hlarm.PrintMargin[3] = e.Text.ToDouble();
            };
            this.numbottom.Text = temp.Bottom.ToString();

        }
        #endregion
        #region Reference 화면갱신

        #region 시스템 통신 알람 설정

        /// <summary>
        /// 시스템 통신 알람 설정 - 데이터 백업 장소
        /// </summary>
        /// <param name="data">참조문</param>
        public void SET_COMMON_HISTORYALRAM_SETTING_BACKUPLOCATION(ReferenceStruct data)
        {
            // Reference methods share a pattern: a null entry returns at once, the entry is
            // applied to one control, and any exception ends the call silently.
            try
            {
                if (data == null) return;

                // The helper may adjust or replace the location list through the ref parameter.
                ReferenceFileFunc.RefTrans_Enum(data, ref this.BackupLocationListData);


                // Lays out AlarmLocation from the same entry, the control also handled by
                // SET_PROJECT_SAVEDEVICE_ALARMLOCATION.
                ReferenceFileFunc.LayoutControl(this.AlarmLocation, data);
            }
            catch { }
        }

        /// <summary>
        /// 시스템 통신 알람 설정 - 삭제주소 사용 여부 현재 단어 : 삭제주소 사용 여부
        /// </summary>
        /// <param name="data">참조문</param>
        public void SET_COMMON_HISTORYALRAM_SETTING_USEDELETEADDRESSGROUPBOX(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // Applies the entry to the group box around the delete settings, not to the
                // checkbox itself.
                ReferenceFileFunc.LayoutControl(this.grDelete, data);

            }
            catch { }
        }

        /// <summary>
        /// 시스템 통신 알람 설정 - 삭제주소 사용 여부 현재 단어 : 삭제주소 사용 여부
        /// </summary>
        /// <param name="data">참조문</param>
        public void SET_COMMON_HISTORYALRAM_SETTING_USEDELETEADDRESS(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                // Applies the entry to the delete-address checkbox itself.
                ReferenceFileFunc.LayoutControl(this.UseDeleteAddress, data);

            }
            catch { }
        }

        /// <summary>
        /// 시스템 통신 알람 설정 - 무복구삭제주소 사용 여부 현재 단어 : 무복구삭제주소 사용 여부
        /// </summary>
        /// <param name="data">참조문</param>
        public void SET_COMMON_HISTORYALRAM_SETTING_USENONRECOVERYADDRESSGROUPBOX(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                // Applies the entry to the group box around the non-recovery settings.
                ReferenceFileFunc.LayoutControl(this.grNonRecovery, data);

            }
            catch { }
        }

        /// <summary>
        /// 시스템 통신 알람 설정 - 무복구삭제주소 사용 여부 현재 단어 : 무복구삭제주소 사용 여부
        /// </summary>
        /// <param name="data">참조문</param>
        public void SET_COMMON_HISTORYALRAM_SETTING_USENONRECOVERYADDRESS(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                // Applies the entry to the non-recovery checkbox itself.
                ReferenceFileFunc.LayoutControl(this.UseNonRecoveryAddress, data);

            }
            catch { }
        }

        /// <summary>
        /// 시스템 통신 알람 설정 - 백업저장매체 사용여부 현재 단어 : 백업저장매체 사용여부
        /// </summary>
        /// <param name="data">참조문</param>
        public void SET_COMMON_HISTORYALRAM_SETTING_USEBACKUPDEVICEADDRESSGROUPBOX(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                // Applies the entry to the group box around the backup settings.
                ReferenceFileFunc.LayoutControl(this.grBackupDevice, data);

            }
            catch { }
        }

        /// <summary>
        /// 시스템 통신 알람 설정 - 백업저장매체 사용여부 현재 단어 : 백업저장매체 사용여부
        /// </summary>
        /// <param name="data">참조문</param>
        public void SET_COMMON_HISTORYALRAM_SETTING_USEBACKUPDEVICEADDRESS(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                // Applies the entry to the backup-device checkbox itself.
                ReferenceFileFunc.LayoutControl(this.UseBackupDeviceAddress, data);

            }
            catch { }
        }

        /// <summary>
        /// 시스템 통신 알람 설정 - 백업에 대한 완료 이메일 사용 현재 단어 : 백업에 대한 완료 이메일 사용
        /// </summary>
        /// <param name="data">참조문</param>
        public void SET_COMMON_HISTORYALRAM_SETTING_USEBACKUPCOMPLETEEMAIL(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                // Applies the entry to the completion-email checkbox.
                ReferenceFileFunc.LayoutControl(this.UseBackupCompleteEmail, data);

            }
            catch { }
        }

        /// <summary>
        /// 시스템 통신 알람 설정 - 프린트 사용여부 현재 단어 : 프린트 사용여부
        /// </summary>
        /// <param name="data">참조문</param>
        public void SET_COMMON_HISTORYALRAM_SETTING_USEPRINTGROUP(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                // Applies the entry to the group box around the print settings.
                ReferenceFileFunc.LayoutControl(this.grPrint, data);

            }
            catch { }
        }

        /// <summary>
        /// 시스템 통신 알람 설정 - 프린트 사용여부 현재 단어 : 프린트 사용여부
        /// </summary>
        /// <param name="data">참조문</param>
        public void SET_COMMON_HISTORYALRAM_SETTING_USEPRINT(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                // Applies the entry to the print checkbox itself.
                ReferenceFileFunc.LayoutControl(this.UsePrint, data);

            }
            catch { }
        }

        /// <summary>
        /// 시스템 통신 알람 설정 - 프린트 용지 마진 설정 현재 단어 : 프린트 용지 마진 설정
        /// </summary>
        /// <param name="data">참조문</param>
        public void SET_COMMON_HISTORYALRAM_SETTING_MARGINGROUP(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                // Applies the entry to the group box holding the four margin fields.
                ReferenceFileFunc.LayoutControl(this.grPrintMargin, data);

            }
            catch { }
        }

        /// <summary>
        /// 시스템 통신 알람 설정 - 프린트영역 Left 현재 단어 : 프린트영역 Left
        /// </summary>
        /// <param name="data">참조문</param>
        public void SET_COMMON_HISTORYALRAM_SETTING_MARGINLEFT(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // The range helper gets the current bounds and returns the array kept from now on;
                // Load hands it to numleft.
                this.numleftNumberArea = ReferenceFileFunc.RefTarns_Range(data, this.numleftNumberArea);

                // Layout is applied after the range, so a failing range step skips the layout as
                // well.
                ReferenceFileFunc.LayoutControl(this.numleft, data);

            }
            catch { }
        }

        /// <summary>
        /// 시스템 통신 알람 설정 - 프린트영역 Right 현재 단어 : 프린트영역 Right
        /// </summary>
        /// <param name="data">참조문</param>
        public void SET_COMMON_HISTORYALRAM_SETTING_MARGINRIGHT(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // Same range handling as the left margin, for the right field used with index 2.
                this.numrightNumberArea = ReferenceFileFunc.RefTarns_Range(data, this.numrightNumberArea);

                ReferenceFileFunc.LayoutControl(this.numright, data);

            }
            catch { }
        }

        /// <summary>
        /// 시스템 통신 알람 설정 - 프린트영역 Top 현재 단어 : 프린트영역 Top
        /// </summary>
        /// <param name="data">참조문</param>
        public void SET_COMMON_HISTORYALRAM_SETTING_MARGINTOP(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // Same range handling, for the top field used with index 1.
                this.numtopNumberArea = ReferenceFileFunc.RefTarns_Range(data, this.numtopNumberArea);

                ReferenceFileFunc.LayoutControl(this.numtop, data);

            }
            catch { }
        }

        /// <summary>
        /// 시스템 통신 알람 설정 - 프린트영역 Bottom 현재 단어 : 프린트영역 Bottom
        /// </summary>
        /// <param name="data">참조문</param>
        public void SET_COMMON_HISTORYALRAM_SETTING_MARGINBOTTOM(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // Same range handling, for the bottom field used with index 3.
                this.numbottomNumberArea = ReferenceFileFunc.RefTarns_Range(data, this.numbottomNumberArea);

                ReferenceFileFunc.LayoutControl(this.numbottom, data);

            }
            catch { }
        }

        /// <summary>
        /// 시스템 통신 알람 설정 - 삭제 주소 현재 단어 : 삭제 주소
        /// </summary>
        /// <param name="data">참조문</param>
        public void SET_COMMON_HISTORYALRAM_SETTING_DELETEADDRESS(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                // Applies the entry to the delete-address picker that Load fills.
                ReferenceFileFunc.LayoutControl(this.DeleteAddress, data);

            }
            catch { }
        }

        /// <summary>
        /// 시스템 통신 알람 설정 - 삭제 완료 주소 현재 단어 : 삭제 완료 주소
        /// </summary>
        /// <param name="data">참조문</param>
        public void SET_COMMON_HISTORYALRAM_SETTING_DELETECOMPLETE(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                // Applies the entry to the delete-complete picker that Load fills.
                ReferenceFileFunc.LayoutControl(this.DeleteComplete, data);

            }
            catch { }
        }

        /// <summary>
        /// 시스템 통신 알람 설정 - 백업저장매체 주소 현재 단어 : 백업저장매체 주소
        /// </summary>
        /// <param name="data">참조문</param>
        public void SET_COMMON_HISTORYALRAM_SETTING_BACKUPDEVICEADDRESS(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                // Applies the entry to the backup-device address picker.
                ReferenceFileFunc.LayoutControl(this.BackupDeviceAddress, data);

            }
            catch { }
        }

        /// <summary>
        /// 시스템 통신 알람 설정 - 백업저장매체 완료주소 현재 단어 : 백업저장매체 완료주소
        /// </summary>
        /// <param name="data">참조문</param>
        public void SET_COMMON_HISTORYALRAM_SETTING_BACKPCOMPLETEDEVICE(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                // Applies the entry to the backup-completion address picker.
                ReferenceFileFunc.LayoutControl(this.BackpCompleteDevice, data);

            }
            catch { }
        }
        #endregion

        #region 시스템 저장매체 설정

        /// <summary>
        /// 시스템 저장매체 설정 - 알람 데이터 저장 장소 현재 단어 : 알람 데이터 저장 장소
        /// </summary>
        /// <param name="data">참조문</param>
        public void SET_PROJECT_SAVEDEVICE_ALARMLOCATION(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                // AlarmListData is the list Load assigns to AlarmLocation, so a list changed here
                // shows only if Load runs afterwards.
                ReferenceFileFunc.RefTrans_Enum(data, ref this.AlarmListData);

                ReferenceFileFunc.LayoutControl(this.AlarmLocation, data);

            }
            catch { }
        }

        /// <summary>
        /// 시스템 저장매체 설정 - 알람데이터 파일 저장 위치 현재 단어 : 알람데이터 파일 저장 위치
        /// </summary>
        /// <param name="data">참조문</param>
        public void SET_PROJECT_SAVEDEVICE_ALARMLOCATIONPATH(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                // Layout goes first; an exception there leaves the stored default text unchanged.
                ReferenceFileFunc.LayoutControl(this.text_AlarmLocation, data);

                // The default text is kept in a field and reaches text_AlarmLocation only when
                // Load next runs.
                this.AlarmDataLocationView = data.Default;


            }
            catch { }
        }
        #endregion

        #endregion

        #region Reference 상황 보기

        #region TAG

        /// <summary>
        /// TAG 목록 받기
        /// </summary>
        public string[] TagKeys
        {
            get
            {
                // With no store yet, callers get an empty array rather than null.
                if (TagLists == null) return new string[0];
                // Keys come back in the sorted list's order, as a new array the caller may keep.
                return TagLists.Keys.ToArray();
            }
        }
        /// <summary>
        /// TAG에 값 입력
        /// </summary>
        /// <param name="Key">입력 키</param>
        /// <param name="Data">입력 값</param>
        public void SetTag(string Key, object Data)
        {
            // The store is created on first write.
            if (TagLists == null) TagLists = new SortedList<string, object>();
            if (TagLists == null) return;
            // An existing key is removed first, so Add never meets a duplicate. Passing null for
            // an existing key deletes it; a new key with null data is still added with a null
            // value.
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
        /// Tag에 값 받아오기
        /// </summary>
        /// <param name="Key">대상 Key</param>
        /// <returns></returns>
        public object GetTag(string Key)
        {
            // A key that trims to empty yields null before the store is touched.
            if (Key.ToTrim() == "") return null;
            object result = null;

            // A read also creates an empty store, after which TagKeys returns an empty array from
            // it.
            if (TagLists == null) TagLists = new SortedList<string, object>();
            if (TagLists == null) return result;
            // A missing key leaves result null, the same as a key stored with a null value.
            if (TagLists.ContainsKey(Key)) result = TagLists[Key];

            return result;
        }

        /// <summary>
        /// Tag에 값 받아오기
        /// </summary>
        /// <param name="Key">대상 Key</param>
        /// <returns></returns>
        public string GetTagString(string Key)
        {
            // Returns an empty string for a blank key, a missing key or a null value; otherwise
            // the stored object's ToString.
            if (Key.ToTrim() == "") return "";
            object o = this.GetTag(Key);
            if (o == null) return "";
            return o.ToString();
        }
        #endregion

        #endregion


    }
}
