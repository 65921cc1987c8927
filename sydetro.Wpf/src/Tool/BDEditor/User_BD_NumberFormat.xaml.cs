/*
 * Builds the number format settings panel for one BD_NumberFormat. LoadData adds grouped TextBoxEx
 * editors to sp, fills each one from DrawData, and gives each a handler that writes the edited
 * value back to DrawData and then calls FireEventPropertyChanged. The system-setting switch
 * enables or disables all four option groups. The display type shows either the integer/decimal
 * groups or the exponent group, and the fill-zero switch enables the integer digit count.
 * ShowUsedSystemSetting is read only inside LoadData, so it has to be set before that call.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using sydetro;
using sydetro.Type;
using sydetro.Wpf;
using sydetro.Wpf.Tool.UI;
using InputMode = sydetro.Type.InputMode;
namespace sydetro.Wpf.Tool.BDEditor
{
    /// <summary>
    /// sydetro.Wpf.Tool.BDEditor.User_BD_NumberFormat.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class User_BD_NumberFormat : UserControl
    {
        public User_BD_NumberFormat()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Notifies the host with the constant 0 after every edit; nothing is raised while
        /// EventPropertyChanged is null.
        /// </summary>
        private void FireEventPropertyChanged()
        {
            if (EventPropertyChanged != null)
                EventPropertyChanged(0);
        }
        public Action<int> EventPropertyChanged = null;

        /// <summary>
        /// When this is false, the system-setting row is left out of sp and its handler is never
        /// wired, so nothing here disables the four groups.
        /// </summary>
        public bool ShowUsedSystemSetting = true;


        /// <summary>
        /// The editors are created with the control so that LoadData can place them in groups and
        /// the handlers can reach each other, for example UsedFillZero toggling UpCount.
        /// </summary>
        TextBoxEx UsedSystemSetting = new TextBoxEx();
        TextBoxEx DisplayType = new TextBoxEx();
        TextBoxEx UpCount = new TextBoxEx();
        TextBoxEx DownCount = new TextBoxEx();
       
        TextBoxEx UsedFillZero = new TextBoxEx();
        TextBoxEx UsedComma = new TextBoxEx();

        TextBoxEx Exp_UpCount = new TextBoxEx();
        TextBoxEx Exp_DownCount = new TextBoxEx();

        /// <summary>
        /// These groups are toggled as a whole: all four by the system-setting switch, and
        /// grNormal, grZeroComa and grExp by the display type.
        /// </summary>
        Grid grDisplay;
        Grid grZeroComa;
        Grid grNormal;
        Grid grExp;

        public void LoadData(BD_NumberFormat DrawData)
        {
            sp.Children.Add(DrawEditorStyle.GroupCreate(iasm.Module.GetAppResource("", "표시"), DrawEditorStyle.Style_SettingTitleSize, DrawEditorStyle.Style_SettingTitleColor.ToSolidColorBrush(),
             DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, new Thickness(0, 0, 0, 5)));

            if (ShowUsedSystemSetting == true)
            {
                this.sp.Children.Add(DrawEditorStyle.GroupitemCreate(true, false, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, DrawEditorStyle.Style_SettingTextboxLeftMargin, new Thickness(5, 0, 0, 0),
             UsedSystemSetting));
            }
            grDisplay = DrawEditorStyle.GroupitemCreate(true, false, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, DrawEditorStyle.Style_SettingTextboxLeftMargin, new Thickness(5, 0, 0, 0),
                DisplayType);
            this.sp.Children.Add(grDisplay);


            grNormal = DrawEditorStyle.GroupitemCreate(true, false, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, DrawEditorStyle.Style_SettingTextboxLeftMargin, new Thickness(5, 0, 0, 0),
                 UpCount, DownCount);
            this.sp.Children.Add(grNormal);


            
            // grExp is built before grZeroComa but added after it, so the panel order is display,
            // integer/decimal counts, zero/comma switches, then exponent counts.
            grExp = DrawEditorStyle.GroupitemCreate(true, true, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, DrawEditorStyle.Style_SettingTextboxLeftMargin, new Thickness(5, 0, 0, 0),
                Exp_UpCount, Exp_DownCount);

            grZeroComa = DrawEditorStyle.GroupitemCreate(true, true, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, DrawEditorStyle.Style_SettingTextboxLeftMargin, new Thickness(5, 0, 0, 0),
                            UsedFillZero, UsedComma);

            this.sp.Children.Add(grZeroComa);
            this.sp.Children.Add(grExp);




            // Handlers are wired only after all four groups exist, because the system-setting
            // handler changes their IsEnabled.
            if (ShowUsedSystemSetting == true)
            {
                DrawEditorStyle.TextBoxExStyle(UsedSystemSetting, iasm.Module.GetAppResource("", "시스템 설정 사용"), 120, InputMode.Bool, DrawEditorStyle.Style_SettingTextboxWidth);
                UsedSystemSetting.EventTextChanged = (e) =>
                {

                    DrawData.UsedSystemSetting = e.Text.ToBool();
                    // True disables every group so the format fields cannot be edited; false
                    // enables them all again.
                    if (DrawData.UsedSystemSetting == true)
                    {
                        grDisplay.IsEnabled = false;
                        grZeroComa.IsEnabled = false;
                        grNormal.IsEnabled = false;
                        grExp.IsEnabled = false;
                    }
                    else
                    {
                        grDisplay.IsEnabled = true;
                        grZeroComa.IsEnabled = true;
                        grNormal.IsEnabled = true;
                        grExp.IsEnabled = true;
                    }
                    FireEventPropertyChanged();
                };
                // The initial value is set after the handler is assigned, so any change
                // notification it raises applies the enable state to the groups.
                UsedSystemSetting.Text = DrawData.UsedSystemSetting.ToString();
            }
            DrawEditorStyle.TextBoxExStyle(DisplayType, iasm.Module.GetAppResource("", "데이터 종류"), 120, InputMode.ListCode, DrawEditorStyle.Style_SettingTextboxWidth);
            DisplayType.ListData = SystemCOMMCODEINFO.GetCommCodeListNameValue(typeof(BD_NumberFormatTypes));
            DisplayType.EventTextChanged = (e) =>
            {

                DrawData.DisplayType = (BD_NumberFormatTypes)e.Text.ToInteger();
                // ZeroComaEnd shows the integer/decimal counts and the zero/comma switches and
                // hides the exponent counts, while Exp does the opposite. Any other type is still
                // stored, but visibility stays as it was.
                switch(DrawData.DisplayType)
                {
                    case BD_NumberFormatTypes.ZeroComaEnd:
                        {
                            grNormal.Visibility = Visibility.Visible;
                            grZeroComa.Visibility = Visibility.Visible;
                            grExp.Visibility = Visibility.Collapsed;
                        }
                        break;
                    case BD_NumberFormatTypes.Exp:
                        {
                            grNormal.Visibility = Visibility.Collapsed;
                            grZeroComa.Visibility = Visibility.Collapsed;
                            grExp.Visibility = Visibility.Visible;
                        }
                        break;
                }
                FireEventPropertyChanged();
            };
            DisplayType.Text = ((int)DrawData.DisplayType).ToString();

            DrawEditorStyle.TextBoxExStyle(UpCount, iasm.Module.GetAppResource("", "정수 개수"), 120, InputMode.Number, DrawEditorStyle.Style_SettingTextboxWidth);
            // NumberArea is given {1, 100} here and {0, 100} for DownCount, so of the two
            // fixed-point counts only the decimal one has 0 as its lower value.
            UpCount.NumberArea = new double[] { 1, 100 };
            UpCount.EventTextChanged = (e) =>
            {

                DrawData.UpCount = e.Text.ToInteger();
                FireEventPropertyChanged();
            };
            UpCount.Text = DrawData.UpCount.ToString();
            DrawEditorStyle.TextBoxExStyle(DownCount, iasm.Module.GetAppResource("", "소수점 개수"), 120, InputMode.Number, DrawEditorStyle.Style_SettingTextboxWidth);
            DownCount.NumberArea = new double[] { 0, 100 };
            DownCount.EventTextChanged = (e) =>
            {

                DrawData.DownCount = e.Text.ToInteger();
                FireEventPropertyChanged();
            };
            DownCount.Text = DrawData.DownCount.ToString();

            DrawEditorStyle.TextBoxExStyle(UsedFillZero, iasm.Module.GetAppResource("", "0으로 채우기"), 120, InputMode.Bool, DrawEditorStyle.Style_SettingTextboxWidth);
            UsedFillZero.EventTextChanged = (e) =>
            {

                DrawData.UsedFillZero = e.Text.ToBool();
                // UpCount can be edited only while zero filling is on; its stored value is left
                // unchanged either way.
                if( DrawData.UsedFillZero == true)
                {
                    UpCount.IsEnabled = true;
                }
                else
                {
                    UpCount.IsEnabled = false;
                }
                FireEventPropertyChanged();
            };
            UsedFillZero.Text = DrawData.UsedFillZero.ToString();

            DrawEditorStyle.TextBoxExStyle(UsedComma, iasm.Module.GetAppResource("", "천단위 표시"), 120, InputMode.Bool, DrawEditorStyle.Style_SettingTextboxWidth);
            UsedComma.EventTextChanged = (e) =>
            {

                DrawData.UsedComma = e.Text.ToBool();
                FireEventPropertyChanged();
            };
            UsedComma.Text = DrawData.UsedComma.ToString();




            // Both exponent counts are given {1, 100} as NumberArea, unlike DownCount, whose lower
            // value is 0.
            DrawEditorStyle.TextBoxExStyle(Exp_UpCount, iasm.Module.GetAppResource("", "앞자리 개수"), 120, InputMode.Number, DrawEditorStyle.Style_SettingTextboxWidth);
            Exp_UpCount.NumberArea = new double[] { 1, 100 };
            Exp_UpCount.EventTextChanged = (e) =>
            {

                DrawData.Exp_UpCount = e.Text.ToInteger();
                FireEventPropertyChanged();
            };
            Exp_UpCount.Text = DrawData.Exp_UpCount.ToString();
            DrawEditorStyle.TextBoxExStyle(Exp_DownCount, iasm.Module.GetAppResource("", "뒷자리 개수"), 120, InputMode.Number, DrawEditorStyle.Style_SettingTextboxWidth);
            Exp_DownCount.NumberArea = new double[] { 1, 100 };
            Exp_DownCount.EventTextChanged = (e) =>
            {

                DrawData.Exp_DownCount = e.Text.ToInteger();
                FireEventPropertyChanged();
            };
            Exp_DownCount.Text = DrawData.Exp_DownCount.ToString();
            
            
        }
    }
}
