/*
 * Edits the fill settings of one drawing shape: a list of FillSetting entries, with one entry
 * loaded at a time. LoadArray stores the project, shape, panel and list, then fills the
 * fill-number selector; picking a number calls Load, which wires the fill-mode selector and the
 * mask and blink sub-editors. The fill-mode handler shows one panel per mode and wires that
 * panel's editors. Edits change the loaded FillSetting in place and redraw the shape; committed
 * edits pass a copy taken before the change, plus the entry's index, to EventPropertyChanged. The
 * file and library buttons register images or parts in the project. The SET_ methods apply
 * reference layout data to child controls.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using GraphicDrawingPannelLibrary;
using sydetro;
using sydetro.Type;
using sydetro.Wpf.Graph;
using sydetro.Wpf.Tool.UI;
using LibrarySolution;
using Microsoft.Win32;
using InputMode = sydetro.Type.InputMode;

namespace ClientSolution
{
    /// <summary>
    /// UserProper_FillSetting.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class UserProper_FillSetting : UserControl
    {
        /// <summary>
        /// Cast once when the control is built, from the client's main window registration. It is
        /// used only by the parts-library button, for the support check and for turning library
        /// objects into drawable shapes.
        /// </summary>
        private MainWindow main = (MainWindow)LibrarySolution.PROJECTDEFINE.ClientMain;

        /// <summary>
        /// These four fields stay null until LoadArray runs. Load, the button handlers and the
        /// vector paint handler all dereference them, so LoadArray has to come first.
        /// </summary>
        LibrarySolution.ProjectData PData = null;
        GraphicDrawingPannelLibrary.ShapeEx item = null;
        GraphicDrawingPannelLibrary.MainDraw DrawPannel = null;
        List<LibrarySolution.FillSetting> Data = null;
        /// <summary>
        /// Receives a copy of the FillSetting as it was before a change, plus the index of the
        /// entry being edited. Handlers built in Load and in the button clicks reach it through
        /// FireEventChange.
        /// </summary>
        public Action<LibrarySolution.FillSetting, int> EventPropertyChanged;

        /// <summary>
        /// 이벤트 체인지를 호출한다.
        /// </summary>
        private void FireEventChange(LibrarySolution.FillSetting Before = null)
        {
            // Index is whatever the latest Load stored, so the event always names the entry that
            // is loaded at that moment.
            if (EventPropertyChanged != null) EventPropertyChanged(Before, Index);
        }

        /// <summary>
        /// Project folder paths, looked up once per LoadArray. File paths are built by joining a
        /// folder string such as Path_Image to a stored file name.
        /// </summary>
        LibrarySolution.ProjectPathData SelectProjectPathData = null;

        /// <summary>
        /// Remembers which mode panel is visible. Each mode case hides only this one grid before
        /// showing its own, so this field must always point at the grid on screen, or null when
        /// none is shown.
        /// </summary>
        private Grid CurrentGrid = null;
        private int Index = 0;
        /// <summary>
        /// A reference to an item in the caller's Data list, not a copy. Every edit below writes
        /// into the caller's list directly. Copies are made only for the "before" snapshots.
        /// </summary>
        private LibrarySolution.FillSetting FILLData;
        /// <summary>
        /// Choices for the fill-mode selector. Load hands this same list object to the selector.
        /// SpecialFillMode removes items from it in place, while SET_FILLMODE replaces it with a
        /// new list.
        /// </summary>
        List<NameValue> FILLDatas = LibrarySolution.COMMCODEINFO.GetCommCodeListNameValue(typeof(LibrarySolution.FillMode));
        /// <summary>
        /// The three layout lists are built from the same enum but kept apart. That way each
        /// stretch selector (image, vector, default library) can be trimmed on its own by its SET_
        /// method.
        /// </summary>
        List<NameValue> Image_ImageLayoutModes = LibrarySolution.COMMCODEINFO.GetCommCodeListNameValue(typeof(LibrarySolution.ImageLayoutMode));
        List<NameValue> Vector_ImageLayoutModes = LibrarySolution.COMMCODEINFO.GetCommCodeListNameValue(typeof(LibrarySolution.ImageLayoutMode));
        List<NameValue> DefaultLib_ImageLayoutModes = LibrarySolution.COMMCODEINFO.GetCommCodeListNameValue(typeof(LibrarySolution.ImageLayoutMode));
        /// <summary>
        /// The base-shape kinds offered by FrmBaseShapeSelected. SET_BASESHAPETYPE can rebuild this
        /// list.
        /// </summary>
        List<NameValue> BaseShape_Kinds = LibrarySolution.COMMCODEINFO.GetCommCodeListNameValue(typeof(LibrarySolution.BaseShapes));


        /// <summary>
        /// Hooks the vector preview's paint callback. VectorIMG is drawn by VectorIMG_LowPaint each
        /// time it renders, using the path stored in its Tag.
        /// </summary>
        public UserProper_FillSetting()
        {
            InitializeComponent();
            VectorIMG.LowPaint += new ImageCanvas.DrawOnRenderHandler(VectorIMG_LowPaint);
        }

        /// <summary>
        /// Sets up the fill-number selector for a list of fills. Each entry gets a label and its
        /// list index as value. With no labels given, three fills become FILL1, FILL2 and FILL3
        /// with values 0, 1 and 2. If labels are passed, there must be at least Data.Count of them,
        /// or indexing them throws.
        /// </summary>
        public void LoadArray(LibrarySolution.ProjectData m_PData, GraphicDrawingPannelLibrary.ShapeEx m_item, GraphicDrawingPannelLibrary.MainDraw m_DrawPannel, List<LibrarySolution.FillSetting> m_Data, params string[] DIsplayData)
        {
            PData = m_PData;
            item = m_item;
            DrawPannel = m_DrawPannel;
            Data = m_Data;
            SelectProjectPathData = LibrarySolution.ProjectDataFuncEx.GetProjectPath(PData);

            List<NameValue> NameValueDatas = new List<NameValue>();
            // An empty Data list gives an empty selector and no entry is loaded. FILLData then
            // stays unset until Load is called directly.
            for(int i=0;i<Data.Count;i++)
            {
                if (DIsplayData.Length == 0) NameValueDatas.Add(new NameValue("FILL" + (i + 1).ToString(), i));
                else NameValueDatas.Add(new NameValue(DIsplayData[i], i));
            }
            this.txtfillnumber.ListData = NameValueDatas;
            // The selector text holds the value of the chosen item, an index into Data. Each
            // change reloads the whole editor for that entry, replacing every handler that Load
            // wired for the previous entry.
            this.txtfillnumber.EventTextChanged = (e) =>
            {
                int FillIndex = txtfillnumber.Text.ToInteger();
                // A parse result of -1 is ignored, and so is an index equal to Data.Count. Any
                // other value outside 0 to Count-1 would throw when Data is indexed.
                if (FillIndex == -1) return;
                if (FillIndex == Data.Count) return;
                Load(Data[FillIndex], FillIndex);
            };

            // Writing "0" selects the first fill. The text-changed handler above is the only path
            // here that then calls Load for Data[0].
            if (NameValueDatas.Count != 0)
            {
                if (NameValueDatas.Count == 2)
                {
                    txtfillnumber.Text = "0";
                }
                else
                {
                    txtfillnumber.Text = "0";
                }
            }

            // With zero or one fill there is nothing to choose, so the selector is hidden. The
            // first entry is still loaded through the assignment above.
            if (!(Data.Count > 1)) txtfillnumber.Visibility = System.Windows.Visibility.Collapsed;
            else txtfillnumber.Visibility = System.Windows.Visibility.Visible;
        }

        /// <summary>
        /// Binds one FillSetting to the editor. The fill-mode handler is wired first, then the mode
        /// text is written, which builds the matching panel. After that the mask and blink editors
        /// are loaded. Every handler here is assigned rather than added, so a later Load replaces
        /// the earlier wiring instead of stacking on it.
        /// </summary>
        public void Load(LibrarySolution.FillSetting m_Data, int m_Index)
        {
            this.FILLData = m_Data;
            Index = m_Index;
            this.txtexfillmode.ListData = FILLDatas;
            this.txtexfillmode.EventTextChanged = (exx) =>
            {
                // The mode selector's text is the integer value of a FillMode.
                LibrarySolution.FillMode ChangeEventType = (LibrarySolution.FillMode)exx.Text.ToInteger();
                // The change event fires only when the mode really differs. Writing the current
                // mode at the end of Load therefore rebuilds the panel without reporting a change.
                if (ChangeEventType != FILLData.FillMode)
                {
                    LibrarySolution.FillSetting Before = new LibrarySolution.FillSetting();
                    // CopyHwCommStruct takes the snapshot before FillMode is written. The empty
                    // FillSetting made on the line above is replaced by this copy.
                    Before = iasm.Convert.CopyHwCommStruct<LibrarySolution.FillSetting>(this.FILLData);

                    FILLData.FillMode = ChangeEventType;
                    FireEventChange(Before);
                }

                // From here on, FillMode already holds the chosen mode, so this switch sets up the
                // panel for the new mode.
                switch (this.FILLData.FillMode)
                {
                    // None hides both the mask editor and any open mode panel, and clears
                    // CurrentGrid. The next mode then takes the "nothing shown" branch.
                    case LibrarySolution.FillMode.None:
                        this.userMask.Visibility = System.Windows.Visibility.Collapsed;
                        if (CurrentGrid != null) CurrentGrid.Visibility = System.Windows.Visibility.Collapsed;
                        CurrentGrid = null;
                        break;
                    case LibrarySolution.FillMode.SOLID:
                        // The mask editor is shown for solid, gradient, pattern, image, vector,
                        // GIF and default-library fills. It is hidden for None, parts library and
                        // base shape.
                        this.userMask.Visibility = System.Windows.Visibility.Visible;
                        // Every mode case follows this swap pattern: hide the grid CurrentGrid
                        // points at, show the mode's own grid, and store it. Skipping the hide
                        // step would leave two panels visible at once.
                        if (CurrentGrid == null)
                        {
                            CurrentGrid = grSolid;
                            CurrentGrid.Visibility = System.Windows.Visibility.Visible;
                        }
                        else
                        {
                            CurrentGrid.Visibility = System.Windows.Visibility.Collapsed;
                            grSolid.Visibility = System.Windows.Visibility.Visible;
                            CurrentGrid = grSolid;
                        }


                        // SETColorSelectedMode decides TextInputMode from the project, so the
                        // checks below must run after it.
                        this.txtexSolidColor.SETColorSelectedMode(PData);

                        // The lambdas below capture this local. EventOpen reloads it when the
                        // picker opens, so EventClose can report the colour from the start of that
                        // picker session as the "before" value. That gives one change event per
                        // session, not one per colour step.
                        System.Drawing.Color BeforeColor = FILLData.SolidColor;
                        // Picker open and close hooks are wired only for the Color and
                        // SYSTEMMEDIACOLOR input modes. In any other mode only the text handler
                        // below applies, and it does not raise the change event.
                        if (this.txtexSolidColor.TextInputMode == InputMode.Color)
                        {
                            this.txtexSolidColor.Control_ColorPicker.EventOpen = (ex) =>
                            {
                                BeforeColor = FILLData.SolidColor;
                            };

                            this.txtexSolidColor.Control_ColorPicker.EventClose = (ex) =>
                            {
                                LibrarySolution.FillSetting Before = new LibrarySolution.FillSetting();
                                Before = iasm.Convert.CopyHwCommStruct<LibrarySolution.FillSetting>(this.FILLData);
                                Before.SolidColor = BeforeColor;
                                FireEventChange(Before);
                            };
                        }
                        else if(this.txtexSolidColor.TextInputMode == InputMode.SYSTEMMEDIACOLOR)
                        {
                            this.txtexSolidColor.Control_ColorPicker.EventOpen = (ex) =>
                            {
                                BeforeColor = FILLData.SolidColor;
                            };

                            this.txtexSolidColor.Control_ColorPicker.EventClose = (ex) =>
                            {
                                LibrarySolution.FillSetting Before = new LibrarySolution.FillSetting();
                                Before = iasm.Convert.CopyHwCommStruct<LibrarySolution.FillSetting>(this.FILLData);
                                Before.SolidColor = BeforeColor;
                                FireEventChange(Before);
                            };
                        }

                        this.txtexSolidColor.EventTextChanged = (e) =>
                        {
                            // Parses the box text as an ARGB colour.
                            System.Drawing.Color AfterColor = this.txtexSolidColor.Text.ToStringARGBToColor();

                            // Compares A, R, G and B one by one rather than with Color equality.
                            // System.Drawing.Color equality also looks at named-colour state, so
                            // Color.Black and FromArgb(255,0,0,0) would count as different.
                            if (AfterColor.A != FILLData.SolidColor.A || AfterColor.R != FILLData.SolidColor.R || AfterColor.G != FILLData.SolidColor.G || AfterColor.B != FILLData.SolidColor.B)
                            {
                                // Before the control is loaded, a differing colour is neither
                                // stored nor drawn.
                                if (!this.IsLoaded) return;
                                FILLData.SolidColor = AfterColor;
                                // Redraws the shape straight away. The undo-style event for this
                                // edit is raised only when the picker closes.
                                item.RefreshItem();
                            }
                        };
                        // Shows the stored colour in the box, converted to media-colour text. When
                        // it matches FILLData, the component check above makes this write have no
                        // effect.
                        this.txtexSolidColor.Text = FILLData.SolidColor.ToSystemColorTransMediaColor();
                        break;
                    case LibrarySolution.FillMode.Gradient:
                        this.userMask.Visibility = System.Windows.Visibility.Visible;
                        if (CurrentGrid == null)
                        {
                            CurrentGrid = grgradient;
                            CurrentGrid.Visibility = System.Windows.Visibility.Visible;
                        }
                        else
                        {
                            CurrentGrid.Visibility = System.Windows.Visibility.Collapsed;
                            grgradient.Visibility = System.Windows.Visibility.Visible;
                            CurrentGrid = grgradient;
                        }
                        System.Windows.Media.Color[] mRefGradationColor = null;
                        // The gradient editor here works on exactly two stops. Any other colour
                        // count, including a null array, resets the fill to stops 0 and 1 running
                        // from black to blue. This reset writes into FILLData without raising the
                        // change event.
                        if (FILLData.GridentColors != null && FILLData.GridentColors.Length == 2)
                        {
                            mRefGradationColor = new System.Windows.Media.Color[FILLData.GridentColors.Length];
                            for (int i = 0; i < FILLData.GridentColors.Length; i++) mRefGradationColor[i] = FILLData.GridentColors[i].ToMediaColor();
                        }
                        else
                        {
                            // Assumes GridentPoints already exists. The list is cleared and
                            // refilled rather than replaced.
                            FILLData.GridentPoints.Clear();
                            FILLData.GridentPoints.Add(0);
                            FILLData.GridentPoints.Add(1);
                            FILLData.GridentColors = new System.Drawing.Color[] 
                            { 
                                System.Drawing.Color.Black,
                                System.Drawing.Color.Blue
                            };
                            mRefGradationColor = new System.Windows.Media.Color[FILLData.GridentColors.Length];
                            for (int i = 0; i < FILLData.GridentColors.Length; i++) mRefGradationColor[i] = FILLData.GridentColors[i].ToMediaColor();
                        }
                        // These hold the array and list references from before editing.
                        // ItemChangedEvent assigns a new colour array, so the saved array
                        // reference keeps the earlier colours.
                        System.Drawing.Color[] BeforeColor2 = FILLData.GridentColors;

                        HwCommList<double> BeforeOffset = FILLData.GridentPoints;

                        // When the gradient popup closes, the current state is reported with the
                        // colours and offsets saved when it opened.
                        this.txtexgp.EventClose = (ex) =>
                        {
                            if (!this.IsLoaded) return;

                            LibrarySolution.FillSetting Before = new LibrarySolution.FillSetting();
                            Before = iasm.Convert.CopyHwCommStruct<LibrarySolution.FillSetting>(this.FILLData);
                            Before.GridentColors = BeforeColor2;
                            Before.GridentPoints = BeforeOffset;
                            FireEventChange(Before);
                        };
                        // Refreshes the saved references at the start of each popup session, so
                        // each close reports only that session's changes.
                        this.txtexgp.EventOpen = (ex) =>
                        {
                            BeforeColor2 = FILLData.GridentColors;
                            BeforeOffset = FILLData.GridentPoints;
                        };
                        this.txtexgp.DataLoad(mRefGradationColor, FILLData.GridentPoints, 2);
                        // Called for each gradient edit. It rebuilds the drawing-colour array
                        // channel by channel from the media colours, takes the offset list as
                        // given, and redraws without raising the change event.
                        this.txtexgp.ItemChangedEvent = new Action<System.Windows.Media.Color[], HwCommList<double>>((itemcolor, itemoffset) =>
                        {
                            FILLData.GridentColors = new System.Drawing.Color[itemcolor.Length];
                            for (int no = 0; no < FILLData.GridentColors.Length; no++) FILLData.GridentColors[no] = System.Drawing.Color.FromArgb(itemcolor[no].A, itemcolor[no].R, itemcolor[no].G, itemcolor[no].B);
                            FILLData.GridentPoints = itemoffset;

                            item.RefreshItem();
                        });
                        break;
                    case LibrarySolution.FillMode.Pattern:
                        this.userMask.Visibility = System.Windows.Visibility.Visible;
                        if (CurrentGrid == null)
                        {
                            CurrentGrid = grPattern;
                            CurrentGrid.Visibility = System.Windows.Visibility.Visible;
                        }
                        else
                        {
                            CurrentGrid.Visibility = System.Windows.Visibility.Collapsed;
                            grPattern.Visibility = System.Windows.Visibility.Visible;
                            CurrentGrid = grPattern;
                        }

                        // Creates an empty pattern setting if none exists, so the pattern editor
                        // always gets a non-null object to edit.
                        if (FILLData.Pattern == null) FILLData.Pattern = new LibrarySolution.PatternSetting();
                        this.urpattern.Load(FILLData.Pattern, PData, item);
                        // The pattern editor reports only its own PatternSetting. It is placed
                        // into a copy of the whole fill so listeners always get a full
                        // FillSetting.
                        this.urpattern.EventPropertyChanged = (LibrarySolution.PatternSetting Before) =>
                        {
                            LibrarySolution.FillSetting NewBefore = new LibrarySolution.FillSetting();
                            NewBefore = iasm.Convert.CopyHwCommStruct<LibrarySolution.FillSetting>(this.FILLData);
                            NewBefore.Pattern = Before;
                            FireEventChange(NewBefore);
                        };
                        break;
                    case LibrarySolution.FillMode.IMAGE:
                        this.userMask.Visibility = System.Windows.Visibility.Visible;
                        if (CurrentGrid == null)
                        {
                            CurrentGrid = grImageLibrary;
                            CurrentGrid.Visibility = System.Windows.Visibility.Visible;
                        }
                        else
                        {
                            CurrentGrid.Visibility = System.Windows.Visibility.Collapsed;
                            grImageLibrary.Visibility = System.Windows.Visibility.Visible;
                            CurrentGrid = grImageLibrary;
                        }

                        this.txtexIMGStretch.ListData = Image_ImageLayoutModes;
                        // Changing the image layout stores the new mode and reports the old state.
                        // The preview's Stretch is set to Fill whatever layout is chosen.
                        this.txtexIMGStretch.EventTextChanged = (ex) =>
                        {
                            ImageLayoutMode ChangeEventType = (LibrarySolution.ImageLayoutMode)ex.Text.ToInteger();
                            if (ChangeEventType != FILLData.ImageLayout)
                            {
                                LibrarySolution.FillSetting Before = new LibrarySolution.FillSetting();
                                Before = iasm.Convert.CopyHwCommStruct<LibrarySolution.FillSetting>(this.FILLData);
                                FILLData.ImageLayout = ChangeEventType;
                                IMG.Stretch = System.Windows.Media.Stretch.Fill;
                                FireEventChange(Before);
                            }
                        };
                        // Writes the stored layout into the selector. Because it matches
                        // FILLData.ImageLayout, no change is reported.
                        this.txtexIMGStretch.Text = ((int)FILLData.ImageLayout).ToString();




                        if (FILLData.ResourceKey != 0) //생성되어 있을 경우
                        {
                            // Looks up the registered bitmap by resource key and the current fill
                            // mode. When nothing matches, the preview is cleared.
                            LibrarySolution.BitmapData Image = LibrarySolution.ProjectDataFuncEx.GetBitmapData(PData.AllBitmap, FILLData.ResourceKey, FILLData.FillMode);
                            if (Image != null)
                            {

                                // The project keeps its copy of the file under Path_Image, under
                                // the stored file name.
                                string sImagePath = SelectProjectPathData.Path_Image + Image.ImageFileName;
                                RefreshImagePreview(IMG, sImagePath);
                                RefreshImageInfo(FillMode.IMAGE, Image);
                            }
                            else
                            {
                                this.IMG.Source = null;
                            }
                        }
                        else
                        {
                            this.IMG.Source = null;
                        }
                        break;




                    case LibrarySolution.FillMode.VECTOR:
                        this.userMask.Visibility = System.Windows.Visibility.Visible;
                        if (CurrentGrid == null)
                        {
                            CurrentGrid = grVectorImageFile;
                            CurrentGrid.Visibility = System.Windows.Visibility.Visible;
                        }
                        else
                        {
                            CurrentGrid.Visibility = System.Windows.Visibility.Collapsed;
                            grVectorImageFile.Visibility = System.Windows.Visibility.Visible;
                            CurrentGrid = grVectorImageFile;
                        }
                        this.txtexVertorIMGStretch.ListData = Vector_ImageLayoutModes;
                        // Changing the vector layout stores the new value and reports the old
                        // state. The canvas is repainted even when the value has not changed.
                        this.txtexVertorIMGStretch.EventTextChanged = (ex) =>
                        {
                            ImageLayoutMode ChangeEventType = (LibrarySolution.ImageLayoutMode)ex.Text.ToInteger();
                            if (ChangeEventType != FILLData.VectorLayout)
                            {
                                LibrarySolution.FillSetting Before = new LibrarySolution.FillSetting();
                                Before = iasm.Convert.CopyHwCommStruct<LibrarySolution.FillSetting>(this.FILLData);

                                // Parses the selector text again, giving the same value as
                                // ChangeEventType.
                                FILLData.VectorLayout = (LibrarySolution.ImageLayoutMode)ex.Text.ToInteger();
                                FireEventChange(Before);
                            }
                            VectorIMG.Refresh();
                        };
                        this.txtexVertorIMGStretch.Text = ((int)FILLData.VectorLayout).ToString();




                        if (FILLData.ResourceKey != 0) //생성되어 있을 경우
                        {
                            LibrarySolution.BitmapData Image = LibrarySolution.ProjectDataFuncEx.GetBitmapData(PData.AllBitmap, FILLData.ResourceKey, FILLData.FillMode);
                            if (Image != null)
                            {
                                string sImagePath = SelectProjectPathData.Path_Image + Image.ImageFileName;



                                // The canvas Tag carries the file path that VectorIMG_LowPaint
                                // reads. It is set here only when the file exists on disk.
                                if (iasm.File.FileExist(sImagePath, true))
                            {
                                    VectorIMG.Tag = sImagePath;
                                    VectorIMG.Refresh();
                                }
                                RefreshImageInfo(FillMode.VECTOR, Image);
                            }
                            else
                            {
                                // A null Tag makes VectorIMG_LowPaint draw nothing on the next
                                // refresh.
                                VectorIMG.Tag = null;
                                VectorIMG.Refresh();
                            }
                        }
                        else
                        {
                            VectorIMG.Tag = null;
                            VectorIMG.Refresh();
                        }
                        break;
                    case LibrarySolution.FillMode.AnimationGIF:
                        this.userMask.Visibility = System.Windows.Visibility.Visible;
                        if (CurrentGrid == null)
                        {
                            CurrentGrid = grAnimationGIF;
                            CurrentGrid.Visibility = System.Windows.Visibility.Visible;
                        }
                        else
                        {
                            CurrentGrid.Visibility = System.Windows.Visibility.Collapsed;
                            grAnimationGIF.Visibility = System.Windows.Visibility.Visible;
                            CurrentGrid = grAnimationGIF;
                        }

                        // An animated GIF is previewed like a still image but in GIFIMG. Its
                        // layout has no selector here.
                        if (FILLData.ResourceKey != 0) //생성되어 있을 경우
                        {
                            LibrarySolution.BitmapData Image = LibrarySolution.ProjectDataFuncEx.GetBitmapData(PData.AllBitmap, FILLData.ResourceKey, FILLData.FillMode);
                            if (Image != null)
                            {
                                string sImagePath = SelectProjectPathData.Path_Image + Image.ImageFileName;
                                RefreshImagePreview(GIFIMG, sImagePath);
                                RefreshImageInfo(FillMode.AnimationGIF, Image);
                            }
                            else
                            {
                                this.GIFIMG.Source = null;
                            }
                        }
                        else
                        {
                            this.GIFIMG.Source = null;
                        }
                        break;
                    case LibrarySolution.FillMode.DefaultLibrary:
                        this.userMask.Visibility = System.Windows.Visibility.Visible;
                        if (CurrentGrid == null)
                        {
                            CurrentGrid = grDefaultLibrary;
                            CurrentGrid.Visibility = System.Windows.Visibility.Visible;
                        }
                        else
                        {
                            CurrentGrid.Visibility = System.Windows.Visibility.Collapsed;
                            grDefaultLibrary.Visibility = System.Windows.Visibility.Visible;
                            CurrentGrid = grDefaultLibrary;
                        }

                        this.txtdefaultlayout.ListData = DefaultLib_ImageLayoutModes;
                        // Changing the default-library layout stores the new value and reports the
                        // old state. The preview's Stretch is set to Fill whatever the choice.
                        this.txtdefaultlayout.EventTextChanged = (ex) =>
                        {
                            ImageLayoutMode ChangeEventType = (LibrarySolution.ImageLayoutMode)ex.Text.ToInteger();
                            if (ChangeEventType != FILLData.DefalutLibLayout)
                            {
                                LibrarySolution.FillSetting Before = new LibrarySolution.FillSetting();
                                Before = iasm.Convert.CopyHwCommStruct<LibrarySolution.FillSetting>(this.FILLData);
                                FILLData.DefalutLibLayout = ChangeEventType;
                                this.imgdefault.Stretch = System.Windows.Media.Stretch.Fill;
                                FireEventChange(Before);
                            }
                        };
                        this.txtdefaultlayout.Text = ((int)FILLData.DefalutLibLayout).ToString();




                        if (FILLData.ResourceKey != 0) //생성되어 있을 경우
                        {
                            LibrarySolution.BitmapData Image = LibrarySolution.ProjectDataFuncEx.GetBitmapData(PData.AllBitmap, FILLData.ResourceKey, FILLData.FillMode);
                            if (Image != null)
                            {
                                string sImagePath = SelectProjectPathData.Path_Image + Image.ImageFileName;
                                RefreshImagePreview(this.imgdefault, sImagePath);
                                RefreshImageInfo(FillMode.DefaultLibrary, Image);
                            }
                            else
                            {
                                imgdefault.Source = null;
                            }
                        }
                        else
                        {
                            imgdefault.Source = null;
                        }
                        break;
                    case LibrarySolution.FillMode.PartsLibrary:
                        // Parts use PartLibraryKey instead of ResourceKey, and read previews from
                        // Path_PartsTemp. There is no zero-key check. If the lookup finds nothing,
                        // the preview keeps what it last showed.
                        this.userMask.Visibility = System.Windows.Visibility.Collapsed;
                        if (CurrentGrid == null)
                        {
                            CurrentGrid = grPartsLibrary;
                            CurrentGrid.Visibility = System.Windows.Visibility.Visible;
                        }
                        else
                        {
                            CurrentGrid.Visibility = System.Windows.Visibility.Collapsed;
                            grPartsLibrary.Visibility = System.Windows.Visibility.Visible;
                            CurrentGrid = grPartsLibrary;
                        }

                        LibrarySolution.BitmapData Image2 = LibrarySolution.ProjectDataFuncEx.GetBitmapData(PData.AllBitmap, FILLData.PartLibraryKey, FILLData.FillMode);
                        if (Image2 != null)
                        {
                            string sImagePath = SelectProjectPathData.Path_PartsTemp + Image2.ImageFileName;
                            RefreshImagePreview(this.imgParts, sImagePath);
                            RefreshImageInfo(FillMode.PartsLibrary, Image2);
                        }
                        //파츠 라이브러리
                        break;
                    case LibrarySolution.FillMode.BaseShape:
                        // Base shapes have two colour boxes, frame and flate, wired the same way
                        // as the solid colour. Picker sessions raise one change event each, while
                        // every text change writes the colour and redraws at once.
                        this.userMask.Visibility = System.Windows.Visibility.Collapsed;
                        if (CurrentGrid == null)
                        {
                            CurrentGrid = grBaseShape;
                            CurrentGrid.Visibility = System.Windows.Visibility.Visible;
                        }
                        else
                        {
                            CurrentGrid.Visibility = System.Windows.Visibility.Collapsed;
                            grBaseShape.Visibility = System.Windows.Visibility.Visible;
                            CurrentGrid = grBaseShape;
                        }

                        this.txtexFrame.SETColorSelectedMode(PData);
                        System.Drawing.Color BeforeBaseShapeFrameColor = FILLData.BaseShapeFrameColor;
                        if (this.txtexFrame.TextInputMode == InputMode.Color)
                        {
                            this.txtexFrame.Control_ColorPicker.EventOpen = (ex) =>
                            {
                                BeforeBaseShapeFrameColor = FILLData.BaseShapeFrameColor;
                            };

                            this.txtexFrame.Control_ColorPicker.EventClose = (ex) =>
                            {
                                LibrarySolution.FillSetting Before = new LibrarySolution.FillSetting();
                                Before = iasm.Convert.CopyHwCommStruct<LibrarySolution.FillSetting>(this.FILLData);
                                Before.BaseShapeFrameColor = BeforeBaseShapeFrameColor;
                                FireEventChange(Before);
                            };
                        }
                        else if (this.txtexFrame.TextInputMode == InputMode.SYSTEMMEDIACOLOR)
                        {
                            this.txtexFrame.Control_ColorPicker.EventOpen = (ex) =>
                            {
                                BeforeBaseShapeFrameColor = FILLData.BaseShapeFrameColor;
                            };

                            this.txtexFrame.Control_ColorPicker.EventClose = (ex) =>
                            {
                                LibrarySolution.FillSetting Before = new LibrarySolution.FillSetting();
                                Before = iasm.Convert.CopyHwCommStruct<LibrarySolution.FillSetting>(this.FILLData);
                                Before.BaseShapeFrameColor = BeforeBaseShapeFrameColor;
                                FireEventChange(Before);
                            };
                        }

                        this.txtexFrame.EventTextChanged = (ex) =>
                        {
                            // Unlike the solid colour, nothing is compared first. Every text
                            // change, including the initial write below, stores the colour and
                            // redraws the shape.
                            FILLData.BaseShapeFrameColor = ex.Text.ToStringARGBToColor();
                            item.RefreshItem();
                        };
                        this.txtexFrame.Text = FILLData.BaseShapeFrameColor.ToSystemColorTransMediaColor();


                        this.txtexFlate.SETColorSelectedMode(PData);
                        System.Drawing.Color BeforBaseShapeFlateColor = FILLData.BaseShapeFlateColor;
                        if (this.txtexFlate.TextInputMode == InputMode.Color)
                        {
                            this.txtexFlate.Control_ColorPicker.EventOpen = (ex) =>
                            {
                                BeforBaseShapeFlateColor = FILLData.BaseShapeFlateColor;
                            };

                            this.txtexFlate.Control_ColorPicker.EventClose = (ex) =>
                            {
                                LibrarySolution.FillSetting Before = new LibrarySolution.FillSetting();
                                Before = iasm.Convert.CopyHwCommStruct<LibrarySolution.FillSetting>(this.FILLData);
                                Before.BaseShapeFlateColor = BeforBaseShapeFlateColor;
                                FireEventChange(Before);
                            };
                        }
                        else if (this.txtexFlate.TextInputMode == InputMode.SYSTEMMEDIACOLOR)
                        {
                            this.txtexFlate.Control_ColorPicker.EventOpen = (ex) =>
                            {
                                BeforBaseShapeFlateColor = FILLData.BaseShapeFlateColor;
                            };

                            this.txtexFlate.Control_ColorPicker.EventClose = (ex) =>
                            {
                                LibrarySolution.FillSetting Before = new LibrarySolution.FillSetting();
                                Before = iasm.Convert.CopyHwCommStruct<LibrarySolution.FillSetting>(this.FILLData);
                                Before.BaseShapeFlateColor = BeforBaseShapeFlateColor;
                                FireEventChange(Before);
                            };
                        }

                        this.txtexFlate.EventTextChanged = (ex) =>
                        {
                            FILLData.BaseShapeFlateColor = ex.Text.ToStringARGBToColor();
                            item.RefreshItem();
                        };
                        this.txtexFlate.Text = FILLData.BaseShapeFlateColor.ToSystemColorTransMediaColor();
                        break;
                }
            };

            // The mode panel is built only inside the handler above, so this write has to come
            // after that handler is assigned.
            this.txtexfillmode.Text = ((int)this.FILLData.FillMode).ToString();

            // Creates an empty mask setting if there is none, so the mask editor gets a non-null
            // object to edit. The same is done for blink below.
            if (FILLData.Mask == null) FILLData.Mask = new LibrarySolution.MaskSetting();
            this.userMask.Load(FILLData.Mask);
            // The mask editor reports only the old MaskSetting. It is placed into a copy of the
            // whole fill, as is done for patterns.
            this.userMask.EventPropertyChanged = (LibrarySolution.MaskSetting Before) =>
            {
                LibrarySolution.FillSetting NewBefore = new LibrarySolution.FillSetting();
                NewBefore = iasm.Convert.CopyHwCommStruct<LibrarySolution.FillSetting>(FILLData);
                NewBefore.Mask = Before;
                FireEventChange(NewBefore);
            };

            if (FILLData.BlinkEffect == null) FILLData.BlinkEffect = new LibrarySolution.BlinkSetting();
            this.usercomm.Load(FILLData.BlinkEffect);
            // The blink editor reports only the old BlinkSetting. It is placed into a copy of the
            // whole fill before being passed on.
            this.usercomm.EventPropertyChanged = (LibrarySolution.BlinkSetting Before) =>
            {

                LibrarySolution.FillSetting NewBefore = new LibrarySolution.FillSetting();
                NewBefore = iasm.Convert.CopyHwCommStruct<LibrarySolution.FillSetting>(FILLData);
                NewBefore.BlinkEffect = Before;
                FireEventChange(NewBefore);
            };
        }

        /// <summary>
        /// Builds an OpenFileDialog filter made of label|pattern pairs. When a language is set, the
        /// result is "All
        /// Images|*.JPG;*.JPEG;*.BMP;*.PNG|JPG(*.Jpg,*.Jpeg)|*.jpg;*.jpeg|BMP(*.Bmp)|*.bmp|PNG(*.Png)|*.png".
        /// With no language, the first label and the " image" suffix come from app resources.
        /// </summary>
        public string PictureFileFilter()
        {
            System.IO.StringWriter SWFILE = new System.IO.StringWriter();
            string ModeLabel = "JPG";
            ModeLabel = ModeLabel + ",BMP";
            ModeLabel = ModeLabel + ",PNG";

            string ModeFilter = "*.JPG";
            ModeFilter = ModeFilter + ",*.JPEG";
            ModeFilter = ModeFilter + ",*.BMP";
            ModeFilter = ModeFilter + ",*.PNG";

            string SELECTMODE = iasm.Module.GetAppResource("__SYS_0584", "지원되는 모든 형식");
            string IIIG = " " + iasm.Module.GetAppResource("__SYS_0046", "이미지");

            // With a non-empty language the first label is fixed English text and the suffix after
            // each format name is dropped.
            if (iasm.Language != "")
            {
                SELECTMODE = "All Images";
                IIIG = "";
            }
            // The dialog expects several patterns in one entry to be separated by ';', so the
            // comma-joined list is converted here.
            SWFILE.Write(SELECTMODE + "|" + ModeFilter.Replace(",", ";"));

            SWFILE.Write("|JPG" + IIIG + "(*.Jpg,*.Jpeg)|*.jpg;*.jpeg");
            SWFILE.Write("|BMP" + IIIG + "(*.Bmp)|*.bmp");
            SWFILE.Write("|PNG" + IIIG + "(*.Png)|*.png");

            return (SWFILE).ToTrim();
        }



        #region Event 
        /// <summary>
        /// Registers a picture as the image fill. If the project already holds the same file, it is
        /// reused. Otherwise a new BitmapData gets the next image number, is added to AllBitmap,
        /// and the file is converted into the project image folder. The fill's key changes only
        /// when the chosen bitmap differs, and only then is a change reported.
        /// </summary>
        private void btnIMGpath_Click(object sender, MouseButtonEventArgs e)
        {
            Microsoft.Win32.OpenFileDialog d = new OpenFileDialog();
            d.Filter = PictureFileFilter();



            if (d.ShowDialog() == true)
            {
                bool AddCheck = false;
                LibrarySolution.BitmapData Image = new LibrarySolution.BitmapData();
                // Set before the existence check, because the check receives Image by ref and may
                // replace it with the existing entry.
                Image.ImageSaveType = PData.CommonSetting.AssistanceSetting.ImageColor;
                // Returns true when the project already holds this file, leaving Image filled with
                // that entry. AddCheck then skips the conversion below.
                if (LibrarySolution.ProjectDataFuncEx.ProjectIMGFileExitsCheck(d.FileName, PData, ref Image, false))
                {
                    AddCheck = true;
                }
                else
                {
                    AddCheck = false;
                    Image = LibrarySolution.ProjectDataFuncEx.CreateBitmapData(LibrarySolution.ProjectDataFuncEx.AlignIMGNo(PData), FillMode.IMAGE, d.FileName, "");
                    PData.AllBitmap.Add(Image);
                }

                uint Key = Image.ImageKey;
                // Picking the picture that is already assigned leaves the key alone and reports
                // nothing. The preview is still refreshed.
                if (FILLData.ResourceKey != Key)
                {
                    LibrarySolution.FillSetting Before = new LibrarySolution.FillSetting();

                    Before = iasm.Convert.CopyHwCommStruct<LibrarySolution.FillSetting>(this.FILLData);
                    Before.ResourceKey = FILLData.ResourceKey;

                    FILLData.ResourceKey = Image.ImageKey;
                    FireEventChange(Before);
                }

                string TargetPath = SelectProjectPathData.Path_Image + Image.ImageFileName;
                if (!AddCheck)
                {
                    // Only new entries are converted. The file is rewritten in the project's image
                    // colour format at the target machine's resolution. This runs after the change
                    // event has already gone out.
                    LibrarySolution.LeadTools.ConvertImageSave(d.FileName, TargetPath, PData.CommonSetting.AssistanceSetting.ImageColor, new System.Windows.Size(PData.TargetMachine.ResolutionsWidth, PData.TargetMachine.ResolutionsHeight));
                    Image.ImageSaveType = PData.CommonSetting.AssistanceSetting.ImageColor;
                }




                RefreshImagePreview(this.IMG, TargetPath);
                RefreshImageInfo(LibrarySolution.FillMode.IMAGE, Image);
            }
        }

        /// <summary>
        /// Paints the vector preview. The file path comes from VectorIMG.Tag, and nothing is drawn
        /// when the fill has no resource key or the Tag is null. The image is stretched over the
        /// canvas's whole render size.
        /// </summary>
        private void VectorIMG_LowPaint(ImageCanvas.DrawOnRender e)
        {
            if (FILLData.ResourceKey != 0)
            {
                if (VectorIMG.Tag == null) return;
                string FilePath = VectorIMG.Tag.ToString();
                System.Windows.Media.ImageBrush setWallPaper = new System.Windows.Media.ImageBrush();
                if (FILLData.FillMode == FillMode.VECTOR)
                {
                    // For vector fills the EMF file is turned into a bitmap first. If that returns
                    // null, the empty brush made above is drawn instead.
                    BitmapSource bitmap = ixsaFen.Picture.EMFToBitmapSource(FilePath);
                    if (bitmap != null) setWallPaper = new ImageBrush(bitmap);
                }
                else
                {
                    setWallPaper  = ixsaFen.Picture.ImageBrushToPath(FilePath , BitmapCreateOptions.IgnoreImageCache, BitmapCacheOption.OnLoad);
                }

                setWallPaper.Stretch = System.Windows.Media.Stretch.Fill;

                e.gr.DrawRectangle(setWallPaper, null, new System.Windows.Rect(VectorIMG.RenderSize));
            }
        }

        /// <summary>
        /// Registers an EMF or WMF file as the vector fill, with the same reuse-or-add steps as the
        /// picture button. New files are copied byte for byte instead of converted. The canvas Tag
        /// is then pointed at the project copy so the paint handler draws it.
        /// </summary>
        private void btnVertorIMGpath_Click(object sender, MouseButtonEventArgs e)
        {
            Microsoft.Win32.OpenFileDialog d = new OpenFileDialog();
            d.Filter = "Vertor files | *.emf;*.wmf";

            if (d.ShowDialog().Value)
            {
                bool AddCheck = false;
                LibrarySolution.BitmapData Image = new LibrarySolution.BitmapData();
                if (LibrarySolution.ProjectDataFuncEx.ProjectIMGFileExitsCheck(d.FileName, PData, ref Image, false))
                {
                    AddCheck = true;
                }
                else
                {
                    AddCheck = false;
                    Image = LibrarySolution.ProjectDataFuncEx.CreateBitmapData(LibrarySolution.ProjectDataFuncEx.AlignIMGNo(PData), FillMode.VECTOR, d.FileName, "");
                    PData.AllBitmap.Add(Image);
                }

                uint Key = Image.ImageKey;
                if (Key != FILLData.ResourceKey)
                {
                    LibrarySolution.FillSetting Before = new LibrarySolution.FillSetting();
                    Before = iasm.Convert.CopyHwCommStruct<LibrarySolution.FillSetting>(this.FILLData);
                    Before.ResourceKey = FILLData.ResourceKey;

                    FILLData.ResourceKey = Image.ImageKey;
                    FireEventChange(Before);
                }

                // For vectors the stored file name is upper-cased when building the target path.
                string TargetPath = SelectProjectPathData.Path_Image + Image.ImageFileName.ToUpper();
                if (!AddCheck)
                    iasm.File.CopyFile(d.FileName, TargetPath, true);



                // Points the paint handler at the project copy, then repaints.
                VectorIMG.Tag = TargetPath;
                VectorIMG.Refresh();

                RefreshImageInfo(LibrarySolution.FillMode.DefaultLibrary, Image);
            }
        }

        /// <summary>
        /// Registers a GIF as the animated fill, with the same reuse-or-add steps as the picture
        /// button. A new file is copied unchanged rather than passed through the still-image
        /// conversion.
        /// </summary>
        private void btnGIFFind_Click(object sender, MouseButtonEventArgs e)
        {
            Microsoft.Win32.OpenFileDialog d = new OpenFileDialog();
            d.Filter = "GIF files (*.gif) | *.gif";

            if (d.ShowDialog() == true)
            {
                bool AddCheck = false;
                LibrarySolution.BitmapData Image = new LibrarySolution.BitmapData();
                if (LibrarySolution.ProjectDataFuncEx.ProjectIMGFileExitsCheck(d.FileName, PData, ref Image, false))
                {
                    AddCheck = true;
                }
                else
                {
                    AddCheck = false;
                    Image = LibrarySolution.ProjectDataFuncEx.CreateBitmapData(LibrarySolution.ProjectDataFuncEx.AlignIMGNo(PData), FillMode.AnimationGIF, d.FileName, "");
                    PData.AllBitmap.Add(Image);
                }

                uint Key = Image.ImageKey;
                if (Key != FILLData.ResourceKey)
                {
                    LibrarySolution.FillSetting Before = new LibrarySolution.FillSetting();
                    Before = iasm.Convert.CopyHwCommStruct<LibrarySolution.FillSetting>(this.FILLData);
                    Before.ResourceKey = FILLData.ResourceKey;

                    FILLData.ResourceKey = Key;
                    FireEventChange(Before);
                }

                string TargetPath = SelectProjectPathData.Path_Image + Image.ImageFileName.ToUpper();
                if (!AddCheck)
                    iasm.File.CopyFile(d.FileName, TargetPath, true);




                RefreshImagePreview(this.GIFIMG, TargetPath);
                RefreshImageInfo(LibrarySolution.FillMode.AnimationGIF, Image);
            }
        }

        /// <summary>
        /// Opens the GIF tool on the project's copy of the assigned GIF. When the tool returns
        /// true, the preview is reloaded from the same path. The fill's key is not changed. A
        /// message is shown when no GIF is registered for the key or its file is missing.
        /// </summary>
        private void btnGifEdit_Click(object sender, MouseButtonEventArgs e)
        {
            LibrarySolution.BitmapData Image = LibrarySolution.ProjectDataFuncEx.GetBitmapData(PData.AllBitmap, FILLData.ResourceKey, FillMode.AnimationGIF);
            if (Image != null)
            {
                string FilePath = SelectProjectPathData.Path_Image + Image.ImageFileName;
                if (iasm.File.FileExist(FilePath, true))
                {
                    FrmGIFAnimationTool FrmGIFAnimationTool = new FrmGIFAnimationTool();
                    FrmGIFAnimationTool.Owner = System.Windows.Window.GetWindow(this);
                    FrmGIFAnimationTool.Load(FilePath);
                    if (FrmGIFAnimationTool.ShowDialog() == true)
                    {

                        RefreshImagePreview(this.GIFIMG, FilePath);
                        RefreshImageInfo(LibrarySolution.FillMode.AnimationGIF, Image);
                    }
                }
                else
                {
                    MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_0585", "GIF 파일이 존재 하지 않습니다."), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
                }
            }
            else
            {
                MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_0586", "GIF 이미지 파일이 선택 되지 않았습니다."), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
            }
        }

        /// <summary>
        /// Picks an image from the base-image library, passing the current bitmap as the starting
        /// selection. The chosen path then goes through the same reuse-or-add, key update and
        /// conversion steps as the picture button.
        /// </summary>
        private void btndefaultselected_Click(object sender, MouseButtonEventArgs e)
        {
            FrmLibrarySelect FrmLibrarySelect = new FrmLibrarySelect(PData, LibrarySolution.LibraryTypes.BASEIMAGE, LibrarySolution.ProjectDataFuncEx.GetBitmapData(PData.AllBitmap, FILLData.ResourceKey, FILLData.FillMode));
            FrmLibrarySelect.Owner = System.Windows.Window.GetWindow(this);
            if (FrmLibrarySelect.ShowDialog() == true)
            {
                bool AddCheck = false;
                LibrarySolution.BitmapData Image = new LibrarySolution.BitmapData();
                Image.ImageSaveType = PData.CommonSetting.AssistanceSetting.ImageColor;
                if (LibrarySolution.ProjectDataFuncEx.ProjectIMGFileExitsCheck(FrmLibrarySelect.SelectPath, PData, ref Image, false))
                {
                    AddCheck = true;
                }
                else
                {
                    AddCheck = false;
                    Image = LibrarySolution.ProjectDataFuncEx.CreateBitmapData(LibrarySolution.ProjectDataFuncEx.AlignIMGNo(PData), FillMode.DefaultLibrary, FrmLibrarySelect.SelectPath, "");

                    // Set again after CreateBitmapData because that call returns a new object,
                    // replacing the one prepared before the existence check.
                    Image.ImageSaveType = PData.CommonSetting.AssistanceSetting.ImageColor;
                    PData.AllBitmap.Add(Image);
                }

                uint Key = Image.ImageKey;
                if(Key != FILLData.ResourceKey)
                {
                    LibrarySolution.FillSetting Before = new LibrarySolution.FillSetting();
                    Before = iasm.Convert.CopyHwCommStruct<LibrarySolution.FillSetting>(this.FILLData);
                    Before.ResourceKey = FILLData.ResourceKey;

                    FILLData.ResourceKey = Image.ImageKey;
                    FireEventChange(Before);
                }


                string TargetPath = SelectProjectPathData.Path_Image + Image.ImageFileName;
                if (!AddCheck)
                {
                    LibrarySolution.LeadTools.ConvertImageSave(FrmLibrarySelect.SelectPath, TargetPath, PData.CommonSetting.AssistanceSetting.ImageColor, new System.Windows.Size(PData.TargetMachine.ResolutionsWidth, PData.TargetMachine.ResolutionsHeight));
                    Image.ImageSaveType = PData.CommonSetting.AssistanceSetting.ImageColor;
                }

                RefreshImagePreview(this.imgdefault, TargetPath);
                RefreshImageInfo(LibrarySolution.FillMode.DefaultLibrary, Image);
            }
        }

        /// <summary>
        /// Picks a part from the object library and assigns it through PartLibraryKey. The part is
        /// first checked against the last draw panel's project and screen. An already registered
        /// part is reused by its object key. Otherwise the library file is loaded and converted,
        /// saved into the project's parts folder, and its drawable shapes are cached on the
        /// project.
        /// </summary>
        private void btnpartselected_Click(object sender, MouseButtonEventArgs e)
        {
            FrmLibrarySelect FrmLibrarySelect = new FrmLibrarySelect(PData, LibrarySolution.LibraryTypes.Parts, LibrarySolution.ProjectDataFuncEx.GetBitmapData(PData.AllBitmap, FILLData.PartLibraryKey, FILLData.FillMode));
            FrmLibrarySelect.Owner = System.Windows.Window.GetWindow(this);
            if (FrmLibrarySelect.ShowDialog() == true)
            {
                string TargetPath = FrmLibrarySelect.ToTalObjectPath;

                LibrarySolution.ObjectLibraryInfo Info = LibrarySolution.LibraryFunc.ObjectInfoLoad(TargetPath);
                string ERRM = "";
                // If the part holds shapes the target screen does not support, the message
                // includes the reason text from the check and nothing is assigned.
                if (!main.ObjectLibraryAddCheck(main.LastDrawPanel.SelectProjectData, main.LastDrawPanel.Screen, Info, ref ERRM))
                {
                    MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_0587", "지원하지 않는 도형이 포함 되어 있습니다.") + " " + ERRM,
                        System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
                    return;
                }

                LibrarySolution.BitmapData Image = new LibrarySolution.BitmapData();
                // Finds an existing registration by the library object key. When found, Image
                // holds that entry and only the fill's key is updated.
                if (LibrarySolution.ProjectDataFuncEx.ProjectIMGPARTExitsCheck(PData, Info.ObjectKey, ref Image))
                {
                   uint Key = Image.ImageKey;
                    if (Key != FILLData.ResourceKey) //동일한 파츠게 아닐경우
                    {
                        LibrarySolution.FillSetting Before = new LibrarySolution.FillSetting();
                        Before = iasm.Convert.CopyHwCommStruct<LibrarySolution.FillSetting>(this.FILLData);
                        Before.PartLibraryKey = FILLData.PartLibraryKey;

                        FILLData.PartLibraryKey = Key;
                        FireEventChange(Before);
                   }
                }
                else
                {
                    
                    // The folder path is joined straight to the file name, so ToTalObjectPath has
                    // to end with a separator for this to point inside the folder.
                    String SOurceFilePath = TargetPath + "Object." + PROJECTDEFINE.ObjectLibraryExt;
                    if (iasm.File.FileExist(SOurceFilePath, true))
                    {
                        String ThumbFile = TargetPath + "thumb.png";
                        // A new part number is taken before the change event, so listeners already
                        // see the new key. The AllBitmap entry is added a few lines later.
                        Image.ImageKey = ProjectDataFuncEx.AlignPartNo(PData);

                        LibrarySolution.FillSetting Before = new LibrarySolution.FillSetting();
                        Before = iasm.Convert.CopyHwCommStruct<LibrarySolution.FillSetting>(this.FILLData);
                        Before.PartLibraryKey = FILLData.PartLibraryKey;

                        FILLData.PartLibraryKey = Image.ImageKey;
                        FireEventChange(Before);

                        Image.ImageType = FillMode.PartsLibrary;
                        // The stored file name is the new key as a hex file name with a .PTS
                        // extension, upper-cased. Both the saved part and its thumbnail copy use
                        // this name.
                        Image.ImageFileName = sydetro.ExtensionNumber.ToHexFileName(Image.ImageKey.ToInteger(), ".PTS").ToUpper();
                        Image.ImageInfo = Info.ObjectKey;

                        String Info1 = iasm.File.GetFileLastPath(TargetPath);
                        String Info2 = iasm.File.GetFilePathOneParent(TargetPath);
                        String Info3 = iasm.File.GetFileLastPath(Info2);
                        // A lookup text joined with "@" from the two folder names that the file
                        // helpers return for the library path.
                        Image.ImageHashKey = Info3 + "@" + Info1;

                        Image.ImageFileSize = (UInt64)iasm.File.GetFileSize(SOurceFilePath);//라이브러리 사이즈
                        Size sz = iasm.Picture.GetImageWidth(ThumbFile);
                        Image.ImageWidth = sz.Width;//라이브러리 넓이
                        Image.ImageHeight = sz.Height;//라이브러리 높이

                        // The entry is added before the library file is read. If loading fails in
                        // the try blocks below, the entry and the new PartLibraryKey stay in place
                        // and only a stack trace is shown.
                        PData.AllBitmap.Add(Image);

                        try
                        {
                            LibrarySolution.ObjectLibrary obj = HwCommStruct.FromByteSW<LibrarySolution.ObjectLibrary>(iasm.File.OpenBinary(SOurceFilePath, false));
                            // Each stored object is converted for this project before the image
                            // check and the save below, so the saved part holds converted objects.
                            for (int j = 0; j < obj.Infos.Count; j++) LibrarySolution.ObjectFunc.TransObjectConvert(PData, obj.Infos[j]);


                            // Handles the image resources that library objects use in image,
                            // vector, GIF and default-library fills, against this project's
                            // folders.
                            LibrarySolution.LibraryFunc.LibraryCheckIMGFile(PData, SelectProjectPathData, TargetPath, new System.Collections.Generic.List<FillMode>
                            {
                                FillMode.IMAGE,
                                FillMode.VECTOR,
                                FillMode.AnimationGIF,
                                FillMode.DefaultLibrary
                            }, obj);

                            String PartsFilePath = SelectProjectPathData.Path_Parts + Image.ImageFileName;
                            try
                            {
                                iasm.File.SaveBinary(PartsFilePath, HwCommStruct.ToByteSW<LibrarySolution.ObjectLibrary>(obj));
                                List<GraphicDrawingPannelLibrary.ShapeEx> ShapeDrawitems = new List<GraphicDrawingPannelLibrary.ShapeEx>();
                                // A scratch draw surface tagged with the project is used only to
                                // turn each object into a ShapeEx for the cache.
                                MainDraw MainDraw = new MainDraw();
                                MainDraw.SetTag("project", PData);
                                foreach (LibrarySolution.GraphicsCommStruct itam in obj.Infos)
                                {
                                    ShapeDrawitems.Add(main.DrawItemTrans(MainDraw, itam, false, false, true));
                                }

                                // Cached on the project under keys built from the part number. A
                                // part with key 5 is stored as PARTDATA5, PARTWIDTH5 and
                                // PARTHEIGHT5.
                                PData.SetTag("PARTDATA" + Image.ImageKey, ShapeDrawitems);
                                PData.SetTag("PARTWIDTH" + Image.ImageKey, obj.Width);
                                PData.SetTag("PARTHEIGHT" + Image.ImageKey, obj.Height);


                                // The library thumbnail is copied into the temp parts folder under
                                // the part's file name. The preview below reads it from there.
                                iasm.File.CopyFile(ThumbFile, SelectProjectPathData.Path_PartsTemp + Image.ImageFileName, true);



                            }
                            catch(Exception ex)
                            {
                                MessageBoxEx.Show(ex.StackTrace, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
                            }
                        }
                        catch(Exception err)
                        {
                            MessageBoxEx.Show(err.StackTrace, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
                        }
                    }
                    else
                    {
                        MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_0588", "파츠 라이브러리 파일이 존재하지 않습니다."), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
                        return;
                    }
                }



                // The preview path is looked up from the fill's current PartLibraryKey, so it
                // works for both the reused and the new registration.
                string TargePath = SelectProjectPathData.Path_PartsTemp + LibrarySolution.ProjectDataFuncEx.ProjectIMGName(PData.AllBitmap, FILLData.PartLibraryKey, FillMode.PartsLibrary);

                RefreshImagePreview(this.imgParts, TargePath);
                RefreshImageInfo(LibrarySolution.FillMode.PartsLibrary, Image);
            }
        }

        /// <summary>
        /// Opens the base-shape picker with the current fill and the allowed kinds. On OK it takes
        /// a snapshot, stores the chosen shape type and reports the change.
        /// </summary>
        private void btnBaseShapeSelected_Click(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            FrmBaseShapeSelected FrmBaseShapeSelected = new FrmBaseShapeSelected();
            FrmBaseShapeSelected.Load(PData, FILLData, BaseShape_Kinds);
            if(FrmBaseShapeSelected.ShowDialog() == true)
            {
                LibrarySolution.FillSetting Before = new LibrarySolution.FillSetting();
                Before = iasm.Convert.CopyHwCommStruct<LibrarySolution.FillSetting>(this.FILLData);

                FILLData.BaseShapeType = FrmBaseShapeSelected.BaseShape;
                FireEventChange(Before);
            }
        }
        #endregion

        /// <summary>
        /// Loads a preview image from a path, with the WPF options that skip the image cache and
        /// read the file fully when loaded. A file rewritten at the same path, such as after a GIF
        /// edit, shows its new content. If no brush is returned, the preview is cleared.
        /// </summary>
        private void RefreshImagePreview(System.Windows.Controls.Image img, String FilePath)
        {
            ImageBrush image = ixsaFen.Picture.ImageBrushToPath (FilePath , BitmapCreateOptions.IgnoreImageCache, BitmapCacheOption.OnLoad);


            if (image != null) img.Source = image.ImageSource; else img.Source = null;
        }

        /// <summary>
        /// 이미지의 정보가 존재 이미지 변경 시 호출해 주자
        /// </summary>
        private void RefreshImageInfo(LibrarySolution.FillMode mode, LibrarySolution.BitmapData bm)
        {
            String width = iasm.Module.GetAppResource("__SYS_0589", "이미지 가로 크기") + " : " + bm.ImageWidth.ToString();
            String height = iasm.Module.GetAppResource("__SYS_0590", "이미지 세로 크기") + " : " + bm.ImageHeight.ToString();
            String size = iasm.Module.GetAppResource("__SYS_0591", "이미지 파일 크기") + " : " + iasm.Convert.FormatByte(bm.ImageFileSize).ToString();

            switch (mode)
            {
                case LibrarySolution.FillMode.IMAGE:
                    break;
                case LibrarySolution.FillMode.DefaultLibrary:
                    break;
                case LibrarySolution.FillMode.VECTOR:
                    break;
                case LibrarySolution.FillMode.AnimationGIF:
                    break;
                case LibrarySolution.FillMode.PartsLibrary:
                    break;
            }
        }



        /// <summary>
        /// Keeps only the fill modes in SelectedModes, compared by integer value. Stepping i back
        /// after each RemoveAt checks the item that moved into that slot. For example, with [None,
        /// SOLID, Gradient] and only SOLID selected, None is removed at 0, i returns to 0, SOLID
        /// stays, then Gradient is removed.
        /// </summary>
        public void SpecialFillMode(List<LibrarySolution.FillMode> SelectedModes)
        {
            for (int i = 0; i < FILLDatas.Count; i++)
            {
                if (!SelectedModes.Exists(data => data.ToInteger() == FILLDatas[i].Value.ToInteger()))
                {
                    FILLDatas.RemoveAt(i);
                    i -= 1;
                }
            }
        }

        public void SET_GROUPBOX(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
            }
            catch
            {

            }
        }

        #region Reference
        /// <summary>
        /// Rebuilds the full fill-mode list, lets the reference data change it, then applies the
        /// reference layout to the selector. This replaces FILLDatas with a new list, so earlier
        /// SpecialFillMode removals are lost. Any exception is swallowed.
        /// </summary>
        public void SET_FILLMODE(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                FILLDatas = LibrarySolution.COMMCODEINFO.GetCommCodeListNameValue(typeof(LibrarySolution.FillMode));
                ReferenceFileFunc.RefTrans_Enum(data, ref FILLDatas);
                ReferenceFileFunc.LayoutControl(txtexfillmode, data);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Applies the reference layout to the solid-colour box when data is present. Any exception
        /// is swallowed, as in the other SET_ methods.
        /// </summary>
        public void SET_SOLIDFILL(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(this.txtexSolidColor, data);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Applies the reference layout to the gradient editor when data is present.
        /// </summary>
        public void SET_Gradient(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(this.txtexgp, data);
            }
            catch
            {

            }

        }
        /// <summary>
        /// The three pattern setters pass their data on to the pattern sub-editor unchanged.
        /// </summary>
        public void SET_Pattern(ReferenceStruct data)
        {
            this.urpattern.SET_Pattern(data);
        }
        public void SET_PatternForeColor(ReferenceStruct data)
        {
            this.urpattern.SET_PatternForeColor(data);
        }
        public void SET_PatternBackColor(ReferenceStruct data)
        {
            this.urpattern.SET_PatternBackColor(data);
        }

        /// <summary>
        /// Like SET_FILLMODE, but only for the image layout list. The vector and default-library
        /// lists are left as they are.
        /// </summary>
        public void SET_ImageImageStrech(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                Image_ImageLayoutModes = LibrarySolution.COMMCODEINFO.GetCommCodeListNameValue(typeof(LibrarySolution.ImageLayoutMode));
                ReferenceFileFunc.RefTrans_Enum(data, ref Image_ImageLayoutModes);
                ReferenceFileFunc.LayoutControl(this.txtexIMGStretch, data);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Rebuilds and changes only the vector layout list, then lays out its selector.
        /// </summary>
        public void SET_VectorImageStrech(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                Vector_ImageLayoutModes = LibrarySolution.COMMCODEINFO.GetCommCodeListNameValue(typeof(LibrarySolution.ImageLayoutMode));
                ReferenceFileFunc.RefTrans_Enum(data, ref Vector_ImageLayoutModes);
                ReferenceFileFunc.LayoutControl(this.txtexVertorIMGStretch, data);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Rebuilds and changes only the default-library layout list, then lays out its selector.
        /// </summary>
        public void SET_DefaultLibeStrech(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                DefaultLib_ImageLayoutModes = LibrarySolution.COMMCODEINFO.GetCommCodeListNameValue(typeof(LibrarySolution.ImageLayoutMode));
                ReferenceFileFunc.RefTrans_Enum(data, ref DefaultLib_ImageLayoutModes);
                ReferenceFileFunc.LayoutControl(this.txtdefaultlayout, data);
            }
            catch
            {

            }
        }

        #region 타입별 기존 이미지 선택
        public void SET_IMAGE_PROJECTFIND(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
            }
            catch
            {

            }
        }
        /// <summary>
        /// Applies the reference layout to the picture button.
        /// </summary>
        public void SET_IMAGE_FIND(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(this.btnIMGpath, data);
            }
            catch
            {

            }
        }

        public void SET_VECTOR_PROJECTFIND(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
            }
            catch
            {

            }
        }
        /// <summary>
        /// Applies the reference layout to the vector file button.
        /// </summary>
        public void SET_VECTOR_FIND(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(this.btnVertorIMGpath, data);
            }
            catch
            {

            }
        }

        public void SET_GIF_PROJECTFIND(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
            }
            catch
            {

            }
        }

        /// <summary>
        /// Applies the reference layout to the GIF file button.
        /// </summary>
        public void SET_GIF_FIND(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(this.btnGIFFind, data);
            }
            catch
            {

            }
        }
        /// <summary>
        /// Applies the reference layout to the GIF edit button.
        /// </summary>
        public void SET_GIF_EDIT(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(this.btnGifEdit, data);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Applies the reference layout to the default-library select button.
        /// </summary>
        public void SET_DEFALUTLIB(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(this.btndefaultselected, data);
            }
            catch
            {

            }
        }

        public void SET_PART_PROJECTFIND(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
            }
            catch
            {

            }
        }
        /// <summary>
        /// Applies the reference layout to the parts-library select button.
        /// </summary>
        public void SET_PART_FIND(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(this.btnpartselected, data);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Applies the reference layout to the base-shape frame colour box.
        /// </summary>
        public void SET_BASESHAPEFRAMECOLOR(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(this.txtexFrame, data);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Applies the reference layout to the base-shape flate colour box.
        /// </summary>
        public void SET_BASESHAPEFLATECOLOR(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(this.txtexFlate, data);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Rebuilds the base-shape kinds passed to the picker dialog, lets the reference data
        /// change them, and lays out the select button.
        /// </summary>
        public void SET_BASESHAPETYPE(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                BaseShape_Kinds = LibrarySolution.COMMCODEINFO.GetCommCodeListNameValue(typeof(LibrarySolution.BaseShapes));
                ReferenceFileFunc.RefTrans_Enum(data, ref BaseShape_Kinds);
                ReferenceFileFunc.LayoutControl(this.btnBaseShapeSelected, data);
            }
            catch
            {

            }
        }


        #endregion



        #endregion

        /// <summary>
        /// The three mask setters pass their data on to the mask sub-editor.
        /// </summary>
        public void SET_MASK_GROUPBOX(ReferenceStruct data)
        {
            this.userMask.SET_GROUPBOX(data);
        }

        public void SET_MASK_TYPE(ReferenceStruct data)
        {
            this.userMask.SET_TYPE(data);
        }

        public void SET_MASK_Pattern(ReferenceStruct data)
        {
            this.userMask.SET_Pattern(data);
        }

        /// <summary>
        /// The three blink setters pass their data on to the blink sub-editor, whose method names
        /// differ slightly from these.
        /// </summary>
        public void SET_BLINK_GROUPBOX(ReferenceStruct data)
        {
            this.usercomm.SETBLINK_GROUPBOX(data);
        }

        public void SET_BLINK_USEED(ReferenceStruct data)
        {
            this.usercomm.SETBLINK_USEED(data);
        }

        public void SET_BLINK_SPEED(ReferenceStruct data)
        {
            this.usercomm.SETBLINK_SPEED(data);
        }
    }
}
