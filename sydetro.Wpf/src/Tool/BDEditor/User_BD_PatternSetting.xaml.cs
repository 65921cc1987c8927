/*
 * Builds an editing panel for a hatch-pattern setting with a hatch-type picker and hex foreground
 * and background color boxes, each writing straight into the bound data object. Load binds a data
 * object, refills the picker, assigns the change handlers and shows the current values. Each edit
 * updates the data and then raises EventPropertyChanged with it. The color handlers also repaint
 * every picker swatch with the current pair of colors.
 */
using System;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

namespace sydetro.Wpf.Tool.BDEditor
{
    public partial class User_BD_PatternSetting : UserControl
    {
        /// <summary>
        /// Supplies the hatch brushes for both the initial swatches and the repaints in
        /// PatternColorChange.
        /// </summary>
        sydetro.Type.ItemPaintArgs draw = new sydetro.Type.ItemPaintArgs();
        FrmSet FrmMain;
        sydetro.Type.BD_PatternSetting Data;
        sydetro.Wpf.Tool.BDEditor.DrawEditor drawEditor;

        /// <summary>
        /// Receives the same Data instance that the handlers just changed, not a copy.
        /// </summary>
        public Action<sydetro.Type.BD_PatternSetting> EventPropertyChanged = null;

        /// <summary>
        /// Skips the call when no listener is set, so edits still update Data without one.
        /// </summary>
        void FireEventPropertyChanged()
        {
            if (EventPropertyChanged != null)
                EventPropertyChanged(Data);
        }

        UI.TextBoxEx txtexMaskPattern = new UI.TextBoxEx();

        UI.TextBoxEx txtforecolor = new UI.TextBoxEx();
        UI.TextBoxEx txtbackcolor = new UI.TextBoxEx();

        /// <summary>
        /// Load can run more than once; this flag makes sure the controls are placed in sp only on
        /// the first call.
        /// </summary>
        bool isFirst = true;

        public User_BD_PatternSetting(FrmSet m_FrmMain, sydetro.Wpf.Tool.BDEditor.DrawEditor m_drawEditor)
        {
            this.FrmMain = m_FrmMain;
            this.drawEditor = m_drawEditor;
            InitializeComponent();
        }

        public void Load(sydetro.Type.BD_PatternSetting m_Data)
        {
            this.Data = m_Data;

            //HatchType
            {
                DrawEditorStyle.TextBoxExStyle(txtexMaskPattern, iasm.Module.GetAppResource(
                    "",
                    "종류",
                   "", "", ""), DrawEditorStyle.Style_SettingTextboxHeadWidth, Type.InputMode.NaturalNumber, DrawEditorStyle.Style_SettingTextboxWidth);
                txtexMaskPattern.IsComboxCustomMode = true;


                // The list of hatch types is rebuilt on every Load, and the Clear below stops a
                // second Load from doubling the items.
                var Items_HatchType = sydetro.Type.SystemCOMMCODEINFO.GetCommCodeListNameValue(typeof(Type.BD_HatchType));
                txtexMaskPattern.Control_ComboBox.Items.Clear();
                for (int i = 0; i < Items_HatchType.Count; i++)
                {
                    // Each item's Value is converted to an integer and then cast to the hatch
                    // enum; the Tag keeps this value for later lookups.
                    Type.BD_HatchType __data = (Type.BD_HatchType)(Items_HatchType[i].Value).ToInteger();
                    Rectangle __item = new Rectangle();

                    __item.Stroke = Brushes.Black;
                    __item.StrokeThickness = 1;
                    // The first swatches get the same color from ToMediaColor(0) for both fore and
                    // back; PatternColorChange redraws them once a color box raises its handler.
                    __item.Fill = draw.GetHatchBrush(__data, System.Drawing.Color.Black.ToMediaColor(0), System.Drawing.Color.Black.ToMediaColor(0));

                    __item.Width = DrawEditorStyle.Style_SettingTextboxHeadWidth;
                    __item.Height = 20;
                    __item.Tag = __data;


                    txtexMaskPattern.Control_ComboBox.Items.Add(__item);
                }
                // Assigning with = instead of += replaces the handler from an earlier Load, so
                // only the Data bound now is written to.
                txtexMaskPattern.EventTextChanged = (e) =>
                {
                    if (e.Control_ComboBox.SelectedItem != null)
                    {
                        // The Tag holds the enum value set while the items were built, so it is
                        // unboxed straight to the hatch type.
                        Data.HatchType = (sydetro.Type.BD_HatchType)((Rectangle)e.Control_ComboBox.SelectedItem).Tag;
                        FireEventPropertyChanged();
                    }
                };
                // Selects the item that matches the stored type; if none matches, the list is left
                // with no selection after the Clear above.
                for (int i = 0; i < txtexMaskPattern.Control_ComboBox.Items.Count; i++)
                {
                    Type.BD_HatchType __data = (Type.BD_HatchType)((Rectangle)txtexMaskPattern.Control_ComboBox.Items[i]).Tag;
                    if (__data == Data.HatchType)
                    {
                        txtexMaskPattern.Control_ComboBox.SelectedIndex = i;
                        break;
                    }
                }
            }

            {
                DrawEditorStyle.TextBoxExStyle(txtforecolor, iasm.Module.GetAppResource(
                    "",
                    "전경색",
                   "", "", ""), DrawEditorStyle.Style_SettingTextboxHeadWidth, Type.InputMode.HexNumber, DrawEditorStyle.Style_SettingTextboxWidth);
                txtforecolor.EventTextChanged = (e) =>
                {
                    // The text is parsed as an ARGB color and stored on the data object.
                    Data.ForeColor = e.Text.ToStringARGBToColor();

                    // Both colors are passed, so changing only the foreground still redraws the
                    // swatches with the current background.
                    PatternColorChange(Data.ForeColor.ToMediaColor(), Data.BackColor.ToMediaColor());

                    FireEventPropertyChanged();
                };

                // The handler is assigned before Text is set, so if setting Text raises
                // EventTextChanged, the swatches and listeners update from the stored color.
                txtforecolor.Text = Data.ForeColor.ToSystemColorTransMediaColor();
            }
            {
                DrawEditorStyle.TextBoxExStyle(txtbackcolor, iasm.Module.GetAppResource(
                    "",
                    "배경색",
                   "", "", ""), DrawEditorStyle.Style_SettingTextboxHeadWidth, Type.InputMode.HexNumber, DrawEditorStyle.Style_SettingTextboxWidth);
                txtbackcolor.EventTextChanged = (e) =>
                {
                    Data.BackColor = e.Text.ToStringARGBToColor();

                    PatternColorChange(Data.ForeColor.ToMediaColor(), Data.BackColor.ToMediaColor());

                    FireEventPropertyChanged();
                };

                txtbackcolor.Text = Data.BackColor.ToSystemColorTransMediaColor();
            }

            if(isFirst)
            {
                sp.Children.Add(DrawEditorStyle.GroupitemCreate(false, false,
                    DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(),
                    1,
                    DrawEditorStyle.Style_SettingTextboxLeftMargin,
                    new System.Windows.Thickness(0, 0, 0, 0),
                    txtexMaskPattern));

                sp.Children.Add(DrawEditorStyle.GroupitemCreate(true, false,
                    DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(),
                    1,
                    DrawEditorStyle.Style_SettingTextboxLeftMargin,
                    new System.Windows.Thickness(0, 0, 0, 0),
                    txtforecolor,
                    txtbackcolor));
                isFirst = false;
            }
        }


        private void PatternColorChange(System.Windows.Media.Color Fore, System.Windows.Media.Color back)
        {
            for (int i = 0; i < txtexMaskPattern.Control_ComboBox.Items.Count; i++)
            {
                Rectangle __data = (Rectangle)txtexMaskPattern.Control_ComboBox.Items[i];
                // The Tag is converted with ToInteger before the cast because it holds the boxed
                // enum from the build loop.
                __data.Fill = draw.GetHatchBrush(((Type.BD_HatchType)(__data.Tag.ToInteger())), Fore, back);
            }
        }
    }
}
