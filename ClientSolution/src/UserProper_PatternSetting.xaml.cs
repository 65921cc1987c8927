/*
 * Edits a PatternSetting for a ShapeEx item through a hatch-pattern combo of swatch rectangles and
 * foreground and background color fields, all writing into the object passed to Load. A pattern
 * change copies the object, mutates it and raises EventPropertyChanged with the copy. A color text
 * change instead updates Data at once, recolors the swatches through PatternColorChange and
 * refreshes the item. The color picker's open and close events bracket a session and raise a
 * single EventPropertyChanged carrying the color from when the picker opened. The SET_ methods
 * apply ReferenceStruct layout data to each field.
 */
using System;
using System.Windows;
using System.Collections.Generic;
using System.Windows.Controls;
using DevExpress.Xpf.Bars;
using LibrarySolution;
using GraphicDrawingPannelLibrary;
using sydetro;
using sydetro.Type;

namespace ClientSolution
{
    /// <summary>
    /// UserProper_PatternSetting.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class UserProper_PatternSetting : UserControl
    {
        #region [Loacl Variable]
        MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;
        private PatternSetting Data;
        private ProjectData Pdata;
        /// <summary>
        /// The shape redrawn with RefreshItem after every accepted color change.
        /// </summary>
        private ShapeEx item;
        #endregion

        #region [ Action ] 
        public Action<PatternSetting> EventPropertyChanged = null;
        private void FireEventPropertyChanged(PatternSetting BeforeData)
        {
            if (EventPropertyChanged != null) EventPropertyChanged(BeforeData);
        }
        #endregion

        public UserProper_PatternSetting()
        {
            InitializeComponent();            
        }
        System.Collections.Generic.List<NameValue> DrawHatchTypes = COMMCODEINFO.GetCommCodeListNameValue(typeof(HatchType));
        public void Load(PatternSetting m_Data,ProjectData m_Pdata, ShapeEx m_item)
        {
            Data = m_Data;
            Pdata = m_Pdata;
            item = m_item;

            // Swatches are 60x20 and drawn black on white at first, each carrying its HatchType in
            // Tag; PatternColorChange later repaints them in the chosen colors.
            txtexMaskPattern.IsComboxCustomMode = true;
            for (int i = 0; i < DrawHatchTypes.Count; i++)
            {
                HatchType Type = (HatchType)DrawHatchTypes[i].Value.ToInteger();

                System.Windows.Shapes.Rectangle rc = new System.Windows.Shapes.Rectangle();

                rc.Stroke = System.Windows.Media.Brushes.Black;
                rc.StrokeThickness = 1;
                rc.Fill = DrawClass.GetHatchBrush(Type, System.Drawing.Color.Black.ToMediaColor(), System.Drawing.Color.White.ToMediaColor());
                rc.Width = 60;
                rc.Height = 20;
                rc.Tag = Type;
                txtexMaskPattern.Control_ComboBox.Items.Add(rc);
            }
            txtexMaskPattern.EventTextChanged = (e) =>
            {
                if (e.Control_ComboBox.SelectedItem == null) return;
                HatchType NewHatchType = (HatchType)(e.Control_ComboBox.SelectedItem as System.Windows.Shapes.Rectangle).Tag;
                if (NewHatchType != Data.HatchType)
                {
                    if (IsLoaded == false) return;
                    PatternSetting BeforeData = new PatternSetting();
                    BeforeData = sydetro.iasm.Convert.CopyHwCommStruct<PatternSetting>(Data);
                    Data.HatchType = NewHatchType;
                    FireEventPropertyChanged(BeforeData);
                }
            };

            // Selects the stored pattern's swatch; this loop uses break rather than return because
            // the color fields below still have to be set up.
            for (int i = 0; i < txtexMaskPattern.Control_ComboBox.Items.Count; i++)
            {
                HatchType Type = (HatchType)(txtexMaskPattern.Control_ComboBox.Items[i] as System.Windows.Shapes.Rectangle).Tag;
                if (Type == Data.HatchType)
                {
                    txtexMaskPattern.Control_ComboBox.SelectedIndex = i;
                    break;
                }
            }

            // SETColorSelectedMode sets the field's TextInputMode from the project data. Only
            // ColorView and ColorText get picker hooks, so in any other mode a color edit changes
            // Data and the item without raising EventPropertyChanged.
            UIControlFunc.SETColorSelectedMode(txtforecolor, Pdata);
            // Shared by the open and close handlers through the closure; it starts as the loaded
            // color and is read again each time the picker opens.
            System.Drawing.Color BeforeForeColor = Data.ForeColor;
            if (txtforecolor.TextInputMode == InputMode.ColorView)
            {
                txtforecolor.Control_ColorPicker.EventOpen = (ex) =>
                {
                    BeforeForeColor = Data.ForeColor;
                };
                // On close, the copy is the current Data with only ForeColor put back. For
                // example, opened on red and moved through blue to green: Data holds green, Before
                // holds red, and listeners see one change. The event is raised on every close,
                // even when the color did not move.
                txtforecolor.Control_ColorPicker.EventClose = (ex) =>
                {
                    PatternSetting Before = new PatternSetting();
                    Before = sydetro.iasm.Convert.CopyHwCommStruct<PatternSetting>(Data);
                    Before.ForeColor = BeforeForeColor;
                    FireEventPropertyChanged(Before);
                };
            }
            else if (txtforecolor.TextInputMode == InputMode.ColorText)
            {
                txtforecolor.Control_ColorPicker.EventOpen = (ex) =>
                {
                    BeforeForeColor = Data.ForeColor;
                };
                txtforecolor.Control_ColorPicker.EventClose = (ex) =>
                {
                    PatternSetting Before = new PatternSetting();
                    Before = sydetro.iasm.Convert.CopyHwCommStruct<PatternSetting>(Data);
                    Before.ForeColor = BeforeForeColor;
                    FireEventPropertyChanged(Before);
                };
            }
            // Updates Data, recolors the swatches and redraws the item for each differing color,
            // without raising EventPropertyChanged; notification is left to the picker close
            // handler.
            txtforecolor.EventTextChanged = (e) =>
            {
                System.Drawing.Color newClr = e.Text.ToStringARGBToColor();
                // Compared by ToArgb, so a named color and an unnamed one with the same channels,
                // which Color equality tells apart, count as unchanged.
                if (newClr.ToArgb() != Data.ForeColor.ToArgb())
                {
                    if (IsLoaded == false) return;
                    Data.ForeColor = newClr;
                    PatternColorChange(Data.ForeColor.ToMediaColor(), Data.BackColor.ToMediaColor());
                    item.RefreshItem();
                }
            };
            // Shows the stored color; this happens after the handler is attached, so any change
            // this assignment raises passes through the ToArgb comparison first.
            txtforecolor.Text = Data.ForeColor.ToSystemColorTransMediaColor();


            UIControlFunc.SETColorSelectedMode(txtbackcolor, Pdata);
            // Uses the same session scheme as the foreground: the color is captured when the
            // picker opens and restored into the copy built when it closes.
            System.Drawing.Color BeforeBackColor = Data.BackColor;
            if (txtbackcolor.TextInputMode == InputMode.ColorView)
            {
                txtbackcolor.Control_ColorPicker.EventOpen = (ex) =>
                {
                    BeforeBackColor = Data.BackColor;
                };
                txtbackcolor.Control_ColorPicker.EventClose = (ex) =>
                {
                    PatternSetting Before = new PatternSetting();
                    Before = sydetro.iasm.Convert.CopyHwCommStruct<PatternSetting>(Data);
                    Before.BackColor = BeforeBackColor;
                    FireEventPropertyChanged(Before);
                };
            }
            else if (txtbackcolor.TextInputMode == InputMode.ColorText)
            {
                txtbackcolor.Control_ColorPicker.EventOpen = (ex) =>
                {
                    BeforeBackColor = Data.BackColor;
                };
                txtbackcolor.Control_ColorPicker.EventClose = (ex) =>
                {
                    PatternSetting Before = new PatternSetting();
                    Before = sydetro.iasm.Convert.CopyHwCommStruct<PatternSetting>(Data);
                    Before.BackColor = BeforeBackColor;
                    FireEventPropertyChanged(Before);
                };
            }

            txtbackcolor.EventTextChanged = (e) =>
            {
                System.Drawing.Color newClr = e.Text.ToStringARGBToColor();
                if (newClr.ToArgb() != Data.BackColor.ToArgb())
                {
                    if (IsLoaded == false) return;
                    Data.BackColor = newClr;
                    // Both colors are passed, so the swatches always show the current pair
                    // whichever one changed.
                    PatternColorChange(Data.ForeColor.ToMediaColor(), Data.BackColor.ToMediaColor());
                    item.RefreshItem();
                }
            };
            txtbackcolor.Text = Data.BackColor.ToSystemColorTransMediaColor();
        }

        /// <summary>
        /// Repaints every swatch with its Tag's hatch type in the given colors; the cast requires
        /// each item to be a Rectangle, as built in Load, and throws otherwise.
        /// </summary>
        private void PatternColorChange(System.Windows.Media.Color Fore, System.Windows.Media.Color back)
        {
            for (int i = 0; i < txtexMaskPattern.Control_ComboBox.Items.Count; i++)
            {
                System.Windows.Shapes.Rectangle rc = (System.Windows.Shapes.Rectangle)txtexMaskPattern.Control_ComboBox.Items[i];
                rc.Fill = DrawClass.GetHatchBrush((HatchType)rc.Tag.ToInteger(), Fore, back);
            }
        }

        public void SET_Pattern(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // The hatch list is read only when Load builds the swatches, so its transformed
                // form shows only if this runs before Load.
                ReferenceFileFunc.RefTrans_Enum(data, ref DrawHatchTypes);
                ReferenceFileFunc.LayoutControl(txtexMaskPattern, data);
            }
            catch { }
        }
        public void SET_PatternForeColor(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // Only the field's layout is set here; whether the field gets picker hooks depends
                // on the TextInputMode that Load finds.
                ReferenceFileFunc.LayoutControl(txtforecolor, data);
            }
            catch { }
        }
        public void SET_PatternBackColor(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(txtbackcolor, data);
            }
            catch { }
        }
    }
}
