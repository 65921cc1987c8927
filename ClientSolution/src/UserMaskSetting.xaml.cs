/*
 * Edits a mask setting through two controls: a mode picker filled from the MaskMode code list, and
 * a pattern combo box whose items are hatch-filled rectangles tagged with their HatchType. Load
 * stores the setting and wires both change handlers. It then shows the stored mode and selects the
 * stored pattern. Each handler writes into the shared setting and raises EventPropertyChanged with
 * it. The SET_ methods apply reference data to the layout and code lists, ignoring null data and
 * swallowing any exception.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using sydetro;
using sydetro.Type;

namespace ClientSolution
{
    /// <summary>
    /// UserMaskSetting.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class UserMaskSetting : UserControl
    {
        public UserMaskSetting()
        {
            this.InitializeComponent();
        }

        LibrarySolution.MaskSetting Data = null;

        public Action<LibrarySolution.MaskSetting> EventPropertyChanged = null;
        void FireEventPropertyChanged()
        {
            if (EventPropertyChanged != null)
                EventPropertyChanged(Data);
        }

        /// <summary>
        /// Both lists are read when the control is constructed, and SET_TYPE and SET_Pattern can
        /// replace them through ref.
        /// </summary>
        List<NameValue> MaskModes = LibrarySolution.COMMCODEINFO.GetCommCodeListNameValue(typeof(LibrarySolution.MaskMode));
        List<NameValue> DrawHatchTypes = LibrarySolution.COMMCODEINFO.GetCommCodeListNameValue(typeof(LibrarySolution.HatchType));

        public void Load(LibrarySolution.MaskSetting m_Data)
        {
            Data = m_Data;

            txtexMaskType.ListData = MaskModes;
            txtexMaskType.EventTextChanged = (e) =>
            {
                // The picker text holds the mode's integer code. None disables the pattern picker,
                // OUTSIDE and INSIDE enable it, and any other value leaves it as it was.
                Data.MaskType = (LibrarySolution.MaskMode)txtexMaskType.Text.ToInteger();
                switch (Data.MaskType)
                {
                    case LibrarySolution.MaskMode.None:
                        txtexMaskPattern.IsEnabled = false;
                        break;
                    case LibrarySolution.MaskMode.OUTSIDE:
                    case LibrarySolution.MaskMode.INSIDE:
                        txtexMaskPattern.IsEnabled = true;
                        break;
                }
                FireEventPropertyChanged();
            };

            // Shows the stored mode as its integer code in text form; for example, a mode whose
            // value is 2 becomes "2".
            txtexMaskType.Text = Data.MaskType.ToInteger().ToString();


            txtexMaskPattern.IsComboxCustomMode = true;
            txtexMaskPattern.Control_ComboBox.ItemContainerStyle = TryFindResource("ComboBoxItemStyle1") as Style;
            // Each item is a 60x16 black-on-white swatch of one hatch type, with the HatchType
            // kept in Tag so a selection maps back to the setting without parsing text.
            for (int kk1 = 0; kk1 < DrawHatchTypes.Count; kk1++)
            {
                LibrarySolution.HatchType ht = (LibrarySolution.HatchType)DrawHatchTypes[kk1].Value.ToInteger();
                Rectangle r = new Rectangle();
                r.Stroke = Brushes.Black;
                r.StrokeThickness = 1;
                r.Fill = LibrarySolution.DrawClass.GetHatchBrush(ht, System.Drawing.Color.Black.ToMediaColor(), System.Drawing.Color.White.ToMediaColor());
                r.Width = 60;
                r.Height = 16;
                r.Tag = ht;
                txtexMaskPattern.Control_ComboBox.Items.Add(r);
            }
            txtexMaskPattern.EventTextChanged = (e) =>
            {
                // A cleared selection is ignored, so HatchType keeps its last value and no change
                // is raised.
                if (e.Control_ComboBox.SelectedItem != null)
                {
                    Data.HatchType = (LibrarySolution.HatchType)(e.Control_ComboBox.SelectedItem as Rectangle).Tag;
                    FireEventPropertyChanged();
                }
            };

            // Selects the first swatch whose tagged hatch equals the stored one; if none matches,
            // the combo box keeps its current selection.
            for (int kk1 = 0; kk1 < txtexMaskPattern.Control_ComboBox.Items.Count; kk1++)
            {
                LibrarySolution.HatchType r = (LibrarySolution.HatchType)(txtexMaskPattern.Control_ComboBox.Items[kk1] as Rectangle).Tag;
                if (r == Data.HatchType)
                {
                    txtexMaskPattern.Control_ComboBox.SelectedIndex = kk1;
                    break;
                }
            }
        }

        /// <summary>
        /// Null data is a no-op, and any exception from the layout call is swallowed silently.
        /// </summary>
        public void SET_GROUPBOX(LibrarySolution.ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                LibrarySolution.ReferenceFileFunc.LayoutControl(grmain, data);
            }
            catch
            {

            }
        }
        public void SET_TYPE(LibrarySolution.ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // Load hands the current MaskModes to the picker, so calling this before Load
                // ensures the translated list is the one shown.
                LibrarySolution.ReferenceFileFunc.RefTrans_Enum(data, ref MaskModes);
                LibrarySolution.ReferenceFileFunc.LayoutControl(txtexMaskType, data);
            }
            catch
            {

            }
        }
        public void SET_Pattern(LibrarySolution.ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // The swatches are built from DrawHatchTypes inside Load, so a change to the list
                // only reaches the combo items if it is made before Load.
                LibrarySolution.ReferenceFileFunc.RefTrans_Enum(data, ref DrawHatchTypes);
                LibrarySolution.ReferenceFileFunc.LayoutControl(txtexMaskPattern, data);
            }
            catch
            {

            }
        }
    }
}
