/*
 * Builds a formatting group in sp whose three editors (colour, line width and dash style) write
 * straight into the BD_OrbitGraph given to LoadData and then fire EventPropertyChanged with 0. The
 * dash editor is a custom combo whose items are images that preview each dash type. Each image's
 * Tag holds its enum value, which is used both to read back an edit and to preselect the current
 * value.
 */
#nullable disable
namespace sydetro.Wpf.Tool.BDEditor {
    using sydetro.Type;
    using sydetro.Wpf.Tool.UI;
    using System;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;
    /// <summary>
    /// User_BD_OrbitGraph.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class User_BD_OrbitGraph : UserControl {

        #region "DynamicParts"
        public Action<int> EventPropertyChanged = null;
        void FireEventPropertyChanged() {
            EventPropertyChanged?.Invoke(0);
        }
        #endregion

        TextBoxEx LineColor = new TextBoxEx();
        TextBoxEx LineWidth = new TextBoxEx();
        TextBoxEx LineDash = new TextBoxEx();
        public User_BD_OrbitGraph() {
            InitializeComponent();
        }

        public void LoadData(BD_OrbitGraph DrawData) {

            sp.Children.Add(DrawEditorStyle.GroupCreate(iasm.Module.GetAppResource("","서식"), DrawEditorStyle.Style_SettingTitleSize, DrawEditorStyle.Style_SettingTitleColor.ToSolidColorBrush(), DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, new Thickness(0, 0, 0, 5)));

            // Colour and width share one row; the dash row gets the true flag.
            sp.Children.Add(DrawEditorStyle.GroupitemCreate(true, false, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, DrawEditorStyle.Style_SettingTextboxLeftMargin, new Thickness(5, 0, 0, 0), LineColor, LineWidth));
            sp.Children.Add(DrawEditorStyle.GroupitemCreate(true, true, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, DrawEditorStyle.Style_SettingTextboxLeftMargin, new Thickness(5, 0, 0, 0), LineDash));

            DrawEditorStyle.TextBoxExStyle(LineColor, iasm.Module.GetAppResource("","색상"), DrawEditorStyle.Style_SettingTextboxHeadWidth, InputMode.Color, DrawEditorStyle.Style_SettingTextboxWidth);
            LineColor.EventTextChanged = delegate (TextBoxEx e) {
                // The box text is parsed as an ARGB string into the model colour, and the model
                // colour is turned back into text when the box is filled.
                DrawData.LineColor = e.Text.ToStringARGBToColor();
                FireEventPropertyChanged();
            };
            LineColor.Text = DrawData.LineColor.ToSystemColorTransMediaColor();

            DrawEditorStyle.TextBoxExStyle(LineWidth, iasm.Module.GetAppResource("","두께"), DrawEditorStyle.Style_SettingTextboxHeadWidth, InputMode.Decimal, DrawEditorStyle.Style_SettingTextboxWidth);
            // Width is limited to 0.1 through 20.
            LineWidth.NumberArea = new double[] { 0.1, 20 };
            LineWidth.EventTextChanged = delegate (TextBoxEx e) {
                DrawData.LineWidth = e.Text.ToDouble();
                FireEventPropertyChanged();
            };
            LineWidth.Text = DrawData.LineWidth.ToString();

            DrawEditorStyle.TextBoxExStyle(LineDash, iasm.Module.GetAppResource("","대시"), DrawEditorStyle.Style_SettingTextboxHeadWidth, InputMode.Combo, DrawEditorStyle.Style_SettingTextboxWidth);
            LineDash.IsComboxCustomMode = true;
            LineDash.Control_ComboBox.ItemContainerStyle = this.TryFindResource("ComboBoxItemStyle1") as Style;
            List<NameValue> _dash = SystemCOMMCODEINFO.GetCommCodeListNameValue(typeof(BD_LineDashTypes));
            // One ItemPaintArgs supplies the pen for every dash type.
            ItemPaintArgs p = new ItemPaintArgs();
            for (int i = 0; i < _dash.Count; i++) {
                BD_LineDashTypes t = (BD_LineDashTypes)_dash[i].Value.ToInteger();
                DrawingVisual visual = new DrawingVisual();
                using (DrawingContext context = visual.RenderOpen()) {
                    System.Windows.Media.Pen posPen = p.GetWPFLineDashStyle(System.Drawing.Color.Black, 1, t);
                    context.DrawLine(posPen, new System.Windows.Point(0, 0), new System.Windows.Point(30, 0));
                }
                DrawingImage drawingImage = new DrawingImage(visual.Drawing);
                Image Im = new Image();
                Im.Stretch = System.Windows.Media.Stretch.Uniform;
                Im.Source = drawingImage;
                Im.Height = (drawingImage.Height + 5);
                Im.Tag = t;
                LineDash.Control_ComboBox.Items.Add(Im);
            }
            LineDash.EventTextChanged = delegate (TextBoxEx e) {
                // SelectedItem can be null when the selection is cleared, and the model is then
                // left unchanged.
                if (e.Control_ComboBox.SelectedItem != null) {
                    DrawData.LineDash = (BD_LineDashTypes)(e.Control_ComboBox.SelectedItem as Image).Tag;
                    FireEventPropertyChanged();
                }
            };
            // Preselects the item whose Tag equals the current dash type. If none matches, the
            // first item is selected, and an empty list stays at -1.
            for (int i = 0; i < LineDash.Control_ComboBox.Items.Count; i++) {
                BD_LineDashTypes type = (BD_LineDashTypes)(LineDash.Control_ComboBox.Items[i] as Image).Tag;
                if (type == DrawData.LineDash) {
                    LineDash.Control_ComboBox.SelectedIndex = i;
                    break;
                }
            }//콤보박스
            if (LineDash.Control_ComboBox.SelectedIndex == -1) {
                if (LineDash.Control_ComboBox.Items.Count > 0) LineDash.Control_ComboBox.SelectedIndex = 0;
            }
        }
    }
}
