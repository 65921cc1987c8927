/*
 * Loads five bit-address editors for the control devices of one logging item: progress, stop, area
 * delete, area-delete complete and area full. For each device, a missing AddressData is first
 * created with the DEFINITION address type and stored on the item. That way each editor receives
 * the same non-null object that the item holds. Each SET_COMMON_LOGGING_CONTROLDEVICE_* method
 * applies a ReferenceStruct layout to one editor, ignores a null argument and swallows any
 * exception.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using sydetro.Type;
using sydetro.Wpf.Tool.UI;
using LibrarySolution;



namespace ClientSolution
{
    public partial class UserLoggingControlDevice : UserControl
    {
        private MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;
        /// <summary>
        /// This is the logging item whose control-device addresses are shown; Load sets it.
        /// </summary>
        private LoggingItem Data;
        private ProjectData Pdata;

        public UserLoggingControlDevice()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Each of the five devices follows the same steps: fill in a missing address, then load it
        /// into its editor with only the Bit device area allowed.
        /// </summary>
        public void Load(ProjectData m_Pdata, LoggingItem _Data)
        {
            Data = _Data;
            Pdata = m_Pdata;

            #region 로깅 제어 디바이스
            // Creating the address here, before it is passed to the editor, keeps the item and the
            // editor sharing one object.
            if (Data.ControlDevice_Progress == null)
            {
                Data.ControlDevice_Progress = new AddressData();
                Data.ControlDevice_Progress.AddressType = AddressTargetType.DEFINITION;
            }
            // The single-entry list limits this editor to the Bit device area.
            this.txtexControlDevice_Progress.Load(Pdata, Data.ControlDevice_Progress, new List<DeviceCodeArea>() { DeviceCodeArea.Bit }, false);

            if (Data.ControlDevice_Stop == null)
            {
                Data.ControlDevice_Stop = new AddressData();
                Data.ControlDevice_Stop.AddressType = AddressTargetType.DEFINITION;
            }
            this.txtexControlDevice_Stop.Load(Pdata, Data.ControlDevice_Stop, new List<DeviceCodeArea>() { DeviceCodeArea.Bit }, false);

            if (Data.ControlDevice_AreaDelete == null)
            {
                Data.ControlDevice_AreaDelete = new AddressData();
                Data.ControlDevice_AreaDelete.AddressType = AddressTargetType.DEFINITION;
            }
            this.txtexControlDevice_AreaDelete.Load(Pdata, Data.ControlDevice_AreaDelete, new List<DeviceCodeArea>() { DeviceCodeArea.Bit }, false);

            // The AreaDeleteComplate address is handled the same way as the other four.
            if (Data.ControlDevice_AreaDeleteComplate == null)
            {
                Data.ControlDevice_AreaDeleteComplate = new AddressData();
                Data.ControlDevice_AreaDeleteComplate.AddressType = AddressTargetType.DEFINITION;
            }
            this.txtexControlDevice_AreaDeleteComplate.Load(Pdata, Data.ControlDevice_AreaDeleteComplate, new List<DeviceCodeArea>() { DeviceCodeArea.Bit }, false);

            if (Data.ControlDevice_AreaFull == null)
            {
                Data.ControlDevice_AreaFull = new AddressData();
                Data.ControlDevice_AreaFull.AddressType = AddressTargetType.DEFINITION;
            }
            this.txtexControlDevice_AreaFull.Load(Pdata, Data.ControlDevice_AreaFull, new List<DeviceCodeArea>() { DeviceCodeArea.Bit }, false);
            #endregion
        }
        #region External
        /// <summary>
        /// Applies a layout setting to the progress editor. A null argument is ignored, and any
        /// exception is swallowed.
        /// </summary>
        public void SET_COMMON_LOGGING_CONTROLDEVICE_PROGRESS(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(this.txtexControlDevice_Progress, data);
                return;
            }
            catch { }
        }

        /// <summary>
        /// Applies a layout setting to the stop editor, with the same null and exception handling.
        /// </summary>
        public void SET_COMMON_LOGGING_CONTROLDEVICE_STOP(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(this.txtexControlDevice_Stop, data);
                return;
            }
            catch { }
        }

        /// <summary>
        /// Applies a layout setting to the area-delete editor, with the same null and exception
        /// handling.
        /// </summary>
        public void SET_COMMON_LOGGING_CONTROLDEVICE_AREADELETE(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(this.txtexControlDevice_AreaDelete, data);
                return;
            }
            catch { }
        }

        /// <summary>
        /// Applies a layout setting to the area-delete-complete editor, with the same null and
        /// exception handling.
        /// </summary>
        public void SET_COMMON_LOGGING_CONTROLDEVICE_AREADELETECOMPLATE(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(this.txtexControlDevice_AreaDeleteComplate, data);
                return;
            }
            catch { }
        }

        /// <summary>
        /// Applies a layout setting to the area-full editor, with the same null and exception
        /// handling.
        /// </summary>
        public void SET_COMMON_LOGGING_CONTROLDEVICE_AREAFULL(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(this.txtexControlDevice_AreaFull, data);
                return;
            }
            catch { }
        }
        #endregion
    }
}
