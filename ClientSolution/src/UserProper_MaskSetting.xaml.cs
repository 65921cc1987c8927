/*
 * Edits a MaskSetting through a mask-mode list and a hatch-pattern combo whose items are drawn
 * swatch rectangles, writing into the object passed to Load. An accepted change copies the object
 * with CopyHwCommStruct, mutates it, then raises EventPropertyChanged with the copy. The chosen
 * mode also decides whether the pattern combo is enabled. The SET_ methods apply ReferenceStruct
 * layout data and transform the mode and pattern lists that Load consumes.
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
    /// UserProper_MaskSetting.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class UserProper_MaskSetting : UserControl
    {
        #region [Loacl Variable]
        MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;
        private MaskSetting Data;

        #endregion

        #region [ Action ] 
        public Action<MaskSetting> EventPropertyChanged = null;
        private void FireEventPropertyChanged(MaskSetting Before)
        {
            if (EventPropertyChanged != null) EventPropertyChanged(Before);
        }
        #endregion

        public UserProper_MaskSetting()
        {
            InitializeComponent();            
        }
        System.Collections.Generic.List<NameValue> MaskModes = COMMCODEINFO.GetCommCodeListNameValue(typeof(MaskMode));
        System.Collections.Generic.List<NameValue> DrawHatchTypes = COMMCODEINFO.GetCommCodeListNameValue(typeof(HatchType));
        public void Load(MaskSetting m_Data)
        {
            Data = m_Data;

            txtexMaskType.ListData = MaskModes;
            txtexMaskType.EventTextChanged = (e) =>
            {       
                // The mode is parsed from the control's own Text, which holds the MaskMode integer
                // string assigned further down.
                MaskMode NewMode = (MaskMode)txtexMaskType.Text.ToInteger();
                if (NewMode != Data.MaskType)
                {
                    if (IsLoaded == false) return;
                    MaskSetting BeforeData = new MaskSetting();
                    BeforeData = sydetro.iasm.Convert.CopyHwCommStruct<MaskSetting>(Data);
                    Data.MaskType = NewMode;
                    FireEventPropertyChanged(BeforeData);
                }
                // Applied on every text change, not only real ones, so the initial assignment also
                // sets the pattern combo: disabled for 자동, enabled for 반전 and 패턴, and left as it
                // is for any other mode.
                switch (Data.MaskType)
                {
                    case MaskMode.자동:
                        txtexMaskPattern.IsEnabled = false;
                        break;
                    case MaskMode.반전:
                    case MaskMode.패턴:
                        txtexMaskPattern.IsEnabled = true;
                        break;
                }
            }; 
            txtexMaskType.Text = Data.MaskType.ToInteger().ToString();


            // The pattern combo is filled with drawn rectangles rather than name/value text;
            // ComboBoxItemStyle1 is looked up by key, and TryFindResource yields null when no such
            // resource exists.
            txtexMaskPattern.IsComboxCustomMode = true;
            txtexMaskPattern.Control_ComboBox.ItemContainerStyle = TryFindResource("ComboBoxItemStyle1") as Style;
            // Builds one 60x16 swatch per hatch type, drawn black on white. The HatchType is kept
            // in Tag so the selection handler and the initial lookup can recover it without the
            // list.
            for (int i = 0; i < DrawHatchTypes.Count; i++)
            {
                HatchType Type = (HatchType)DrawHatchTypes[i].Value.ToInteger();

                System.Windows.Shapes.Rectangle rc = new System.Windows.Shapes.Rectangle();

                rc.Stroke = System.Windows.Media.Brushes.Black;
                rc.StrokeThickness = 1;
                rc.Fill = DrawClass.GetHatchBrush(Type, System.Drawing.Color.Black.ToMediaColor(), System.Drawing.Color.White.ToMediaColor());
                rc.Width = 60;
                rc.Height = 16;
                rc.Tag = Type;
                txtexMaskPattern.Control_ComboBox.Items.Add(rc);
            }
            txtexMaskPattern.EventTextChanged = (e) =>
            {
                // With no selection there is nothing to store; the Tag cast relies on every item
                // being one of the rectangles added above.
                if (e.Control_ComboBox.SelectedItem == null) return;
                HatchType NewHatchType = (HatchType)(e.Control_ComboBox.SelectedItem as System.Windows.Shapes.Rectangle).Tag;
                if (NewHatchType != Data.HatchType)
                {
                    if (IsLoaded == false) return;
                    MaskSetting BeforeData = new MaskSetting();
                    BeforeData = sydetro.iasm.Convert.CopyHwCommStruct<MaskSetting>(Data);
                    Data.HatchType = NewHatchType;
                    FireEventPropertyChanged(BeforeData);
                }
            };

            // Selects the swatch whose Tag matches the stored pattern; if none matches, the combo
            // stays unselected and the handler above ignores it.
            for (int i = 0; i < txtexMaskPattern.Control_ComboBox.Items.Count; i++)
            {
                HatchType Type = (HatchType)(txtexMaskPattern.Control_ComboBox.Items[i] as System.Windows.Shapes.Rectangle).Tag;
                if (Type == Data.HatchType)
                {
                    txtexMaskPattern.Control_ComboBox.SelectedIndex = i;
                    return;
                }
            }
        }

        public void SET_GROUPBOX(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(this, data);
            }
            catch { }
        }
        public void SET_TYPE(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // RefTrans_Enum receives the list by ref, so it may replace MaskModes; Load binds
                // whichever list the field holds at that moment.
                ReferenceFileFunc.RefTrans_Enum(data, ref MaskModes);
                ReferenceFileFunc.LayoutControl(txtexMaskType, data);
            }
            catch { }
        }
        public void SET_Pattern(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // The pattern list decides which swatches Load builds, so its transformed form
                // reaches the swatches only if this runs before Load.
                ReferenceFileFunc.RefTrans_Enum(data, ref DrawHatchTypes);
                ReferenceFileFunc.LayoutControl(txtexMaskPattern, data);
            }
            catch { }
        }
    }
}
