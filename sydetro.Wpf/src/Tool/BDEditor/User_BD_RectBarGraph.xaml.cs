/*
 * Builds the bar-graph settings panel and binds its direction fields to a BD_RectBarGraph.
 * LoadData keeps the passed form, editor and data, then appends to sp a graph-direction group, a
 * data-direction group and an axis/scale sub-panel. It then configures the three combo fields,
 * each with a handler that writes the chosen code back to drawData and raises
 * EventPropertyChanged. The graph-direction handler also decides which of the two data-direction
 * combos is visible.
 */
using sydetro.Type;
using sydetro.Wpf.Tool.UI;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using static sydetro.iasm;
using InputMode = sydetro.Type.InputMode;

namespace sydetro.Wpf.Tool.BDEditor
{
    public partial class User_BD_RectBarGraph : UserControl
    {
        #region 멤버
        /// <summary>
        /// Set by LoadData. The handlers read the drawData field, so they act on whatever object
        /// the most recent LoadData call passed.
        /// </summary>
        FrmSet FrmMain;
        DrawEditor drawEditor;
        BD_RectBarGraph drawData;
        #endregion

        #region 이벤트
        /// <summary>
        /// Raised with 0 after any combo or the axis sub-panel changes something.
        /// </summary>
        public Action<int> EventPropertyChanged = null;
        void FireEventPropertyChanged()
        {
            if (EventPropertyChanged != null) EventPropertyChanged.Invoke(0);
        }
        #endregion

        #region 도형적용 멤버
        /// <summary>
        /// Direct picks the bar direction; its handler makes only one of the other two fields
        /// visible.
        /// </summary>
        TextBoxEx Direct = new TextBoxEx();
        TextBoxEx VertiDataDirect = new TextBoxEx();
        TextBoxEx HoriDataDirect = new TextBoxEx();
        #endregion

        #region 초기화
        public User_BD_RectBarGraph()
        {
            InitializeComponent();
        }
        public void LoadData(FrmSet m_FrmMain, DrawEditor m_drawEditor, BD_RectBarGraph m_drawData)
        {
            FrmMain = m_FrmMain;
            drawEditor = m_drawEditor;
            drawData = m_drawData;

            #region 생성
            // Nothing clears sp first, so each LoadData call appends another full set of rows.
            sp.Children.Add(DrawEditorStyle.GroupCreate(Module.GetAppResource("", "그래프 방향"),
                DrawEditorStyle.Style_SettingTitleSize,
                DrawEditorStyle.Style_SettingTitleColor.ToSolidColorBrush(),
                DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(),
                1, new Thickness(0, 0, 0, 5)));

            //그래프 방향
            sp.Children.Add(
               DrawEditorStyle.GroupitemCreate(
                   true,
                   true,
                   DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(),
                   1,
                   DrawEditorStyle.Style_SettingTextboxLeftMargin,
                   new Thickness(5, 0, 0, 0),
                   Direct));

            sp.Children.Add(DrawEditorStyle.GroupCreate(Module.GetAppResource("", "데이터 방향"),
                DrawEditorStyle.Style_SettingTitleSize,
                DrawEditorStyle.Style_SettingTitleColor.ToSolidColorBrush(),
                DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(),
                1, new Thickness(0, 0, 0, 5)));

            // Both data-direction combos share one row; the visibility switch below hides one of
            // them.
            sp.Children.Add(
               DrawEditorStyle.GroupitemCreate(
                   true,
                   true,
                   DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(),
                   1,
                   DrawEditorStyle.Style_SettingTextboxLeftMargin,
                   new Thickness(5, 0, 0, 0),
                   VertiDataDirect,
                   HoriDataDirect));
            // Axis scale and key settings are edited by a separate User_BD_AxisScale bound to
            // drawData.Scale and KeyInfo. Its change callback is forwarded as this control's
            // EventPropertyChanged.
            var axisTabPage = new User_BD_AxisScale();
            axisTabPage.LoadScaleKeyValue(drawData.Scale, drawData.KeyInfo);
            axisTabPage.EventPropertiChange = (ex) => FireEventPropertyChanged();
            sp.Children.Add(axisTabPage);

            #endregion

            #region 초기입력

            // Uses a fixed head width of 120 instead of the shared style width. The combo's values
            // are the integer codes of BD_BarDirect, held as text.
            DrawEditorStyle.TextBoxExStyle(Direct, iasm.Module.GetAppResource("", "방향"), 120, InputMode.ComboBoxList, DrawEditorStyle.Style_SettingTextboxWidth);
            Direct.ListData = sydetro.Type.SystemCOMMCODEINFO.GetCommCodeListNameValue(typeof(BD_BarDirect));
            Direct.EventTextChanged = (o) =>
            {
                // Text holds the code as a number string; for example, "1" is cast to whichever
                // BD_BarDirect member has value 1.
                drawData.Direct = (BD_BarDirect)o.Text.ToInteger();

                #region 방향
                // Verti shows VertiDataDirect and hides HoriDataDirect, and Hori does the reverse;
                // any other value leaves visibility unchanged. Visibility is set only here, so it
                // depends on this handler running for the loaded value.
                switch (drawData.Direct)
                {
                    case BD_BarDirect.Verti:
                        VertiDataDirect.Visibility = Visibility.Visible;
                        HoriDataDirect.Visibility = Visibility.Collapsed;
                        break;
                    case BD_BarDirect.Hori:
                        VertiDataDirect.Visibility = Visibility.Collapsed;
                        HoriDataDirect.Visibility = Visibility.Visible;
                        break;
                }
                #endregion

                FireEventPropertyChanged();
            };
            // Written after the handler is attached, so if assigning Text raises EventTextChanged,
            // the visibility switch is applied for the stored direction.
            Direct.Text = drawData.Direct.ToInteger().ToString();

            DrawEditorStyle.TextBoxExStyle(VertiDataDirect, iasm.Module.GetAppResource("", "방향"), 120, InputMode.ComboBoxList, DrawEditorStyle.Style_SettingTextboxWidth);
            // VertiDataDirect lists and stores BD_BarHori codes, while HoriDataDirect uses
            // BD_BarVerti; each handler casts the parsed integer to its own enum.
            VertiDataDirect.ListData = sydetro.Type.SystemCOMMCODEINFO.GetCommCodeListNameValue(typeof(BD_BarHori));
            VertiDataDirect.EventTextChanged = (o) =>
            {
                drawData.VertiDataDirect = (BD_BarHori)o.Text.ToInteger();
                FireEventPropertyChanged();
            };
            // Initial values are written as integer code strings, matching what the handlers parse
            // back.
            VertiDataDirect.Text = drawData.VertiDataDirect.ToInteger().ToString();

            DrawEditorStyle.TextBoxExStyle(HoriDataDirect, iasm.Module.GetAppResource("", "방향"), 120, InputMode.ComboBoxList, DrawEditorStyle.Style_SettingTextboxWidth);
            HoriDataDirect.ListData = sydetro.Type.SystemCOMMCODEINFO.GetCommCodeListNameValue(typeof(BD_BarVerti));
            HoriDataDirect.EventTextChanged = (o) =>
            {
                drawData.HoriDataDirect = (BD_BarVerti)o.Text.ToInteger();
                FireEventPropertyChanged();
            };
            HoriDataDirect.Text = drawData.HoriDataDirect.ToInteger().ToString();

            #endregion
        }
        #endregion
    }
}
