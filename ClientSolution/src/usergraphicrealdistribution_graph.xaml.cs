//*******************************************************************
using sydetro;
using sydetro.Type;
using LibrarySolution;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media.Media3D;
using System.Windows.Media.TextFormatting;

namespace ClientSolution
{
    public partial class UserGraphicRealDistribution_Graph : UserControl
    {
        //*********************************************************************
        #region [ GENERATE AREA ]

        #region [ LOCAL FIELD ]

        GraphicRealDistribution Data;

        /// <summary>
        /// Project context given to Load. It is passed to the display-count editor, the color
        /// editors and the fill dialogs, and its TargetMachine picks the reference key list those
        /// dialogs are configured from.
        /// </summary>
        ProjectData Pdata;

        /// <summary>
        /// Set when the control is constructed by casting PROJECTDEFINE.ClientMain. The cast throws
        /// InvalidCastException if that value is non-null and not a MainWindow.
        /// </summary>
        private MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;

        //*********************************************************************
        #region [ EVENT DEFINE ]

        private void FireEventPropertyChanged()
        {
            // Runs after every edit to pass the current Data object to the listener. When nothing
            // is attached, the edit still lands in Data but no one is told.
            if (this.EventPropertyChanged != null)
            {
                // The argument is the same GraphicRealDistribution instance Load received, not a
                // copy, so the listener sees every earlier edit as well.
                this.EventPropertyChanged(Data);
            }
        }

        /// <summary>
        /// A public delegate field, not an event, so an outside assignment with = replaces any
        /// earlier listener. It stays null until a caller assigns it.
        /// </summary>
        public Action<GraphicRealDistribution> EventPropertyChanged = null;
        //*********************************************************************
        #endregion

        #endregion

        #region [LOCAL PROPERTY]

        #region [ DataStartLocation ]
        List<NameValue> DataStartLocationListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(TrendStartLocation));
        #endregion

        #region [ GraphInfoXaxis ]

        #region [ GraphInfoXaxisRullerAxis_RateNumberArea ]
        /// <summary>
        /// Allowed range for the X ruler rate editor, as {minimum, maximum}. Load gives this array
        /// to txtexRullerAxis_Rate.NumberArea, and
        /// SET_GRAPHICREALDISTRIBUTION_XASIS_RULLERAXIS_RATE replaces the field with whatever
        /// RefTarns_Range returns.
        /// </summary>
        double[] GraphInfoXaxisRullerAxis_RateNumberArea = new double[] { 0, 100 };
        #endregion

        #region [ GraphInfoXaxisRullerAxis_MarginNumberArea ]
        /// <summary>
        /// Allowed range for the X ruler margin, in the same {minimum, maximum} form. Load reads it
        /// into NumberArea and the margin reference hook may replace it.
        /// </summary>
        double[] GraphInfoXaxisRullerAxis_MarginNumberArea = new double[] { 0, 100 };
        #endregion

        #region [ isAxisTopListData ]
        /// <summary>
        /// Choices for the X axis direction selector, built from the TrendXaxisDirect code list.
        /// The AXISTOP reference hook passes this field by ref, so it may be replaced before Load
        /// assigns it as ListData.
        /// </summary>
        List<NameValue> AxisTopListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(TrendXaxisDirect));
        #endregion

        #region [ GraphInfoXaxisRullerAxis_CountNumberArea ]
        /// <summary>
        /// The ruler count range runs from 2 to 255. 255 is the largest value the count handler's
        /// byte cast keeps without wrapping.
        /// </summary>
        double[] GraphInfoXaxisRullerAxis_CountNumberArea = new double[] { 2, 255 };
        #endregion

        #region [ GraphInfoXaxisRullerAxis_ThicknessNumberArea ]
        /// <summary>
        /// Ruler line thickness range for the X axis, 0 to 20. It may be replaced by the THICKNESS
        /// reference hook.
        /// </summary>
        double[] GraphInfoXaxisRullerAxis_ThicknessNumberArea = new double[] { 0, 20 };
        #endregion

        #endregion

        #region [ GraphInfoYaxis ]

        #region [ GraphInfoYaxisRullerAxis_RateNumberArea ]
        /// <summary>
        /// Y-axis counterpart of the X rate range. It feeds txtexRullerAxis_RateY.NumberArea in
        /// Load.
        /// </summary>
        double[] GraphInfoYaxisRullerAxis_RateNumberArea = new double[] { 0, 100 };
        #endregion

        #region [ GraphInfoYaxisRullerAxis_MarginNumberArea ]
        /// <summary>
        /// Y-axis margin range, read by Load into txtexRullerAxis_MarginY.NumberArea.
        /// </summary>
        double[] GraphInfoYaxisRullerAxis_MarginNumberArea = new double[] { 0, 100 };
        #endregion

        #region [ isAxisLeftListData ]
        /// <summary>
        /// Choices for the Y axis direction selector, from the TrendYaxisDirect code list. The
        /// AXISLEFT reference hook passes it by ref.
        /// </summary>
        List<NameValue> AxisLeftListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(TrendYaxisDirect));
        #endregion

        #region [ GraphInfoYaxisRullerAxis_CountNumberArea ]
        /// <summary>
        /// Y ruler count range, 2 to 255, for the same byte-storage reason as the X count.
        /// </summary>
        double[] GraphInfoYaxisRullerAxis_CountNumberArea = new double[] { 2, 255 };
        #endregion

        #region [ GraphInfoYaxisRullerAxis_ThicknessNumberArea ]
        /// <summary>
        /// Y ruler thickness range, 0 to 20.
        /// </summary>
        double[] GraphInfoYaxisRullerAxis_ThicknessNumberArea = new double[] { 0, 20 };
        #endregion

        #endregion

        #endregion

        #region [ CONTROL ]

        /// <summary>
        /// Only builds the XAML tree and hooks the visibility handler. The model is attached later
        /// by Load, so Data and Pdata stay null between construction and the first Load call.
        /// </summary>
        public UserGraphicRealDistribution_Graph()
        {
            // Creates the named child elements (txtex..., grAxisX, grAxisY) that every other
            // method here uses. Nothing else may touch them before this call.
            this.InitializeComponent();

            // The handler reads Data.GraphType, so it depends on Load having run before the
            // control's visibility first changes.
            this.IsVisibleChanged += new DependencyPropertyChangedEventHandler(UserGraphicRealTrend_Graph_IsVisibleChanged);
        }

        /// <summary>
        /// Runs on every visibility flip in either direction. If GraphType was changed elsewhere
        /// while the control was hidden, the change is picked up when the control is shown again.
        /// </summary>
        void UserGraphicRealTrend_Graph_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // The display count editor can be used only with DistributeGraphType.Progress. Every
            // other graph type disables it, and the value already stored in Data.DataDisplayCount
            // is left unchanged.
            if (Data.GraphType == DistributeGraphType.Progress)
                txtexdatadisplaycnt.IsEnabled = true;
            else
                txtexdatadisplaycnt.IsEnabled = false;
        }

        #endregion

        #region [ LOAD ]
        /// <summary>
        /// Binds every editor to m_Data with the same three steps: set the allowed range or choice
        /// list from the fields above, install an EventTextChanged handler that parses the editor
        /// text into the model and calls FireEventPropertyChanged, then push the model's current
        /// value into the editor. The lambdas read the Data field when they run, so after a second
        /// Load they write into the newer model. The SET_ reference methods change the range and
        /// list fields read here, so their effect reaches the editors through this method.
        /// </summary>
        public void Load(ProjectData m_Pdata, GraphicRealDistribution m_Data)
        {
            // Both fields must be set before the handlers are wired and the model values are read
            // below, because every following step dereferences them.
            Data = m_Data;
            Pdata = m_Pdata;

            #region [ DataStartLocation ]

            // The list comes from the field that SET_GRAPHICREALDISTRIBUTION_DATASTARTLOCATION may
            // already have rewritten by ref.
            this.txtexRullerAxis_Datalocation.ListData = DataStartLocationListData;
            this.txtexRullerAxis_Datalocation.EventTextChanged = (e) =>
                {
                    // Keeps the handler from writing into Data or raising EventPropertyChanged
                    // while the control is not loaded. An example is the Text assignment below, if
                    // it raises EventTextChanged during Load.
                    if (!this.IsLoaded)
                        return;

                    // The editor text holds the enum's integer, so the round trip is numeric. A
                    // member whose value is 1 is shown as "1" by the assignment below and is cast
                    // straight back to TrendStartLocation here.
                    Data.DataStartLocation = (TrendStartLocation)e.Text.ToInteger();
                    this.FireEventPropertyChanged();
                };

            // Sets the editor from the model after its handler is in place, using the enum's
            // integer in string form.
            this.txtexRullerAxis_Datalocation.Text = Data.DataStartLocation.ToInteger().ToString();
            #endregion

            #region [ DataDisplayCount ]
            // A model without a display count gets a new NumberData, set up as an unsigned static
            // area, so the editor below always has an object to bind to.
            if (Data.DataDisplayCount == null)
            {
                Data.DataDisplayCount = new NumberData();
                Data.DataDisplayCount.ValueType = NumberValueType.StaticArea;
                Data.DataDisplayCount.StaticValueType = ByteDataType.Unsigned;
            }

            // Whatever value type was stored, it is forced to StaticArea. Every model that reaches
            // the editor therefore has the same shape, whether it was just created or already
            // existed.
            if (Data.DataDisplayCount.ValueType != NumberValueType.StaticArea)
                Data.DataDisplayCount.ValueType = NumberValueType.StaticArea;

            // An Unset static type becomes Unsigned, which matches the default given to a newly
            // created count above.
            if (Data.DataDisplayCount.StaticValueType == ByteDataType.Unset)
                Data.DataDisplayCount.StaticValueType = ByteDataType.Unsigned;

            // The value-type selector is disabled, and the type list passed to Load holds only
            // StaticValue. The user cannot switch the count to another source. The DeviceCodeArea
            // list is the set of address kinds handed to the editor.
            this.txtexdatadisplaycnt.txtvaluetype.IsEnabled = false;
            this.txtexdatadisplaycnt.Load(Pdata, Data.DataDisplayCount, new List<NumberValueType>() { NumberValueType.StaticValue },  new List<DeviceCodeArea>() { DeviceCodeArea.WordBit, DeviceCodeArea.BitWordInDex, DeviceCodeArea.WordAddress, DeviceCodeArea.Etc });
            // Limits the static count to 1 through 32. Because this is set after Load, it replaces
            // any range Load put on txtstaticvalue.
            this.txtexdatadisplaycnt.txtstaticvalue.NumberArea = new double[] { 1, 32 };
            // This handler does not write to Data. It only raises EventPropertyChanged, and only
            // once the control is loaded.
            this.txtexdatadisplaycnt.ValueChangeEvent = (e) =>
                {
                    if (!this.IsLoaded)
                        return;

                    this.FireEventPropertyChanged();
                };
            #endregion

            #region [ GraphInfoXaxis ]

            #region [ GraphInfoXaxisRullerAxis_UseRuller ]
            // Unlike the data start location and display count handlers, the axis handlers from
            // here on have no IsLoaded check. They write and announce whenever their editor raises
            // EventTextChanged.
            this.txtexRullerAxis_UseRuller.EventTextChanged = (e) =>
            {
                // The chained assignment stores the parsed flag in the model and uses the same
                // value to enable or disable the whole grAxisX element. Turning the ruler off
                // therefore greys out all X settings inside it.
                grAxisX.IsEnabled = Data.GraphInfoXaxis.RullerAxis_UseRuller = e.Text.ToBool();
                this.FireEventPropertyChanged();
            };

            // This editor is driven through Title, using bool.ToString's "True" or "False", while
            // the handler reads e.Text with ToBool. grAxisX.IsEnabled is set only inside the
            // handler, not by this line.
            this.txtexRullerAxis_UseRuller.Title = Data.GraphInfoXaxis.RullerAxis_UseRuller.ToString();
            #endregion

            #region [ GraphInfoXaxisRullerAxis_Rate ]

            // This is where the editor picks up the rate range array. Whatever
            // SET_GRAPHICREALDISTRIBUTION_XASIS_RULLERAXIS_RATE stored in the field before Load is
            // what gets assigned.
            this.txtexRullerAxis_Rate.NumberArea = GraphInfoXaxisRullerAxis_RateNumberArea;
            this.txtexRullerAxis_Rate.EventTextChanged = (e) =>
                {
                    // Stored as a byte. The default 0 to 100 range fits, but an unchecked cast
                    // keeps only the low 8 bits of anything larger, so 256 would be stored as 0.
                    Data.GraphInfoXaxis.RullerAxis_Rate = (byte)e.Text.ToInteger();
                    this.FireEventPropertyChanged();
                };

            // Pushes the stored byte into the editor as decimal text, for example 50 becomes "50".
            this.txtexRullerAxis_Rate.Text = Data.GraphInfoXaxis.RullerAxis_Rate.ToString();
            #endregion

            #region [ GraphInfoXaxisRullerAxis_Margin ]

            // The margin range is picked up from its field here, after any reference hook has
            // replaced it.
            this.txtexRullerAxis_Margin.NumberArea = GraphInfoXaxisRullerAxis_MarginNumberArea;
            this.txtexRullerAxis_Margin.EventTextChanged = (e) =>
                {
                    // Same byte storage as the rate, with the same wrap beyond 255.
                    Data.GraphInfoXaxis.RullerAxis_Margin = (byte)e.Text.ToInteger();
                    this.FireEventPropertyChanged();
                };

            this.txtexRullerAxis_Margin.Text = Data.GraphInfoXaxis.RullerAxis_Margin.ToString();
            #endregion

            #region [ AxisTop ]

            // ListData and the Text below both use the TrendXaxisDirect integer, so the member
            // with value 0 is shown as "0" and parsed back from "0".
            this.txtexRullerAxis_isAxisTop.ListData = AxisTopListData;
            this.txtexRullerAxis_isAxisTop.EventTextChanged = (e) =>
                {
                    // Written to Data.AxisTop itself, not to GraphInfoXaxis like the other X
                    // settings.
                    Data.AxisTop = (TrendXaxisDirect)e.Text.ToInteger();
                    this.FireEventPropertyChanged();
                };

            this.txtexRullerAxis_isAxisTop.Text = Data.AxisTop.ToInteger().ToString();
            #endregion

            #region [ GraphInfoXaxisRullerAxis_Count ]

            // The count range picked up here starts at 2 by default, which matches the fallback in
            // the handler.
            this.txtexRullerAxis_Count.NumberArea = GraphInfoXaxisRullerAxis_CountNumberArea;
            this.txtexRullerAxis_Count.EventTextChanged = (e) =>
                {
                    // Values below 1 are replaced by 2. An entry of "0" or a negative number
                    // stores 2, "1" is kept as 1 even though the default range starts at 2, and
                    // "5" stores 5.
                    if (e.Text.ToInteger() < 1)
                        Data.GraphInfoXaxis.RullerAxis_Count = 2;
                    else
                        Data.GraphInfoXaxis.RullerAxis_Count = (byte)e.Text.ToInteger();

                    // Raised on both branches, so the listener also hears about the substituted 2.
                    this.FireEventPropertyChanged();
                };

            // Shows the stored count, which may be the substituted 2 rather than what was typed.
            this.txtexRullerAxis_Count.Text = Data.GraphInfoXaxis.RullerAxis_Count.ToString();
            #endregion

            #region [ GraphInfoXaxisRullerAxis_Thickness ]

            // The thickness range array is taken from its field at this point.
            this.txtexRullerAxis_Thickness.NumberArea = GraphInfoXaxisRullerAxis_ThicknessNumberArea;
            this.txtexRullerAxis_Thickness.EventTextChanged = (e) =>
                {
                    Data.GraphInfoXaxis.RullerAxis_Thickness = (double)e.Text.ToInteger();
                    this.FireEventPropertyChanged();
                };

            // Shown with double.ToString, so a stored 2 appears as "2" and a stored 1.5 as "1.5"
            // under the current culture.
            this.txtexRullerAxis_Thickness.Text = Data.GraphInfoXaxis.RullerAxis_Thickness.ToString();
            #endregion

            #region [ GraphInfoXaxisRullerAxis_RullerColor ]

            // Sets the color editor's selection mode for this project before its handler and text
            // are set.
            UIControlFunc.SETColorSelectedMode(txtexRullerAxis_RullerColor, Pdata);

            this.txtexRullerAxis_RullerColor.EventTextChanged = (e) =>
                {
                    // The editor text is an ARGB string that ToStringARGBToColor turns into the
                    // model's color. The assignment below does the reverse conversion to show the
                    // current color.
                    Data.GraphInfoXaxis.RullerAxis_RullerColor = e.Text.ToStringARGBToColor();
                    this.FireEventPropertyChanged();
                };

            // Converts the stored system color into the media color text the editor expects.
            this.txtexRullerAxis_RullerColor.Text = Data.GraphInfoXaxis.RullerAxis_RullerColor.ToSystemColorTransMediaColor();
            #endregion

            #endregion

            #region [ GraphInfoYaxis ]

            #region [ GraphInfoYaxisRullerAxis_UseRuller ]

            // Mirror of the X axis block for the Y axis, with the Y-suffixed editors and
            // Data.GraphInfoYaxis.
            this.txtexRullerAxis_UseRulleY.EventTextChanged = (e) =>
                {
                    // Same chained pattern as the X ruler flag. The parsed value gates the whole
                    // grAxisY element as well as the model property.
                    grAxisY.IsEnabled = Data.GraphInfoYaxis.RullerAxis_UseRuller = e.Text.ToBool();
                    this.FireEventPropertyChanged();
                };

            // Like the X flag, this is driven through Title, and grAxisY.IsEnabled changes only
            // when the handler runs.
            this.txtexRullerAxis_UseRulleY.Title = Data.GraphInfoYaxis.RullerAxis_UseRuller.ToString();
            #endregion

            #region [ GraphInfoYaxisRullerAxis_Rate ]

            this.txtexRullerAxis_RateY.NumberArea = GraphInfoYaxisRullerAxis_RateNumberArea;
            this.txtexRullerAxis_RateY.EventTextChanged = (e) =>
                {
                    // Byte storage with the same wrap above 255 as the X rate.
                    Data.GraphInfoYaxis.RullerAxis_Rate = (byte)e.Text.ToInteger();
                    this.FireEventPropertyChanged();
                };

            this.txtexRullerAxis_RateY.Text = Data.GraphInfoYaxis.RullerAxis_Rate.ToString();
            #endregion

            #region [ GraphInfoYaxisRullerAxis_Margin ]

            this.txtexRullerAxis_MarginY.NumberArea = GraphInfoYaxisRullerAxis_MarginNumberArea;
            this.txtexRullerAxis_MarginY.EventTextChanged = (e) =>
                {
                    // Byte storage, as for the X margin.
                    Data.GraphInfoYaxis.RullerAxis_Margin = (byte)e.Text.ToInteger();
                    this.FireEventPropertyChanged();
                };

            this.txtexRullerAxis_MarginY.Text = Data.GraphInfoYaxis.RullerAxis_Margin.ToString();
            #endregion

            #region [ AxisLeft ]

            // Uses the field the AXISLEFT reference hook may have replaced by ref.
            this.txtexRullerAxis_isAxisLeft.ListData = AxisLeftListData;
            this.txtexRullerAxis_isAxisLeft.EventTextChanged = (e) =>
            {
                // Written to Data.AxisLeft directly, not to GraphInfoYaxis.
                Data.AxisLeft = (TrendYaxisDirect)e.Text.ToInteger();
                this.FireEventPropertyChanged();
            };

            this.txtexRullerAxis_isAxisLeft.Text = Data.AxisLeft.ToInteger().ToString();
            #endregion

            #region [ GraphInfoYaxisRullerAxis_Count ]

            this.txtexRullerAxis_CountY.NumberArea = GraphInfoYaxisRullerAxis_CountNumberArea;
            this.txtexRullerAxis_CountY.EventTextChanged = (e) =>
                {
                    // Same substitution rule as the X count: below 1 stores 2, anything else is
                    // cast to byte.
                    if (e.Text.ToInteger() < 1)
                        Data.GraphInfoYaxis.RullerAxis_Count = 2;
                    else
                        Data.GraphInfoYaxis.RullerAxis_Count = (byte)e.Text.ToInteger();

                    this.FireEventPropertyChanged();
                };

            this.txtexRullerAxis_CountY.Text = Data.GraphInfoYaxis.RullerAxis_Count.ToString();
            #endregion

            #region [ GraphInfoYaxisRullerAxis_Thickness ]

            this.txtexRullerAxis_ThicknessY.NumberArea = GraphInfoYaxisRullerAxis_ThicknessNumberArea;
            this.txtexRullerAxis_ThicknessY.EventTextChanged = (e) =>
                {
                    Data.GraphInfoYaxis.RullerAxis_Thickness = e.Text.ToDouble();
                    this.FireEventPropertyChanged();
                };

            this.txtexRullerAxis_ThicknessY.Text = Data.GraphInfoYaxis.RullerAxis_Thickness.ToString();
            #endregion

            #region [ GraphInfoYaxisRullerAxis_RullerColor ]

            // Project-specific selection mode for the Y color editor, set before its handler.
            UIControlFunc.SETColorSelectedMode(txtexRullerAxis_RullerColorY, Pdata);

            this.txtexRullerAxis_RullerColorY.EventTextChanged = (e) =>
                {
                    // ARGB text to model color, the same conversion pair as the X ruler color.
                    Data.GraphInfoYaxis.RullerAxis_RullerColor = e.Text.ToStringARGBToColor();
                    this.FireEventPropertyChanged();
                };

            this.txtexRullerAxis_RullerColorY.Text = Data.GraphInfoYaxis.RullerAxis_RullerColor.ToSystemColorTransMediaColor();
            #endregion

            #endregion

            #region [ 배경 ]

            // Only short summaries of the fill modes are shown here. The fills themselves are
            // edited through btnBack_Click, btnXBack_Click and btnYBack_Click, which refresh these
            // same three texts.
            this.txtexgraphbackcolor.Text = BackgroundFunc.GetFillMode(Data.GraphBackColor.FillMode);
            // Reads RullerAxis_Background.FillMode, so GraphInfoXaxis and its background object
            // must already exist in the model.
            this.txtexRullerAxis_BackgroundX.Text = BackgroundFunc.GetFillMode(Data.GraphInfoXaxis.RullerAxis_Background.FillMode);
            this.txtexRullerAxis_BackgroundY.Text = BackgroundFunc.GetFillMode(Data.GraphInfoYaxis.RullerAxis_Background.FillMode);

            #endregion
        }
        #endregion

        #region [ BUTTON CLICK ]

        #region [ GraphInfoGraphBackColor ]

        /// <summary>
        /// Opens a modal fill dialog on Data.GraphBackColor. The three background buttons share
        /// this sequence and differ only in the reference key group and the fill object they pass
        /// in.
        /// </summary>
        private void btnBack_Click(object sender, RoutedEventArgs e)
        {
            FrmFillPatternSetting frm = new FrmFillPatternSetting();
            // Owning the dialog with this control's window keeps it above that window while it is
            // modal.
            frm.Owner = Window.GetWindow(this);

            // Limits the dialog to five fill modes: frame only, solid, gradient, data bound and
            // blinking.
            frm.userFill.SpecialFillMode(new List<FillMode>() { FillMode.FrameOnly, FillMode.SolidFill, FillMode.Gradient, FillMode.DATABIND, FillMode.Blink });

            // Applies reference-file settings to the dialog's fill editor. It passes the key list
            // for GraphicRealDistribution on the project's target machine, followed by one key per
            // dialog part from the BACK_FILL group. The keys are positional, so their order must
            // match FillSetting's parameters.
            RefControlSetting.FillSetting(ReferenceFileFunc.GetKeyList(Pdata.TargetMachine, ObjectList.GraphicRealDistribution),
                                     Pdata.TargetMachine,
                                     frm.userFill,
                                     ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_FILL_GROUPBOX,
                                     ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_FILL_TYPE,
                                     ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_FILL_SOLIDFILL,
                                     ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_FILL_GRADIENT,
                                     ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_FILL_PATTERN,
                                     ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_FILL_PATTERNFORECOLOR,
                                     ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_FILL_PATTERNBACKCOLOR,
                                     ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_FILL_DEFAULTLIBRARY,
                                     ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_FILL_IMAGEIMAGESTRECH,
                                     ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_FILL_VECTORIMAGESTRECH,
                                     ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_FILL_DEFAULTLIBESTRECH,
                                     ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_FILL_PROJECTFIND,
                                     ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_FILL_FIND,
                                     ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_FILL_VECTOR_PROJECTFIND,
                                     ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_FILL_VECTOR_FIND,
                                     ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_FILL_GIF_PROJECTFIND,
                                     ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_FILL_GIF_FIND,
                                     ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_FILL_GIF_EDIT,
                                     ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_FILL_DEFALUTLIB,
                                     ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_FILL_PART_PROJECTFIND,
                                     ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_FILL_PART_FIND,
                                     ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_FILL_BASESHAPEFRAMECOLOR,
                                     ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_FILL_BASESHAPEFLATECOLOR,
                                     ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_FILL_BASESHAPETYPE,
                                     ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_FILL_MASK_GROUPBOX,
                                     ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_FILL_MASK_TYPE,
                                     ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_FILL_MASK_PATTERN,
                                     ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_FILL_BLINK_GROUPBOX,
                                     ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_FILL_BLINK_USEED,
                                     ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_FILL_BLINK_SPEED);

            // The fill object is loaded only after FillSetting has configured the editor.
            frm.Load(Pdata, Data.GraphBackColor);

            // Only when ShowDialog returns true is the summary text recomputed and the change
            // announced. Cancelling or closing does neither.
            if (frm.ShowDialog() == true)
            {
                txtexgraphbackcolor.Text = BackgroundFunc.GetFillMode(Data.GraphBackColor.FillMode);
                this.FireEventPropertyChanged();
            }
        }
        #endregion

        #region [ GraphInfoXaxisRullerAxis_Background ]

        /// <summary>
        /// Same sequence as btnBack_Click, with the XASIS key group and
        /// Data.GraphInfoXaxis.RullerAxis_Background.
        /// </summary>
        private void btnXBack_Click(object sender, RoutedEventArgs e)
        {
            FrmFillPatternSetting frm = new FrmFillPatternSetting();
            frm.Owner = Window.GetWindow(this);

            frm.userFill.SpecialFillMode(new List<FillMode>() { FillMode.FrameOnly, FillMode.SolidFill, FillMode.Gradient, FillMode.DATABIND, FillMode.Blink });

            // The XASIS keys follow the same positional order as the BACK_FILL call above.
            RefControlSetting.FillSetting(ReferenceFileFunc.GetKeyList(Pdata.TargetMachine, ObjectList.GraphicRealDistribution),
                                     Pdata.TargetMachine,
                                     frm.userFill,
                                     ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_GROUPBOX,
                                     ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_TYPE,
                                     ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_SOLIDFILL,
                                     ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_GRADIENT,
                                     ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_PATTERN,
                                     ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_PATTERNFORECOLOR,
                                     ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_PATTERNBACKCOLOR,
                                     ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_DEFAULTLIBRARY,
                                     ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_IMAGEIMAGESTRECH,
                                     ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_VECTORIMAGESTRECH,
                                     ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_DEFAULTLIBESTRECH,
                                     ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_PROJECTFIND,
                                     ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_FIND,
                                     ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_VECTOR_PROJECTFIND,
                                     ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_VECTOR_FIND,
                                     ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_GIF_PROJECTFIND,
                                     ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_GIF_FIND,
                                     ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_GIF_EDIT,
                                     ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_DEFALUTLIB,
                                     ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_PART_PROJECTFIND,
                                     ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_PART_FIND,
                                     ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_BASESHAPEFRAMECOLOR,
                                     ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_BASESHAPEFLATECOLOR,
                                     ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_BASESHAPETYPE,
                                     ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_MASK_GROUPBOX,
                                     ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_MASK_TYPE,
                                     ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_MASK_PATTERN,
                                     ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_BLINK_GROUPBOX,
                                     ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_BLINK_USEED,
                                     ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_FILL_BLINK_SPEED);

            frm.Load(Pdata, Data.GraphInfoXaxis.RullerAxis_Background);

            if (frm.ShowDialog() == true)
            {
                // Refreshes the same X background summary that Load filled in.
                txtexRullerAxis_BackgroundX.Text = BackgroundFunc.GetFillMode(Data.GraphInfoXaxis.RullerAxis_Background.FillMode);
                this.FireEventPropertyChanged();
            }
        }
        #endregion

        #region [ GraphInfoYaxisRullerAxis_Background ]

        /// <summary>
        /// Same sequence again for the Y axis background, with the YASIS key group.
        /// </summary>
        private void btnYBack_Click(object sender, RoutedEventArgs e)
        {
            FrmFillPatternSetting frm = new FrmFillPatternSetting();
            frm.Owner = Window.GetWindow(this);

            frm.userFill.SpecialFillMode(new List<FillMode>() { FillMode.FrameOnly, FillMode.SolidFill, FillMode.Gradient, FillMode.DATABIND, FillMode.Blink });

            RefControlSetting.FillSetting(ReferenceFileFunc.GetKeyList(Pdata.TargetMachine, ObjectList.GraphicRealDistribution),
                                     Pdata.TargetMachine,
                                     frm.userFill,
                                     ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_GROUPBOX,
                                     ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_TYPE,
                                     ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_SOLIDFILL,
                                     ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_GRADIENT,
                                     ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_PATTERN,
                                     ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_PATTERNFORECOLOR,
                                     ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_PATTERNBACKCOLOR,
                                     ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_DEFAULTLIBRARY,
                                     ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_IMAGEIMAGESTRECH,
                                     ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_VECTORIMAGESTRECH,
                                     ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_DEFAULTLIBESTRECH,
                                     ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_PROJECTFIND,
                                     ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_FIND,
                                     ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_VECTOR_PROJECTFIND,
                                     ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_VECTOR_FIND,
                                     ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_GIF_PROJECTFIND,
                                     ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_GIF_FIND,
                                     ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_GIF_EDIT,
                                     ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_DEFALUTLIB,
                                     ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_PART_PROJECTFIND,
                                     ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_PART_FIND,
                                     ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_BASESHAPEFRAMECOLOR,
                                     ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_BASESHAPEFLATECOLOR,
                                     ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_BASESHAPETYPE,
                                     ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_MASK_GROUPBOX,
                                     ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_MASK_TYPE,
                                     ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_MASK_PATTERN,
                                     ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_BLINK_GROUPBOX,
                                     ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_BLINK_USEED,
                                     ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_FILL_BLINK_SPEED);

            // Edits Data.GraphInfoYaxis.RullerAxis_Background, whose summary is
            // txtexRullerAxis_BackgroundY.
            frm.Load(Pdata, Data.GraphInfoYaxis.RullerAxis_Background);

            // As with the other two buttons, the summary and the event follow only a confirmed
            // dialog.
            if (frm.ShowDialog() == true)
            {
                txtexRullerAxis_BackgroundY.Text = BackgroundFunc.GetFillMode(Data.GraphInfoYaxis.RullerAxis_Background.FillMode);
                this.FireEventPropertyChanged();
            }
        }
        #endregion

        #endregion

        #region [ REF CONTROL ]

        #region [ DATA.STARTLOCATION ]
        /// <summary>
        /// Reference hook for the data start location. Like every SET_ method below, it ignores a
        /// null ReferenceStruct and swallows any exception, so steps finished before a failure stay
        /// applied and no error is raised to the caller.
        /// </summary>
        public void SET_GRAPHICREALDISTRIBUTION_DATASTARTLOCATION(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;

                // RefTrans_Enum gets the list by ref and may replace DataStartLocationListData.
                // That change reaches the editor through Load's ListData assignment.
                ReferenceFileFunc.RefTrans_Enum(data, ref DataStartLocationListData);
                // LayoutControl applies the reference entry directly to the editor element.
                ReferenceFileFunc.LayoutControl(txtexRullerAxis_Datalocation, data);
            }
            catch { }
        }
        #endregion

        #region [ DATA.DISPLAYCOUNT ]
        /// <summary>
        /// Passes the entry on to the display count editor's own hook. No field of this control
        /// changes.
        /// </summary>
        public void SET_GRAPHICREALDISTRIBUTION_DATADISPLAYCOUNT_VALUETYPE(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;

                txtexdatadisplaycnt.SET_VALUETYPE(data);
            }
            catch { }
        }
        /// <summary>
        /// Same delegation, for the static value part of the display count editor.
        /// </summary>
        public void SET_GRAPHICREALDISTRIBUTION_DATADISPLAYCOUNT_VALUETYPE_STATICVALUE(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;


                txtexdatadisplaycnt.SET_VALUETYPE_STATICVALUE(data);
            }
            catch { }
        }
        #endregion

        #region [ DATA.GETDELAY ]

        /// <summary>
        /// After the null check nothing runs, so any argument leaves this control unchanged. No
        /// editor in Load is tied to a data get delay.
        /// </summary>
        public void SET_GRAPHICREALDISTRIBUTION_DATAGETDELAY_VALUETYPE(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;
            }
            catch { }
        }

        /// <summary>
        /// Also has no effect beyond the null check.
        /// </summary>
        public void SET_GRAPHICREALDISTRIBUTION_DATAGETDELAY_VALUETYPE_STATICVALUE(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;
            }
            catch { }
        }
        #endregion

        #region (X축)

        #region (X축) 눈금자 사용
        /// <summary>
        /// Only lays out the X ruler flag editor; the flag's values are not changed.
        /// </summary>
        public void SET_GRAPHICREALDISTRIBUTION_XASIS_RULLERAXIS_USERULLER(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;

                ReferenceFileFunc.LayoutControl(txtexRullerAxis_UseRuller, data);
            }
            catch { }
        }
        #endregion

        #region (X축) 눈금자 비율
        /// <summary>
        /// The returned range replaces the field that Load gives to NumberArea, with the current
        /// array passed in.
        /// </summary>
        public void SET_GRAPHICREALDISTRIBUTION_XASIS_RULLERAXIS_RATE(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;

                GraphInfoXaxisRullerAxis_RateNumberArea = ReferenceFileFunc.RefTarns_Range(data, GraphInfoXaxisRullerAxis_RateNumberArea);
                ReferenceFileFunc.LayoutControl(txtexRullerAxis_Rate, data);
            }
            catch { }
        }
        #endregion

        #region (X축) 눈금자 여백
        /// <summary>
        /// Same range replacement and layout, for the X margin.
        /// </summary>
        public void SET_GRAPHICREALDISTRIBUTION_XASIS_RULLERAXIS_MARGIN(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;

                GraphInfoXaxisRullerAxis_MarginNumberArea = ReferenceFileFunc.RefTarns_Range(data, GraphInfoXaxisRullerAxis_MarginNumberArea);

                ReferenceFileFunc.LayoutControl(txtexRullerAxis_Margin, data);
            }
            catch { }
        }
        #endregion

        #region (X축) 상단축 사용
        /// <summary>
        /// The direction list is rewritten by ref before the editor's layout is applied.
        /// </summary>
        public void SET_GRAPHICREALDISTRIBUTION_XASIS_AXISTOP(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;

                ReferenceFileFunc.RefTrans_Enum(data, ref AxisTopListData);
                ReferenceFileFunc.LayoutControl(txtexRullerAxis_isAxisTop, data);
            }
            catch { }
        }
        #endregion

        #region (X축) 눈금자 갯수
        /// <summary>
        /// Replaces the X count range. The handler's rule that turns values below 1 into 2 still
        /// applies on its own.
        /// </summary>
        public void SET_GRAPHICREALDISTRIBUTION_XASIS_RULLERAXIS_COUNT(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;

                GraphInfoXaxisRullerAxis_CountNumberArea = ReferenceFileFunc.RefTarns_Range(data, GraphInfoXaxisRullerAxis_CountNumberArea);
                ReferenceFileFunc.LayoutControl(txtexRullerAxis_Count, data);
            }
            catch { }
        }
        #endregion

        #region (X축) 눈금두께
        /// <summary>
        /// Replaces the X thickness range, then lays out the editor.
        /// </summary>
        public void SET_GRAPHICREALDISTRIBUTION_XASIS_RULLERAXIS_THICKNESS(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;

                GraphInfoXaxisRullerAxis_ThicknessNumberArea = ReferenceFileFunc.RefTarns_Range(data, GraphInfoXaxisRullerAxis_ThicknessNumberArea);
                ReferenceFileFunc.LayoutControl(txtexRullerAxis_Thickness, data);
            }
            catch { }
        }
        #endregion

        #region (X축) 눈금자 색상
        /// <summary>
        /// Layout only; the color editor has no range or list to adjust.
        /// </summary>
        public void SET_GRAPHICREALDISTRIBUTION_XASIS_RULLERAXIS_RULLERCOLOR(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;

                ReferenceFileFunc.LayoutControl(txtexRullerAxis_RullerColor, data);
            }
            catch { }
        }
        #endregion

        #endregion

        #region (Y축)

        #region (Y축) 눈금자 사용
        /// <summary>
        /// Y counterpart of the X ruler flag hook, affecting txtexRullerAxis_UseRulleY.
        /// </summary>
        public void SET_GRAPHICREALDISTRIBUTION_YASIS_RULLERAXIS_USERULLER(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;

                ReferenceFileFunc.LayoutControl(txtexRullerAxis_UseRulleY, data);
            }
            catch { }
        }
        #endregion

        #region (Y축) 눈금자 비율
        /// <summary>
        /// Replaces the Y rate range read by Load.
        /// </summary>
        public void SET_GRAPHICREALDISTRIBUTION_YASIS_RULLERAXIS_RATE(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;

                GraphInfoYaxisRullerAxis_RateNumberArea = ReferenceFileFunc.RefTarns_Range(data, GraphInfoYaxisRullerAxis_RateNumberArea);
                ReferenceFileFunc.LayoutControl(txtexRullerAxis_RateY, data);
            }
            catch { }
        }
        #endregion

        #region (Y축) 눈금자 여백
        /// <summary>
        /// Replaces the Y margin range read by Load.
        /// </summary>
        public void SET_GRAPHICREALDISTRIBUTION_YASIS_RULLERAXIS_MARGIN(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;

                GraphInfoYaxisRullerAxis_MarginNumberArea = ReferenceFileFunc.RefTarns_Range(data, GraphInfoYaxisRullerAxis_MarginNumberArea);
                ReferenceFileFunc.LayoutControl(txtexRullerAxis_MarginY, data);
            }
            catch { }
        }
        #endregion

        #region (Y축) 좌측축 사용
        /// <summary>
        /// Rewrites the Y direction list by ref, then lays out its editor.
        /// </summary>
        public void SET_GRAPHICREALDISTRIBUTION_YASIS_AXISLEFT(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;

                ReferenceFileFunc.RefTrans_Enum(data, ref AxisLeftListData);
                ReferenceFileFunc.LayoutControl(txtexRullerAxis_isAxisLeft, data);
            }
            catch { }
        }
        #endregion

        #region (Y축) 눈금자 갯수
        /// <summary>
        /// Replaces the Y count range. The below-1-becomes-2 rule in the handler is unaffected.
        /// </summary>
        public void SET_GRAPHICREALDISTRIBUTION_YASIS_RULLERAXIS_COUNT(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;

                GraphInfoYaxisRullerAxis_CountNumberArea = ReferenceFileFunc.RefTarns_Range(data, GraphInfoYaxisRullerAxis_CountNumberArea);
                ReferenceFileFunc.LayoutControl(txtexRullerAxis_CountY, data);
            }
            catch { }
        }
        #endregion

        #region (Y축) 눈금두께
        /// <summary>
        /// Replaces the Y thickness range.
        /// </summary>
        public void SET_GRAPHICREALDISTRIBUTION_YASIS_RULLERAXIS_THICKNESS(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;

                GraphInfoYaxisRullerAxis_ThicknessNumberArea = ReferenceFileFunc.RefTarns_Range(data, GraphInfoYaxisRullerAxis_ThicknessNumberArea);
                ReferenceFileFunc.LayoutControl(txtexRullerAxis_ThicknessY, data);
            }
            catch { }
        }
        #endregion

        #region (Y축) 눈금자 색상
        /// <summary>
        /// Layout only, for the Y ruler color editor.
        /// </summary>
        public void SET_GRAPHICREALDISTRIBUTION_YASIS_RULLERAXIS_RULLERCOLOR(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;

                ReferenceFileFunc.LayoutControl(txtexRullerAxis_RullerColorY, data);
            }
            catch { }
        }
        #endregion

        #endregion

        #endregion

        #endregion
    }
}
