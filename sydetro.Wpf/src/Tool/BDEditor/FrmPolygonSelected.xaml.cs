/*
 * A modal dialog that collects polygon settings: a method choice (0 or 1), a vertex count, a
 * radius and a start angle. The constructor fixes the window's size and style and sets localized
 * captions. LoadData must then be called to build the grouped rows inside sp and wire each
 * TextBoxEx, so that every edit is written straight into the matching public Result field. The OK
 * and cancel buttons only set DialogResult and close, so the caller reads the Result fields once
 * ShowDialog returns true.
 */
using sydetro.Base;
using sydetro.Type;
using sydetro.Wpf.Tool.UI;
using System;
using System.Collections.Generic;
using System.Windows;
using static sydetro.iasm;

namespace sydetro.Wpf.Tool.BDEditor
{
    /// <summary>
    /// FrmPolygonSelected.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class FrmPolygonSelected : Window
    {
        /// <summary>
        /// The input boxes are created up front as public fields so LoadData can place and style
        /// them before the window is shown.
        /// </summary>
        public TextBoxEx PolyType = new TextBoxEx();
        public TextBoxEx Radius = new TextBoxEx();
        public TextBoxEx Count = new TextBoxEx();
        public TextBoxEx Angle= new TextBoxEx();


        /// <summary>
        /// The Result fields also serve as the starting values: LoadData writes each one into its
        /// box, so a caller can set them before LoadData to pre-fill the dialog (defaults are
        /// method 0, radius 100, count 8, angle 0).
        /// </summary>
        public int ResultPolyType = 0;
        public double ResultRadius = 100;
        public float ResultAngle = 0;
        public int ResultCount = 8;


        /// <summary>
        /// Only window chrome and button captions are set here; the input rows are built later by
        /// LoadData.
        /// </summary>
        public FrmPolygonSelected()
        {           
            InitializeComponent();
            this.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            this.WindowStyle = WindowStyle.SingleBorderWindow;
            this.ResizeMode = ResizeMode.NoResize;
            this.Width =600;
            this.Height = 230;
            this.Padding = new Thickness(10, 0, 10, 0);
            this.Title = Module.GetAppResource("", "다각형 설정");
            btnokay.Text = Module.GetAppResource("", "확인");
            btncancel.Text = Module.GetAppResource("", "취소");
        }

        /// <summary>
        /// Appends the group headers and rows to sp, so each call adds another set of rows; it is
        /// meant to run once after construction.
        /// </summary>
        public void LoadData()
        {
            sp.Children.Add(sydetro.Wpf.Tool.DrawEditorStyle.GroupCreate(Module.GetAppResource("", "추가 방법"),
                                             DrawEditorStyle.Style_SettingTitleSize,
                                             DrawEditorStyle.Style_SettingTitleColor.ToSolidColorBrush(),
                                             DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(),
                                             1, new Thickness(0, 0, 0, 5)));

            sp.Children.Add(sydetro.Wpf.Tool.DrawEditorStyle.GroupitemCreate(true, true, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, DrawEditorStyle.Style_SettingTextboxLeftMargin, new Thickness(5, 0, 0, 0), new FrameworkElement[]
            {
                PolyType,
            }));

            sp.Children.Add(sydetro.Wpf.Tool.DrawEditorStyle.GroupCreate(Module.GetAppResource("", "설정"),
                                             DrawEditorStyle.Style_SettingTitleSize,
                                             DrawEditorStyle.Style_SettingTitleColor.ToSolidColorBrush(),
                                             DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(),
                                             1, new Thickness(0, 0, 0, 5)));
            // Count sits alone in its row, while Radius and Angle share the next row.
            sp.Children.Add(sydetro.Wpf.Tool.DrawEditorStyle.GroupitemCreate(true, false, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, DrawEditorStyle.Style_SettingTextboxLeftMargin, new Thickness(5, 0, 0, 0), new FrameworkElement[]
            {
                 Count,                
            }));
            sp.Children.Add(sydetro.Wpf.Tool.DrawEditorStyle.GroupitemCreate(true, true, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, DrawEditorStyle.Style_SettingTextboxLeftMargin, new Thickness(5, 0, 0, 0), new FrameworkElement[]
            {
                Radius,                
                Angle,                               
            }));

            // PolyType is a list-choice box whose two NameValue entries carry the values 0 and 1.
            DrawEditorStyle.TextBoxExStyle(PolyType, Module.GetAppResource("", "방법"), DrawEditorStyle.Style_SettingTextboxHeadWidth, InputMode.ListData, DrawEditorStyle.Style_SettingTextboxWidth);

            var lst = new List<NameValue>();

            lst.Add(new NameValue(Module.GetAppResource("", "도구사용"), 0));
            lst.Add(new NameValue(Module.GetAppResource("", "사용자정의"), 1));

            PolyType.ListData = lst;
            // The handler is attached before Text is assigned below, so the assignment goes
            // through the same parsing and opacity logic as a user edit.
            PolyType.EventTextChanged = (e) =>
            {
                // The chosen value is parsed as an integer: 0 makes Radius, Count and Angle fully
                // enabled, and any other value (for example 1) dims them through OpacityDisable.
                ResultPolyType = e.Text.ToInteger();
                if (ResultPolyType == 0)
                    ixsaFen.Visual.OpacityEnable(Radius, Count, Angle);
                else
                    ixsaFen.Visual.OpacityDisable(Radius, Count, Angle);
            };


            PolyType.Text = ResultPolyType.ToString();

          

            DrawEditorStyle.TextBoxExStyle(Radius, Module.GetAppResource("", "반경"), DrawEditorStyle.Style_SettingTextboxHeadWidth, InputMode.Number_Int, DrawEditorStyle.Style_SettingTextboxWidth);
            // Each numeric box gets an allowed range through NumberArea: radius 1 to 1000, count 3
            // to 100 and angle 0 to 360.
            Radius.NumberArea = new double[] { 1, 1000 };
            Angle.NumberInputMode_NumberType = TextBoxEx.NumberTypes.Double;
            Radius.EventTextChanged = (e) =>
            {
                ResultRadius = e.Text.ToDouble();
            };


            Radius.Text = ResultRadius.ToString();

            DrawEditorStyle.TextBoxExStyle(Count, Module.GetAppResource("", "개수"), DrawEditorStyle.Style_SettingTextboxHeadWidth, InputMode.Number_Int, DrawEditorStyle.Style_SettingTextboxWidth);
            Count.NumberArea = new double[] { 3, 100 };
            Angle.NumberInputMode_NumberType = TextBoxEx.NumberTypes.Int;
            Count.EventTextChanged = (e) =>
            {
                ResultCount = e.Text.ToInteger();
            };


            Count.Text = ResultCount.ToString();

            DrawEditorStyle.TextBoxExStyle(Angle, Module.GetAppResource("", "시작 각도"), DrawEditorStyle.Style_SettingTextboxHeadWidth, InputMode.Number_Int, DrawEditorStyle.Style_SettingTextboxWidth);
            Angle.NumberArea = new double[] { 0, 360 };
            Angle.NumberInputMode_NumberType = TextBoxEx.NumberTypes.Int;
            Angle.EventTextChanged = (e) =>
            {
                // The integer from ToInteger is widened to the float field, so the angle always
                // holds a whole number of degrees, for example 45.0.
                ResultAngle = e.Text.ToInteger();
            };

            Angle.Text = ResultAngle.ToString();


        }

        /// <summary>
        /// Nothing is read here, because the Result fields were already updated on each text
        /// change.
        /// </summary>
        private void btnokay_Click_1(object sender, RoutedEventArgs e)
        {
          
            this.DialogResult = true;
            this.Close();
        }

        /// <summary>
        /// Cancel does not restore the Result fields, so they keep whatever was typed; the caller
        /// should ignore them when ShowDialog returns false.
        /// </summary>
        private void btncancel_Click_1(object sender, RoutedEventArgs e)
        {
            
            this.DialogResult = false;
            this.Close();
        }
    }
}
