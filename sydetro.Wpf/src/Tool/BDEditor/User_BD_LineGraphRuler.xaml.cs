/*
 * Builds an axis settings panel in the stack panel sp: an optional scale group and unit-tick group
 * bound to a BD_AxisScale, followed by a two-tab control for the large and small ruler. The caller
 * sets the public editors' Visibility and the Show/UI change fields first, then calls LoadData,
 * which reads those values to decide which rows to add and how to set up the nested ruler editors.
 * Each text-box handler writes its parsed value straight into the scale object and fires
 * EventPropertyChanged, and the nested ruler editors forward their own changes through the same
 * event.
 */
#nullable disable
namespace sydetro.Wpf.Tool.BDEditor {
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Drawing;
    using global::System.Linq;
    using global::System.Text;
    using global::System.Windows;
    using global::System.Windows.Controls;
    using global::System.Windows.Media;
    using global::System.Windows.Media.Imaging;
    using global::sydetro.Type;
    using sydetro.Wpf.Tool.UI;

    /// <summary>
    /// User_BD_LineGraphRuler.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class User_BD_LineGraphRuler : UserControl {

        /// <summary>
        /// Row built around UerRate during LoadData; it stays null until LoadData runs with a
        /// non-null scale, and it is created even when UerRate is hidden, in which case it is just
        /// not added to sp.
        /// </summary>
        public Grid gr_UerRate;

        #region "DynamicParts"
        /// <summary>
        /// Single change callback for everything this panel edits; the argument is always 0, so
        /// listeners learn only that something changed, not what.
        /// </summary>
        public Action<int> EventPropertyChanged = null;
        void FireEventPropertyChanged() {
            EventPropertyChanged?.Invoke(0);
        }
        #endregion

        /// <summary>
        /// FrmMain and drawEditor are handed to each nested ruler editor built when a tab is first
        /// selected.
        /// </summary>
        FrmSet FrmMain;
        DrawEditor drawEditor;
        BD_Project Pdata;

        //눈금
        public TextBoxEx ScaleType = new TextBoxEx();
        /// <summary>
        /// LoadData reads the Visibility of these editors and of ScaleType to pick which rows to
        /// add, so it must be set before that call; Min and Max appear only as a pair, and so do
        /// UsedUnit and Unit.
        /// </summary>
        public TextBoxEx Min = new TextBoxEx();
        public TextBoxEx Max = new TextBoxEx();
        public TextBoxEx UerRate = new TextBoxEx();
        public TextBoxEx UsedUnit = new TextBoxEx();
        public TextBoxEx Unit = new TextBoxEx();

        /// <summary>
        /// Each Large/Small flag pair is copied onto the matching nested ruler editor only when its
        /// tab is first selected; changing a flag afterwards does not reach an editor that already
        /// exists.
        /// </summary>
        public bool ShowLargeRulerSnap = true;
        public bool ShowSmallRulerSnap = true;

        public bool ShowLargeDisplayType = true;
        public bool ShowSmallDisplayType = true;

        public bool ShowLargeAlign = true;
        public bool ShowSmallAlign = true;
        public bool ShowLargeDashAlign = true;
        public bool ShowSmallDashAlign = true;

        public bool ShowLargeText = true;
        public bool ShowSmallText = true;

        public Action<User_BD_GraphXYRulerGDI> UILargeChange = null;
        public Action<User_BD_GraphXYRulerGDI> UISmallChange = null;

        public bool ShowLargeisRulerShow = true;
        public bool ShowSmallisRulerShow = true;


        public User_BD_LineGraphRuler(FrmSet m_FrmMain, DrawEditor m_drawEditor, BD_Project m_Pdata) {
            InitializeComponent();
            FrmMain = m_FrmMain;
            drawEditor = m_drawEditor;
            Pdata = m_Pdata;
        }

        /// <summary>
        /// Appends to sp without clearing it, so each call adds another set of rows and a new tab
        /// control. When Scale is null only the tab control is built. LargeRuler and SmallRuler are
        /// not touched until their tab is selected, and isX is passed on to them.
        /// </summary>
        public void LoadData(BD_AxisScale Scale, BD_GraphXYRulerGDI LargeRuler, BD_GraphXYRulerGDI SmallRuler,bool isX = true) {
            if (Scale != null) {
                //눈금
                sp.Children.Add(DrawEditorStyle.GroupCreate(iasm.Module.GetAppResource("","스케일"), DrawEditorStyle.Style_SettingTitleSize, DrawEditorStyle.Style_SettingTitleColor.ToSolidColorBrush(), DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, new Thickness(0, 0, 0, 5)));

                bool HaveOther = false;
                double HaveOtherBottomMargin = 0;
                // With ScaleType hidden, the UerRate row gets the true flag and the 5-pixel bottom
                // margin that the Min/Max row also uses; with ScaleType shown it gets false and no
                // bottom margin, like the ScaleType row.
                if (this.ScaleType.Visibility != Visibility.Visible) { HaveOther = true; HaveOtherBottomMargin = 5; }
                gr_UerRate = DrawEditorStyle.GroupitemCreate(true, HaveOther, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, DrawEditorStyle.Style_SettingTextboxLeftMargin, new Thickness(5, 0, 0, HaveOtherBottomMargin), UerRate);
                if (this.UerRate.Visibility == Visibility.Visible) sp.Children.Add(gr_UerRate);

                if (this.ScaleType.Visibility == Visibility.Visible) {
                    sp.Children.Add(DrawEditorStyle.GroupitemCreate(true, false, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, DrawEditorStyle.Style_SettingTextboxLeftMargin, new Thickness(5, 0, 0, 0), ScaleType));
                }
                if (this.Min.Visibility == Visibility.Visible && this.Max.Visibility == Visibility.Visible) {
                    sp.Children.Add(DrawEditorStyle.GroupitemCreate(true,true, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, DrawEditorStyle.Style_SettingTextboxLeftMargin, new Thickness(5, 0, 0, 5), Min, Max));
                }

                if (this.UsedUnit.Visibility == Visibility.Visible && this.Unit.Visibility == Visibility.Visible) {
                    //단위눈금
                    sp.Children.Add(DrawEditorStyle.GroupCreate(iasm.Module.GetAppResource("","단위 눈금"), DrawEditorStyle.Style_SettingTitleSize, DrawEditorStyle.Style_SettingTitleColor.ToSolidColorBrush(), DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, new Thickness(0, 0, 0, 5)));
                    if(isX == false)
                        sp.Children.Add(DrawEditorStyle.GroupitemCreate(true, true, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1, DrawEditorStyle.Style_SettingTextboxLeftMargin, new Thickness(5,0, 0, 5),UsedUnit, Unit));
                    else
                        sp.Children.Add(DrawEditorStyle.GroupitemCreate(true,true, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1,DrawEditorStyle.Style_SettingTextboxLeftMargin,new Thickness(5,0,0,5), UsedUnit, Unit));
                }

                DrawEditorStyle.TextBoxExStyle(UerRate, iasm.Module.GetAppResource("", "영역 비율"), DrawEditorStyle.Style_SettingTextboxHeadWidth, InputMode.Decimal, DrawEditorStyle.Style_SettingTextboxWidth);
                // Input is limited to 0 through 100; for example, entering 50 stores 50 in
                // Scale.UserRate.
                UerRate.NumberArea = new double[] { 0, 100 };
                UerRate.Unit = "%";
                UerRate.FocusShowToolTip = true;
                UerRate.DescText = iasm.Module.GetAppResource("", "축 범위를 퍼센트로 지정 합니다.");
                // Each handler parses the box text, stores it on Scale at once and then notifies
                // listeners, so there is no separate apply step.
                UerRate.EventTextChanged = delegate (TextBoxEx e) {
                    Scale.UserRate = e.Text.ToDouble();
                    FireEventPropertyChanged();
                };
                UerRate.Text = Scale.UserRate.ToString();

                DrawEditorStyle.TextBoxExStyle(ScaleType, iasm.Module.GetAppResource("", "타입"), DrawEditorStyle.Style_SettingTextboxHeadWidth, InputMode.Combo, DrawEditorStyle.Style_SettingTextboxWidth);
                ScaleType.ListData = SystemCOMMCODEINFO.GetCommCodeListNameValue(typeof(BD_AxisScaleTypes));
                ScaleType.EventTextChanged = delegate (TextBoxEx e) {
                    // The combo text holds the enum's integer code, which matches the int cast
                    // used when the box is filled below. Auto fades Min and Max, Set restores
                    // them, and any other value leaves their opacity as it was.
                    Scale.ScaleType = (BD_AxisScaleTypes)e.Text.ToInteger();
                    switch (Scale.ScaleType) {
                        case BD_AxisScaleTypes.Auto: ixsaFen.Visual.OpacityDisable(Min, Max); break;
                        case BD_AxisScaleTypes.Set: ixsaFen.Visual.OpacityEnable(Min, Max); break;
                    }
                    this.FireEventPropertyChanged();
                };
                ScaleType.Text = ((int)Scale.ScaleType).ToString();

                DrawEditorStyle.TextBoxExStyle(Min, iasm.Module.GetAppResource("", "최소값"), DrawEditorStyle.Style_SettingTextboxHeadWidth, InputMode.Decimal, DrawEditorStyle.Style_SettingTextboxWidth);
                // Min and Max accept any double and are stored independently; nothing here checks
                // that Min is below Max.
                Min.NumberArea = new double[] { double.MinValue, double.MaxValue };
                Min.EventTextChanged = delegate (TextBoxEx e) {
                    Scale.Min = e.Text.ToDouble();
                    this.FireEventPropertyChanged();
                };
                Min.Text = Scale.Min.ToString();

                DrawEditorStyle.TextBoxExStyle(Max, iasm.Module.GetAppResource("", "최대값"), DrawEditorStyle.Style_SettingTextboxHeadWidth, InputMode.Decimal, DrawEditorStyle.Style_SettingTextboxWidth);
                Max.NumberArea = new double[] { double.MinValue, double.MaxValue };
                Max.EventTextChanged = delegate (TextBoxEx e) {
                    Scale.Max = e.Text.ToDouble();
                    this.FireEventPropertyChanged();
                };
                Max.Text = Scale.Max.ToString();

                DrawEditorStyle.TextBoxExStyle(UsedUnit, iasm.Module.GetAppResource("", "사용 여부"), DrawEditorStyle.Style_SettingTextboxHeadWidth, InputMode.Bool, DrawEditorStyle.Style_SettingTextboxWidth);
                UsedUnit.EventTextChanged = delegate (TextBoxEx e) {
                    Scale.UsedUnit = e.Text.ToBool();
                    // Unit is faded while unit ticks are off, but its stored value is kept.
                    if (Scale.UsedUnit) ixsaFen.Visual.OpacityEnable(Unit);
                    else ixsaFen.Visual.OpacityDisable(Unit);
                    this.FireEventPropertyChanged();
                };

                // bool.ToString gives True or False, which the handler reads back with ToBool.
                UsedUnit.Text = Scale.UsedUnit.ToString();

                DrawEditorStyle.TextBoxExStyle(Unit, iasm.Module.GetAppResource("", "눈금 값"), DrawEditorStyle.Style_SettingTextboxHeadWidth, InputMode.Decimal, DrawEditorStyle.Style_SettingTextboxWidth);
                // Tick spacing has a lower bound of 1, so a value such as 0.5 is outside the
                // allowed range.
                Unit.NumberArea = new double[] { 1, double.MaxValue };
                Unit.EventTextChanged = delegate (TextBoxEx e) {
                    Scale.Unit = e.Text.ToDouble();
                    this.FireEventPropertyChanged();
                };
                Unit.Text = Scale.Unit.ToString();

            }
            TabControl tc = new TabControl();

            TabItem tab1 = new TabItem(); tab1.Header = iasm.Module.GetAppResource("", "큰눈금");
            TabItem tab2 = new TabItem(); tab2.Header = iasm.Module.GetAppResource("", "작은눈금");

            // Nested ruler editors are created lazily. The first time a tab is selected its
            // content is built, and later selections reuse it. An empty AddedItems is ignored, and
            // any added item other than tab1 is treated as the small-ruler tab.
            tc.SelectionChanged += delegate (object sender, SelectionChangedEventArgs ex) {
                if (ex.AddedItems.Count == 0) return;
                if (ex.AddedItems[0] == tab1) {
                    if (tab1.Content == null) {
                        // The nested editor gets drawEditor.LastProjectData, not the Pdata passed
                        // to this control's constructor; its flags and UIChange are set before its
                        // LoadData runs.
                        User_BD_GraphXYRulerGDI user_BD_GraphXYRulerGDI = new User_BD_GraphXYRulerGDI(FrmMain, drawEditor, drawEditor.LastProjectData);
                        user_BD_GraphXYRulerGDI.ShowRulerSnap = ShowLargeRulerSnap;
                        user_BD_GraphXYRulerGDI.ShowDisplayType = ShowLargeDisplayType;
                        user_BD_GraphXYRulerGDI.ShowAlign = ShowLargeAlign;
                        user_BD_GraphXYRulerGDI.ShowDashAlign = ShowLargeDashAlign;
                        user_BD_GraphXYRulerGDI.ShowText = ShowLargeText;
                        user_BD_GraphXYRulerGDI.UIChange = UILargeChange;
                        user_BD_GraphXYRulerGDI.ShowisRulerShow = ShowLargeisRulerShow;
                        user_BD_GraphXYRulerGDI.LoadData(LargeRuler, isX);
                        // The nested editor's event carries the ruler object, but here it becomes
                        // this panel's plain EventPropertyChanged.
                        user_BD_GraphXYRulerGDI.EventPropertyChanged = delegate (BD_GraphXYRulerGDI ee) {
                            this.FireEventPropertyChanged();
                        };
                        tab1.Content = user_BD_GraphXYRulerGDI;
                    }
                }
                else {
                    if (tab2.Content == null) {
                        User_BD_GraphXYRulerGDI user_BD_GraphXYRulerGDI = new User_BD_GraphXYRulerGDI(FrmMain, drawEditor, drawEditor.LastProjectData);
                        user_BD_GraphXYRulerGDI.ShowRulerSnap = ShowSmallRulerSnap;
                        user_BD_GraphXYRulerGDI.ShowDisplayType = ShowSmallDisplayType;
                        user_BD_GraphXYRulerGDI.ShowAlign = ShowSmallAlign;
                        user_BD_GraphXYRulerGDI.ShowDashAlign = ShowSmallDashAlign;
                        user_BD_GraphXYRulerGDI.ShowText = ShowSmallText;
                        user_BD_GraphXYRulerGDI.ShowisRulerShow = ShowSmallisRulerShow;
                        user_BD_GraphXYRulerGDI.UIChange = UISmallChange;
                        user_BD_GraphXYRulerGDI.LoadData(SmallRuler,isX);
                        user_BD_GraphXYRulerGDI.EventPropertyChanged = delegate (BD_GraphXYRulerGDI ee) {
                            this.FireEventPropertyChanged();
                        };
                        tab2.Content = user_BD_GraphXYRulerGDI;
                    }
                }

            };
            // The tab control is added after every scale row.
            tc.Items.Add(tab1); tc.Items.Add(tab2);
            sp.Children.Add(tc);
        }
    }
}
