/*
 * Builds the settings panel for the back of a bar graph. LoadData stores the FrmSet, DrawEditor
 * and BD_RectBarGraph, lays out titled group rows in sp, and wires four TextBoxEx editors and two
 * nested User_BD_FillSetting panels. Each edit writes straight into the BD_RectBarGraph and then
 * raises EventPropertyChanged. DirectCheckUI runs at the end of LoadData and is public for later
 * calls; it shows either the horizontal or the vertical alignment editor, depending on the bar
 * direction. DirectCheckUI reads drawData, so calling it before LoadData throws a
 * NullReferenceException.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using sydetro.Type;
using InputMode = sydetro.Type.InputMode;

namespace sydetro.Wpf.Tool.BDEditor
{
  /// <summary>
  /// User_BD_RectBarGraph_Back.xaml에 대한 상호 작용 논리
  /// </summary>
  public partial class User_BD_RectBarGraph_Back : UserControl
  {
    // 막대 사각형
    Tool.UI.TextBoxEx BarOutlineColor = new Tool.UI.TextBoxEx();
    Tool.UI.TextBoxEx BarRate = new Tool.UI.TextBoxEx();
    /// <summary>
    /// BarHori and BarVerti are built side by side, but DirectCheckUI collapses one of them so that
    /// only the alignment matching the bar direction is shown.
    /// </summary>
    Tool.UI.TextBoxEx BarHori = new Tool.UI.TextBoxEx();
    Tool.UI.TextBoxEx BarVerti = new Tool.UI.TextBoxEx();
    /// <summary>
    /// These references are set by LoadData, and drawData is the object every editor handler writes
    /// into.
    /// </summary>
    FrmSet FrmMain;
    DrawEditor drawEditor;
    BD_RectBarGraph drawData;
    User_BD_FillSetting userFill;
    User_BD_FillSetting userBack;

    /// <summary>
    /// Subscribers learn that some property changed. The int argument from this control is always
    /// 0, including changes relayed from the nested fill panels.
    /// </summary>
    public Action<int> EventPropertyChanged = null;

    void FireEventPropertyChanged()
    {
      EventPropertyChanged?.Invoke(0);
    }

    public User_BD_RectBarGraph_Back()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Call this once per instance. Each call appends another full set of rows to sp and replaces
    /// the editor handlers, so a second call duplicates the layout.
    /// </summary>
    public void LoadData(FrmSet m_FrmMain, DrawEditor m_drawEditor, BD_RectBarGraph m_drawData)
    {
      FrmMain = m_FrmMain;
      drawEditor = m_drawEditor;
      drawData = m_drawData;

      // 구역
      sp.Children.Add(DrawEditorStyle.GroupCreate(iasm.Module.GetAppResource("", "막대", "", "", ""), DrawEditorStyle.Style_SettingTitleSize, DrawEditorStyle.Style_SettingTitleColor.ToSolidColorBrush(), DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, new Thickness(0, 0, 0, 5)));
      // The rate and outline color editors share one row and the two alignment editors share
      // another. The controls are placed in the rows before they are styled and bound below.
      sp.Children.Add(DrawEditorStyle.GroupitemCreate(true, false, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, DrawEditorStyle.Style_SettingTextboxLeftMargin, new Thickness(5, 0, 0, 0), BarRate, BarOutlineColor));
      sp.Children.Add(DrawEditorStyle.GroupitemCreate(true, true, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, DrawEditorStyle.Style_SettingTextboxLeftMargin, new Thickness(5, 0, 0, 0), BarHori, BarVerti));

      // 테두리 색상
      DrawEditorStyle.TextBoxExStyle(BarOutlineColor, iasm.Module.GetAppResource("", "테두리 색상", "", "", ""), DrawEditorStyle.Style_SettingTextboxHeadWidth, InputMode.RGBAColor, DrawEditorStyle.Style_SettingTextboxWidth);
      BarOutlineColor.EventTextChanged = (e) =>
      {
        drawData.BarOutlineColor = e.Text.ToStringARGBToColor();
        FireEventPropertyChanged();
      };
      // The handler is attached before the initial text is written. The stored color is converted
      // to the text form shown by the RGBAColor editor.
      BarOutlineColor.Text = drawData.BarOutlineColor.ToSystemColorTransMediaColor();

      // 비율
      DrawEditorStyle.TextBoxExStyle(BarRate, iasm.Module.GetAppResource("", "비율", "", "", ""), DrawEditorStyle.Style_SettingTextboxHeadWidth, InputMode.FloatNum, DrawEditorStyle.Style_SettingTextboxWidth);
      // The rate is a percentage, and NumberArea is given the bounds 1 and 100. For example,
      // typing 40 stores 40.0 in BarRate, not 0.4.
      BarRate.NumberArea = new double[2] { 1, 100 };
      BarRate.Unit = "%";
      BarRate.EventTextChanged = (e) =>
      {
        drawData.BarRate = e.Text.ToDouble();
        FireEventPropertyChanged();
      };
      BarRate.Text = drawData.BarRate.ToString();


      // 방향
      DrawEditorStyle.TextBoxExStyle(BarHori, iasm.Module.GetAppResource("", "방향", "", "", ""), DrawEditorStyle.Style_SettingTextboxHeadWidth, InputMode.SelectNum, DrawEditorStyle.Style_SettingTextboxWidth);
      // The dropdown lists the BD_HAlign code entries. The text holds the enum's integer value and
      // the handler casts it back, so the list values must match BD_HAlign's numeric values.
      BarHori.ListData = SystemCOMMCODEINFO.GetCommCodeListNameValue(typeof(BD_HAlign));
      BarHori.EventTextChanged = (e) =>
      {
        drawData.BarHori = (BD_HAlign)e.Text.ToInteger();
        FireEventPropertyChanged();
      };
      BarHori.Text = drawData.BarHori.ToInteger().ToString();

      // This editor uses the same label as BarHori because only one of the two is visible at a
      // time.
      DrawEditorStyle.TextBoxExStyle(BarVerti, iasm.Module.GetAppResource("", "방향", "", "", ""), DrawEditorStyle.Style_SettingTextboxHeadWidth, InputMode.SelectNum, DrawEditorStyle.Style_SettingTextboxWidth);
      BarVerti.ListData = SystemCOMMCODEINFO.GetCommCodeListNameValue(typeof(BD_VAlign));
      BarVerti.EventTextChanged = (e) =>
      {
        drawData.BarVerti = (BD_VAlign)e.Text.ToInteger();
        FireEventPropertyChanged();
      };
      BarVerti.Text = drawData.BarVerti.ToInteger().ToString();


      // 채우기      
      userFill = new User_BD_FillSetting();
      // The nested panel takes a list, so the layer's single FigureFill is wrapped in a one-item
      // list. Its changes are relayed as this control's own EventPropertyChanged.
      userFill.LoadData(FrmMain, drawEditor, new List<BD_FillSetting>() { drawData.GraphicLayer.FigureFill }, null, iasm.Module.GetAppResource("", "채우기", "", "", ""));
      userFill.EventPropertyChanged = (Item) => { FireEventPropertyChanged(); };
      sp.Children.Add(userFill);

      // 배경      
      userBack = new User_BD_FillSetting();
      userBack.LoadData(FrmMain, drawEditor, new List<BD_FillSetting>() { drawData.GraphicLayer.Background }, null, iasm.Module.GetAppResource("", "배경", "", "", ""));
      userBack.EventPropertyChanged = (Item) => { FireEventPropertyChanged(); };
      sp.Children.Add(userBack);

      // This runs last so that both alignment editors are already styled and placed before their
      // visibility is set.
      DirectCheckUI();
    }

    /// <summary>
    /// Only Right and Up are handled. Right shows the vertical alignment editor and Up shows the
    /// horizontal one. Any other direction leaves both visibilities as they were, which right after
    /// LoadData is WPF's default Visible.
    /// </summary>
    public void DirectCheckUI()
    {
      // 방향에 따라서 Hori / Verti 나누기
      switch (drawData.Direct)
      {
        case BD_BarDirect.Right:
          BarVerti.Visibility = Visibility.Visible;
          BarHori.Visibility = Visibility.Collapsed;
          break;
        case BD_BarDirect.Up:
          BarVerti.Visibility = Visibility.Collapsed;
          BarHori.Visibility = Visibility.Visible;
          break;
      }
    }
  }
}
