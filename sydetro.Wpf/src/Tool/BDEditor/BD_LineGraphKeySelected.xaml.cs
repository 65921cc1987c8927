/*
 * Modal dialog that edits one graph key's settings directly on a BD_GraphKeys object. LoadData
 * must be called before the window is shown. It snapshots that object, hosts a User_KeySelected
 * control in br, and builds either line-and-point format controls or a single name field in sp,
 * depending on the key type. Each control's change handler writes straight into DrawData, so edits
 * apply as they are made. Cancel, or closing through the frame, rolls them back from the snapshot;
 * OK closes only when BD_DEFINE still knows the key.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Interop;
using Xceed.Wpf.Toolkit;
using sydetro.Type;
using sydetro.Wpf.Tool.UI;
using System.Windows.Media.Effects;

namespace sydetro.Wpf.Tool.BDEditor
{
  public partial class BD_LineGraphKeySelected : Window
  {
    FrmSet FrmMain = null;
    DrawEditor drawEditor = null;
    BD_Project Pdata = null;
    /// <summary>
    /// The key being edited, supplied by LoadData; every handler below writes into this object in
    /// place.
    /// </summary>
    public BD_GraphKeys DrawData = null;
    User_KeySelected user_key = null;
    /// <summary>
    /// Decides which group of format controls LoadData builds: Normal gets line and point settings,
    /// Title gets only a display name.
    /// </summary>
    User_BD_GraphKeys.keyTypes keytype;

    /// <summary>
    /// The input boxes are created once with the window and only styled and placed into sp by
    /// LoadData.
    /// </summary>
    public TextBoxEx UsedLine = new TextBoxEx();
    public TextBoxEx LineColor = new TextBoxEx();
    public TextBoxEx LineWidth = new TextBoxEx();
    public TextBoxEx LineDash = new TextBoxEx();
    public TextBoxEx KeyDisplay = new TextBoxEx();
    TextBoxEx PointUsed = new TextBoxEx();
    TextBoxEx PointSize = new TextBoxEx();
    TextBoxEx PointColor = new TextBoxEx();

    #region 설정

    /// <summary>
    /// Sets a fixed 800 by 320, non-resizable window centred on the screen; the title and button
    /// captions come from GetAppResource by language key.
    /// </summary>
    public BD_LineGraphKeySelected()
    {
      InitializeComponent();
      this.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
      this.WindowStyle = System.Windows.WindowStyle.SingleBorderWindow;
      this.ResizeMode = System.Windows.ResizeMode.NoResize;

      this.Width = 800; this.Height = 320;
      this.Title = iasm.Module.GetAppResource(iasm.Langs.KEY.K_SET, "키 설정", "", "");

      btnokay.Text = iasm.Module.GetAppResource(iasm.Langs.KEY.S_OK, "확인", "", "");
      btncancel.Text = iasm.Module.GetAppResource(iasm.Langs.KEY.S_CANCEL, "취소", "", "");
    }

    /// <summary>
    /// m_DrawData must not be null, because its KeyInfo and format values are read without a check.
    /// Call this once per window, since every call appends another set of groups to sp.
    /// </summary>
    public void LoadData(FrmSet m_FrmMain, DrawEditor m_drawEditor, BD_Project m_Pdata, BD_GraphKeys m_DrawData, List<PointDataClassify> m_DataType, User_BD_GraphKeys.keyTypes m_keytype)
    {
      this.FrmMain = m_FrmMain;
      this.drawEditor = m_drawEditor;
      this.Pdata = m_Pdata;
      this.DrawData = m_DrawData;
      this.keytype = m_keytype;

      // The snapshot is taken before any control writes into DrawData, so SaveTempRestore on
      // cancel can bring back the values as they were on entry.
      if (this.DrawData != null) this.DrawData.SaveTempData();

      // The key picker gets the key's current KeyInfo and the list of data classifications, and is
      // shown inside br.
      user_key = new User_KeySelected(this.FrmMain, this.drawEditor, this.Pdata);
      user_key.LoadData(DrawData.KeyInfo, m_DataType);
      br.Child = user_key;
      // A keyTypes value other than Normal or Title leaves sp without any format controls, while
      // the key picker is still shown.
      switch (keytype)
      {
        case User_BD_GraphKeys.keyTypes.Normal:
          {
            sp.Children.Add(DrawEditorStyle.GroupCreate(iasm.Module.GetAppResource(iasm.Langs.KEY.S_FORMAT_LINE, "서식-선", "", ""), DrawEditorStyle.Style_SettingTitleSize, DrawEditorStyle.Style_SettingTitleColor.ToSolidColorBrush(), DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, new Thickness(0, 0, 0, 5)));
            // The first row holds only the on/off switch; the second holds color, width and dash,
            // which that switch dims.
            sp.Children.Add(DrawEditorStyle.GroupitemCreate(true, false, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, DrawEditorStyle.Style_SettingTextboxLeftMargin, new Thickness(5, 0, 0, 0), new FrameworkElement[] { UsedLine }));
            sp.Children.Add(DrawEditorStyle.GroupitemCreate(true, true, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, DrawEditorStyle.Style_SettingTextboxLeftMargin, new Thickness(5, 0, 0, 0), new FrameworkElement[] { LineColor, LineWidth, LineDash }));
            DrawEditorStyle.TextBoxExStyle(UsedLine, iasm.Module.GetAppResource(iasm.Langs.KEY.SYSTEM_USED_YN, "사용 여부", "", ""), DrawEditorStyle.Style_SettingTextboxHeadWidth, InputMode.BOOLL, DrawEditorStyle.Style_SettingTextboxWidth);
            UsedLine.EventTextChanged = (e) =>
            {
              DrawData.UsedLine = e.Text.ToBool();
              // Switching the line off only dims the three line controls through OpacityDisable;
              // their values stay in DrawData.
              if (DrawData.UsedLine == true) ixsaFen.Visual.OpacityEnable(new UIElement[] { LineColor, LineWidth, LineDash });
              else ixsaFen.Visual.OpacityDisable(new UIElement[] { LineColor, LineWidth, LineDash });
            };
            UsedLine.Text = DrawData.UsedLine.ToString();

            DrawEditorStyle.TextBoxExStyle(LineColor, iasm.Module.GetAppResource(iasm.Langs.KEY.SYSTEM_COLOR, "색상", "", ""), DrawEditorStyle.Style_SettingTextboxHeadWidth, InputMode.Color, DrawEditorStyle.Style_SettingTextboxWidth);
            LineColor.EventTextChanged = (e) =>
            {
              // The color box works with ARGB text, converted in both directions by
              // ToStringARGBToColor and ToSystemColorTransMediaColor.
              DrawData.LineColor = e.Text.ToStringARGBToColor();
            };
            LineColor.Text = DrawData.LineColor.ToSystemColorTransMediaColor();
            DrawEditorStyle.TextBoxExStyle(LineWidth, iasm.Module.GetAppResource(iasm.Langs.KEY.SYSTEM_WIDTH, "두께", "", ""), DrawEditorStyle.Style_SettingTextboxHeadWidth, InputMode.DOUBLE, DrawEditorStyle.Style_SettingTextboxWidth);
            // The width is given the bounds 0.1 and 20 as a two-element array; the point size
            // below uses the same pair.
            LineWidth.NumberArea = new double[] { 0.1, 20 };
            LineWidth.EventTextChanged = (e) => { DrawData.LineWidth = e.Text.ToDouble(); };
            LineWidth.Text = DrawData.LineWidth.ToString();

            DrawEditorStyle.TextBoxExStyle(LineDash, iasm.Module.GetAppResource(iasm.Langs.KEY.SYSTEM_DASH, "대시", "", ""), DrawEditorStyle.Style_SettingTextboxHeadWidth, InputMode.ComboSelect, DrawEditorStyle.Style_SettingTextboxWidth);
            LineDash.IsComboxCustomMode = true;
            LineDash.Control_ComboBox.ItemContainerStyle = this.TryFindResource("ComboBoxItemStyle1") as Style;

            // Builds one combo item per BD_LineDashTypes entry in the common code list. Each item
            // is an image of a 30-unit black line drawn in that dash style, with the enum value
            // kept in Tag, so the selection maps back to a dash type without any text.
            List<NameValue> list = SystemCOMMCODEINFO.GetCommCodeListNameValue(typeof(BD_LineDashTypes));
            ItemPaintArgs drawItem = new ItemPaintArgs();
            for (int i = 0; i < list.Count; i++)
            {
              // The code list stores the value as text or a number, so it is converted to an
              // integer and then cast to the enum.
              BD_LineDashTypes tag = (BD_LineDashTypes)list[i].Value.ToInteger();
              DrawingVisual drawingVisual = new DrawingVisual();
              using (DrawingContext dc = drawingVisual.RenderOpen())
              {
                Pen drawline = drawItem.GetWPFLineDashStyle(System.Drawing.Color.Black, 1, tag);
                dc.DrawLine(drawline, new System.Windows.Point(0, 0), new System.Windows.Point(30, 0));
              }
              DrawingImage drawingImage = new DrawingImage(drawingVisual.Drawing);
              Image image = new Image();
              image.Stretch = System.Windows.Media.Stretch.Uniform;
              image.Source = drawingImage;
              // Five units are added to the drawing's own height so the thin line preview has some
              // room inside its combo row.
              image.Height = drawingImage.Height + 5;
              image.Tag = tag;
              LineDash.Control_ComboBox.Items.Add(image);
            }
            LineDash.EventTextChanged = (e) =>
            {
              // With no selected item, DrawData.LineDash is left as it was.
              if (e.Control_ComboBox.SelectedItem != null)
              {
                DrawData.LineDash = (BD_LineDashTypes)(e.Control_ComboBox.SelectedItem as Image).Tag;
              }
            };
            // Selects the item whose Tag equals the stored dash type.
            for (int i = 0; i < LineDash.Control_ComboBox.Items.Count; i++)
            {
              BD_LineDashTypes tag = (BD_LineDashTypes)(LineDash.Control_ComboBox.Items[i] as Image).Tag;
              if (tag == DrawData.LineDash)
              {
                LineDash.Control_ComboBox.SelectedIndex = i;
                break;
              }
            }
            // When no item matches the stored dash type, the first item is shown instead. An empty
            // list leaves the combo with nothing selected.
            if (LineDash.Control_ComboBox.SelectedIndex == -1)
            {
              if (LineDash.Control_ComboBox.Items.Count == 0) { /*pass*/ }
              else LineDash.Control_ComboBox.SelectedIndex = 0;
            }

            // The point settings are created on demand, so the point controls below always have an
            // object to read and write. The new object becomes part of DrawData.
            if (DrawData.Point == null) DrawData.Point = new BD_PointSetting();
            sp.Children.Add(DrawEditorStyle.GroupCreate(iasm.Module.GetAppResource(iasm.Langs.KEY.S_FORMAT_POINT, "서식-점", "", ""), DrawEditorStyle.Style_SettingTitleSize, DrawEditorStyle.Style_SettingTitleColor.ToSolidColorBrush(), DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, new Thickness(0, 0, 0, 5)));
            sp.Children.Add(DrawEditorStyle.GroupitemCreate(true, false, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, DrawEditorStyle.Style_SettingTextboxLeftMargin, new Thickness(5, 0, 0, 0), new FrameworkElement[] { PointUsed }));
            sp.Children.Add(DrawEditorStyle.GroupitemCreate(true, true, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, DrawEditorStyle.Style_SettingTextboxLeftMargin, new Thickness(5, 0, 0, 0), new FrameworkElement[] { PointColor, PointSize }));
            DrawEditorStyle.TextBoxExStyle(PointUsed, iasm.Module.GetAppResource(iasm.Langs.KEY.SYSTEM_USED_YN, "사용 여부", "", ""), DrawEditorStyle.Style_SettingTextboxHeadWidth, InputMode.BOOLL, DrawEditorStyle.Style_SettingTextboxWidth);
            PointUsed.EventTextChanged = (e) =>
            {
              DrawData.Point.Used = e.Text.ToBool();
              // As with the line, turning points off only dims the size and color boxes and keeps
              // their values.
              if (DrawData.Point.Used == true) ixsaFen.Visual.OpacityEnable(new UIElement[] { PointSize, PointColor });
              else ixsaFen.Visual.OpacityDisable(new UIElement[] { PointSize, PointColor });
            };
            PointUsed.Text = DrawData.Point.Used.ToString();
            DrawEditorStyle.TextBoxExStyle(PointColor, iasm.Module.GetAppResource(iasm.Langs.KEY.SYSTEM_COLOR, "색상", "", ""), DrawEditorStyle.Style_SettingTextboxHeadWidth, InputMode.Color, DrawEditorStyle.Style_SettingTextboxWidth);
            PointColor.EventTextChanged = (e) =>
            {
              DrawData.Point.PointColor = e.Text.ToStringARGBToColor();
            };
            PointColor.Text = DrawData.Point.PointColor.ToSystemColorTransMediaColor();
            DrawEditorStyle.TextBoxExStyle(PointSize, iasm.Module.GetAppResource(iasm.Langs.KEY.SYSTEM_SIZE, "크기", "", ""), DrawEditorStyle.Style_SettingTextboxHeadWidth, InputMode.DOUBLE, DrawEditorStyle.Style_SettingTextboxWidth);
            PointSize.NumberArea = new double[] { 0.1, 20 };
            PointSize.EventTextChanged = (e) => { DrawData.Point.PointSize = e.Text.ToDouble(); };
            PointSize.Text = DrawData.Point.PointSize.ToString();
          }
          break;
        case User_BD_GraphKeys.keyTypes.Title:
          {
            sp.Children.Add(DrawEditorStyle.GroupCreate(iasm.Module.GetAppResource(iasm.Langs.KEY.S_FORMAT, "서식", "", ""), DrawEditorStyle.Style_SettingTitleSize, DrawEditorStyle.Style_SettingTitleColor.ToSolidColorBrush(), DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, new Thickness(0, 0, 0, 5)));
            sp.Children.Add(DrawEditorStyle.GroupitemCreate(true, true, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, DrawEditorStyle.Style_SettingTextboxLeftMargin, new Thickness(5, 0, 0, 0), new FrameworkElement[] { KeyDisplay }));
            DrawEditorStyle.TextBoxExStyle(KeyDisplay, iasm.Module.GetAppResource(iasm.Langs.KEY.SYSTEM_NAME, "명칭", "", ""), DrawEditorStyle.Style_SettingTextboxHeadWidth, InputMode.STRING, DrawEditorStyle.Style_SettingTextboxWidth);
            KeyDisplay.EventTextChanged = (e) =>
            {
              // The text is stored exactly as typed, including an empty string.
              DrawData.KeyDisplay = e.Text;
            };
            KeyDisplay.Text = DrawData.KeyDisplay;
          }
          break;
      }
    }
    #endregion

    #region 확인,취소

    /// <summary>
    /// 확인을 클릭한다.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btnokay_Click(object sender, RoutedEventArgs e)
    {
      // The key chosen in the picker must still be defined in BD_DEFINE. If it is not, an error is
      // shown and the dialog stays open with all edits still applied.
      KeyInfo keyinfo = BD_DEFINE.GetKeyInfo(DrawData.KeyInfo.Key);
      if (keyinfo == null)
      {
        MessageBoxEx.Show(iasm.Module.GetAppResource(iasm.Langs.KEY.DATA_KEY_NOT_CONTAINS, "키 값이 존재 하지 않습니다.", "", ""), MessageBoxButton.OK, MessageBoxImage.Error);
        return;
      }
      DialogResult = true;
      Close();
    }

    /// <summary>
    /// 취소한다.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btncancel_Click(object sender, RoutedEventArgs e)
    {
      // The snapshot is restored before DialogResult is set, so the caller never sees cancelled
      // edits.
      if (this.DrawData != null) this.DrawData.SaveTempRestore();
      DialogResult = false;
      Close();
    }

    /// <summary>
    /// Restores here only while DialogResult is still null. Cancel has already restored and set
    /// false, and OK sets true, so the snapshot is restored at most once per close.
    /// </summary>
    protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
    {
      // Closing through the window frame leaves DialogResult unset; treat it like Cancel.
      if (DialogResult == null && this.DrawData != null)
        this.DrawData.SaveTempRestore();
      base.OnClosing(e);
    }
    #endregion
  }
}
