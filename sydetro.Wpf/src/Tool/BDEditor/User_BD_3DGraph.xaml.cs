/*
 * Builds the settings panel for a graph with X, Y and Z axes and binds every input directly to the
 * graph's model objects. LoadData handles the three axes in turn. For each axis it makes sure the
 * ruler info exists, appends a heading, and calls SETRuler to append the tick and text rows. Each
 * editor writes its new value into the model in place and then calls FireEventPropertyChanged. A
 * listener therefore learns only that something changed, not what changed. The shared BD_3DLogInfo
 * is passed for X and Y only, so only those two axes can get a log-scale toggle.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using sydetro.Type;
using sydetro.Wpf.Tool.UI;
using static sydetro.iasm;

namespace sydetro.Wpf.Tool.BDEditor
{
	/// <summary>
	/// User_BD_3DGraph.xaml에 대한 상호 작용 논리
	/// </summary>
	public partial class User_BD_3DGraph : UserControl
    {
        #region FireEvent
        /// <summary>
        /// Notifies the host after any edit. The argument is always 0, so handlers cannot tell
        /// which field changed and must reread the model.
        /// </summary>
        void FireEventPropertyChanged()
        {
            // The null check lets the panel work when no host has attached a callback.
            if (EventPropertyChanged != null) EventPropertyChanged(0);

        }
        #endregion
        /// <summary>
        /// The graph being edited. It is set by LoadData and read only there, because SETRuler has
        /// a parameter of the same name that hides this field.
        /// </summary>
        BD_3DGraph DrawData;
        /// <summary>
        /// A single callback slot rather than an event, so assigning it with = replaces any handler
        /// set earlier.
        /// </summary>
        public System.Action<int> EventPropertyChanged = null;
        public User_BD_3DGraph()
        {
            InitializeComponent();

            
        }

        /// <summary>
        /// Appends all controls to sp and never clears it, so it expects one call per instance; a
        /// second call would add a second full set of rows. The axes are built in X, Y, Z order,
        /// and that is the order their rows appear in sp's children.
        /// </summary>
        public void LoadData(BD_3DGraph m_DrawData, FrmSet m_FrmMain, DrawEditor m_drawEditor)
        {
            DrawData = m_DrawData;
            // Missing axis info is created and stored back on the model, so after LoadData all
            // three axes are non-null even if the user edits nothing.
            if (DrawData.Xinfo == null) DrawData.Xinfo = new BD_3DGraphRulerInfo();
            // The heading is appended before SETRuler's rows, so it comes ahead of them in sp's
            // children.
            this.sp.Children.Add(DrawEditorStyle.GroupCreate(
                                        Module.GetAppResource("", "X축")
                                        , DrawEditorStyle.Style_SettingTitleSize
                                        , DrawEditorStyle.Style_SettingTitleColor.ToSolidColorBrush()
                                        , DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush()
                        , 1
                , new Thickness(0, 0, 0, 5)
                                        )
                                        );
            // isX is true only in this call, so the X axis's toggle writes UseXlog. If
            // DrawData.Log is null, no toggle row is built for X or Y.
            SETRuler(DrawData.Xinfo,DrawData.Log, true);

            if (DrawData.Yinfo == null) DrawData.Yinfo = new BD_3DGraphRulerInfo();
            this.sp.Children.Add(DrawEditorStyle.GroupCreate(
                                        Module.GetAppResource("", "Y축")
                                        , DrawEditorStyle.Style_SettingTitleSize
                                        , DrawEditorStyle.Style_SettingTitleColor.ToSolidColorBrush()
                                        , DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush()
                        , 1
                , new Thickness(0, 0, 0, 5)
                                        )
                                        );
            // isX keeps its default of false here, so this axis's toggle reads and writes UseYLog.
            SETRuler(DrawData.Yinfo, DrawData.Log);

            if (DrawData.Zinfo == null) DrawData.Zinfo = new BD_3DGraphRulerInfo();
            this.sp.Children.Add(DrawEditorStyle.GroupCreate(
                                        Module.GetAppResource("", "Z축")
                                        , DrawEditorStyle.Style_SettingTitleSize
                                        , DrawEditorStyle.Style_SettingTitleColor.ToSolidColorBrush()
                                        , DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush()
                        , 1
                , new Thickness(0, 0, 0, 5)
                                        )
                                        );
            // No log info is passed, so the Z axis gets colour and font rows but no log toggle.
            SETRuler(DrawData.Zinfo);
        }
        /// <summary>
        /// Builds one axis's editors in two passes. First it appends the headings and rows that
        /// hold the still-unstyled TextBoxEx controls. Then it styles each control, attaches its
        /// change handler and loads its current value. The DrawData parameter hides the graph field
        /// of the same name, so every write below goes to the axis ruler info.
        /// </summary>
        private void SETRuler(BD_3DGraphRulerInfo DrawData, BD_3DLogInfo Log = null, bool isX = false)
        {
            TextBoxEx rullerColor = new TextBoxEx();
            TextBoxEx fontType = new TextBoxEx();
            TextBoxEx fontSize = new TextBoxEx();
            TextBoxEx fontColor = new TextBoxEx();
            TextBoxEx UseLog = new TextBoxEx();

            this.sp.Children.Add(DrawEditorStyle.GroupCreate(Module.GetAppResource("", "눈금")
                        , DrawEditorStyle.Style_SettingTitleSize
                        , DrawEditorStyle.Style_SettingTitleColor.ToSolidColorBrush()
                        , DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush()
                        , 1
                , new Thickness(5, 0, 0, 5)
                                        )
                                        );
            // Ruler colour row, placed under the tick heading.
            this.sp.Children.Add(DrawEditorStyle.GroupitemCreate(true, false
                                                    , DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush()
                                                    , 1
                                                    , DrawEditorStyle.Style_SettingTextboxLeftMargin
                                                    , new Thickness(10, 0, 0, 0)
                                                    , rullerColor
                                                )
                                                );
            // This check also guards UseLog's styling and handler further down, so UseLog is only
            // set up when its row exists.
            if (Log != null)
            {
                this.sp.Children.Add(DrawEditorStyle.GroupitemCreate(true, true
                                                    , DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush()
                                                    , 1
                                                    , DrawEditorStyle.Style_SettingTextboxLeftMargin
                                                    , new Thickness(10, 0, 0, 0)
                                                    , UseLog
                                                )
                                                );
            }
            // Text heading, followed by the font name row and then the combined colour and size
            // row.
            this.sp.Children.Add(
                DrawEditorStyle.GroupCreate(Module.GetAppResource("", "문자")
                        , DrawEditorStyle.Style_SettingTitleSize
                        , DrawEditorStyle.Style_SettingTitleColor.ToSolidColorBrush()
                        , DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush()
                        , 1
                , new Thickness(5, 0, 0, 5)
                                        )
                                        );
            this.sp.Children.Add(DrawEditorStyle.GroupitemCreate(true, false
                                                    , DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush()
                                                    , 1
                                                    , DrawEditorStyle.Style_SettingTextboxLeftMargin
                                                    , new Thickness(10, 0, 0, 0)
                                                    , fontType
                                                )
                                                );
            // Font colour and font size are passed together to GroupitemCreate, so they share one
            // row.
            this.sp.Children.Add(DrawEditorStyle.GroupitemCreate(true, true
                                                    , DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush()
                                                    , 1
                                                    , DrawEditorStyle.Style_SettingTextboxLeftMargin
                                                    , new Thickness(10, 0, 0, 0)
                                                    , fontColor
                                                    , fontSize
                                                )
                                                );
            DrawEditorStyle.TextBoxExStyle(rullerColor, Module.GetAppResource("", "글자색")
                                                          , DrawEditorStyle.Style_SettingTextboxHeadWidth
                                                          , InputMode.Color
                                                          , DrawEditorStyle.Style_SettingTextboxWidth);
            // On each edit the text goes through ToStringARGBToColor, the result is stored as the
            // ruler colour, and then the host is notified.
            rullerColor.EventTextChanged = (e) =>
            {
                DrawData.RullerColor = e.Text.ToStringARGBToColor();
                FireEventPropertyChanged();
            };
            // Loads the stored ruler colour through ToSystemColorTransMediaColor, so the box
            // starts from the model's value.
            rullerColor.Text = DrawData.RullerColor.ToSystemColorTransMediaColor();

            if (Log != null)
            {
                DrawEditorStyle.TextBoxExStyle(UseLog, Module.GetAppResource("", "로그로 보기")
                                                              , DrawEditorStyle.Style_SettingTextboxHeadWidth
                                                              , InputMode.Check
                                                              , DrawEditorStyle.Style_SettingTextboxWidth);
                UseLog.EventTextChanged = (e) =>
                {
                    // One Log object serves both axes, and isX picks which of its two flags this
                    // toggle owns.
                    if (isX) Log.UseXlog = e.Text.ToBool();
                    else Log.UseYLog = e.Text.ToBool();
                    FireEventPropertyChanged();
                };
                // bool.ToString gives "True" or "False", and that text is what the toggle is
                // initialised with.
                if (isX) UseLog.Text = Log.UseXlog.ToString();
                else UseLog.Text = Log.UseYLog.ToString();
            }
            DrawEditorStyle.TextBoxExStyle(fontType, Module.GetAppResource("", "종류")
                                                              , DrawEditorStyle.Style_SettingTextboxHeadWidth
                                                              , InputMode.Font
                                                              , 350);
            fontType.EventTextChanged = (e) =>
            {
                // The raw text is stored as the font name with no conversion.
                DrawData.FontName = e.Text;
                FireEventPropertyChanged();
            };
            // With no stored font name, the first entry of the font list is written into the
            // model; for example, an empty FontName becomes lstFontitem[0].Name. If ItemsSource is
            // missing, is not a List<NameValue>, or is empty, FontName stays empty.
            if (DrawData.FontName.IsNullOrEmpty())
            {
                var lstFontitem = fontType.Control_FontSelect.ItemsSource as List<NameValue>;
                if (lstFontitem != null && lstFontitem.Count > 0) DrawData.FontName = lstFontitem[0].Name;
            }
            // Shows the stored or newly defaulted font name.
            fontType.Text = DrawData.FontName;
            DrawEditorStyle.TextBoxExStyle(fontColor, Module.GetAppResource("", "글자색")
                                                               , DrawEditorStyle.Style_SettingTextboxHeadWidth
                                                               , InputMode.Color
                                                               , DrawEditorStyle.Style_SettingTextboxWidth);
            fontColor.EventTextChanged = (e) =>
            {
                DrawData.FontColor = e.Text.ToStringARGBToColor();
                FireEventPropertyChanged();
            };
            fontColor.Text = DrawData.FontColor.ToSystemColorTransMediaColor();
            DrawEditorStyle.TextBoxExStyle(fontSize, Module.GetAppResource("", "크기")
                                                              , DrawEditorStyle.Style_SettingTextboxHeadWidth
                                                              , InputMode.Numeric
                                                              , DrawEditorStyle.Style_SettingTextboxWidth);
            // The size box is given the pair 1 and 1000 through NumberArea.
            fontSize.NumberArea = new double[] { 1, 1000 };
            fontSize.EventTextChanged = (e) =>
            {
                // Edits are passed through ToFloat before being stored in FontSize.
                DrawData.FontSize = e.Text.ToFloat();
                FireEventPropertyChanged();
            };
            // Loads the current size as text through ToString.
            fontSize.Text = DrawData.FontSize.ToString();
        }
    }
}
