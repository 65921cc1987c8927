/*
 * Builds a property panel for a BD_XYGraph line and binds it both ways: LoadData fills the stack
 * panel with a format group holding colour, width and dash inputs, shows the current values of the
 * graph object, and writes each edit straight back into that object. After each write the control
 * raises EventPropertyChanged so the host can react. Dash choices are drawn as small line images
 * whose Tag holds the dash enum value, so the selected image maps back to a value without any text
 * parsing.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using sydetro.Wpf.Tool.UI;
using sydetro.Type;

namespace sydetro.Wpf.Tool.BDEditor
{
    /// <summary>
    /// User_BD_XYGraph.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class User_BD_XYGraph : UserControl
    {
        /// <summary>
        /// Raises EventPropertyChanged with 0 as its argument, and does nothing when no handler has
        /// been assigned.
        /// </summary>
        void FireEventPropertyChanged()
        {
            if (EventPropertyChanged != null)
                EventPropertyChanged(0);
        }

        /// <summary>
        /// A single assignable delegate rather than a multicast event, so assigning a new handler
        /// replaces the previous one.
        /// </summary>
        public Action<int> EventPropertyChanged = null;

        /// <summary>
        /// The three editors are created with the control, then styled and wired only in LoadData.
        /// </summary>
        TextBoxEx LineColor = new TextBoxEx();
        TextBoxEx LineWidth = new TextBoxEx();
        TextBoxEx LineDash = new TextBoxEx();

        public User_BD_XYGraph()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Edits go directly into DrawData, which the caller still owns, so the host sees each
        /// change on its own object.
        /// </summary>
        public void LoadData(BD_XYGraph DrawData)
        {
            // Items are stacked in the order they are added: the title group first, then the
            // colour and width row, then the dash row.
            sp.Children.Add(DrawEditorStyle.GroupCreate(iasm.Module.GetAppResource(iasm.Language, "서식", "", "", ""), DrawEditorStyle.Style_SettingTitleSize, DrawEditorStyle.Style_SettingTitleColor.ToSolidColorBrush(), DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, new Thickness(0, 0, 0, 5)));


            // Only the row's second boolean differs between the two calls to GroupitemCreate.
            sp.Children.Add(DrawEditorStyle.GroupitemCreate(true,
                                        false,
                                        DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(),
                                        1,
                                        DrawEditorStyle.Style_SettingTextboxLeftMargin,
                                        new Thickness(5, 0, 0, 0),
                                        new FrameworkElement[] { LineColor, LineWidth }));

            // This row holds only the dash selector.
            sp.Children.Add(DrawEditorStyle.GroupitemCreate(true,
                                        true,
                                        DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(),
                                        1,
                                        DrawEditorStyle.Style_SettingTextboxLeftMargin,
                                        new Thickness(5, 0, 0, 0),
                                        new FrameworkElement[] { LineDash }));

            DrawEditorStyle.TextBoxExStyle(LineColor,
                                           iasm.Module.GetAppResource(iasm.Language, "색상", "", "", ""),
                                           DrawEditorStyle.Style_SettingTextboxHeadWidth, InputMode.컬러Only,
                                           DrawEditorStyle.Style_SettingTextboxWidth);

            // Each handler is attached before its first value is set; if setting Text raises
            // EventTextChanged, the loaded value is written back to DrawData and the change event
            // fires.
            LineColor.EventTextChanged = new Action<TextBoxEx>(e =>
            {
                DrawData.LineColor = e.Text.ToStringARGBToColor();
                FireEventPropertyChanged();
            });

            LineColor.Text = DrawData.LineColor.ToSystemColorTransMediaColor();

            DrawEditorStyle.TextBoxExStyle(LineWidth,
                                    iasm.Module.GetAppResource(iasm.Language, "두께", "", "", ""),
                                    DrawEditorStyle.Style_SettingTextboxHeadWidth, InputMode.실수Only,
                                    DrawEditorStyle.Style_SettingTextboxWidth);

            // Sets the allowed width range, from 0.1 up to 20.
            LineWidth.NumberArea = new double[] { 0.1, 20 };

            LineWidth.EventTextChanged = new Action<TextBoxEx>(e =>
            {
                DrawData.LineWidth = e.Text.ToDouble();
                FireEventPropertyChanged();
            });

            LineWidth.Text = DrawData.LineWidth.ToString();

            DrawEditorStyle.TextBoxExStyle(LineDash,
                                    iasm.Module.GetAppResource(iasm.Language, "대시", "", "", ""),
                                    DrawEditorStyle.Style_SettingTextboxHeadWidth,
                                    InputMode.콤보박스만,
                                    DrawEditorStyle.Style_SettingTextboxWidth);

            LineDash.IsComboxCustomMode = true;
            LineDash.Control_ComboBox.ItemContainerStyle = TryFindResource("ComboBoxItemStyle1") as Style;

            // The code list supplies one entry per dash type, and each entry's Value holds that
            // type's integer value.
            List<NameValue> dashTypes = sydetro.Type.SystemCOMMCODEINFO.GetCommCodeListNameValue(typeof(sydetro.Type.BD_LineDashTypes));

            ItemPaintArgs itemPaintArgs = new ItemPaintArgs();

            for (int i = 0; i < dashTypes.Count; i++)
            {
                // Converts the entry's Value to an integer and casts it back to the enum.
                sydetro.Type.BD_LineDashTypes lineDash = (sydetro.Type.BD_LineDashTypes)dashTypes[i].Value.ToInteger();

                DrawingVisual drawingVisual = new DrawingVisual();
                // Disposing the context closes it, which commits the drawing before
                // drawingVisual.Drawing is read below.
                using (DrawingContext dc = drawingVisual.RenderOpen())
                {
                    System.Windows.Media.Pen pen = itemPaintArgs.GetWPFLineDashStyle(System.Drawing.Color.Black, 1, lineDash);

                    // Draws a 30-unit horizontal line with a thickness of 1 as the sample for this
                    // dash style.
                    dc.DrawLine(pen, new System.Windows.Point(0, 0), new System.Windows.Point(30, 0));
                }

                DrawingImage draw_img = new DrawingImage(drawingVisual.Drawing);
                Image imgL = new Image();
                imgL.Stretch = Stretch.Uniform;
                imgL.Source = draw_img;
                // Adds 5 to the drawing's height so the thin stroke still has a usable row height.
                imgL.Height = draw_img.Height + 5;
                // The handler and the selection loop both read this Tag back as BD_LineDashTypes.
                imgL.Tag = lineDash;

                LineDash.Control_ComboBox.Items.Add(imgL);
            }

            // A null selection is ignored, so DrawData.LineDash keeps its old value.
            LineDash.EventTextChanged = new Action<TextBoxEx>(e =>
            {
                if (e.Control_ComboBox.SelectedItem != null)
                {
                    DrawData.LineDash = (BD_LineDashTypes)((Image)e.Control_ComboBox.SelectedItem).Tag;
                    FireEventPropertyChanged();
                }
            });

            // Selects the item whose Tag matches the current dash type and stops at the first
            // match.
            for (int i = 0; i < LineDash.Control_ComboBox.Items.Count; i++)
            {
                BD_LineDashTypes lineDash = (BD_LineDashTypes)((Image)LineDash.Control_ComboBox.Items[i]).Tag;
                if (lineDash == DrawData.LineDash)
                {
                    LineDash.Control_ComboBox.SelectedIndex = i;
                    break;
                }
            }

            // If no item matched, the first item is selected when the list has any items; an empty
            // list leaves the index at -1.
            if (LineDash.Control_ComboBox.SelectedIndex == -1)
            {
                if (LineDash.Control_ComboBox.Items.Count > 0)
                    LineDash.Control_ComboBox.SelectedIndex = 0;
            }
        }
    }
}
