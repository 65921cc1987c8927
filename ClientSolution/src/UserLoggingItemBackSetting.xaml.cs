/*
 * Binds a LoggingItemBackup object to a panel of input controls so that edits in the panel are
 * written straight back into that object. Load follows the same pattern for each control: it
 * attaches an EventTextChanged handler that writes the value into Data, then sets the control's
 * text from Data so the starting value goes through the same path. The SET_ methods take
 * ReferenceStruct entries and pass them to ReferenceFileFunc to lay out a control. Some of them
 * also keep the entry, or a range or list derived from it, for later use.
 * ChangeDisplayTypeListDataFrom chooses which of the two display-type lists the display control
 * offers.
 */
using DevExpress.Mvvm;
using sydetro;
using sydetro.Type;
using sydetro.Wpf.Tool.UI;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using LibrarySolution;

namespace ClientSolution
{
    /// <summary>
    /// UserLoggingItemBackSetting.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class UserLoggingItemBackSetting : UserControl
    {
        MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;

        /// <summary>
        /// Both lists start from the same NumberDataType codes. The two DISPLAYTYPE SET methods
        /// filter them separately through RefTrans_Enum, and ChangeDisplayTypeListDataFrom picks
        /// which one is shown.
        /// </summary>
        List<NameValue> DISPLAYTYPEList = COMMCODEINFO.GetCommCodeListNameValue(typeof(NumberDataType));
        List<NameValue> DISPLAYTYPEList_32BIT = COMMCODEINFO.GetCommCodeListNameValue(typeof(NumberDataType));
        
        /// <summary>
        /// Default display-count range of 0 to 100. Load hands this array reference to the counter
        /// control, so a range replaced by SET_COMMON_LOGGING_BACKUP_DISPLAYCOUNT reaches that
        /// control only if it was set before Load runs.
        /// </summary>
        double[] DisplayCountArea = new double[] { 0, 100 };

        LoggingItemBackup Data;

        /// <summary>
        /// Filled by the start and complete device SET methods. When present with IsEnable false,
        /// the backup-control handler keeps the matching device control disabled even while backup
        /// control is on.
        /// </summary>
        ReferenceStruct RefBackupStartDevice;
        ReferenceStruct RefBackupComplateDevice;

        public UserLoggingItemBackSetting( )
        {
            InitializeComponent( );
        }

        /// <summary>
        /// Handlers are attached before each initial value is assigned, so assigning the value also
        /// applies the dependent enable states and clamps.
        /// </summary>
        public void Load( ProjectData Pdata, LoggingItemBackup _Data)
        {
            Data = _Data;

            // isLoad stays false until the backup-use control has received its initial value, so
            // the storage-location warning is meant only for changes made after loading.
            bool isLoad = false;

            txtexUseBackup.EventTextChanged = (e) =>
            {
                var isUse = e.Text.ToBool( );

                if (isLoad)
                {
                    if(isUse)
                    {
                        // Turning backup on while the logging save location is None shows an
                        // exclamation message. The value is still written to Data and the panel is
                        // still enabled.
                        if (Pdata.CommonSetting.SaveDeviceSetting.LoggingLocation == SaveDeviceType.None)
                        {
                            MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_0876", "프로젝트 속성 > 저장장치사용 설정 > 백업 데이터 저장 위치 설정 값을 먼저 설정 해야 합니다."), MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        }
                    }
                }
                
                Data.UseBackUp = isUse;

                // The spmain panel follows UseBackUp, so every setting inside it can be edited
                // only while backup is on.
                if (Data.UseBackUp) spmain.IsEnabled = true;
                else spmain.IsEnabled = false;

            };
            txtexUseBackup.Title = Data.UseBackUp.ToString( );

            isLoad = true;

            txtexUseAutoBack.EventTextChanged = (e) =>
            {
                Data.UseAutoBackUp = e.Text.ToBool( );
            };
            txtexUseAutoBack.Text = Data.UseAutoBackUp.ToString( );

            txtexUseEmailSend.EventTextChanged = (e) =>
            {
                Data.UseEmailSend = e.Text.ToBool( );
            };
            txtexUseEmailSend.Text = Data.UseEmailSend.ToString( );

            #region 백업제어사용

            txtexUseBackupControl.EventTextChanged = (e) =>
            {
                Data.UseBackupControl = e.Text.ToBool( );

                // Example: with UseBackupControl true and RefBackupStartDevice.IsEnable false, the
                // start device control stays disabled. The complete device control is enabled
                // unless its own reference is disabled. With UseBackupControl false, both device
                // controls end up disabled.
                if ( Data.UseBackupControl )
                {
                    txtexBackupStartDevice.IsEnabled = true;
                    if ( RefBackupStartDevice != null )
                    {
                        if ( RefBackupStartDevice.IsEnable == false ) txtexBackupStartDevice.IsEnabled = false;
                    }

                    txtexBackupComplateDevice.IsEnabled = true;
                    if ( RefBackupComplateDevice != null )
                    {
                        if ( RefBackupComplateDevice.IsEnable == false ) txtexBackupComplateDevice.IsEnabled = false;
                    }
                }
                else
                {
                    txtexBackupStartDevice.IsEnabled = false;
                    if ( RefBackupStartDevice != null )
                    {
                        if ( RefBackupStartDevice.IsEnable == false ) txtexBackupStartDevice.IsEnabled = false;
                    }

                    txtexBackupComplateDevice.IsEnabled = false;
                    if ( RefBackupComplateDevice != null )
                    {
                        if ( RefBackupComplateDevice.IsEnable == false ) txtexBackupComplateDevice.IsEnabled = false;
                    }
                }
            };
            txtexUseBackupControl.Text = Data.UseBackupControl.ToString( );

            #endregion 백업제어사용
         
            // A missing address is created and stored on Data with type DATA, so each device
            // control receives an AddressData object. The control is limited to the bit device
            // area.
            if ( Data.BackupRunDevice == null )
            {
                Data.BackupRunDevice = new AddressData( );
                Data.BackupRunDevice.AddressType = AddressTargetType.DATA;
            }
            txtexBackupStartDevice.Load(Pdata, Data.BackupRunDevice, new List<DeviceCodeArea>( ){ DeviceCodeArea.Bit }, false );

            if ( Data.BackupCompleteDevice == null )
            {
                Data.BackupCompleteDevice = new AddressData( );
                Data.BackupCompleteDevice.AddressType = AddressTargetType.DATA;
            }
            txtexBackupComplateDevice.Load( Pdata, Data.BackupCompleteDevice, new List<DeviceCodeArea>( ) { DeviceCodeArea.Bit }, false );

            #region 표시형식

            txtexDisplay.EventTextChanged = (e) =>
            {
                // The text holds the integer code of a NumberDataType. Each of the four listed
                // types enables the decimal-point control, and any other type leaves its enabled
                // state unchanged.
                Data.DisplayType = (NumberDataType)e.Text.ToInteger( );
                switch (Data.DisplayType)
                {
                    case NumberDataType.Base2 :

                        this.txtexDecimalPointNumber.IsEnabled = true;
                        break;

                    case NumberDataType.Base10 :
                        this.txtexDecimalPointNumber.IsEnabled = true;
                        break;

                    case NumberDataType.Base16 :
                        this.txtexDecimalPointNumber.IsEnabled = true;
                        break;

                    case NumberDataType.FloatingPoint32 :
                        this.txtexDecimalPointNumber.IsEnabled = true;
                        break;
                }
            };
            // The integer code is shown here, matching the cast that the handler applies.
            txtexDisplay.Text = ((int)Data.DisplayType).ToString( );

            #endregion 표시형식

            #region 표시자리수

            txtexDisplayCounter.NumberArea = DisplayCountArea;
            txtexDisplayCounter.EventTextChanged = ( e ) =>
            {
                // Example: DisplayCount 5 with DecimalPointNumber 7 sets the decimal range to 0
                // through 4 and clamps DecimalPointNumber to 4. A count of 0 skips the clamp.
                Data.DisplayCount = e.Text.ToUInteger( );
                txtexDecimalPointNumber.NumberArea = new double[] { 0, Data.DisplayCount - 1 };

                if ( Data.DisplayCount > 0 )
                {
                    if ( Data.DisplayCount <= Data.DecimalPointNumber )
                    {
                        Data.DecimalPointNumber = Data.DisplayCount - 1;
                        txtexDecimalPointNumber.Text = Data.DecimalPointNumber.ToString( );
                    }
                }
            };
            txtexDisplayCounter.Text = Data.DisplayCount.ToString( );

            // During Load the counter handler may already have clamped Data.DecimalPointNumber
            // before this handler is attached, so the text set below shows the clamped value.
            txtexDecimalPointNumber.EventTextChanged = (e) =>
            {
                Data.DecimalPointNumber = e.Text.ToUInteger( );
            };
            txtexDecimalPointNumber.Text = Data.DecimalPointNumber.ToString( );

            #endregion 표시자리수

            #region 강제 제로 표시

            txtexToZeroString.EventTextChanged = ( e ) =>
            {
                Data.ToZeroString = e.Text.ToBool( );
            };
            txtexToZeroString.Text = Data.ToZeroString.ToString( );

            #endregion 강제 제로 표시
        }

        #region 로깅백업 - 로깅백업사용 설정

        /// <summary>
        /// Each SET_ method returns early on a null entry, applies the entry through LayoutControl,
        /// and silently discards any exception thrown inside.
        /// </summary>
        public void SET_COMMON_LOGGING_BACKUP_USEBACKUP( ReferenceStruct data )
        {
            try
            {
                if ( data == null ) return;
                ReferenceFileFunc.LayoutControl(txtexUseBackup, data);
            }
            catch
            {
            }
        }

        public void SET_COMMON_LOGGING_BACKUP_USEAUTOBACK( ReferenceStruct data )
        {
            try
            {
                if ( data == null ) return;
                ReferenceFileFunc.LayoutControl( txtexUseAutoBack, data );
            }
            catch
            {
            }
        }

        public void SET_COMMON_LOGGING_BACKUP_USEEMAILSEND( ReferenceStruct data )
        {
            try
            {
                if ( data == null ) return;
                ReferenceFileFunc.LayoutControl( txtexUseEmailSend, data );
            }
            catch
            {
            }
        }

        public void SET_COMMON_LOGGING_BACKUP_USEBACKUPCONTROL( ReferenceStruct data )
        {
            try
            {
                if ( data == null ) return;
                ReferenceFileFunc.LayoutControl( txtexUseBackupControl, data );
            }
            catch
            {
            }
        }

        /// <summary>
        /// Lays out the group box that surrounds the backup device controls.
        /// </summary>
        public void SET_COMMON_LOGGING_BACKUP_BACKUPCONTROLGROUPBOX( ReferenceStruct data )
        {
            try
            {
                if ( data == null ) return;
                ReferenceFileFunc.LayoutControl( grBackDevice, data );
            }
            catch
            {
            }
        }

        /// <summary>
        /// The entry is kept so the backup-control handler can honour its IsEnable flag.
        /// </summary>
        public void SET_COMMON_LOGGING_BACKUP_BACKUPSTARTDEVICE( ReferenceStruct data )
        {
            try
            {
                if ( data == null ) return;

                RefBackupStartDevice = data;

                ReferenceFileFunc.LayoutControl(txtexBackupStartDevice, data );
            }
            catch
            {
            }
        }

        /// <summary>
        /// The entry is kept so the backup-control handler can honour its IsEnable flag for the
        /// complete device.
        /// </summary>
        public void SET_COMMON_LOGGING_BACKUP_BACKUPCOMPLATEDEVICE( ReferenceStruct data )
        {
            try
            {
                if ( data == null ) return;

                RefBackupComplateDevice = data;

                ReferenceFileFunc.LayoutControl( txtexBackupComplateDevice, data );
            }
            catch
            {
            }
        }

        #endregion 로깅백업 - 로깅백업사용 설정

        #region 로깅백업 - 표시형식 설정

        public void SET_COMMON_LOGGING_BACKUP_DISPLAYTYPE(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                // The list is passed by ref, so RefTrans_Enum may replace the standard list that
                // txtexDisplay can later be given.
                ReferenceFileFunc.RefTrans_Enum(data, ref DISPLAYTYPEList);
                ReferenceFileFunc.LayoutControl(txtexDisplay, data);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Lays out the same txtexDisplay control as the standard method, but filters the 32-bit
        /// list instead.
        /// </summary>
        public void SET_COMMON_LOGGING_BACKUP_DISPLAYTYPE_32BIT(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                ReferenceFileFunc.RefTrans_Enum(data, ref DISPLAYTYPEList_32BIT);
                ReferenceFileFunc.LayoutControl(txtexDisplay, data);
            }
            catch
            {
            }
        }

        public void SET_COMMON_LOGGING_BACKUP_DISPLAYCOUNT( ReferenceStruct data )
        {
            try
            {
                if ( data == null ) return;

                // The returned range replaces DisplayCountArea, with the current array passed in
                // as the starting value.
                DisplayCountArea = ReferenceFileFunc.RefTarns_Range( data, DisplayCountArea );
                ReferenceFileFunc.LayoutControl( txtexDisplayCounter, data );
            }
            catch
            {
            }
        }

        public void SET_DISPLAYTYPE_DECIMALPOINTNUMBER( ReferenceStruct data )
        {
            try
            {
                if ( data == null ) return;
                ReferenceFileFunc.LayoutControl( txtexDecimalPointNumber, data );
            }
            catch
            {
            }
        }

        public void SET_DISPLAYTYPE_TOZEROSTRING( ReferenceStruct data )
        {
            try
            {
                if ( data == null ) return;
                ReferenceFileFunc.LayoutControl( txtexToZeroString, data );
            }
            catch
            {
            }
        }

        #endregion 로깅백업 - 표시형식 설정

        #region Public

        /// <summary>
        /// 시스템 장치가 32bit 인지에 따라 DisplayType 리스트 변경
        /// 15.02.09
        /// </summary>
        /// <param name="DeviceIndex"></param>
        public void ChangeDisplayTypeListDataFrom(int DeviceIndex)
        {
            // A DeviceIndex of 2 selects the 32-bit list, and any other value selects the standard
            // list.
            if (DeviceIndex == 2) //32Bit 시스템
            {
                txtexDisplay.ListData = DISPLAYTYPEList_32BIT;
            }
            else txtexDisplay.ListData = DISPLAYTYPEList;
        }

        #endregion Public
    }
}
