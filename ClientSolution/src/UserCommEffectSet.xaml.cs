/*
 * A WPF panel that edits the shadow and blink settings of a CommonEffect and reports every edit
 * through EventPropertyChanged. The SETSHADOW_ and SETBLINK_ methods apply reference layout data
 * to individual controls; SETSHADOW_DISTANCE and SETBLINK_SPEED also replace the distance range
 * and the blink-speed list. Load binds one effect: it wires a change handler to each control and
 * pushes the current values into it. Load hands the range array and the speed list to the controls
 * at that moment, so the SETSHADOW_ and SETBLINK_ methods should run before Load. The eight
 * direction rectangles behave as a single-choice picker tracked by ShadowDirectionCurrent.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using System.ComponentModel;
using sydetro;
using sydetro.Type;
using sydetro.Wpf.Tool.UI;
using static sydetro.ixsaFen;
using LibrarySolution;

namespace ClientSolution
{
    /// <summary>
    /// UserCommEffectSet.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class UserCommEffectSet : UserControl
    {
        /// <summary>
        /// Receives the whole edited CommonEffect after any single control changes, not just the
        /// changed field; it must be assigned before Load to see the event that Load raises itself.
        /// </summary>
        public Action<CommonEffect> EventPropertyChanged = null;
        private ProjectData Pdata = null;
        private CommonEffect Data = null;
        /// <summary>
        /// Starts as the full enum list; SETBLINK_SPEED can replace it by reference, and Load later
        /// gives whichever list is held here to the speed combo.
        /// </summary>
        List<NameValue> BlinkSpeeds = COMMCODEINFO.GetCommCodeListNameValue(typeof(SetBlinkSpeed));

        /// <summary>
        /// Lower and upper bound for the shadow distance textbox, 0 to 100 unless
        /// SETSHADOW_DISTANCE substitutes a range from reference data.
        /// </summary>
        double[] RangeMaxMin = new double[] { 0, 100 };

        /// <summary>
        /// The one direction rectangle painted with the highlight brush; every other rectangle is
        /// kept white, so at most one is highlighted.
        /// </summary>
        private Rectangle ShadowDirectionCurrent = null;
        private SolidColorBrush ShadowDirectionRectColor = new SolidColorBrush(Picture.StringToColor("#FF00AEFF"));



        private bool _isShowBlink = false;
        [Description("기타")]
        [Category("점멸 감추기")]
        [Browsable(true)]
        public bool isShowBlink
        {
            set
            {
                // Setting the flag also switches the blink group between Visible and Collapsed;
                // Collapsed removes it from layout rather than leaving an empty slot.
                _isShowBlink = value;

                if (_isShowBlink == true)
                {
                    this.grblink.Visibility = System.Windows.Visibility.Visible;
                }
                else
                {
                    this.grblink.Visibility = System.Windows.Visibility.Collapsed;
                }


            }
            get
            {
                return _isShowBlink;
            }
        }

        private bool _isShowShadow = false;
        [Description("기타")]
        [Category("그림자 감추기")]
        [Browsable(true)]
        public bool isShowShadow
        {
            set
            {
                // Same pattern as isShowBlink, applied to the shadow group box.
                _isShowShadow = value;

                if (_isShowShadow == true)
                {
                    this.GrShadow.Visibility = System.Windows.Visibility.Visible;
                }
                else
                {
                    this.GrShadow.Visibility = System.Windows.Visibility.Collapsed;
                }


            }
            get
            {
                return _isShowShadow;
            }
        }



        /// <summary>
        /// UserCommEffectSet의 생성자 입니다.
        /// </summary>
        public UserCommEffectSet()
        {
            InitializeComponent();
        }
        /// <summary>
        /// [초기 실행 함수] Data 초기화 함수
        /// </summary>
        /// <param name="m_Data">CommonEffect 데이터 리스트</param>
        public void Load(CommonEffect m_Data, ProjectData m_Pdata)

        {
            // When m_Data is null, a new effect is created here, and the caller's variable does
            // not change; subscribers only reach it through EventPropertyChanged.
            this.Data = m_Data;
            this.Pdata = m_Pdata;
            if (Data == null)
            {
                Data = new CommonEffect();
                Data.Shadow = new ShadowSetting();
                Data.Blink = new BlinkSetting();
            }
            else
            {
                // Existing effects missing a sub-object get one, so the handlers below can
                // dereference Data.Shadow and Data.Blink without checks.
                if (Data.Shadow == null) Data.Shadow = new ShadowSetting();
                if (Data.Blink == null) Data.Blink = new BlinkSetting();
            }
            // A highlight left over from a previously loaded effect is cleared before the new
            // direction is applied.
            if (ShadowDirectionCurrent != null)
            {
                ShadowDirectionCurrent.Fill = System.Windows.Media.Brushes.White;
                ShadowDirectionCurrent = null;
            }

            cbdropshdow.EventTextChanged = e =>
            {
                // The checkbox text is parsed as a bool; turning shadows off leaves the stored
                // distance, color and direction in place and only dims and disables the grid.
                Data.Shadow.UsedShadow = cbdropshdow.Text.ToBool();
                if (Data.Shadow.UsedShadow == true)
                {
                    shadowgrid.IsEnabled = true;
                    shadowgrid.Opacity = 1;
                }
                else
                {
                    shadowgrid.IsEnabled = false;
                    shadowgrid.Opacity = 0.5;
                }
                if (EventPropertyChanged != null)
                    EventPropertyChanged(this.Data);
            };
            cbdropshdow.Text = Data.Shadow.UsedShadow.ToString();
            // ForceEvent defaults to true, so loading raises EventPropertyChanged once here even
            // before the user edits anything.
            SetShadowDirectionType(Data.Shadow.ShadowDir);

            // The textbox receives the array held at this moment; a range replaced by a later
            // SETSHADOW_DISTANCE call is not reassigned to it.
            txtexdropshdowperiodtextbox.NumberArea = RangeMaxMin;
            txtexdropshdowperiodtextbox.EventTextChanged = e =>
            {
                Data.Shadow.ShadowDistance = txtexdropshdowperiodtextbox.Text.ToFloat();
                if (EventPropertyChanged != null)
                    EventPropertyChanged(this.Data);
            };
            txtexdropshdowperiodtextbox.Text = Data.Shadow.ShadowDistance.ToString();
            // Color selection mode is configured from the project data before the handler and
            // initial text are set.
            UIControlFunc.SETColorSelectedMode(txtexdropshdowColor, Pdata);
            txtexdropshdowColor.EventTextChanged = e =>
            {
                Data.Shadow.ShadowColor = txtexdropshdowColor.Text.ToStringARGBToColor();
                if (EventPropertyChanged != null)
                    EventPropertyChanged(this.Data);
            };

            // The stored color is converted to a media color so its string form matches what
            // ToStringARGBToColor parses back in the handler.
            txtexdropshdowColor.Text = (Data.Shadow.ShadowColor.ToSystemColorTransMediaColor()).ToString();


            txtexblinkspeeds.EventTextChanged = e =>
            {
                Data.Blink.BlinkSpeed = (LibrarySolution.SetBlinkSpeed)txtexblinkspeeds.Text.ToInteger();
                // Each speed fixes a blink count: choosing Fast stores 6, Normal 4, Slow 2; any
                // other value leaves BlinkCount as it was.
                switch (Data.Blink.BlinkSpeed)
                {
                    case SetBlinkSpeed.Fast: Data.Blink.BlinkCount = 6; break;
                    case SetBlinkSpeed.Normal: Data.Blink.BlinkCount = 4; break;
                    case SetBlinkSpeed.Slow: Data.Blink.BlinkCount = 2; break;
                }
                if (EventPropertyChanged != null)
                    EventPropertyChanged(this.Data);
            };
            // The list comes from the BlinkSpeeds field, which SETBLINK_SPEED may have narrowed.
            txtexblinkspeeds.ListData = BlinkSpeeds;
            txtexblinkspeeds.Text = ((int)Data.Blink.BlinkSpeed).ToString();


            cbonoff.EventTextChanged = e =>
            {
                // Both branches store the flag and enable the speed combo to match; they differ
                // only in opacity, 1 when on and 0.5 when off.
                Boolean b = (e.Text.ToBool());
                if (b == true)
                {
                    Data.Blink.UseBlink = b;
                    txtexblinkspeeds.IsEnabled = Data.Blink.UseBlink;
                    txtexblinkspeeds.Opacity = 1;
                }
                else
                {
                    Data.Blink.UseBlink = b;
                    txtexblinkspeeds.IsEnabled = Data.Blink.UseBlink;
                    txtexblinkspeeds.Opacity = 0.5;
                }
                if (EventPropertyChanged != null)
                    EventPropertyChanged(this.Data);
            };
            // Assigning Text only when it differs lets the handler set the combo state; when the
            // text already matches, no assignment happens here, so the same enabled and opacity
            // state is applied directly in the else branch.
            if (cbonoff.Text != Data.Blink.UseBlink.ToString())
            {
                cbonoff.Text = Data.Blink.UseBlink.ToString();
            }
            else
            {
                if (Data.Blink.UseBlink == true)
                {
                    txtexblinkspeeds.IsEnabled = Data.Blink.UseBlink;
                    txtexblinkspeeds.Opacity = 1;
                }
                else
                {
                    txtexblinkspeeds.IsEnabled = Data.Blink.UseBlink;
                    txtexblinkspeeds.Opacity = 0.5;
                }
            }

        }

        /// <summary>
        /// Each SETSHADOW_/SETBLINK_ method ignores null data and discards any exception, so a
        /// failure leaves whatever was applied before it.
        /// </summary>
        public void SETSHADOW_GROUPBOX(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(this.GrShadow, data);
            }
            catch { }
        }

        public void SETSHADOW_USED(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(this.cbdropshdow, data);
            }
            catch { }
        }

        public void SETSHADOW_COLOR(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(this.txtexdropshdowColor, data);
            }
            catch { }
        }

        public void SETSHADOW_DISTANCE(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // The returned range replaces the field; Load must run afterwards for the distance
                // textbox to use it.
                this.RangeMaxMin = ReferenceFileFunc.RefTarns_Range(data, this.RangeMaxMin);
                ReferenceFileFunc.LayoutControl(this.txtexdropshdowperiodtextbox, data);
            }
            catch { }
        }

        /// <summary>
        /// Lays out the direction picker and then shows only the rectangles whose direction values
        /// appear in the reference list.
        /// </summary>
        public void SETSHADOW_DIRECT(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(this.sdirect, data);

                // Entries are converted with ToInteger and duplicates dropped, so a list of "2",
                // "2" yields one value.
                List<int> Numbers = new List<int>();
                for (int i = 0; i < data.RangeOrList.Count; i++)
                {
                    int val = data.RangeOrList[i].ToInteger();
                    if (!Numbers.Exists(CheckData => CheckData == val)) //중복체크  
                        Numbers.Add(val);
                }

                for (int i = 0; i < Numbers.Count; i++)
                {
                    // Only Visible is ever set; rectangles for unlisted directions keep their
                    // current visibility, and values outside the eight cases are skipped.
                    switch ((ShadowDirectionTypes)Numbers[i])
                    {
                        case ShadowDirectionTypes.RightBottom:
                            this.rectRB.Visibility = System.Windows.Visibility.Visible;
                            break;
                        case ShadowDirectionTypes.Bottom:
                            this.rectB.Visibility = System.Windows.Visibility.Visible;
                            break;
                        case ShadowDirectionTypes.LeftBottom:
                            this.rectLB.Visibility = System.Windows.Visibility.Visible;
                            break;
                        case ShadowDirectionTypes.Right:
                            this.rectR.Visibility = System.Windows.Visibility.Visible;
                            break;
                        case ShadowDirectionTypes.Left:
                            this.rectL.Visibility = System.Windows.Visibility.Visible;
                            break;
                        case ShadowDirectionTypes.RightTop:
                            this.rectTR.Visibility = System.Windows.Visibility.Visible;
                            break;
                        case ShadowDirectionTypes.Top:
                            this.rectT.Visibility = System.Windows.Visibility.Visible;
                            break;
                        case ShadowDirectionTypes.LeftTop:
                            this.rectTL.Visibility = System.Windows.Visibility.Visible;
                            break;
                    }

                }
            }
            catch { }



        }

        public void SETBLINK_GROUPBOX(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(this.grblink, data);
                // The blink group is moved to column 0 when the shadow group is not visible and to
                // column 2 otherwise, so SETSHADOW_GROUPBOX should be applied first.
                if (grblink.Visibility == Visibility.Visible)
                {
                    if (GrShadow.Visibility != Visibility.Visible)
                        Grid.SetColumn(grblink, 0);
                    else
                        Grid.SetColumn(grblink, 2);
                }
            }
            catch { }
        }
        public void SETBLINK_USEED(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(this.cbonoff, data);
            }
            catch { }
        }

        public void SETBLINK_SPEED(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // Passed by ref so the enum list can be replaced with the subset allowed by the
                // reference data before the combo is laid out.
                ReferenceFileFunc.RefTrans_Enum(data, ref this.BlinkSpeeds);
                ReferenceFileFunc.LayoutControl(this.txtexblinkspeeds, data);
            }
            catch { }
        }


        /// <summary>
        /// Shared click handler of the eight direction rectangles; clicking the rectangle already
        /// highlighted repaints nothing but still stores the direction and raises the event.
        /// </summary>
        private void rect_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {

            Rectangle Rect = sender as Rectangle;

            // The highlight moves by painting the previous rectangle white and the clicked one
            // with ShadowDirectionRectColor.
            if (ShadowDirectionCurrent == null)
            {
                this.ShadowDirectionCurrent = Rect;
                this.ShadowDirectionCurrent.Fill = ShadowDirectionRectColor;
            }
            else
            {
                if (ShadowDirectionCurrent != Rect)
                {
                    this.ShadowDirectionCurrent.Fill = System.Windows.Media.Brushes.White;
                    this.ShadowDirectionCurrent = Rect;
                    this.ShadowDirectionCurrent.Fill = ShadowDirectionRectColor;
                }
            }

            // The sender is matched by reference against the eight named rectangles to decide
            // which direction to store.
            if (Rect == this.rectRB) Data.Shadow.ShadowDir = ShadowDirectionTypes.RightBottom;
            else if (Rect == this.rectB) Data.Shadow.ShadowDir = ShadowDirectionTypes.Bottom;
            else if (Rect == this.rectLB) Data.Shadow.ShadowDir = ShadowDirectionTypes.LeftBottom;
            else if (Rect == this.rectR) Data.Shadow.ShadowDir = ShadowDirectionTypes.Right;
            else if (Rect == this.rectL) Data.Shadow.ShadowDir = ShadowDirectionTypes.Left;
            else if (Rect == this.rectTR) Data.Shadow.ShadowDir = ShadowDirectionTypes.RightTop;
            else if (Rect == this.rectT) Data.Shadow.ShadowDir = ShadowDirectionTypes.Top;
            else if (Rect == this.rectTL) Data.Shadow.ShadowDir = ShadowDirectionTypes.LeftTop;

            if (EventPropertyChanged != null)
                EventPropertyChanged(this.Data);
        }

        /// <summary>
        /// Highlights the rectangle for a direction without changing Data; a type with no matching
        /// rectangle clears the highlight instead.
        /// </summary>
        private void SetShadowDirectionType(ShadowDirectionTypes Type, bool ForceEvent = true)
        {
            Rectangle Rect = null;
            switch (Type)
            {
                case ShadowDirectionTypes.RightBottom: Rect = this.rectRB; break;
                case ShadowDirectionTypes.Bottom: Rect = this.rectB; break;
                case ShadowDirectionTypes.LeftBottom: Rect = this.rectLB; break;
                case ShadowDirectionTypes.Right: Rect = this.rectR; break;
                case ShadowDirectionTypes.Left: Rect = this.rectL; break;
                case ShadowDirectionTypes.RightTop: Rect = this.rectTR; break;
                case ShadowDirectionTypes.Top: Rect = this.rectT; break;
                case ShadowDirectionTypes.LeftTop: Rect = this.rectTL; break;
            }

            // No rectangle found means the direction is not one of the eight cases, so any current
            // highlight is reset to white and forgotten.
            if (Rect == null)
            {
                if (ShadowDirectionCurrent != null)
                {
                    this.ShadowDirectionCurrent.Fill = System.Windows.Media.Brushes.White;
                    this.ShadowDirectionCurrent = null;
                }
            }
            else
            {
                if (ShadowDirectionCurrent == null)
                {
                    this.ShadowDirectionCurrent = Rect;
                    this.ShadowDirectionCurrent.Fill = ShadowDirectionRectColor;
                }
                else
                {
                    if (ShadowDirectionCurrent != Rect)
                    {
                        this.ShadowDirectionCurrent.Fill = System.Windows.Media.Brushes.White;
                        this.ShadowDirectionCurrent = Rect;
                        this.ShadowDirectionCurrent.Fill = ShadowDirectionRectColor;
                    }
                }
            }

            // Callers pass false to update only the highlight; the default raises
            // EventPropertyChanged with the unchanged Data.
            if (ForceEvent)
            {
                if (EventPropertyChanged != null)
                    EventPropertyChanged(this.Data);
            }
        }


    }
}
