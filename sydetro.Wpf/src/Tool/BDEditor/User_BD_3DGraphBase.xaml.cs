/*
 * Builds the settings panel for a 3D graph drawing object inside the stack panel sp. It has a
 * plane group, a data group, and a third group holding a line color, a text color and a text size.
 * LoadData is meant to be called once after construction. It keeps the BD_3DGraph, styles each
 * text box and wires its change handler to write the parsed value into that object and raise
 * EventPropertyChanged, then fills the box from the object's current value. ChangeCasCade shows or
 * hides the third group by chart type and does nothing until LoadData has built it.
 */
using sydetro.Type;
using System;
using System.Windows;
using System.Windows.Controls;
using static sydetro.iasm;

namespace sydetro.Wpf.Tool.BDEditor
{
    public partial class User_BD_3DGraphBase : UserControl
    {
        /// <summary>
        /// Always passes 0 as the argument. The null-conditional call means an edit with no
        /// listener attached simply updates DrawData and notifies no one.
        /// </summary>
        void FireEventPropertyChanged() { EventPropertyChanged?.Invoke(0); }
        /// <summary>
        /// This is a public delegate field, not an event. Assigning to it replaces any earlier
        /// listener instead of adding one.
        /// </summary>
        public Action<int> EventPropertyChanged = null;

        /// <summary>
        /// These boxes are created with the control but only styled and given handlers in LoadData.
        /// Before that call they carry no handler.
        /// </summary>
        sydetro.Wpf.Tool.UI.TextBoxEx PlaneColor = new Wpf.Tool.UI.TextBoxEx();
        sydetro.Wpf.Tool.UI.TextBoxEx PlaneBorderColor = new Wpf.Tool.UI.TextBoxEx();
        sydetro.Wpf.Tool.UI.TextBoxEx PlaneSnapColor = new Wpf.Tool.UI.TextBoxEx();

        sydetro.Wpf.Tool.UI.TextBoxEx ValueColor = new Wpf.Tool.UI.TextBoxEx();
        sydetro.Wpf.Tool.UI.TextBoxEx ValueThickness = new Wpf.Tool.UI.TextBoxEx();

        sydetro.Wpf.Tool.UI.TextBoxEx Cascade_LineColor = new Wpf.Tool.UI.TextBoxEx();
        sydetro.Wpf.Tool.UI.TextBoxEx Cascade_TextColor = new Wpf.Tool.UI.TextBoxEx();
        sydetro.Wpf.Tool.UI.TextBoxEx Cascade_TextSize = new Wpf.Tool.UI.TextBoxEx();

        /// <summary>
        /// Unlike the plane and data groups, the third group's grids are kept so ChangeCasCade can
        /// toggle them later. They stay null until LoadData runs.
        /// </summary>
        Grid cascade_Title = null;
        Grid cascade_1 = null;
        Grid cascade_2 = null;

        /// <summary>
        /// The graph object being edited. Each handler writes straight into it, so every accepted
        /// keystroke changes this shared object before the notification fires.
        /// </summary>
        BD_3DGraph DrawData = null;

        public User_BD_3DGraphBase()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The order of the sp.Children.Add calls sets the vertical layout. It runs: plane title,
        /// plane color row, row with border and snap colors, data title, data row, third-group
        /// title, its text row, its line-color row.
        /// </summary>
        public void LoadData(BD_3DGraph m_DrawData, FrmSet m_FrmMain, DrawEditor m_drawEditor)
        {
            DrawData = m_DrawData;

            sp.Children.Add(DrawEditorStyle.GroupCreate(
                    Module.GetAppResource("※", "평면"),
                    DrawEditorStyle.Style_SettingTitleSize,
                    DrawEditorStyle.Style_SettingTitleColor.ToSolidColorBrush(),
                    DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1,
                    new Thickness(0, 0, 0, 5)));

            // Color boxes follow one pattern. The handler parses the text with ToStringARGBToColor
            // into the graph's color. The initial text comes from the stored color through
            // ToSystemColorTransMediaColor.
            DrawEditorStyle.TextBoxExStyle(PlaneColor, Module.GetAppResource("※", "채우기색"), DrawEditorStyle.Style_SettingTextboxHeadWidth, InputMode.Color, DrawEditorStyle.Style_SettingTextboxWidth);
            PlaneColor.EventTextChanged = new Action<Wpf.Tool.UI.TextBoxEx>((e) =>
            {
                DrawData.PlaneColor = e.Text.ToStringARGBToColor();
                FireEventPropertyChanged();
            });
            PlaneColor.Text = DrawData.PlaneColor.ToSystemColorTransMediaColor();

            DrawEditorStyle.TextBoxExStyle(PlaneBorderColor, Module.GetAppResource("※", "눈금색"), DrawEditorStyle.Style_SettingTextboxHeadWidth, InputMode.Color, DrawEditorStyle.Style_SettingTextboxWidth);
            PlaneBorderColor.EventTextChanged = new Action<Wpf.Tool.UI.TextBoxEx>((e) =>
            {
                DrawData.PlaneBorderColor = e.Text.ToStringARGBToColor();
                FireEventPropertyChanged();
            });
            PlaneBorderColor.Text = DrawData.PlaneBorderColor.ToSystemColorTransMediaColor();

            DrawEditorStyle.TextBoxExStyle(PlaneSnapColor, Module.GetAppResource("※", "격자색"), DrawEditorStyle.Style_SettingTextboxHeadWidth, InputMode.Color, DrawEditorStyle.Style_SettingTextboxWidth);
            PlaneSnapColor.EventTextChanged = new Action<Wpf.Tool.UI.TextBoxEx>((e) =>
            {
                DrawData.PlaneSnapColor = e.Text.ToStringARGBToColor();
                FireEventPropertyChanged();
            });
            PlaneSnapColor.Text = DrawData.PlaneSnapColor.ToSystemColorTransMediaColor();

            // In the GroupitemCreate calls here and below, the second flag is true only for the
            // last row of each group (the data row and the line-color row).
            sp.Children.Add(DrawEditorStyle.GroupitemCreate(true, false, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, DrawEditorStyle.Style_SettingTextboxLeftMargin, new Thickness(10, 0, 0, 0), PlaneColor));
            sp.Children.Add(DrawEditorStyle.GroupitemCreate(true, false, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, DrawEditorStyle.Style_SettingTextboxLeftMargin, new Thickness(10, 0, 0, 0), PlaneBorderColor, PlaneSnapColor));

            sp.Children.Add(DrawEditorStyle.GroupCreate(
                    Module.GetAppResource("※", "데이터"),
                    DrawEditorStyle.Style_SettingTitleSize,
                    DrawEditorStyle.Style_SettingTitleColor.ToSolidColorBrush(),
                    DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1,
                    new Thickness(0, 0, 0, 5)));

            DrawEditorStyle.TextBoxExStyle(ValueColor, Module.GetAppResource("※", "데이터 색상"), DrawEditorStyle.Style_SettingTextboxHeadWidth, InputMode.Color, DrawEditorStyle.Style_SettingTextboxWidth);
            ValueColor.EventTextChanged = new Action<Wpf.Tool.UI.TextBoxEx>((e) =>
            {
                DrawData.ValueColor = e.Text.ToStringARGBToColor();
                FireEventPropertyChanged();
            });
            ValueColor.Text = DrawData.ValueColor.ToSystemColorTransMediaColor();

            DrawEditorStyle.TextBoxExStyle(ValueThickness, Module.GetAppResource("※", "데이터 두께"), DrawEditorStyle.Style_SettingTextboxHeadWidth, InputMode.Number, DrawEditorStyle.Style_SettingTextboxWidth);
            // Number box given the NumberArea pair 1 and 1000. Its handler converts the text with
            // ToFloat before storing it as the thickness.
            ValueThickness.NumberArea = new double[] { 1, 1000 };
            ValueThickness.EventTextChanged = new Action<Wpf.Tool.UI.TextBoxEx>((e) =>
            {
                DrawData.ValueThickness = e.Text.ToFloat();
                FireEventPropertyChanged();
            });
            // The stored thickness is shown through plain ToString, so it uses the current
            // culture's number format.
            ValueThickness.Text = DrawData.ValueThickness.ToString();

            sp.Children.Add(DrawEditorStyle.GroupitemCreate(true, true, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, DrawEditorStyle.Style_SettingTextboxLeftMargin, new Thickness(10, 0, 0, 0), ValueColor, ValueThickness));


            // The title grid is kept in a field before being added, so it can be collapsed
            // together with its two rows.
            cascade_Title = DrawEditorStyle.GroupCreate(
                    Module.GetAppResource("※", "차수"),
                    DrawEditorStyle.Style_SettingTitleSize,
                    DrawEditorStyle.Style_SettingTitleColor.ToSolidColorBrush(),
                    DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1,
                    new Thickness(0, 0, 0, 5));
            sp.Children.Add(cascade_Title);

            DrawEditorStyle.TextBoxExStyle(Cascade_LineColor, Module.GetAppResource("※", "선 색상"), DrawEditorStyle.Style_SettingTextboxHeadWidth, InputMode.Color, DrawEditorStyle.Style_SettingTextboxWidth);
            Cascade_LineColor.EventTextChanged = new Action<Wpf.Tool.UI.TextBoxEx>((e) =>
            {
                DrawData.Cascade_LineColor = e.Text.ToStringARGBToColor();
                FireEventPropertyChanged();
            });
            Cascade_LineColor.Text = DrawData.Cascade_LineColor.ToSystemColorTransMediaColor();

            DrawEditorStyle.TextBoxExStyle(Cascade_TextColor, Module.GetAppResource("※", "문자 색"), DrawEditorStyle.Style_SettingTextboxHeadWidth, InputMode.Color, DrawEditorStyle.Style_SettingTextboxWidth);
            Cascade_TextColor.EventTextChanged = new Action<Wpf.Tool.UI.TextBoxEx>((e) =>
            {
                DrawData.Cascade_TextColor = e.Text.ToStringARGBToColor();
                FireEventPropertyChanged();
            });
            Cascade_TextColor.Text = DrawData.Cascade_TextColor.ToSystemColorTransMediaColor();

            // Same number pattern as ValueThickness, with the same 1 to 1000 pair, feeding
            // Cascade_TextSize.
            DrawEditorStyle.TextBoxExStyle(Cascade_TextSize, Module.GetAppResource("※", "문자 크기"), DrawEditorStyle.Style_SettingTextboxHeadWidth, InputMode.Number, DrawEditorStyle.Style_SettingTextboxWidth);
            Cascade_TextSize.NumberArea = new double[] { 1, 1000 };
            Cascade_TextSize.EventTextChanged = new Action<Wpf.Tool.UI.TextBoxEx>((e) =>
            {
                DrawData.Cascade_TextSize = e.Text.ToFloat();
                FireEventPropertyChanged();
            });
            Cascade_TextSize.Text = DrawData.Cascade_TextSize.ToString();

            // Text color and text size share one row; the line color sits alone in the row below,
            // which closes the group.
            cascade_1 = DrawEditorStyle.GroupitemCreate(true, false, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, DrawEditorStyle.Style_SettingTextboxLeftMargin, new Thickness(10, 0, 0, 0), Cascade_TextColor, Cascade_TextSize);
            sp.Children.Add(cascade_1);
            cascade_2 = DrawEditorStyle.GroupitemCreate(true, true, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, DrawEditorStyle.Style_SettingTextboxLeftMargin, new Thickness(10, 0, 0, 0), Cascade_LineColor);
            sp.Children.Add(cascade_2);

            // Applies the starting visibility from the graph's stored Type. This must come last,
            // after all three grids have been assigned.
            ChangeCasCade(DrawData.Type);
        }

        /// <summary>
        /// Only the Cascade and Sphere cases act; any other type leaves the current visibility
        /// unchanged. For example, going from Cascade to Sphere collapses the title and both rows,
        /// leaving just the plane and data groups visible.
        /// </summary>
        public void ChangeCasCade(BD_Chart3DTypes Type)
        {
            // Within LoadData all three grids are assigned before this method is reached. A
            // non-null title therefore means the rows are set too, and an earlier call is ignored
            // rather than failing.
            if (cascade_Title == null) return;
            switch (Type)
            {
                case BD_Chart3DTypes.Cascade:
                    // Chained assignment gives the title and both rows the same value in one
                    // statement.
                    cascade_Title.Visibility =
                    cascade_1.Visibility =
                    cascade_2.Visibility = Visibility.Visible;
                    break;
                case BD_Chart3DTypes.Sphere:
                    cascade_Title.Visibility =
                    cascade_1.Visibility =
                    cascade_2.Visibility = Visibility.Collapsed;
                    break;
            }
        }
    }
}
