/*
 * Binds a project's logging backup location and pool-delete option to two option controls.
 * Choosing a location writes the same SaveDeviceType into
 * CommonSetting.SaveDeviceSetting.LoggingLocation and into
 * Logging.Setting.BackupSetting.BackLocation. Choosing Network also disables the pool-delete
 * control. The SET_PROJECT_* methods adjust the choice list, the layout and the path text. They
 * must run before Load, because Load reads LoggingListData and LoggingLocationView only once.
 */
using sydetro;
using sydetro.Wpf.Tool.UI;
using LibrarySolution;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace ClientSolution
{
    public partial class UserLoggingBackSetting : UserControl
    {
        private MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;

        /// <summary>
        /// Starts as the SaveDeviceType codes, and SET_PROJECT_SAVEDEVICE_LOGGINGLOCATION can
        /// replace it through a ref argument.
        /// </summary>
        private List<sydetro.Type.NameValue> LoggingListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(SaveDeviceType));

        #region 백업 설정
        /// <summary>
        /// Copied into text_LoggingLocation by Load.
        /// </summary>
        private string LoggingLocationView = "";
        #endregion

        public UserLoggingBackSetting()
        {
            InitializeComponent();
        }

        public void Load(ProjectData PData)
        {
            #region 백업 설정
            LoggingLocation.ListData = LoggingListData;
            LoggingLocation.EventTextChanged = (e) =>
            {
                LoggingBackSetting loggingBackSetting = PData.Logging.Setting.BackupSetting;
                DeviceSaveSetting data = PData.CommonSetting.SaveDeviceSetting;
                int value = e.Text.ToInteger();
                // The selected text is parsed as an integer and cast straight to the enum; casting
                // does not check that the value is a defined member.
                SaveDeviceType _value = (SaveDeviceType)value;
                data.LoggingLocation = (SaveDeviceType)value;
                loggingBackSetting.BackLocation = _value;
                // Network disables pool deletion; every other location enables it.
                if (PData.CommonSetting.SaveDeviceSetting.LoggingLocation == SaveDeviceType.Network)
                {
                    UseLoggingPoolDelete.IsEnabled = false;
                }
                else
                {
                    UseLoggingPoolDelete.IsEnabled = true;
                }
            };
            // The handler is assigned first, and the current location is shown as its integer
            // code.
            LoggingLocation.Text = PData.CommonSetting.SaveDeviceSetting.LoggingLocation.ToInteger().ToString();
            text_LoggingLocation.Text = LoggingLocationView;

            UseLoggingPoolDelete.EventTextChanged = (e) =>
            {
                PData.CommonSetting.SaveDeviceSetting.UseLoggingPoolDelete = e.Text.ToBool();
            };
            // The bool is stored as its ToString text, and the handler parses it back with ToBool.
            UseLoggingPoolDelete.Text = PData.CommonSetting.SaveDeviceSetting.UseLoggingPoolDelete.ToString();



            #endregion
        }

        #region External
        public void SET_PROJECT_SAVEDEVICE_LOGGINGLOCATION(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.RefTrans_Enum(data, ref LoggingListData);
                ReferenceFileFunc.LayoutControl(this.LoggingLocation, data);
                return;
            }
            catch { }
        }

        public void SET_PROJECT_SAVEDEVICE_LOGGINGLOCATIONPATH(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(this.text_LoggingLocation, data);
                // The path text is stored here and shown only when Load runs afterwards.
                LoggingLocationView = data.Default;
                return;
            }
            catch { }
        }
        public void SET_PROJECT_SAVEDEVICE_LOGGINGDELETE(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(this.UseLoggingPoolDelete, data);
                return;
            }
            catch { }
        }

        #endregion
    }
}
