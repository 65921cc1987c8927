/*
 * Builds the line-format panel for a time-base XY graph element. LoadData adds a titled group with
 * color, width and dash rows to sp, then styles each TextBoxEx, fills it from the passed
 * BD_TimebaseXYGraph and wires handlers that write edits straight into that object. Every accepted
 * edit then calls FireEventPropertyChanged, which raises EventPropertyChanged with code 0 so a
 * subscriber learns the line properties changed. The dash box holds small images of each dash
 * style, each tagged with its BD_LineDashTypes value; the tag is what is read back and matched.
 */
using System.Windows;
using System.Windows.Controls;

namespace sydetro.Wpf.Tool.BDEditor
{
    /// <summary>
    /// User_BD_TimebaseXYGraph.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class User_BD_TimebaseXYGraph: UserControl
    {
        //====================================================================================================
        // 멤버 변수
        //====================================================================================================
        #region 멤버 변수
        
        /// <summary>
        /// 이벤트
        /// 0:라인속성변경
        /// </summary>
        public System.Action <int>EventPropertyChanged = null;
        #endregion
        //==================================================
        /// <summary>
        /// 속성변경이벤트
        /// </summary>
        private void FireEventPropertyChanged()
        {
            // The null-conditional call lets edits still update DrawData when nobody has
            // subscribed; 0 is the only code raised here.
            EventPropertyChanged?.Invoke(0);
        }

        //==================================================
        // UI요소
        //==================================================
        private Wpf.Tool.UI.TextBoxEx LineColor = new Wpf.Tool.UI.TextBoxEx();  
        private Wpf.Tool.UI.TextBoxEx LineWidth = new Wpf.Tool.UI.TextBoxEx();   
        private Wpf.Tool.UI.TextBoxEx LineDash  = new Wpf.Tool.UI.TextBoxEx();
      
        //==================================================

        #region 초기화
        public User_BD_TimebaseXYGraph()
        {
            InitializeComponent();
        }

        //==================================================
        /// <summary>
        /// 데이타넣기
        /// </summary>
        /// <param name="DrawData"></param>
        public void LoadData(Type.BD_TimebaseXYGraph DrawData)
        {
            //=== 서식    
            sp.Children.Add(DrawEditorStyle.GroupCreate(iasm.Module.GetAppResource("", "서식"),
                                              DrawEditorStyle.Style_SettingTitleSize,
                                              DrawEditorStyle.Style_SettingTitleColor.ToSolidColorBrush(),
                                              DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1,
                                              new Thickness(0, 0, 0, 5)));

            // Color and width share one row and dash gets the closing row, marked by the second
            // flag being true.
            sp.Children.Add(DrawEditorStyle.GroupitemCreate(true, false, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1,
                                               DrawEditorStyle.Style_SettingTextboxLeftMargin, new Thickness(5, 0, 0, 0), 
                                               LineColor,LineWidth));

            sp.Children.Add(DrawEditorStyle.GroupitemCreate(true, true, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1,
                                               DrawEditorStyle.Style_SettingTextboxLeftMargin, new Thickness(5, 0, 0, 0),LineDash));

            //=== 색상
            DrawEditorStyle.TextBoxExStyle(LineColor, iasm.Module.GetAppResource("", "색상"), DrawEditorStyle.Style_SettingTextboxHeadWidth, Type.InputMode.InputCOLOR, DrawEditorStyle.Style_SettingTextboxWidth);
            // DrawData is not kept in a field here; each handler captures the parameter, so edits
            // go to the object passed to that LoadData call.
            LineColor.EventTextChanged = new System.Action<Tool.UI.TextBoxEx>(e =>
            {
                DrawData.LineColor = e.Text.ToStringARGBToColor();
                // Raised after the value is stored, so a subscriber reading DrawData sees the new
                // color.
                FireEventPropertyChanged();
            });

            LineColor.Text = DrawData.LineColor.ToSystemColorTransMediaColor();

            //=== 두께
            DrawEditorStyle.TextBoxExStyle(LineWidth, iasm.Module.GetAppResource("", "두께"), DrawEditorStyle.Style_SettingTextboxHeadWidth, Type.InputMode.InputDOUBLE, DrawEditorStyle.Style_SettingTextboxWidth);
            // Line width is limited to 0.1 through 20.
            LineWidth.NumberArea = new double[] { 0.1, 20 };
            LineWidth.EventTextChanged = new System.Action<Tool.UI.TextBoxEx>(e =>
            {
                DrawData.LineWidth = e.Text.ToDouble();
                FireEventPropertyChanged();
            });

            LineWidth.Text = DrawData.LineWidth.ToString();

            //=== 대시
            DrawEditorStyle.TextBoxExStyle(LineDash, iasm.Module.GetAppResource("", "대시"), DrawEditorStyle.Style_SettingTextboxHeadWidth, Type.InputMode.InputEDIT, DrawEditorStyle.Style_SettingTextboxWidth);
            // Custom combo mode is used and ListData is never set; instead the items are added
            // directly to Control_ComboBox below as Image elements.
            LineDash.IsComboxCustomMode = true;

            //------------------------------
            LineDash.Control_ComboBox.ItemContainerStyle = this.TryFindResource("ComboBoxItemStyle1") as Style;//스타일

            //------------------------------
            //===ListData 구하기
            System.Collections.Generic.List<Type.NameValue> comms = Type.SystemCOMMCODEINFO.GetCommCodeListNameValue(typeof(Type.BD_LineDashTypes));
            // One ItemPaintArgs is reused to build the pen for every dash type.
            Type.ItemPaintArgs args = new Type.ItemPaintArgs();

            for (int i = 0; i < comms.Count; i++)
            {
                // The code table value is an integer string cast to the enum, for example "1"
                // gives (BD_LineDashTypes)1, which both picks the pen style and becomes the item's
                // Tag.
                Type.BD_LineDashTypes dashType = (Type.BD_LineDashTypes)comms[i].Value.ToInteger();
               
                System.Windows.Media.DrawingVisual drawingVisual = new System.Windows.Media.DrawingVisual();
                // Draws a 30-unit horizontal black line of thickness 1; closing the DrawingContext
                // at the end of the using block completes the content held in
                // drawingVisual.Drawing.
                using (System.Windows.Media.DrawingContext drawingContext = drawingVisual.RenderOpen())
                {
                    System.Windows.Media.Pen pen = args.GetWPFLineDashStyle(System.Drawing.Color.Black, 1, dashType);

                    drawingContext.DrawLine(pen,
                       new System.Windows.Point(0, 0), new System.Windows.Point(30, 0));
                }

                // The drawing becomes the image source, scaled uniformly, with 5 units added to
                // its height as padding; Tag keeps the enum for lookup and for the change handler.
                System.Windows.Media.DrawingImage drawingImage = new System.Windows.Media.DrawingImage(drawingVisual.Drawing);
                System.Windows.Controls.Image img = new System.Windows.Controls.Image();
                img.Stretch = System.Windows.Media.Stretch.Uniform;
                img.Source = drawingImage;
                img.Height = drawingImage.Height + 5;
                img.Tag = dashType;

                LineDash.Control_ComboBox.Items.Add(img);
            }

            //------------------------------
            LineDash.EventTextChanged = new System.Action<Tool.UI.TextBoxEx>(e =>
            {
                // Skips changes with no selected item, so a null is never cast; the Tag cast
                // relies on every item being an Image built in the loop above.
                if (e.Control_ComboBox.SelectedItem != null)
                {
                    DrawData.LineDash = (Type.BD_LineDashTypes)(e.Control_ComboBox.SelectedItem as System.Windows.Controls.Image).Tag;
                    FireEventPropertyChanged();
                }
            });

            //------------------------------
            //==== ListData의 현재값 구하기
            for (int i = 0; i < LineDash.Control_ComboBox.Items.Count; i++)
            {
                // Compares each item's Tag with the stored dash type and selects the first match.
                Type.BD_LineDashTypes itemDash = (Type.BD_LineDashTypes)((LineDash.Control_ComboBox.Items[i] as System.Windows.Controls.Image).Tag);
                
                if (itemDash == DrawData.LineDash)
                {
                    LineDash.Control_ComboBox.SelectedIndex = i;
                    break;
                }
            }

            // With no match, the first item is selected so the box is not blank while items exist;
            // this sets only the selection, and DrawData.LineDash changes only through the handler
            // above.
            if (LineDash.Control_ComboBox.SelectedIndex == -1)
                if (LineDash.Control_ComboBox.Items.Count > 0)
                    this.LineDash.Control_ComboBox.SelectedIndex = 0;
        }
        #endregion
    }
}
