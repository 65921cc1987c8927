/*
 * Edits the settings of a GraphicPanelRect bar graph in a WPF property panel: fill direction,
 * bar-origin direction, border, three fill styles, and a ruler axis with rate, margin, tick count,
 * thickness, color and blink. Load binds the edited object to the controls. It gives each control
 * its option list or numeric range, plus a handler that parses the control text, writes it
 * straight into that object and raises EventPropertyChanged. The three button handlers each open a
 * fill-pattern dialog on one fill object and refresh a summary label when the dialog returns OK.
 * The SET_ methods in the Reference Check region narrow the option-list and range fields and apply
 * layout data to single controls; Load hands those fields to the controls at the moment it runs.
 */
using sydetro;
using sydetro.Wpf.Tool.UI;
using sydetro.Type;
using LibrarySolution;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace ClientSolution
{
    /// <summary>
    /// UserGraphicPanelRect.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class UserGraphicPanelRect : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// The object being edited. Every handler and button writes into it directly, and it is the
        /// argument passed to EventPropertyChanged. Only Load sets it, so any control edit or
        /// button click that happens before Load has no target.
        /// </summary>
        GraphicPanelRect Data;
        /// <summary>
        /// Project context. It is passed to the color pickers and the fill dialogs, and its
        /// TargetMachine selects the reference key list used to configure those dialogs.
        /// </summary>
        ProjectData Pdata;
        MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;

        /// <summary>
        /// Raised after each accepted edit or confirmed dialog. Nothing is raised while no
        /// subscriber is attached.
        /// </summary>
        private void FireEventPropertyChanged()
        {
            if ( EventPropertyChanged != null )
                EventPropertyChanged( Data );
        }

        /// <summary>
        /// A plain public delegate field rather than an event, so an outside assignment with "="
        /// replaces any subscriber already set; "+=" is needed to add one.
        /// </summary>
        public Action<GraphicPanelRect> EventPropertyChanged = null;

        /// <summary>
        /// Option lists for the enum-backed drop-downs, built from the common code table of each
        /// enum type. Each list has its own field because the matching SET_ method passes it by ref
        /// to RefTrans_Enum. The bottom and top lists both use TrendXaxisDirect, and the right and
        /// left lists both use TrendYaxisDirect, yet each one is narrowed on its own.
        /// </summary>
        List<NameValue> Direct_FillListData = COMMCODEINFO.GetCommCodeListNameValue( typeof(BarGraphFillDirection) );
        List<NameValue> Direct_BarFromBottomListData = COMMCODEINFO.GetCommCodeListNameValue( typeof(TrendXaxisDirect) );
        List<NameValue> Direct_BarFromRightListData = COMMCODEINFO.GetCommCodeListNameValue( typeof(TrendYaxisDirect) );
        /// <summary>
        /// Allowed ranges as {minimum, maximum}, assigned to each control's NumberArea and
        /// replaceable by the matching SET_ method. Defaults: rate 0 to 100 percent, margin 0 to
        /// 100 percent, tick count 2 to 255, thickness 1 to 10. Rate, margin and count end up in
        /// Byte fields, and the default upper bounds of 100, 100 and 255 fit in a Byte.
        /// </summary>
        double[] RullerAxis_RateNumberArea = { 0, 100 };
        /// <summary>
        /// Despite its name, this field holds the allowed range for the margin control; the margin
        /// value itself is stored in Data.RullerAxis_Margin.
        /// </summary>
        double[] RullerAxis_Margin = { 0, 100 };
        List<NameValue> RullerAxis_isAxisLeftListData = COMMCODEINFO.GetCommCodeListNameValue( typeof( TrendYaxisDirect ) );
        List<NameValue> RullerAxis_isAxisTopListData = COMMCODEINFO.GetCommCodeListNameValue( typeof( TrendXaxisDirect ) );
        double[] RullerAxis_CountNumberArea = { 2, 255 };
        double[] RullerAxis_ThicknessNumberArea = { 1, 10 };

        public UserGraphicPanelRect()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Must run before the panel is used. For each control it assigns the option list or range,
        /// attaches the handler, and only then writes the current value as text, so the handler is
        /// already in place if the control raises EventTextChanged on that write. Enum values
        /// travel as integer text: a stored value whose integer is 2 is shown as "2", and a
        /// selected "2" is cast back to the enum.
        /// </summary>
        public void Load( ProjectData m_Pdata, GraphicPanelRect m_Data )
        {
            Data = m_Data;
            Pdata = m_Pdata;

            txtexDirect_Fill.ListData = Direct_FillListData;
            txtexDirect_Fill.EventTextChanged = ( e ) =>
            {
                Data.Direct_Fill = (BarGraphFillDirection)ExtensionString.ToInteger( e.Text );
                // TOP and BOTTOM show the two controls typed with TrendXaxisDirect (ruler on top,
                // bar from bottom) and hide the TrendYaxisDirect pair. Any other value, including
                // one not named in the enum, shows the TrendYaxisDirect pair instead. Hidden,
                // unlike Collapsed, keeps each control's layout space, so the panel does not shift
                // when the pairs swap.
                if ( Data.Direct_Fill == BarGraphFillDirection.TOP || Data.Direct_Fill == BarGraphFillDirection.BOTTOM )
                {
                    txtexRullerAxis_isAxisLeft.Visibility = System.Windows.Visibility.Hidden;
                    txtexRullerAxis_isAxisTop.Visibility = System.Windows.Visibility.Visible;
                    txtexDirect_BarFromRight.Visibility = System.Windows.Visibility.Hidden;
                    txtexDirect_BarFromBottom.Visibility = System.Windows.Visibility.Visible;
                }
                else
                {
                    txtexRullerAxis_isAxisLeft.Visibility = System.Windows.Visibility.Visible;
                    txtexRullerAxis_isAxisTop.Visibility = System.Windows.Visibility.Hidden;
                    txtexDirect_BarFromRight.Visibility = System.Windows.Visibility.Visible;
                    txtexDirect_BarFromBottom.Visibility = System.Windows.Visibility.Hidden;
                }

                FireEventPropertyChanged();
            };
            // This is the only place the visibility swap is applied, so until this handler runs
            // the four axis controls keep the visibility set in XAML.
            txtexDirect_Fill.Text = Data.Direct_Fill.ToInteger().ToString();

            txtexDirect_BarFromBottom.ListData = Direct_BarFromBottomListData;
            txtexDirect_BarFromBottom.EventTextChanged = ( e ) =>
            {
                Data.Direct_BarFromBottom = (TrendXaxisDirect)ExtensionString.ToInteger( e.Text );
                FireEventPropertyChanged();
            };
            txtexDirect_BarFromBottom.Text = Data.Direct_BarFromBottom.ToInteger().ToString();

            txtexDirect_BarFromRight.ListData = Direct_BarFromRightListData;
            txtexDirect_BarFromRight.EventTextChanged = ( e ) =>
            {
                Data.Direct_BarFromRight = (TrendYaxisDirect)ExtensionString.ToInteger( e.Text );
                FireEventPropertyChanged();
            };
            txtexDirect_BarFromRight.Text = Data.Direct_BarFromRight.ToInteger().ToString();

            // These three summaries are display text only, derived from each fill's FillMode. The
            // fill objects themselves are edited through the dialogs opened by btnFillSet_Click,
            // btnBack_Click and btnRullerSet_Click, which refresh these labels.
            txtexBar_Color.Text = BackgroundFunc.GetFillMode( Data.Bar_Fill.FillMode );
            txtexBarBack_Color.Text = BackgroundFunc.GetFillMode( Data.Back_Fill.FillMode );


            txtexRullerAxis_Background.Text = BackgroundFunc.GetFillMode( Data.RullerAxis_Background.FillMode );


            txtexBar_UseBorder.EventTextChanged = ( e ) =>
            {
                // ToBool parses the control text. The initial text comes from bool.ToString(), so
                // it is "True" or "False".
                Data.Bar_UseBorder = ExtensionString.ToBool( e.Text );
                FireEventPropertyChanged();
            };
            txtexBar_UseBorder.Text = Data.Bar_UseBorder.ToString();

            // Turns the control into a project-aware color picker before its handler and value are
            // set. Colors round-trip as text: ToSystemColorTransMediaColor produces the starting
            // text, and ToStringARGBToColor parses edits back.
            UIControlFunc.SETColorSelectedMode( txtexBar_BorderColor, Pdata );
            txtexBar_BorderColor.EventTextChanged = ( e ) =>
            {
                Data.Bar_BorderColor = ExtensionDrawing.ToStringARGBToColor( e.Text );
                FireEventPropertyChanged();
            };
            txtexBar_BorderColor.Text = Data.Bar_BorderColor.ToSystemColorTransMediaColor();

            txtexRullerAxis_UseRulle.EventTextChanged = ( e ) =>
            {
                // A single chained assignment stores the flag and enables or disables the rullersp
                // settings group, keeping the two in step on every change.
                rullersp.IsEnabled = Data.RullerAxis_UseRuller = ExtensionString.ToBool( e.Text );
                FireEventPropertyChanged();
            };
            // The starting value is written to Title rather than Text. The enabled state of
            // rullersp is changed only by the handler above.
            txtexRullerAxis_UseRulle.Title = Data.RullerAxis_UseRuller.ToString();

            txtexRullerAxis_Rate.NumberArea = RullerAxis_RateNumberArea;
            txtexRullerAxis_Rate.Unit = "%";
            txtexRullerAxis_Rate.EventTextChanged = ( e ) =>
            {
                // The Byte cast holds 0 to 255, and the default 0 to 100 NumberArea keeps the
                // value inside that span. The margin handler below follows the same rule.
                Data.RullerAxis_Rate = (Byte)ExtensionString.ToInteger( e.Text );
                FireEventPropertyChanged();
            };
            txtexRullerAxis_Rate.Text = Data.RullerAxis_Rate.ToString();

            txtexRullerAxis_Margin.NumberArea = RullerAxis_Margin;
            txtexRullerAxis_Margin.Unit = "%";
            txtexRullerAxis_Margin.EventTextChanged = ( e ) =>
            {
                Data.RullerAxis_Margin = (Byte)ExtensionString.ToInteger( e.Text );
                FireEventPropertyChanged();
            };
            txtexRullerAxis_Margin.Text = Data.RullerAxis_Margin.ToString();

            txtexRullerAxis_isAxisLeft.ListData = RullerAxis_isAxisLeftListData;
            txtexRullerAxis_isAxisLeft.EventTextChanged = ( e ) =>
            {
                Data.RullerAxis_isAxisLeft = (TrendYaxisDirect)ExtensionString.ToInteger( e.Text );
                FireEventPropertyChanged();
            };
            txtexRullerAxis_isAxisLeft.Text = Data.RullerAxis_isAxisLeft.ToInteger().ToString();

            txtexRullerAxis_isAxisTop.ListData = RullerAxis_isAxisTopListData;
            txtexRullerAxis_isAxisTop.EventTextChanged = ( e ) =>
            {
                Data.RullerAxis_isAxisTop = (TrendXaxisDirect)ExtensionString.ToInteger( e.Text );
                FireEventPropertyChanged();
            };
            txtexRullerAxis_isAxisTop.Text = Data.RullerAxis_isAxisTop.ToInteger().ToString();

            txtexRullerAxis_Count.NumberArea = RullerAxis_CountNumberArea;
            txtexRullerAxis_Count.EventTextChanged = ( e ) =>
            {
                // Zero and negative values fall back to 2; anything else is cast to Byte. Traces:
                // "0" stores 2, "-5" stores 2, "1" stores 1, "12" stores 12.
                if ( ExtensionString.ToInteger( e.Text ) < 1 )
                    Data.RullerAxis_Count = 2;
                else
                    Data.RullerAxis_Count = (Byte)ExtensionString.ToInteger( e.Text );

                FireEventPropertyChanged();
            };
            txtexRullerAxis_Count.Text = Data.RullerAxis_Count.ToString();

            txtexRullerAxis_Thickness.NumberArea = RullerAxis_ThicknessNumberArea;
            txtexRullerAxis_Thickness.EventTextChanged = ( e ) =>
            {
                // Thickness is stored as a double with no cast, so a fractional width passes
                // through unrounded, unlike the Byte-backed rate, margin and count.
                Data.RullerAxis_Thickness = ExtensionString.ToDouble( e.Text );
                FireEventPropertyChanged();
            };
            txtexRullerAxis_Thickness.Text = Data.RullerAxis_Thickness.ToString();

            // Set up the same way as the border color picker: configure the picker for the project
            // first, then attach the handler, then write the starting ARGB text.
            UIControlFunc.SETColorSelectedMode( txtexRullerAxis_RullerColor, Pdata );
            txtexRullerAxis_RullerColor.EventTextChanged = ( e ) =>
            {
                Data.RullerAxis_RullerColor = ExtensionDrawing.ToStringARGBToColor( e.Text );
                FireEventPropertyChanged();
            };
            txtexRullerAxis_RullerColor.Text = Data.RullerAxis_RullerColor.ToSystemColorTransMediaColor();

            // The header text is fetched from the application resources under key __SYS_0840, with
            // the literal passed along.
            useRuller_Blink.grmain.Header = sydetro.iasm.Module.GetAppResource( "__SYS_0840", "눈금 점멸", "", "", "" );
            // A missing blink setting is replaced by a new BlinkSetting stored on Data itself.
            // This means useRuller_Blink.Load never receives null, and the new instance becomes
            // part of the edited object.
            if ( Data.RullerAxis_Blink == null )
                Data.RullerAxis_Blink = new BlinkSetting();
            useRuller_Blink.Load( Data.RullerAxis_Blink );
        }

        /// <summary>
        /// The call sequence is: create the dialog, set Owner so it is modal to this panel's
        /// window, and limit the offered modes to none, solid, pattern, default library and
        /// gradient. FillSetting then applies the BAR_FILL reference keys from this target
        /// machine's GraphicPanelRect key list to the dialog's fill control. Finally, Load hands
        /// the dialog Data.Bar_Fill.
        /// </summary>
        private void btnFillSet_Click( object sender , RoutedEventArgs e )
        {
            FrmFillPatternSetting frmfill = new FrmFillPatternSetting();
            frmfill.Owner = Window.GetWindow( this );
            frmfill.userFill.SpecialFillMode( new List<FillMode>() { FillMode.FILL_NONE, FillMode.FILL_SOLID ,FillMode.FILL_PATTERN ,FillMode.FILL_DEFAULT_LIBRARY ,FillMode.FILL_GRADIENT } );
            RefControlSetting.FillSetting( ReferenceFileFunc.GetKeyList( Pdata.TargetMachine, ObjectList.GraphicPanelRect ), Pdata.TargetMachine, frmfill.userFill
                              , ReferenceFileFunc.GRAPHICPANELRECT_BAR_FILL_FILL_GROUPBOX
                              , ReferenceFileFunc.GRAPHICPANELRECT_BAR_FILL_FILL_TYPE
                              , ReferenceFileFunc.GRAPHICPANELRECT_BAR_FILL_FILL_SOLIDFILL
                              , ReferenceFileFunc.GRAPHICPANELRECT_BAR_FILL_FILL_GRADIENT
                              , ReferenceFileFunc.GRAPHICPANELRECT_BAR_FILL_FILL_PATTERN
                              , ReferenceFileFunc.GRAPHICPANELRECT_BAR_FILL_FILL_PATTERNFORECOLOR
                              , ReferenceFileFunc.GRAPHICPANELRECT_BAR_FILL_FILL_PATTERNBACKCOLOR
                              , ReferenceFileFunc.GRAPHICPANELRECT_BAR_FILL_FILL_DEFAULTLIBRARY
                              , ReferenceFileFunc.GRAPHICPANELRECT_BAR_FILL_FILL_IMAGEIMAGESTRECH
                              , ReferenceFileFunc.GRAPHICPANELRECT_BAR_FILL_FILL_VECTORIMAGESTRECH
                              , ReferenceFileFunc.GRAPHICPANELRECT_BAR_FILL_FILL_DEFAULTLIBESTRECH
                              , ReferenceFileFunc.GRAPHICPANELRECT_BAR_FILL_FILL_PROJECTFIND
                              , ReferenceFileFunc.GRAPHICPANELRECT_BAR_FILL_FILL_FIND
                              , ReferenceFileFunc.GRAPHICPANELRECT_BAR_FILL_FILL_VECTOR_PROJECTFIND
                              , ReferenceFileFunc.GRAPHICPANELRECT_BAR_FILL_FILL_VECTOR_FIND
                              , ReferenceFileFunc.GRAPHICPANELRECT_BAR_FILL_FILL_GIF_PROJECTFIND
                              , ReferenceFileFunc.GRAPHICPANELRECT_BAR_FILL_FILL_GIF_FIND
                              , ReferenceFileFunc.GRAPHICPANELRECT_BAR_FILL_FILL_GIF_EDIT
                              , ReferenceFileFunc.GRAPHICPANELRECT_BAR_FILL_FILL_DEFALUTLIB
                              , ReferenceFileFunc.GRAPHICPANELRECT_BAR_FILL_FILL_PART_PROJECTFIND
                              , ReferenceFileFunc.GRAPHICPANELRECT_BAR_FILL_FILL_PART_FIND
                              , ReferenceFileFunc.GRAPHICPANELRECT_BAR_FILL_FILL_BASESHAPEFRAMECOLOR
                              , ReferenceFileFunc.GRAPHICPANELRECT_BAR_FILL_FILL_BASESHAPEFLATECOLOR
                              , ReferenceFileFunc.GRAPHICPANELRECT_BAR_FILL_FILL_BASESHAPETYPE
                              , ReferenceFileFunc.GRAPHICPANELRECT_BAR_FILL_FILL_MASK_GROUPBOX
                              , ReferenceFileFunc.GRAPHICPANELRECT_BAR_FILL_FILL_MASK_TYPE
                              , ReferenceFileFunc.GRAPHICPANELRECT_BAR_FILL_FILL_MASK_PATTERN
                              , ReferenceFileFunc.GRAPHICPANELRECT_BAR_FILL_FILL_BLINK_GROUPBOX
                              , ReferenceFileFunc.GRAPHICPANELRECT_BAR_FILL_FILL_BLINK_USEED
                              , ReferenceFileFunc.GRAPHICPANELRECT_BAR_FILL_FILL_BLINK_SPEED );
            frmfill.Load( Pdata, Data.Bar_Fill );
            // No result is assigned back after OK. The summary is re-read from Data.Bar_Fill, so
            // any change reaches Data only through the instance passed to Load. When ShowDialog
            // returns false or null, nothing is refreshed and no event is raised.
            if ( frmfill.ShowDialog() == true )
            {
                txtexBar_Color.Text = BackgroundFunc.GetFillMode( Data.Bar_Fill.FillMode );
                FireEventPropertyChanged();
            }
        }

        /// <summary>
        /// Same sequence as btnFillSet_Click, applied to the background fill Data.Back_Fill with
        /// the BACK_FILL reference keys; on OK it refreshes txtexBarBack_Color.
        /// </summary>
        private void btnBack_Click( object sender , RoutedEventArgs e )
        {
            FrmFillPatternSetting frmfill = new FrmFillPatternSetting();
            frmfill.Owner = Window.GetWindow( this );
            frmfill.userFill.SpecialFillMode( new List<FillMode>() { FillMode.FILL_NONE, FillMode.FILL_SOLID, FillMode.FILL_PATTERN, FillMode.FILL_DEFAULT_LIBRARY, FillMode.FILL_GRADIENT } );
            RefControlSetting.FillSetting( ReferenceFileFunc.GetKeyList( Pdata.TargetMachine, ObjectList.GraphicPanelRect ), Pdata.TargetMachine, frmfill.userFill
                              , ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_FILL_GROUPBOX
                              , ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_FILL_TYPE
                              , ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_FILL_SOLIDFILL
                              , ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_FILL_GRADIENT
                              , ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_FILL_PATTERN
                              , ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_FILL_PATTERNFORECOLOR
                              , ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_FILL_PATTERNBACKCOLOR
                              , ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_FILL_DEFAULTLIBRARY
                              , ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_FILL_IMAGEIMAGESTRECH
                              , ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_FILL_VECTORIMAGESTRECH
                              , ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_FILL_DEFAULTLIBESTRECH
                              , ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_FILL_PROJECTFIND
                              , ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_FILL_FIND
                              , ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_FILL_VECTOR_PROJECTFIND
                              , ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_FILL_VECTOR_FIND
                              , ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_FILL_GIF_PROJECTFIND
                              , ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_FILL_GIF_FIND
                              , ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_FILL_GIF_EDIT
                              , ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_FILL_DEFALUTLIB
                              , ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_FILL_PART_PROJECTFIND
                              , ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_FILL_PART_FIND
                              , ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_FILL_BASESHAPEFRAMECOLOR
                              , ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_FILL_BASESHAPEFLATECOLOR
                              , ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_FILL_BASESHAPETYPE
                              , ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_FILL_MASK_GROUPBOX
                              , ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_FILL_MASK_TYPE
                              , ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_FILL_MASK_PATTERN
                              , ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_FILL_BLINK_GROUPBOX
                              , ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_FILL_BLINK_USEED
                              , ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_FILL_BLINK_SPEED );
            frmfill.Load( Pdata, Data.Back_Fill );

            if ( frmfill.ShowDialog() == true )
            {
                txtexBarBack_Color.Text = BackgroundFunc.GetFillMode( Data.Back_Fill.FillMode );
                FireEventPropertyChanged();
            }
        }

        /// <summary>
        /// Same sequence as btnFillSet_Click, applied to the ruler background
        /// Data.RullerAxis_Background with the RULLERAXIS_BACKGROUND_FILL reference keys; on OK it
        /// refreshes txtexRullerAxis_Background.
        /// </summary>
        private void btnRullerSet_Click( object sender , RoutedEventArgs e )
        {
            FrmFillPatternSetting frmfill = new FrmFillPatternSetting();
            frmfill.Owner = Window.GetWindow( this );
            frmfill.userFill.SpecialFillMode( new List<FillMode>() { FillMode.FILL_NONE, FillMode.FILL_SOLID, FillMode.FILL_PATTERN, FillMode.FILL_DEFAULT_LIBRARY, FillMode.FILL_GRADIENT } );
            RefControlSetting.FillSetting( ReferenceFileFunc.GetKeyList( Pdata.TargetMachine, ObjectList.GraphicPanelRect ), Pdata.TargetMachine, frmfill.userFill
                              , ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_BACKGROUND_FILL_GROUPBOX
                              , ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_BACKGROUND_FILL_TYPE
                              , ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_BACKGROUND_FILL_SOLIDFILL
                              , ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_BACKGROUND_FILL_GRADIENT
                              , ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_BACKGROUND_FILL_PATTERN
                              , ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_BACKGROUND_FILL_PATTERNFORECOLOR
                              , ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_BACKGROUND_FILL_PATTERNBACKCOLOR
                              , ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_BACKGROUND_FILL_DEFAULTLIBRARY
                              , ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_BACKGROUND_FILL_IMAGEIMAGESTRECH
                              , ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_BACKGROUND_FILL_VECTORIMAGESTRECH
                              , ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_BACKGROUND_FILL_DEFAULTLIBESTRECH
                              , ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_BACKGROUND_FILL_PROJECTFIND
                              , ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_BACKGROUND_FILL_FIND
                              , ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_BACKGROUND_FILL_VECTOR_PROJECTFIND
                              , ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_BACKGROUND_FILL_VECTOR_FIND
                              , ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_BACKGROUND_FILL_GIF_PROJECTFIND
                              , ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_BACKGROUND_FILL_GIF_FIND
                              , ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_BACKGROUND_FILL_GIF_EDIT
                              , ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_BACKGROUND_FILL_DEFALUTLIB
                              , ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_BACKGROUND_FILL_PART_PROJECTFIND
                              , ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_BACKGROUND_FILL_PART_FIND
                              , ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_BACKGROUND_FILL_BASESHAPEFRAMECOLOR
                              , ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_BACKGROUND_FILL_BASESHAPEFLATECOLOR
                              , ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_BACKGROUND_FILL_BASESHAPETYPE
                              , ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_BACKGROUND_FILL_MASK_GROUPBOX
                              , ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_BACKGROUND_FILL_MASK_TYPE
                              , ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_BACKGROUND_FILL_MASK_PATTERN
                              , ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_BACKGROUND_FILL_BLINK_GROUPBOX
                              , ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_BACKGROUND_FILL_BLINK_USEED
                              , ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_BACKGROUND_FILL_BLINK_SPEED );
            frmfill.Load( Pdata, Data.RullerAxis_Background );

            if ( frmfill.ShowDialog() == true )
            {
                txtexRullerAxis_Background.Text = BackgroundFunc.GetFillMode( Data.RullerAxis_Background.FillMode );
                FireEventPropertyChanged();
            }
        }

        #region Reference Check

        /// <summary>
        /// Every reference setter follows one pattern: return on null data, optionally narrow the
        /// stored option list or range, then apply layout data to the control through
        /// LayoutControl. The empty catch swallows any exception, so a failing step keeps whatever
        /// earlier steps applied and the caller continues to its next setter.
        /// </summary>
        public void SET_GRAPHICPANELRECT_DIRECT_FILL( ReferenceStruct data )
        {
            try
            {
                if ( data == null ) return;
                // Load hands this field to txtexDirect_Fill.ListData when Load runs. The ref lets
                // RefTrans_Enum swap the field, and this method does not pass the result to the
                // control itself.
                ReferenceFileFunc.RefTrans_Enum( data, ref Direct_FillListData );
                ReferenceFileFunc.LayoutControl( txtexDirect_Fill, data );
            }
            catch { }
        }
        public void SET_GRAPHICPANELRECT_DIRECT_BARFROMBOTTOM( ReferenceStruct data )
        {
            try
            {
                if ( data == null ) return;
                ReferenceFileFunc.RefTrans_Enum( data, ref Direct_BarFromBottomListData );
                ReferenceFileFunc.LayoutControl( txtexDirect_BarFromBottom, data );
            }
            catch { }
        }
        public void SET_GRAPHICPANELRECT_DIRECT_BARFROMRIGHT( ReferenceStruct data )
        {
            try
            {
                if ( data == null ) return;
                ReferenceFileFunc.RefTrans_Enum( data, ref Direct_BarFromRightListData );
                ReferenceFileFunc.LayoutControl( txtexDirect_BarFromRight, data );
            }
            catch { }
        }

        /// <summary>
        /// Boolean and color controls have no list or range to narrow, so only the layout step is
        /// applied.
        /// </summary>
        public void SET_GRAPHICPANELRECT_BAR_USEBORDER( ReferenceStruct data )
        {
            try
            {
                if ( data == null ) return;
                ReferenceFileFunc.LayoutControl( txtexBar_UseBorder, data );
            }
            catch { }
        }
        public void SET_GRAPHICPANELRECT_BAR_BORDERCOLOR( ReferenceStruct data )
        {
            try
            {
                if ( data == null ) return;
                ReferenceFileFunc.LayoutControl( txtexBar_BorderColor, data );
            }
            catch { }
        }

        /// <summary>
        /// Only layout applies here; the link between this control and the enabled state of
        /// rullersp stays in Load's handler.
        /// </summary>
        public void SET_GRAPHICPANELRECT_RULLERAXIS_USERULLER( ReferenceStruct data )
        {
            try
            {
                if ( data == null ) return;
                ReferenceFileFunc.LayoutControl( txtexRullerAxis_UseRulle, data );
            }
            catch { }
        }
        public void SET_GRAPHICPANELRECT_RULLERAXIS_RATE( ReferenceStruct data )
        {
            try
            {
                if ( data == null ) return;
                // RefTarns_Range receives the current range and its result replaces the field.
                // Load is where the field is handed to NumberArea; this method does not reassign
                // NumberArea.
                RullerAxis_RateNumberArea = ReferenceFileFunc.RefTarns_Range( data, RullerAxis_RateNumberArea );
                ReferenceFileFunc.LayoutControl( txtexRullerAxis_Rate, data );
            }
            catch { }
        }
        public void SET_GRAPHICPANELRECT_RULLERAXIS_MARGIN( ReferenceStruct data )
        {
            try
            {
                if ( data == null ) return;
                RullerAxis_Margin = ReferenceFileFunc.RefTarns_Range( data, RullerAxis_Margin );
                ReferenceFileFunc.LayoutControl( txtexRullerAxis_Margin, data );
            }
            catch { }
        }
        /// <summary>
        /// The left and top ruler lists are the pair swapped by the Direct_Fill handler, and
        /// narrowing one leaves the other as it was.
        /// </summary>
        public void SET_GRAPHICPANELRECT_RULLERAXIS_ISAXISLEFT( ReferenceStruct data )
        {
            try
            {
                if ( data == null ) return;
                ReferenceFileFunc.RefTrans_Enum( data, ref RullerAxis_isAxisLeftListData );
                ReferenceFileFunc.LayoutControl( txtexRullerAxis_isAxisLeft, data );
            }
            catch { }
        }
        public void SET_GRAPHICPANELRECT_RULLERAXIS_ISAXISTOP( ReferenceStruct data )
        {
            try
            {
                if ( data == null ) return;
                ReferenceFileFunc.RefTrans_Enum( data, ref RullerAxis_isAxisTopListData );
                ReferenceFileFunc.LayoutControl( txtexRullerAxis_isAxisTop, data );
            }
            catch { }
        }
        /// <summary>
        /// Whatever range this sets, Load's count handler still maps values below 1 to 2 and casts
        /// the rest to Byte.
        /// </summary>
        public void SET_GRAPHICPANELRECT_RULLERAXIS_COUNT( ReferenceStruct data )
        {
            try
            {
                if ( data == null ) return;
                RullerAxis_CountNumberArea = ReferenceFileFunc.RefTarns_Range( data, RullerAxis_CountNumberArea );
                ReferenceFileFunc.LayoutControl( txtexRullerAxis_Count, data );
            }
            catch { }
        }
        /// <summary>
        /// Thickness is stored as a double, so this range carries no Byte limit.
        /// </summary>
        public void SET_GRAPHICPANELRECT_RULLERAXIS_THICKNESS( ReferenceStruct data )
        {
            try
            {
                if ( data == null ) return;
                RullerAxis_ThicknessNumberArea = ReferenceFileFunc.RefTarns_Range( data, RullerAxis_ThicknessNumberArea );
                ReferenceFileFunc.LayoutControl( txtexRullerAxis_Thickness, data );
            }
            catch { }
        }
        public void SET_GRAPHICPANELRECT_RULLERAXIS_RULLERCOLOR( ReferenceStruct data )
        {
            try
            {
                if ( data == null ) return;
                ReferenceFileFunc.LayoutControl( txtexRullerAxis_RullerColor, data );
            }
            catch { }
        }
        /// <summary>
        /// Blink reference data is forwarded unchanged to useRuller_Blink, the control Load fed
        /// with Data.RullerAxis_Blink. Each of the three blink setters passes one part (group box,
        /// enable flag, speed) to that control.
        /// </summary>
        public void SET_GRAPHICPANELRECT_RULLERAXIS_FILL_BLINK_GROUPBOX( ReferenceStruct data )
        {
            try
            {
                if ( data == null ) return;
                useRuller_Blink.SETBLINK_GROUPBOX( data );
            }
            catch { }
        }
        public void SET_GRAPHICPANELRECT_RULLERAXIS_FILL_BLINK_USEED( ReferenceStruct data )
        {
            try
            {
                if ( data == null ) return;
                useRuller_Blink.SETBLINK_USEED( data );
            }
            catch { }
        }
        public void SET_GRAPHICPANELRECT_RULLERAXIS_FILL_BLINK_SPEED( ReferenceStruct data )
        {
            try
            {
                if ( data == null ) return;
                useRuller_Blink.SETBLINK_SPEED( data );
            }
            catch { }
        }
        #endregion
    }
}
