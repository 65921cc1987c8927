/*
 * Builds the property panel for a number display item: a nested format editor followed by a unit
 * section with a system-unit switch, a show-unit switch, a unit name box and a unit margin box.
 * The constructor stores the window, editor and data object first, because every handler built
 * afterwards writes straight into that same BD_NumberDisplay instance. Each edit, including
 * changes made inside the nested format editor, ends in FireEventPropertyChanged, so a single
 * listener hears about any change. The listener always receives the whole DrawData object rather
 * than the single value that changed.
 */
using sydetro.Type;
using sydetro.Wpf.Tool.UI;
using System;
using System.Windows;
using System.Windows.Controls;

namespace sydetro.Wpf.Tool.BDEditor
{
    /// <summary>
    /// User_BD_NumberDisplay.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class User_BD_NumberDisplay : UserControl
    {
        #region "Field"

        /// <summary>
        /// 단위 표시
        /// </summary>
        private Grid grunit;
        /// <summary>
        /// 단위 표시 형식
        /// </summary>
        private Grid grunitset;

        /// <summary>
        /// 메인 폼
        /// </summary>
        private FrmSet FrmMain;

        /// <summary>
        /// 에디터 클래스
        /// </summary>
        private DrawEditor drawEditor;
        private BD_NumberDisplay DrawData;

        /// <summary>
        /// 시스템 단위 사용
        /// </summary>
        private TextBoxEx UsedSystemUnit = new TextBoxEx();
        /// <summary>
        /// 단위 표시 여부
        /// </summary>
        private TextBoxEx ShowUnit = new TextBoxEx();
        /// <summary>
        /// 단위명
        /// </summary>
        private TextBoxEx DisplayUnit = new TextBoxEx();
        /// <summary>
        /// 단위 간격
        /// </summary>
        private TextBoxEx UnitMargin = new TextBoxEx();

        #endregion

        #region 이벤트 설정
        /// <summary>
        /// 이벤트 발생
        /// </summary>
        private void FireEventPropertyChanged()
        {
            // The null check lets the control work with no listener attached. In that case edits
            // still reach DrawData but nobody is told.
            if (EventPropertyChanged != null) EventPropertyChanged(DrawData);
        }

        /// <summary>
        /// 속성 변경 처리
        /// </summary>
        public Action<BD_NumberDisplay> EventPropertyChanged = null;

        #endregion

        #region "Function"

        /// <summary>
        /// 생성자
        /// </summary>
        public User_BD_NumberDisplay(FrmSet m_FrmMain, DrawEditor m_drawEditor, BD_NumberDisplay m_DrawData)
        {
            // InitializeComponent must run first so that the sp panel from the XAML exists before
            // rows are added to it.
            InitializeComponent();

            FrmMain = m_FrmMain;
            drawEditor = m_drawEditor;
            // Keep this assignment ahead of the row setup, because each EventTextChanged lambda
            // below captures DrawData and writes into it.
            DrawData = m_DrawData;

            //표시 형식
            User_BD_NumberFormat user_BD_NumberFormat = new User_BD_NumberFormat();
            // The format editor is handed DrawData.Format itself, so its edits land in the same
            // object this panel is editing.
            user_BD_NumberFormat.LoadData(DrawData.Format);
            // The format editor's argument is ignored. Its changes are passed on as a change of
            // the whole DrawData, which keeps the listener's signature the same for every kind of
            // edit.
            user_BD_NumberFormat.EventPropertyChanged = (ex) => FireEventPropertyChanged();
            // Rows are added to sp in display order: format, unit header, system-unit switch,
            // show-unit switch, then the name and margin pair.
            sp.Children.Add(
                DrawEditorStyle.GroupitemCreate(
                    true, false,     
                    DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(),
                    1,
                    DrawEditorStyle.Style_SettingTextboxLeftMargin,
                    new Thickness(0, 0, 0, 0),
                    new FrameworkElement[] {                         
                        user_BD_NumberFormat}
            ));

            //항목 단위
            sp.Children.Add(
                DrawEditorStyle.GroupCreate(
                iasm.Module.GetAppResource("", "단위", "", "", ""),
                DrawEditorStyle.Style_SettingTitleSize,
                DrawEditorStyle.Style_SettingTitleColor.ToSolidColorBrush(),
                DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(),
                1,
                new Thickness(0, 0, 0, 5)
                ));

            //시스템 설정 사용
            sp.Children.Add(
                DrawEditorStyle.GroupitemCreate(
                    true, false,     
                    DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(),
                    1,
                    DrawEditorStyle.Style_SettingTextboxLeftMargin,
                    new Thickness(5, 0, 0, 0),
                    new FrameworkElement[] {                         
                        UsedSystemUnit}
            ));
            //표시 여부
            grunit = DrawEditorStyle.GroupitemCreate(
                    true, false,     
                    DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(),
                    1,
                    DrawEditorStyle.Style_SettingTextboxLeftMargin,
                    new Thickness(5, 0, 0, 0),
                    new FrameworkElement[] {
                        ShowUnit}
            );
            // The show-unit row is also kept in grunit, so the row itself can be reached later,
            // not just its text box.
            sp.Children.Add(grunit);
            //단위명
            //단위 간격
            grunitset =  DrawEditorStyle.GroupitemCreate(
                    true, true,     
                    DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(),
                    1,
                    DrawEditorStyle.Style_SettingTextboxLeftMargin,
                    new Thickness(5, 0, 0, 0),
                    new FrameworkElement[] { 
                        DisplayUnit,
                        UnitMargin}
            );
            // The unit name and margin boxes share one row, and that row is kept in grunitset.
            sp.Children.Add(grunitset);

            #region 시스템 설정 사용

            DrawEditorStyle.TextBoxExStyle(
                UsedSystemUnit,
                iasm.Module.GetAppResource("", "시스템 설정 사용", "", "", ""),
                120,
                InputMode.BOOLCOMBOBOX,
                DrawEditorStyle.Style_SettingTextboxWidth);
            // The new value is stored first and the name box is enabled or disabled second. The
            // listener is notified only after both are done.
            UsedSystemUnit.EventTextChanged = (e) =>
            {
                DrawData.UsedSystemUnit = e.Text.ToBool();

                // When the system unit is used, the custom unit name box is disabled. Its stored
                // DisplayUnit value is left unchanged, so it comes back if the switch is turned
                // off.
                if (DrawData.UsedSystemUnit) DisplayUnit.IsEnabled = false;
                else DisplayUnit.IsEnabled = true;

                FireEventPropertyChanged();
            };
            // Text is set only after the handler is attached. If TextBoxEx raises EventTextChanged
            // when Text is assigned, the stored value follows the same path as a user edit, and
            // that also sets the enabled state of DisplayUnit.
            UsedSystemUnit.Text = DrawData.UsedSystemUnit.ToString();
            #endregion

            #region 표시 여부

            DrawEditorStyle.TextBoxExStyle(
                ShowUnit,
                iasm.Module.GetAppResource("", "표시 여부", "", "", ""),
                120,
                InputMode.BOOLCOMBOBOX,
                DrawEditorStyle.Style_SettingTextboxWidth);
            ShowUnit.EventTextChanged = (e) =>
            {
                DrawData.ShowUnit = e.Text.ToBool();

                FireEventPropertyChanged();
            };
            ShowUnit.Text = DrawData.ShowUnit.ToString();
            #endregion

            #region 단위명
            
            DrawEditorStyle.TextBoxExStyle(
                DisplayUnit,
                iasm.Module.GetAppResource("", "단위명", "", "", ""),
                120,
                InputMode.STRING,
                DrawEditorStyle.Style_SettingTextboxWidth);
            DisplayUnit.EventTextChanged = (e) =>
            {
                DrawData.DisplayUnit = e.Text;

                FireEventPropertyChanged();
            };
            // DrawData.DisplayUnit must be non-null here, since ToString is called on it.
            DisplayUnit.Text = DrawData.DisplayUnit.ToString();
            #endregion

            #region 단위 간격
            DrawEditorStyle.TextBoxExStyle(
                UnitMargin,
                iasm.Module.GetAppResource("", "간격", "", "", ""),
                120,
                InputMode.Integer,
                DrawEditorStyle.Style_SettingTextboxWidth);
            // The margin box gets the pair 0 and 100 as its NumberArea, to go with the Integer
            // input mode set just above.
            UnitMargin.NumberArea = new double[] { 0, 100 };
            UnitMargin.EventTextChanged = (e) =>
            {
                // The text is converted with ToInteger before it is stored, so UnitMargin holds a
                // number and not the raw text.
                DrawData.UnitMargin = e.Text.ToInteger();

                FireEventPropertyChanged();
            };
            UnitMargin.Text = DrawData.UnitMargin.ToString();
            #endregion
        }

        #endregion
    }
}
