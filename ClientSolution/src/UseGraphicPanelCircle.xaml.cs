/*
 * A WPF property panel for a circular graphic panel: it edits one
 * LibrarySolution.GraphicPanelCircle and reports every accepted edit through EventPropertyChanged.
 * Load keeps the project and object, gives each control its option list or numeric range, wires
 * its EventTextChanged handler to write into Data, and then pushes the stored values into the
 * controls. The public SET_GRAPHICPANELCIRCLE_* methods apply reference entries: they narrow
 * option lists, replace numeric ranges, record allowed pie start locations and pass controls to
 * LayoutControl. The list and range fields are read when Load runs, so those setters must run
 * before Load to reach the controls. btnBack_Click edits the background fill in a modal dialog.
 */
using sydetro;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Controls.Primitives;

namespace ClientSolution
{
    /// <summary>
    /// UseGraphicPanelCircle.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class UseGraphicPanelCircle : UserControl
    {
        /// <summary>
        /// Cast at field initialisation, so constructing this control throws InvalidCastException
        /// when PROJECTDEFINE.ClientMain holds a non-null object that is not a MainWindow.
        /// </summary>
        MainWindow main = (MainWindow)LibrarySolution.PROJECTDEFINE.ClientMain;
        /// <summary>
        /// The object being edited. It is set in Load, and every handler writes into it directly,
        /// so callers see changes in their own instance and not in a copy.
        /// </summary>
        LibrarySolution.GraphicPanelCircle Data;
        /// <summary>
        /// Project context from Load. The color pickers use it for their selection mode, and the
        /// background dialog uses it for the target machine and for its own Load call.
        /// </summary>
        LibrarySolution.ProjectData PData;

        /// <summary>
        /// A single public delegate rather than an event, so assigning it replaces any earlier
        /// listener. It receives the same Data instance that Load was given.
        /// </summary>
        public Action<LibrarySolution.GraphicPanelCircle> EventPropertyChanged = null;
        /// <summary>
        /// Invoked after each accepted change. It does nothing while no listener is assigned, so
        /// edits made before one is set still change Data but notify nobody.
        /// </summary>
        void FireEventPropertyChanged()
        {
            if (EventPropertyChanged != null)
                EventPropertyChanged(Data);
        }

        #region Point
        
        //CommCodeInfo
        List<sydetro.Type.NameValue> ValueStartLocationDirectListData = LibrarySolution.COMMCODEINFO.GetCommCodeListNameValue(typeof(LibrarySolution.GraphStartLocation));
        /// <summary>
        /// Like the start-location list above, this list is built from the common-code table when
        /// the control is constructed. SET_GRAPHICPANELCIRCLE_PIESHAPE may replace it through ref,
        /// and Load hands the PieShape box whatever list this field holds at that moment.
        /// </summary>
        List<sydetro.Type.NameValue> PieShapeListData = LibrarySolution.COMMCODEINFO.GetCommCodeListNameValue(typeof(LibrarySolution.PiePannelShape));
        #endregion

        #region Reference
        /// <summary>
        /// Allowed start locations per pie shape, filled by the matching
        /// SET_GRAPHICPANELCIRCLE_PIESHAPE_* method. An empty list means no restriction, so the
        /// PieShape handler keeps every candidate location for that shape. The PieShape handler
        /// reads these lists each time it runs, so they take effect on the next shape change even
        /// when they are filled after Load.
        /// </summary>
        List<LibrarySolution.PiePannelShapeLoaction> Ref_PIESHAPE_ELLIPSE = new List<LibrarySolution.PiePannelShapeLoaction>();
        List<LibrarySolution.PiePannelShapeLoaction> Ref_PIESHAPE_HALF = new List<LibrarySolution.PiePannelShapeLoaction>();
        List<LibrarySolution.PiePannelShapeLoaction> Ref_PIESHAPE_QUARTER = new List<LibrarySolution.PiePannelShapeLoaction>();
        List<LibrarySolution.PiePannelShapeLoaction> Ref_PIESHAPE_QUARTERTHREE = new List<LibrarySolution.PiePannelShapeLoaction>();

        #endregion

        public UseGraphicPanelCircle()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Must run once, after any reference setters, because it copies list and range field
        /// references into the controls. Each section follows the same order: configure the
        /// control, assign its handler, then set Text from Data. The handler is already in place
        /// when the initial text is written.
        /// </summary>
        public void Load(LibrarySolution.ProjectData m_Pdata, LibrarySolution.GraphicPanelCircle _Data)
        {
            PData = m_Pdata;
            Data = _Data;

            #region Point
            // Copies the current field reference. If the reference setter later replaces the field
            // through ref, this box keeps the old list.
            ValueStartLocationDirect.ListData = ValueStartLocationDirectListData;
            ValueStartLocationDirect.EventTextChanged = (e) =>
            {
                // The box text holds the enum's integer value as a string, so it is parsed and
                // cast back. A value outside the enum still casts without error.
                Data.ValueStartLocationDirect = (LibrarySolution.GraphStartLocation)e.Text.ToInteger();
                FireEventPropertyChanged();
            };
            // The enum is written back as its integer string, matching the Value strings that the
            // common-code list provides.
            ValueStartLocationDirect.Text = Data.ValueStartLocationDirect.ToInteger().ToString();


            // The PieShape handler drives the dependent boxes: each shape change rebuilds the
            // start-location choices and the needle-shape choices.
            PieShape.ListData = PieShapeListData;
            PieShape.EventTextChanged = (e) =>
            {
                Data.PannelShape = (LibrarySolution.PiePannelShape)e.Text.ToInteger();

                // Candidate start locations for the chosen shape. The switch fills the list and
                // then keeps only the entries present in that shape's reference list. A shape
                // outside the four cases leaves it empty.
                List<LibrarySolution.PiePannelShapeLoaction> AddItem = new List<LibrarySolution.PiePannelShapeLoaction>();

                switch (Data.PannelShape)
                {
                    case LibrarySolution.PiePannelShape.Ellipse:
                        {
                            AddItem.Add(LibrarySolution.PiePannelShapeLoaction.Left);
                            AddItem.Add(LibrarySolution.PiePannelShapeLoaction.Top);
                            AddItem.Add(LibrarySolution.PiePannelShapeLoaction.Right);
                            AddItem.Add(LibrarySolution.PiePannelShapeLoaction.BOTTOM);

                            // Filtering happens only when the reference list is non-empty.
                            // Removing at i and then decrementing i rechecks the element that
                            // shifted into slot i. Example: with Ref_PIESHAPE_ELLIPSE = {Top,
                            // BOTTOM}, the list [Left, Top, Right, BOTTOM] becomes [Top, BOTTOM].
                            if(Ref_PIESHAPE_ELLIPSE.Count != 0)
                            {
                                for(int i = 0; i < AddItem.Count; i++)
                                {
                                    if(Ref_PIESHAPE_ELLIPSE.Exists(data => data == AddItem[i]) == false)
                                    {
                                        AddItem.RemoveAt(i);
                                        i--;
                                    }
                                }
                            }
                        }
                        break;
                    case LibrarySolution.PiePannelShape.HALF_ELLIPSE:
                        {
                            AddItem.Add(LibrarySolution.PiePannelShapeLoaction.Left);
                            AddItem.Add(LibrarySolution.PiePannelShapeLoaction.Top);
                            AddItem.Add(LibrarySolution.PiePannelShapeLoaction.Right);
                            AddItem.Add(LibrarySolution.PiePannelShapeLoaction.BOTTOM);

                            // Same filter as the ellipse case, using the half-ellipse reference
                            // list. The candidates are the same four locations.
                            if (Ref_PIESHAPE_HALF.Count != 0)
                            {
                                for (int i = 0; i < AddItem.Count; i++)
                                {
                                    if (Ref_PIESHAPE_HALF.Exists(data => data == AddItem[i]) == false)
                                    {
                                        AddItem.RemoveAt(i);
                                        i--;
                                    }
                                }
                            }
                        }
                        break;
                    case LibrarySolution.PiePannelShape.Quarter:
                        {
                            AddItem.Add(LibrarySolution.PiePannelShapeLoaction.Left);
                            AddItem.Add(LibrarySolution.PiePannelShapeLoaction.Top);
                            AddItem.Add(LibrarySolution.PiePannelShapeLoaction.Right);
                            AddItem.Add(LibrarySolution.PiePannelShapeLoaction.BOTTOM);

                            // Quarter is the only shape that also offers the four corner
                            // locations, so it has eight candidates before filtering. Example:
                            // Ref_PIESHAPE_QUARTER = {Top, RightTop} leaves [Top, RightTop].
                            AddItem.Add(LibrarySolution.PiePannelShapeLoaction.LeftTop);
                            AddItem.Add(LibrarySolution.PiePannelShapeLoaction.RightTop);
                            AddItem.Add(LibrarySolution.PiePannelShapeLoaction.RightBottom);
                            AddItem.Add(LibrarySolution.PiePannelShapeLoaction.LeftBottom);

                            if (Ref_PIESHAPE_QUARTER.Count != 0)
                            {
                                for (int i = 0; i < AddItem.Count; i++)
                                {
                                    if (Ref_PIESHAPE_QUARTER.Exists(data => data == AddItem[i]) == false)
                                    {
                                        AddItem.RemoveAt(i);
                                        i--;
                                    }
                                }
                            }
                        }
                        break;
                    case LibrarySolution.PiePannelShape.QuarterThree:
                        {
                            // QuarterThree offers only Left and Top. If its reference list holds
                            // neither of them, every candidate is removed and the start-location
                            // box gets an empty list.
                            AddItem.Add(LibrarySolution.PiePannelShapeLoaction.Left);
                            AddItem.Add(LibrarySolution.PiePannelShapeLoaction.Top);

                            if (Ref_PIESHAPE_QUARTERTHREE.Count != 0)
                            {
                                for (int i = 0; i < AddItem.Count; i++)
                                {
                                    if (Ref_PIESHAPE_QUARTERTHREE.Exists(data => data == AddItem[i]) == false)
                                    {
                                        AddItem.RemoveAt(i);
                                        i--;
                                    }
                                }
                            }
                        }
                        break;
                }

                // The display list is built by walking the full common-code list for start
                // locations, so entries follow that table's order, not the order of AddItem.
                List<sydetro.Type.NameValue> namevalues = new List<sydetro.Type.NameValue>();
                foreach (var item in LibrarySolution.COMMCODEINFO.GetCommCodeListNameValue(typeof(LibrarySolution.PiePannelShapeLoaction)))
                {
                    // Matches by integer value: each common-code Value string is parsed and
                    // compared with the enum's int.
                    if (AddItem.Exists(data => (int)data == item.Value.ToInteger()) == true)
                        namevalues.Add(item);
                }
                // Assigned on every shape change, so this box always shows the locations of the
                // current shape.
                PieStartLocation.ListData = namevalues;
                
                // Plain assignment replaces the previous handler, so repeated shape changes do not
                // stack handlers.
                PieStartLocation.EventTextChanged = (ex) =>
                {
                    Data.PannelStartLocation = (LibrarySolution.PiePannelShapeLoaction)ex.Text.ToInteger();
                    FireEventPropertyChanged();
                };
                // Keeps the stored start location when the new shape still offers it. Otherwise
                // the first offered entry is selected. Example: switching to QuarterThree while
                // LeftTop is stored selects the first of Left or Top in table order.
                if (namevalues.Exists(data => data.Value.ToInteger() == Data.PannelStartLocation.ToInteger()) == true)
                    PieStartLocation.Text = Data.PannelStartLocation.ToInteger().ToString();
                else
                {
                    // With an empty list the text is left untouched, and Data.PannelStartLocation
                    // keeps a value the current shape does not offer.
                    if (namevalues.Count != 0)
                        PieStartLocation.Text = namevalues[0].Value;
                }

                // A full ellipse offers every needle shape in ShapeList. Every other shape offers
                // a reduced set.
                if(Data.PannelShape == LibrarySolution.PiePannelShape.Ellipse)
                {
                    // Uses the field itself, so the list includes any narrowing already applied by
                    // SET_GRAPHICPANELCIRCLE_NIDDLESHAPETYPE before this handler runs.
                    NiddleShapeType.ListData = ShapeList;
                    NiddleShapeType.EventTextChanged = (ex) =>
                    {
                        Data.NiddleShapeType = (LibrarySolution.NiddleShape)ex.Text.ToInteger();
                        FireEventPropertyChanged();
                    };
                    NiddleShapeType.Text = Data.NiddleShapeType.ToInteger().ToString();
                }
                else
                {
                    // Needle shapes withheld for any shape other than a full ellipse.
                    List<LibrarySolution.NiddleShape> Remove = new List<LibrarySolution.NiddleShape>();

                    Remove.Add(LibrarySolution.NiddleShape.Round);
                    Remove.Add(LibrarySolution.NiddleShape.Triangle);
                    Remove.Add(LibrarySolution.NiddleShape.ReverseTriangle);
                    Remove.Add(LibrarySolution.NiddleShape.RightTriangle);

                    // Works on a copy, so removing entries here never shrinks ShapeList, and a
                    // later switch back to Ellipse still offers the full list.
                    List<sydetro.Type.NameValue> shapes = new List<sydetro.Type.NameValue>(ShapeList);
                    // Same remove-and-step-back pattern as the location filter, comparing each
                    // entry's parsed Value with the withheld enum values.
                    for (int i = 0; i < shapes.Count; i++)
                    {
                        if (Remove.Exists(data => (int)data == shapes[i].Value.ToInteger()))
                        {
                            shapes.RemoveAt(i);
                            i--;
                        }
                    }

                    NiddleShapeType.ListData = shapes;
                    NiddleShapeType.EventTextChanged = (ex) =>
                    {
                        Data.NiddleShapeType = (LibrarySolution.NiddleShape)ex.Text.ToInteger();
                        FireEventPropertyChanged();
                    };

                    // Only a stored needle shape that is now withheld is forced to Square. An
                    // allowed stored shape is not rewritten into the box on this path, unlike the
                    // ellipse branch.
                    if (Data.NiddleShapeType == LibrarySolution.NiddleShape.Round ||
                        Data.NiddleShapeType == LibrarySolution.NiddleShape.Triangle ||
                        Data.NiddleShapeType == LibrarySolution.NiddleShape.ReverseTriangle ||
                        Data.NiddleShapeType == LibrarySolution.NiddleShape.RightTriangle)
                    {
                        NiddleShapeType.Text = LibrarySolution.NiddleShape.Square.ToInteger().ToString();
                    }
                }

                // Raised once for the shape change itself, after the dependent boxes have been
                // rebuilt.
                FireEventPropertyChanged();

            };
            // Written after every handler in this section is wired, so setting the stored shape
            // can run the PieShape handler with the location and needle boxes already prepared.
            PieShape.Text = Data.PannelShape.ToInteger().ToString();
            #endregion

            #region Rulleraxis
            // Color pickers are set to the project's selection mode before their text is written.
            LibrarySolution.UIControlFunc.SETColorSelectedMode(Ruller_Color, PData);
            Ruller_Color.EventTextChanged = (e) =>
            {
                // The picker text is parsed as an ARGB string. On load the stored color goes the
                // other way, through ToSystemColorTransMediaColor.
                Data.Ruller_Color = e.Text.ToStringARGBToColor();
                FireEventPropertyChanged();
            };
            Ruller_Color.Text = Data.Ruller_Color.ToSystemColorTransMediaColor();
            

            // Takes the range array held by the field at this point.
            // SET_GRAPHICPANELCIRCLE_RULLER_THICKNESS replaces the field, so it must run before
            // Load to affect this box.
            Ruller_Thickness.NumberArea = Ruller_ThicknessNumberArea;
            Ruller_Thickness.EventTextChanged = (e) =>
            {
                Data.Ruller_Thickness = e.Text.ToFloat();
                FireEventPropertyChanged();
            };
            Ruller_Thickness.Text = Data.Ruller_Thickness.ToString();

            // The flag is captured by the handler below and lives as long as that handler.
            bool bForceLengthRate = false;
            Ruller_Length.NumberArea = Ruller_LengthNumberArea;
            Ruller_Length.EventTextChanged = (e) =>
            {
                // Set only when the handler has just reset the box itself. That next call is
                // consumed without validating or writing Data.
                if(bForceLengthRate)
                {
                    bForceLengthRate = false;
                }
                else
                {
                    int Lengt = e.Text.ToInteger();
                    // The major tick length may not drop below the minor tick length; equal values
                    // are accepted. Example: SmallRuller_Length 5 and input 3 resets the box to
                    // the stored length, and Data is left unchanged. Input 7 is stored and
                    // reported.
                    if (Data.SmallRuller_Length > Lengt)
                    {
                        bForceLengthRate = true;
                        Ruller_Length.Text = Data.Ruller_Length.ToString();
                    }
                    else
                    {
                        Data.Ruller_Length = Lengt;
                        FireEventPropertyChanged();
                    }
                }
            };
            Ruller_Length.Text = Data.Ruller_Length.ToString();

            Ruller_LargeCount.NumberArea = Ruller_LargeCountNumberArea;
            Ruller_LargeCount.EventTextChanged = (e) =>
            {
                // Inputs above 50 are cut to 50 before storing, for example 75 becomes 50. This
                // applies whatever range the reference entry sets on the box.
                if (e.Text.ToInteger() > 50)
                    e.Text = "50";
                Data.Ruller_LargeCount = e.Text.ToInteger();
                FireEventPropertyChanged();
            };
            Ruller_LargeCount.Text = Data.Ruller_LargeCount.ToString();


            // Same skip-once guard as the major length, for the reverse check.
            bool bForceSmallLengthRate = false;
            SmallRuller_Length.NumberArea = SmallRuller_LengthNumberArea;
            SmallRuller_Length.EventTextChanged = (e) =>
            {
                int small_length = e.Text.ToInteger();
                if (bForceSmallLengthRate)
                {
                    bForceSmallLengthRate = false;
                }
                else if(small_length > Data.Ruller_Length)
                {
                    bForceSmallLengthRate = true;
                    SmallRuller_Length.Text = Data.SmallRuller_Length.ToString();
                }
                else
                {
                    Data.SmallRuller_Length = e.Text.ToInteger();
                    FireEventPropertyChanged();
                }
            };
            SmallRuller_Length.Text = Data.SmallRuller_Length.ToString();

            Ruller_SmallCount.NumberArea = Ruller_SmallCountNumberArea;
            Ruller_SmallCount.EventTextChanged = (e) =>
            {
                // Same cap of 50 as the large count.
                if (e.Text.ToInteger() > 50)
                    e.Text = "50";
                Data.Ruller_SmallCount = e.Text.ToInteger();
                // The middle-tick option is usable only for an odd small count: 5 enables it and 4
                // disables it. Data.UseMiddleRuller keeps its value either way.
                if (Data.Ruller_SmallCount % 2 != 0)
                    UseMiddleRuller.IsEnabled = true;
                else
                    UseMiddleRuller.IsEnabled = false;

                FireEventPropertyChanged();
            };
            Ruller_SmallCount.Text = Data.Ruller_SmallCount.ToString();

            // Stored as parsed by ToBool. The initial text is the bool's ToString form.
            UseMiddleRuller.EventTextChanged = (e) =>
            {
                Data.UseMiddleRuller = e.Text.ToBool();
                FireEventPropertyChanged();
            };
            UseMiddleRuller.Text = Data.UseMiddleRuller.ToString();



            // The header text comes from the application resource lookup, with a built-in fallback
            // string.
            useRuller_Blink.grmain.Header = sydetro.iasm.Module.GetAppResource("__SYS_0840", "눈금 점멸", "", "", "");

            // Creates the blink settings on first edit, so the blink panel never loads a null
            // object. This changes Data before any user action.
            if (Data.RullerAxis_Blink == null) Data.RullerAxis_Blink = new LibrarySolution.BlinkSetting();
            useRuller_Blink.Load(Data.RullerAxis_Blink);
            #endregion

            #region NiddleShape
            // Uses the range array the field holds now. See
            // SET_GRAPHICPANELCIRCLE_NIDDLESHAPETHICKNESS.
            NiddleShapeThickness.NumberArea = NiddleShapeThicknessNumberArea;
            NiddleShapeThickness.EventTextChanged = (e) =>
            {
                Data.NiddleShapeThickness = e.Text.ToFloat();
                FireEventPropertyChanged();
            };
            NiddleShapeThickness.Text = Data.NiddleShapeThickness.ToString();

            // The needle length is entered as a whole-number percentage.
            NiddleShapeLength.Unit = "%";
            NiddleShapeLength.NumberArea = NiddleShapeLengthNumberArea;
            NiddleShapeLength.EventTextChanged = (e) =>
            {
                Data.NiddleShapeLength = e.Text.ToInteger();
                FireEventPropertyChanged();
            };
            NiddleShapeLength.Text = Data.NiddleShapeLength.ToString();

            // Both needle color pickers follow the project's selection mode, like the scale color.
            LibrarySolution.UIControlFunc.SETColorSelectedMode(NiddleShapeColor,PData);
            NiddleShapeColor.EventTextChanged = (e) =>
            {
                Data.NiddleShapeColor = e.Text.ToStringARGBToColor();
                FireEventPropertyChanged();
            };
            NiddleShapeColor.Text = Data.NiddleShapeColor.ToSystemColorTransMediaColor();
            

            LibrarySolution.UIControlFunc.SETColorSelectedMode(NiddleShapeBorderColor, PData);
            NiddleShapeBorderColor.EventTextChanged = (e) =>
            {
                Data.NiddleShapeBorderColor = e.Text.ToStringARGBToColor();
                FireEventPropertyChanged();
            };
            NiddleShapeBorderColor.Text = Data.NiddleShapeBorderColor.ToSystemColorTransMediaColor();
            #endregion

            #region Pin
            // Pin fill and border colors use the same parse and write-back pair as the other
            // pickers.
            LibrarySolution.UIControlFunc.SETColorSelectedMode(PinFillColor, PData);
            PinFillColor.EventTextChanged = (e) =>
            {
                Data.PinFillColor = e.Text.ToStringARGBToColor();
                FireEventPropertyChanged();
            };
            PinFillColor.Text = Data.PinFillColor.ToSystemColorTransMediaColor();


            LibrarySolution.UIControlFunc.SETColorSelectedMode(PinBorderColor, PData);
            PinBorderColor.EventTextChanged = (e) =>
            {
                Data.PinBorderColor = e.Text.ToStringARGBToColor();
                FireEventPropertyChanged();
            };
            PinBorderColor.Text = Data.PinBorderColor.ToSystemColorTransMediaColor();


            // The pin size is a float, limited by the range array held by PinSizeNumberArea when
            // Load runs.
            PinSize.NumberArea = PinSizeNumberArea;
            PinSize.EventTextChanged = (e) =>
            {
                Data.PinSize = e.Text.ToFloat();
                FireEventPropertyChanged();
            };
            PinSize.Text = Data.PinSize.ToString();
            #endregion

            #region Outer
            // The outline checkbox also turns the outline color picker on or off. The stored color
            // is kept while the picker is disabled.
            UsePieOutLineThickness.EventTextChanged = (e) =>
            {
                Data.UseOutLine = e.Text.ToBool();

                if (Data.UseOutLine) PieOutLineColor.IsEnabled = true;
                else PieOutLineColor.IsEnabled = false;

                FireEventPropertyChanged();
            };
            UsePieOutLineThickness.Text = Data.UseOutLine.ToString();
            

            LibrarySolution.UIControlFunc.SETColorSelectedMode(PieOutLineColor, PData);
            PieOutLineColor.EventTextChanged = (e) =>
            {
                // Ignores changes while this control is not loaded, so such changes neither write
                // Data.OutLineColor nor raise the change event.
                if (this.IsLoaded == false)
                    return;

                Data.OutLineColor = e.Text.ToStringARGBToColor();
                FireEventPropertyChanged();
            };
            PieOutLineColor.Text = Data.OutLineColor.ToSystemColorTransMediaColor();

            #endregion

            #region Backfill

            // The background fill is edited only through the dialog. The text box just shows the
            // name of the current fill mode.
            txtexBack.Text = LibrarySolution.BackgroundFunc.GetFillMode(Data.BackFillColor.FillMode);
            #endregion
        }

        /// <summary>
        /// Opens the background fill dialog over this control's window and reports a change only
        /// when the dialog returns true. The same Data.BackFillColor instance is passed in and read
        /// back afterwards.
        /// </summary>
        private void btnBack_Click(object sender, RoutedEventArgs e)
        {
            FrmFillPatternSetting frm = new FrmFillPatternSetting();
            // Setting Owner keeps the modal dialog tied to the window that hosts this panel.
            frm.Owner = Window.GetWindow(this);

            // Limits the dialog to the five fill modes listed here.
            frm.userFill.SpecialFillMode(new List<LibrarySolution.FillMode>
            {
                LibrarySolution.FillMode.SolidColor,
                LibrarySolution.FillMode.GradientColor,
                LibrarySolution.FillMode.PatternColor,
                LibrarySolution.FillMode.IMAGE,
                LibrarySolution.FillMode.DefaultLibrary
            });

            // Applies the reference keys for GraphicPanelCircle on the project's target machine to
            // the dialog's fill controls. Each constant names the background fill part that one
            // key governs.
            RefControlSetting.FillSetting(LibrarySolution.ReferenceFileFunc.GetKeyList(PData.TargetMachine, LibrarySolution.ObjectList.GraphicPanelCircle),
                                      PData.TargetMachine,
                                      frm.userFill,
                                      LibrarySolution.ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_FILL_GROUPBOX,
                                      LibrarySolution.ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_FILL_TYPE,
                                      LibrarySolution.ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_FILL_SOLIDFILL,
                                      LibrarySolution.ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_FILL_GRADIENT,
                                      LibrarySolution.ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_FILL_PATTERN,
                                      LibrarySolution.ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_FILL_PATTERNFORECOLOR,
                                      LibrarySolution.ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_FILL_PATTERNBACKCOLOR,
                                      LibrarySolution.ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_FILL_DEFAULTLIBRARY,
                                      LibrarySolution.ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_FILL_IMAGEIMAGESTRECH,
                                      LibrarySolution.ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_FILL_VECTORIMAGESTRECH,
                                      LibrarySolution.ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_FILL_DEFAULTLIBESTRECH,
                                      LibrarySolution.ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_FILL_PROJECTFIND,
                                      LibrarySolution.ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_FILL_FIND,
                                      LibrarySolution.ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_FILL_VECTOR_PROJECTFIND,
                                      LibrarySolution.ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_FILL_VECTOR_FIND,
                                      LibrarySolution.ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_FILL_GIF_PROJECTFIND,
                                      LibrarySolution.ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_FILL_GIF_FIND,
                                      LibrarySolution.ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_FILL_GIF_EDIT,
                                      LibrarySolution.ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_FILL_DEFALUTLIB,
                                      LibrarySolution.ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_FILL_PART_PROJECTFIND,
                                      LibrarySolution.ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_FILL_PART_FIND,
                                      LibrarySolution.ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_FILL_BASESHAPEFRAMECOLOR,
                                      LibrarySolution.ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_FILL_BASESHAPEFLATECOLOR,
                                      LibrarySolution.ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_FILL_BASESHAPETYPE,
                                      LibrarySolution.ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_FILL_MASK_GROUPBOX,
                                      LibrarySolution.ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_FILL_MASK_TYPE,
                                      LibrarySolution.ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_FILL_MASK_PATTERN,
                                      LibrarySolution.ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_FILL_BLINK_GROUPBOX,
                                      LibrarySolution.ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_FILL_BLINK_USEED,
                                      LibrarySolution.ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_FILL_BLINK_SPEED);

            // Load runs after the reference settings, so the dialog opens already narrowed.
            frm.Load(PData, Data.BackFillColor);
            // ShowDialog returns true only on confirmation. False or null skips the label refresh
            // and the notification.
            if (frm.ShowDialog() == true)
            {
                txtexBack.Text = LibrarySolution.BackgroundFunc.GetFillMode(Data.BackFillColor.FillMode);
                FireEventPropertyChanged();
            }
        }

        #region Reference
        #region PAINT -> TextandPointTab -> ValuePointLocation
        /// <summary>
        /// Like every SET_* method here, it returns on a null entry and discards any exception,
        /// leaving the control as it was.
        /// </summary>
        public void SET_GRAPHICPANELCIRCLE_VALUESTARTLOCATIONDIRECT(LibrarySolution.ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;

                // Passed by ref, so the field may be replaced. Load reads this field, so this call
                // must come before Load to change the box's choices.
                LibrarySolution.ReferenceFileFunc.RefTrans_Enum(data, ref ValueStartLocationDirectListData);

                LibrarySolution.ReferenceFileFunc.LayoutControl(ValueStartLocationDirect, data);
            }
            catch
            {

            }
        }
        /// <summary>
        /// Narrows the pie shape choices through the same ref pattern. It must run before Load to
        /// reach the PieShape box.
        /// </summary>
        public void SET_GRAPHICPANELCIRCLE_PIESHAPE(LibrarySolution.ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;

                LibrarySolution.ReferenceFileFunc.RefTrans_Enum(data, ref PieShapeListData);

                LibrarySolution.ReferenceFileFunc.LayoutControl(PieShape, data);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Adds each entry of RangeOrList, cast to a start location, to the ellipse filter and
        /// skips duplicates. Calls accumulate: {Left, Top} followed by {Top, Right} gives {Left,
        /// Top, Right}.
        /// </summary>
        public void SET_GRAPHICPANELCIRCLE_PIESHAPE_ELLIPSE(LibrarySolution.ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;

                // An empty RangeOrList adds nothing, and the filter stays unrestricted if it was
                // empty before.
                if (data.RangeOrList.Count != 0)
                {
                    for (int i = 0; i < data.RangeOrList.Count; i++)
                    {
                        LibrarySolution.PiePannelShapeLoaction additem = (LibrarySolution.PiePannelShapeLoaction)data.RangeOrList[i];

                        // Duplicate check, so repeated reference entries do not grow the list.
                        if (Ref_PIESHAPE_ELLIPSE.Exists(CheckData => CheckData == additem) == false)
                            Ref_PIESHAPE_ELLIPSE.Add(additem);
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Same accumulation as the ellipse setter, for the half-ellipse filter.
        /// </summary>
        public void SET_GRAPHICPANELCIRCLE_PIESHAPE_HALF(LibrarySolution.ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;

                if (data.RangeOrList.Count != 0)
                {
                    for (int i = 0; i < data.RangeOrList.Count; i++)
                    {
                        LibrarySolution.PiePannelShapeLoaction additem = (LibrarySolution.PiePannelShapeLoaction)data.RangeOrList[i];

                        if (Ref_PIESHAPE_HALF.Exists(CheckData => CheckData == additem) == false)
                            Ref_PIESHAPE_HALF.Add(additem);
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Same accumulation, for the quarter filter. Corner locations listed here can survive the
        /// quarter case's filter.
        /// </summary>
        public void SET_GRAPHICPANELCIRCLE_PIESHAPE_QUARTER(LibrarySolution.ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;

                if (data.RangeOrList.Count != 0)
                {
                    for (int i = 0; i < data.RangeOrList.Count; i++)
                    {
                        LibrarySolution.PiePannelShapeLoaction additem = (LibrarySolution.PiePannelShapeLoaction)data.RangeOrList[i];

                        if (Ref_PIESHAPE_QUARTER.Exists(CheckData => CheckData == additem) == false)
                            Ref_PIESHAPE_QUARTER.Add(additem);
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Same accumulation, for the three-quarter filter. Only Left and Top entries can have any
        /// effect, since that case offers no other candidates.
        /// </summary>
        public void SET_GRAPHICPANELCIRCLE_PIESHAPE_QUARTERTHREE(LibrarySolution.ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;

                if (data.RangeOrList.Count != 0)
                {
                    for (int i = 0; i < data.RangeOrList.Count; i++)
                    {
                        LibrarySolution.PiePannelShapeLoaction additem = (LibrarySolution.PiePannelShapeLoaction)data.RangeOrList[i];

                        if (Ref_PIESHAPE_QUARTERTHREE.Exists(CheckData => CheckData == additem) == false)
                            Ref_PIESHAPE_QUARTERTHREE.Add(additem);
                    }
                }
            }
            catch
            {

            }
        }
        #endregion

        #region RullerAxis
        /// <summary>
        /// Color entries carry no list or range, so only LayoutControl is applied.
        /// </summary>
        public void SET_GRAPHICPANELCIRCLE_RULLER_COLOR(LibrarySolution.ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;

                LibrarySolution.ReferenceFileFunc.LayoutControl(Ruller_Color, data);
            }
            catch
            {

            }
        }
        
        /// <summary>
        /// Default range for scale line thickness, 0 to 20. Load gives the box whatever array this
        /// field holds at that time.
        /// </summary>
        double[] Ruller_ThicknessNumberArea = new double[] { 0, 20 };
        public void SET_GRAPHICPANELCIRCLE_RULLER_THICKNESS(LibrarySolution.ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;

                // The field takes whatever array RefTarns_Range returns for the entry and the
                // current range. Reassigning the field after Load does not change the array the
                // box already holds.
                Ruller_ThicknessNumberArea = LibrarySolution.ReferenceFileFunc.RefTarns_Range(data, Ruller_ThicknessNumberArea);

                LibrarySolution.ReferenceFileFunc.LayoutControl(Ruller_Thickness, data);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Default range 0 to 100 for the major tick length. The handler's minor-length check still
        /// applies within it.
        /// </summary>
        double[] Ruller_LengthNumberArea = new double[] { 0, 100 };
        public void SET_GRAPHICPANELCIRCLE_RULLER_LENGTH(LibrarySolution.ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;

                Ruller_LengthNumberArea = LibrarySolution.ReferenceFileFunc.RefTarns_Range(data, Ruller_LengthNumberArea);

                LibrarySolution.ReferenceFileFunc.LayoutControl(Ruller_Length, data);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Default range 0 to 100 for the minor tick length.
        /// </summary>
        double[] SmallRuller_LengthNumberArea = new double[] { 0, 100 };
        public void SET_GRAPHICPANELCIRCLE_RULLER_SMALLLENGTH(LibrarySolution.ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;

                SmallRuller_LengthNumberArea = LibrarySolution.ReferenceFileFunc.RefTarns_Range(data, SmallRuller_LengthNumberArea);

                LibrarySolution.ReferenceFileFunc.LayoutControl(SmallRuller_Length, data);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Default range 0 to 1000. The Load handler still caps the stored count at 50.
        /// </summary>
        double[] Ruller_LargeCountNumberArea = new double[] { 0, 1000 };
        public void SET_GRAPHICPANELCIRCLE_RULLER_LARGECOUNT(LibrarySolution.ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;

                Ruller_LargeCountNumberArea = LibrarySolution.ReferenceFileFunc.RefTarns_Range(data, Ruller_LargeCountNumberArea);

                LibrarySolution.ReferenceFileFunc.LayoutControl(Ruller_LargeCount, data);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Default range 0 to 1000, with the same cap of 50 applied in the handler.
        /// </summary>
        double[] Ruller_SmallCountNumberArea = new double[] { 0, 1000 };
        public void SET_GRAPHICPANELCIRCLE_RULLER_SMALLCOUNT(LibrarySolution.ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;

                Ruller_SmallCountNumberArea = LibrarySolution.ReferenceFileFunc.RefTarns_Range(data, Ruller_SmallCountNumberArea);

                LibrarySolution.ReferenceFileFunc.LayoutControl(Ruller_SmallCount, data);
            }
            catch
            {

            }
        }
        #endregion

        #region NiddleShape
        /// <summary>
        /// Shared source list for the needle shape box. The reference filter works on this field,
        /// and the shape-dependent removal in Load works on a copy of it.
        /// </summary>
        List<sydetro.Type.NameValue> ShapeList = LibrarySolution.COMMCODEINFO.GetCommCodeListNameValue(typeof(LibrarySolution.NiddleShape));
        /// <summary>
        /// Narrows the needle shapes through the shared ShapeList field. Load and the PieShape
        /// handler read that field later.
        /// </summary>
        public void SET_GRAPHICPANELCIRCLE_NIDDLESHAPETYPE(LibrarySolution.ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;

                // A replacement list assigned here is used on the next shape change even after
                // Load, because the PieShape handler reads ShapeList each time it runs.
                LibrarySolution.ReferenceFileFunc.RefTrans_Enum(data, ref ShapeList);

                LibrarySolution.ReferenceFileFunc.LayoutControl(NiddleShapeType, data);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Default range 0 to 100 for needle thickness, read once by Load.
        /// </summary>
        double[] NiddleShapeThicknessNumberArea = new double[] { 0, 100 };
        public void SET_GRAPHICPANELCIRCLE_NIDDLESHAPETHICKNESS(LibrarySolution.ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;

                NiddleShapeThicknessNumberArea = LibrarySolution.ReferenceFileFunc.RefTarns_Range(data, NiddleShapeThicknessNumberArea);

                LibrarySolution.ReferenceFileFunc.LayoutControl(NiddleShapeThickness, data);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Default range 0 to 100 for the needle length percentage.
        /// </summary>
        double[] NiddleShapeLengthNumberArea = new double[] { 0, 100 };
        public void SET_GRAPHICPANELCIRCLE_NIDDLESHAPELENGTH(LibrarySolution.ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;

                NiddleShapeLengthNumberArea = LibrarySolution.ReferenceFileFunc.RefTarns_Range(data, NiddleShapeLengthNumberArea);

                LibrarySolution.ReferenceFileFunc.LayoutControl(NiddleShapeLength, data);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Needle colors accept layout entries only, no value filtering.
        /// </summary>
        public void SET_GRAPHICPANELCIRCLE_NIDDLESHAPECOLOR(LibrarySolution.ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;

                LibrarySolution.ReferenceFileFunc.LayoutControl(NiddleShapeColor, data);
            }
            catch
            {

            }
        }

        public void SET_GRAPHICPANELCIRCLE_NIDDLESHAPEBORDERCOLOR(LibrarySolution.ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;

                LibrarySolution.ReferenceFileFunc.LayoutControl(NiddleShapeBorderColor, data);
            }
            catch
            {

            }
        }
        #endregion

        #region Pin
        public void SET_GRAPHICPANELCIRCLE_PINFILLCOLOR(LibrarySolution.ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;

                LibrarySolution.ReferenceFileFunc.LayoutControl(PinFillColor, data);
            }
            catch
            {

            }
        }

        public void SET_GRAPHICPANELCIRCLE_PINBORDERCOLOR(LibrarySolution.ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;

                LibrarySolution.ReferenceFileFunc.LayoutControl(PinBorderColor, data);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Default range 0 to 100 for the pin size, read once by Load.
        /// </summary>
        double[] PinSizeNumberArea = new double[] { 0, 100 };
        public void SET_GRAPHICPANELCIRCLE_PINSIZE(LibrarySolution.ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;

                PinSizeNumberArea = LibrarySolution.ReferenceFileFunc.RefTarns_Range(data, PinSizeNumberArea);

                LibrarySolution.ReferenceFileFunc.LayoutControl(PinSize, data);
            }
            catch
            {

            }
        }
        #endregion

        #region Outer
        /// <summary>
        /// Targets the group box around the outline settings rather than a single input.
        /// </summary>
        public void SET_GRAPHICPANELCIRCLE_GROUPBOX(LibrarySolution.ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;

                LibrarySolution.ReferenceFileFunc.LayoutControl(grborder, data);
            }
            catch
            {

            }
        }

        public void SET_GRAPHICPANELCIRCLE_USEPIEOUTLINE(LibrarySolution.ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;

                LibrarySolution.ReferenceFileFunc.LayoutControl(UsePieOutLineThickness, data);
            }
            catch
            {

            }
        }

        public void SET_GRAPHICPANELCIRCLE_PIEOUTLINECOLOR(LibrarySolution.ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;

                LibrarySolution.ReferenceFileFunc.LayoutControl(PieOutLineColor, data);
            }
            catch
            {

            }
        }

        #endregion

        #region Display
        /// <summary>
        /// The three blink entries are passed on to the embedded blink panel unchanged, after the
        /// same null check.
        /// </summary>
        public void SET_GRAPHICPANELCIRCLE_RULLERAXIS_FILL_BLINK_GROUPBOX(LibrarySolution.ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;

                useRuller_Blink.SETBLINK_GROUPBOX(data);
            }
            catch
            {

            }
        }

        public void SET_GRAPHICPANELCIRCLE_RULLERAXIS_FILL_BLINK_USEED(LibrarySolution.ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;

                useRuller_Blink.SETBLINK_USEED(data);
            }
            catch
            {

            }
        }

        public void SET_GRAPHICPANELCIRCLE_RULLERAXIS_FILL_BLINK_SPEED(LibrarySolution.ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;

                useRuller_Blink.SETBLINK_SPEED(data);
            }
            catch
            {

            }
        }
        #endregion
        #endregion
    }
}
