/*
 * Builds the settings panel for a BD_ShaftCenterLine. LoadData lays out three titled groups in sp
 * (reference mode, sensor scale and boundary circle), then styles nine TextBoxEx editors. It loads
 * each editor from DrawData and binds its EventTextChanged to write the parsed value back into
 * DrawData. Two selectors also drive other editors: the reference mode dims or enables the X/Y
 * reference fields, and the boundary switch dims or enables the position and clearance fields.
 * Only the boundary switch and position edits raise EventPropertyChanged. The handlers capture
 * DrawData from LoadData's parameter instead of a field.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using sydetro.Type;
using InputMode = sydetro.Type.InputMode;

namespace sydetro.Wpf.Tool.BDEditor
{
  /// <summary>
  /// User_BD_ShaftCenterLine.xaml에 대한 상호 작용 논리
  /// </summary>
  public partial class User_BD_ShaftCenterLine : UserControl
  {
    // Ref모드
    Tool.UI.TextBoxEx RefMode = new Tool.UI.TextBoxEx();
    /// <summary>
    /// RefX and RefY go with the Custom reference mode, and the RefMode handler dims them when
    /// Default is chosen.
    /// </summary>
    Tool.UI.TextBoxEx RefY = new Tool.UI.TextBoxEx();
    Tool.UI.TextBoxEx RefX = new Tool.UI.TextBoxEx();
    // 센서 스케일
    Tool.UI.TextBoxEx X_SenSorScale = new Tool.UI.TextBoxEx();
    Tool.UI.TextBoxEx Y_SenSorScale = new Tool.UI.TextBoxEx();
    // Boundries 지름
    Tool.UI.TextBoxEx UseBoundaries = new Tool.UI.TextBoxEx();
    /// <summary>
    /// The boundary position and both clearances depend on UseBoundaries and are dimmed while it is
    /// off.
    /// </summary>
    Tool.UI.TextBoxEx XClearance = new Tool.UI.TextBoxEx();
    Tool.UI.TextBoxEx YClearance = new Tool.UI.TextBoxEx();
    Tool.UI.TextBoxEx BoundariesPos = new Tool.UI.TextBoxEx();


    /// <summary>
    /// This is raised with 0, and only after a UseBoundaries or BoundariesPos edit.
    /// </summary>
    public Action<int> EventPropertyChanged = null;

    void FireEventPropertyChanged()
    {
      EventPropertyChanged?.Invoke(0);
    }

    public User_BD_ShaftCenterLine()
    {
      InitializeComponent();
    }
    /// <summary>
    /// Call this once per instance, because every call appends the three group headers and their
    /// rows to sp again. Unlike the bar-graph panel's LoadData, the data object comes first here.
    /// </summary>
    public void LoadData(BD_ShaftCenterLine DrawData, DrawEditor drawEditor, FrmSet FrmMain)
    {
      #region Title CodeItem Setting
      //===============================
      sp.Children.Add(DrawEditorStyle.GroupCreate(iasm.Module.GetAppResource("", "REF모드", "", "", ""), DrawEditorStyle.Style_SettingTitleSize, DrawEditorStyle.Style_SettingTitleColor.ToSolidColorBrush(), DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, new Thickness(0, 0, 0, 5)));
      // RefMode gets a row of its own, and RefX and RefY share the following one.
      sp.Children.Add(DrawEditorStyle.GroupitemCreate(true, false, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, DrawEditorStyle.Style_SettingTextboxLeftMargin, new Thickness(5, 0, 0, 0), RefMode));
      sp.Children.Add(DrawEditorStyle.GroupitemCreate(true, true, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, DrawEditorStyle.Style_SettingTextboxLeftMargin, new Thickness(5, 0, 0, 0), RefX, RefY));
      //===============================
      sp.Children.Add(DrawEditorStyle.GroupCreate(iasm.Module.GetAppResource("", "센서 스케일", "", "", ""), DrawEditorStyle.Style_SettingTitleSize, DrawEditorStyle.Style_SettingTitleColor.ToSolidColorBrush(), DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, new Thickness(0, 0, 0, 5)));
      sp.Children.Add(DrawEditorStyle.GroupitemCreate(true, true, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, DrawEditorStyle.Style_SettingTextboxLeftMargin, new Thickness(5, 0, 0, 0), X_SenSorScale, Y_SenSorScale));
      //===============================
      sp.Children.Add(DrawEditorStyle.GroupCreate(iasm.Module.GetAppResource("", "원 지름", "", "", ""), DrawEditorStyle.Style_SettingTitleSize, DrawEditorStyle.Style_SettingTitleColor.ToSolidColorBrush(), DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, new Thickness(0, 0, 0, 5)));
      // The boundary group is ordered as the on/off switch, then the start position, then the X/Y
      // clearance pair.
      sp.Children.Add(DrawEditorStyle.GroupitemCreate(true, false, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, DrawEditorStyle.Style_SettingTextboxLeftMargin, new Thickness(5, 0, 0, 0), UseBoundaries));
      sp.Children.Add(DrawEditorStyle.GroupitemCreate(true, false, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, DrawEditorStyle.Style_SettingTextboxLeftMargin, new Thickness(5, 0, 0, 0), BoundariesPos));
      sp.Children.Add(DrawEditorStyle.GroupitemCreate(true, true, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, DrawEditorStyle.Style_SettingTextboxLeftMargin, new Thickness(5, 0, 0, 0), XClearance, YClearance));
      #endregion

      #region RefMode
      DrawEditorStyle.TextBoxExStyle(RefMode, iasm.Module.GetAppResource("", "기준 전압 성분", "", "", ""), DrawEditorStyle.Style_SettingTextboxHeadWidth, InputMode.SelectNum, DrawEditorStyle.Style_SettingTextboxWidth);
      RefMode.ListData = SystemCOMMCODEINFO.GetCommCodeListNameValue(typeof(BD_RefMode));
      // The integer parsed from the selection is cast straight to BD_RefMode, so the list entries
      // must carry that enum's numeric values.
      RefMode.EventTextChanged = (e) =>
      {
        DrawData.RefMode = (BD_RefMode)e.Text.ToInteger();

        // Default dims RefX/RefY and Custom re-enables them. Any other value leaves their opacity
        // unchanged, and this handler does not raise EventPropertyChanged.
        switch (DrawData.RefMode)
        {
          case BD_RefMode.Default:
            ixsaFen.Visual.OpacityDisable(RefX, RefY);
            break;
          case BD_RefMode.Custom:
            ixsaFen.Visual.OpacityEnable(RefX, RefY);
            break;
        }
      };
      // The handler is attached before the initial value is written. If this assignment raises a
      // change event, the handler already sees DrawData and can set the RefX/RefY opacity.
      RefMode.Text = DrawData.RefMode.ToInteger().ToString();

      DrawEditorStyle.TextBoxExStyle(RefX, iasm.Module.GetAppResource("", "X축", "", "", ""), DrawEditorStyle.Style_SettingTextboxHeadWidth, InputMode.FloatNum, DrawEditorStyle.Style_SettingTextboxWidth);
      // Reference, sensor scale and clearance values are parsed with ToFloat and stored without
      // raising EventPropertyChanged.
      RefX.EventTextChanged = (e) =>
      {
        DrawData.RefX = e.Text.ToFloat();
      };
      RefX.Text = DrawData.RefX.ToString();

      DrawEditorStyle.TextBoxExStyle(RefY, iasm.Module.GetAppResource("", "Y축", "", "", ""), DrawEditorStyle.Style_SettingTextboxHeadWidth, InputMode.FloatNum, DrawEditorStyle.Style_SettingTextboxWidth);
      RefY.EventTextChanged = (e) =>
      {
        DrawData.RefY = e.Text.ToFloat();
      };
      RefY.Text = DrawData.RefY.ToString();
      #endregion

      #region 센서 스케일
      // The X and Y scales share one row and are independent, so each handler writes only its own
      // axis.
      DrawEditorStyle.TextBoxExStyle(X_SenSorScale, iasm.Module.GetAppResource("", "X축", "", "", ""), DrawEditorStyle.Style_SettingTextboxHeadWidth, InputMode.FloatNum, DrawEditorStyle.Style_SettingTextboxWidth);
      X_SenSorScale.EventTextChanged = (e) =>
      {
        DrawData.X_SenSorScale = e.Text.ToFloat();
      };
      X_SenSorScale.Text = DrawData.X_SenSorScale.ToString();

      DrawEditorStyle.TextBoxExStyle(Y_SenSorScale, iasm.Module.GetAppResource("", "Y축", "", "", ""), DrawEditorStyle.Style_SettingTextboxHeadWidth, InputMode.FloatNum, DrawEditorStyle.Style_SettingTextboxWidth);
      Y_SenSorScale.EventTextChanged = (e) =>
      {
        DrawData.Y_SenSorScale = e.Text.ToFloat();
      };
      Y_SenSorScale.Text = DrawData.Y_SenSorScale.ToString();
      #endregion

      #region 원 지름

      DrawEditorStyle.TextBoxExStyle(UseBoundaries, iasm.Module.GetAppResource("", "사용 여부", "", "", ""), DrawEditorStyle.Style_SettingTextboxHeadWidth, InputMode.OX, DrawEditorStyle.Style_SettingTextboxWidth);
      // Turning the flag on enables the position and both clearances, and turning it off dims
      // them. The values themselves stay in DrawData either way.
      UseBoundaries.EventTextChanged = (e) =>
      {
        DrawData.UseBoundaries = e.Text.ToBool();
        if (DrawData.UseBoundaries)
          ixsaFen.Visual.OpacityEnable(BoundariesPos, XClearance, YClearance);
        else
          ixsaFen.Visual.OpacityDisable(BoundariesPos, XClearance, YClearance);
        // The notification comes after the opacity update, so listeners see the new flag already
        // stored in DrawData.
        FireEventPropertyChanged();
        
      };
      // The stored flag is written as bool.ToString text, "True" or "False", and is read back
      // through ToBool.
      UseBoundaries.Text = DrawData.UseBoundaries.ToString();

      // 시작 지점 위치
      DrawEditorStyle.TextBoxExStyle(BoundariesPos, iasm.Module.GetAppResource("", "시작 지점 위치", "", "", ""), DrawEditorStyle.Style_SettingTextboxHeadWidth, InputMode.SelectNum, DrawEditorStyle.Style_SettingTextboxWidth);
      // The start position list comes from the BD_BoundPos codes. The chosen integer is cast back
      // to that enum, and a notification follows.
      BoundariesPos.ListData = SystemCOMMCODEINFO.GetCommCodeListNameValue(typeof(BD_BoundPos));
      BoundariesPos.EventTextChanged = (e) =>
      {
        DrawData.BoundariesPos = (BD_BoundPos)e.Text.ToInteger();
        FireEventPropertyChanged();
      };
      BoundariesPos.Text = DrawData.BoundariesPos.ToInteger().ToString();


      DrawEditorStyle.TextBoxExStyle(XClearance, iasm.Module.GetAppResource("", "X축", "", "", ""), DrawEditorStyle.Style_SettingTextboxHeadWidth, InputMode.FloatNum, DrawEditorStyle.Style_SettingTextboxWidth);
      // Clearances are stored per axis as floats. For example, typing 2.5 in this field sets
      // XClearance to 2.5f and leaves YClearance unchanged.
      XClearance.EventTextChanged = (e) =>
      {
        DrawData.XClearance = e.Text.ToFloat();
      };
      XClearance.Text = DrawData.XClearance.ToString();

      DrawEditorStyle.TextBoxExStyle(YClearance, iasm.Module.GetAppResource("", "Y축", "", "", ""), DrawEditorStyle.Style_SettingTextboxHeadWidth, InputMode.FloatNum, DrawEditorStyle.Style_SettingTextboxWidth);
      YClearance.EventTextChanged = (e) =>
      {
        DrawData.YClearance = e.Text.ToFloat();
      };
      YClearance.Text = DrawData.YClearance.ToString();
      #endregion
    }
  }
}
