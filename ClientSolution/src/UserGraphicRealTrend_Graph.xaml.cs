/*
 * Edits the graph settings of a GraphicRealTrend object: where data starts, how far it moves, how
 * many points it shows, the fetch delay, and the ruler settings and backgrounds of each axis. Load
 * stores the project and trend objects, gives each input its allowed range or choice list, and
 * attaches a change handler. Each handler parses the control text, writes it into the trend object
 * and raises EventPropertyChanged. The three background buttons open a fill dialog on the trend's
 * fill objects and refresh the summary text when it is confirmed. The SET_ methods apply reference
 * data to the ranges, choice lists and layout of the matching controls.
 */
using sydetro;
using sydetro.Wpf;
using sydetro.Wpf.Tool.UI;
using LibrarySolution;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace ClientSolution
{
    /// <summary>
    /// UserGraphicRealTrend_Graph.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class UserGraphicRealTrend_Graph : UserControl
    {
        MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;

        #region 이벤트
        /// <summary>
        /// Called after every accepted edit with the edited trend object itself. Null means no
        /// listener.
        /// </summary>
        public Action<GraphicRealTrend> EventPropertyChanged = null;
        /// <summary>
        /// Every change handler and every confirmed fill dialog funnels through here. The null
        /// check lets the control work before anyone subscribes.
        /// </summary>
        void FireEventPropertyChanged()
        {
            if (EventPropertyChanged != null) EventPropertyChanged(Data);
        }
        #endregion

        #region Private Variable
        //Common
        GraphicRealTrend Data = null;
        /// <summary>
        /// The project is used to load the number inputs, to set up the colour pickers, and to find
        /// the reference keys for Pdata.TargetMachine in the fill dialogs.
        /// </summary>
        ProjectData Pdata = null;

        //Graph
        List<sydetro.Type.NameValue> DataStartLocationListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(TrendStartLocation));
        /// <summary>
        /// The move counter's range runs from 0 to int.MaxValue. Its handler parses with
        /// ToUInteger, so every value in this range fits.
        /// </summary>
        double[] DataMoveCountera = new double[] { 0, int.MaxValue };

        /// <summary>
        /// The X ruler rate is limited to 0..100. The handler casts it to byte, which holds 0..255,
        /// so the range never overflows the cast.
        /// </summary>
        double[] GraphInfoXaxisRullerAxis_RateNumberArea = new double[] { 0, 100 };
        /// <summary>
        /// The X ruler margin is limited to 0..100 and also stored through a byte cast.
        /// </summary>
        double[] GraphInfoXaxisRullerAxis_MarginNumberArea = new double[] { 0, 100 };
        /// <summary>
        /// These are name/value choices built from TrendXaxisDirect. The control text is the enum's
        /// integer value, not its name.
        /// </summary>
        List<sydetro.Type.NameValue> AxisTopListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(TrendXaxisDirect));
        /// <summary>
        /// The X ruler count is limited to 2..255, and 255 is the largest byte value. The handler
        /// separately turns any parsed value below 1 into 2.
        /// </summary>
        double[] GraphInfoXaxisRullerAxis_CountNumberArea = new double[] { 2, 255 };
        /// <summary>
        /// The X ruler thickness is limited to 0..20.
        /// </summary>
        double[] GraphInfoXaxisRullerAxis_ThicknessNumberArea = new double[] { 0, 20 };

        /// <summary>
        /// The Y-axis ranges mirror the X-axis ones. Rate and margin are limited to 0..100 and
        /// stored through a byte cast.
        /// </summary>
        double[] GraphInfoYaxisRullerAxis_RateNumberArea = new double[] { 0, 100 };
        /// <summary>
        /// The Y ruler margin is limited to 0..100.
        /// </summary>
        double[] GraphInfoYaxisRullerAxis_MarginNumberArea = new double[] { 0, 100 };
        /// <summary>
        /// These are choices from TrendYaxisDirect, shown and selected by integer value like the X
        /// list.
        /// </summary>
        List<sydetro.Type.NameValue> AxisLeftListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(TrendYaxisDirect));
        /// <summary>
        /// The Y ruler count is limited to 2..255, with the same below-1-becomes-2 rule in its
        /// handler.
        /// </summary>
        double[] GraphInfoYaxisRullerAxis_CountNumberArea = new double[] { 2, 255 };
        /// <summary>
        /// The Y ruler thickness is limited to 0..20.
        /// </summary>
        double[] GraphInfoYaxisRullerAxis_ThicknessNumberArea = new double[] { 0, 20 };

        #endregion

        #region Public Method
        /// <summary>
        /// Only builds the XAML controls. Load must run before any handler fires, because every
        /// handler dereferences Data.
        /// </summary>
        public UserGraphicRealTrend_Graph()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 컨트롤 로드
        /// </summary>
        public void Load(ProjectData m_Pdata, GraphicRealTrend m_Data)
        {
            // Both fields are stored first. Every lambda below reads Data when it fires, not when
            // it is created, so later edits always go to the object passed here. Load hands the
            // current range arrays and lists to the controls, so a SET_ method that reassigns one
            // of those fields after Load does not give the new object to the control through this
            // class.
            Data = m_Data;
            Pdata = m_Pdata;

            // The start location is stored as an enum but carried as its integer text. For
            // example, selecting the entry whose value is 1 gives text "1", which ToInteger and
            // the cast turn back into that enum member.
            txtexRullerAxis_Datalocation.ListData = DataStartLocationListData;
            txtexRullerAxis_Datalocation.EventTextChanged = (e) => { Data.DataStartLocation = (TrendStartLocation)e.Text.ToInteger(); FireEventPropertyChanged(); };
            txtexRullerAxis_Datalocation.Text = Data.DataStartLocation.ToInteger().ToString();

            // The move counter accepts 0..int.MaxValue and is stored unsigned.
            txtexRullerAxis_Datamove.NumberArea = DataMoveCountera;
            txtexRullerAxis_Datamove.EventTextChanged = (e) => { Data.DataMoveCounter = e.Text.ToUInteger(); FireEventPropertyChanged(); };
            txtexRullerAxis_Datamove.Text = Data.DataMoveCounter.ToString();

            // The display count is a NumberData. It can be a static WORD value or a device address
            // in the Bit, Word, INT or DWord areas, and the composite control is loaded with the
            // object from Data.
            txtexdatadisplaycnt.Load(Pdata, Data.DataDisplayCount, new System.Collections.Generic.List<NumberValueType>() { NumberValueType.WORD },
                new List<DeviceCodeArea>() { DeviceCodeArea.Bit, DeviceCodeArea.Word, DeviceCodeArea.INT, DeviceCodeArea.DWord });
            // A static display count is bounded to 3..800. The bound is set on the inner
            // static-value box after the composite control is loaded.
            txtexdatadisplaycnt.txtstaticvalue.NumberArea = new double[] { 3, 800 };
            // The callback only raises the event; it writes nothing into Data itself.
            txtexdatadisplaycnt.ValueChangeEvent = new Action<NumberData>((e) => FireEventPropertyChanged());

            // The fetch delay uses the same value types and device areas as the display count.
            txtexdatagetdelay.Load(Pdata, Data.DataGetDelay, new System.Collections.Generic.List<NumberValueType>() { NumberValueType.WORD },
                new List<DeviceCodeArea>() { DeviceCodeArea.Bit, DeviceCodeArea.Word, DeviceCodeArea.INT, DeviceCodeArea.DWord });
            // A static delay is bounded to 100..60000.
            txtexdatagetdelay.txtstaticvalue.NumberArea = new double[] { 100, 60000 };
            txtexdatagetdelay.ValueChangeEvent = new Action<NumberData>((e) => FireEventPropertyChanged());

            // The chained assignment sets the model flag and grAxisX.IsEnabled from the same
            // parsed bool. Turning the X ruler off greys out the X-axis settings group.
            txtexRullerAxis_UseRuller.EventTextChanged = (e) => { grAxisX.IsEnabled = Data.GraphInfoXaxis.RullerAxis_UseRuller = e.Text.ToBool(); FireEventPropertyChanged(); };
            // The toggle's starting state is given through Title, while changes arrive through
            // EventTextChanged.
            txtexRullerAxis_UseRuller.Title = Data.GraphInfoXaxis.RullerAxis_UseRuller.ToString();

            txtexRullerAxis_Rate.NumberArea = GraphInfoXaxisRullerAxis_RateNumberArea;
            // The parsed text is cast to byte. With the 0..100 range, "75" is stored as 75.
            txtexRullerAxis_Rate.EventTextChanged = (e) => { Data.GraphInfoXaxis.RullerAxis_Rate = (byte)e.Text.ToInteger(); FireEventPropertyChanged(); };
            txtexRullerAxis_Rate.Text = Data.GraphInfoXaxis.RullerAxis_Rate.ToString();

            txtexRullerAxis_Margin.NumberArea = GraphInfoXaxisRullerAxis_MarginNumberArea;
            // The margin follows the same parse-and-byte-cast path as the rate.
            txtexRullerAxis_Margin.EventTextChanged = (e) => { Data.GraphInfoXaxis.RullerAxis_Margin = (byte)e.Text.ToInteger(); FireEventPropertyChanged(); };
            txtexRullerAxis_Margin.Text = Data.GraphInfoXaxis.RullerAxis_Margin.ToString();

            txtexRullerAxis_isAxisTop.ListData = AxisTopListData;
            // The X-axis direction is stored on Data.AxisTop, not inside GraphInfoXaxis.
            txtexRullerAxis_isAxisTop.EventTextChanged = (e) => { Data.AxisTop = (TrendXaxisDirect)e.Text.ToInteger(); FireEventPropertyChanged(); };
            txtexRullerAxis_isAxisTop.Text = Data.AxisTop.ToInteger().ToString();

            txtexRullerAxis_Count.NumberArea = GraphInfoXaxisRullerAxis_CountNumberArea;
            // Values below 1 are replaced by 2, so "0" stores 2, while "12" stores 12 through the
            // byte cast.
            txtexRullerAxis_Count.EventTextChanged = (e) => { if (e.Text.ToInteger() < 1) Data.GraphInfoXaxis.RullerAxis_Count = 2; else Data.GraphInfoXaxis.RullerAxis_Count = (byte)e.Text.ToInteger(); FireEventPropertyChanged(); };
            txtexRullerAxis_Count.Text = Data.GraphInfoXaxis.RullerAxis_Count.ToString();

            txtexRullerAxis_Thickness.NumberArea = GraphInfoXaxisRullerAxis_ThicknessNumberArea;
            // The X thickness is parsed as an integer and then widened to double, so "3" stores
            // 3.0.
            txtexRullerAxis_Thickness.EventTextChanged = (e) => { Data.GraphInfoXaxis.RullerAxis_Thickness = (double)e.Text.ToInteger(); FireEventPropertyChanged(); };
            txtexRullerAxis_Thickness.Text = Data.GraphInfoXaxis.RullerAxis_Thickness.ToString();

            // Sets up the picker's colour selection mode for this project before the handler and
            // starting text are attached.
            UIControlFunc.SETColorSelectedMode(txtexRullerAxis_RullerColor, Pdata);
            // The picker text is an ARGB string, which ToStringARGBToColor turns into the stored
            // colour.
            txtexRullerAxis_RullerColor.EventTextChanged = (e) => { Data.GraphInfoXaxis.RullerAxis_RullerColor = e.Text.ToStringARGBToColor(); FireEventPropertyChanged(); };
            // The stored colour is converted back into the picker's text form for display.
            txtexRullerAxis_RullerColor.Text = Data.GraphInfoXaxis.RullerAxis_RullerColor.ToSystemColorTransMediaColor();

            // Mirrors the X toggle. The parsed bool goes to both the Y model flag and
            // grAxisY.IsEnabled.
            txtexRullerAxis_UseRulleY.EventTextChanged = (e) => { grAxisY.IsEnabled = Data.GraphInfoYaxis.RullerAxis_UseRuller = e.Text.ToBool(); FireEventPropertyChanged(); };
            txtexRullerAxis_UseRulleY.Title = Data.GraphInfoYaxis.RullerAxis_UseRuller.ToString();

            txtexRullerAxis_RateY.NumberArea = GraphInfoYaxisRullerAxis_RateNumberArea;
            // The Y rate is byte-cast within 0..100, like the X rate.
            txtexRullerAxis_RateY.EventTextChanged = (e) => { Data.GraphInfoYaxis.RullerAxis_Rate = (byte)e.Text.ToInteger(); FireEventPropertyChanged(); };
            txtexRullerAxis_RateY.Text = Data.GraphInfoYaxis.RullerAxis_Rate.ToString();

            txtexRullerAxis_MarginY.NumberArea = GraphInfoYaxisRullerAxis_MarginNumberArea;
            // The Y margin is byte-cast within 0..100.
            txtexRullerAxis_MarginY.EventTextChanged = (e) => { Data.GraphInfoYaxis.RullerAxis_Margin = (byte)e.Text.ToInteger(); FireEventPropertyChanged(); };
            txtexRullerAxis_MarginY.Text = Data.GraphInfoYaxis.RullerAxis_Margin.ToString();

            txtexRullerAxis_isAxisLeft.ListData = AxisLeftListData;
            // The Y-axis direction is stored on Data.AxisLeft.
            txtexRullerAxis_isAxisLeft.EventTextChanged = (e) => { Data.AxisLeft = (TrendYaxisDirect)e.Text.ToInteger(); FireEventPropertyChanged(); };
            txtexRullerAxis_isAxisLeft.Text = Data.AxisLeft.ToInteger().ToString();

            txtexRullerAxis_CountY.NumberArea = GraphInfoYaxisRullerAxis_CountNumberArea;
            // Same rule as the X count: "0" stores 2, and other values are byte-cast.
            txtexRullerAxis_CountY.EventTextChanged = (e) => { if (e.Text.ToInteger() < 1) Data.GraphInfoYaxis.RullerAxis_Count = 2; else Data.GraphInfoYaxis.RullerAxis_Count = (byte)e.Text.ToInteger(); FireEventPropertyChanged(); };
            txtexRullerAxis_CountY.Text = Data.GraphInfoYaxis.RullerAxis_Count.ToString();

            txtexRullerAxis_ThicknessY.NumberArea = GraphInfoYaxisRullerAxis_ThicknessNumberArea;
            txtexRullerAxis_ThicknessY.EventTextChanged = (e) => { Data.GraphInfoYaxis.RullerAxis_Thickness = e.Text.ToDouble(); FireEventPropertyChanged(); };
            txtexRullerAxis_ThicknessY.Text = Data.GraphInfoYaxis.RullerAxis_Thickness.ToString();

            // The Y ruler colour uses the same ARGB text round trip as the X ruler colour.
            UIControlFunc.SETColorSelectedMode(txtexRullerAxis_RullerColorY, Pdata);
            txtexRullerAxis_RullerColorY.EventTextChanged = (e) => { Data.GraphInfoYaxis.RullerAxis_RullerColor = e.Text.ToStringARGBToColor(); FireEventPropertyChanged(); };
            txtexRullerAxis_RullerColorY.Text = Data.GraphInfoYaxis.RullerAxis_RullerColor.ToSystemColorTransMediaColor();

            // The three background boxes only show the name of the current fill mode. The fills
            // themselves are edited through the buttons below.
            txtexgraphbackcolor.Text = BackgroundFunc.GetFillMode(Data.GraphBackColor.FillMode);
            txtexRullerAxis_BackgroundX.Text = BackgroundFunc.GetFillMode(Data.GraphInfoXaxis.RullerAxis_Background.FillMode);
            txtexRullerAxis_BackgroundY.Text = BackgroundFunc.GetFillMode(Data.GraphInfoYaxis.RullerAxis_Background.FillMode);
        }

        /// <summary>
        /// Opens a modal fill dialog on the graph's background fill.
        /// </summary>
        private void btnBack_Click(object sender, RoutedEventArgs e)
        {
            FrmFillPatternSetting FillPatternSetting = new FrmFillPatternSetting();
            // Setting the owner ties the dialog to the window that hosts this control.
            FillPatternSetting.Owner = Window.GetWindow(this);
            // Only solid, gradient, pattern, image and vector image fills are offered.
            FillPatternSetting.userFill.SpecialFillMode(new List<FillMode>() { FillMode.SolidFill, FillMode.Gradient, FillMode.Pattern, FillMode.IMAGE, FillMode.VECTORIMAGE });

            // Applies the target machine's reference entries for the graph background to the fill
            // editor, one key for each part of the editor.
            RefControlSetting.FillSetting(ReferenceFileFunc.GetKeyList(Pdata.TargetMachine, ObjectList.GraphicRealTrend), Pdata.TargetMachine, FillPatternSetting.userFill,
                ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_FILL_GROUPBOX, ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_FILL_TYPE, ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_FILL_SOLIDFILL,
                ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_FILL_GRADIENT, ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_FILL_PATTERN, ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_FILL_PATTERNFORECOLOR,
                ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_FILL_PATTERNBACKCOLOR, ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_FILL_DEFAULTLIBRARY, ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_FILL_IMAGEIMAGESTRECH,
                ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_FILL_VECTORIMAGESTRECH, ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_FILL_DEFAULTLIBESTRECH, ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_FILL_PROJECTFIND,
                ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_FILL_FIND, ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_FILL_VECTOR_PROJECTFIND, ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_FILL_VECTOR_FIND,
                ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_FILL_GIF_PROJECTFIND, ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_FILL_GIF_FIND, ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_FILL_GIF_EDIT,
                ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_FILL_DEFALUTLIB, ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_FILL_PART_PROJECTFIND, ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_FILL_PART_FIND,
                ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_FILL_BASESHAPEFRAMECOLOR, ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_FILL_BASESHAPEFLATECOLOR, ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_FILL_BASESHAPETYPE,
                ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_FILL_MASK_GROUPBOX, ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_FILL_MASK_TYPE, ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_FILL_MASK_PATTERN,
                ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_FILL_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_FILL_BLINK_USEED, ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_FILL_BLINK_SPEED);
            // The dialog receives Data.GraphBackColor itself, and nothing is assigned back
            // afterwards. The refresh below reads whatever fill mode that object holds after the
            // dialog closes.
            FillPatternSetting.Load(Pdata, Data.GraphBackColor);

            // Only a confirmed dialog refreshes the text and raises the event. Cancelling raises
            // nothing.
            if (FillPatternSetting.ShowDialog() == true)
            {
                txtexgraphbackcolor.Text = BackgroundFunc.GetFillMode(Data.GraphBackColor.FillMode);
                FireEventPropertyChanged();
            }
        }

        /// <summary>
        /// Same flow as the graph background, but for the X ruler's background and its reference
        /// keys.
        /// </summary>
        private void btnXBack_Click(object sender, RoutedEventArgs e)
        {
            FrmFillPatternSetting FillPatternSetting = new FrmFillPatternSetting();
            FillPatternSetting.Owner = Window.GetWindow(this);
            FillPatternSetting.userFill.SpecialFillMode(new List<FillMode>() { FillMode.SolidFill, FillMode.Gradient, FillMode.Pattern, FillMode.IMAGE, FillMode.VECTORIMAGE });

            RefControlSetting.FillSetting(ReferenceFileFunc.GetKeyList(Pdata.TargetMachine, ObjectList.GraphicRealTrend), Pdata.TargetMachine, FillPatternSetting.userFill,
                ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_GROUPBOX, ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_TYPE, ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_SOLIDFILL,
                ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_GRADIENT, ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_PATTERN, ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_PATTERNFORECOLOR,
                ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_PATTERNBACKCOLOR, ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_DEFAULTLIBRARY, ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_IMAGEIMAGESTRECH,
                ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_VECTORIMAGESTRECH, ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_DEFAULTLIBESTRECH, ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_PROJECTFIND,
                ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_FIND, ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_VECTOR_PROJECTFIND, ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_VECTOR_FIND,
                ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_GIF_PROJECTFIND, ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_GIF_FIND, ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_GIF_EDIT,
                ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_DEFALUTLIB, ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_PART_PROJECTFIND, ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_PART_FIND,
                ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_BASESHAPEFRAMECOLOR, ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_BASESHAPEFLATECOLOR, ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_BASESHAPETYPE,
                ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_MASK_GROUPBOX, ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_MASK_TYPE, ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_MASK_PATTERN,
                ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_BLINK_USEED, ReferenceFileFunc.GRAPHICREALTREND_XASIS_FILL_BLINK_SPEED);
            // The dialog works on the X axis's RullerAxis_Background object.
            FillPatternSetting.Load(Pdata, Data.GraphInfoXaxis.RullerAxis_Background);

            if (FillPatternSetting.ShowDialog() == true)
            {
                // After confirmation, the X background summary is refreshed and listeners are
                // notified.
                txtexRullerAxis_BackgroundX.Text = BackgroundFunc.GetFillMode(Data.GraphInfoXaxis.RullerAxis_Background.FillMode);
                FireEventPropertyChanged();
            }
        }

        /// <summary>
        /// Same flow for the Y ruler's background, using the YASIS reference keys.
        /// </summary>
        private void btnYBack_Click(object sender, RoutedEventArgs e)
        {
            FrmFillPatternSetting FillPatternSetting = new FrmFillPatternSetting();
            FillPatternSetting.Owner = Window.GetWindow(this);
            FillPatternSetting.userFill.SpecialFillMode(new List<FillMode>() { FillMode.SolidFill, FillMode.Gradient, FillMode.Pattern, FillMode.IMAGE, FillMode.VECTORIMAGE });

            RefControlSetting.FillSetting(ReferenceFileFunc.GetKeyList(Pdata.TargetMachine, ObjectList.GraphicRealTrend), Pdata.TargetMachine, FillPatternSetting.userFill,
                ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_GROUPBOX, ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_TYPE, ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_SOLIDFILL,
                ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_GRADIENT, ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_PATTERN, ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_PATTERNFORECOLOR,
                ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_PATTERNBACKCOLOR, ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_DEFAULTLIBRARY, ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_IMAGEIMAGESTRECH,
                ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_VECTORIMAGESTRECH, ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_DEFAULTLIBESTRECH, ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_PROJECTFIND,
                ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_FIND, ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_VECTOR_PROJECTFIND, ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_VECTOR_FIND,
                ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_GIF_PROJECTFIND, ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_GIF_FIND, ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_GIF_EDIT,
                ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_DEFALUTLIB, ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_PART_PROJECTFIND, ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_PART_FIND,
                ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_BASESHAPEFRAMECOLOR, ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_BASESHAPEFLATECOLOR, ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_BASESHAPETYPE,
                ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_MASK_GROUPBOX, ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_MASK_TYPE, ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_MASK_PATTERN,
                ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_BLINK_USEED, ReferenceFileFunc.GRAPHICREALTREND_YASIS_FILL_BLINK_SPEED);
            // The dialog works on the Y axis's RullerAxis_Background object.
            FillPatternSetting.Load(Pdata, Data.GraphInfoYaxis.RullerAxis_Background);

            if (FillPatternSetting.ShowDialog() == true)
            {
                // After confirmation, the Y background summary is refreshed and listeners are
                // notified.
                txtexRullerAxis_BackgroundY.Text = BackgroundFunc.GetFillMode(Data.GraphInfoYaxis.RullerAxis_Background.FillMode);
                FireEventPropertyChanged();
            }
        }
        #endregion

        #region References

        #region Graph

        /// <summary>
        /// Each SET_ method applies one reference entry to one control. A null entry is ignored,
        /// and any exception is swallowed, so a failing entry leaves the control as it was.
        /// </summary>
        public void SET_GRAPHICREALTREND_DATASTARTLOCATION(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // The choice list is passed by ref, so the field can end up holding a different
                // list after this call.
                ReferenceFileFunc.RefTrans_Enum(data, ref DataStartLocationListData);
                // Applies the entry's layout settings to the start location control.
                ReferenceFileFunc.LayoutControl(txtexRullerAxis_Datalocation, data);
            }
            catch { }
        }
        /// <summary>
        /// RefTarns_Range gets the current range and returns the range to keep, which replaces the
        /// field.
        /// </summary>
        public void SET_GRAPHICREALTREND_DATAMOVECOUNTER(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                DataMoveCountera = ReferenceFileFunc.RefTarns_Range(data, DataMoveCountera);
                ReferenceFileFunc.LayoutControl(txtexRullerAxis_Datamove, data);
            }
            catch { }
        }
        /// <summary>
        /// The display count's value type handling is delegated to its composite control.
        /// </summary>
        public void SET_GRAPHICREALTREND_DATADISPLAYCOUNT_VALUETYPE(ReferenceStruct data)
        {
            try 
            {
                if (data == null) return;
                txtexdatadisplaycnt.SET_VALUETYPE(data);
            } 
            catch { }
        }
        /// <summary>
        /// The static-value setting for the display count is also handled inside the composite
        /// control.
        /// </summary>
        public void SET_GRAPHICREALTREND_DATADISPLAYCOUNT_VALUETYPE_STATICVALUE(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                txtexdatadisplaycnt.SET_VALUETYPE_STATICVALUE(data);
            }
            catch { }
        }
        /// <summary>
        /// The fetch delay's value type is delegated the same way as the display count's.
        /// </summary>
        public void SET_GRAPHICREALTREND_DATAGETDELAY_VALUETYPE(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                txtexdatagetdelay.SET_VALUETYPE(data);
            }
            catch { }
        }
        /// <summary>
        /// The static value for the fetch delay is handled by its own control.
        /// </summary>
        public void SET_GRAPHICREALTREND_DATAGETDELAY_VALUETYPE_STATICVALUE(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                txtexdatagetdelay.SET_VALUETYPE_STATICVALUE(data);
            }
            catch { }
        }
        /// <summary>
        /// The X toggle has no range or list, so only layout is applied.
        /// </summary>
        public void SET_GRAPHICREALTREND_XASIS_RULLERAXIS_USERULLER(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(txtexRullerAxis_UseRuller, data);
            }
            catch { }
        }
        /// <summary>
        /// Replaces the X rate range before applying layout.
        /// </summary>
        public void SET_GRAPHICREALTREND_XASIS_RULLERAXIS_RATE(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                GraphInfoXaxisRullerAxis_RateNumberArea = ReferenceFileFunc.RefTarns_Range(data, GraphInfoXaxisRullerAxis_RateNumberArea);
                ReferenceFileFunc.LayoutControl(txtexRullerAxis_Rate, data);
            }
            catch { }
        }
        /// <summary>
        /// Replaces the X margin range before applying layout.
        /// </summary>
        public void SET_GRAPHICREALTREND_XASIS_RULLERAXIS_MARGIN(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                GraphInfoXaxisRullerAxis_MarginNumberArea = ReferenceFileFunc.RefTarns_Range(data, GraphInfoXaxisRullerAxis_MarginNumberArea);
                ReferenceFileFunc.LayoutControl(txtexRullerAxis_Margin, data);
            }
            catch { }
        }
        /// <summary>
        /// Can replace the X direction choices, passed by ref, before applying layout.
        /// </summary>
        public void SET_GRAPHICREALTREND_XASIS_AXISTOP(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.RefTrans_Enum(data, ref AxisTopListData);
                ReferenceFileFunc.LayoutControl(txtexRullerAxis_isAxisTop, data);
            }
            catch { }
        }
        /// <summary>
        /// Replaces the X count range. The handler's below-1-becomes-2 rule still applies
        /// afterwards.
        /// </summary>
        public void SET_GRAPHICREALTREND_XASIS_RULLERAXIS_COUNT(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                GraphInfoXaxisRullerAxis_CountNumberArea = ReferenceFileFunc.RefTarns_Range(data, GraphInfoXaxisRullerAxis_CountNumberArea);
                ReferenceFileFunc.LayoutControl(txtexRullerAxis_Count, data);
            }
            catch { }
        }
        /// <summary>
        /// Replaces the X thickness range before applying layout.
        /// </summary>
        public void SET_GRAPHICREALTREND_XASIS_RULLERAXIS_THICKNESS(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                GraphInfoXaxisRullerAxis_ThicknessNumberArea = ReferenceFileFunc.RefTarns_Range(data, GraphInfoXaxisRullerAxis_ThicknessNumberArea);
                ReferenceFileFunc.LayoutControl(txtexRullerAxis_Thickness, data);
            }
            catch { }
        }
        /// <summary>
        /// The X colour picker gets only layout.
        /// </summary>
        public void SET_GRAPHICREALTREND_XASIS_RULLERAXIS_RULLERCOLOR(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(txtexRullerAxis_RullerColor, data);
            }
            catch { }
        }
        /// <summary>
        /// The Y toggle gets only layout.
        /// </summary>
        public void SET_GRAPHICREALTREND_YASIS_RULLERAXIS_USERULLER(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(txtexRullerAxis_UseRulleY, data);
            }
            catch { }
        }
        /// <summary>
        /// Replaces the Y rate range before applying layout.
        /// </summary>
        public void SET_GRAPHICREALTREND_YASIS_RULLERAXIS_RATE(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                GraphInfoYaxisRullerAxis_RateNumberArea = ReferenceFileFunc.RefTarns_Range(data, GraphInfoYaxisRullerAxis_RateNumberArea);
                ReferenceFileFunc.LayoutControl(txtexRullerAxis_RateY, data);
            }
            catch { }
        }
        /// <summary>
        /// Replaces the Y margin range before applying layout.
        /// </summary>
        public void SET_GRAPHICREALTREND_YASIS_RULLERAXIS_MARGIN(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                GraphInfoYaxisRullerAxis_MarginNumberArea = ReferenceFileFunc.RefTarns_Range(data, GraphInfoYaxisRullerAxis_MarginNumberArea);
                ReferenceFileFunc.LayoutControl(txtexRullerAxis_MarginY, data);
            }
            catch { }
        }
        /// <summary>
        /// Can replace the Y direction choices, passed by ref, before applying layout.
        /// </summary>
        public void SET_GRAPHICREALTREND_YASIS_AXISLEFT(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.RefTrans_Enum(data, ref AxisLeftListData);
                ReferenceFileFunc.LayoutControl(txtexRullerAxis_isAxisLeft, data);
            }
            catch { }
        }
        /// <summary>
        /// Replaces the Y count range before applying layout.
        /// </summary>
        public void SET_GRAPHICREALTREND_YASIS_RULLERAXIS_COUNT(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                GraphInfoYaxisRullerAxis_CountNumberArea = ReferenceFileFunc.RefTarns_Range(data, GraphInfoYaxisRullerAxis_CountNumberArea);
                ReferenceFileFunc.LayoutControl(txtexRullerAxis_CountY, data);
            }
            catch { }
        }
        /// <summary>
        /// Replaces the Y thickness range before applying layout.
        /// </summary>
        public void SET_GRAPHICREALTREND_YASIS_RULLERAXIS_THICKNESS(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                GraphInfoYaxisRullerAxis_ThicknessNumberArea = ReferenceFileFunc.RefTarns_Range(data, GraphInfoYaxisRullerAxis_ThicknessNumberArea);
                ReferenceFileFunc.LayoutControl(txtexRullerAxis_ThicknessY, data);
            }
            catch { }
        }
        /// <summary>
        /// The Y colour picker gets only layout.
        /// </summary>
        public void SET_GRAPHICREALTREND_YASIS_RULLERAXIS_RULLERCOLOR(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(txtexRullerAxis_RullerColorY, data);
            }
            catch { }
        }
        #endregion

        #endregion
    }
}
