/*
 * Provides two editor controls that write changes directly into model objects supplied by the
 * caller. User_BD_PointSetting edits the shape and colour of a start point and an end point. Its
 * shape combo holds one rendered preview image per BD_PointStyleFlag value and keeps that value in
 * each image's Tag. Every edit reports both point objects to the host. User_KeySelected shows the
 * current mapping key of a BD_Keyinfo in a read-only box next to a button. The button opens a key
 * selection window and, when it returns OK, rewrites the key, version, sub name and key type, then
 * refreshes the text.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.ComponentModel;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using sydetro.Type;
using sydetro.Wpf.Tool.UI;
using static sydetro.iasm;
using InputMode = sydetro.Type.InputMode;

namespace sydetro.Wpf.Tool.BDEditor
{
    /// <summary>
    /// User_BD_PointSetting.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class User_BD_PointSetting : UserControl
    {
        FrmSet FrmMain;
        
        DrawEditor drawEditor; 
        #region FireEvent
        /// <summary>
        /// Passes both point objects on every edit, whichever one changed. These are the same
        /// instances given to the constructor, already updated in place.
        /// </summary>
        void FireEventPropertyChanged()
        {
            if (EventPropertyChanged != null) EventPropertyChanged(Start, End);

        }
        #endregion

        /// <summary>
        /// Caller-owned settings. Edits are written into these referenced objects rather than into
        /// copies made here.
        /// </summary>
        BD_PointSetting Start = null;
        BD_PointSetting End = null;
        /// <summary>
        /// Single callback slot that receives Start first and End second.
        /// </summary>
        public Action<BD_PointSetting, BD_PointSetting> EventPropertyChanged = null;

        #region Control
        /// <summary>
        /// Created in field initializers, so they already exist when the constructor hands them to
        /// PointStyleSET.
        /// </summary>
        TextBoxEx txtexStart_Color = new TextBoxEx();
        TextBoxEx txtexStart_Shape = new TextBoxEx();
        TextBoxEx txtexEnd_Color = new TextBoxEx();
        TextBoxEx txtexEnd_Shape = new TextBoxEx();
        #endregion

        /// <summary>
        /// Styles and wires the editors first, then lays them out: a heading and one row for each
        /// point, with each row holding the colour box followed by the shape combo.
        /// </summary>
        public User_BD_PointSetting(FrmSet m_FrmMain, DrawEditor m_drawEditor, BD_PointSetting m_Start, BD_PointSetting m_End)
        {
            InitializeComponent();
            FrmMain = m_FrmMain;
            Start = m_Start;
            End = m_End;
            
            drawEditor = m_drawEditor;

            // Each call binds one pair of controls to one point object, so the start and end
            // editors never share a target.
            PointStyleSET(Start, txtexStart_Shape, txtexStart_Color);
            PointStyleSET(End, txtexEnd_Shape, txtexEnd_Color);
            this.sp.Children.Add(DrawEditorStyle.GroupCreate(
                                                                Module.GetAppResource("", "시작 점")
                                                                , DrawEditorStyle.Style_SettingTitleSize
                                                                , DrawEditorStyle.Style_SettingTitleColor.ToSolidColorBrush()
                                                                , DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush()
                                        , 1
                                , new Thickness(0, 0, 0, 10)
                                                                )
                                                                );
            this.sp.Children.Add(DrawEditorStyle.GroupitemCreate(true, true
                                                    , DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush()
                                                    , 1
                                                    , DrawEditorStyle.Style_SettingTextboxLeftMargin
                                                    , new Thickness(5, 0, 0, 0)
                                                    , txtexStart_Color
                                                    , txtexStart_Shape
                                                )
                                                );
            this.sp.Children.Add(DrawEditorStyle.GroupCreate(
                                                                Module.GetAppResource("", "끝 점")
                                                                , DrawEditorStyle.Style_SettingTitleSize
                                                                , DrawEditorStyle.Style_SettingTitleColor.ToSolidColorBrush()
                                                                , DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush()
                                        , 1
                                , new Thickness(0, 10, 0, 10)
                                                                )
                                                                );
            this.sp.Children.Add(DrawEditorStyle.GroupitemCreate(true, true
                                                    , DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush()
                                                    , 1
                                                    , DrawEditorStyle.Style_SettingTextboxLeftMargin
                                                    , new Thickness(5, 0, 0, 0)
                                                    , txtexEnd_Color
                                                    , txtexEnd_Shape
                                                )
                                                );

        }

        /// <summary>
        /// Fills the shape combo with preview images and wires both controls to Data. Inside this
        /// method, Color names the TextBoxEx parameter, not the System.Drawing type. A selection is
        /// mapped back to a flag through each image's Tag, so the item order comes from
        /// GetCommCodeListNameValue and not from the enum's declaration.
        /// </summary>
        private void PointStyleSET(BD_PointSetting Data, TextBoxEx ShapeType, TextBoxEx Color)
        {
            DrawEditorStyle.TextBoxExStyle(ShapeType, Module.GetAppResource("", "모양")
                                                           , DrawEditorStyle.Style_SettingTextboxHeadWidth
                                                           , InputMode.Combo
                                                           , DrawEditorStyle.Style_SettingTextboxWidth);
            // The combo is filled by hand below with Image controls, after custom mode is turned
            // on and NormalCreateComboBox has run.
            ShapeType.IsComboxCustomMode = true;
            ShapeType.NormalCreateComboBox();
            foreach (NameValue item in SystemCOMMCODEINFO.GetCommCodeListNameValue(typeof(BD_PointStyleFlag)))
            {
                // Value is converted with ToInteger and cast to BD_PointStyleFlag. A C# enum cast
                // accepts any integer, so a Value that matches no named flag still produces an
                // item.
                var type = (BD_PointStyleFlag)item.Value.ToInteger();
                DrawingGroup drawingGroup = new DrawingGroup();
                using (DrawingContext drawingContext = drawingGroup.Open())
                {
                    // None has no shape to draw, so it is shown as the word "None" in Tahoma at
                    // size 7.
                    if (type == BD_PointStyleFlag.None)
                    {
                        FormattedText formattedText = new FormattedText("None"
                                                                        , System.Globalization.CultureInfo.GetCultureInfo("en-us")
                                                                        , FlowDirection.LeftToRight
                                                                        , new Typeface("tahoma")
                                                                        , 7
                                                                        , System.Windows.Media.Brushes.Black
                                                                        );
                        drawingContext.DrawText(formattedText, new System.Windows.Point(0, 0));
                    }
                    else
                    {
                        // Every other style is drawn by DrawPointStyle into the open context. It
                        // is drawn in black at size 10 inside a 10 by 10 rectangle, using a
                        // GraphicData and Canvas created only for this preview.
                        System_Drawing.DrawPointStyle(new ItemPaintArgs(new GraphicData(new System.Windows.Size(100, 100), new System.Windows.Controls.Canvas(), 1, 1), drawingContext, BDEditorViewTypes.Design, null,null)
                                                        , new Rect(new System.Windows.Size(10, 10))
                                                        , type
                                                        , 10
                                                        , new PointF(0, 0)
                                                        , System.Drawing.Color.Black
                                                        );
                            
                    }
                    drawingContext.Close();
                }
                // Use a DrawingImage and an Image control to display the drawing.
                DrawingImage geometryImage = new DrawingImage(drawingGroup);
                // Uniform stretch to a height of 12 scales both the text and shape previews to one
                // row height. Tag keeps the flag that the selection handler and the
                // initial-selection loop read back.
                System.Windows.Controls.Image image = new System.Windows.Controls.Image();
                image.Stretch = Stretch.Uniform;
                image.Source = geometryImage;
                image.Height = 12;
                image.Tag = type;
                ShapeType.Control_ComboBox.Items.Add(image);
            }
            // Ignores a null selection. Otherwise it casts the selected Image's Tag back to
            // BD_PointStyleFlag and stores it as Data.PointStyle.
            ShapeType.EventTextChanged = (e) =>
            {
                if(e.Control_ComboBox.SelectedItem != null)
                {
                    Data.PointStyle = (BD_PointStyleFlag)((e.Control_ComboBox.SelectedItem) as System.Windows.Controls.Image).Tag;
                    FireEventPropertyChanged();
                }
            };
            // Selects the first item whose Tag equals the stored style. If no item matches,
            // SelectedIndex is left as it was.
            for (int i = 0; i < ShapeType.Control_ComboBox.Items.Count; i++)
            {
                var type = (BD_PointStyleFlag)((ShapeType.Control_ComboBox.Items[i]) as System.Windows.Controls.Image).Tag;
                if (type == Data.PointStyle)
                {
                    ShapeType.Control_ComboBox.SelectedIndex = i;
                    break;
                }
            }


            DrawEditorStyle.TextBoxExStyle(Color, Module.GetAppResource("", "색상")
                                                           , DrawEditorStyle.Style_SettingTextboxHeadWidth
                                                           , InputMode.Color
                                                           , DrawEditorStyle.Style_SettingTextboxWidth);
            // Colour edits go through ToStringARGBToColor into PointColor, and then the host is
            // notified with both points.
            Color.EventTextChanged = (e) =>
            {
                Data.PointColor = e.Text.ToStringARGBToColor();
                FireEventPropertyChanged();
            };
            Color.Text = Data.PointColor.ToSystemColorTransMediaColor();
        }
    }
    public partial class User_KeySelected : UserControl
    {
        FrmSet FrmMain;
        
        DrawEditor drawEditor; 
        /// <summary>
        /// Passed in by the constructor and kept for the life of the control.
        /// </summary>
        BD_Project Project; 
        /// <summary>
        /// The key being edited. LoadData sets it, and BtnKeyinfo_Click rewrites it in place.
        /// </summary>
        BD_Keyinfo DataInfo = null;
        /// <summary>
        /// Handed to the selection window as its rangeData.
        /// </summary>
        List<PointDataClassify> DataType = null;

        #region control
        /// <summary>
        /// Public, so the host can reach the read-only key box.
        /// </summary>
        public TextBoxEx Keyinfo = new TextBoxEx();
        /// <summary>
        /// Created at field initialization, with its label taken from an app resource. Its width
        /// and Click handler are set in the constructor.
        /// </summary>
        WindowButton btnKeyinfo = new WindowButton() { FontSize = 13, Text = Module.GetAppResource("", "선택") };
    #endregion

        /// <summary>
        /// Public and read only by LoadData for the group heading, so a different title must be
        /// assigned before LoadData runs.
        /// </summary>
        public string TitleName = Module.GetAppResource("", "매핑키");
        /// <summary>
        /// Only sizes and wires the button. Nothing is placed until LoadData, because the layout
        /// depends on the key type.
        /// </summary>
        public User_KeySelected(FrmSet m_FrmMain, DrawEditor m_drawEditor,BD_Project m_Project)
        {
            InitializeComponent();
            this.FrmMain = m_FrmMain;
            drawEditor = m_drawEditor;
            Project = m_Project;

            btnKeyinfo.Width = 45;
            btnKeyinfo.Click += BtnKeyinfo_Click;
        }
        /// <summary>
        /// Adds the heading, and then adds the read-only box and button only for Key and SubKey.
        /// For any other KeyType only the heading appears and the button is never added. Like the
        /// other editors it appends without clearing, so it expects one call.
        /// </summary>
        public void LoadData(BD_Keyinfo m_DataInfo, List<PointDataClassify> m_DataType)
        {
            DataInfo = m_DataInfo;
            DataType = m_DataType;

            sp.Children.Add(DrawEditorStyle.GroupCreate(
                            TitleName
                            , DrawEditorStyle.Style_SettingTitleSize
                            , DrawEditorStyle.Style_SettingTitleColor.ToSolidColorBrush()
                            , DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush()
                            , 1
                , new Thickness(0, 0, 0, 5)
                            )
                            );
            // Key and SubKey share one case, so both get the same box-and-button layout.
            switch (DataInfo.KeyType)
            {
                case BD_KeyTypes.Key:
                case BD_KeyTypes.SubKey:
                    {
                        // Styled with an empty header and InputMode.ReadOnly. The inner TextBox,
                        // when it exists, is also made read-only, so the key can only change
                        // through the button.
                        DrawEditorStyle.TextBoxExStyle(Keyinfo, ""                                                                
                                                                , 0
                                                                , InputMode.ReadOnly
                                                                , double.NaN);
                        Keyinfo.Height = 28;
                        if(Keyinfo.Control_TextBox != null) Keyinfo.Control_TextBox.IsReadOnly = true;
                        Keyinfo.ControllTextAlignment = System.Windows.TextAlignment.Left;
                        // Fills the box before it is added to the grid.
                        RefreshKeyInfo(DataInfo);

                        // Places the text in column 0 and the button in column 1, both in row 0 of
                        // Maingr.
                        Grid.SetColumn(Keyinfo, 0);
                        Grid.SetColumn(btnKeyinfo, 1);
                        Grid.SetRow(Keyinfo, 0);
                        Grid.SetRow(btnKeyinfo, 0);
                        Maingr.Children.Add(Keyinfo);
                        Maingr.Children.Add(btnKeyinfo);
                        break;
                    }
            }
        }
        /// <summary>
        /// Key shows the text BD_DEFINE builds from the key's setting. SubKey shows the key and sub
        /// name joined by " - "; for example, Key "K1" with GroupSubName "Col" gives "K1 - Col".
        /// Any other key type leaves the text as it was.
        /// </summary>
        private void RefreshKeyInfo(BD_Keyinfo Value)
        {
            switch (Value.KeyType)
            {
                case BD_KeyTypes.Key:
                    {
                        Keyinfo.Text = BD_DEFINE.ToText(BD_DEFINE.GetKeySetting(Value));
                        break;
                    }
                case BD_KeyTypes.SubKey:
                    {
                        Keyinfo.Text = Value.Key + " - " + Value.GroupSubName;
                        break;
                    }
            }
        }
        /// <summary>
        /// Opens the key selection window, seeded with the current key when there is one, and on OK
        /// copies the first selected entry into DataInfo. A null window, a result other than OK, or
        /// an empty selection each return before DataInfo is touched.
        /// </summary>
        private void BtnKeyinfo_Click(object sender, RoutedEventArgs e)
        {
            switch (DataInfo.KeyType)
            {
                case BD_KeyTypes.Key:
                case BD_KeyTypes.SubKey:
                    {
                        var winInfo = new BDSystemKeySelectWindow();
                        winInfo.rangeData = this.DataType;
                        // When a key is set, it is passed as LastSelectedKey in a one-entry
                        // SortedList keyed by Key, with GroupSubName as its column name.
                        if (!DataInfo.Key.IsNullOrEmpty())
                        {
                            var lst = new SortedList<string, KeySelectInfo>();
                            lst.Add(DataInfo.Key, new KeySelectInfo() { Key = DataInfo.Key, ColumnName = DataInfo.GroupSubName });
                            winInfo.LastSelectedKey = lst;
                        }
                        // BD_ShowSystemWindow is given the editor, the KeySelect window type and
                        // the prepared info.
                        var winform = sydetro.Type.BD_DEFINE.BD_ShowSystemWindow(this.drawEditor, BD_SystemWindow.KeySelect, "", winInfo);
                        if (winform == null) return;
                        if (winform.ShowDialog() != System.Windows.Forms.DialogResult.OK) return;
                        // The selection is read through the property named SelectedKey as a
                        // SortedList of KeySelectInfo.
                        var SelectResult = winform.GetPropertyValue("SelectedKey") as SortedList<string, KeySelectInfo>;
                        if (SelectResult.Count < 1) return;
                        // Only the first value is used. A SortedList orders entries by key, so
                        // with several entries this is the one whose key sorts lowest; of "B2" and
                        // "A1", "A1" is taken.
                        var value = SelectResult.Values[0];
                        // The stored Key is the setting's UKey rather than the string the window
                        // returned, and Version is taken from that same setting.
                        var valueData = sydetro.Type.BD_DEFINE.GetKeySetting(value.Key);
                        DataInfo.Key = valueData.UKey;
                        DataInfo.Version = valueData.Version;
                        DataInfo.GroupSubName = value.ColumnName;
                        // The key type follows the column name: an empty name means Key and any
                        // name means SubKey, so a selection can switch the type either way.
                        if(DataInfo.GroupSubName.IsNullOrEmpty()) DataInfo.KeyType = BD_KeyTypes.Key;
                        else DataInfo.KeyType = BD_KeyTypes.SubKey;
                        // Refreshes the read-only box so it shows the new key in the format for
                        // its possibly changed type.
                        RefreshKeyInfo(DataInfo);
                        break;
                    }
            }
        }
    }
    
}
