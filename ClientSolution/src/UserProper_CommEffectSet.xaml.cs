/*
 * Edits the shadow and blink settings of a shape's CommonEffect through text, list and colour
 * boxes. Load fills in a missing effect, shadow or blink object and then CreateUIControls attaches
 * change handlers and sets each box from Data. A handler acts on a real change only once the
 * control is loaded: it copies Data as Before, writes the new value and passes Before to
 * EventPropertyChanged, while the new state stays in Data. The SET methods lay out controls from a
 * ReferenceStruct; the distance and direction ones also replace the range array or direction list,
 * which CreateUIControls hands to their boxes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Controls;
using System.Windows.Threading;

using sydetro;
using sydetro.Type;
using GraphicDrawingPannelLibrary;
using LibrarySolution;

namespace ClientSolution
{
    public partial class UserProper_CommEffectSet : UserControl
    {
        private MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;
        /// <summary>
        /// Receives the effect as it was before an edit; null means nobody listens and edits are
        /// written without notice.
        /// </summary>
        public Action<CommonEffect> EventPropertyChanged = null;

        private ProjectData Pdata;
        private ShapeEx item;
        /// <summary>
        /// When Load gets null this is a fresh object the caller does not hold, so listeners learn
        /// of edits only through the Before copies.
        /// </summary>
        private CommonEffect Data;

        public UserProper_CommEffectSet()
        {
            InitializeComponent();
        }

        public void Load(ShapeEx item, CommonEffect m_Data, ProjectData m_Pdata)
        {
            this.item = item;
            Data = m_Data;
            Pdata = m_Pdata;
            // A null effect becomes a new one with empty shadow and blink parts, and missing parts
            // of a given effect are filled, so the handlers can read Data.Shadow and Data.Blink
            // without null checks.
            if (Data == null)
            {
                Data = new CommonEffect();
                Data.Shadow = new ShadowSetting();
                Data.Blink = new BlinkSetting();
            }
            else
            {
                if (Data.Shadow == null)
                    Data.Shadow = new ShadowSetting();

                if (Data.Blink == null)
                    Data.Blink = new BlinkSetting();
            }

            CreateUIControls();
        }

        private bool _isShowBlink = false;
        [Description("기타")]
        [Category("점멸 감추기")]
        [Browsable(true)]
        public bool isShowBlink
        {
            set
            {
                // The setter shows or collapses the blink group at once; the getter only returns
                // the stored flag.
                _isShowBlink = value;
                if (_isShowBlink == true)
                {
                    grBlink.Visibility = Visibility.Visible;
                }
                else
                {
                    grBlink.Visibility = Visibility.Collapsed;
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
                // The shadow group's visibility follows the flag as soon as it is set.
                _isShowShadow = value;
                if (_isShowShadow == true)
                {
                    grShdowMain.Visibility = Visibility.Visible;
                }
                else
                {
                    grShdowMain.Visibility = Visibility.Collapsed;
                }
            }
            get
            {
                return _isShowShadow;
            }
        }

        public void SETSHADOW_GROUPBOX(ReferenceStruct data)
        {
            // Exceptions from the layout call are caught and ignored, so the caller gets no sign
            // of a failure.
            try
            {
                if (data == null)
                    return;

                grShdowMain.LayoutControl(data);
            }
            catch { }
        }

        public void SETSHADOW_USED(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;

               cbdropshdow.LayoutControl(data);
            }
            catch { }
        }

        public void SETSHADOW_COLOR(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;

                txtexdropshdowColor.LayoutControl(data);
            }
            catch { }
        }

        public void SETSHADOW_DISTANCE(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;

                // Called before Load, the new range reaches the distance box when CreateUIControls
                // assigns RangeMaxMin to NumberArea.
                RangeMaxMin = data.RefTarns_Range(RangeMaxMin);

                txtexdropshdowperiodtextbox.LayoutControl(data);
            }
            catch { }
        }

        public void SETSHADOW_DIRECT(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;

                // The direction list is passed by reference so it can be replaced; calling this
                // before Load lets CreateUIControls give the result to the direction box.
                data.RefTrans_Enum(ref ShadowDirections);

                txtexdropshdowDirect.LayoutControl(data);
            }
            catch { }
        }

        public void SETBLINK_GROUPBOX(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;

                grBlink.LayoutControl(data);
            }
            catch { }
        }

        public void SETBLINK_USEED(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;

                txtexBlinkUse.LayoutControl(data);
            }
            catch { }
        }

        public void SETBLINK_SPEED(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;

                // As with directions, the speed list can be replaced here and reaches the speed
                // box through CreateUIControls.
                data.RefTrans_Enum(ref BlinkSpeeds);

                txtexBlinkSpeed.LayoutControl(data);
            }
            catch { }
        }
        /// <summary>
        /// Passes the pre-edit copy only when a listener is attached.
        /// </summary>
        void FireEventPropertyChanged(CommonEffect Before)
        {
            if (EventPropertyChanged != null)
                EventPropertyChanged(Before);
        }
    }

    public partial class UserProper_CommEffectSet : UserControl
    {
        /// <summary>
        /// Name/value lists built once per instance from the enum types; each box's text holds the
        /// chosen entry's integer value.
        /// </summary>
        private List<NameValue> BlinkSpeeds = COMMCODEINFO.GetCommCodeListNameValue(typeof(SetBlinkSpeed));
        /// <summary>
        /// Lower and upper bound for the shadow distance box, 0 and 100 unless SETSHADOW_DISTANCE
        /// replaces them.
        /// </summary>
        private double[] RangeMaxMin = new double[] { 0, 100 };
        private List<NameValue> ShadowDirections = COMMCODEINFO.GetCommCodeListNameValue(typeof(ShadowDirectionTypes));

        private void CreateUIControls()
        {
            // The box's text is parsed as a bool and compared with the stored flag, so only a real
            // toggle produces a Before copy.
            cbdropshdow.EventTextChanged = new Action<sydetro.Wpf.Tool.UI.TextBoxEx>((e) =>
            {
                bool NEW = e.Text.ToBool();
                if (NEW != Data.Shadow.UsedShadow)
                {
                    if (IsLoaded == false)
                        return;

                    CommonEffect Before = new CommonEffect();
                    Before = sydetro.iasm.Convert.CopyHwCommStruct<CommonEffect>(Data);

                    Data.Shadow.UsedShadow = NEW;

                    FireEventPropertyChanged(Before);
                }
                // This runs on every text change, not only real ones, so the shadow group's
                // enabled state follows the checkbox.
                grShdow.IsEnabled = Data.Shadow.UsedShadow;
            });
            cbdropshdow.Text = Data.Shadow.UsedShadow.ToString();

            txtexdropshdowColor.SETColorSelectedMode(Pdata);
            // Holds the colour from before the picker opened, so a whole picking session reports
            // one Before value.
            System.Drawing.Color BeforeBaseShapeFrameColor = Data.Shadow.ShadowColor;

            if (txtexdropshdowColor.TextInputMode == sydetro.Type.InputMode.Color)
            {
                // On open the current colour is remembered; on close Before is copied from Data
                // with only the colour put back, so it differs from Data just in the shadow
                // colour.
                txtexdropshdowColor.Control_ColorPicker.EventOpen = (ex) =>
                {
                    BeforeBaseShapeFrameColor = Data.Shadow.ShadowColor;
                };
                txtexdropshdowColor.Control_ColorPicker.EventClose = (ex) =>
                {
                    CommonEffect Before = new CommonEffect();
                    Before = sydetro.iasm.Convert.CopyHwCommStruct<CommonEffect>(Data);
                    Before.Shadow.ShadowColor = BeforeBaseShapeFrameColor;

                    FireEventPropertyChanged(Before);
                };
            }
            else if (txtexdropshdowColor.TextInputMode == sydetro.Type.InputMode.Color2)
            {
                txtexdropshdowColor.Control_ColorPicker.EventOpen = (ex) =>
                {
                    BeforeBaseShapeFrameColor = Data.Shadow.ShadowColor;
                };
                txtexdropshdowColor.Control_ColorPicker.EventClose = (ex) =>
                {
                    CommonEffect Before = new CommonEffect();
                    Before = sydetro.iasm.Convert.CopyHwCommStruct<CommonEffect>(Data);
                    Before.Shadow.ShadowColor = BeforeBaseShapeFrameColor;

                    FireEventPropertyChanged(Before);
                };
            }
            txtexdropshdowColor.EventTextChanged = new Action<sydetro.Wpf.Tool.UI.TextBoxEx>((ex) =>
            {
                // Live colour changes write straight to Data and redraw the shape without raising
                // EventPropertyChanged; the close handler above reports them.
                Data.Shadow.ShadowColor = ex.Text.ToStringARGBToColor();
                item.RefreshItem();
            });
            txtexdropshdowColor.Text = Data.Shadow.ShadowColor.ToSystemColorTransMediaColor();

            // The distance box takes RangeMaxMin as its number area; typed text is parsed as a
            // float and compared with the stored distance.
            txtexdropshdowperiodtextbox.NumberArea = RangeMaxMin;
            txtexdropshdowperiodtextbox.EventTextChanged = new Action<sydetro.Wpf.Tool.UI.TextBoxEx>((e) =>
            {
                float NEW = e.Text.ToFloat();
                if (NEW != Data.Shadow.ShadowDistance)
                {
                    if (IsLoaded == false)
                        return;

                    CommonEffect Before = new CommonEffect();
                    Before = sydetro.iasm.Convert.CopyHwCommStruct<CommonEffect>(Data);

                    Data.Shadow.ShadowDistance = NEW;

                    FireEventPropertyChanged(Before);
                }
            });
            txtexdropshdowperiodtextbox.Text = Data.Shadow.ShadowDistance.ToString();

            txtexdropshdowDirect.ListData = ShadowDirections;
            txtexdropshdowDirect.EventTextChanged = new Action<sydetro.Wpf.Tool.UI.TextBoxEx>((e) =>
            {
                ShadowDirectionTypes NEW = (ShadowDirectionTypes)e.Text.ToInteger();
                if (NEW != Data.Shadow.ShadowDir)
                {
                    if (IsLoaded == false)
                        return;

                    CommonEffect Before = new CommonEffect();
                    Before = sydetro.iasm.Convert.CopyHwCommStruct<CommonEffect>(Data);

                    Data.Shadow.ShadowDir = NEW;

                    FireEventPropertyChanged(Before);
                }
            });
            txtexdropshdowDirect.Text = ((int)Data.Shadow.ShadowDir).ToString();

            txtexBlinkUse.EventTextChanged = new Action<sydetro.Wpf.Tool.UI.TextBoxEx>((e) =>
            {
                bool NEW = e.Text.ToBool();
                if (NEW != Data.Blink.UseBlink)
                {
                    if (IsLoaded == false)
                        return;

                    CommonEffect Before = new CommonEffect();
                    Before = sydetro.iasm.Convert.CopyHwCommStruct<CommonEffect>(Data);

                    Data.Blink.UseBlink = NEW;

                    // Turning blink on or off also resets the count from the current speed: Fast
                    // gives 6, Normal 4, Slow 2; any other speed leaves the count as it was.
                    switch (Data.Blink.BlinkSpeed)
                    {
                        case SetBlinkSpeed.Fast:
                            Data.Blink.BlinkCount = 6;
                            break;
                        case SetBlinkSpeed.Normal:
                            Data.Blink.BlinkCount = 4;
                            break;
                        case SetBlinkSpeed.Slow:
                            Data.Blink.BlinkCount = 2;
                            break;
                    }
                    FireEventPropertyChanged(Before);
                }
                // The speed box is usable only while blinking is on, and this runs on every text
                // change.
                txtexBlinkSpeed.IsEnabled = Data.Blink.UseBlink;
            });
            txtexBlinkUse.Text = Data.Blink.UseBlink.ToString();

            txtexBlinkSpeed.ListData = BlinkSpeeds;
            txtexBlinkSpeed.EventTextChanged = new Action<sydetro.Wpf.Tool.UI.TextBoxEx>((e) =>
            {
                SetBlinkSpeed NEW = (SetBlinkSpeed)e.Text.ToInteger();
                if (Data.Blink.BlinkSpeed != NEW)
                {
                    if (IsLoaded == false)
                        return;

                    CommonEffect Before = new CommonEffect();
                    Before = sydetro.iasm.Convert.CopyHwCommStruct<CommonEffect>(Data);

                    // The count is recomputed after the new speed is stored, e.g. going from Slow
                    // to Fast raises BlinkCount from 2 to 6 before Before is reported.
                    Data.Blink.BlinkSpeed = NEW;

                    switch (Data.Blink.BlinkSpeed)
                    {
                        case SetBlinkSpeed.Fast:
                            Data.Blink.BlinkCount = 6;
                            break;
                        case SetBlinkSpeed.Normal:
                            Data.Blink.BlinkCount = 4;
                            break;
                        case SetBlinkSpeed.Slow:
                            Data.Blink.BlinkCount = 2;
                            break;
                    }
                    FireEventPropertyChanged(Before);
                }
            });
            // The speed is shown as its integer value so the list box can match it against
            // BlinkSpeeds.
            txtexBlinkSpeed.Text = ((int)Data.Blink.BlinkSpeed).ToString();
        }
    }
}
