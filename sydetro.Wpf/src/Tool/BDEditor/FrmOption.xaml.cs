/*
 * Edits a BD_ViewOption in place through TextBoxEx rows grouped into grid, advanced and auto-save
 * sections. LoadData must run after construction. It snapshots the option with SaveTempData and
 * builds the groups into the stack panel. For each box it then sets the style, attaches a change
 * handler that writes the parsed text straight into the option, and fills the box from the
 * option's current value. Edits reach the option as they are typed, so OK only closes. Cancel, or
 * closing through the window frame, calls SaveTempRestore to go back to the snapshot.
 */
using static sydetro.iasm;
namespace sydetro.Wpf.Tool.BDEditor
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using sydetro.Type;
    using sydetro.Wpf.Tool.UI;
    using System.Windows;
    using System.Windows.Controls;
    public partial class FrmOption : Window
    {
        /// <summary>
        /// The option being edited. It stays null until LoadData runs, and OnClosing skips its
        /// restore while it is null.
        /// </summary>
        BD_ViewOption Option;
        /// <summary>
        /// Each box is placed into a group by LoadData, and each field name matches the option
        /// property its handler writes.
        /// </summary>
        public TextBoxEx isGridLineAlign  = new TextBoxEx();
        public TextBoxEx GridLineColor    = new TextBoxEx();
        public TextBoxEx SnapPosType      = new TextBoxEx();
        public TextBoxEx SnapSizeWidth    = new TextBoxEx();
        public TextBoxEx SnapSizeHeight   = new TextBoxEx();
        public TextBoxEx ImagePreview     = new TextBoxEx();
        public TextBoxEx isSmartGuide     = new TextBoxEx();

        public TextBoxEx AutoSaveMin = new TextBoxEx();
        public TextBoxEx UseAutoSave = new TextBoxEx();

        public FrmOption()
        {
            InitializeComponent();

            WindowStartupLocation = WindowStartupLocation.CenterScreen;
            WindowStyle = WindowStyle.SingleBorderWindow;
            ResizeMode = ResizeMode.NoResize;
            Width = 600;
            Height = 360;

            sp.Margin = new Thickness(5);

            Title        = Module.GetAppResource("", "보기옵션", "", "", "");
            btnokay.Text = Module.GetAppResource("", "확인", "", "", "");
            btncancel.Text = Module.GetAppResource("", "취소", "", "", "");
        }

        public void LoadData(BD_ViewOption m_Option)
        {
            // Cancel and OnClosing restore this snapshot, so it must be taken before any handler
            // below can change the option.
            Option = m_Option;
            if (Option != null)
                Option.SaveTempData();

            //격자
            {
                // Each block adds a titled header from GroupCreate and then entries from
                // GroupitemCreate, each wrapping one or two boxes. The boxes are still unstyled at
                // this point and are configured only after all groups exist.
                sp.Children.Add(DrawEditorStyle.GroupCreate(Module.GetAppResource("", "격자", "", "", ""), DrawEditorStyle.Style_SettingTitleSize, DrawEditorStyle.Style_SettingTitleColor.ToSolidColorBrush(), DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(),
                                                 1,
                                                 new Thickness(0, 0, 0, 5)));
                sp.Children.Add(DrawEditorStyle.GroupitemCreate(true, false, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(),
                                                            1,
                                                            DrawEditorStyle.Style_SettingTextboxLeftMargin, new Thickness(5, 0, 0, 0),
                                                            isGridLineAlign));
                sp.Children.Add(DrawEditorStyle.GroupitemCreate(true, false, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(),
                                                            1,
                                                            DrawEditorStyle.Style_SettingTextboxLeftMargin, new Thickness(5, 0, 0, 0),
                                                            GridLineColor, SnapPosType));
                sp.Children.Add(DrawEditorStyle.GroupitemCreate(true, true, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(),
                                                            1,
                                                            DrawEditorStyle.Style_SettingTextboxLeftMargin, new Thickness(5, 0, 0, 0),
                                                            SnapSizeWidth, SnapSizeHeight));
            }

            //고급
            {
                sp.Children.Add(DrawEditorStyle.GroupCreate(Module.GetAppResource("", "고급", "", "", ""), DrawEditorStyle.Style_SettingTitleSize, DrawEditorStyle.Style_SettingTitleColor.ToSolidColorBrush(), DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(),
                                                 1,
                                                 new Thickness(0, 0, 0, 5)));
                sp.Children.Add(DrawEditorStyle.GroupitemCreate(true, false, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(),
                                                            1,
                                                            DrawEditorStyle.Style_SettingTextboxLeftMargin, new Thickness(5, 0, 0, 0),
                                                            ImagePreview));
                sp.Children.Add(DrawEditorStyle.GroupitemCreate(true, true, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(),
                                                            1,
                                                            DrawEditorStyle.Style_SettingTextboxLeftMargin, new Thickness(5, 0, 0, 0),
                                                            isSmartGuide));
            }

            //자동 저장 기능
            {
                sp.Children.Add(DrawEditorStyle.GroupCreate(Module.GetAppResource("", "자동 저장 기능", "", "", ""), DrawEditorStyle.Style_SettingTitleSize,DrawEditorStyle.Style_SettingTitleColor.ToSolidColorBrush(),DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(),
                                                 1,new Thickness(0, 0, 0, 5)));

                sp.Children.Add(DrawEditorStyle.GroupitemCreate(true, true, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1,
                                                            DrawEditorStyle.Style_SettingTextboxLeftMargin, new Thickness(5, 0, 0, 0), UseAutoSave, AutoSaveMin));
            }


            // Every box below follows the same order: set its style, attach EventTextChanged, then
            // assign Text from the option. Because the handler is attached first, a change
            // notification raised by that first assignment writes the same value back. For this
            // box it also sets AutoSaveMin's enabled state.
            DrawEditorStyle.TextBoxExStyle(UseAutoSave, Module.GetAppResource("", "저장 여부", "", "", ""),DrawEditorStyle.Style_SettingTextboxHeadWidth,InputMode.Visible,DrawEditorStyle.Style_SettingTextboxWidth);
            UseAutoSave.EventTextChanged = (TextBoxEx e) =>
            {
                // The chained assignment stores the parsed flag in the option and uses the same
                // value for AutoSaveMin.IsEnabled, so the minutes box is disabled whenever
                // auto-save is off.
                AutoSaveMin.IsEnabled = Option.UseAutoSave = e.Text.ToBool();
            };
            UseAutoSave.Text = Option.UseAutoSave.ToString();

            DrawEditorStyle.TextBoxExStyle(AutoSaveMin, Module.GetAppResource("", "저장 시간", "", "", ""), DrawEditorStyle.Style_SettingTextboxHeadWidth, InputMode.Number, DrawEditorStyle.Style_SettingTextboxWidth);
            // The minutes box gets the pair 1 and 60 as its NumberArea, with the localized minute
            // unit beside it. Its handler stores the text as an integer.
            AutoSaveMin.NumberArea = new double[] { 1,60 };
            AutoSaveMin.Unit = Module.GetAppResource("", "분", "", "", "");
            AutoSaveMin.EventTextChanged = (TextBoxEx e) =>
            {
                Option.AutoSaveMin = e.Text.ToInteger();
            };
            AutoSaveMin.Text = Option.AutoSaveMin.ToString();


            DrawEditorStyle.TextBoxExStyle(isGridLineAlign, Module.GetAppResource("", "격자 붙이기", "", "", ""), DrawEditorStyle.Style_SettingTextboxHeadWidth, InputMode.Visible, DrawEditorStyle.Style_SettingTextboxWidth);
            isGridLineAlign.EventTextChanged = (TextBoxEx e) =>
            {
                Option.isGridLineAlign = e.Text.ToBool();
            };
            isGridLineAlign.Text = Option.isGridLineAlign.ToString();

            DrawEditorStyle.TextBoxExStyle(GridLineColor, Module.GetAppResource("", "색상", "", "", ""), DrawEditorStyle.Style_SettingTextboxHeadWidth, InputMode.SelectColor, DrawEditorStyle.Style_SettingTextboxWidth);
            GridLineColor.EventTextChanged = (TextBoxEx e) =>
            {
                // Colors travel as text. The handler parses an ARGB string into the option's
                // color, and the line that fills the box turns the stored color back into text
                // through ToSystemColorTransMediaColor.
                Option.GridLineColor = e.Text.ToStringARGBToColor();
            };
            GridLineColor.Text = Option.GridLineColor.ToSystemColorTransMediaColor();

            DrawEditorStyle.TextBoxExStyle(SnapPosType, Module.GetAppResource("", "격자 위치", "", "", ""), DrawEditorStyle.Style_SettingTextboxHeadWidth, InputMode.SelectString, DrawEditorStyle.Style_SettingTextboxWidth);
            // The choices carry the values 0, 1 and 2, and the handler stores these in SnapPosType
            // as integers. The fill converts the stored value with ToInteger before ToString, so
            // the text is the bare number, for example 2 for the third entry.
            var SnapPosTypeData = new List<NameValue>();
            SnapPosTypeData.Add(new NameValue(Module.GetAppResource("", "개체뒤", "", "", ""), 0));
            SnapPosTypeData.Add(new NameValue(Module.GetAppResource("", "없음", "", "", ""), 1));
            SnapPosTypeData.Add(new NameValue(Module.GetAppResource("", "개체앞", "", "", ""), 2));
            SnapPosType.ListData = SnapPosTypeData;
            SnapPosType.EventTextChanged = (TextBoxEx e) =>
            {
                Option.SnapPosType = e.Text.ToInteger();
            };
            SnapPosType.Text = Option.SnapPosType.ToInteger().ToString();

            DrawEditorStyle.TextBoxExStyle(SnapSizeWidth, Module.GetAppResource("", "가로 간격", "", "", ""), DrawEditorStyle.Style_SettingTextboxHeadWidth, InputMode.Number, DrawEditorStyle.Style_SettingTextboxWidth);
            // Both spacing boxes use the pair 1 and 1000 as NumberArea and store their text as
            // doubles.
            SnapSizeWidth.NumberArea = new double[] { 1, 1000 };
            SnapSizeWidth.EventTextChanged = (TextBoxEx e) =>
            {
                Option.SnapSizeWidth = e.Text.ToDouble();
            };
            SnapSizeWidth.Text = Option.SnapSizeWidth.ToString();

            DrawEditorStyle.TextBoxExStyle(SnapSizeHeight, Module.GetAppResource("", "세로 간격", "", "", ""), DrawEditorStyle.Style_SettingTextboxHeadWidth, InputMode.Number, DrawEditorStyle.Style_SettingTextboxWidth);
            SnapSizeHeight.NumberArea = new double[] { 1, 1000 };
            SnapSizeHeight.EventTextChanged = (TextBoxEx e) =>
            {
                Option.SnapSizeHeight = e.Text.ToDouble();
            };
            SnapSizeHeight.Text = Option.SnapSizeHeight.ToString();

            // This row and the smart-guide row pass a fixed 200 as the head width instead of the
            // shared Style_SettingTextboxHeadWidth.
            DrawEditorStyle.TextBoxExStyle(ImagePreview, Module.GetAppResource("", "개체 편집시 실제 이미지 보임", "", "", ""), 200, InputMode.Visible, DrawEditorStyle.Style_SettingTextboxWidth);
            ImagePreview.EventTextChanged = (TextBoxEx e) =>
            {
                Option.ImagePreview = e.Text.ToBool();
            };
            ImagePreview.Text = Option.ImagePreview.ToString();

            DrawEditorStyle.TextBoxExStyle(isSmartGuide, Module.GetAppResource("", "스마트 가이드 기능 사용 여부", "", "", ""), 200, InputMode.Visible, DrawEditorStyle.Style_SettingTextboxWidth);
            isSmartGuide.EventTextChanged = (TextBoxEx e) =>
            {
                Option.isSmartGuide = e.Text.ToBool();
            };
            isSmartGuide.Text = Option.isSmartGuide.ToString();
        }

        /// <summary>
        /// Nothing needs copying on OK, because every handler has already written into Option.
        /// Setting DialogResult to true also keeps OnClosing from restoring the snapshot.
        /// </summary>
        private void btnokay_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
            this.Close();
        }

        private void btncancel_Click(object sender, RoutedEventArgs e)
        {
            // Restores the snapshot from LoadData, undoing every edit made through the handlers.
            // It then sets DialogResult so that OnClosing does not restore a second time.
            Option.SaveTempRestore();
            this.DialogResult = false;
            this.Close();
        }

        /// <summary>
        /// OK and Cancel both set DialogResult before Close, so the null check singles out every
        /// other way of closing. The Option check covers a window closed before LoadData ran.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            // Closing through the window frame leaves DialogResult unset; treat it like Cancel.
            if (DialogResult == null && Option != null)
                Option.SaveTempRestore();
            base.OnClosing(e);
        }
    }
}
