/*
 * Builds a WPF settings group for one axis scale inside the panel `sp`. The group has a scale-type
 * selector and a pair of min/max number boxes. Each box's handler writes its edit back into the
 * BD_AxisScale passed to a load method and then raises EventPropertiChange. LoadScaleKeyValue
 * shows values taken from the key's MinMax settings while the type is automatic. LoadScale always
 * shows the stored Min/Max. Both methods append to `sp` and reassign handlers on the same three
 * fields, so an instance is meant to be loaded once.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;

using static sydetro.iasm;
using sydetro;
using sydetro.Type;
using sydetro.Wpf;
using sydetro.Wpf.Tool;
using sydetro.Wpf.Tool.BDEditor;
using sydetro.Wpf.Tool.UI;
using InputMode = sydetro.Type.InputMode;

namespace sydetro.Wpf.Tool.BDEditor
{
    public partial class User_BD_AxisScale : UserControl
    {
        /// <summary>
        /// Listener called with the constant 0 after every edit of type, min or max; the argument
        /// carries no information about which field changed.
        /// </summary>
        public Action<int> EventPropertiChange = null;
        private void FireEventPropertiChange()
        {
            // The null check lets the control be used with no listener attached.
            if (EventPropertiChange != null) EventPropertiChange(0);
        }

        public User_BD_AxisScale()
        {
            InitializeComponent();
        }

        /// <summary>
        /// These three boxes are shared by both load methods and captured by their lambdas, so the
        /// handlers always act on these instances.
        /// </summary>
        TextBoxEx ScaleType = new TextBoxEx();
        TextBoxEx Min = new TextBoxEx();
        TextBoxEx Max = new TextBoxEx();

        /// <summary>
        /// Resolved once at construction and used as the group header by both load methods.
        /// </summary>
        public string Title = Module.GetAppResource("", "스케일", "");

        /// <summary>
        /// Scale is edited in place by the handlers. ValueData is read only when the type handler
        /// runs with the automatic type.
        /// </summary>
        public void LoadScaleKeyValue(BD_AxisScale Scale, BD_Keyinfo ValueData)
        {
            sp.Children.Add(DrawEditorStyle.GroupCreate(Title, DrawEditorStyle.Style_SettingTitleSize, DrawEditorStyle.Style_SettingTitleColor.ToSolidColorBrush(), DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1
                , new Thickness(0, 0, 0, 5)
                ));

            sp.Children.Add(DrawEditorStyle.GroupitemCreate(true, false, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, DrawEditorStyle.Style_SettingTextboxLeftMargin, new Thickness(5, 0, 0, 0), ScaleType));

            sp.Children.Add(DrawEditorStyle.GroupitemCreate(true, true, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, DrawEditorStyle.Style_SettingTextboxLeftMargin, new Thickness(5, 0, 0, 0), Min, Max));

            DrawEditorStyle.TextBoxExStyle(Min, Module.GetAppResource("", "최소값", ""), DrawEditorStyle.Style_SettingTextboxHeadWidth, InputMode.실수, DrawEditorStyle.Style_SettingTextboxWidth);
            // The range spans all of double, so the only limit on input is what a double can hold.
            Min.NumberArea = new double[] { double.MinValue, double.MaxValue };
            // In automatic mode the text is not stored in Scale. This keeps values the type
            // handler writes into these boxes from overwriting Scale.Min. The change event still
            // fires in every mode.
            Min.EventTextChanged = (e) =>
            {
                switch (Scale.ScaleType)
                {
                    case BD_AxisScaleTypes.시스템설정: // -- 시스템설정(자동) 
                        break;
                    case BD_AxisScaleTypes.사용자정의: // -- 사용자정의
                        Scale.Min = e.Text.ToDouble();
                        break;
                }
                FireEventPropertiChange();
            };

            DrawEditorStyle.TextBoxExStyle(Max, Module.GetAppResource("", "최대값", ""), DrawEditorStyle.Style_SettingTextboxHeadWidth, InputMode.실수, DrawEditorStyle.Style_SettingTextboxWidth);
            Max.NumberArea = new double[] { double.MinValue, double.MaxValue };
            Max.EventTextChanged = (e) =>
            {
                switch (Scale.ScaleType)
                {
                    case BD_AxisScaleTypes.시스템설정: // -- 시스템설정(자동) 
                        break;
                    case BD_AxisScaleTypes.사용자정의: // -- 사용자정의
                        // Same rule as Min: only the user-defined type writes into Scale.Max.
                        Scale.Max = e.Text.ToDouble();
                        break;
                }
                FireEventPropertiChange();
            };

            DrawEditorStyle.TextBoxExStyle(ScaleType, Module.GetAppResource("", "타입", ""), DrawEditorStyle.Style_SettingTextboxHeadWidth, InputMode.선택, DrawEditorStyle.Style_SettingTextboxWidth);

            // Two fixed entries whose values are the enum's integer codes. ScaleType.Text
            // therefore holds that code as a string, and the handler below parses it.
            ScaleType.ListData = new List<NameValue>()
            {
                new NameValue(Module.GetAppResource("", "시스템 설정 ", "")
                            , ((int)BD_AxisScaleTypes.시스템설정).ToInteger()),
                new NameValue(Module.GetAppResource("", "사용자 정의", "")
                            , ((int)BD_AxisScaleTypes.사용자정의).ToInteger()),
            };

            ScaleType.EventTextChanged = (e) =>
            {
                // Scale.ScaleType is updated before the switch, so the Min/Max handlers triggered
                // by the text changes below already see the new type. A code matching neither case
                // leaves the boxes untouched but still fires the event.
                Scale.ScaleType = (BD_AxisScaleTypes)e.Text.ToInteger();
                switch (Scale.ScaleType)
                {
                    case BD_AxisScaleTypes.시스템설정: // -- 시스템설정(자동) 
                        ixsaFen.Visual.OpacityDisable(Min, Max);

                        // With no key, there are no settings to read, and both boxes show 0.
                        if (ValueData.Key.IsNullOrEmpty())
                        {
                            Min.Text = ((double)0).ToString();
                            Max.Text = ((double)0).ToString();
                        }
                        else
                        {
                            // If K is found but K.MinMax is null, none of the branches below runs
                            // and the boxes keep their previous text.
                            KeySetting K = BD_DEFINE.GetKeySetting(ValueData);
                            if (K != null)
                            {
                                if (K.MinMax != null)
                                {
                                    // Example with MinSetting 10 and MaxSetting 90: MinMax사용 shows
                                    // 10 and 90; 하이 shows 0 and 10; 로우 shows 0 and 90; 미사용 shows 0
                                    // and 0.
                                    switch (K.MinMax.UseMinMax)
                                    {
                                        case MinMaxType.미사용:
                                            Min.Text = ((double)0).ToString();
                                            Max.Text = ((double)0).ToString();
                                            break;
                                        case MinMaxType.MinMax사용:
                                            Min.Text = K.MinMax.MinSetting.ToString();
                                            Max.Text = K.MinMax.MaxSetting.ToString();
                                            break;
                                        case MinMaxType.하이:
                                            Min.Text = ((double)0).ToString();
                                            Max.Text = K.MinMax.MinSetting.ToString();
                                            break;
                                        case MinMaxType.로우:
                                            Min.Text = ((double)0).ToString();
                                            Max.Text = K.MinMax.MaxSetting.ToString();
                                            break;
                                    }
                                }
                            }
                            else
                            {
                                Min.Text = ((double)0).ToString();
                                Max.Text = ((double)0).ToString();
                            }
                        }
                        break;
                    case BD_AxisScaleTypes.사용자정의: // -- 사용자 정의
                        // Switching back to user-defined replaces the automatic display with the
                        // stored Scale.Min and Scale.Max and re-enables both boxes.
                        ixsaFen.Visual.OpacityEnable(Min, Max);
                        Min.Text = Scale.Min.ToString();
                        Max.Text = Scale.Max.ToString();
                        break;
                }
                FireEventPropertiChange();
            };

            // Filled last, after all three handlers are attached. Any change event it raises
            // therefore runs the type handler with the boxes already configured.
            ScaleType.Text = ((int)Scale.ScaleType).ToInteger().ToString();
        }

        /// <summary>
        /// Simpler variant: the type only toggles whether min/max look enabled, and the boxes
        /// always show Scale's own Min and Max.
        /// </summary>
        public void LoadScale(BD_AxisScale Scale)
        {
            sp.Children.Add(DrawEditorStyle.GroupCreate(Title, DrawEditorStyle.Style_SettingTitleSize, DrawEditorStyle.Style_SettingTitleColor.ToSolidColorBrush(), DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1
                , new Thickness(0, 0, 0, 5)
                ));

            sp.Children.Add(DrawEditorStyle.GroupitemCreate(true, false, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, DrawEditorStyle.Style_SettingTextboxLeftMargin, new Thickness(5, 0, 0, 0), ScaleType));

            sp.Children.Add(DrawEditorStyle.GroupitemCreate(true, true, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, DrawEditorStyle.Style_SettingTextboxLeftMargin, new Thickness(5, 0, 0, 0), Min, Max));

            DrawEditorStyle.TextBoxExStyle(Min, Module.GetAppResource("", "최소값", ""), DrawEditorStyle.Style_SettingTextboxHeadWidth, InputMode.실수, DrawEditorStyle.Style_SettingTextboxWidth);
            Min.NumberArea = new double[] { double.MinValue, double.MaxValue };
            Min.EventTextChanged = (e) =>
            {
                switch (Scale.ScaleType)
                {
                    case BD_AxisScaleTypes.시스템설정: // -- 시스템설정(자동) 
                        break;
                    case BD_AxisScaleTypes.사용자정의: // -- 사용자정의
                        Scale.Min = e.Text.ToDouble();
                        break;
                }
                FireEventPropertiChange();
            };
            // Set after the handler is attached. In user-defined mode any change event it raises
            // stores the same value back into Scale.Min.
            Min.Text = Scale.Min.ToString();

            DrawEditorStyle.TextBoxExStyle(Max, Module.GetAppResource("", "최대값", ""), DrawEditorStyle.Style_SettingTextboxHeadWidth, InputMode.실수, DrawEditorStyle.Style_SettingTextboxWidth);
            Max.NumberArea = new double[] { double.MinValue, double.MaxValue };
            Max.EventTextChanged = (e) =>
            {
                switch (Scale.ScaleType)
                {
                    case BD_AxisScaleTypes.시스템설정: // -- 시스템설정(자동) 
                        break;
                    case BD_AxisScaleTypes.사용자정의: // -- 사용자정의
                        Scale.Max = e.Text.ToDouble();
                        break;
                }
                FireEventPropertiChange();
            };
            // Same as Min: the box starts with Scale.Max, and the handler is already attached.
            Max.Text = Scale.Max.ToString();

            DrawEditorStyle.TextBoxExStyle(ScaleType, Module.GetAppResource("", "타입", ""), DrawEditorStyle.Style_SettingTextboxHeadWidth, InputMode.선택, DrawEditorStyle.Style_SettingTextboxWidth);
            // Entries come from the common-code list for the BD_AxisScaleTypes enum instead of the
            // fixed two-item list used in LoadScaleKeyValue.
            ScaleType.ListData = sydetro.Type.SystemCOMMCODEINFO.GetCommCodeListNameValue(typeof(sydetro.Type.BD_AxisScaleTypes));
            ScaleType.EventTextChanged = (e) =>
            {
                Scale.ScaleType = (BD_AxisScaleTypes)e.Text.ToInteger();
                switch (Scale.ScaleType)
                {
                    case BD_AxisScaleTypes.시스템설정: // -- 시스템설정(자동) 
                        // The boxes are only dimmed; their text and Scale.Min/Max are left
                        // unchanged, so switching back shows the same values.
                        ixsaFen.Visual.OpacityDisable(Min, Max);
                        break;
                    case BD_AxisScaleTypes.사용자정의: // -- 사용자 정의
                        ixsaFen.Visual.OpacityEnable(Min, Max);
                        break;
                }
                FireEventPropertiChange();
            };

            // Selects the current type last so the opacity matches Scale.ScaleType once all
            // handlers exist.
            ScaleType.Text = ((int)Scale.ScaleType).ToInteger().ToString();
        }
    }
}
