/*
 * Edits a BlinkSetting: a use toggle and a speed picker write into it, keep its blink count in
 * step with the speed (Fast 6, Normal 4, Slow 2) and report each change through
 * EventPropertyChanged. Two dependency properties restyle the control: DoubleLayout swaps the
 * editors between the "single" and "double" styles, and BorderTrens shows or hides the border of
 * grmain. Both callbacks write stackPanel.Margin, so the final margin depends on which property
 * changed last.
 */
using System;
using System.Collections.Generic;
using sydetro.Wpf.Tool.UI;
using LibrarySolution;
using sydetro;
using sydetro.Type;

using System.Windows;
using System.Windows.Controls;

namespace ClientSolution
{
    /// <summary>
    /// UserCommEffectBlink.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class UserCommEffectBlink : UserControl
    {
        public bool DoubleLayout
        {
            get { return (bool)GetValue(DoubleLayoutProperty); }
            set { SetValue(DoubleLayoutProperty, value); }
        }

        public static readonly DependencyProperty DoubleLayoutProperty =
           DependencyProperty.Register("DoubleLayout", typeof(bool), typeof(UserCommEffectBlink), new PropertyMetadata(false, DoubleLayoutChanged));

        /// <summary>
        /// With the border shown the double layout gets margin 8, with it hidden margin 0; turning
        /// DoubleLayout off sets (7,14,10,12) even when BorderTrens is true.
        /// </summary>
        static void DoubleLayoutChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            if (args.OldValue == args.NewValue)
                return;

            UserCommEffectBlink This = obj as UserCommEffectBlink;

            if ((bool)args.NewValue)
            {
                This.txtexBlinkUse.Style = (Style)This.Resources["double"];
                This.txtexBlinkSpeed.Style = (Style)This.Resources["double"];

                if (This.BorderTrens)
                    This.stackPanel.Margin = new Thickness(0);
                else
                    This.stackPanel.Margin = new Thickness(8);
            }
            else
            {
                This.txtexBlinkUse.Style = (Style)This.Resources["single"];
                This.txtexBlinkSpeed.Style = (Style)This.Resources["single"];

                This.stackPanel.Margin = new Thickness(7,14,10,12);
            }
        }


        public bool BorderTrens
        {
            get { return (bool)GetValue(BorderTrensProperty); }
            set { SetValue(BorderTrensProperty, value); }
        }

        public static readonly DependencyProperty BorderTrensProperty =
           DependencyProperty.Register("BorderTrens", typeof(bool), typeof(UserCommEffectBlink), new PropertyMetadata(false, BoardTrensChanged));

        /// <summary>
        /// Hiding the border zeroes the margin, but showing it again leaves the margin as is.
        /// Example: DoubleLayout true and BorderTrens true give margin 0; setting BorderTrens to
        /// false keeps 0, not the 8 DoubleLayout would pick.
        /// </summary>
        static void BoardTrensChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            if (args.OldValue == args.NewValue)
                return;

            UserCommEffectBlink This = obj as UserCommEffectBlink;

            if ((bool)args.NewValue)
            {
                This.grmain.Style = (Style)This.Resources["borderHide"];
                This.stackPanel.Margin = new Thickness(0);
            }
            else
            {
                This.grmain.Style = (Style)This.Resources["borderShow"];
            }
        }       
      
        /// <summary>
        /// Listeners receive the same BlinkSetting object that Load stored.
        /// </summary>
        private void FireEventPropertyChanged()
        {
            if (EventPropertyChanged != null)
                EventPropertyChanged(Data);
        }

        public Action<BlinkSetting> EventPropertyChanged = null;       

        private BlinkSetting Data;

        List<NameValue> BlinkSpeeds = COMMCODEINFO.GetCommCodeListNameValue(typeof(SetBlinkSpeed));

        /// <summary>
        /// Cleared by SETBLINK_SPEED when the reference marks the speed as not enabled; from then
        /// on the use toggle no longer changes the speed picker's enabled state or opacity.
        /// </summary>
        bool isSpeedEnable= true;

        public UserCommEffectBlink()
        {
            InitializeComponent();
        }

        public void Load(BlinkSetting m_Data)
        {
            Data = m_Data;

            // Turning blink on re-derives the count from the current speed; turning it off only
            // disables and half-dims the picker and keeps speed and count.
            txtexBlinkUse.EventTextChanged = (e) =>
            {
                Data.UseBlink = e.Text.ToBool();

                if (Data.UseBlink)
                {             
                    if (isSpeedEnable)
                    {
                        this.txtexBlinkSpeed.IsEnabled = Data.UseBlink;
                        this.txtexBlinkSpeed.Opacity = 1;
                    }

                    switch (Data.BlinkSpeed)
                    {
                        case SetBlinkSpeed.Fast:
                            Data.BlinkCount = 6;
                            break;

                        case SetBlinkSpeed.Normal:
                            Data.BlinkCount = 4;;
                            break;

                        case SetBlinkSpeed.Slow:
                            Data.BlinkCount = 2;
                            break;
                        // Any speed outside the three cases, such as an unset value, becomes Fast
                        // with count 6.
                        default:
                            Data.BlinkSpeed = SetBlinkSpeed.Fast;
                            Data.BlinkCount = 6;
                            break;
                    }
                }
                else
                {
                    if (isSpeedEnable)
                    {
                        this.txtexBlinkSpeed.IsEnabled = Data.UseBlink;
                        this.txtexBlinkSpeed.Opacity = 0.5;
                    }
                }

                FireEventPropertyChanged();
            };

            // The handler is attached first, so if assigning Text raises EventTextChanged the
            // picker state and count settle at load and listeners are notified.
            txtexBlinkUse.Text = Data.UseBlink.ToString();

            txtexBlinkSpeed.ListData = BlinkSpeeds;
            txtexBlinkSpeed.EventTextChanged = (e) =>
            {
                // Unlike the use handler, an unknown speed here keeps the previous BlinkCount; the
                // count is updated even while blink is off.
                Data.BlinkSpeed = (SetBlinkSpeed)e.Text.ToInteger();

                switch (Data.BlinkSpeed)
                {
                    case SetBlinkSpeed.Fast:
                        Data.BlinkCount = 6;
                        break;

                    case SetBlinkSpeed.Normal:
                        Data.BlinkCount = 4;; ;
                        break;

                    case SetBlinkSpeed.Slow:
                        Data.BlinkCount = 2;
                        break;
                }

                FireEventPropertyChanged();
            };

            txtexBlinkSpeed.Text = Data.BlinkSpeed.ToInteger().ToString();    
        }  

        #region // Reference

        /// <summary>
        /// Null input is ignored and exceptions are swallowed, as in the other Reference methods.
        /// </summary>
        public void SETBLINK_GROUPBOX(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                ReferenceFileFunc.LayoutControl(grmain, data);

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

        /// <summary>
        /// If RefTrans_Enum replaces BlinkSpeeds, the picker sees it only when this runs before
        /// Load; the IsEnable flag only affects later toggles of the use editor.
        /// </summary>
        public void SETBLINK_SPEED(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                ReferenceFileFunc.RefTrans_Enum(data, ref BlinkSpeeds);
                ReferenceFileFunc.LayoutControl(txtexBlinkSpeed, data);

                isSpeedEnable = data.IsEnable;                
            }
            catch { }
        }

        #endregion       

    }
}
