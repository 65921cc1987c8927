/*
 * Builds the needle-and-pin section of a graph's settings panel and binds each input to a
 * BD_PannelGraph object. LoadData first appends group headers and rows to the sp panel, placing
 * the eight TextBoxEx fields. It then styles each field, fills the needle-shape combo with
 * rendered previews, attaches a change handler and finally writes the current value from DrawData
 * into the field. Every handler copies the edited value back into DrawData, mostly its NiddleInfo,
 * and raises EventPropertyChanged. pthGeo_Pin turns the point list from
 * ItemPaintArgs.NiddleShapeCreate into a closed path for the previews.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using sydetro.Type;
using sydetro.Wpf.Tool.UI;
using static sydetro.iasm;
using InputMode = sydetro.Type.InputMode;

namespace sydetro.Wpf.Tool.BDEditor
{
    /// <summary>
    /// 바늘 설정 UC
    /// </summary>
    public partial class User_BD_PieGraph_Niddle : UserControl
    {
        #region 이벤트
        /// <summary>
        /// Raised after any field writes into DrawData. The argument is always 0, so a subscriber
        /// learns only that something changed, not which property.
        /// </summary>
        public Action<int> EventPropertyChanged = null;
        /// <summary>
        /// Invokes EventPropertyChanged only when a subscriber is set, so changes made before the
        /// owner subscribes raise nothing.
        /// </summary>
        void FireEventPropertyChanged()
        {
            if (EventPropertyChanged != null) EventPropertyChanged.Invoke(0);
        }
        #endregion

        #region 멤버

        /// <summary>
        /// These input fields are created with the control. LoadData places them in rows before
        /// styling them, so the same instances that sit in the layout receive the labels and
        /// handlers later.
        /// </summary>
        TextBoxEx NiddleShape = new TextBoxEx();
        TextBoxEx NiddleFillColor = new TextBoxEx();
        TextBoxEx NiddleThickness = new TextBoxEx();
        TextBoxEx NiddleLenRate = new TextBoxEx();
        TextBoxEx NiddleBorderColor = new TextBoxEx();
        TextBoxEx PinFillColor = new TextBoxEx();
        TextBoxEx PinBorderColor = new TextBoxEx();
        TextBoxEx PinSizeRate = new TextBoxEx();


        #endregion

        #region 초기화
        /// <summary>
        /// 생성자
        /// </summary>
        public User_BD_PieGraph_Niddle()
        {
            // Only builds the XAML part; the settings rows are added by LoadData.
            InitializeComponent();
        }
        /// <summary>
        /// 데이터 로드
        /// </summary>
        public void LoadData(BD_PannelGraph DrawData)
        {
            #region 설정 그룹
            // Layout comes first: a header for the needle group, then rows holding one or two
            // fields each. Nothing clears sp, so calling LoadData twice appends a second copy of
            // every header and row.
            sp.Children.Add(
                DrawEditorStyle.GroupCreate(
                    Module.GetAppResource("", "바늘"),
                    DrawEditorStyle.Style_SettingTitleSize,
                    DrawEditorStyle.Style_SettingTitleColor.ToSolidColorBrush(),
                    DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(),
                    1,
                    new Thickness(0, 0, 0, 5)));
            //바늘 모양
            sp.Children.Add(
                DrawEditorStyle.GroupitemCreate(
                   true,
                   false,
                   DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(),
                   1,
                   DrawEditorStyle.Style_SettingTextboxLeftMargin,
                   new Thickness(5, 0, 0, 0),
                   NiddleShape));
            //채우기색, 두께
            sp.Children.Add(
               DrawEditorStyle.GroupitemCreate(
                   true,
                   false,
                   DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(),
                   1,
                   DrawEditorStyle.Style_SettingTextboxLeftMargin,
                   new Thickness(5, 0, 0, 0),
                   NiddleFillColor,
                   NiddleThickness));
            //크기, 테두리색
            sp.Children.Add(
               DrawEditorStyle.GroupitemCreate(
                   true,
                   true,
                   DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(),
                   1,
                   DrawEditorStyle.Style_SettingTextboxLeftMargin,
                   new Thickness(5, 0, 0, 0),
                   NiddleLenRate,
                   NiddleBorderColor));


            // Pin group header, followed by a size row and a fill/border color row. The pin fields
            // are configured below in a different order, which does not matter because each field
            // is styled by reference.
            sp.Children.Add(
                DrawEditorStyle.GroupCreate(
                    Module.GetAppResource("", "핀"),
                    DrawEditorStyle.Style_SettingTitleSize,
                    DrawEditorStyle.Style_SettingTitleColor.ToSolidColorBrush(),
                    DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(),
                    1,
                    new Thickness(0, 0, 0, 5)));
            //크기
            sp.Children.Add(
                DrawEditorStyle.GroupitemCreate(
                   true,
                   false,
                   DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(),
                   1,
                   DrawEditorStyle.Style_SettingTextboxLeftMargin,
                   new Thickness(5, 0, 0, 0),
                   PinSizeRate));
            //채우기색, 테두리색
            sp.Children.Add(
               DrawEditorStyle.GroupitemCreate(
                   true,
                   true,
                   DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(),
                   1,
                   DrawEditorStyle.Style_SettingTextboxLeftMargin,
                   new Thickness(5, 0, 0, 0),
                   PinFillColor,
                   PinBorderColor));
            #endregion

            #region 바늘 내용
            //바늘 모양
            DrawEditorStyle.TextBoxExStyle(NiddleShape, Module.GetAppResource("", "대시"), DrawEditorStyle.Style_SettingTextboxHeadWidth, InputMode.ComboBoxList, DrawEditorStyle.Style_SettingTextboxWidth);
            // The combo is filled directly with Image items instead of name/value entries through
            // ListData.
            NiddleShape.IsComboxCustomMode = true;
            // TryFindResource returns null when the key is missing, and the as cast keeps null,
            // leaving WPF's default item container style.
            NiddleShape.Control_ComboBox.ItemContainerStyle = this.TryFindResource("ComboBoxItemStyle1") as Style;
            // Name/value pairs listed for BD_NiddleShape. Each Value is converted to an integer
            // and cast back to the enum below.
            var ShapeList = sydetro.Type.SystemCOMMCODEINFO.GetCommCodeListNameValue(typeof(BD_NiddleShape));
            // One ItemPaintArgs instance serves every preview, since only its NiddleShapeCreate
            // call is used.
            ItemPaintArgs ItemPaint = new ItemPaintArgs();
            for (int i = 0; i < ShapeList.Count; i++)
            {
                BD_NiddleShape NiddleCode = (BD_NiddleShape)ShapeList[i].Value.ToInteger();
                DrawingVisual drawingVisual = new DrawingVisual();
                using (DrawingContext drawingContext = drawingVisual.RenderOpen())
                {
                    // Preview geometry is a horizontal needle from pv (0,20) to the pin at pi
                    // (20,20). len is 20 and L is 20/3 ≈ 6.67; these values and 2 are handed to
                    // NiddleShapeCreate, which returns the outline points.
                    POINT pv = new POINT(0, 20);
                    POINT pi = new POINT(20, 20);
                    double len = POINT.Length(pv, pi);
                    double L = len / 3;
                    var pointList = ItemPaint.NiddleShapeCreate(NiddleCode, pv, pi, len, L, 2);
                    // pthGeo_Pin returns null for an empty point list.
                    var geo = pthGeo_Pin(pointList);
                    //지침
                    drawingContext.DrawGeometry(Brushes.Black, new Pen(Brushes.Black, 1), geo);
                    //핀
                    drawingContext.DrawGeometry(Brushes.Gray, new Pen(Brushes.Gray, 1), new EllipseGeometry(pi, 3, 3));

                }
                // The recorded drawing becomes the image source. Its Height is the drawing's own
                // bounds height, and adding 5 makes each item 5 units taller than the drawing.
                DrawingImage drawingImage = new DrawingImage(drawingVisual.Drawing);
                System.Windows.Controls.Image img = new System.Windows.Controls.Image();
                img.Stretch = Stretch.Uniform;
                img.Source = drawingImage;
                img.Height = drawingImage.Height + 5;
                // The shape code is stored in Tag so the selection handler and the initial
                // selection loop can map an item back to BD_NiddleShape without a lookup table.
                img.Tag = NiddleCode;
                NiddleShape.Control_ComboBox.Items.Add(img);
            }
            // Acts only when an item is selected. The selected Image's Tag is unboxed back to the
            // enum and written to DrawData.NiddleShape, not to NiddleInfo.
            NiddleShape.EventTextChanged = (System.Action<TextBoxEx>)((e) =>
            {
                if (e.Control_ComboBox.SelectedItem != null)
                {
                    DrawData.NiddleShape = (BD_NiddleShape)(e.Control_ComboBox.SelectedItem as System.Windows.Controls.Image).Tag;
                    FireEventPropertyChanged();
                }
            });
            // Selects the item whose Tag equals the stored shape, stopping at the first match. The
            // handler is already attached, so if TextBoxEx reports this selection through
            // EventTextChanged, the same value is written back and the change event fires.
            for (int i = 0; i < NiddleShape.Control_ComboBox.Items.Count; i++)
            {
                BD_NiddleShape NiddleCode = (BD_NiddleShape)(NiddleShape.Control_ComboBox.Items[i] as System.Windows.Controls.Image).Tag;
                if (NiddleCode == DrawData.NiddleShape)
                {
                    NiddleShape.Control_ComboBox.SelectedIndex = i;
                    break;
                }
            }
            // If the stored shape matched no item, the first item is selected; with an empty list
            // nothing is selected. If that selection reaches the handler, DrawData.NiddleShape
            // becomes the first shape.
            if (NiddleShape.Control_ComboBox.SelectedIndex == -1)
            {
                if (NiddleShape.Control_ComboBox.Items.Count != 0)
                    NiddleShape.Control_ComboBox.SelectedIndex = 0;
            }
            //채우기색
            DrawEditorStyle.TextBoxExStyle(NiddleFillColor, Module.GetAppResource("", "채우기색"), DrawEditorStyle.Style_SettingTextboxHeadWidth, InputMode.ColorPicker, DrawEditorStyle.Style_SettingTextboxWidth);
            // Parses the text with ToStringARGBToColor. The handler is attached before Text is set
            // below, so the initial assignment also goes through it if TextBoxEx raises the event
            // for programmatic changes.
            NiddleFillColor.EventTextChanged = (System.Action<TextBoxEx>)((e) =>
            {
                DrawData.NiddleInfo.NiddleFillColor = e.Text.ToStringARGBToColor();
                FireEventPropertyChanged();
            });
            // The stored color is turned into the text the picker shows via
            // ToSystemColorTransMediaColor.
            NiddleFillColor.Text = DrawData.NiddleInfo.NiddleFillColor.ToSystemColorTransMediaColor();

            //두께
            DrawEditorStyle.TextBoxExStyle(NiddleThickness, Module.GetAppResource("", "두께"), DrawEditorStyle.Style_SettingTextboxHeadWidth, InputMode.DoubleNum, DrawEditorStyle.Style_SettingTextboxWidth);
            // NumberArea is set to {0, 100} with a % unit; the length and pin size fields use the
            // same setting.
            NiddleThickness.NumberArea = new double[] { 0, 100 };
            NiddleThickness.Unit = "%";
            NiddleThickness.EventTextChanged = (System.Action<TextBoxEx>)((e) =>
            {
                // Stored as the plain number shown in the box, for example 30 for 30 %. Nothing
                // here divides it by 100.
                DrawData.NiddleInfo.NiddleThickness = e.Text.ToDouble();
                FireEventPropertyChanged();
            });
            // The initial value is written after the handler is attached, as with the other
            // fields.
            NiddleThickness.Text = DrawData.NiddleInfo.NiddleThickness.ToString();

            //크기
            DrawEditorStyle.TextBoxExStyle(NiddleLenRate, Module.GetAppResource("", "크기"), DrawEditorStyle.Style_SettingTextboxHeadWidth, InputMode.DoubleNum, DrawEditorStyle.Style_SettingTextboxWidth);
            NiddleLenRate.NumberArea = new double[] { 0, 100 };
            NiddleLenRate.Unit = "%";
            NiddleLenRate.EventTextChanged = (System.Action<TextBoxEx>)((e) =>
            {
                // Needle length rate uses the same 0–100 percent handling as the thickness field.
                DrawData.NiddleInfo.NiddleLenRate = e.Text.ToDouble();
                FireEventPropertyChanged();
            });
            NiddleLenRate.Text = DrawData.NiddleInfo.NiddleLenRate.ToString();

            //테두리색
            DrawEditorStyle.TextBoxExStyle(NiddleBorderColor, Module.GetAppResource("", "테두리색"), DrawEditorStyle.Style_SettingTextboxHeadWidth, InputMode.ColorPicker, DrawEditorStyle.Style_SettingTextboxWidth);
            // Border color follows the same text-to-color round trip as the fill color.
            NiddleBorderColor.EventTextChanged = (System.Action<TextBoxEx>)((e) =>
            {
                DrawData.NiddleInfo.NiddleBorderColor = e.Text.ToStringARGBToColor();
                FireEventPropertyChanged();
            });
            NiddleBorderColor.Text = DrawData.NiddleInfo.NiddleBorderColor.ToSystemColorTransMediaColor();
            #endregion

            #region 핀 내용
            //채우기색
            DrawEditorStyle.TextBoxExStyle(PinFillColor, Module.GetAppResource("", "채우기색"), DrawEditorStyle.Style_SettingTextboxHeadWidth, InputMode.ColorPicker, DrawEditorStyle.Style_SettingTextboxWidth);
            // The pin fields repeat the pattern of the needle fields but write to the Pin* members
            // of NiddleInfo.
            PinFillColor.EventTextChanged = (System.Action<TextBoxEx>)((e) =>
            {
                DrawData.NiddleInfo.PinFillColor = e.Text.ToStringARGBToColor();
                FireEventPropertyChanged();
            });
            PinFillColor.Text = DrawData.NiddleInfo.PinFillColor.ToSystemColorTransMediaColor();
            //테두리색
            DrawEditorStyle.TextBoxExStyle(PinBorderColor, Module.GetAppResource("", "테두리색"), DrawEditorStyle.Style_SettingTextboxHeadWidth, InputMode.ColorPicker, DrawEditorStyle.Style_SettingTextboxWidth);
            PinBorderColor.EventTextChanged = (System.Action<TextBoxEx>)((e) =>
            {
                DrawData.NiddleInfo.PinBorderColor = e.Text.ToStringARGBToColor();
                FireEventPropertyChanged();
            });
            PinBorderColor.Text = DrawData.NiddleInfo.PinBorderColor.ToSystemColorTransMediaColor();
            //크기
            DrawEditorStyle.TextBoxExStyle(PinSizeRate, Module.GetAppResource("", "크기"), DrawEditorStyle.Style_SettingTextboxHeadWidth, InputMode.DoubleNum, DrawEditorStyle.Style_SettingTextboxWidth);
            PinSizeRate.NumberArea = new double[] { 0, 100 };
            PinSizeRate.Unit = "%";
            PinSizeRate.EventTextChanged = (System.Action<TextBoxEx>)((e) =>
            {
                // Pin size rate is stored as the plain percent number, like the needle rates.
                DrawData.NiddleInfo.PinSizeRate = e.Text.ToDouble();
                FireEventPropertyChanged();
            });
            PinSizeRate.Text = DrawData.NiddleInfo.PinSizeRate.ToString();
            #endregion
        }
        #endregion

        #region Geometry 생성
        /// <summary>
        /// Turns a point list into one closed figure: it starts at ret[0], the polyline visits
        /// ret[1] onward, then returns to ret[0]. For points A, B, C the outline is A→B→C→A, a
        /// triangle that can be filled and stroked. An empty list yields null.
        /// </summary>
        private PathGeometry pthGeo_Pin(System.Collections.Generic.List<Point> ret)
        {
            if (ret.Count == 0) return null;

            PolyLineSegment pline = new PolyLineSegment();
            // Starts at 1 because ret[0] is already the StartPoint. Appending ret[0] again closes
            // the stroked outline, since the figure's IsClosed is left at its default of false.
            for (int i = 1; i < ret.Count; i++)
                pline.Points.Add(ret[i]);
            pline.Points.Add(ret[0]);

            PathFigure myPathFigure = new PathFigure();
            myPathFigure.StartPoint = ret[0];
            myPathFigure.Segments.Add(pline);

            PathGeometry geo = new PathGeometry();
            geo.Figures.Add(myPathFigure);
            return geo;
        }
        #endregion
    }
}
