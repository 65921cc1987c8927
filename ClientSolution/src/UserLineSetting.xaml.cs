/*
 * Edits a list of line settings one entry at a time. SETLineList stores the list and the project
 * data, fills the line-number selector and hooks it so that choosing an index raises
 * EventIndexChange and then calls Load for that entry. Load binds the use checkbox, color,
 * thickness, dash, style and blink editors to the entry, and each editor handler writes into it
 * and raises EventPropertyChanged with the whole list. The SETLINE_* and SETBLINK_* methods apply
 * layout and value limits from a ReferenceStruct. Load reads the thickness range and the dash and
 * style lists, so SETLINE_THICKNESS, SETLINE_DASH and SETLINE_LINESTYLE take effect the next time
 * Load runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.ComponentModel;
using LibrarySolution;
using sydetro;
using sydetro.Type;
using sydetro.Wpf.Tool.UI;
using System.Drawing.Drawing2D;
using System.Windows.Media.Effects;
using System.Windows.Controls.Primitives;
using DrawingPen = System.Drawing.Pen;

namespace ClientSolution
{
    /// <summary>
    /// 라인 설정 Control
    /// </summary>
    public partial class UserLineSetting : UserControl
    {
        /// <summary>
        /// Receives Data, the whole list, not just the edited entry. It is raised after every
        /// editor change and once for each entry replaced by the copy-to-all button.
        /// </summary>
        public Action<sydetro.Type.HwCommList<LibrarySolution.LineSetting>> EventPropertyChanged = null;

        /// <summary>
        /// Registered under the name IsUseLineShow. All three properties share
        /// UserLineSettingCallback, which branches on e.Property to decide which part of the UI to
        /// update.
        /// </summary>
        public static readonly DependencyProperty IsLineUseForceProperty =
            DependencyProperty.Register(nameof(IsUseLineShow), typeof(bool), typeof(UserLineSetting),
                new PropertyMetadata(UserLineSettingCallback));

        /// <summary>
        /// A string property whose value becomes the caption of the use checkbox (txtexlineuse).
        /// </summary>
        public static readonly DependencyProperty IsUseCharTitleProperty =
            DependencyProperty.Register(nameof(IsUseCharTitle), typeof(string), typeof(UserLineSetting),
                new PropertyMetadata(UserLineSettingCallback));

        public static readonly DependencyProperty GroupBoxTitleProperty =
            DependencyProperty.Register(nameof(GroupBoxTitle), typeof(string), typeof(UserLineSetting),
                new PropertyMetadata(UserLineSettingCallback));

        /// <summary>
        /// Raised with the newly selected line index before Load shows that entry.
        /// </summary>
        public Action<int> EventIndexChange;
        void FireEventPropertyChanged()
        {
            EventPropertyChanged?.Invoke(Data);
        }

        void FireEventindexChange(int index)
        {
            EventIndexChange?.Invoke(index);
        }

        /// <summary>
        /// Project data given to UIControlFunc.SETColorSelectedMode when the color editor is set
        /// up.
        /// </summary>
        private LibrarySolution.ProjectData Pdata;

        /// <summary>
        /// Holds the list given to SETLineList. It is indexed by the selector value and read by
        /// btnCopyWhole_Click.
        /// </summary>
        private HwCommList<LibrarySolution.LineSetting> Data;
        /// <summary>
        /// The entry Load last received. The editor handlers assign their values to its members.
        /// </summary>
        private LibrarySolution.LineSetting LineData;
        bool _isLineStyleHIDE = false;
        /// <summary>
        /// Minimum and maximum thickness, {1, 20}. Load assigns it to the thickness editor's
        /// NumberArea, and SETLINE_THICKNESS can replace it.
        /// </summary>
        double[] LineThicknessRange = { 1, 20 };

        /// <summary>
        /// Code list for LineDashType. Each Value is cast to LineDashType when Load builds the dash
        /// previews, and SETLINE_DASH can replace the list by ref.
        /// </summary>
        List<NameValue> DrawLineDash = LibrarySolution.COMMCODEINFO.GetCommCodeListNameValue(typeof(
    LibrarySolution.LineDashType));
        /// <summary>
        /// Code list for LineStyleMode. It is used the same way as the dash list, and
        /// SETLINE_LINESTYLE can replace it.
        /// </summary>
        List<NameValue> DrawLineStyle = LibrarySolution.COMMCODEINFO.GetCommCodeListNameValue(typeof(
    LibrarySolution.LineStyleMode));
        public UserLineSetting()
        {
            this.InitializeComponent();

        }

        /// <summary>
        /// Write-only property. true collapses the style selector so it takes no layout space, and
        /// false shows it again.
        /// </summary>
        public bool isLineStyleHIDE
        {
            set
            {
                _isLineStyleHIDE = value;
                if (_isLineStyleHIDE)
                    this.txtstyle.Visibility = Visibility.Collapsed;
                else
                    this.txtstyle.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Write-only property that does the same for the dash selector.
        /// </summary>
        public bool isLineDashHIDE
        {
            set
            {
                if (value)
                    this.txtexdashkinds.Visibility = Visibility.Collapsed;
                else
                    this.txtexdashkinds.Visibility = Visibility.Visible;
            }
        }

        [Description("선없음 보이기 여부"), Category("기타"), Browsable(true)]
        public bool IsUseLineShow
        {
            get { return (bool)GetValue(IsLineUseForceProperty); }

            set { SetValue(IsLineUseForceProperty, value); }
        }

        [Description("선없음 체크박스 이름변경"), Category("기타"), Browsable(true)]
        public string IsUseCharTitle
        {
            get { return (string)GetValue(IsUseCharTitleProperty); }

            set { SetValue(IsUseCharTitleProperty, value); }
        }

        [Description("그룹박스이름"), Category("기타"), Browsable(true)]
        public string GroupBoxTitle
        {
            get { return (string)GetValue(GroupBoxTitleProperty); }

            set { SetValue(GroupBoxTitleProperty, value); }
        }

        /// <summary>
        /// A null new value returns at once, so setting a title to null leaves the previous caption
        /// on screen.
        /// </summary>
        static void UserLineSettingCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (e.NewValue == null) return;
            if (e.NewValue == e.OldValue) return;

            UserLineSetting input = d as UserLineSetting;
            if (e.Property == IsLineUseForceProperty)
            {
                // true shows the use checkbox and false collapses it. SETLineList also reads this
                // value when deciding whether to hide the whole panel.
                if (e.NewValue.ToBool())
                    input.txtexlineuse.Visibility = Visibility.Visible;
                else
                    input.txtexlineuse.Visibility = Visibility.Collapsed;
            }
            else if (e.Property == IsUseCharTitleProperty)
                input.txtexlineuse.CheckBoxTitle = e.NewValue.ToString();
            else if (e.Property == GroupBoxTitleProperty)
                input.grTitleName.Title = e.NewValue.ToString();
        }

        /// <param name="DIsplayData">item이름을 변경해서 표시함</param>
        public void SETLineList(HwCommList<LibrarySolution.LineSetting> LineData, LibrarySolution.ProjectData m_Pdata,params string[] DIsplayData)
        {
            // The list and the project data are stored first, because the selector handler and
            // Load both read these fields.
            this.Data = LineData;
            this.Pdata = m_Pdata;

            List<NameValue> list = new List<NameValue>();

            // With no display names, items are named LINE1, LINE2 and so on; for three lines, the
            // items are LINE1, LINE2 and LINE3 with values 0, 1 and 2. When names are given,
            // DIsplayData must have at least Data.Count entries.
            for (int i = 0; i < this.Data.Count; i++)
            {
                if(DIsplayData.Length==0)
                    list.Add(new NameValue("LINE" + (i + 1).ToString(), i));
                else
                    list.Add(new NameValue(DIsplayData[i], i));
            }
            this.txtlinenumber.ListData = list;

            // Assigned with '=', so calling SETLineList again replaces the previous handler
            // instead of adding another.
            this.txtlinenumber.EventTextChanged = (e) =>
            {
                // The selector text is parsed as the item value, which is the list index, and -1
                // is taken to mean no usable selection.
                int index = sydetro.ExtensionString.ToInteger(this.txtlinenumber.Text);
                if (index == -1) return;
                // Only an index exactly equal to Count is rejected here.
                if (index == this.Data.Count) return;
                //메인창에 인덱스값을 넘긴다
                FireEventindexChange(index);
                Load(this.Data[index], index);
            };
            // Set after the handler is attached, so the first line is loaded if the selector
            // raises EventTextChanged when its text is assigned.
            if (list.Count != 0)
                txtlinenumber.Text = "0";

            // With one line or none, the selector and the copy button are hidden. The whole panel
            // spmain is also hidden unless IsUseLineShow is true, so that property must be set
            // before this call.
            if (this.Data.Count <= 1)
            {
                txtlinenumber.Visibility = Visibility.Collapsed;
                btnCopyWhole.Visibility = Visibility.Collapsed;
                if (IsUseLineShow == false)
                {
                    spmain.Visibility = Visibility.Collapsed;
                }
            }

        }

        private void Load(LibrarySolution.LineSetting m_LineData, int Index)
        {
            // Every handler below is assigned with '=' and captures this.LineData. Reloading
            // therefore points all editors at the new entry, and each section attaches its handler
            // before pushing the entry's value into the editor.
            this.LineData = m_LineData;

            {
                // Turning line use off dims the other editors to 50% opacity and disables them
                // together with the blink control. Turning it on restores full opacity and enables
                // them.
                this.txtexlineuse.EventTextChanged = (e) =>
                {
                    LineData.LineUse = e.Text.ToBool();
                    if (this.LineData.LineUse)
                    {
                        this.txtexcolor.Opacity = 1;
                        this.txtexthickness.Opacity = 1;
                        this.txtstyle.Opacity = 1;
                        this.txtexdashkinds.Opacity = 1;
                    }
                    else
                    {
                        this.txtexcolor.Opacity = 0.5;
                        this.txtexthickness.Opacity = 0.5;
                        this.txtstyle.Opacity = 0.5;
                        this.txtexdashkinds.Opacity = 0.5;
                    }
                    this.usercomm.IsEnabled = this.LineData.LineUse;
                    this.txtexcolor.IsEnabled = this.LineData.LineUse;
                    this.txtexthickness.IsEnabled = this.LineData.LineUse;
                    this.txtstyle.IsEnabled = this.LineData.LineUse;
                    this.txtexdashkinds.IsEnabled = this.LineData.LineUse;
                    FireEventPropertyChanged();
                };
                // Pushes the stored flag into the checkbox so that, if the control raises
                // EventTextChanged, the enabled state matches the entry.
                this.txtexlineuse.Text = this.LineData.LineUse.ToString();
            }
            {
                UIControlFunc.SETColorSelectedMode(txtexcolor, Pdata);
                this.txtexcolor.EventTextChanged = (e) =>
                {
                    // The editor text is an ARGB string that is converted back to a color for the
                    // entry.
                    LineData.LineColor = this.txtexcolor.Text.ToStringARGBToColor();
                    FireEventPropertyChanged();
                };
                this.txtexcolor.Text = this.LineData.LineColor.ToSystemColorTransMediaColor();
            }
            {
                // The range is reassigned on every Load, so a range changed by SETLINE_THICKNESS
                // applies from the next Load.
                this.txtexthickness.NumberArea = this.LineThicknessRange;
                this.txtexthickness.EventTextChanged = (e) =>
                {
                    LineData.LineThickness = this.txtexthickness.Text.ToDouble();
                    FireEventPropertyChanged();
                };
                this.txtexthickness.Text = this.LineData.LineThickness.ToString();
            }
            {
                this.txtexdashkinds.IsComboxCustomMode = true;
                this.txtexdashkinds.Control_ComboBox.ItemContainerStyle = this.TryFindResource("ComboBoxItemStyle1") as Style;
                // Items are cleared first so repeated Loads rebuild the previews instead of piling
                // them up.
                this.txtexdashkinds.Control_ComboBox.Items.Clear();
                for (int i = 0; i < this.DrawLineDash.Count; i++)
                {
                    // Each dash preview is a 30-unit black line of thickness 1 drawn with
                    // DrawClass.SETLineStyle. The LineDashType is kept in Tag so that selecting an
                    // item maps back to the enum.
                    var value = (LibrarySolution.LineDashType)DrawLineDash[i].Value.ToInteger();
                    DrawingVisual visual = new DrawingVisual();
                    using (DrawingContext dc = visual.RenderOpen())
                    {
                        var pen = LibrarySolution.DrawClass.SETLineStyle(Brushes.Black, 1, value, true);
                        dc.DrawLine(pen, new System.Windows.Point(0, 0), new System.Windows.Point(30, 0));
                    }

                    DrawingImage img = new DrawingImage(visual.Drawing);
                    Image image = new Image();
                    image.Stretch = System.Windows.Media.Stretch.Uniform;
                    image.Source = img;
                    // The image is 5 units taller than the drawing.
                    image.Height = img.Height + 5;
                    image.Tag = value;
                    this.txtexdashkinds.Control_ComboBox.Items.Add(image);
                }
                this.txtexdashkinds.EventTextChanged = (e) =>
                {
                    if (e.Control_ComboBox.SelectedItem != null)
                    {
                        // Reads the enum back from the selected image's Tag. A null selection is
                        // ignored and does not raise the event.
                        this.LineData.LineDash = (LibrarySolution.LineDashType)(e.Control_ComboBox.SelectedItem as Image).Tag;
                        FireEventPropertyChanged();
                    }

                };

                // Selects the first preview whose Tag equals the entry's LineDash.
                for (int i = 0; i < this.txtexdashkinds.Control_ComboBox.Items.Count; i++)
                {
                    var type = (LibrarySolution.LineDashType)(this.txtexdashkinds.Control_ComboBox.Items[i] as Image).Tag;
                    if (type == this.LineData.LineDash)
                    {
                        this.txtexdashkinds.Control_ComboBox.SelectedIndex = i;
                        break;
                    }
                }
                // When no preview matches, the first item is selected instead. If the combo raises
                // EventTextChanged for that, the entry's LineDash becomes the first listed type.
                if (this.txtexdashkinds.Control_ComboBox.SelectedIndex == -1)
                {
                    if (this.txtexdashkinds.Control_ComboBox.Items.Count != 0)
                        this.txtexdashkinds.Control_ComboBox.SelectedIndex = 0;
                }

            }
            {
                this.txtstyle.IsComboxCustomMode = true;

                this.txtstyle.Control_ComboBox.ItemContainerStyle = this.TryFindResource("ComboBoxItemStyle1") as Style;
                // Same rebuild as the dash list, but these previews come from the switch below.
                this.txtstyle.Control_ComboBox.Items.Clear();
                for (int i = 0; i < this.DrawLineStyle.Count; i++)
                {
                    var value = (LibrarySolution.LineStyleMode)DrawLineStyle[i].Value.ToInteger();
                    DrawingVisual visual = new DrawingVisual();
                    using (DrawingContext dc = visual.RenderOpen())
                    {
                        // Each style gets its own preview on a 30-unit span. 한줄 is one line of
                        // width 5, 두줄 two lines of width 3 at y 5 and 10, 세줄 three at y 5, 10 and
                        // 15, and the mixed styles pair widths 2 and 5 in the order their names
                        // give. Other values draw nothing.
                        switch (value)
                        {
                            case LibrarySolution.LineStyleMode.한줄:
                                dc.DrawLine(new System.Windows.Media.Pen(Brushes.Black, 5), new Point(0, 0), new Point(30, 0));
                                break;
                            case LibrarySolution.LineStyleMode.두줄:
                                dc.DrawLine(new System.Windows.Media.Pen(Brushes.Black, 3), new Point(0, 5), new Point(30, 5));
                                dc.DrawLine(new System.Windows.Media.Pen(Brushes.Black, 3), new Point(0, 10), new Point(30, 10));
                                break;
                            case LibrarySolution.LineStyleMode.두줄얇은두꺼운두꺼운얇은:
                                dc.DrawLine(new System.Windows.Media.Pen(Brushes.Black, 2), new Point(0, 5), new Point(30, 5));
                                dc.DrawLine(new System.Windows.Media.Pen(Brushes.Black, 5), new Point(0, 10), new Point(30, 10));
                                break;
                            case LibrarySolution.LineStyleMode.세줄:
                                dc.DrawLine(new System.Windows.Media.Pen(Brushes.Black, 3), new Point(0, 5), new Point(30, 5));
                                dc.DrawLine(new System.Windows.Media.Pen(Brushes.Black, 3), new Point(0, 10), new Point(30, 10));
                                dc.DrawLine(new System.Windows.Media.Pen(Brushes.Black, 3), new Point(0, 15), new Point(30, 15));
                                break;
                            case LibrarySolution.LineStyleMode.두줄두꺼운굵은얇은:
                                dc.DrawLine(new System.Windows.Media.Pen(Brushes.Black, 5), new Point(0, 5), new Point(30, 5));
                                dc.DrawLine(new System.Windows.Media.Pen(Brushes.Black, 2), new Point(0, 10), new Point(30, 10));
                                break;
                        }
                    }

                    DrawingImage img = new DrawingImage(visual.Drawing);
                    Image image = new Image();
                    image.Stretch = System.Windows.Media.Stretch.Uniform;
                    image.Source = img;
                    // Unlike the dash previews, the height gets no extra padding.
                    image.Height = img.Height;
                    image.Tag = value;
                    this.txtstyle.Control_ComboBox.Items.Add(image);
                }
                this.txtstyle.EventTextChanged = (e) =>
                {
                    if (e.Control_ComboBox.SelectedItem != null)
                    {
                        this.LineData.LineStyle = (LibrarySolution.LineStyleMode)(e.Control_ComboBox.SelectedItem as Image).Tag;
                        FireEventPropertyChanged();
                    }

                };

                // Unlike the dash list, there is no fallback here. A style missing from the
                // rebuilt list leaves nothing selected.
                for (int i = 0; i < this.txtstyle.Control_ComboBox.Items.Count; i++)
                {
                    var type = (LibrarySolution.LineStyleMode)(this.txtstyle.Control_ComboBox.Items[i] as Image).Tag;
                    if (type == this.LineData.LineStyle)
                    {
                        this.txtstyle.Control_ComboBox.SelectedIndex = i;
                        break;
                    }
                }
            }
            {
                // Blink is created on demand, so the blink control is never loaded with null. The
                // new object is stored on the entry.
                if (this.LineData.Blink == null) this.LineData.Blink = new LibrarySolution.BlinkSetting();
                this.usercomm.Load(this.LineData.Blink);
                // Blink changes are forwarded as a change of the whole list.
                this.usercomm.EventPropertyChanged = (e) =>
                {
                    FireEventPropertyChanged();
                };
            }
        }

        /// <summary>
        /// Each SETLINE_* method returns on null data and swallows any exception from the reference
        /// helpers by returning.
        /// </summary>
        public void SETLINE_GROUPBOX(LibrarySolution.ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                LibrarySolution.ReferenceFileFunc.LayoutControl(this.grLineSet, data);
            }
            catch
            {
                return;
            }
        }
        public void SETLINE_USELINE(LibrarySolution.ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                LibrarySolution.ReferenceFileFunc.LayoutControl(this.txtexlineuse, data);
            }
            catch
            {
                return;
            }
        }

        public void SETLINE_COLOR(LibrarySolution.ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                LibrarySolution.ReferenceFileFunc.LayoutControl(this.txtexcolor, data);
            }
            catch
            {
                return;
            }
        }
        public void SETLINE_THICKNESS(LibrarySolution.ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // The current range is passed in, and the returned range is used by the next Load.
                this.LineThicknessRange = LibrarySolution.ReferenceFileFunc.RefTarns_Range(data, LineThicknessRange);
                LibrarySolution.ReferenceFileFunc.LayoutControl(this.txtexthickness, data);
            }
            catch
            {
                return;
            }
        }
        public void SETLINE_DASH(LibrarySolution.ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // The dash list may be replaced through ref. The preview items are rebuilt from it
                // only on the next Load.
                LibrarySolution.ReferenceFileFunc.RefTrans_Enum(data, ref DrawLineDash);
                LibrarySolution.ReferenceFileFunc.LayoutControl(txtexdashkinds, data);
            }
            catch
            {
                return;
            }
        }
        public void SETLINE_LINESTYLE(LibrarySolution.ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                LibrarySolution.ReferenceFileFunc.RefTrans_Enum(data, ref DrawLineStyle);
                // The style list is handled the same way as the dash list in SETLINE_DASH.
                LibrarySolution.ReferenceFileFunc.LayoutControl(txtstyle, data);
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// SETBLINK_* methods forward to the blink control. Only null data is checked here, and
        /// exceptions are not caught.
        /// </summary>
        public void SETBLINK_GROUPBOX(LibrarySolution.ReferenceStruct data)
        {
            if (data == null) return;
            this.usercomm.SETBLINK_GROUPBOX(data);
        }
        public void SETBLINK_USEED(LibrarySolution.ReferenceStruct data)
        {
            if (data == null) return;
            this.usercomm.SETBLINK_USEED(data);
        }
        public void SETBLINK_SPEED(LibrarySolution.ReferenceStruct data)
        {
            if (data == null) return;
            this.usercomm.SETBLINK_SPEED(data);
        }

        private void btnCopyWhole_Click(object sender, MouseButtonEventArgs e)
        {
            // The selected index comes from the selector text, the same way the selector handler
            // gets it.
            int index = sydetro.ExtensionString.ToInteger(this.txtlinenumber.Text);
            for (int i = 0; i < this.Data.Count; i++)
            {
                if (i != index)
                {
                    // Every entry except the selected one is replaced with a copy of it, raising
                    // the event once per replacement; with four lines and index 1, entries 0, 2
                    // and 3 are replaced and three events fire.
                    this.Data[i] = sydetro.iasm.Convert.CopyHwCommStruct(this.Data[index]);
                    FireEventPropertyChanged();
                }

            }
        }
    }

}
