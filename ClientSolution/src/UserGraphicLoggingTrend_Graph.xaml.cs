/*
 * Binds the text boxes of the trend graph's data and axis panel to a GraphicLoggingTrend object,
 * and gives the host a way to reshape those boxes from reference data. Load stores the ProjectData
 * and trend object, fills each box from the trend, and hooks handlers that write edits straight
 * back into the same object. Every handler then calls FireEventPropertyChanged, which hands that
 * object to the EventPropertyChanged callback. The three background buttons open a fill dialog on
 * the trend's own fill objects and refresh their labels only when the dialog returns true. The
 * SET_ methods narrow a box's numeric range or list items and apply layout from a ReferenceStruct;
 * the range arrays and lists they replace are read when Load assigns them to the boxes.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using sydetro;
using sydetro.Wpf.Tool.UI;
using LibrarySolution;

namespace ClientSolution
{
    /// <summary>
    /// UserGraphicLoggingTrend_Graph.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class UserGraphicLoggingTrend_Graph : UserControl
    {
        /// <summary>
        /// Field initializers run when the control is constructed, so this cast requires
        /// PROJECTDEFINE.ClientMain to already hold a MainWindow; any other non-null object makes
        /// the cast throw and the control fails to build.
        /// </summary>
        MainWindow main = ((MainWindow)PROJECTDEFINE.ClientMain);
        /// <summary>
        /// The trend being edited. It is null until Load runs, and every handler below reads and
        /// writes it directly, with no copy in between.
        /// </summary>
        GraphicLoggingTrend Data;
        /// <summary>
        /// Project context, passed on to the number control, the colour pickers and the fill
        /// dialogs. The fill buttons also use its TargetMachine to look up reference keys.
        /// </summary>
        ProjectData Pdata;
        /// <summary>
        /// A public field, not an event, so assigning it replaces any earlier subscriber. It
        /// receives the live Data object, not a snapshot.
        /// </summary>
        public Action<GraphicLoggingTrend> EventPropertyChanged = null;
        /// <summary>
        /// Called after every edit that reaches Data. It does nothing when no callback has been
        /// set.
        /// </summary>
        void FireEventPropertyChanged()
        {
            if (EventPropertyChanged != null)
                EventPropertyChanged(Data);
        }

        /// <summary>
        /// Name/value pairs for the start-location drop-down, built once per control from the
        /// TrendStartLocation codes. SET_GRAPHICLOGGINGTREND_DATASTARTLOCATION can replace it
        /// through RefTrans_Enum.
        /// </summary>
        List<sydetro.Type.NameValue> DataStartLocationListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(TrendStartLocation));
        /// <summary>
        /// Each NumberArea array below is a {minimum, maximum} pair handed to a text box. This
        /// upper bound equals Int32.MaxValue, even though the handler stores the value as UInt32.
        /// </summary>
        private double[] DataMoveCountera = { 0, 2147483647 };
        /// <summary>
        /// The X and Y axes each keep their own set of range arrays, so a reference setting for one
        /// axis leaves the other axis unchanged.
        /// </summary>
        private double[] GraphInfoXaxisRullerAxis_RateNumberArea = { 0, 100 }; // 기준축 비율
        private double[] GraphInfoXaxisRullerAxis_MarginNumberArea = { 0, 100 };// 기준축 가격간격
        /// <summary>
        /// Drop-down items for the X axis position. Their values are the integer forms of
        /// TrendXaxisDirect.
        /// </summary>
        List<sydetro.Type.NameValue> AxisTopListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(TrendXaxisDirect));
        private double[] GraphInfoXaxisRullerAxis_CountNumberArea = { 2, 255 }; // 기준눈금표시수 - 최소값을 설정하지 않아도될듯.. 설명서에는 2~255에서 정해지나 확인해본결과.. 최소값 2로정해져있음..ex) 2이하는 2로 바뀜.
        private double[] GraphInfoXaxisRullerAxis_ThicknessNumberArea = { 0, 20 }; // 기준축 굵기

        // y
        private double[] GraphInfoYaxisRullerAxis_RateNumberArea = { 0, 100 }; // 기준축 비율
        private double[] GraphInfoYaxisRullerAxis_MarginNumberArea = { 0, 100 };// 기준축 가격간격
        /// <summary>
        /// Drop-down items for the Y axis position. Their values are the integer forms of
        /// TrendYaxisDirect.
        /// </summary>
        List<sydetro.Type.NameValue> AxisLeftListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(TrendYaxisDirect));
        private double[] GraphInfoYaxisRullerAxis_CountNumberArea = { 2, 255 }; // 기준눈금표시수 - 최소값을 설정하지 않아도될듯.. 설명서에는 2~255에서 정해지나 확인해본결과.. 최소값 2로정해져있음..ex) 2이하는 2로 바뀜.
        private double[] GraphInfoYaxisRullerAxis_ThicknessNumberArea = { 0, 20 }; // 기준축 굵기

        public UserGraphicLoggingTrend_Graph()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Must be called once, after construction and before any handler can fire, because every
        /// handler dereferences Data. For each setting it follows the same order: assign the range
        /// or list, attach the change handler, then show the current value. If showing the value
        /// raises the handler, the value written back is the one just read.
        /// </summary>
        public void Load(ProjectData m_Pdata, GraphicLoggingTrend m_Data)
        {
            Data = m_Data;
            Pdata = m_Pdata;

            // 데이터 표시 시작위치
            txtexRullerAxis_Datalocation.ListData = DataStartLocationListData;
            // Drop-down text holds the enum's integer value as a string. The handler parses it
            // back with ToInteger and casts it to TrendStartLocation.
            txtexRullerAxis_Datalocation.EventTextChanged = delegate (TextBoxEx e)
            {
                Data.DataStartLocation = (TrendStartLocation)e.Text.ToInteger();

                FireEventPropertyChanged();
            };
            // Shows the enum as its integer string, which matches the list values the drop-down
            // compares against.
            txtexRullerAxis_Datalocation.Text = Data.DataStartLocation.ToInteger().ToString();

            // 데이터 시프트 횟수.
            txtexRullerAxis_Datamove.NumberArea = DataMoveCountera;
            // Range 0 to 2147483647, taken from DataMoveCountera as it stands at this moment.
            // Reassigning that field later does not change the array this box already holds.
            txtexRullerAxis_Datamove.EventTextChanged = delegate (TextBoxEx e)
            {
                // Parsed with ToUInteger and stored as UInt32.
                Data.DataMoveCounter = (UInt32)e.Text.ToUInteger();

                FireEventPropertyChanged();
            };
            txtexRullerAxis_Datamove.Text = Data.DataMoveCounter.ToString();

            // 표시 데이터수 - 표시데이타 시작값부터 몇개의 데이터를 화면에 표시할지에 대한 설정값임..
            // 값이 0 이면 트렌드 그래프로그 버퍼 전체내용을 화면에 표시. 최대 값은 설정 점수보다 클수 없음.
            if (Data.DataDisplayCount == null)
            {
                // Creates a default display count when the trend has none. It is a 32-bit unsigned
                // special value, so the number control below always has an object to edit.
                Data.DataDisplayCount = new NumberData();
                Data.DataDisplayCount.StaticValueType = ByteDataType.UInteger32;
                Data.DataDisplayCount.ValueType = NumberValueType.SpecialValue;
            }

            // Only DirectValue is offered as a value type. The device list limits which device
            // areas can be picked when the value comes from a device.
            txtexdatadisplaycnt.Load(Pdata, Data.DataDisplayCount,
                new List<NumberValueType> { NumberValueType.DirectValue },
                new List<DeviceCodeArea> { DeviceCodeArea.Write, DeviceCodeArea.Read, DeviceCodeArea.Event, DeviceCodeArea.ReadWrite });
            // The static-value box gets its own fixed range of 3 to 800. It does not come from a
            // field, so no SET_ method in this class can change it.
            txtexdatadisplaycnt.txtstaticvalue.NumberArea = new double[2] { 3, 800 };

            // The number control writes into Data.DataDisplayCount itself, so this handler only
            // needs to notify the host.
            txtexdatadisplaycnt.ValueChangeEvent = delegate (NumberData e)
            {
                FireEventPropertyChanged();
            };

            // 축 사용 여부
            txtexRullerAxis_UseRuller.EventTextChanged = delegate (TextBoxEx e)
            {
                // One assignment both stores the flag in the X axis settings and enables or
                // disables the whole X axis group. Turning it off grays out every X axis box at
                // once.
                grAxisX.IsEnabled = Data.GraphInfoXaxis.RullerAxis_UseRuller = e.Text.ToBool();
                FireEventPropertyChanged();
            };
            // The initial state is written through Title, not Text, and the handler is bound to
            // Text changes.
            txtexRullerAxis_UseRuller.Title = Data.GraphInfoXaxis.RullerAxis_UseRuller.ToString();


            //비율 - 눈금에 대한  길이 비율을 아랫부분에 맞춤.
            txtexRullerAxis_Rate.NumberArea = GraphInfoXaxisRullerAxis_RateNumberArea;
            txtexRullerAxis_Rate.EventTextChanged = delegate (TextBoxEx e)
            {
                // The text is parsed as an integer and cast to byte before it is stored as the X
                // ruler rate. The box's range defaults to 0 to 100.
                Data.GraphInfoXaxis.RullerAxis_Rate = (byte)e.Text.ToInteger();

                FireEventPropertyChanged();
            };
            txtexRullerAxis_Rate.Text = Data.GraphInfoXaxis.RullerAxis_Rate.ToString();


            //가격간격 - ex) 4를 입력하면 축의 눈금에대해 크게4개, 작게 9개 표시됨..
            //기준점수가 70일때 15,46,77...등으로 표시된다고 가정했을 때 Margin설정값이 70일때 15, 85 가 표시된다고 보면 됨.
            txtexRullerAxis_Margin.NumberArea = GraphInfoXaxisRullerAxis_MarginNumberArea;
            txtexRullerAxis_Margin.EventTextChanged = delegate (TextBoxEx e)
            {
                // Stored as a byte, like the rate. The range comes from
                // GraphInfoXaxisRullerAxis_MarginNumberArea.
                Data.GraphInfoXaxis.RullerAxis_Margin = (byte)e.Text.ToInteger();

                FireEventPropertyChanged();
            };
            txtexRullerAxis_Margin.Text = Data.GraphInfoXaxis.RullerAxis_Margin.ToString();


            // 축위치 표시 - X축에 대한 축위치 상하 풀다운
            txtexRullerAxis_isAxisTop.ListData = AxisTopListData;
            txtexRullerAxis_isAxisTop.EventTextChanged = delegate (TextBoxEx e)
            {
                // Same integer-to-enum round trip as the start location, using TrendXaxisDirect.
                Data.AxisTop = (TrendXaxisDirect)e.Text.ToInteger();
                FireEventPropertyChanged();
            };
            txtexRullerAxis_isAxisTop.Text = Data.AxisTop.ToInteger().ToString();

            //기준 눈금 표시수
            txtexRullerAxis_Count.NumberArea = GraphInfoXaxisRullerAxis_CountNumberArea;
            txtexRullerAxis_Count.EventTextChanged = delegate (TextBoxEx e)
            {
                // Any entry below 1 is stored as 2, and anything else is cast to byte. For
                // example, "0" or "-3" gives 2, and "7" gives 7.
                if (e.Text.ToInteger() < 1)
                    Data.GraphInfoXaxis.RullerAxis_Count = 2;
                else
                    Data.GraphInfoXaxis.RullerAxis_Count = (byte)e.Text.ToInteger();
                FireEventPropertyChanged();
            };
            txtexRullerAxis_Count.Text = Data.GraphInfoXaxis.RullerAxis_Count.ToString();

            //굵기
            txtexRullerAxis_Thickness.NumberArea = GraphInfoXaxisRullerAxis_ThicknessNumberArea;
            txtexRullerAxis_Thickness.EventTextChanged = delegate (TextBoxEx e)
            {
                Data.GraphInfoXaxis.RullerAxis_Thickness = e.Text.ToInteger();
                FireEventPropertyChanged();
            };
            txtexRullerAxis_Thickness.Text = Data.GraphInfoXaxis.RullerAxis_Thickness.ToString();


            // 눈금색상
            UIControlFunc.SETColorSelectedMode(txtexRullerAxis_RullerColor, Pdata);
            txtexRullerAxis_RullerColor.EventTextChanged = delegate (TextBoxEx e)
            {
                Data.GraphInfoXaxis.RullerAxis_RullerColor = e.Text.ToStringARGBToColor();
                FireEventPropertyChanged();
            };
            // Shows the stored colour in the box's string form, so the first edit starts from the
            // saved colour.
            txtexRullerAxis_RullerColor.Text = Data.GraphInfoXaxis.RullerAxis_RullerColor.ToSystemColorTransMediaColor();

            // 여기서 부터 y
            // 기준 눈금 사용
            txtexRullerAxis_UseRulleY.EventTextChanged = delegate (TextBoxEx e)
            {
                // Mirrors the X axis switch: the flag and the enabled state of the Y axis group
                // change together.
                grAxisY.IsEnabled = Data.GraphInfoYaxis.RullerAxis_UseRuller = e.Text.ToBool();
                FireEventPropertyChanged();
            };
            // As on the X side, the saved flag is shown through Title.
            txtexRullerAxis_UseRulleY.Title = Data.GraphInfoYaxis.RullerAxis_UseRuller.ToString();


            //비율 - 눈금에 대한  길이 비율을 아랫부분에 맞춤.
            txtexRullerAxis_RateY.NumberArea = GraphInfoYaxisRullerAxis_RateNumberArea;
            txtexRullerAxis_RateY.EventTextChanged = delegate (TextBoxEx e)
            {
                Data.GraphInfoYaxis.RullerAxis_Rate = (byte)e.Text.ToInteger();

                FireEventPropertyChanged();
            };

            txtexRullerAxis_RateY.Text = Data.GraphInfoYaxis.RullerAxis_Rate.ToString();


            //가격간격 - ex) 4를 입력하면 축의 눈금에대해 크게4개, 작게 9개 표시됨..
            //기준점수가 70일때 15,46,77...등으로 표시된다고 가정했을 때 Margin설정값이 70일때 15, 85 가 표시된다고 보면 됨.
            txtexRullerAxis_MarginY.NumberArea = GraphInfoYaxisRullerAxis_MarginNumberArea;
            txtexRullerAxis_MarginY.EventTextChanged = delegate (TextBoxEx e)
            {
                Data.GraphInfoYaxis.RullerAxis_Margin = (byte)e.Text.ToInteger();

                FireEventPropertyChanged();
            };
            txtexRullerAxis_MarginY.Text = Data.GraphInfoYaxis.RullerAxis_Margin.ToString();


            // 축위치 표시 - Y축에 대한 축위치 좌우 풀다운
            txtexRullerAxis_isAxisLeft.ListData = AxisLeftListData;
            txtexRullerAxis_isAxisLeft.EventTextChanged = delegate (TextBoxEx e)
            {
                Data.AxisLeft = (TrendYaxisDirect)e.Text.ToInteger();
                FireEventPropertyChanged();
            };
            txtexRullerAxis_isAxisLeft.Text = Data.AxisLeft.ToInteger().ToString();

            //기준 눈금 표시수
            txtexRullerAxis_CountY.NumberArea = GraphInfoYaxisRullerAxis_CountNumberArea;
            txtexRullerAxis_CountY.EventTextChanged = delegate (TextBoxEx e)
            {
                if (e.Text.ToInteger() < 1)
                    Data.GraphInfoYaxis.RullerAxis_Count = 2;
                else
                    Data.GraphInfoYaxis.RullerAxis_Count = (byte)e.Text.ToInteger();
                FireEventPropertyChanged();
            };
            txtexRullerAxis_CountY.Text = Data.GraphInfoYaxis.RullerAxis_Count.ToString();

            //굵기
            txtexRullerAxis_ThicknessY.NumberArea = GraphInfoYaxisRullerAxis_ThicknessNumberArea;
            txtexRullerAxis_ThicknessY.EventTextChanged = delegate (TextBoxEx e)
            {
                Data.GraphInfoYaxis.RullerAxis_Thickness = e.Text.ToDouble();
                FireEventPropertyChanged();
            };
            txtexRullerAxis_ThicknessY.Text = Data.GraphInfoYaxis.RullerAxis_Thickness.ToString();

            // 눈금색상
            UIControlFunc.SETColorSelectedMode(txtexRullerAxis_RullerColorY, Pdata);
            txtexRullerAxis_RullerColorY.EventTextChanged = delegate (TextBoxEx e)
            {
                Data.GraphInfoYaxis.RullerAxis_RullerColor = e.Text.ToStringARGBToColor();
                FireEventPropertyChanged();
            };
            txtexRullerAxis_RullerColorY.Text = Data.GraphInfoYaxis.RullerAxis_RullerColor.ToSystemColorTransMediaColor();

            //그래프 배경색
            txtexgraphbackcolor.Text = BackgroundFunc.GetFillMode(Data.GraphBackColor.FillMode);

            //X축배경색
            txtexRullerAxis_BackgroundX.Text = BackgroundFunc.GetFillMode(Data.GraphInfoXaxis.RullerAxis_Background.FillMode);

            //Y축배경색
            txtexRullerAxis_BackgroundY.Text = BackgroundFunc.GetFillMode(Data.GraphInfoYaxis.RullerAxis_Background.FillMode);
        }

        //그래프배경 셋팅
        private void btnBack_Click(object sender, RoutedEventArgs e)
        {
            // The dialog is owned by the window that hosts this control, so it stays on top of
            // that window while it is open.
            FrmFillPatternSetting frm = new FrmFillPatternSetting(); frm.Owner = Window.GetWindow(this);
            // Restricts the dialog to five fill modes: solid, gradient, pattern, blink and
            // stretched vector image.
            frm.userFill.SpecialFillMode(new List<FillMode> { FillMode.SolidFill, FillMode.Gradient, FillMode.PatternFill, FillMode.Blink, FillMode.VectorImageStrech });
            // Applies the reference settings for the graph background to the dialog's fill
            // control. The keys come from the target machine's GraphicLoggingTrend reference list,
            // and each constant selects one part of the fill control, such as the group box, the
            // type, the pattern colours or the blink speed.
            RefControlSetting.FillSetting(ReferenceFileFunc.GetKeyList(Pdata.TargetMachine, ObjectList.GraphicLoggingTrend), Pdata.TargetMachine, frm.userFill, ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_FILL_GROUPBOX, ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_FILL_TYPE, ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_FILL_SOLIDFILL, ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_FILL_GRADIENT, ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_FILL_PATTERN, ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_FILL_PATTERNFORECOLOR, ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_FILL_PATTERNBACKCOLOR, ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_FILL_DEFAULTLIBRARY, ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_FILL_IMAGEIMAGESTRECH, ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_FILL_VECTORIMAGESTRECH, ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_FILL_DEFAULTLIBESTRECH, ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_FILL_PROJECTFIND, ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_FILL_FIND, ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_FILL_VECTOR_PROJECTFIND, ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_FILL_VECTOR_FIND, ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_FILL_GIF_PROJECTFIND, ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_FILL_GIF_FIND, ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_FILL_GIF_EDIT, ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_FILL_DEFALUTLIB, ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_FILL_PART_PROJECTFIND, ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_FILL_PART_FIND, ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_FILL_BASESHAPEFRAMECOLOR, ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_FILL_BASESHAPEFLATECOLOR, ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_FILL_BASESHAPETYPE, ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_FILL_MASK_GROUPBOX, ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_FILL_MASK_TYPE, ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_FILL_MASK_PATTERN, ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_FILL_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_FILL_BLINK_USEED, ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_FILL_BLINK_SPEED);
            // The dialog is given Data.GraphBackColor itself. Nothing is copied back afterwards,
            // so the refreshed label depends on the dialog having changed this object.
            frm.Load(Pdata, Data.GraphBackColor);
            // ShowDialog returns a bool?. False and null both leave the label alone and raise no
            // notification.
            if (frm.ShowDialog() == true)
            {
                // Rebuilds the label from the fill mode that the object now holds, then tells the
                // host about the change.
                txtexgraphbackcolor.Text = BackgroundFunc.GetFillMode(Data.GraphBackColor.FillMode);
                FireEventPropertyChanged();
            }
        }
        /// <summary>
        /// Same sequence as the graph background button, but the dialog works on the X axis
        /// background and uses the XASIS reference keys.
        /// </summary>
        private void btnXBack_Click(object sender, RoutedEventArgs e)
        {
            FrmFillPatternSetting frm = new FrmFillPatternSetting(); frm.Owner = Window.GetWindow(this);
            frm.userFill.SpecialFillMode(new List<FillMode> { FillMode.SolidFill, FillMode.Gradient, FillMode.PatternFill, FillMode.Blink, FillMode.VectorImageStrech });
            RefControlSetting.FillSetting(ReferenceFileFunc.GetKeyList(Pdata.TargetMachine, ObjectList.GraphicLoggingTrend), Pdata.TargetMachine, frm.userFill, ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_GROUPBOX, ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_TYPE, ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_SOLIDFILL, ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_GRADIENT, ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_PATTERN, ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_PATTERNFORECOLOR, ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_PATTERNBACKCOLOR, ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_DEFAULTLIBRARY, ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_IMAGEIMAGESTRECH, ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_VECTORIMAGESTRECH, ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_DEFAULTLIBESTRECH, ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_PROJECTFIND, ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_FIND, ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_VECTOR_PROJECTFIND, ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_VECTOR_FIND, ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_GIF_PROJECTFIND, ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_GIF_FIND, ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_GIF_EDIT, ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_DEFALUTLIB, ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_PART_PROJECTFIND, ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_PART_FIND, ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_BASESHAPEFRAMECOLOR, ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_BASESHAPEFLATECOLOR, ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_BASESHAPETYPE, ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_MASK_GROUPBOX, ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_MASK_TYPE, ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_MASK_PATTERN, ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_BLINK_USEED, ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_FILL_BLINK_SPEED);
            frm.Load(Pdata, Data.GraphInfoXaxis.RullerAxis_Background);
            if (frm.ShowDialog() == true)
            {
                txtexRullerAxis_BackgroundX.Text = BackgroundFunc.GetFillMode(Data.GraphInfoXaxis.RullerAxis_Background.FillMode);
                FireEventPropertyChanged();
            }
        }
        /// <summary>
        /// Same sequence again for the Y axis background, with the YASIS reference keys.
        /// </summary>
        private void btnYBack_Click(object sender, RoutedEventArgs e)
        {
            FrmFillPatternSetting frm = new FrmFillPatternSetting(); frm.Owner = Window.GetWindow(this);
            frm.userFill.SpecialFillMode(new List<FillMode> { FillMode.SolidFill, FillMode.Gradient, FillMode.PatternFill, FillMode.Blink, FillMode.VectorImageStrech });
            RefControlSetting.FillSetting(ReferenceFileFunc.GetKeyList(Pdata.TargetMachine, ObjectList.GraphicLoggingTrend), Pdata.TargetMachine, frm.userFill, ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_GROUPBOX, ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_TYPE, ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_SOLIDFILL, ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_GRADIENT, ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_PATTERN, ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_PATTERNFORECOLOR, ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_PATTERNBACKCOLOR, ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_DEFAULTLIBRARY, ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_IMAGEIMAGESTRECH, ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_VECTORIMAGESTRECH, ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_DEFAULTLIBESTRECH, ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_PROJECTFIND, ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_FIND, ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_VECTOR_PROJECTFIND, ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_VECTOR_FIND, ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_GIF_PROJECTFIND, ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_GIF_FIND, ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_GIF_EDIT, ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_DEFALUTLIB, ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_PART_PROJECTFIND, ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_PART_FIND, ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_BASESHAPEFRAMECOLOR, ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_BASESHAPEFLATECOLOR, ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_BASESHAPETYPE, ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_MASK_GROUPBOX, ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_MASK_TYPE, ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_MASK_PATTERN, ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_BLINK_USEED, ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_FILL_BLINK_SPEED);
            frm.Load(Pdata, Data.GraphInfoYaxis.RullerAxis_Background);
            if (frm.ShowDialog() == true)
            {
                txtexRullerAxis_BackgroundY.Text = BackgroundFunc.GetFillMode(Data.GraphInfoYaxis.RullerAxis_Background.FillMode);
                FireEventPropertyChanged();
            }
        }

        #region 참조 설정
        /// <summary>
        /// Each SET_ method returns at once on null and swallows every exception. A bad reference
        /// entry therefore leaves the list or range as it was, and gives the caller no sign that it
        /// failed.
        /// </summary>
        public void SET_GRAPHICLOGGINGTREND_DATASTARTLOCATION(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // Passed by ref, so RefTrans_Enum can put a different list in the field. Load
                // assigns whatever the field holds when it runs.
                ReferenceFileFunc.RefTrans_Enum(data, ref DataStartLocationListData);
                ReferenceFileFunc.LayoutControl(txtexRullerAxis_Datalocation, data);
            }
            catch { }
            finally { }
        }
        /// <summary>
        /// The range arrays below are replaced with what RefTarns_Range returns from the current
        /// array and the reference data. LayoutControl then applies the reference data to the
        /// matching box.
        /// </summary>
        public void SET_GRAPHICLOGGINGTREND_DATAMOVECOUNTER(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                DataMoveCountera = ReferenceFileFunc.RefTarns_Range(data, DataMoveCountera);
                ReferenceFileFunc.LayoutControl(txtexRullerAxis_Datamove, data);
            }
            catch { }
            finally { }
        }
        /// <summary>
        /// Passes the reference data to the display-count control, which handles its own value-type
        /// selector.
        /// </summary>
        public void SET_GRAPHICLOGGINGTREND_DATADISPLAYCOUNT_VALUETYPE(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // This only reaches the value-type part of the number control. The static range of
                // 3 to 800 set in Load is not affected.
                txtexdatadisplaycnt.SET_VALUETYPE(data);
            }
            catch { }
            finally { }
        }
        /// <summary>
        /// Passes the reference data for the static value on to the number control.
        /// </summary>
        public void SET_GRAPHICLOGGINGTREND_DATADISPLAYCOUNT_VALUETYPE_STATICVALUE(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                txtexdatadisplaycnt.SET_VALUETYPE_STATICVALUE(data);
            }
            catch { }
            finally { }
        }
        /// <summary>
        /// Only layout is applied here. The on/off switch has no range or list to narrow.
        /// </summary>
        public void SET_GRAPHICLOGGINGTREND_XASIS_RULLERAXIS_USERULLER(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(txtexRullerAxis_UseRuller, data);
            }
            catch { }
            finally { }
        }
        /// <summary>
        /// Narrows the X rate range and applies layout to its box. Load must read the field
        /// afterwards for the new range to reach the box.
        /// </summary>
        public void SET_GRAPHICLOGGINGTREND_XASIS_RULLERAXIS_RATE(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // The current array is passed in, so RefTarns_Range has the existing {minimum,
                // maximum} to work from.
                GraphInfoXaxisRullerAxis_RateNumberArea = ReferenceFileFunc.RefTarns_Range(data, GraphInfoXaxisRullerAxis_RateNumberArea);
                ReferenceFileFunc.LayoutControl(txtexRullerAxis_Rate, data);
            }
            catch { }
            finally { }
        }
        /// <summary>
        /// Narrows the range of the X tick spacing box, then applies its layout.
        /// </summary>
        public void SET_GRAPHICLOGGINGTREND_XASIS_RULLERAXIS_MARGIN(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                GraphInfoXaxisRullerAxis_MarginNumberArea = ReferenceFileFunc.RefTarns_Range(data, GraphInfoXaxisRullerAxis_MarginNumberArea);
                ReferenceFileFunc.LayoutControl(txtexRullerAxis_Margin, data);
            }
            catch { }
            finally { }
        }
        /// <summary>
        /// Can replace the X axis position list in the field, the same way the start-location list
        /// is replaced.
        /// </summary>
        public void SET_GRAPHICLOGGINGTREND_XASIS_AXISTOP(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.RefTrans_Enum(data, ref AxisTopListData);
                ReferenceFileFunc.LayoutControl(txtexRullerAxis_isAxisTop, data);
            }
            catch { }
            finally { }
        }
        /// <summary>
        /// Narrows the range of the X tick-count box. The handler's rule that entries below 1
        /// become 2 still applies to whatever the range lets through.
        /// </summary>
        public void SET_GRAPHICLOGGINGTREND_XASIS_RULLERAXIS_COUNT(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                GraphInfoXaxisRullerAxis_CountNumberArea = ReferenceFileFunc.RefTarns_Range(data, GraphInfoXaxisRullerAxis_CountNumberArea);
                ReferenceFileFunc.LayoutControl(txtexRullerAxis_Count, data);
            }
            catch { }
            finally { }
        }
        /// <summary>
        /// Narrows the range of the X thickness box, then applies its layout.
        /// </summary>
        public void SET_GRAPHICLOGGINGTREND_XASIS_RULLERAXIS_THICKNESS(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                GraphInfoXaxisRullerAxis_ThicknessNumberArea = ReferenceFileFunc.RefTarns_Range(data, GraphInfoXaxisRullerAxis_ThicknessNumberArea);
                ReferenceFileFunc.LayoutControl(txtexRullerAxis_Thickness, data);
            }
            catch { }
            finally { }
        }
        /// <summary>
        /// Applies layout only. Which colours are offered is set by
        /// UIControlFunc.SETColorSelectedMode in Load.
        /// </summary>
        public void SET_GRAPHICLOGGINGTREND_XASIS_RULLERAXIS_RULLERCOLOR(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(txtexRullerAxis_RullerColor, data);
            }
            catch { }
            finally { }
        }

        /// <summary>
        /// The Y axis methods mirror the X axis ones, but use the Y fields and the Y boxes.
        /// </summary>
        public void SET_GRAPHICLOGGINGTREND_YASIS_RULLERAXIS_USERULLER(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(txtexRullerAxis_UseRulleY, data);
            }
            catch { }
            finally { }
        }
        /// <summary>
        /// Narrows the Y rate range, kept apart from the X rate range.
        /// </summary>
        public void SET_GRAPHICLOGGINGTREND_YASIS_RULLERAXIS_RATE(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                GraphInfoYaxisRullerAxis_RateNumberArea = ReferenceFileFunc.RefTarns_Range(data, GraphInfoYaxisRullerAxis_RateNumberArea);
                ReferenceFileFunc.LayoutControl(txtexRullerAxis_RateY, data);
            }
            catch { }
            finally { }
        }
        /// <summary>
        /// Narrows the range of the Y tick spacing box, then applies its layout.
        /// </summary>
        public void SET_GRAPHICLOGGINGTREND_YASIS_RULLERAXIS_MARGIN(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                GraphInfoYaxisRullerAxis_MarginNumberArea = ReferenceFileFunc.RefTarns_Range(data, GraphInfoYaxisRullerAxis_MarginNumberArea);
                ReferenceFileFunc.LayoutControl(txtexRullerAxis_MarginY, data);
            }
            catch { }
            finally { }
        }
        /// <summary>
        /// Can replace the Y axis position list that Load assigns to its drop-down.
        /// </summary>
        public void SET_GRAPHICLOGGINGTREND_YASIS_AXISLEFT(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.RefTrans_Enum(data, ref AxisLeftListData);
                ReferenceFileFunc.LayoutControl(txtexRullerAxis_isAxisLeft, data);
            }
            catch { }
            finally { }
        }
        /// <summary>
        /// Narrows the range of the Y tick-count box. The handler still turns entries below 1 into
        /// 2.
        /// </summary>
        public void SET_GRAPHICLOGGINGTREND_YASIS_RULLERAXIS_COUNT(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                GraphInfoYaxisRullerAxis_CountNumberArea = ReferenceFileFunc.RefTarns_Range(data, GraphInfoYaxisRullerAxis_CountNumberArea);
                ReferenceFileFunc.LayoutControl(txtexRullerAxis_CountY, data);
            }
            catch { }
            finally { }
        }
        /// <summary>
        /// Narrows the range of the Y thickness box, which its handler parses as a double.
        /// </summary>
        public void SET_GRAPHICLOGGINGTREND_YASIS_RULLERAXIS_THICKNESS(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                GraphInfoYaxisRullerAxis_ThicknessNumberArea = ReferenceFileFunc.RefTarns_Range(data, GraphInfoYaxisRullerAxis_ThicknessNumberArea);
                ReferenceFileFunc.LayoutControl(txtexRullerAxis_ThicknessY, data);
            }
            catch { }
            finally { }
        }
        /// <summary>
        /// Applies layout to the Y colour box only. Its colour choices come from Load.
        /// </summary>
        public void SET_GRAPHICLOGGINGTREND_YASIS_RULLERAXIS_RULLERCOLOR(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(txtexRullerAxis_RullerColorY, data);
            }
            catch { }
            finally { }
        }        
        #endregion
    }
}
