/*
 * Edits a BlinkSetting through an on/off field and a speed list, writing each change straight into
 * the object passed to Load. An accepted change first copies the object with CopyHwCommStruct,
 * then mutates it, then raises EventPropertyChanged with the copy, so listeners receive the prior
 * state. The SETBLINK_ methods apply ReferenceStruct layout data. SETBLINK_SPEED also transforms
 * the speed list and records whether the on/off value may toggle the speed field.
 */
using System;
using System.Windows;
using System.Collections.Generic;
using System.Windows.Controls;
using DevExpress.Xpf.Bars;
using LibrarySolution;
using GraphicDrawingPannelLibrary;
using sydetro;
using sydetro.Type;

namespace ClientSolution
{
    /// <summary>
    /// UserProper_BlinkSetting.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class UserProper_BlinkSetting : UserControl
    {
        #region [Loacl Variable]
        MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;
        private BlinkSetting Data;

        #endregion

        #region [ Action ] 
        public Action<BlinkSetting> EventPropertyChanged = null;
        private void FireEventPropertyChanged(BlinkSetting Before)
        {
            if (EventPropertyChanged != null) EventPropertyChanged(Before);
        }
        #endregion

        public UserProper_BlinkSetting()
        {
            InitializeComponent();            
        }
        System.Collections.Generic.List<NameValue> BlinkSpeeds = COMMCODEINFO.GetCommCodeListNameValue(typeof(SetBlinkSpeed));
        /// <summary>
        /// Set by SETBLINK_SPEED from the layout data; while false, the on/off handler leaves the
        /// speed control's enabled state and opacity as the layout left them.
        /// </summary>
        bool isSpeedEnable = true;
        public void Load(BlinkSetting m_Data)
        {
            Data = m_Data;
            txtexBlinkUse.EventTextChanged = (e) =>
            {
                bool newUseBlink = e.Text.ToBool();
                if (newUseBlink != Data.UseBlink)
                {
                    // A differing value that arrives before the control is loaded is dropped here,
                    // leaving Data unchanged and listeners unnotified.
                    if (IsLoaded == false) return;
                    BlinkSetting BeforeData = new BlinkSetting();
                    BeforeData = sydetro.iasm.Convert.CopyHwCommStruct<BlinkSetting>(Data);
                    Data.UseBlink = newUseBlink;

                    // Turning blinking on or off also resets BlinkCount from the current speed:
                    // VerySlow gives 6, Slow 4 and Fast 2, and any other speed keeps the existing
                    // count.
                    switch (Data.BlinkSpeed)
                    {
                        case SetBlinkSpeed.VerySlow: Data.BlinkCount = 6; break;
                        case SetBlinkSpeed.Slow: Data.BlinkCount = 4; break;
                        case SetBlinkSpeed.Fast: Data.BlinkCount = 2; break;
                    }
                    FireEventPropertyChanged(BeforeData);
                }
                // Runs whether or not the value changed, so the initial assignment below also sets
                // the speed control: enabled at full opacity when blinking is on, disabled at 0.5
                // when off.
                if (Data.UseBlink == true)
                {
                    if (isSpeedEnable == true)
                    {
                        txtexBlinkSpeed.IsEnabled = Data.UseBlink;
                        txtexBlinkSpeed.Opacity = 1;
                    }                    
                }
                else
                {
                    if (isSpeedEnable == true)
                    {
                        txtexBlinkSpeed.IsEnabled = Data.UseBlink;
                        txtexBlinkSpeed.Opacity = 0.5;
                    }                    
                }
            };
            // Assigned after the handler is attached, so if this raises EventTextChanged the speed
            // control's state is applied from the stored value.
            txtexBlinkUse.Text = Data.UseBlink.ToString();



            txtexBlinkSpeed.ListData = BlinkSpeeds;
            txtexBlinkSpeed.EventTextChanged = (e) =>
            {
                // The text holds the integer form of SetBlinkSpeed, as written at the end of Load,
                // and is cast straight back to the enum.
                SetBlinkSpeed NewBlinkSpeed = (SetBlinkSpeed)e.Text.ToInteger();
                if (Data.BlinkSpeed != NewBlinkSpeed)
                {
                    if (IsLoaded == false) return;
                    BlinkSetting BeforeData = new BlinkSetting();
                    BeforeData = sydetro.iasm.Convert.CopyHwCommStruct<BlinkSetting>(Data);
                    Data.BlinkSpeed = NewBlinkSpeed;
                    switch (Data.BlinkSpeed)
                    {
                        case SetBlinkSpeed.VerySlow: Data.BlinkCount = 6; break;
                        case SetBlinkSpeed.Slow: Data.BlinkCount = 4; break;
                        case SetBlinkSpeed.Fast: Data.BlinkCount = 2; break;
                    }
                    FireEventPropertyChanged(BeforeData);
                }
            };
            txtexBlinkSpeed.Text = Data.BlinkSpeed.ToInteger().ToString();
        }

        public void SETBLINK_GROUPBOX(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(this, data);
            }
            catch { }
        }
        public void SETBLINK_USEED(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(txtexBlinkUse, data);
            }
            catch { }
        }
        public void SETBLINK_SPEED(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // Load hands BlinkSpeeds to the speed control, so the list as transformed here is
                // only certain to reach it when this runs before Load.
                ReferenceFileFunc.RefTrans_Enum(data, ref BlinkSpeeds);
                ReferenceFileFunc.LayoutControl(txtexBlinkSpeed, data);
                isSpeedEnable = data.IsEnable;
            }
            catch { }
        }
    }
}
