/*
 * Builds a settings panel that edits a date/time display object in place and shows a live sample
 * of the formatted text. LoadData stores the caller's objects, adds the grouped rows to the panel,
 * then styles each input and connects it to one field of the display object. Every input handler
 * follows the same three steps: write the field, re-render the preview from the shared object, and
 * notify any subscriber. LoadData has to run before the user can interact, because the handlers
 * read the stored DrawData.
 */
using sydetro;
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
    /// <summary>
    /// User_BD_DateTime.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class User_BD_DateTime : UserControl
    {
        FrmSet FrmMain;
        DrawEditor drawEditor;
        /// <summary>
        /// The object being edited. Handlers write straight into it, and EventPropertyChanged hands
        /// this same instance to the subscriber.
        /// </summary>
        BD_DateTimeDisplayInfo DrawData;
        public User_BD_DateTime()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Takes the owner form, the editor and the display object to edit. It lays out five rows:
        /// title, format type, date and time pair, weekday and zero-fill pair, and preview. It then
        /// configures each input and loads its current value from m_DrawData.
        /// </summary>
        public void LoadData(FrmSet m_FrmMain,DrawEditor m_drawEditor,BD_DateTimeDisplayInfo m_DrawData)
        {
            FrmMain = m_FrmMain;
            drawEditor = m_drawEditor;
            DrawData = m_DrawData;

            // The rows go into the panel in the order listed here, so the on-screen order follows
            // these Add calls. Rows that take two controls place them side by side in one group.
            sp.Children.Add(DrawEditorStyle.GroupCreate(Module.GetAppResource("sydetro.Wpf_Tool_BDEditor_ItemUserControlSet_Object_BD_TextDisplay_User_BD_DateTime.Title", "표시"), DrawEditorStyle.Style_SettingTitleSize, DrawEditorStyle.Style_SettingTitleColor.ToSolidColorBrush(), DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, new Thickness(0, 0, 0, 5)));
            sp.Children.Add(DrawEditorStyle.GroupitemCreate(true, false, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, DrawEditorStyle.Style_SettingTextboxLeftMargin, new Thickness(5, 0, 0, 0), DateTimeType));
            sp.Children.Add(DrawEditorStyle.GroupitemCreate(true, false, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, DrawEditorStyle.Style_SettingTextboxLeftMargin, new Thickness(5, 0, 0, 0), DisplayDateType, DisplayTimeType));
            sp.Children.Add(DrawEditorStyle.GroupitemCreate(true, false, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, DrawEditorStyle.Style_SettingTextboxLeftMargin, new Thickness(5, 0, 0, 0), isDay, isZeroFill));
            // The preview row is the only group built with the second flag set to true, unlike the
            // four rows above it.
            sp.Children.Add(DrawEditorStyle.GroupitemCreate(true, true, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, DrawEditorStyle.Style_SettingTextboxLeftMargin, new Thickness(5, 0, 0, 0), preview));

            // Taken once per LoadData, and every handler below formats this same instant. The
            // preview therefore shows how the format looks, not a running clock.
            DateTime curdatetime = DateTime.Now;
            DrawEditorStyle.TextBoxExStyle(preview, Module.GetAppResource("sydetro.Wpf_Tool_BDEditor_ItemUserControlSet_Object_BD_TextDisplay_User_BD_DateTime.Preview", "미리보기"), 120, InputMode.표준TextBox, 400);
            // The preview only displays text. Turning off hit testing keeps the mouse from
            // focusing or editing it.
            preview.IsHitTestVisible = false;
            preview.ControllTextAlignment = TextAlignment.Left;

            #region 표시 형태
            DrawEditorStyle.TextBoxExStyle(DateTimeType, Module.GetAppResource("sydetro.Wpf_Tool_BDEditor_ItemUserControlSet_Object_BD_TextDisplay_User_BD_DateTime.Type", "형태"), 120, InputMode.Int이며_콤보박스, 250);
            // The combo is filled from the code list for this enum. Each choice carries the enum's
            // integer value, which the handler casts back.
            DateTimeType.ListData = SystemCOMMCODEINFO.GetCommCodeListNameValue(typeof(BD_DisplayDateTimeType));
            // Each handler is attached before the initial Text is written below. If that write
            // raises EventTextChanged, the preview is filled in and subscribers are notified right
            // at load.
            DateTimeType.EventTextChanged = (e) =>
            {
                DrawData.DateTimeType = (BD_DisplayDateTimeType)e.Text.ToInteger();
                preview.Text = System_Drawing.DisplayDateTime(curdatetime, DrawData, false);
                FireEventPropertyChanged();
            };
            // The stored enum is written as its integer text, the same form the combo values use.
            // For example, an enum value of 2 becomes "2".
            DateTimeType.Text = DrawData.DateTimeType.ToInteger().ToString();
            #endregion
            #region 날짜
            DrawEditorStyle.TextBoxExStyle(DisplayDateType, Module.GetAppResource("sydetro.Wpf_Tool_BDEditor_ItemUserControlSet_Object_BD_TextDisplay_User_BD_DateTime.Date", "날짜"), 120, InputMode.Int이며_콤보박스, 250);
            DisplayDateType.ListData = SystemCOMMCODEINFO.GetCommCodeListNameValue(typeof(BD_DisplayDateType));
            DisplayDateType.EventTextChanged = (e) =>
            {
                DrawData.DisplayDateType = (BD_DisplayDateType)e.Text.ToInteger();
                preview.Text = System_Drawing.DisplayDateTime(curdatetime, DrawData, false);
                FireEventPropertyChanged();
            };
            DisplayDateType.Text = DrawData.DisplayDateType.ToInteger().ToString();
            #endregion
            #region 시간
            DrawEditorStyle.TextBoxExStyle(DisplayTimeType, Module.GetAppResource("sydetro.Wpf_Tool_BDEditor_ItemUserControlSet_Object_BD_TextDisplay_User_BD_DateTime.Time", "시간"), 120, InputMode.Int이며_콤보박스, 250);
            DisplayTimeType.ListData = SystemCOMMCODEINFO.GetCommCodeListNameValue(typeof(BD_DisplayTimeType));
            DisplayTimeType.EventTextChanged = (e) =>
            {
                DrawData.DisplayTimeType = (BD_DisplayTimeType)e.Text.ToInteger();
                preview.Text = System_Drawing.DisplayDateTime(curdatetime, DrawData, false);
                FireEventPropertyChanged();
            };
            DisplayTimeType.Text = DrawData.DisplayTimeType.ToInteger().ToString();
            #endregion
            #region 요일 표시
            // The two check boxes exchange their state as text. The handler reads it with ToBool,
            // and the initial value comes from bool.ToString().
            DrawEditorStyle.TextBoxExStyle(isDay, Module.GetAppResource("sydetro.Wpf_Tool_BDEditor_ItemUserControlSet_Object_BD_TextDisplay_User_BD_DateTime.dayDisplay", "요일 표시"), 120, InputMode.BOOL_체크박스, 250);
            isDay.EventTextChanged = (e) =>
            {
                DrawData.isDay = e.Text.ToBool();
                preview.Text = System_Drawing.DisplayDateTime(curdatetime, DrawData, false);
                FireEventPropertyChanged();
            };
            isDay.Text = DrawData.isDay.ToString();
            #endregion
            #region 0 으로 채우기
            DrawEditorStyle.TextBoxExStyle(isZeroFill, Module.GetAppResource("sydetro.Wpf_Tool_BDEditor_ItemUserControlSet_Object_BD_TextDisplay_User_BD_DateTime.zerofill", "0 으로 채우기"), 120, InputMode.BOOL_체크박스, 250);
            isZeroFill.EventTextChanged = (e) =>
            {
                DrawData.isZeroFill = e.Text.ToBool();
                preview.Text = System_Drawing.DisplayDateTime(curdatetime, DrawData, false);
                FireEventPropertyChanged();
            };
            isZeroFill.Text = DrawData.isZeroFill.ToString();
            #endregion
        }
        /// <summary>
        /// Passes the shared DrawData object to the subscriber. When none is set, the edit only
        /// updates the object and the preview.
        /// </summary>
        private void FireEventPropertyChanged()
        {
            if (EventPropertyChanged != null)
                EventPropertyChanged(DrawData);
        }
        /// <summary>
        /// A single subscriber slot. Assigning it replaces any earlier handler, and the subscriber
        /// receives the mutated DrawData after every field change.
        /// </summary>
        public Action<BD_DateTimeDisplayInfo> EventPropertyChanged = null;

        /// <summary>
        /// Created along with the control and placed into the panel by LoadData. The names match
        /// the DrawData fields that each one edits.
        /// </summary>
        TextBoxEx DateTimeType = new TextBoxEx();       
        TextBoxEx DisplayDateType = new TextBoxEx();        
        TextBoxEx DisplayTimeType = new TextBoxEx();
        TextBoxEx isDay = new TextBoxEx();
        TextBoxEx isZeroFill = new TextBoxEx();
        TextBoxEx preview = new TextBoxEx();
    }
}
