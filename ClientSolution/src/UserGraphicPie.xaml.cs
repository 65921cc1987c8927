/*
 * Binds the editors of a pie-graphic settings panel to a GraphicPie object. Load fills each editor
 * from Data and wires its EventTextChanged handler, which parses the text, writes it into Data and
 * calls FireEventPropertyChanged, which passes Data to whoever set EventPropertyChanged. The
 * SET_GRAPHICPIE_* methods take ReferenceStruct entries that narrow enum lists, numeric ranges and
 * the start locations allowed for each pie shape, or that change a control's layout. The handlers
 * also enforce rules between fields: ruler length against small ruler length, counts capped at 50,
 * and the middle ruler toggled by the small count. The two fill buttons edit Data.FillColor and
 * Data.ReMainFillColor in a modal dialog.
 */
using DevExpress.Mvvm;
using sydetro;
using sydetro.Type;
using sydetro.Wpf.Tool.UI;
using LibrarySolution;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace ClientSolution
{
    /// <summary>
    /// UserGraphicPie.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class UserGraphicPie : UserControl
    {
        /// <summary>
        /// Set once per instance by an explicit cast of PROJECTDEFINE.ClientMain, so construction
        /// throws if that value holds a non-null object that is not a MainWindow.
        /// </summary>
        MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;
        /// <summary>
        /// The GraphicPie being edited. It stays null until Load assigns it, every editor handler
        /// writes into it, and it is the value passed to EventPropertyChanged.
        /// </summary>
        private GraphicPie Data;
        /// <summary>
        /// Project data supplied to Load. The color editors use it for their selection mode, and
        /// the fill buttons read its TargetMachine, so those buttons need Load to have run first.
        /// </summary>
        private ProjectData PData;

        #region 전파 이벤트정의
        /// <summary>
        /// A plain public delegate field rather than an event, so assigning it replaces any earlier
        /// listener instead of adding another one.
        /// </summary>
        public Action<GraphicPie> EventPropertyChanged = null;
        private void FireEventPropertyChanged()
        {
            // With no listener the edits still land in Data; only the notification is skipped.
            if (EventPropertyChanged != null)
                EventPropertyChanged(Data);
        }

        #endregion

        /// <summary>
        /// Name/value pairs from the common-code table for GraphStartLocation. Load gives whichever
        /// list this field holds at that moment to the combo, so a
        /// SET_GRAPHICPIE_VALUESTARTLOCATIONDIRECT call that replaces it must come before Load to
        /// take effect.
        /// </summary>
        private List<NameValue> ValueStartLocationDirectListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(GraphStartLocation));
        /// <summary>
        /// Same arrangement as the list above, for the PiePannelShape combo;
        /// SET_GRAPHICPIE_PIESHAPE may replace it.
        /// </summary>
        private List<NameValue> PieShapeListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(PiePannelShape));
        /// <summary>
        /// Allowed start locations for the Ellipse shape, filled by
        /// SET_GRAPHICPIE_PIESHAPE_ELLIPSE. An empty list means no restriction, so every built-in
        /// candidate for the shape is offered. These lists are read each time the pie-shape handler
        /// runs.
        /// </summary>
        private List<PiePannelShapeLoaction> Ref_PIESHAPE_ELLIPSE = new List<PiePannelShapeLoaction>();
        private List<PiePannelShapeLoaction> Ref_PIESHAPE_HALF = new List<PiePannelShapeLoaction>();
        private List<PiePannelShapeLoaction> Ref_PIESHAPE_QUARTER = new List<PiePannelShapeLoaction>();
        private List<PiePannelShapeLoaction> Ref_PIESHAPE_QUARTERTHREE = new List<PiePannelShapeLoaction>();
        /// <summary>
        /// Each array is {minimum, maximum} for a numeric editor. Load hands the array the field
        /// holds at that point to the control, and the matching SET_ method reassigns the field
        /// from RefTarns_Range.
        /// </summary>
        private double[] Ruller_ThicknessNumberArea = { 0, 20 };
        private double[] Ruller_LengthNumberArea = { 0, 100 };
        private double[] SamllRuller_LengthNumberArea = { 0, 100 };
        private double[] Ruller_LargeCountNumberArea = { 0, 1000 };
        private double[] Ruller_SmallCountNumberArea = { 0, 1000 };


        /// <summary>
        /// Only builds the XAML tree; no editor is bound to data or wired until Load is called.
        /// </summary>
        public UserGraphicPie()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Must run before the fill buttons or any editor handler, since all of them dereference
        /// Data or PData. Each editor is set up in the same order: its list or range first, then
        /// its handler, then its Text from Data, so the starting value is shown against the already
        /// narrowed choices.
        /// </summary>
        public void Load(ProjectData m_Pdata, GraphicPie _Data)
        {
            PData = m_Pdata;
            Data = _Data;
            this.ValueStartLocationDirect.ListData = ValueStartLocationDirectListData;
            this.ValueStartLocationDirect.EventTextChanged = (e) =>
            {
                // The combo text holds the enum's integer value as a string, the same form the
                // next line writes out, so it is parsed back to an integer and cast to
                // GraphStartLocation.
                this.Data.ValueStartLocationDirect = (GraphStartLocation)ExtensionString.ToInteger(e.Text);
                FireEventPropertyChanged();
            };
            this.ValueStartLocationDirect.Text = ExtensionObject.ToInteger(this.Data.ValueStartLocationDirect).ToString();

            this.PieShape.ListData = PieShapeListData;
            // Changing the shape rebuilds the list of start locations for PieStartLocation and
            // re-picks its value, because each shape allows a different set of locations.
            this.PieShape.EventTextChanged = (e) =>
            {
                Data.PieShape = (PiePannelShape)ExtensionString.ToInteger(e.Text);


                // Built-in candidates for the selected shape. Any PieShape value not handled by
                // the switch leaves this list empty, so PieStartLocation gets an empty list and
                // its text is left unchanged.
                List<PiePannelShapeLoaction> AddItem = new List<PiePannelShapeLoaction>();
                switch (Data.PieShape)
                {
                    case PiePannelShape.Ellipse:

                        AddItem.Add(PiePannelShapeLoaction.CENTER);
                        AddItem.Add(PiePannelShapeLoaction.Right);
                        AddItem.Add(PiePannelShapeLoaction.Left);
                        AddItem.Add(PiePannelShapeLoaction.TopLeft);
                        // When a reference list exists, the candidates are cut down to those it
                        // also contains, in candidate order. For example, a reference list of
                        // [Left, CENTER] with Ellipse leaves [CENTER, Left]. Reference entries
                        // that are not candidates are ignored.
                        if (Ref_PIESHAPE_ELLIPSE.Count != 0)
                        {
                            for (int i = 0; i < AddItem.Count; i++)
                            {
                                if (!Ref_PIESHAPE_ELLIPSE.Exists(data => data == AddItem[i]))
                                {
                                    AddItem.RemoveAt(i);
                                    // RemoveAt shifts the next candidate down into slot i, so the
                                    // index steps back to check that candidate instead of skipping
                                    // it.
                                    i--;
                                }
                            }
                        }
                        break;

                    case PiePannelShape.Half:

                        AddItem.Add(PiePannelShapeLoaction.CENTER);
                        AddItem.Add(PiePannelShapeLoaction.Right);
                        AddItem.Add(PiePannelShapeLoaction.Left);
                        AddItem.Add(PiePannelShapeLoaction.TopLeft);

                        if (Ref_PIESHAPE_HALF.Count != 0)
                        {
                            for (int i = 0; i < AddItem.Count; i++)
                            {
                                if (!Ref_PIESHAPE_HALF.Exists(data => data == AddItem[i]))
                                {
                                    AddItem.RemoveAt(i);
                                    i--;
                                }
                            }
                        }

                        break;

                    // Quarter is the only shape offering all eight locations, including Top,
                    // BOTTOM and the two bottom corners.
                    case PiePannelShape.Quarter:

                        AddItem.Add(PiePannelShapeLoaction.CENTER);
                        AddItem.Add(PiePannelShapeLoaction.Top);
                        AddItem.Add(PiePannelShapeLoaction.BOTTOM);
                        AddItem.Add(PiePannelShapeLoaction.Right);
                        AddItem.Add(PiePannelShapeLoaction.BottomRight);
                        AddItem.Add(PiePannelShapeLoaction.BottomLeft);
                        AddItem.Add(PiePannelShapeLoaction.Left);
                        AddItem.Add(PiePannelShapeLoaction.TopLeft);

                        if (Ref_PIESHAPE_QUARTER.Count != 0)
                        {
                            for (int i = 0; i < AddItem.Count; i++)
                            {
                                if (!Ref_PIESHAPE_QUARTER.Exists(data => data == AddItem[i]))
                                {
                                    AddItem.RemoveAt(i);
                                    i--;
                                }
                            }
                        }

                        break;

                    // QuarterThree offers only CENTER and Right, so a reference list can narrow
                    // this to one entry or to none.
                    case PiePannelShape.QuarterThree:

                        AddItem.Add(PiePannelShapeLoaction.CENTER);
                        AddItem.Add(PiePannelShapeLoaction.Right);

                        if (Ref_PIESHAPE_QUARTERTHREE.Count != 0)
                        {
                            for (int i = 0; i < AddItem.Count; i++)
                            {
                                if (!Ref_PIESHAPE_QUARTERTHREE.Exists(data => data == AddItem[i]))
                                {
                                    AddItem.RemoveAt(i);
                                    i--;
                                }
                            }
                        }

                        break;


                }

                // The dropdown follows the order of the common-code list, not the order of
                // AddItem. An entry is kept when its Value parses to the same integer as one of
                // the allowed enum members.
                List<NameValue> listdata = new List<NameValue>();
                foreach (NameValue item in COMMCODEINFO.GetCommCodeListNameValue(typeof(PiePannelShapeLoaction)))
                {
                    if (AddItem.Exists(data => ExtensionObject.ToInteger(data) == ExtensionString.ToInteger(item.Value)))
                        listdata.Add(item);
                }

                this.PieStartLocation.ListData = listdata;
                // The handler is reassigned on every shape change, so only the latest one stays
                // attached; it does not depend on the current shape.
                this.PieStartLocation.EventTextChanged = (ex) =>
                {
                    Data.PieStartLocation = (PiePannelShapeLoaction)ExtensionString.ToInteger(ex.Text);
                    // Data is still updated during initial setup, but no change is reported until
                    // the control is loaded into the visual tree.
                    if(!this.IsLoaded) return;
                    FireEventPropertyChanged();
                };

                // The current start location is kept if the new shape still allows it; otherwise
                // the first allowed entry is chosen. For example, switching from Quarter with
                // BottomLeft to Half falls back to the first allowed entry, CENTER when
                // unrestricted.
                if (listdata.Exists(data => ExtensionString.ToInteger(data.Value) == ExtensionObject.ToInteger(Data.PieStartLocation)))
                    this.PieStartLocation.Text = ExtensionObject.ToInteger(Data.PieStartLocation).ToString();
                else
                {
                    // With no allowed locations the text is left as it was, and
                    // Data.PieStartLocation keeps a value the new shape does not offer.
                    if (listdata.Count != 0)
                        this.PieStartLocation.Text = listdata[0].Value;
                }

                // Fired even when only the shape changed, because Data.PieShape was updated above.
                FireEventPropertyChanged();
            };
            this.PieShape.Text = ExtensionObject.ToInteger(this.Data.PieShape).ToString();

            // Sets the color editor's selection mode from the project before any color text is
            // written.
            UIControlFunc.SETColorSelectedMode(this.Ruller_Color, PData);
            this.Ruller_Color.EventTextChanged = (e) =>
            {
                // The editor text is an ARGB string and is converted to the color type stored in
                // Data. The next line does the reverse conversion for display.
                Data.Ruller_Color = ExtensionDrawing.ToStringARGBToColor(e.Text);
                FireEventPropertyChanged();
            };
            this.Ruller_Color.Text = ExtensionDrawing.ToSystemColorTransMediaColor(Data.Ruller_Color);


            // Thickness is limited to the range in Ruller_ThicknessNumberArea, 0 to 20 unless a
            // reference entry narrowed it before Load. It is stored as a float.
            Ruller_Thickness.NumberArea = (Ruller_ThicknessNumberArea);
            this.Ruller_Thickness.EventTextChanged = (e) =>
            {
                Data.Ruller_Thickness = ExtensionString.ToFloat(e.Text);
                FireEventPropertyChanged();
            };
            this.Ruller_Thickness.Text = Data.Ruller_Thickness.ToString();



            // A local captured by the closure below, so each Load call gets its own flag. It marks
            // the next handler call as the echo of a rejected value being written back.
            Boolean bForceLengthRate = false;
            Ruller_Length.NumberArea = (Ruller_LengthNumberArea);
            this.Ruller_Length.EventTextChanged = (e) =>
            {
                // This call was caused by the restore write below, so it is consumed without
                // touching Data or firing.
                if (bForceLengthRate == true)
                {
                    bForceLengthRate = false;
                }
                else
                {
                    int iValue = e.Text.ToInteger();
                    // The ruler length may not fall below the small ruler length. For example,
                    // with SmallRuller_Length 30, entering 20 sets the flag and restores the text
                    // to the stored Ruller_Length, while entering 30 is accepted because equal
                    // values pass.
                    if (Data.SmallRuller_Length > iValue)
                    {
                        bForceLengthRate = true;
                        Ruller_Length.Text = Data.Ruller_Length.ToString();
                    }
                    else
                    {
                        Data.Ruller_Length = iValue;
                        FireEventPropertyChanged();
                    }
                }
            };
            this.Ruller_Length.Text = Data.Ruller_Length.ToString();

            Ruller_LargeCount.NumberArea = (Ruller_LargeCountNumberArea);
            this.Ruller_LargeCount.EventTextChanged = (e) =>
            {
                // The range allows up to 1000, but the handler caps the value at 50. For example,
                // 120 is rewritten to "50" and 50 is stored.
                if (e.Text.ToInteger() > 50)
                    e.Text = "50";

                Data.Ruller_LargeCount = e.Text.ToInteger();
                FireEventPropertyChanged();
            };
            this.Ruller_LargeCount.Text = Data.Ruller_LargeCount.ToString();

            // Same echo-suppression flag as bForceLengthRate, kept separately for the small ruler
            // length editor.
            Boolean bForceSmallLengthRate = false;
            SmallRuller_Length.NumberArea = (SamllRuller_LengthNumberArea);
            this.SmallRuller_Length.EventTextChanged = (e) =>
            {
                int igetValue = e.Text.ToInteger();
                if (bForceSmallLengthRate == true)
                {
                    bForceSmallLengthRate = false;
                }
                else
                {
                    // The mirror of the ruler length rule: a small ruler length above
                    // Ruller_Length is rejected and the previous value is restored, so the two
                    // length editors together keep SmallRuller_Length no greater than
                    // Ruller_Length.
                    if (igetValue > Data.Ruller_Length)
                    {
                        bForceSmallLengthRate = true;
                        SmallRuller_Length.Text = Data.SmallRuller_Length.ToString();
                    }
                    else
                    {
                        // The text is parsed a second time here; it gives the same value as
                        // igetValue.
                        Data.SmallRuller_Length = e.Text.ToInteger();
                        FireEventPropertyChanged();
                    }
                }
            };
            this.SmallRuller_Length.Text = Data.SmallRuller_Length.ToString();

            Ruller_SmallCount.NumberArea = (Ruller_SmallCountNumberArea);
            this.Ruller_SmallCount.EventTextChanged = (e) =>
            {
                //소눈금 개수는 50까지만 설정되게 함 눈금만들때 무한루프에 걸립니다.
                if (e.Text.ToInteger() > 50)
                    e.Text = "50";

                Data.Ruller_SmallCount = e.Text.ToInteger();

                // The middle ruler option is enabled only for odd counts above 1. For example, 3
                // enables it, while 1, 4 and 0 disable it. Data.UseMiddleRuller is left as it was
                // when the option is disabled.
                if (Data.Ruller_SmallCount % 2 != 0)
                {
                    if (Data.Ruller_SmallCount == 1)
                        this.UseMiddleRuller.IsEnabled = false;
                    else
                        this.UseMiddleRuller.IsEnabled = true;
                }
                else
                    this.UseMiddleRuller.IsEnabled = false;

                FireEventPropertyChanged();
            };
            this.Ruller_SmallCount.Text = Data.Ruller_SmallCount.ToString();

            this.UseMiddleRuller.EventTextChanged = (e) =>
            {
                // The check editor's text is parsed as a boolean, and the next line writes the
                // stored bool back as text.
                Data.UseMiddleRuller = e.Text.ToBool();

                FireEventPropertyChanged();
            };
            this.UseMiddleRuller.Text = Data.UseMiddleRuller.ToString();


            // The group header text comes from the app resource table under this key, with the
            // given fallback text.
            this.useRuller_Blink.grmain.Header = iasm.Module.GetAppResource("__SYS_0840", "눈금 점멸", "", "", "");
            // A missing blink setting is created here so the blink control always gets an object,
            // and edits made in it land inside Data.
            if (Data.RullerAxis_Blink == null)
                Data.RullerAxis_Blink = new BlinkSetting();
            this.useRuller_Blink.Load(Data.RullerAxis_Blink);

            this.UsePieOutLineThickness.EventTextChanged = (e) =>
            {
                Data.UsePieOutLine = e.Text.ToBool();
                // The outline color editor is enabled only while the outline is turned on. Its
                // stored color is kept either way.
                if (Data.UsePieOutLine)
                    this.PieOutLineColor.IsEnabled = true;
                else
                    this.PieOutLineColor.IsEnabled = false;

                FireEventPropertyChanged();
            };
            this.UsePieOutLineThickness.Text = Data.UsePieOutLine.ToString();

            UIControlFunc.SETColorSelectedMode(this.PieOutLineColor, PData);
            this.PieOutLineColor.EventTextChanged = (e) =>
            {
                Data.PieOutLineColor = ExtensionDrawing.ToStringARGBToColor(e.Text);
                FireEventPropertyChanged();
            };
            this.PieOutLineColor.Text = ExtensionDrawing.ToSystemColorTransMediaColor(Data.PieOutLineColor);

            // These labels only show a text summary of each fill mode; the fills themselves are
            // edited through the buttons below.
            this.txtexFill.Text = BackgroundFunc.GetFillMode(Data.FillColor.FillMode);
            this.txtexBack.Text = BackgroundFunc.GetFillMode(Data.ReMainFillColor.FillMode);
        }

        /// <summary>
        /// Opens a modal fill editor for Data.FillColor. The summary is refreshed and a change
        /// reported only when the dialog returns true, so Cancel or closing the dialog reports
        /// nothing.
        /// </summary>
        private void btnFill_Click(object sender, RoutedEventArgs e)
        {
            FrmFillPatternSetting frmFillPatterSetting = new FrmFillPatternSetting();
            frmFillPatterSetting.Owner = Window.GetWindow(this);
            // Only these fill modes are offered in the dialog.
            frmFillPatterSetting.userFill.SpecialFillMode( new List<FillMode> { FillMode.None, FillMode.USESOLIDFILL, FillMode.USEPART, FillMode.DEFAULTLIB,FillMode.USEGIF} );
            // Applies the target machine's reference settings for GraphicPie to the dialog's fill
            // control, using the BAR_FILL keys for each sub-control.
            RefControlSetting.FillSetting(ReferenceFileFunc.GetKeyList(PData.TargetMachine, ObjectList.GraphicPie), PData.TargetMachine, frmFillPatterSetting.userFill,
                                      ReferenceFileFunc.GRAPHICPIE_BAR_FILL_FILL_GROUPBOX, ReferenceFileFunc.GRAPHICPIE_BAR_FILL_FILL_TYPE,
                                     ReferenceFileFunc.GRAPHICPIE_BAR_FILL_FILL_SOLIDFILL, ReferenceFileFunc.GRAPHICPIE_BAR_FILL_FILL_GRADIENT, ReferenceFileFunc.GRAPHICPIE_BAR_FILL_FILL_PATTERN,
                                     ReferenceFileFunc.GRAPHICPIE_BAR_FILL_FILL_PATTERNFORECOLOR, ReferenceFileFunc.GRAPHICPIE_BAR_FILL_FILL_PATTERNBACKCOLOR, ReferenceFileFunc.GRAPHICPIE_BAR_FILL_FILL_DEFAULTLIBRARY,
                                     ReferenceFileFunc.GRAPHICPIE_BAR_FILL_FILL_IMAGEIMAGESTRECH, ReferenceFileFunc.GRAPHICPIE_BAR_FILL_FILL_VECTORIMAGESTRECH, ReferenceFileFunc.GRAPHICPIE_BAR_FILL_FILL_DEFAULTLIBESTRECH,
                                     ReferenceFileFunc.GRAPHICPIE_BAR_FILL_FILL_PROJECTFIND, ReferenceFileFunc.GRAPHICPIE_BAR_FILL_FILL_FIND,
                                   ReferenceFileFunc.GRAPHICPIE_BAR_FILL_FILL_VECTOR_PROJECTFIND, ReferenceFileFunc.GRAPHICPIE_BAR_FILL_FILL_VECTOR_FIND,
                                  ReferenceFileFunc.GRAPHICPIE_BAR_FILL_FILL_GIF_PROJECTFIND, ReferenceFileFunc.GRAPHICPIE_BAR_FILL_FILL_GIF_FIND, ReferenceFileFunc.GRAPHICPIE_BAR_FILL_FILL_GIF_EDIT,
                                  ReferenceFileFunc.GRAPHICPIE_BAR_FILL_FILL_DEFALUTLIB, ReferenceFileFunc.GRAPHICPIE_BAR_FILL_FILL_PART_PROJECTFIND, ReferenceFileFunc.GRAPHICPIE_BAR_FILL_FILL_PART_FIND,
                                  ReferenceFileFunc.GRAPHICPIE_BAR_FILL_FILL_BASESHAPEFRAMECOLOR, ReferenceFileFunc.GRAPHICPIE_BAR_FILL_FILL_BASESHAPEFLATECOLOR, ReferenceFileFunc.GRAPHICPIE_BAR_FILL_FILL_BASESHAPETYPE,
                                  ReferenceFileFunc.GRAPHICPIE_BAR_FILL_FILL_MASK_GROUPBOX, ReferenceFileFunc.GRAPHICPIE_BAR_FILL_FILL_MASK_TYPE, ReferenceFileFunc.GRAPHICPIE_BAR_FILL_FILL_MASK_PATTERN,
                                ReferenceFileFunc.GRAPHICPIE_BAR_FILL_FILL_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICPIE_BAR_FILL_FILL_BLINK_USEED, ReferenceFileFunc.GRAPHICPIE_BAR_FILL_FILL_BLINK_SPEED);
            // The dialog receives Data.FillColor itself. This method never reassigns that field,
            // so the summary shown after OK reads whatever the dialog left in that object.
            frmFillPatterSetting.Load(PData, Data.FillColor);
            if (frmFillPatterSetting.ShowDialog() == true)
            {
                txtexFill.Text = BackgroundFunc.GetFillMode(Data.FillColor.FillMode);
                FireEventPropertyChanged();
            }
        }

        /// <summary>
        /// Same flow as btnFill_Click, but for Data.ReMainFillColor and using the BACK_FILL
        /// reference keys.
        /// </summary>
        private void btnBack_Click(object sender, RoutedEventArgs e)
        {
            FrmFillPatternSetting frmFillPatterSetting = new FrmFillPatternSetting();
            frmFillPatterSetting.Owner = Window.GetWindow(this);
            frmFillPatterSetting.userFill.SpecialFillMode(new List<FillMode> { FillMode.None, FillMode.USESOLIDFILL, FillMode.USEPART, FillMode.DEFAULTLIB, FillMode.USEGIF });
            RefControlSetting.FillSetting(ReferenceFileFunc.GetKeyList(PData.TargetMachine, ObjectList.GraphicPie), PData.TargetMachine, frmFillPatterSetting.userFill,
                                      ReferenceFileFunc.GRAPHICPIE_BACK_FILL_FILL_GROUPBOX, ReferenceFileFunc.GRAPHICPIE_BACK_FILL_FILL_TYPE,
                                     ReferenceFileFunc.GRAPHICPIE_BACK_FILL_FILL_SOLIDFILL, ReferenceFileFunc.GRAPHICPIE_BACK_FILL_FILL_GRADIENT, ReferenceFileFunc.GRAPHICPIE_BACK_FILL_FILL_PATTERN,
                                     ReferenceFileFunc.GRAPHICPIE_BACK_FILL_FILL_PATTERNFORECOLOR, ReferenceFileFunc.GRAPHICPIE_BACK_FILL_FILL_PATTERNBACKCOLOR, ReferenceFileFunc.GRAPHICPIE_BACK_FILL_FILL_DEFAULTLIBRARY,
                                     ReferenceFileFunc.GRAPHICPIE_BACK_FILL_FILL_IMAGEIMAGESTRECH, ReferenceFileFunc.GRAPHICPIE_BACK_FILL_FILL_VECTORIMAGESTRECH, ReferenceFileFunc.GRAPHICPIE_BACK_FILL_FILL_DEFAULTLIBESTRECH,
                                     ReferenceFileFunc.GRAPHICPIE_BACK_FILL_FILL_PROJECTFIND, ReferenceFileFunc.GRAPHICPIE_BACK_FILL_FILL_FIND,
                                   ReferenceFileFunc.GRAPHICPIE_BACK_FILL_FILL_VECTOR_PROJECTFIND, ReferenceFileFunc.GRAPHICPIE_BACK_FILL_FILL_VECTOR_FIND,
                                  ReferenceFileFunc.GRAPHICPIE_BACK_FILL_FILL_GIF_PROJECTFIND, ReferenceFileFunc.GRAPHICPIE_BACK_FILL_FILL_GIF_FIND, ReferenceFileFunc.GRAPHICPIE_BACK_FILL_FILL_GIF_EDIT,
                                  ReferenceFileFunc.GRAPHICPIE_BACK_FILL_FILL_DEFALUTLIB, ReferenceFileFunc.GRAPHICPIE_BACK_FILL_FILL_PART_PROJECTFIND, ReferenceFileFunc.GRAPHICPIE_BACK_FILL_FILL_PART_FIND,
                                  ReferenceFileFunc.GRAPHICPIE_BACK_FILL_FILL_BASESHAPEFRAMECOLOR, ReferenceFileFunc.GRAPHICPIE_BACK_FILL_FILL_BASESHAPEFLATECOLOR, ReferenceFileFunc.GRAPHICPIE_BACK_FILL_FILL_BASESHAPETYPE,
                                  ReferenceFileFunc.GRAPHICPIE_BACK_FILL_FILL_MASK_GROUPBOX, ReferenceFileFunc.GRAPHICPIE_BACK_FILL_FILL_MASK_TYPE, ReferenceFileFunc.GRAPHICPIE_BACK_FILL_FILL_MASK_PATTERN,
                                ReferenceFileFunc.GRAPHICPIE_BACK_FILL_FILL_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICPIE_BACK_FILL_FILL_BLINK_USEED, ReferenceFileFunc.GRAPHICPIE_BACK_FILL_FILL_BLINK_SPEED);
            // As with the fill button, the object stays in Data and its FillMode is read back only
            // after OK.
            frmFillPatterSetting.Load(PData, Data.ReMainFillColor);
            if (frmFillPatterSetting.ShowDialog() == true)
            {
                txtexBack.Text = BackgroundFunc.GetFillMode(Data.ReMainFillColor.FillMode);
                FireEventPropertyChanged();
            }
        }


        public void SET_GRAPHICPIE_VALUESTARTLOCATIONDIRECT(ReferenceStruct data)
        {
            // Each SET_ method ignores a null entry and swallows any exception, so a bad reference
            // entry leaves the control as it was, or partly updated if the failure happens after
            // an earlier step. The list is passed by ref and may be replaced; Load only picks up a
            // replacement made before it runs.
            try
            {
                if (data == null)
                    return;
                ReferenceFileFunc.RefTrans_Enum(data, ref ValueStartLocationDirectListData);
                ReferenceFileFunc.LayoutControl(this.ValueStartLocationDirect, data);
            }
            catch { }
        }

        public void SET_GRAPHICPIE_PIESHAPE(ReferenceStruct data)
        {
            // Narrows the pie-shape choices. The same ordering rule as the start-direction list
            // applies, since Load reads PieShapeListData once.
            try
            {
                if (data == null)
                    return;
                ReferenceFileFunc.RefTrans_Enum(data, ref PieShapeListData);
                ReferenceFileFunc.LayoutControl(this.PieShape, data);
            }
            catch { }
        }

        /// <summary>
        /// Adds the reference entry's integer values, cast to PiePannelShapeLoaction, to the
        /// allowed Ellipse start locations. Repeated calls accumulate without duplicates, and an
        /// empty list adds nothing, which leaves the shape unrestricted.
        /// </summary>
        public void SET_GRAPHICPIE_PIESHAPE_ELLIPSE(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;

                // If RangeOrList is not a List<int> the cast throws, and if it is null the Count
                // read throws. Either way the catch leaves the allowed set unchanged.
                List<int> rangeOrList = (List<int>)data.RangeOrList;
                if (rangeOrList.Count != 0)
                {
                    for (int i = 0; i < rangeOrList.Count; i++)
                    {
                        var additem = (PiePannelShapeLoaction)rangeOrList[i];
                        // Skipped when already present, so the same value sent twice is stored
                        // once.
                        if (!Ref_PIESHAPE_ELLIPSE.Exists(CheckData => CheckData == additem))
                            Ref_PIESHAPE_ELLIPSE.Add(additem);
                    }
                }

            }
            catch { }
        }

        /// <summary>
        /// Same accumulation as SET_GRAPHICPIE_PIESHAPE_ELLIPSE, into the allowed set for the Half
        /// shape.
        /// </summary>
        public void SET_GRAPHICPIE_PIESHAPE_HALFE(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;

                List<int> rangeOrList = (List<int>)data.RangeOrList;
                if (rangeOrList.Count != 0)
                {
                    for (int i = 0; i < rangeOrList.Count; i++)
                    {
                        var additem = (PiePannelShapeLoaction)rangeOrList[i];
                        if (!Ref_PIESHAPE_HALF.Exists(CheckData => CheckData == additem))
                            Ref_PIESHAPE_HALF.Add(additem);
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Same accumulation, into the allowed set for the Quarter shape.
        /// </summary>
        public void SET_GRAPHICPIE_PIESHAPE_QUARTER(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;

                List<int> rangeOrList = (List<int>)data.RangeOrList;
                if (rangeOrList.Count != 0)
                {
                    for (int i = 0; i < rangeOrList.Count; i++)
                    {
                        var additem = (PiePannelShapeLoaction)rangeOrList[i];
                        if (!Ref_PIESHAPE_QUARTER.Exists(CheckData => CheckData == additem))
                            Ref_PIESHAPE_QUARTER.Add(additem);
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Same accumulation, into the allowed set for QuarterThree, whose built-in candidates are
        /// only CENTER and Right.
        /// </summary>
        public void SET_GRAPHICPIE_PIESHAPE_QUARTERTHREE(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;

                List<int> rangeOrList = (List<int>)data.RangeOrList;
                if (rangeOrList.Count != 0)
                {
                    for (int i = 0; i < rangeOrList.Count; i++)
                    {
                        var additem = (PiePannelShapeLoaction)rangeOrList[i];
                        if (!Ref_PIESHAPE_QUARTERTHREE.Exists(CheckData => CheckData == additem))
                            Ref_PIESHAPE_QUARTERTHREE.Add(additem);
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Changes only the color editor's layout; the color value and selection mode are
        /// untouched.
        /// </summary>
        public void SET_GRAPHICPIE_RULLER_COLOR(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;
                ReferenceFileFunc.LayoutControl(this.Ruller_Color, data);
            }
            catch { }
        }
        /// <summary>
        /// Replaces the thickness range with the one RefTarns_Range derives from the entry and the
        /// current range, then applies the layout. The control sees the new range only if this runs
        /// before Load.
        /// </summary>
        public void SET_GRAPHICPIE_RULLER_THICKNESS(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;
                Ruller_ThicknessNumberArea = ReferenceFileFunc.RefTarns_Range(data, Ruller_ThicknessNumberArea);
                ReferenceFileFunc.LayoutControl(this.Ruller_Thickness, data);
            }
            catch { }
        }

        /// <summary>
        /// Narrows the ruler length range. The cross-check against the small ruler length in the
        /// Load handler still applies inside this range.
        /// </summary>
        public void SET_GRAPHICPIE_RULLER_LENGTH(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;
                Ruller_LengthNumberArea = ReferenceFileFunc.RefTarns_Range(data, Ruller_LengthNumberArea);
                ReferenceFileFunc.LayoutControl(this.Ruller_Length, data);
            }
            catch { }
        }
        /// <summary>
        /// Narrows the small ruler length range; the handler in Load still rejects values above the
        /// current Ruller_Length.
        /// </summary>
        public void SET_GRAPHICPIE_RULLER_SMALLLENGTH(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;
                SamllRuller_LengthNumberArea = ReferenceFileFunc.RefTarns_Range(data, SamllRuller_LengthNumberArea);
                ReferenceFileFunc.LayoutControl(this.SmallRuller_Length, data);
            }
            catch { }
        }
        /// <summary>
        /// Narrows the large count range. Values above 50 are still capped by the handler, whatever
        /// this range allows.
        /// </summary>
        public void SET_GRAPHICPIE_RULLER_LARGECOUNT(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;
                Ruller_LargeCountNumberArea = ReferenceFileFunc.RefTarns_Range(data, Ruller_LargeCountNumberArea);
                ReferenceFileFunc.LayoutControl(this.Ruller_LargeCount, data);
            }
            catch { }
        }

        /// <summary>
        /// Narrows the small count range; the handler's cap of 50 and its odd-count rule for the
        /// middle ruler still apply.
        /// </summary>
        public void SET_GRAPHICPIE_RULLER_SMALLCOUNT(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;
                Ruller_SmallCountNumberArea = ReferenceFileFunc.RefTarns_Range(data, Ruller_SmallCountNumberArea);
                ReferenceFileFunc.LayoutControl(this.Ruller_SmallCount, data);
            }
            catch { }

        }

        /// <summary>
        /// Applies layout to the grborder container rather than to a single editor.
        /// </summary>
        public void SET_GRAPHICPIE_GROUPBOX(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;
                ReferenceFileFunc.LayoutControl(this.grborder, data);
            }
            catch { }
        }

        /// <summary>
        /// Layout for the outline on/off editor only; the enabling of the outline color editor
        /// stays driven by the handler in Load.
        /// </summary>
        public void SET_GRAPHICPIE_USEPIEOUTLINE(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;
                ReferenceFileFunc.LayoutControl(this.UsePieOutLineThickness, data);
            }
            catch { }
        }

        /// <summary>
        /// Layout for the outline color editor, which the outline switch may still disable.
        /// </summary>
        public void SET_GRAPHICPIE_PIEOUTLINECOLOR(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;
                ReferenceFileFunc.LayoutControl(this.PieOutLineColor, data);
            }
            catch { }
        }

        /// <summary>
        /// Forwarded to the ruler blink control, which applies the entry to its group box.
        /// </summary>
        public void SET_GRAPHICPIE_RULLERAXIS_FILL_BLINK_GROUPBOX(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;
                this.useRuller_Blink.SETBLINK_GROUPBOX(data);
            }
            catch { }
        }
        /// <summary>
        /// Forwarded to the ruler blink control's use switch.
        /// </summary>
        public void SET_GRAPHICPIE_RULLERAXIS_FILL_BLINK_USEED(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;
                this.useRuller_Blink.SETBLINK_USEED(data);
            }
            catch { }
        }
        /// <summary>
        /// Forwarded to the ruler blink control's speed setting.
        /// </summary>
        public void SET_GRAPHICPIE_RULLERAXIS_FILL_BLINK_SPEED(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;
                this.useRuller_Blink.SETBLINK_SPEED(data);
            }
            catch { }
        }
    }
}
