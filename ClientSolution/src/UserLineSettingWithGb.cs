/*
 * Edits a list of line settings one entry at a time. SETLineList stores the list and project data
 * and fills the line-number selector; the selector's handler calls Load for the chosen entry. Load
 * binds the use toggle, color, thickness, dash picker, style picker and blink panel to that entry,
 * writes each edit straight into it, and raises EventPropertyChanged with the whole list. The
 * SETLINE_ and SETBLINK_ methods apply layout references, and some of them also replace the
 * thickness range or the dash and style lists. Load reads those values only when it runs, so they
 * take effect from the next Load.
 */
using sydetro;

using System;
using System.Collections.Generic;
using System.Linq;

using System.Windows;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Windows.Controls;
using sydetro.Wpf.Tool;
using sydetro.Wpf.Tool.UI;
using sydetro.Type;
using LibrarySolution;

using System.Windows.Threading;

namespace ClientSolution
{
    /// <summary>
    /// UserLineSettingWithGb.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class UserLineSettingWithGb : UserControl
    {
        /// <summary>
        /// Invoked with the index picked in the line-number selector, just before Load shows that
        /// entry.
        /// </summary>
        public Action<int> EventIndexChange;

        /// <summary>
        /// Pdata is handed to the color selector setup on each Load, Data is the full list reported
        /// to listeners, and LineData is the entry currently shown, which every editor handler
        /// writes into.
        /// </summary>
        private ProjectData Pdata;
        private HwCommList<LineSetting> Data;
        private LineSetting LineData;
        /// <summary>
        /// Passes the whole list rather than only the edited entry, so a listener always receives
        /// the state of every line.
        /// </summary>
        private void FireEventPropertyChanged()
        {
            if (EventPropertyChanged != null)
                EventPropertyChanged(this.Data);
        }
        private void FireEventindexChange(int index)
        {
            if (EventIndexChange != null)
                EventIndexChange(index);
        }

        public Action<List<LineSetting>> EventPropertyChanged = null;


        bool _isLineStyleHIDE = false;
        /// <summary>
        /// Write-only; Hidden keeps the style picker's layout space, so the other editors do not
        /// shift.
        /// </summary>
        public bool isLineStyleHIDE
        {
            set
            {
                _isLineStyleHIDE = value;
                if (_isLineStyleHIDE)
                    txtstyle.Visibility = Visibility.Hidden;
                else
                    txtstyle.Visibility = Visibility.Visible;

            }
        }
        /// <summary>
        /// Write-only and keeps no backing field; like the style flag, it hides with Hidden, so the
        /// dash picker keeps its space.
        /// </summary>
        public bool isLineDashHIDE
        {
            set
            {
                if (value)
                    txtexdashkinds.Visibility = Visibility.Hidden;
                else
                    txtexdashkinds.Visibility = Visibility.Visible;
            }
        }

        #region DP
        /// <summary>
        /// When true, the line-use checkbox is shown, and SETLineList also keeps spmain visible
        /// when there is only one line, so set this before calling SETLineList.
        /// </summary>
        [System.ComponentModel.Description("선없음 보이기 여부")]
        [System.ComponentModel.Category("기타")]
        [System.ComponentModel.Browsable(true)]
        public bool IsUseLineShow
        {
            get { return (bool)GetValue(IsLineUseForceProperty); }
            set { SetValue(IsLineUseForceProperty, value); }
        }
        public static readonly DependencyProperty IsLineUseForceProperty =
            DependencyProperty.Register("IsUseLineShow", typeof(bool), typeof(UserLineSettingWithGb),
              new PropertyMetadata(new PropertyChangedCallback(UserLineSettingCallback)));



        [System.ComponentModel.Description("선없음 체크박스 이름변경")]
        [System.ComponentModel.Category("기타")]
        [System.ComponentModel.Browsable(true)]
        public string IsUseCharTitle
        {
            get { return (string)GetValue(IsUseCharTitleProperty); }
            set { SetValue(IsUseCharTitleProperty, value); }
        }
        public static readonly DependencyProperty IsUseCharTitleProperty =
           DependencyProperty.Register("IsUseCharTitle", typeof(string), typeof(UserLineSettingWithGb),
              new PropertyMetadata(new PropertyChangedCallback(UserLineSettingCallback)));


        [System.ComponentModel.Description("그룹박스이름")]
        [System.ComponentModel.Category("기타")]
        [System.ComponentModel.Browsable(true)]
        public string GroupBoxTitle
        {
            get { return (string)GetValue(GroupBoxTitleProperty); }
            set { SetValue(GroupBoxTitleProperty, value); }
        }
        public static readonly DependencyProperty GroupBoxTitleProperty =
           DependencyProperty.Register("GroupBoxTitle", typeof(string), typeof(UserLineSettingWithGb),
              new PropertyMetadata(new PropertyChangedCallback(UserLineSettingCallback)));


        /// <summary>
        /// Shared by all three properties and dispatched on e.Property; a null new value is
        /// ignored, so a title set to null keeps its previous text.
        /// </summary>
        private static void UserLineSettingCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (e.NewValue == null)
                return;
            if (e.NewValue == e.OldValue)
                return;

            var Con = d as UserLineSettingWithGb;
            if (e.Property == IsLineUseForceProperty)
            {
                // False hides the checkbox but keeps its space in the layout.
                if (e.NewValue.ToBool())
                    Con.txtexlineuse.Visibility = Visibility.Visible;
                else
                    Con.txtexlineuse.Visibility = Visibility.Hidden;
            }
            else if (e.Property == IsUseCharTitleProperty)
            {
                Con.txtexlineuse.CheckBoxTitle = e.NewValue.ToString();
            }
            else if (e.Property == GroupBoxTitleProperty)
            {
                Con.grTitleName.Header = e.NewValue.ToString();
            }
        }
        #endregion
        #region SET 
        /// <summary>
        /// Lower and upper bound given to the thickness box's NumberArea on every Load;
        /// SETLINE_THICKNESS may replace it.
        /// </summary>
        double[] LineThicknessRange = new double[] { 1, 20 };

        /// <summary>
        /// Enum values as name/value pairs; Load converts each Value to an integer, casts it back
        /// to the enum, and draws one preview per entry. The SETLINE_DASH and SETLINE_LINESTYLE
        /// methods may replace these lists.
        /// </summary>
        List<NameValue> DrawLineDash = COMMCODEINFO.GetCommCodeListNameValue(typeof(LineDashType));
        List<NameValue> DrawLineStyle = COMMCODEINFO.GetCommCodeListNameValue(typeof(LineStyleMode));
        #endregion END

        #region 생성자 NEW
        public UserLineSettingWithGb()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Labels come from DIsplayData by position, so when any are passed there must be at least
        /// one per entry. Otherwise three entries give "LINE1"/0, "LINE2"/1, "LINE3"/2, and each
        /// value is the zero-based index that the selector's handler reads back.
        /// </summary>
        public void SETLineList(HwCommList<LineSetting> LineData, ProjectData m_Pdata, params string[] DIsplayData)
        {
            Data = LineData;
            Pdata = m_Pdata;
            List<NameValue> DATA = new List<NameValue>();
            for (int i = 0; i < Data.Count; i++)
            {
                if (DIsplayData.Length == 0)
                    DATA.Add(new NameValue("LINE" + (i + 1), i));
                else
                    DATA.Add(new NameValue(DIsplayData[i], i));
            }
            this.txtlinenumber.ListData = DATA;
            // Reads the selector text as an index. A result of -1 is ignored, and so is an index
            // equal to Data.Count. Otherwise listeners are told first, and then the entry is
            // loaded.
            this.txtlinenumber.EventTextChanged = e =>
            {
                var index = this.txtlinenumber.Text.ToInteger();
                if (index == -1)
                    return;
                if (index == Data.Count)
                    return;
                FireEventindexChange(index);

                Load(Data[index], index);
            };
            // Runs after the handler is attached, because that handler is what calls Load for the
            // first entry.
            if (DATA.Count != 0)
                txtlinenumber.Text = "0";


            // With zero or one entry there is nothing to choose, so the selector is hidden, and
            // the whole panel is hidden too unless IsUseLineShow is true.
            if (Data.Count <= 1)
            {
                txtlinenumber.Visibility = Visibility.Hidden;
                if (!IsUseLineShow)
                    this.spmain.Visibility = Visibility.Hidden;
            }
        }
        #endregion

        #region SET Define 
        /// <summary>
        /// Runs on every selection: it reassigns every handler and rebuilds both picker lists, so
        /// all handlers close over the new LineData.
        /// </summary>
        private void Load(LineSetting m_LineData, int Index)
        {
            LineData = m_LineData;
            #region  선 없음
            // Turning line use off dims the color, thickness, style and dash editors to half
            // opacity and disables them along with the blink panel; turning it on restores them.
            txtexlineuse.EventTextChanged = new Action<TextBoxEx>(e =>
            {
                LineData.LineUse = e.Text.ToBool();
                if (LineData.LineUse)
                {
                    txtexcolor.Opacity = 1;
                    txtexthickness.Opacity = 1;
                    txtstyle.Opacity = 1;
                    txtexdashkinds.Opacity = 1;
                }
                else
                {
                    txtexcolor.Opacity = 0.5;
                    txtexthickness.Opacity = 0.5;
                    txtstyle.Opacity = 0.5;
                    txtexdashkinds.Opacity = 0.5;
                }

                this.usercomm.IsEnabled = LineData.LineUse;
                this.txtexcolor.IsEnabled = LineData.LineUse;
                this.txtexthickness.IsEnabled = LineData.LineUse;
                this.txtstyle.IsEnabled = LineData.LineUse;
                this.txtexdashkinds.IsEnabled = LineData.LineUse;
                FireEventPropertyChanged();
            });
            // The handler is assigned before the stored value is written, so any change raised by
            // this write already updates LineData and the enabled state.
            txtexlineuse.Text = LineData.LineUse.ToString();


            #endregion
            #region Line 색상
            UIControlFunc.SETColorSelectedMode(txtexcolor, Pdata);
            txtexcolor.EventTextChanged = e =>
             {
                 // The box text is parsed as an ARGB string into LineColor, and the line after
                 // this handler converts the stored color back into box text.
                 LineData.LineColor = txtexcolor.Text.ToStringARGBToColor();
                 FireEventPropertyChanged();
             };
            txtexcolor.Text = LineData.LineColor.ToSystemColorTransMediaColor();

            #endregion
            #region 선굵기
            // The range is read here, so a range replaced by SETLINE_THICKNESS applies from the
            // next Load.
            txtexthickness.NumberArea = LineThicknessRange;
            txtexthickness.EventTextChanged = e =>
             {
                 LineData.LineThickness = txtexthickness.Text.ToDouble();
                 FireEventPropertyChanged();
             };
            txtexthickness.Text = LineData.LineThickness.ToString();
            #endregion
            #region 선모양
            //DashStyles 선모양
            this.txtexdashkinds.IsComboxCustomMode = true;
            // TryFindResource returns null when the key is missing, which leaves the default item
            // container style.
            this.txtexdashkinds.Control_ComboBox.ItemContainerStyle = TryFindResource("ComboBoxItemStyle1") as Style;
            // Cleared because Load runs for every selected entry; without this, the previews from
            // earlier loads would pile up.
            this.txtexdashkinds.Control_ComboBox.Items.Clear();
            for (int i = 0; i < DrawLineDash.Count; i++)
            {
                // Each dash type is drawn as a 30-unit horizontal line with a black pen of width
                // 1. The Tag keeps the enum value, so a selection maps back without parsing.
                var Dash = (LineDashType)DrawLineDash[i].Value.ToInteger();
                var drawingVisual = new DrawingVisual();
                using (DrawingContext dc = drawingVisual.RenderOpen())
                {
                    Pen CurrentPen = DrawClass.SETLineStyle(Brushes.Black, 1, Dash, true);
                    dc.DrawLine(CurrentPen, new Point(0, 0), new Point(30, 0));
                }

                var rtb = new DrawingImage(drawingVisual.Drawing);

                var Image = new Image();
                Image.Stretch = Stretch.Uniform;
                Image.Source = rtb;
                // Adds 5 to the drawing's height so the thin one-line preview still gets a usable
                // row.
                Image.Height = rtb.Height + 5;
                Image.Tag = Dash;
                this.txtexdashkinds.Control_ComboBox.Items.Add(Image);
            }

            this.txtexdashkinds.EventTextChanged = e =>
             {
                 if (e.Control_ComboBox.SelectedItem != null)
                 {
                     LineData.LineDash = (LineDashType)(e.Control_ComboBox.SelectedItem as Image).Tag;
                     FireEventPropertyChanged();
                 }
             };
            // Selects the item that matches the stored dash. If none matches, for example after
            // SETLINE_DASH narrowed the list, the first item is selected instead, and through the
            // handler that can overwrite LineDash with the first listed value.
            for (int i = 0; i < this.txtexdashkinds.Control_ComboBox.Items.Count; i++)
            {
                var Type = (LineDashType)(this.txtexdashkinds.Control_ComboBox.Items[i] as Image).Tag;
                if (Type == LineData.LineDash)
                {
                    this.txtexdashkinds.Control_ComboBox.SelectedIndex = i;
                    break;
                }
            }
            if (this.txtexdashkinds.Control_ComboBox.SelectedIndex == -1)
            {
                if (this.txtexdashkinds.Control_ComboBox.Items.Count != 0)
                    this.txtexdashkinds.Control_ComboBox.SelectedIndex = 0;

            }
            #endregion

            // Each style is drawn as one to three stacked 30-unit lines, 5 units apart: NONE is a
            // single line of width 5, DOUBLE and TRIPPLE repeat a width-3 line two or three times,
            // FAT puts a width-2 line over a width-5 line, and WIDENONE reverses that order. Any
            // other value gets an empty drawing.
            txtstyle.IsComboxCustomMode = true;
            this.txtstyle.Control_ComboBox.ItemContainerStyle = TryFindResource("ComboBoxItemStyle1") as Style;
            this.txtstyle.Control_ComboBox.Items.Clear();
            for (int i = 0; i < DrawLineStyle.Count; i++)
            {
                var Type = (LineStyleMode)DrawLineStyle[i].Value.ToInteger();
                var drawingVisual = new DrawingVisual();
                using (DrawingContext dc = drawingVisual.RenderOpen())
                {
                    switch (Type)
                    {
                        case LineStyleMode.NONE:
                            {
                                Pen aPen = new Pen(Brushes.Black, 5);
                                dc.DrawLine(aPen, new Point(0, 0), new Point(30, 0));
                            }
                            break;
                        case LineStyleMode.DOUBLE:
                            {
                                Pen aPen = new Pen(Brushes.Black, 3);
                                dc.DrawLine(aPen, new Point(0, 5), new Point(30, 5));
                                dc.DrawLine(aPen, new Point(0, 10), new Point(30, 10));
                            }
                            break;
                        case LineStyleMode.FAT:
                            {
                                Pen aPen1 = new Pen(Brushes.Black, 2);
                                Pen aPen2 = new Pen(Brushes.Black, 5);
                                dc.DrawLine(aPen1, new Point(0, 5), new Point(30, 5));
                                dc.DrawLine(aPen2, new Point(0, 10), new Point(30, 10));
                            }
                            break;
                        case LineStyleMode.TRIPPLE:
                            {
                                Pen aPen = new Pen(Brushes.Black, 3);
                                dc.DrawLine(aPen, new Point(0, 5), new Point(30, 5));
                                dc.DrawLine(aPen, new Point(0, 10), new Point(30, 10));
                                dc.DrawLine(aPen, new Point(0, 15), new Point(30, 15));
                            }
                            break;
                        case LineStyleMode.WIDENONE:
                            {
                                Pen aPen1 = new Pen(Brushes.Black, 5);
                                Pen aPen2 = new Pen(Brushes.Black, 2);
                                dc.DrawLine(aPen1, new Point(0, 5), new Point(30, 5));
                                dc.DrawLine(aPen2, new Point(0, 10), new Point(30, 10));
                            }
                            break;
                    }


                }
                var rtb = new DrawingImage(drawingVisual.Drawing);

                var Image = new Image();
                Image.Stretch = Stretch.Uniform;
                Image.Source = rtb;
                // Unlike the dash previews, no padding is added, because these drawings already
                // span several lines.
                Image.Height = rtb.Height;
                Image.Tag = Type;
                this.txtstyle.Control_ComboBox.Items.Add(Image);
            }

            this.txtstyle.EventTextChanged = e =>
            {
                if (e.Control_ComboBox.SelectedItem != null)
                {
                    LineData.LineStyle = (LineStyleMode)(e.Control_ComboBox.SelectedItem as Image).Tag;
                    FireEventPropertyChanged();
                }
            };
            // There is no fallback here. After the Items.Clear above, an unmatched LineStyle
            // leaves nothing selected and LineStyle unchanged.
            for (int i = 0; i < this.txtstyle.Control_ComboBox.Items.Count; i++)
            {
                var Type = (LineStyleMode)(this.txtstyle.Control_ComboBox.Items[i] as Image).Tag;
                if (Type == LineData.LineStyle)
                {
                    this.txtstyle.Control_ComboBox.SelectedIndex = i;
                    break;
                }
            }
            #region Blink
            // Creates the blink settings on the entry itself when they are missing, so the blink
            // panel always receives an object that later edits can change.
            if (LineData.Blink == null)
                LineData.Blink = new BlinkSetting();
            this.usercomm.Load(LineData.Blink);
            // Blink edits are stored by the panel; here they only raise the whole-list
            // notification.
            this.usercomm.EventPropertyChanged = new Action<BlinkSetting>(e =>
             {
                 FireEventPropertyChanged();

             });
            #endregion
        }
        #endregion

        #region ReferenceSet
        /// <summary>
        /// Each SETLINE_ method ignores null, and any exception thrown by the reference helpers is
        /// caught and discarded, so the control keeps whatever state it had reached.
        /// </summary>
        public void SETLINE_GROUPBOX(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;
                ReferenceFileFunc.LayoutControl(grLineSet, data);
            }
            catch (Exception e)
            {
            }
        }
        public void SETLINE_USELINE(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;
                ReferenceFileFunc.LayoutControl(txtexlineuse, data);
            }
            catch (Exception e)
            {
            }
        }

        public void SETLINE_COLOR(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;
                ReferenceFileFunc.LayoutControl(txtexcolor, data);
            }
            catch (Exception e)
            {
            }
        }
        public void SETLINE_THICKNESS(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;
                // The current range is passed in, and the helper's result becomes the new range
                // for the next Load.
                LineThicknessRange = ReferenceFileFunc.RefTarns_Range(data, LineThicknessRange);
                ReferenceFileFunc.LayoutControl(txtexthickness, data);
            }
            catch (Exception e)
            {
            }
        }
        public void SETLINE_DASH(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;
                // Passed by ref so the helper can replace the list; Load rebuilds the dash
                // previews from it the next time it runs.
                ReferenceFileFunc.RefTrans_Enum(data, ref DrawLineDash);
                ReferenceFileFunc.LayoutControl(txtexdashkinds, data);
            }
            catch (Exception e)
            {
            }
        }
        public void SETLINE_LINESTYLE(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;
                ReferenceFileFunc.RefTrans_Enum(data, ref DrawLineStyle);
                ReferenceFileFunc.LayoutControl(txtstyle, data);
            }
            catch (Exception e)
            {
            }
        }
        /// <summary>
        /// The SETBLINK_ methods only forward a non-null reference to the blink panel and have no
        /// try block, so exceptions reach the caller.
        /// </summary>
        public void SETBLINK_GROUPBOX(ReferenceStruct data)
        {
            if (data == null)
                return;
            this.usercomm.SETBLINK_GROUPBOX(data);
        }
        public void SETBLINK_USEED(ReferenceStruct data)
        {
            if (data == null)
                return;
            this.usercomm.SETBLINK_USEED(data);
        }
        public void SETBLINK_SPEED(ReferenceStruct data)
        {
            if (data == null)
                return;
            this.usercomm.SETBLINK_SPEED(data);
        }

        #endregion

    }
}
