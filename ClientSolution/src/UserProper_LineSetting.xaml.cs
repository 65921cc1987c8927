// UTF-8 파일입니다. UTF-8로 수정하지 않으면 알수없는 문자로 표시됩니다.
// (유니코드: U+0000 ~ U+FFFF, UTF-8)
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Imaging;
using System.Linq;
using System.Media;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Effects;

using GraphicDrawingPannelLibrary;
using sydetro;
using sydetro.Type;
using sydetro.Wpf;
using sydetro.Wpf.Tool.UI;

using LibrarySolution;
using InputMode = sydetro.Type.InputMode;

namespace ClientSolution
{
    /// <summary>
    /// UserProper_LineSetting.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class UserProper_LineSetting : UserControl
    {
        /// <summary>
        /// Runtime오브젝트
        /// </summary>
        private ProjectData PData;

        /// <summary>
        /// 선 Runtime오브젝트
        /// </summary>
        private List<LineSetting> Data;

        /// <summary>
        /// 대상 도형
        /// </summary>
        private ShapeEx item;

        /// <summary>
        /// 실제 선 데이타
        /// </summary>
        private LineSetting LineData;


        #region "이벤트"
        /// <summary>
        /// 프로퍼티 값 변경 이벤트
        /// </summary>
        public System.Action<LineSetting, int> EventPropertyChanged = null;
        /// <summary>
        /// 프로퍼티 변경에 대한 이벤트 동작
        /// </summary>
        /// <param name="Data">대상 선</param>
        /// <param name="Index">선 Index번호</param>
        private void FireEventPropertyChanged(LineSetting Data, int Index)
        {
            // Subscribers receive a copy of the line as it was before the edit, plus the line's
            // position in the list passed to SETLineList; the live LineData already holds the new
            // value. If nothing is subscribed, the edit still happens but nobody is told.
            if (EventPropertyChanged != null) EventPropertyChanged(Data, Index);
        }
        #endregion

        #region "기본 한정란"
        /// <summary>
        /// 선 기기 한정값 배열
        /// </summary>
        private double[] LineThicknessRange = new double[] { 1, 20 };
        /// <summary>
        /// 선 기기모양 목록
        /// </summary>
        private List<NameValue> DrawLineDash = COMMCODEINFO.GetCommCodeListNameValue(typeof(LineDashType));
        /// <summary>
        /// 선 양식 목록
        /// </summary>
        private List<NameValue> DrawLineStyle = COMMCODEINFO.GetCommCodeListNameValue(typeof(LineStyleMode));
        #endregion

        #region "기본 변수"
        /// <summary>
        /// 라인 모양 숨김 여부
        /// </summary>
        private bool _isLineStyleHIDE = false;
        /// <summary>
        /// 라인 모양 숨김 여부
        /// </summary>
        public bool isLineStyleHIDE
        {
            // The setter is write-only and stores the flag. Hidden, unlike Collapsed, keeps the
            // style selector's layout space, so the surrounding rows do not shift when it is
            // hidden.
            set
            {
                _isLineStyleHIDE = value;
                if(_isLineStyleHIDE)
                {
                    txtstyle.Visibility = Visibility.Hidden;
                }
                else
                {
                    txtstyle.Visibility = Visibility.Visible;
                }
            }
        }
        /// <summary>
        /// 선 모양 숨김 여부
        /// </summary>
        public bool isLineDashHIDE
        {
            // The setter does not keep the value; it only switches the dash selector between
            // Hidden and Visible, so its layout space is kept either way.
            set
            {
                if (value == true)
                {
                    txtexdashkinds.Visibility = Visibility.Hidden;
                }
                else
                {
                    txtexdashkinds.Visibility = Visibility.Visible;
                }
            }
        }
        /// <summary>
        /// 선없음 보이기 여부
        /// </summary>
        public static readonly DependencyProperty IsLineUseForceProperty = DependencyProperty.Register("IsUseLineShow", typeof(bool), typeof(UserProper_LineSetting),
    new PropertyMetadata(UserProper_LineSettingCallback));
        /// <summary>
        /// The dependency property is registered under the name "IsUseLineShow", not under its
        /// field name. A bool property registered without a default value starts as false, and WPF
        /// does not run the callback for that default. Until the property is set, the line-use
        /// checkbox keeps whatever visibility the XAML gives it.
        /// </summary>
        [Description("선없음 보이기 여부"), Category("기타"), Browsable(true)]
        public bool IsUseLineShow
        {
            get
            {
                return (bool)GetValue(IsLineUseForceProperty);
            }
            set
            {
                SetValue(IsLineUseForceProperty, value);
            }
        }

        /// <summary>
        /// When this title changes, the callback copies it into the line-use checkbox's
        /// CheckBoxTitle. Setting it to null is ignored by the callback, so the previous title
        /// stays.
        /// </summary>
        public static readonly DependencyProperty IsUseCharTitleProperty = DependencyProperty.Register("IsUseCharTitle", typeof(string), typeof(UserProper_LineSetting),
    new PropertyMetadata(UserProper_LineSettingCallback));
        [Description("선없음 체크박스 이름변경"), Category("기타"), Browsable(true)]
        public string IsUseCharTitle
        {
            get
            {
                return (string)GetValue(IsUseCharTitleProperty);
            }
            set
            {
                SetValue(IsUseCharTitleProperty, value);
            }
        }

        /// <summary>
        /// The shared callback has no branch for this property. Setting it only stores the value,
        /// and any visible effect has to come through the stored value itself.
        /// </summary>
        public static readonly DependencyProperty GroupBoxTitleProperty = DependencyProperty.Register("GroupBoxTitle", typeof(string), typeof(UserProper_LineSetting),
    new PropertyMetadata(UserProper_LineSettingCallback));
        [Description("그룹박스이름"), Category("기타"), Browsable(true)]
        public string GroupBoxTitle
        {
            get
            {
                return (string)GetValue(GroupBoxTitleProperty);
            }
            set
            {
                SetValue(GroupBoxTitleProperty, value);
            }
        }

        /// <summary>
        /// 의존 프로퍼티 값 변경 처리
        /// </summary>
        /// <param name="d">대상 컨트롤</param>
        /// <param name="e">변경 정보</param>
        private static void UserProper_LineSettingCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // A null new value is dropped before the property is tested. Clearing a string
            // property therefore leaves the checkbox as it was.
            if (e.NewValue == null) return;
            if (e.NewValue == e.OldValue) return;
            UserProper_LineSetting control = d as UserProper_LineSetting;
            if (e.Property == IsLineUseForceProperty)
            {
                // True shows the line-use checkbox. False collapses it, so it also gives up its
                // layout space.
                if (e.NewValue.ToBool()) control.txtexlineuse.Visibility = Visibility.Visible;
                else control.txtexlineuse.Visibility = Visibility.Collapsed;
            }
            else if (e.Property == IsUseCharTitleProperty)
            {
                control.txtexlineuse.CheckBoxTitle = e.NewValue.ToString();
            }
        }
        #endregion

        #region "초기화"
        public UserProper_LineSetting()
        {
            InitializeComponent();
        }
        #endregion

        #region "UI Setting"
        /// <summary>
        /// [전체] 기본 설정
        /// </summary>
        /// <param name="m_item">대상 도형</param>
        /// <param name="m_Data">대상 선</param>
        /// <param name="m_PData">프로젝트 데이타</param>
        /// <param name="DIsplayData">표시 데이타</param>
        public void SETLineList(ShapeEx m_item, List<LineSetting> m_Data, ProjectData m_PData, params string[] DIsplayData)
        {
            // SETLineList must run before anything else in this control. Load and its handlers use
            // item for RefreshItem and PData for the color mode, and the selector handler indexes
            // Data.
            this.item = m_item;
            this.Data = m_Data;
            this.PData = m_PData;

            // Each entry pairs a caption with its 0-based index. With no captions passed, three
            // lines become "LINE1", "LINE2" and "LINE3" with values 0, 1 and 2. Captions, when
            // passed, must cover every line, because DIsplayData[i] is read for each i below
            // Data.Count.
            List<NameValue> NewNamePair = new List<NameValue>();
            for (int i = 0; i < Data.Count; i++)
            {
                if (DIsplayData.Length == 0) NewNamePair.Add(new NameValue("LINE" + (i + 1), i));
                else NewNamePair.Add(new NameValue(DIsplayData[i], i));
            }

            txtlinenumber.ListData = NewNamePair;
            // The selector's text is read as the chosen list index, and the line at that index is
            // loaded into the editors. A value of -1 and a value equal to Data.Count are both
            // ignored, so neither one replaces the loaded line.
            txtlinenumber.EventTextChanged = new Action<object>(e1 =>
            {
                int index = txtlinenumber.Text.ToInteger();
                if (index == -1) return;
                if (index == Data.Count) return;
                else Load(Data[index], index);
            });

            // Setting the text to "0" selects the first entry, so Data[0] is the line that gets
            // loaded through the handler above. With an empty list nothing is selected and Load
            // never runs.
            if (NewNamePair.Count != 0) txtlinenumber.Text = "0";
            // With one line or none there is nothing to choose between, so the selector is
            // collapsed. The first line is still loaded through the "0" assignment above.
            if (Data.Count <= 1) txtlinenumber.Visibility = System.Windows.Visibility.Collapsed;
        }

        /// <summary>
        /// [선] 기본 설정
        /// </summary>
        /// <param name="m_LineData">선 Runtime오브젝트</param>
        /// <param name="m_Index">선 Index번호</param>
        private void Load(LineSetting m_LineData, int m_Index)
        {
            // Every handler below reads the LineData field rather than the parameter, so it always
            // acts on the line loaded most recently. Each Load call replaces every handler, which
            // keeps the captured m_Index matched to that line.
            this.LineData = m_LineData;
            // Each field handler follows the same order: compare with LineData, snapshot a copy,
            // write the new value, then raise the event. The copy has to be taken before the write
            // so that listeners get the old state.
            txtexlineuse.EventTextChanged = new Action<TextBoxEx>(e1 =>
            {
                bool dos = e1.Text.ToBool();
                if (dos != LineData.LineUse)
                {
                    // Before the control is loaded, the handler returns here, before the
                    // enable/disable step below. Text assigned during setup therefore does not
                    // change the line or raise events.
                    if (IsLoaded == false) return;
                    LineSetting BeforeValue = new LineSetting();
                    // The empty LineSetting made on the line above is replaced at once by the copy
                    // of the current line.
                    BeforeValue = sydetro.iasm.Convert.CopyHwCommStruct(LineData);
                    LineData.LineUse = dos;
                    FireEventPropertyChanged(BeforeValue, m_Index);
                }

                // When the line is switched off, the color, thickness, dash, style and blink
                // editors are disabled together. The stored values are kept while they are
                // disabled.
                if (LineData.LineUse == true)
                {
                    usercomm.IsEnabled = true;
                    txtexcolor.IsEnabled = true;
                    txtexthickness.IsEnabled = true;
                    txtexdashkinds.IsEnabled = true;
                    txtstyle.IsEnabled = true;
                }
                else
                {
                    usercomm.IsEnabled = false;
                    txtexcolor.IsEnabled = false;
                    txtexthickness.IsEnabled = false;
                    txtexdashkinds.IsEnabled = false;
                    txtstyle.IsEnabled = false;
                }

            });
            // Loading the current value through Text runs the handler above. The value equals
            // LineData.LineUse, so no event is raised, and the editors' enabled state is set to
            // match.
            txtexlineuse.Text = LineData.LineUse.ToString(); 
            
            // SETColorSelectedMode sets txtexcolor's input mode from the project data. The picker
            // branches below depend on the mode chosen here.
            UIControlFunc.SETColorSelectedMode(txtexcolor, PData);
            // The local variable holds the color at the moment the picker opened. Color text
            // changes go straight into LineData without events, so on close this saved value is
            // put into the copy to form the before-state of the whole edit.
            System.Drawing.Color BeforeLineColor = LineData.LineColor;
            if (txtexcolor.TextInputMode == InputMode.ColorPickerCombo)
            {
                txtexcolor.Control_ColorPicker.EventOpen = new Action<int>((ex) =>
                {
                    BeforeLineColor = LineData.LineColor;
                });
                // The close handler raises the event on every close, even when the color did not
                // change. In that case the copy equals the current line.
                txtexcolor.Control_ColorPicker.EventClose = new Action<int>((ex) =>
                {
                    LineSetting BeforeValue = new LineSetting();
                    BeforeValue = sydetro.iasm.Convert.CopyHwCommStruct(LineData);
                    BeforeValue.LineColor = BeforeLineColor;
                    FireEventPropertyChanged(BeforeValue, m_Index);
                });
            }
            else if (txtexcolor.TextInputMode == InputMode.ColorPicker)
            {
                txtexcolor.Control_ColorPicker.EventOpen = new Action<int>((ex) =>
                {
                    BeforeLineColor = LineData.LineColor;
                });
                txtexcolor.Control_ColorPicker.EventClose = new Action<int>((ex) =>
                {
                    LineSetting BeforeValue = new LineSetting();
                    BeforeValue = sydetro.iasm.Convert.CopyHwCommStruct(LineData);
                    BeforeValue.LineColor = BeforeLineColor;
                    FireEventPropertyChanged(BeforeValue, m_Index);
                });
            }
            // Every text change writes the parsed ARGB color into the line and redraws the target
            // shape at once. There is no IsLoaded guard, so the assignment on the next line also
            // writes and refreshes.
            txtexcolor.EventTextChanged = new Action<TextBoxEx>(e1 =>
            {
                LineData.LineColor = txtexcolor.Text.ToStringARGBToColor();
                item.RefreshItem();
            });
            txtexcolor.Text = LineData.LineColor.ToSystemColorTransMediaColor();
            // The thickness range, 1 to 20 unless SETLINE_THICKNESS replaced it, is applied before
            // the text is set. A new range supplied by SETLINE_THICKNESS only reaches the box on a
            // later Load.
            txtexthickness.NumberArea = LineThicknessRange;
            txtexthickness.EventTextChanged = new Action<TextBoxEx>(e1 =>
            {
                double dos = e1.Text.ToDouble();
                if (dos != LineData.LineThickness)
                {
                    // The guard sits inside the difference check. An unloaded control leaves
                    // LineThickness untouched and raises no event.
                    if (IsLoaded == false) return;
                    LineSetting BeforeValue = new LineSetting();
                    BeforeValue = sydetro.iasm.Convert.CopyHwCommStruct(LineData);
                    LineData.LineThickness = dos;
                    FireEventPropertyChanged(BeforeValue, m_Index);
                }
            });
            txtexthickness.Text = LineData.LineThickness.ToString();

            // Items are cleared before previews are added, so loading another line rebuilds the
            // list instead of adding to it. The order follows DrawLineDash, which SETLINE_DASH may
            // have replaced.
            txtexdashkinds.IsComboxCustomMode = true;
            txtexdashkinds.Control_ComboBox.ItemContainerStyle = TryFindResource("ComboBoxItemStyle1") as Style;
            txtexdashkinds.Control_ComboBox.Items.Clear();
            for (int i = 0; i < DrawLineDash.Count; i++)
            {
                LineDashType type = (LineDashType)DrawLineDash[i].Value.ToInteger();

                DrawingVisual visual = new DrawingVisual();
                using (DrawingContext drawingContext = visual.RenderOpen())
                {
                    // Each dash preview is a 30-unit horizontal line drawn with a black 1-unit pen
                    // shaped by DrawClass.SETLineStyle. It is kept as an image whose height is the
                    // drawing's height plus 5.
                    System.Windows.Media.Pen mp = DrawClass.SETLineStyle(Brushes.Black, 1, type, true);
                    drawingContext.DrawLine(mp, new Point(0, 0), new Point(30, 0));
                }
                DrawingImage drawingImage = new DrawingImage(visual.Drawing);

                Image image = new Image();
                image.Stretch = Stretch.Uniform;
                image.Source = drawingImage;
                image.Height = drawingImage.Height + 5;
                // The enum value stored in Tag is how both the selection handler and the preselect
                // loop map an image back to a dash type.
                image.Tag = type;
                txtexdashkinds.Control_ComboBox.Items.Add(image);
            }
            txtexdashkinds.EventTextChanged = new Action<TextBoxEx>(e1 =>
            {
                // A cleared or empty selection is ignored, so the line's dash is not reset.
                if (e1.Control_ComboBox.SelectedItem == null) return;
                LineDashType Value = (LineDashType)((Image)e1.Control_ComboBox.SelectedItem).Tag;
                if (Value != LineData.LineDash)
                {
                    if (IsLoaded == false) return;

                    LineSetting BeforeValue = new LineSetting();
                    BeforeValue = sydetro.iasm.Convert.CopyHwCommStruct(LineData);
                    LineData.LineDash = Value;
                    FireEventPropertyChanged(BeforeValue, m_Index);
                }
            });
            // The item whose Tag matches the line's dash is preselected. If none matches, the
            // combo box is left without a selection, because the items were just rebuilt.
            for (int i = 0; i < txtexdashkinds.Control_ComboBox.Items.Count; i++)
            {
                LineDashType Value = (LineDashType)((Image)txtexdashkinds.Control_ComboBox.Items[i]).Tag;
                if (Value == LineData.LineDash)
                {
                    txtexdashkinds.Control_ComboBox.SelectedIndex = i;
                    break;
                }
            }

            txtstyle.IsComboxCustomMode = true;
            txtstyle.Control_ComboBox.ItemContainerStyle = TryFindResource("ComboBoxItemStyle1") as Style;
            txtstyle.Control_ComboBox.Items.Clear();
            for (int i = 0; i < DrawLineStyle.Count; i++)
            {
                // Each style gets its own hand-drawn preview, 30 units wide. For example, SINGLE
                // is one 5-unit pen line, while DOUBLE is two 3-unit lines at y 5 and 10. A style
                // the switch does not list draws nothing.
                LineStyleMode type = (LineStyleMode)DrawLineStyle[i].Value.ToInteger();

                DrawingVisual visual = new DrawingVisual();
                using (DrawingContext drawingContext = visual.RenderOpen())
                {
                    switch (type)
                    {
                        case LineStyleMode.SINGLE: drawingContext.DrawLine(new System.Windows.Media.Pen(Brushes.Black, 5), new Point(0, 0), new Point(30, 0)); break;
                        case LineStyleMode.DOUBLE:
                            drawingContext.DrawLine(new System.Windows.Media.Pen(Brushes.Black, 3), new Point(0, 5), new Point(30, 5));
                            drawingContext.DrawLine(new System.Windows.Media.Pen(Brushes.Black, 3), new Point(0, 10), new Point(30, 10));
                            break;
                        case LineStyleMode.THICKTHIN:
                            drawingContext.DrawLine(new System.Windows.Media.Pen(Brushes.Black, 2), new Point(0, 5), new Point(30, 5));
                            drawingContext.DrawLine(new System.Windows.Media.Pen(Brushes.Black, 5), new Point(0, 10), new Point(30, 10));
                            break;

                        case LineStyleMode.TRIPLE:
                            drawingContext.DrawLine(new System.Windows.Media.Pen(Brushes.Black, 3), new Point(0, 5), new Point(30, 5));
                            drawingContext.DrawLine(new System.Windows.Media.Pen(Brushes.Black, 3), new Point(0, 10), new Point(30, 10));
                            drawingContext.DrawLine(new System.Windows.Media.Pen(Brushes.Black, 3), new Point(0, 15), new Point(30, 15));
                            break;
                        case LineStyleMode.THICKBETWEENTHIN:
                            drawingContext.DrawLine(new System.Windows.Media.Pen(Brushes.Black, 5), new Point(0, 5), new Point(30, 5));
                            drawingContext.DrawLine(new System.Windows.Media.Pen(Brushes.Black, 2), new Point(0, 10), new Point(30, 10)); break;
                    }
                }
                DrawingImage drawingImage = new DrawingImage(visual.Drawing);

                Image image = new Image();
                image.Stretch = Stretch.Uniform;
                image.Source = drawingImage;
                // The style previews use the drawing's own height, without the 5-unit padding
                // given to the dash previews.
                image.Height = drawingImage.Height;
                image.Tag = type;
                txtstyle.Control_ComboBox.Items.Add(image);
            }
            txtstyle.EventTextChanged = new Action<TextBoxEx>(e1 =>
            {
                // The logic mirrors the dash handler: an empty selection is ignored, and a changed
                // style is written only once the control is loaded.
                if (e1.Control_ComboBox.SelectedItem == null) return;
                LineStyleMode Value = (LineStyleMode)((Image)e1.Control_ComboBox.SelectedItem).Tag;
                if (Value != LineData.LineStyle)
                {
                    if (IsLoaded == false) return;

                    LineSetting BeforeValue = new LineSetting();
                    BeforeValue = sydetro.iasm.Convert.CopyHwCommStruct(LineData);
                    LineData.LineStyle = Value;
                    FireEventPropertyChanged(BeforeValue, m_Index);
                }
            });
            // The line's current style is preselected in the same way as the dash. A style with no
            // matching item leaves the combo box unselected.
            for (int i = 0; i < txtstyle.Control_ComboBox.Items.Count; i++)
            {
                LineStyleMode Value = (LineStyleMode)((Image)txtstyle.Control_ComboBox.Items[i]).Tag;
                if (Value == LineData.LineStyle)
                {
                    txtstyle.Control_ComboBox.SelectedIndex = i;
                    break;
                }
            }

            // A missing blink setting is replaced with a new default object on the live line, so
            // the blink editor always receives an instance to edit.
            if (LineData.Blink == null) LineData.Blink = new BlinkSetting();
            usercomm.Load(LineData.Blink);

            // The blink editor reports its own previous state. It is placed into a copy of the
            // current line, so listeners receive the whole line's before-state in the same form as
            // the other edits.
            usercomm.EventPropertyChanged = new Action<BlinkSetting>(Before =>
            {
                LineSetting BeforeValue = new LineSetting();
                BeforeValue = sydetro.iasm.Convert.CopyHwCommStruct(LineData);
                BeforeValue.Blink = Before;
                FireEventPropertyChanged(BeforeValue, m_Index);
            });
        }
        #endregion

        #region "다국어 변환"
        /// <summary>
        /// [선] 그룹박스이름 변경
        /// </summary>
        public void SETLINE_GROUPBOX(ReferenceStruct data)
        {
            // The same reference data is laid out on the color, thickness, dash and style editors.
            // Any exception is swallowed, so a bad entry leaves those controls as they were.
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(txtexcolor, data);
                ReferenceFileFunc.LayoutControl(txtexthickness, data);
                ReferenceFileFunc.LayoutControl(txtexdashkinds, data);
                ReferenceFileFunc.LayoutControl(txtstyle, data);
            }
            catch { }
        }

        /// <summary>
        /// [선] 선사용여부
        /// </summary>
        public void SETLINE_USELINE(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // Only the line-use checkbox is laid out here. Failures are swallowed, as in the
                // other line methods.
                ReferenceFileFunc.LayoutControl(txtexlineuse, data);
            }
            catch { }
        }

        /// <summary>
        /// [선] 선색상 다국어 변환
        /// </summary>
        public void SETLINE_COLOR(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // Only the color editor receives this reference data.
                ReferenceFileFunc.LayoutControl(txtexcolor, data);

            }
            catch { }
        }

        /// <summary>
        /// [선] 선두께 다국어 변환
        /// </summary>
        public void SETLINE_THICKNESS(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // RefTarns_Range returns the range that replaces the field. The new range reaches
                // the thickness box only when Load next assigns NumberArea.
                LineThicknessRange = ReferenceFileFunc.RefTarns_Range(data, LineThicknessRange);
                ReferenceFileFunc.LayoutControl(txtexthickness, data);
            }
            catch { }
        }

        /// <summary>
        /// [선] 선모양 다국어 변환
        /// </summary>
        public void SETLINE_DASH(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // The dash list is replaced by reference, and the combo box rebuilds its previews
                // from it on the next Load.
                ReferenceFileFunc.RefTrans_Enum(data, ref DrawLineDash);
                ReferenceFileFunc.LayoutControl(txtexdashkinds, data);
            }
            catch { }
        }

        /// <summary>
        /// [선] 선양식 다국어 변환
        /// </summary>
        public void SETLINE_LINESTYLE(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // The style list is replaced by reference in the same way, so the style previews
                // follow it on the next Load.
                ReferenceFileFunc.RefTrans_Enum(data, ref DrawLineStyle);
                ReferenceFileFunc.LayoutControl(txtstyle, data);
            }
            catch { }
        }

        /// <summary>
        /// [점멸] 그룹박스이름 변경
        /// </summary>
        public void SETBLINK_GROUPBOX(ReferenceStruct data)
        {
            // The three blink methods only pass the data to the blink editor. Unlike the line
            // methods they have no try/catch, so an exception thrown by usercomm reaches the
            // caller.
            if (data == null) return;
            this.usercomm.SETBLINK_GROUPBOX(data);
        }

        /// <summary>
        /// [점멸] 사용여부 다국어 변환
        /// </summary>
        public void SETBLINK_USEED(ReferenceStruct data)
        {
            if (data == null) return;
            this.usercomm.SETBLINK_USEED(data);
        }

        /// <summary>
        /// [점멸] 속도 다국어 변환
        /// </summary>
        public void SETBLINK_SPEED(ReferenceStruct data)
        {
            if (data == null) return;
            this.usercomm.SETBLINK_SPEED(data);
        }
        #endregion
    }
}
