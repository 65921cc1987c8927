/*
 * Builds the settings panel for a time-based graph element. LoadData keeps the passed
 * BD_TimeBaseGraph and adds titled groups and rows of TextBoxEx fields to sp. It then styles each
 * field, fills it from the data object and wires its change handler to write straight back into
 * that same object, so edits change the caller's object in place and nothing is copied or
 * returned. Changing Filter or DataTypes also runs FilterDataTypesCheck, which picks the variable
 * and sensor fields to enable for the current chart type and scale. LoadData must run after
 * construction; each call adds the groups to sp again.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace sydetro.Wpf.Tool.BDEditor
{
    /// <summary>
    /// User_BD_TimeBaseGraph.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class User_BD_TimeBaseGraph : UserControl
    {
        //====================================================================================================
        // 멤버 변수
        //====================================================================================================
        #region 멤버 변수
        //=== 데이타
        private Type.BD_TimeBaseGraph DrawData = null;

        //=== UI요소
        private Wpf.Tool.UI.TextBoxEx Filter       = new Wpf.Tool.UI.TextBoxEx();
        /// <summary>
        /// Each TextBoxEx is created together with the control, so LoadData can place these same
        /// instances into layout rows first and style, fill and wire them afterwards.
        /// </summary>
        private Wpf.Tool.UI.TextBoxEx DataTypes    = new Wpf.Tool.UI.TextBoxEx();
        private Wpf.Tool.UI.TextBoxEx MaxFreq      = new Wpf.Tool.UI.TextBoxEx();
        private Wpf.Tool.UI.TextBoxEx RPM          = new Wpf.Tool.UI.TextBoxEx();
        private Wpf.Tool.UI.TextBoxEx SampleRev    = new Wpf.Tool.UI.TextBoxEx();
        private Wpf.Tool.UI.TextBoxEx nX           = new Wpf.Tool.UI.TextBoxEx();
        private Wpf.Tool.UI.TextBoxEx Rev          = new Wpf.Tool.UI.TextBoxEx();
        private Wpf.Tool.UI.TextBoxEx Angle        = new Wpf.Tool.UI.TextBoxEx();
        private Wpf.Tool.UI.TextBoxEx FFTWindowType = new Wpf.Tool.UI.TextBoxEx();
        private Wpf.Tool.UI.TextBoxEx amp          = new Wpf.Tool.UI.TextBoxEx();
        private Wpf.Tool.UI.TextBoxEx XRange       = new Wpf.Tool.UI.TextBoxEx();
        private Wpf.Tool.UI.TextBoxEx SensorRevColor = new Wpf.Tool.UI.TextBoxEx();
        private Wpf.Tool.UI.TextBoxEx SensorRev    = new Wpf.Tool.UI.TextBoxEx();
       
        #endregion
        //====================================================================================================
        // 초기화
        //====================================================================================================
        #region 초기화
        public User_BD_TimeBaseGraph()
        {
            // Must run before LoadData, which adds every group and row into sp.
            InitializeComponent();
        }
        //==================================================
        /// <summary>
        /// 데이타넣기
        /// </summary>
        /// <param name="m_DrawData"></param>
        public void LoadData(Type.BD_TimeBaseGraph m_DrawData)
        {
            // Stored first because every EventTextChanged handler below and FilterDataTypesCheck
            // write through this reference; the caller's object is edited directly, not a copy.
            DrawData = m_DrawData;

            //타이틀
            sp.Children.Add(DrawEditorStyle.GroupCreate(iasm.Module.GetAppResource("", "종류"),
                                                DrawEditorStyle.Style_SettingTitleSize, 
                                                DrawEditorStyle.Style_SettingTitleColor.ToSolidColorBrush(),
                                                DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(),1,
                                                new Thickness(0, 0,0, 5)));

            // XRange gets a row of its own under the first title. Across all row calls here, the
            // second flag is true only on the last row of each group: Filter/DataTypes, amp and
            // Angle.
            sp.Children.Add(DrawEditorStyle.GroupitemCreate(true, false, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1,
                                              DrawEditorStyle.Style_SettingTextboxLeftMargin, new Thickness(5, 0, 0, 0),XRange)); 
            // 데이타
            sp.Children.Add(DrawEditorStyle.GroupitemCreate(true, true, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1,
                                              DrawEditorStyle.Style_SettingTextboxLeftMargin, new Thickness(5, 0, 0, 0), Filter, DataTypes));

            // 변수
            sp.Children.Add(DrawEditorStyle.GroupCreate(iasm.Module.GetAppResource("","변수"),
                                                    DrawEditorStyle.Style_SettingTitleSize, 
                                                    DrawEditorStyle.Style_SettingTitleColor.ToSolidColorBrush(),
                                                    DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1,
                                                    new Thickness(0, 0, 0, 5)));

            // The four rows under the variables title hold the fields that FilterDataTypesCheck
            // enables and disables, together with the sensor pair below; Filter, DataTypes and
            // XRange are never toggled by it.
            sp.Children.Add(DrawEditorStyle.GroupitemCreate(true, false, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1,
                                              DrawEditorStyle.Style_SettingTextboxLeftMargin, new Thickness(5, 0, 0, 0), FFTWindowType,MaxFreq));
            sp.Children.Add(DrawEditorStyle.GroupitemCreate(true, false, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1,
                                              DrawEditorStyle.Style_SettingTextboxLeftMargin, new Thickness(5, 0, 0, 0), RPM,nX));
            sp.Children.Add(DrawEditorStyle.GroupitemCreate(true, false, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1,
                                              DrawEditorStyle.Style_SettingTextboxLeftMargin, new Thickness(5, 0, 0, 0), SampleRev, Rev));
            sp.Children.Add(DrawEditorStyle.GroupitemCreate(true, true, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1,
                                              DrawEditorStyle.Style_SettingTextboxLeftMargin, new Thickness(5, 0, 0, 0), amp));
             

            // 센서
            sp.Children.Add(DrawEditorStyle.GroupCreate(iasm.Module.GetAppResource("", "센서"),
                                                DrawEditorStyle.Style_SettingTitleSize, 
                                                DrawEditorStyle.Style_SettingTitleColor.ToSolidColorBrush(),
                                                DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1,
                                                new Thickness(0, 0, 0, 5)));

            sp.Children.Add(DrawEditorStyle.GroupitemCreate(true, false, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1,
                                              DrawEditorStyle.Style_SettingTextboxLeftMargin, new Thickness(5, 0, 0, 0), SensorRev,SensorRevColor));
            sp.Children.Add(DrawEditorStyle.GroupitemCreate(true, true, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1,
                                              DrawEditorStyle.Style_SettingTextboxLeftMargin, new Thickness(5, 0, 0, 0), Angle));


            //=== 필터
            DrawEditorStyle.TextBoxExStyle(Filter, iasm.Module.GetAppResource("","필터"), DrawEditorStyle.Style_SettingTextboxHeadWidth, Type.InputMode.InputEDIT, DrawEditorStyle.Style_SettingTextboxWidth);
            // Filter and DataTypes are list inputs whose items come from the code table for their
            // enum. The box's Text carries the item value as an integer string, which is why it is
            // filled through ToInteger and parsed back with ToInteger.
            Filter.ListData = Type.SystemCOMMCODEINFO.GetCommCodeListNameValue(typeof(Type.BD_ChartsDataTypes));
            Filter.EventTextChanged = new Action<Tool.UI.TextBoxEx>(e =>
            {
                // Casts the integer back to the enum, for example text "2" becomes
                // (BD_ChartsDataTypes)2, then re-evaluates the enabled fields, because the filter
                // and the data type decide that together.
                DrawData.Filter = (Type.BD_ChartsDataTypes)e.Text.ToInteger();
                FilterDataTypesCheck();
            });

            // Filled after the handler is assigned, so the box shows the stored filter; enabled
            // and disabled states change only through FilterDataTypesCheck, which is called from
            // the Filter and DataTypes handlers.
            Filter.Text = DrawData.Filter.ToInteger().ToString();


            //=== 데이타타입
            DrawEditorStyle.TextBoxExStyle(DataTypes, iasm.Module.GetAppResource("","타입"), DrawEditorStyle.Style_SettingTextboxHeadWidth, Type.InputMode.InputEDIT, DrawEditorStyle.Style_SettingTextboxWidth);
            DataTypes.ListData = Type.SystemCOMMCODEINFO.GetCommCodeListNameValue(typeof(Type.BD_WaveFFTDataType));
            DataTypes.EventTextChanged = new Action<Tool.UI.TextBoxEx>(e =>
            {
                // Same integer round trip as Filter, and it also rechecks the enabled fields
                // because the data type is the second input of that check.
                DrawData.DataTypes = (Type.BD_WaveFFTDataType)e.Text.ToInteger();
                FilterDataTypesCheck();
            });

            DataTypes.Text = DrawData.DataTypes.ToInteger().ToString();

            //=== MaxFreq
            DrawEditorStyle.TextBoxExStyle(MaxFreq, "MaxFreq", DrawEditorStyle.Style_SettingTextboxHeadWidth, Type.InputMode.InputDOUBLE, DrawEditorStyle.Style_SettingTextboxWidth);
            // MaxFreq, RPM, SampleRev, nX, Angle and amp accept the whole double range; only Rev,
            // XRange and SensorRev are given a lower bound.
            MaxFreq.NumberArea = new double[] { double.MinValue, double.MaxValue };
            MaxFreq.Unit = "Hz";
            MaxFreq.EventTextChanged = new Action<Tool.UI.TextBoxEx>(e =>
            {
                // The numeric handlers only store the parsed value and do not call
                // FilterDataTypesCheck, since only Filter and DataTypes take part in it.
                DrawData.MaxFreq = e.Text.ToDouble();
            });

            MaxFreq.Text = DrawData.MaxFreq.ToString();

            //=== RPM
            DrawEditorStyle.TextBoxExStyle(RPM, "RPM", DrawEditorStyle.Style_SettingTextboxHeadWidth, Type.InputMode.InputDOUBLE, DrawEditorStyle.Style_SettingTextboxWidth);
            RPM.NumberArea = new double[] { double.MinValue, double.MaxValue };
            RPM.EventTextChanged = new Action<Tool.UI.TextBoxEx>(e =>
            {
                DrawData.RPM = e.Text.ToDouble();
            });

            RPM.Text = DrawData.RPM.ToString();

            //=== SampleRev
            DrawEditorStyle.TextBoxExStyle(SampleRev, iasm.Module.GetAppResource("","SampleRev"), DrawEditorStyle.Style_SettingTextboxHeadWidth, Type.InputMode.InputDOUBLE, DrawEditorStyle.Style_SettingTextboxWidth);
            SampleRev.NumberArea = new double[] { double.MinValue, double.MaxValue };
            SampleRev.EventTextChanged = new Action<Tool.UI.TextBoxEx>(e =>
            {
                DrawData.SampleRev = e.Text.ToDouble();
            });

            SampleRev.Text = DrawData.SampleRev.ToString();

            //=== nX
            DrawEditorStyle.TextBoxExStyle(nX, "nX", DrawEditorStyle.Style_SettingTextboxHeadWidth, Type.InputMode.InputDOUBLE, DrawEditorStyle.Style_SettingTextboxWidth);
            nX.NumberArea = new double[] { double.MinValue, double.MaxValue };
            nX.EventTextChanged = new Action<Tool.UI.TextBoxEx>(e =>
            {
                DrawData.nX = e.Text.ToDouble();
            });

            nX.Text = DrawData.nX.ToString();

            //=== Rev
            DrawEditorStyle.TextBoxExStyle(Rev, "Rev", DrawEditorStyle.Style_SettingTextboxHeadWidth, Type.InputMode.InputDOUBLE, DrawEditorStyle.Style_SettingTextboxWidth);
            // Rev has a lower bound of 1, the only field here bounded above zero.
            Rev.NumberArea = new double[] { 1, double.MaxValue };
            Rev.EventTextChanged = new Action<Tool.UI.TextBoxEx>(e =>
            {
                DrawData.Rev = e.Text.ToDouble();
            });

            Rev.Text = DrawData.Rev.ToString();

            //=== Angle
            DrawEditorStyle.TextBoxExStyle(Angle, iasm.Module.GetAppResource("","각도"), DrawEditorStyle.Style_SettingTextboxHeadWidth, Type.InputMode.InputDOUBLE, DrawEditorStyle.Style_SettingTextboxWidth);
            Angle.NumberArea = new double[] { double.MinValue, double.MaxValue };
            Angle.EventTextChanged = new Action<Tool.UI.TextBoxEx>(e =>
            {
                DrawData.Angle = e.Text.ToDouble();
            });

            Angle.Text = DrawData.Angle.ToString();

            //=== FFTWindowType
            DrawEditorStyle.TextBoxExStyle(FFTWindowType, iasm.Module.GetAppResource("","변환 종류"), DrawEditorStyle.Style_SettingTextboxHeadWidth, Type.InputMode.InputEDIT, DrawEditorStyle.Style_SettingTextboxWidth);
            // The window type list comes from the BD_FFTWindowType code table and uses the same
            // integer text round trip as Filter, but changing it triggers no recheck.
            FFTWindowType.ListData = Type.SystemCOMMCODEINFO.GetCommCodeListNameValue(typeof(Type.BD_FFTWindowType));
            FFTWindowType.EventTextChanged = new Action<Tool.UI.TextBoxEx>(e =>
            {
                DrawData.FFTWindowType = (Type.BD_FFTWindowType)e.Text.ToInteger();
            });

            FFTWindowType.Text = DrawData.FFTWindowType.ToInteger().ToString();

            //=== amp
            DrawEditorStyle.TextBoxExStyle(amp, "Amp", DrawEditorStyle.Style_SettingTextboxHeadWidth, Type.InputMode.InputDOUBLE, DrawEditorStyle.Style_SettingTextboxWidth);
            amp.NumberArea = new double[] { double.MinValue, double.MaxValue };
            amp.EventTextChanged = new Action<Tool.UI.TextBoxEx>(e =>
            {
                DrawData.amp = e.Text.ToDouble();
            });

            amp.Text = DrawData.amp.ToString();

            //=== XRange
            DrawEditorStyle.TextBoxExStyle(XRange, iasm.Module.GetAppResource("","X축 범위"), DrawEditorStyle.Style_SettingTextboxHeadWidth, Type.InputMode.InputDOUBLE, DrawEditorStyle.Style_SettingTextboxWidth);
            // XRange accepts 0 and up and carries a seconds unit; it stays enabled whatever the
            // filter and data type are.
            XRange.NumberArea = new double[] { 0, double.MaxValue };
            XRange.Unit = "sec";
            XRange.EventTextChanged = new Action<Tool.UI.TextBoxEx>(e =>
            {
                DrawData.XRange = e.Text.ToDouble();
            });

            XRange.Text = DrawData.XRange.ToString();

            //=== SensorRev
            DrawEditorStyle.TextBoxExStyle(SensorRev, "Rev", DrawEditorStyle.Style_SettingTextboxHeadWidth, Type.InputMode.InputDOUBLE, DrawEditorStyle.Style_SettingTextboxWidth);
            SensorRev.NumberArea = new double[] { 0, double.MaxValue };
            SensorRev.EventTextChanged = new Action<Tool.UI.TextBoxEx>(e =>
            {
                DrawData.SensorRev = e.Text.ToInteger();
            });

            SensorRev.Text = DrawData.SensorRev.ToString();

            //=== SensorRevColor
            DrawEditorStyle.TextBoxExStyle(SensorRevColor, iasm.Module.GetAppResource("","색상"), DrawEditorStyle.Style_SettingTextboxHeadWidth, Type.InputMode.InputCOLOR, DrawEditorStyle.Style_SettingTextboxWidth);
            SensorRevColor.EventTextChanged = new Action<Tool.UI.TextBoxEx>(e =>
            {
                // The color text is parsed with ToStringARGBToColor, and below the stored color is
                // turned back into text with ToSystemColorTransMediaColor, the same pair
                // User_BD_TimebaseXYGraph uses for its line color.
                DrawData.SensorRevColor = e.Text.ToStringARGBToColor();
            });

            SensorRevColor.Text = DrawData.SensorRevColor.ToSystemColorTransMediaColor();
        }
        #endregion

        //==================================================
        #region FilterDataTypesCheck / 필터체크
        /// <summary>
        /// 필터체크
        /// </summary>
        private void FilterDataTypesCheck()
        {
           
            //=============================
            // Spectrum
            //=============================
            if (DrawData.Filter == Type.BD_ChartsDataTypes.Spectrum)
            {
                // Only Linear and Ln are handled, so any other data type leaves every field as it
                // was, as does a filter that is neither Spectrum nor XY. Under Spectrum, Linear
                // enables MaxFreq, RPM, SampleRev, SensorRev and SensorRevColor and disables the
                // other five toggled fields.
                switch (DrawData.DataTypes)
                {
                    //=== Linear/Linear
                    case Type.BD_WaveFFTDataType.Linear:
                        {
                            //활성화
                            ixsaFen.Visual.OpacityEnable(MaxFreq, RPM, SampleRev, SensorRev, SensorRevColor);
                            ixsaFen.Visual.OpacityDisable(nX, Rev, Angle, FFTWindowType, amp);
                        }
                        break;

                    //=== Log/Linear
                    case Type.BD_WaveFFTDataType.Ln:
                        {
                            //활성화
                            ixsaFen.Visual.OpacityEnable(MaxFreq);
                            // Ln keeps only MaxFreq enabled and disables the other nine toggled
                            // fields, the sensor pair included.
                            ixsaFen.Visual.OpacityDisable(RPM, SampleRev, FFTWindowType, amp, nX, Rev, Angle,
                                                                                SensorRev, SensorRevColor);
                        }
                        break;
                }
            }

            //=============================
            // XY
            //=============================
            if (DrawData.Filter == Type.BD_ChartsDataTypes.XY)
            {
                // XY treats Linear and Ln alike: the nine fields other than MaxFreq are enabled
                // and MaxFreq is disabled, the reverse of the Spectrum/Ln case.
                switch (DrawData.DataTypes)
                {
                    //=== Linear/Linear
                    //=== Log/Linear
                    case Type.BD_WaveFFTDataType.Linear:
                    case Type.BD_WaveFFTDataType.Ln:
                        {
                            //활성화
                            ixsaFen.Visual.OpacityEnable(amp, FFTWindowType, nX, Rev, Angle, RPM, SampleRev, SensorRev, SensorRevColor);
                            ixsaFen.Visual.OpacityDisable(MaxFreq);
                        }
                        break;
               
                }
            }
        }
        #endregion
    }
}
