/*
 * Edits a BlinkSetting through two fields: one turns blinking on or off, and one picks the blink
 * speed from a list built from the SetBlinkSpeed codes. Load keeps a reference to the setting,
 * attaches both change handlers and then pushes the stored values into the fields. Each handler
 * writes straight into that setting, keeps BlinkCount in step with the speed, and raises
 * EventPropertyChanged. The SETBLINK_ methods apply reference layout data to the group box and to
 * each field, and the speed method also decides whether the blink switch may enable or dim the
 * speed field.
 */
using sydetro;
using sydetro.Type;
using sydetro.Wpf.Tool.UI;
using LibrarySolution;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace ClientSolution
{
    public partial class UserCommEffectObjectBlink : UserControl
    {
        public UserCommEffectObjectBlink()
        {
            InitializeComponent();
        }

       

        public Action<BlinkSetting> EventPropertyChanged = null;

        List<NameValue> BlinkSpeeds = COMMCODEINFO.GetCommCodeListNameValue(typeof(SetBlinkSpeed));

        BlinkSetting Data;

        /// <summary>
        /// When false, the blink switch leaves the speed field's enabled state and opacity alone;
        /// SETBLINK_SPEED sets this flag from its reference data.
        /// </summary>
        bool isSpeedEnable = true;

        private void FireEventPropertyChanged() { if (EventPropertyChanged != null) EventPropertyChanged(Data); }

        public void Load(BlinkSetting m_Data)
        {
            Data = m_Data;

            txtexBlinkUse.EventTextChanged = (e) =>
            {
                Data.UseBlink = ExtensionString.ToBool(e.Text);

                if (Data.UseBlink)
                {
                    if(isSpeedEnable)
                    {
                        txtexBlinkSpeed.IsEnabled = Data.UseBlink;
                        txtexBlinkSpeed.Opacity = 1;
                    }

                    // Speed maps to count: 느림 gives 6, 보통 gives 4 and 빠름 gives 2; any other stored
                    // speed is reset to 느림 with a count of 6.
                    switch (Data.BlinkSpeed)
                    {
                        case SetBlinkSpeed.느림:
                            Data.BlinkCount = 6;
                            break;
                        case SetBlinkSpeed.보통:
                            Data.BlinkCount = 4;
                            break;
                        case SetBlinkSpeed.빠름:
                            Data.BlinkCount = 2;
                            break;
                        default:
                            Data.BlinkSpeed = SetBlinkSpeed.느림;
                            Data.BlinkCount = 6;
                            break;
                    }
                }
                else
                {
                    if (isSpeedEnable)
                    {
                        txtexBlinkSpeed.IsEnabled = Data.UseBlink;
                        txtexBlinkSpeed.Opacity = 0.5;
                    }
                }

                FireEventPropertyChanged();
            };
            txtexBlinkUse.Text = Data.UseBlink.ToString();

            // The list reference is taken here, so if RefTrans_Enum later replaces BlinkSpeeds
            // through its ref parameter, the field sees the new list only after another Load.
            txtexBlinkSpeed.ListData = BlinkSpeeds;
            txtexBlinkSpeed.EventTextChanged = (e) =>
            {
                // The field's text is the integer code of a SetBlinkSpeed value; a code outside
                // the three cases below keeps the previous BlinkCount.
                Data.BlinkSpeed = (SetBlinkSpeed)ExtensionString.ToInteger(e.Text);

                switch (Data.BlinkSpeed)
                {
                    case SetBlinkSpeed.느림:
                        Data.BlinkCount = 6;
                        break;
                    case SetBlinkSpeed.보통:
                        Data.BlinkCount = 4;
                        break;
                    case SetBlinkSpeed.빠름:
                        Data.BlinkCount = 2;
                        break;
                }
                FireEventPropertyChanged();
            };
            txtexBlinkSpeed.Text = Data.BlinkSpeed.ToInteger().ToString();
        }

        public void SETBLINK_GROUPBOX(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                ReferenceFileFunc.LayoutControl(this.grmain, data);
            }
            catch (Exception) { }
        }

        public void SETBLINK_USEED(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                ReferenceFileFunc.LayoutControl(this.txtexBlinkUse, data);
            }
            catch (Exception) { }
        }

        public void SETBLINK_SPEED(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                // May adjust the speed list from the reference data before layout; any exception
                // in these steps is caught and ignored, so the method returns without rethrowing.
                ReferenceFileFunc.RefTrans_Enum(data, ref BlinkSpeeds);
                ReferenceFileFunc.LayoutControl(this.txtexBlinkSpeed, data);

                isSpeedEnable = data.IsEnable;
            }
            catch (Exception) { }
        }
    }
}
