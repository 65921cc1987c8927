/*
 * Edits a list of FillSetting entries for one project and reports every change back to the host.
 * LoadArray stores the list, the project and its folder paths, and builds an index selector.
 * Choosing an index calls Load, which binds that entry and wires the fill-mode selector so that
 * each mode shows its own group box and binds the controls inside it. Every edit, whether from a
 * control, a click handler or a sub-editor, changes FILLData and then calls
 * FireEventPropertyChanged, which writes the entry back into Data at Index and passes the whole
 * list to EventPropertyChanged. Click handlers import or pick image, vector, GIF, default-library
 * and parts resources, add new BitmapData to PData.AllBitmap and copy files into the project
 * folders. The SET_ methods apply reference-file layout to single controls and, for the selector
 * lists, change which items Load offers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.IO;
using System.Windows.Controls.Primitives;

using sydetro;
using LibrarySolution;
using sydetro.Type;
using sydetro.Wpf.Graph;
using sydetro.Wpf.Tool.UI;
using static sydetro.ixsaFen;
namespace ClientSolution
{
    /// <summary>
    /// UserDoubleFillPatternSetting.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class UserDoubleFillPatternSetting : UserControl
    {
        /// <summary>
        /// The list handed in by LoadArray. FireEventPropertyChanged overwrites one slot of it per
        /// change, and Unloaded sets it to null.
        /// </summary>
        HwCommList<FillSetting> Data;//전체 데이터
        ProjectData PData;//프로젝트 데이터
        /// <summary>
        /// The entry now being edited. Every handler in this control writes straight into this
        /// object, so it must be set by Load before any control or button is used.
        /// </summary>
        FillSetting FILLData;// 선택된 인덱스의 FillSetting
        ProjectPathData SelectProjectPathData;//프로젝트 path 정보
        /// <summary>
        /// Zero-based position of FILLData inside Data; FireEventPropertyChanged uses it to choose
        /// which slot to overwrite.
        /// </summary>
        int Index;//선택된 인덱스번호
        /// <summary>
        /// Subscribers get the whole list after each change, not just the entry that changed.
        /// </summary>
        public Action<List<FillSetting>> EventPropertyChanged;//이벤트
        /// <summary>
        /// Raised with the new zero-based index from the selector, just before that entry is bound
        /// by Load.
        /// </summary>
        public Action<int> EventIndexChange;

        /// <summary>
        /// 프로퍼티 변경시 이벤트 처리
        /// </summary>
        private void FireEventPropertyChanged(FillSetting data, int index)
        {
            // The entry is stored back by position, so Data holds the edited object even when a
            // handler has swapped in a new one. Index must be a valid position in Data.
            this.Data[index] = data;
            // With no subscriber the list is still updated, but nothing else is notified.
            if (EventPropertyChanged != null) EventPropertyChanged(Data);
        }
        /// <summary>
        /// 인덱스 변경시 이벤트 처리
        /// </summary>
        private void FireEventindexChange(int index)
        {
            if (EventIndexChange != null) EventIndexChange(index);
        }
        public UserDoubleFillPatternSetting()
        {
            // Builds the XAML controls first, so the event hookups below can reach VectorIMG.
            InitializeComponent();
            this.Unloaded += UserDoubleFillPatternSetting_Unloaded;
            // VectorIMG draws its content in VectorIMG_LowPaint each time it is refreshed, using
            // the file path kept in its Tag.
            VectorIMG.LowPaint += VectorIMG_LowPaint;
        }
        private void UserDoubleFillPatternSetting_Unloaded(object sender, RoutedEventArgs e)
        {
            // Drops the data references when the control leaves the visual tree. After this, Load
            // has to run again before any handler that reads FILLData or Data.
            this.Data = null;
            this.FILLData = null;
        }
        /// <summary>
        /// Read once, when the control is created. Only the parts import uses it, to check a
        /// library against the last drawing panel and to turn library objects into shapes.
        /// </summary>
        MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;//클라이언트 메인폼
        /// <summary>
        /// The mode panel now shown. Each mode switch hides it before showing the new panel, so at
        /// most one panel is visible at a time. FillMode.None hides it and sets it to null.
        /// </summary>
        GroupBox CurrentGrid = null;//현재 선택된 그리드


        /// <summary>
        /// Items for the fill-mode selector. Load assigns this list each time it runs, so
        /// SET_FILLMODE and SpecialFillMode only take effect on the next Load.
        /// </summary>
        List<NameValue> FILLDatas = COMMCODEINFO.GetCommCodeListNameValue(typeof(FillMode));//fillmode data
        /// <summary>
        /// There are three separate layout lists so that a reference file can filter the image,
        /// vector and default-library selectors each on its own; SET_ImageImageStrech,
        /// SET_VectorImageStrech and SET_DefaultLibeStrech each rebuild one of them.
        /// </summary>
        List<NameValue> Image_ImageLayoutModes = COMMCODEINFO.GetCommCodeListNameValue(typeof(ImageLayoutMode));//imageImageLayout data
        List<NameValue> Vector_ImageLayoutModes = COMMCODEINFO.GetCommCodeListNameValue(typeof(ImageLayoutMode));//vector ImageLayout data
        List<NameValue> DefaultLib_ImageLayoutModes = COMMCODEINFO.GetCommCodeListNameValue(typeof(ImageLayoutMode));// default library imglayout data
        /// <summary>
        /// Shape kinds passed to FrmBaseShapeSelected; SET_BASESHAPETYPE can filter them.
        /// </summary>
        List<NameValue> BaseShape_Kinds = COMMCODEINFO.GetCommCodeListNameValue(typeof(BaseShapes));//baseShape type data
        /// <summary>
        /// Data 바인딩 관련 하여 처리한다
        /// </summary>
        public void LoadArray(ProjectData m_Pdata, HwCommList<FillSetting> _Data, params string[] DIsplayData)
        {
            // Stores the list and project. The path data computed below is used to build every
            // file path later, so LoadArray has to be called before Load or any button handler.
            this.Data = _Data;
            this.PData = m_Pdata;
            SelectProjectPathData = ProjectDataFuncEx.GetProjectPath(PData);

            // Builds one selector item per entry, and the value of each item is its zero-based
            // index.
            List<NameValue> ListItems = new List<NameValue>();
            for (int i = 0; i < Data.Count; i++)
            {
                // With no display names, the labels are numbered from one. For example, three
                // entries give FILL1→0, FILL2→1 and FILL3→2.
                if (DIsplayData.Length == 0)
                {
                    ListItems.Add(new NameValue("FILL" + (i + 1).ToString(), i));
                }
                else
                {
                    // With display names given, they are taken by position. DIsplayData must hold
                    // at least Data.Count names, or indexing runs past its end.
                    ListItems.Add(new NameValue(DIsplayData[i], i));
                }
            }

            txtfillnumber.ListData = ListItems;
            // Reacts to a new selection by parsing the selector text as an index.
            txtfillnumber.EventTextChanged = (e) =>
            {

                int x = txtfillnumber.Text.ToInteger();
                // A parsed value of -1 and a value equal to Data.Count are both ignored, so the
                // current entry stays bound.
                if (x == -1) return;
                if (x == Data.Count) return;

                // The index change is announced first, and then the entry at that index becomes
                // FILLData through Load.
                FireEventindexChange(x);
                Load(Data[x], x);
            };

            // Any non-empty list puts the selector on index 0. An empty list leaves the text
            // unchanged.
            if (ListItems.Count > 0)
            {
                if (ListItems.Count == 2)
                {
                    txtfillnumber.Text = "0";
                }
                else
                {
                    txtfillnumber.Text = "0";
                }
            }

            // The selector is shown only when there is a choice to make, that is, two or more
            // entries.
            if (Data.Count > 1) txtfillnumber.Visibility = Visibility.Visible;
            else txtfillnumber.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// 선택 인덱스 바인딩
        /// </summary>
        public void Load(FillSetting m_Data, int m_Index)
        {
            // These two fields are read by every handler wired below and by
            // FireEventPropertyChanged, so they are set before anything else.
            FILLData = m_Data;
            Index = m_Index;

            // Assigned on every Load, so any filtering done since the last Load is picked up now.
            txtexfillmode.ListData = FILLDatas;
            // Runs when the fill mode changes. Each case parses the mode, swaps the visible panel,
            // and binds that mode's controls from FILLData. After the switch, the change is always
            // reported.
            txtexfillmode.EventTextChanged = (TextBoxEx exx) =>
            {
                // The selector value is the integer value of the FillMode enum, so a cast turns it
                // back into the mode.
                FILLData.FillMode = (FillMode)exx.Text.ToInteger();
                switch (FILLData.FillMode)
                {
                    // No fill needs neither the mask editor nor a panel. CurrentGrid is cleared,
                    // so the next mode takes the first-show branch.
                    case FillMode.None:
                        this.userMask.Visibility = Visibility.Collapsed;
                        if (CurrentGrid != null) CurrentGrid.Visibility = Visibility.Collapsed;
                        CurrentGrid = null;
                        break;
                    case FillMode.SOLID:
                        this.userMask.Visibility = Visibility.Visible;
                        // Every case uses the same swap pattern. If the same mode is chosen again,
                        // the panel is hidden and then shown at once, so it stays visible.
                        if (CurrentGrid == null)
                        {
                            CurrentGrid = grSolid;
                            CurrentGrid.Visibility = Visibility.Visible;
                        }
                        else
                        {
                            CurrentGrid.Visibility = Visibility.Collapsed;
                            grSolid.Visibility = Visibility.Visible;
                            CurrentGrid = grSolid;
                        }
                        UIControlFunc.SETColorSelectedMode(txtexSolidColor, PData);
                        // Converts the picker's ARGB text back into the stored colour and reports
                        // the change.
                        txtexSolidColor.EventTextChanged = (TextBoxEx e) =>
                        {
                            FILLData.SolidColor = txtexSolidColor.Text.ToStringARGBToColor();
                            FireEventPropertyChanged(FILLData, Index);
                        };
                        // Shows the stored solid colour in the picker after its handler has been
                        // attached.
                        txtexSolidColor.Text = FILLData.SolidColor.ToSystemColorTransMediaColor();
                        break;
                    case FillMode.LinearGradient:

                        this.userMask.Visibility = Visibility.Visible;
                        if (CurrentGrid == null)
                        {

                            CurrentGrid = grgradient;
                            CurrentGrid.Visibility = Visibility.Visible;

                        }
                        else
                        {
                            CurrentGrid.Visibility = Visibility.Collapsed;
                            grgradient.Visibility = Visibility.Visible;
                            CurrentGrid = grgradient;
                        }
                        Color[] colors = null;
                        // The gradient editor is used with exactly two stops. Stored colours are
                        // reused only when there are exactly two.
                        if (FILLData.GridentColors != null && FILLData.GridentColors.Length == 2)
                        {
                            colors = new Color[FILLData.GridentColors.Length];
                            for (int i = 0; i < FILLData.GridentColors.Length; i++) colors[i] = FILLData.GridentColors[i].ToMediaColor();
                        }
                        else
                        {
                            // Any other case resets the entry to offsets 0 and 1, running from
                            // Black to Blue. For example, null colours, or three colours, both
                            // become [0,1] with Black→Blue. GridentPoints must not be null here.
                            // The reset changes FILLData before the user does anything, and the
                            // report after the switch sends it on.
                            FILLData.GridentPoints.Clear();
                            FILLData.GridentPoints.Add(0);
                            FILLData.GridentPoints.Add(1);
                            FILLData.GridentColors = new System.Drawing.Color[] { System.Drawing.Color.Black, System.Drawing.Color.Blue };
                            colors = new Color[FILLData.GridentColors.Length];
                            for (int i = 0; i < FILLData.GridentColors.Length; i++) colors[i] = FILLData.GridentColors[i].ToMediaColor();
                        }

                        // Loads the stop colours and offsets into the gradient editor; the last
                        // argument is the stop count, 2.
                        txtexgp.DataLoad(colors, FILLData.GridentPoints, 2);
                        // Copies each WPF colour back to System.Drawing channel by channel (A, R,
                        // G, B). The offset list given by the editor replaces the stored one.
                        txtexgp.ItemChangedEvent = (itemcolor, itemoffset) =>
                        {
                            FILLData.GridentColors = new System.Drawing.Color[itemcolor.Length];
                            for (int i = 0; i < FILLData.GridentColors.Length; i++)
                                FILLData.GridentColors[i] = System.Drawing.Color.FromArgb(itemcolor[i].A, itemcolor[i].R, itemcolor[i].G, itemcolor[i].B);
                            FILLData.GridentPoints = itemoffset;
                            FireEventPropertyChanged(FILLData, Index);
                        };
                        break;
                    case FillMode.Pattern:
                        this.userMask.Visibility = Visibility.Visible;
                        if (CurrentGrid == null)
                        {
                            CurrentGrid = grPattern;
                            CurrentGrid.Visibility = Visibility.Visible;
                        }
                        else
                        {
                            CurrentGrid.Visibility = Visibility.Collapsed;
                            grPattern.Visibility = Visibility.Visible;
                            CurrentGrid = grPattern;
                        }

                        // The pattern is created only when the entry has none, so the pattern
                        // editor always gets an object.
                        if (FILLData.Pattern == null)
                            FILLData.Pattern = new PatternSetting();

                        urpattern.Load(FILLData.Pattern, PData);
                        // The pattern editor hands back a pattern object, which replaces the
                        // stored one before the change is reported.
                        urpattern.EventPropertyChanged = (PatternSetting upData) =>
                        {
                            FILLData.Pattern = upData;

                            FireEventPropertyChanged(FILLData, Index);
                        };
                        break;
                    case FillMode.IMAGE:
                        this.userMask.Visibility = Visibility.Visible;
                        if (CurrentGrid == null)
                        {
                            CurrentGrid = grImageLibrary;
                            CurrentGrid.Visibility = Visibility.Visible;
                        }
                        else
                        {
                            CurrentGrid.Visibility = Visibility.Collapsed;
                            grImageLibrary.Visibility = Visibility.Visible;
                            CurrentGrid = grImageLibrary;
                        }
                        // Binds the image layout selector. The handler below maps each layout onto
                        // the WPF Stretch of the preview; a value outside the four cases leaves
                        // Stretch as it was.
                        txtexIMGStretch.ListData = Image_ImageLayoutModes;
                        txtexIMGStretch.EventTextChanged = (TextBoxEx ex) =>
                        {
                            FILLData.ImageLayout = (ImageLayoutMode)(ex.Text.ToInteger());
                            switch (FILLData.ImageLayout)
                            {
                                case ImageLayoutMode.None:
                                    IMG.Stretch = System.Windows.Media.Stretch.None;
                                    break;
                                case ImageLayoutMode.Fill:
                                    IMG.Stretch = System.Windows.Media.Stretch.Fill;
                                    break;
                                case ImageLayoutMode.Uniform:
                                    IMG.Stretch = System.Windows.Media.Stretch.Uniform;
                                    break;
                                case ImageLayoutMode.UniformToFill:
                                    IMG.Stretch = System.Windows.Media.Stretch.UniformToFill;
                                    break;
                            }
                            FireEventPropertyChanged(FILLData, Index);
                        };
                        // Selects the stored layout by its integer value.
                        txtexIMGStretch.Text = ((Int32)FILLData.ImageLayout).ToString();
                        // The transparency flag is only written to the entry here. Subscribers see
                        // it with the next event that this control fires.
                        txtIMGTransCheck.EventTextChanged = (TextBoxEx e) =>
                        {
                            FILLData.Transparent = e.Text.ToBool();
                        };
                        txtIMGTransCheck.Text = FILLData.Transparent.ToString();

                        // A ResourceKey of 0 is treated as "no image", and the preview is cleared.
                        // Otherwise the BitmapData is looked up by key and mode, and the file is
                        // expected in the project image folder.
                        if (FILLData.ResourceKey != 0)
                        {
                            BitmapData BData = ProjectDataFuncEx.GetBitmapData(PData.AllBitmap, FILLData.ResourceKey, FILLData.FillMode);
                            if (BData != null)
                            {
                                string FileName = SelectProjectPathData.Path_Image + BData.ImageFileName;

                                this.RefreshImagePreview(IMG, FileName);

                                // RefreshImageInfo enables btnTransparent for IMAGE. The file
                                // check that comes right after it then decides the final state, so
                                // it has to stay after this call.
                                RefreshImageInfo(FillMode.IMAGE, BData);

                                //if true이면 원본 가져오기 버튼을 소프트웨어에서 강제로 활성화 시킨다
                                if (iasm.File.FileExist(BData.RealImageFileName))btnTransparent.IsEnabled = true;
                                else btnTransparent.IsEnabled = false;
                            }
                            else
                            {
                                // The key points to no known bitmap, so the preview is cleared and
                                // the transparency tool is turned off.
                                IMG.Source = null;
                                btnTransparent.IsEnabled = false;
                            }
                        }
                        else
                        {
                            IMG.Source = null;
                            btnTransparent.IsEnabled = false;
                        }
                        break;
                    case FillMode.VECTOR:
                        this.userMask.Visibility = Visibility.Visible;
                        if (CurrentGrid == null)
                        {
                            CurrentGrid = grVectorImageFile;
                            CurrentGrid.Visibility = Visibility.Visible;
                        }
                        else
                        {
                            CurrentGrid.Visibility = Visibility.Collapsed;
                            grVectorImageFile.Visibility = Visibility.Visible;
                            CurrentGrid = grVectorImageFile;
                        }
                        // The vector layout is not applied to a control here. VectorIMG_LowPaint
                        // reads VectorLayout on every repaint, so a Refresh is enough.
                        txtexVertorIMGStretch.ListData = Vector_ImageLayoutModes;
                        txtexVertorIMGStretch.EventTextChanged = (TextBoxEx ex) =>
                        {
                            FILLData.VectorLayout = (ImageLayoutMode)(ex.Text.ToInteger());
                            VectorIMG.Refresh();
                            FireEventPropertyChanged(FILLData, Index);
                        };
                        txtexVertorIMGStretch.Text = ((Int32)FILLData.VectorLayout).ToString();

                        // For vector files, the path goes into VectorIMG.Tag and is drawn by
                        // VectorIMG_LowPaint. The Tag is set only when the file exists on disk.
                        if (FILLData.ResourceKey != 0)
                        {
                            BitmapData BData = ProjectDataFuncEx.GetBitmapData(PData.AllBitmap, FILLData.ResourceKey, FILLData.FillMode);
                            if (BData != null)
                            {
                                string FileName = SelectProjectPathData.Path_Image + BData.ImageFileName;
                                if (iasm.File.FileExist(FileName))
                                {
                                    VectorIMG.Tag = FileName;
                                    VectorIMG.Refresh();
                                }
                                RefreshImageInfo(FillMode.VECTOR, BData);
                            }
                            else
                            {
                                // A null Tag makes VectorIMG_LowPaint draw nothing, which clears
                                // the preview.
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
                    case FillMode.AnimationGIF:
                        this.userMask.Visibility = Visibility.Visible;
                        if (CurrentGrid == null)
                        {
                            CurrentGrid = grAnimationGIF;
                            CurrentGrid.Visibility = Visibility.Visible;
                        }
                        else
                        {
                            CurrentGrid.Visibility = Visibility.Collapsed;
                            grAnimationGIF.Visibility = Visibility.Visible;
                            CurrentGrid = grAnimationGIF;
                        }
                        // The GIF panel has no layout selector; only the transparency flag and the
                        // preview are bound.
                        txtGIFTransCheck.EventTextChanged = (TextBoxEx e) =>
                        {
                            FILLData.Transparent = e.Text.ToBool();
                        };
                        txtGIFTransCheck.Text = FILLData.Transparent.ToString();

                        // Same lookup as the image case, but the result is shown in the GIF
                        // preview.
                        if (FILLData.ResourceKey != 0)
                        {
                            BitmapData BData = ProjectDataFuncEx.GetBitmapData(PData.AllBitmap, FILLData.ResourceKey, FILLData.FillMode);
                            if (BData != null)
                            {
                                string FileName = SelectProjectPathData.Path_Image + BData.ImageFileName;
                                this.RefreshImagePreview(GIFIMG, FileName);

                                RefreshImageInfo(FillMode.AnimationGIF, BData);
                            }
                            else
                            {
                                GIFIMG.Source = null;
                            }
                        }
                        else
                        {
                            GIFIMG.Source = null;
                        }
                        break;

                    case FillMode.PARTS:
                        // Parts hide the mask editor, just as no fill and base shapes do.
                        this.userMask.Visibility = Visibility.Collapsed;
                        if (CurrentGrid == null)
                        {
                            CurrentGrid = grPartsLibrary;
                            CurrentGrid.Visibility = Visibility.Visible;
                        }
                        else
                        {
                            CurrentGrid.Visibility = Visibility.Collapsed;
                            grPartsLibrary.Visibility = Visibility.Visible;
                            CurrentGrid = grPartsLibrary;
                        }

                        // Parts use PartLibraryKey instead of ResourceKey. Their thumbnails are
                        // read from the PartsTemp folder, not from the image folder.
                        BitmapData BData10 = ProjectDataFuncEx.GetBitmapData(PData.AllBitmap, FILLData.PartLibraryKey, FILLData.FillMode);

                        if (BData10 != null)
                        {
                            string FileName = SelectProjectPathData.Path_PartsTemp + BData10.ImageFileName;
                            this.RefreshImagePreview(imgParts, FileName);
                            RefreshImageInfo(FillMode.PARTS, BData10);
                            // This case reports a change only when the part was found, and the
                            // report after the switch then fires a second time.
                            FireEventPropertyChanged(FILLData, Index);
                        }
                        break;
                    case FillMode.DefaultLibraryFiles:
                        this.userMask.Visibility = Visibility.Visible;
                        if (CurrentGrid == null)
                        {
                            CurrentGrid = grDefaultLibrary;
                            CurrentGrid.Visibility = Visibility.Visible;
                        }
                        else
                        {
                            CurrentGrid.Visibility = Visibility.Collapsed;
                            grDefaultLibrary.Visibility = Visibility.Visible;
                            CurrentGrid = grDefaultLibrary;
                        }
                        // Works like the image case, but uses the default-library layout field and
                        // the imgdefault preview.
                        txtdefaultlayout.ListData = DefaultLib_ImageLayoutModes;
                        txtdefaultlayout.EventTextChanged = (TextBoxEx ex) =>
                        {
                            FILLData.DefalutLibLayout = (ImageLayoutMode)(ex.Text.ToInteger());
                            switch (FILLData.DefalutLibLayout)
                            {
                                case ImageLayoutMode.None:
                                    imgdefault.Stretch = System.Windows.Media.Stretch.None;
                                    break;
                                case ImageLayoutMode.Fill:
                                    imgdefault.Stretch = System.Windows.Media.Stretch.Fill;
                                    break;
                                case ImageLayoutMode.Uniform:
                                    imgdefault.Stretch = System.Windows.Media.Stretch.Uniform;
                                    break;
                                case ImageLayoutMode.UniformToFill:
                                    imgdefault.Stretch = System.Windows.Media.Stretch.UniformToFill;
                                    break;
                            }
                            FireEventPropertyChanged(FILLData, Index);
                        };
                        // Selects the stored default-library layout by its integer value.
                        txtdefaultlayout.Text = FILLData.DefalutLibLayout.ToInteger().ToString();
                        txtDefualtLibTransCheck.EventTextChanged = (TextBoxEx e) =>
                        {
                            FILLData.Transparent = e.Text.ToBool();
                        };
                        txtDefualtLibTransCheck.Text = FILLData.Transparent.ToString();

                        if (FILLData.ResourceKey != 0)
                        {
                            BitmapData BData = ProjectDataFuncEx.GetBitmapData(PData.AllBitmap, FILLData.ResourceKey, FILLData.FillMode);
                            if (BData != null)
                            {
                                string FileName = SelectProjectPathData.Path_Image + BData.ImageFileName;
                                this.RefreshImagePreview(imgdefault, FileName);
                                RefreshImageInfo(FillMode.DefaultLibraryFiles, BData);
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
                    case FillMode.BaseShape:
                        // Base shapes are drawn from stored colours and a shape type, so no file
                        // lookup or mask is involved.
                        this.userMask.Visibility = Visibility.Collapsed;
                        if (CurrentGrid == null)
                        {
                            CurrentGrid = grBaseShape;
                            CurrentGrid.Visibility = Visibility.Visible;
                        }
                        else
                        {
                            CurrentGrid.Visibility = Visibility.Collapsed;
                            grBaseShape.Visibility = Visibility.Visible;
                            CurrentGrid = grBaseShape;
                        }

                        UIControlFunc.SETColorSelectedMode(txtexFrame, PData);
                        // Each colour change stores the colour, redraws the shape preview so it
                        // shows at once, and then reports the change.
                        txtexFrame.EventTextChanged = (TextBoxEx ex) =>
                        {
                            FILLData.BaseShapeFrameColor = (ex.Text.ToStringARGBToColor());
                            IMGBaseShape.Refresh();
                            FireEventPropertyChanged(FILLData, Index);
                        };
                        // Shows the stored frame colour in the picker after its handler has been
                        // attached.
                        txtexFrame.Text = FILLData.BaseShapeFrameColor.ToSystemColorTransMediaColor();

                        UIControlFunc.SETColorSelectedMode(txtexFlate, PData);
                        txtexFlate.EventTextChanged = (TextBoxEx ex) =>
                        {
                            FILLData.BaseShapeFlateColor = (ex.Text.ToStringARGBToColor());

                            IMGBaseShape.Refresh();
                            FireEventPropertyChanged(FILLData, Index);
                        };
                        // Shows the stored fill colour in the picker after its handler has been
                        // attached.
                        txtexFlate.Text = FILLData.BaseShapeFlateColor.ToSystemColorTransMediaColor();
                        break;
                }
                // Reports every mode change, None included, along with any defaults written while
                // the mode was bound.
                FireEventPropertyChanged(FILLData, Index);
            };

            // Selects the entry's current mode in the selector, using its integer value.
            txtexfillmode.Text = ((Int32)FILLData.FillMode).ToString();

            // The mask is created when missing so the mask editor always gets an object. Every
            // mask edit reports the whole entry.
            if (this.FILLData.Mask == null) FILLData.Mask = new MaskSetting();
            userMask.Load(FILLData.Mask);
            userMask.EventPropertyChanged = (MaskSetting e) => { FireEventPropertyChanged(FILLData, Index); };

            // The blink settings are created when missing and loaded into their editor. No change
            // callback is attached here.
            if (this.FILLData.BlinkEffect == null) FILLData.BlinkEffect = new BlinkSetting();
            usercomm.Load(this.FILLData.BlinkEffect);
        }
        #region 컨트롤클릭 이벤트

        /// <summary>
        /// Builds an OpenFileDialog filter of description|pattern pairs. The first pair offers
        /// every supported type at once, and the later pairs offer one type each.
        /// </summary>
        public string PictureFileFilter()
        {
            StringWriter filterjpg = new StringWriter();
            string sPicTypes = "JPG";
            sPicTypes += ",BMP";
            sPicTypes += ",PNG";
            string sPicMask = "*.JPG";
            sPicMask += ",*.JPEG";
            sPicMask += ",*.BMP";
            sPicMask += ",*.PNG";

            string sShowAll = iasm.Module.GetAppResource("__SYS_0584", "지원되는 모든 형식", "", "", "");
            string sImage = " " + iasm.Module.GetAppResource("__SYS_0046", "이미지", "", "", "");
            // When iasm.Language is not empty, the first entry gets fixed English text and the
            // per-type word is dropped. For example, the JPG entry then reads
            // "JPG(*.Jpg,*.Jpeg)|*.jpg;*.jpeg".
            if (iasm.Language != "")
            {
                sShowAll = "All Images";
                sImage = "";

            }

            // The dialog separates several patterns with semicolons, so the commas in the mask
            // list are swapped for them. For example, "*.JPG,*.JPEG" becomes "*.JPG;*.JPEG".
            filterjpg.Write(sShowAll + "|" + sPicMask.Replace(",", ";"));
            filterjpg.Write("|JPG" + sImage + "(*.Jpg,*.Jpeg)|*.jpg;*.jpeg");
            filterjpg.Write("|BMP" + sImage + "(*.Bmp)|*.bmp");
            filterjpg.Write("|PNG" + sImage + "(*.Png)|*.png");


            return filterjpg.ToTrim();

        }
        /// <summary>
        /// 이미지 라이브러리 선택
        /// </summary>
        private void btnIMGpath_Click(object sender, MouseButtonEventArgs e)
        {
            // Imports a raster image from disk. If the project already holds the file, its
            // existing BitmapData is reused; otherwise a new entry with the next number is added
            // to AllBitmap, and the file is converted into the project image folder.
            Microsoft.Win32.OpenFileDialog openFileDialog = new Microsoft.Win32.OpenFileDialog();
            openFileDialog.Filter = this.PictureFileFilter();

            if (openFileDialog.ShowDialog() == true)
            {
                //이미지 파일을 가져오면서 선택된 프로젝트에 이미지 파일이 존재 하는지 체크한다
                bool FileExit = false;
                BitmapData data = new BitmapData();
                data.ImageSaveType = PData.CommonSetting.AssistanceSetting.ImageColor;
                // The check fills data through the ref argument when it finds a match, so data has
                // to be created before this call.
                if (ProjectDataFuncEx.ProjectIMGFileExitsCheck(openFileDialog.FileName, PData, ref data, false))
                {
                    FileExit = true;
                }
                else
                {
                    FileExit = false;
                    // AlignIMGNo supplies the number for the new entry. The entry is registered
                    // before the file is written.
                    data = ProjectDataFuncEx.CreateBitmapData(ProjectDataFuncEx.AlignIMGNo(PData), FillMode.IMAGE, openFileDialog.FileName);
                    PData.AllBitmap.Add(data);
                }

                // The entry now points at the chosen bitmap, whether it was reused or new.
                FILLData.ResourceKey = data.ImageKey;

                string FileName = this.SelectProjectPathData.Path_Image + data.ImageFileName;

                if (FileExit == false)
                {
                    // Only new files are converted. They are saved with the project's image colour
                    // setting and scaled to the target machine's resolution.
                    LibrarySolution.LeadTools.ConvertImageSave(openFileDialog.FileName, FileName,
                        PData.CommonSetting.AssistanceSetting.ImageColor,
                        new System.Windows.Size((double)PData.TargetMachine.ResolutionsWidth, (double)PData.TargetMachine.ResolutionsHeight));
                    data.ImageSaveType = PData.CommonSetting.AssistanceSetting.ImageColor;
                }


                RefreshImagePreview(IMG, FileName);

                RefreshImageInfo(FillMode.IMAGE, data);

                FireEventPropertyChanged(FILLData, Index);


                //if true이면 원본 가져오기 버튼을 소프트웨어에서 강제로 활성화 시킨다
                if (iasm.File.FileExist(data.RealImageFileName)) btnTransparent.IsEnabled = true;
                else btnTransparent.IsEnabled = false;
            }

        }
        /// <summary>
        /// 투명색채크
        /// </summary>
        private void btnTransparent_Click(object sender, MouseButtonEventArgs e)
        {
            // Opens the transparent-colour picker on the current image, passing it the colour
            // stored earlier.
            var OldFillData = ProjectDataFuncEx.GetBitmapData(PData.AllBitmap, FILLData.ResourceKey, FillMode.IMAGE);
            string FilePath = SelectProjectPathData.Path_Image + OldFillData.ImageFileName;

            FrmIMGPickup dlg = new FrmIMGPickup(PData, OldFillData, FILLData.ImageTransColor);

            if (dlg.ShowDialog() == true)
            {
                // A new bitmap is made only when the picker's output differs from the stored one,
                // which is compared as ImageInfo against the temp file's hash. The new entry keeps
                // RealImageFileName, so the original file can still be reached from it.
                if (OldFillData.ImageInfo != iasm.File.GetFileHash(dlg.TempFile))
                {
                    BitmapData nData = ProjectDataFuncEx.CreateBitmapData(ProjectDataFuncEx.AlignIMGNo(PData), FillMode.IMAGE, dlg.TempFile, OldFillData.RealImageFileName);
                    PData.AllBitmap.Add(nData);
                    FILLData.ResourceKey = nData.ImageKey;
                    string FileName = SelectProjectPathData.Path_Image + nData.ImageFileName;
                    // The picker's temp file is copied into the project under the new entry's
                    // name, replacing any file already there, before the preview reads it.
                    iasm.File.CopyFile(dlg.TempFile, FileName, true);
                    this.RefreshImagePreview(IMG, FileName);
                    RefreshImageInfo(FillMode.IMAGE, nData);
                    FireEventPropertyChanged(FILLData, Index);
                }

                // The chosen colour is stored whether or not a new image was made.
                FILLData.ImageTransColor = dlg.CurColor;
            }
            // The temp file is deleted on both OK and cancel.
            iasm.File.DeleteFile(dlg.TempFile);
        }
        /// <summary>
        /// 프로젝트의 이미지 파일을 선택적으로 선택한다
        /// </summary>
        private void btnIMGpathProject_Click(object sender, MouseButtonEventArgs e)
        {
            // The selection tool opens only if the project has at least one IMAGE bitmap. An empty
            // project and a project with no images give the same message.
            if (PData.AllBitmap.Count != 0)
            {
                if (!PData.AllBitmap.Exists(data => data.ImageType == FillMode.IMAGE))
                {
                    MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_1746", "이미지 파일이 존재 하지 않습니다."),
                        MessageBoxButton.OK, MessageBoxImage.Hand);
                    return;
                }
            }
            else
            {
                MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_1746", "이미지 파일이 존재 하지 않습니다."),
                        MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            FrmProjectImageTool win = new FrmProjectImageTool(PData, FrmProjectImageTool.ToolTypes.SelectMode, FillMode.IMAGE);
            win.Owner = Window.GetWindow(this);
            // Preselects the entry's current image in the tool.
            win.SelectData(FILLData.ResourceKey, FillMode.IMAGE);
            if (win.ShowDialog() == true)
            {
                // The selected list item holds its BitmapData in Tag, which supplies both the key
                // and the file name.
                var wm = win.lst.SelectedItem as FrmProjectImageTool.ProjectImageInfo;

                FILLData.ResourceKey = wm.Tag.ImageKey;
                string FileName = SelectProjectPathData.Path_Image + wm.Tag.ImageFileName;
                RefreshImagePreview(IMG, FileName);
                RefreshImageInfo(FillMode.IMAGE, wm.Tag);
                FireEventPropertyChanged(FILLData, Index);
            }
        }
        /// <summary>
        /// 디폴트 라이브러리 파일 선택
        /// </summary>
        private void btndefaultselected_Click(object sender, MouseButtonEventArgs e)
        {
            // The library dialog gets the current bitmap, possibly null, as its starting
            // selection. After OK, the chosen path goes through the same reuse-or-convert import
            // as raster images, under the DefaultLibraryFiles mode.
            FrmLibrarySelect w = new FrmLibrarySelect(PData, LibraryTypes.DefaultLibrary, ProjectDataFuncEx.GetBitmapData(PData.AllBitmap, FILLData.ResourceKey, FILLData.FillMode));
            w.Owner = Window.GetWindow(this);
            if (w.ShowDialog() == true)
            {
                //이미지 파일을 가져오면서 선택된 프로젝트에 이미지 파일이 존재 하는지 체크한다
                bool FileExit = false;
                BitmapData data = new BitmapData();
                data.ImageSaveType = PData.CommonSetting.AssistanceSetting.ImageColor;
                // The check fills data through the ref argument when the project already holds
                // this file.
                if (ProjectDataFuncEx.ProjectIMGFileExitsCheck(w.SelectPath, PData, ref data, false))
                {
                    FileExit = true;
                }
                else
                {
                    FileExit = false;
                    data = ProjectDataFuncEx.CreateBitmapData(ProjectDataFuncEx.AlignIMGNo(PData), FillMode.DefaultLibraryFiles, w.SelectPath);
                    data.ImageSaveType = PData.CommonSetting.AssistanceSetting.ImageColor;
                    PData.AllBitmap.Add(data);
                }

                FILLData.ResourceKey = data.ImageKey;

                string FileName = this.SelectProjectPathData.Path_Image + data.ImageFileName;

                if (FileExit == false)
                {
                    // Only new files are converted, using the same colour setting and target
                    // resolution as raster imports.
                    LibrarySolution.LeadTools.ConvertImageSave(w.SelectPath, FileName,
                        PData.CommonSetting.AssistanceSetting.ImageColor, new System.Windows.Size((double)PData.TargetMachine.ResolutionsWidth, (double)PData.TargetMachine.ResolutionsHeight));
                    data.ImageSaveType = PData.CommonSetting.AssistanceSetting.ImageColor;
                }

                this.RefreshImagePreview(imgdefault, FileName);
                RefreshImageInfo(FillMode.DefaultLibraryFiles, data);
                FireEventPropertyChanged(FILLData, Index);



            }
        }


        /// <summary>
        /// 벡터 이미지 페인팅 이벤트
        /// </summary>
        private void VectorIMG_LowPaint(ImageCanvas.DrawOnRender e)
        {
            // Draws nothing while the entry has no resource or VectorIMG has no path in its Tag.
            if (FILLData.ResourceKey != 0)
            {
                if (VectorIMG.Tag == null) return;
                string FileName = VectorIMG.Tag.ToString();

                ImageBrush brush = new ImageBrush();
                // Vector mode turns the EMF file into a bitmap source, and if that fails the brush
                // stays empty. Any other mode loads the file directly as a bitmap brush.
                if (FILLData.FillMode == FillMode.VECTOR)
                {
                    System.Windows.Media.Imaging.BitmapSource p = Picture.EMFToBitmapSource(FileName);
                    if (p != null) brush = new ImageBrush(p);
                }
                else
                {
                    brush = Picture.ImageBrushToPath(FileName, System.Windows.Media.Imaging.BitmapCreateOptions.IgnoreImageCache, System.Windows.Media.Imaging.BitmapCacheOption.OnLoad);
                }

                // Maps the stored vector layout onto the brush Stretch; a value outside the four
                // cases keeps the brush's default.
                switch (FILLData.VectorLayout)
                {
                    case ImageLayoutMode.None:
                        brush.Stretch = System.Windows.Media.Stretch.None;
                        break;
                    case ImageLayoutMode.Fill:
                        brush.Stretch = System.Windows.Media.Stretch.Fill;
                        break;
                    case ImageLayoutMode.Uniform:
                        brush.Stretch = System.Windows.Media.Stretch.Uniform;
                        break;
                    case ImageLayoutMode.UniformToFill:
                        brush.Stretch = System.Windows.Media.Stretch.UniformToFill;
                        break;
                }

                // Fills the whole canvas, sized from its RenderSize, with the brush.
                e.gr.DrawRectangle(brush, null, new Rect(VectorIMG.RenderSize));
            }
        }
        /// <summary>
        /// 벡터 이미지 불러오기
        /// </summary>
        private void btnVertorIMGpath_Click(object sender, MouseButtonEventArgs e)
        {
            // Imports an EMF or WMF file. Unlike raster images, a new file is copied as-is, with
            // no conversion, under an upper-cased project file name.
            Microsoft.Win32.OpenFileDialog openFileDialog = new Microsoft.Win32.OpenFileDialog();
            openFileDialog.Filter = "Vertor files | *.emf;*.wmf";
            if (openFileDialog.ShowDialog().Value)
            {
                bool FileExit = false;
                BitmapData data = new BitmapData();
                // Reuses the project's entry when the file is already there; otherwise registers a
                // new VECTOR entry with the next number.
                if (ProjectDataFuncEx.ProjectIMGFileExitsCheck(openFileDialog.FileName, PData, ref data, false))
                {
                    FileExit = true;
                }
                else
                {
                    FileExit = false;
                    data = ProjectDataFuncEx.CreateBitmapData(ProjectDataFuncEx.AlignIMGNo(PData), FillMode.VECTOR, openFileDialog.FileName);
                    PData.AllBitmap.Add(data);
                }

                FILLData.ResourceKey = data.ImageKey;

                string FileName = SelectProjectPathData.Path_Image + data.ImageFileName.ToUpper();

                if (FileExit == false) iasm.File.CopyFile(openFileDialog.FileName, FileName, true);

                // The path goes into Tag so that VectorIMG_LowPaint can draw the file.
                VectorIMG.Tag = FileName;
                VectorIMG.Refresh();
                RefreshImageInfo(FillMode.DefaultLibraryFiles, data);
                FireEventPropertyChanged(FILLData, Index);
            }
        }
        /// <summary>
        /// 벡터 이미지 프로젝트선택
        /// </summary>
        private void btnVertorIMGpathProject_Click(object sender, MouseButtonEventArgs e)
        {
            // The selection tool opens only if the project has at least one VECTOR bitmap.
            if (PData.AllBitmap.Count != 0)
            {
                if (!PData.AllBitmap.Exists(data => data.ImageType == FillMode.VECTOR))
                {
                    MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_1747", "벡터 파일이 존재 하지 않습니다."),
                        MessageBoxButton.OK, MessageBoxImage.Hand);
                    return;
                }
            }
            else
            {
                MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_1747", "벡터 파일이 존재 하지 않습니다."),
                        MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            FrmProjectImageTool win = new FrmProjectImageTool(PData, FrmProjectImageTool.ToolTypes.SelectMode, FillMode.VECTOR);
            win.Owner = Window.GetWindow(this);
            win.SelectData(FILLData.ResourceKey, FillMode.IMAGE);
            if (win.ShowDialog() == true)
            {
                var wm = win.lst.SelectedItem as FrmProjectImageTool.ProjectImageInfo;

                // Takes the key and file name from the chosen item's BitmapData, then redraws the
                // vector canvas from that path.
                FILLData.ResourceKey = wm.Tag.ImageKey;
                string FileName = SelectProjectPathData.Path_Image + wm.Tag.ImageFileName;
                VectorIMG.Tag = FileName;
                VectorIMG.Refresh();
                RefreshImageInfo(FillMode.VECTOR, wm.Tag);
                FireEventPropertyChanged(FILLData, Index);
            }
        }
        /// <summary>
        /// GIF애니매이션 파일 찾기
        /// </summary>
        private void btnGIFFind_Click(object sender, MouseButtonEventArgs e)
        {
            // Imports a GIF. If the project already holds the file, its entry is reused; otherwise
            // a new AnimationGIF entry is added, and the file is copied unchanged under an
            // upper-cased name.
            Microsoft.Win32.OpenFileDialog openFileDialog = new Microsoft.Win32.OpenFileDialog();
            openFileDialog.Filter = "GIF files (*.gif) | *.gif";
            if (openFileDialog.ShowDialog() == true)
            {
                bool FileExit = false;
                BitmapData data = new BitmapData();
                if (ProjectDataFuncEx.ProjectIMGFileExitsCheck(openFileDialog.FileName, PData, ref data, false))
                {
                    FileExit = true;
                }
                else
                {
                    FileExit = false;
                    data = ProjectDataFuncEx.CreateBitmapData(ProjectDataFuncEx.AlignIMGNo(PData), FillMode.AnimationGIF, openFileDialog.FileName);
                    PData.AllBitmap.Add(data);
                }

                FILLData.ResourceKey = data.ImageKey;

                string FileName = SelectProjectPathData.Path_Image + data.ImageFileName.ToUpper();

                if (FileExit == false) iasm.File.CopyFile(openFileDialog.FileName, FileName, true);
                this.RefreshImagePreview(GIFIMG, FileName);
                RefreshImageInfo(FillMode.AnimationGIF, data);
                FireEventPropertyChanged(FILLData, Index);
            }
        }
        /// <summary>
        /// GIF애니매이션 프로젝트 선택
        /// </summary>
        private void btnGifProjectFind_Click(object sender, MouseButtonEventArgs e)
        {
            // The selection tool opens only if the project has at least one AnimationGIF bitmap.
            if (PData.AllBitmap.Count != 0)
            {
                if (!PData.AllBitmap.Exists(data => data.ImageType == FillMode.AnimationGIF))
                {
                    MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_0585", "GIF 파일이 존재 하지 않습니다."),
                        MessageBoxButton.OK, MessageBoxImage.Hand);
                    return;
                }
            }
            else
            {
                MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_0585", "GIF 파일이 존재 하지 않습니다."),
                        MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            FrmProjectImageTool win = new FrmProjectImageTool(PData, FrmProjectImageTool.ToolTypes.SelectMode, FillMode.AnimationGIF);
            win.Owner = Window.GetWindow(this);
            win.SelectData(FILLData.ResourceKey, FillMode.AnimationGIF);
            if (win.ShowDialog() == true)
            {
                var wm = win.lst.SelectedItem as FrmProjectImageTool.ProjectImageInfo;

                // Takes the key and file name from the chosen item's BitmapData and refreshes the
                // GIF preview.
                FILLData.ResourceKey = wm.Tag.ImageKey;
                string FileName = SelectProjectPathData.Path_Image + wm.Tag.ImageFileName;
                this.RefreshImagePreview(GIFIMG, FileName);
                RefreshImageInfo(FillMode.AnimationGIF, wm.Tag);
                FireEventPropertyChanged(FILLData, Index);
            }
        }
        /// <summary>
        /// GIF애니매이션 파일 편집
        /// </summary>
        private void btnGifEdit_Click(object sender, MouseButtonEventArgs e)
        {
            // Edits the project's copy of the GIF in place. The BitmapData and key stay the same,
            // and only the preview is reloaded from the same path after OK.
            BitmapData data = ProjectDataFuncEx.GetBitmapData(PData.AllBitmap, FILLData.ResourceKey, FillMode.AnimationGIF);
            if (data != null)
            {
                string FileName = SelectProjectPathData.Path_Image + data.ImageFileName;
                // Two separate messages cover the two failures: a selected GIF whose file is
                // missing, and no GIF selected at all.
                if (iasm.File.FileExist(FileName))
                {
                    FrmGIFAnimationTool dlg = new FrmGIFAnimationTool();
                    dlg.Owner = Window.GetWindow(this);
                    dlg.Load(FileName);
                    if (dlg.ShowDialog() == true)
                    {
                        this.RefreshImagePreview(GIFIMG, FileName);
                        RefreshImageInfo(FillMode.AnimationGIF, data);
                        FireEventPropertyChanged(FILLData, Index);
                    }
                }
                else
                {
                    MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_0585", "GIF 파일이 존재 하지 않습니다."),
                        MessageBoxButton.OK, MessageBoxImage.Hand);
                }
            }
            else
            {
                MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_0586", "GIF 이미지 파일이 선택 되지 않았습니다."),
                        MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }
        /// <summary>
        /// 파츠 라이브러리 선택
        /// </summary>
        private void btnpartselected_Click(object sender, MouseButtonEventArgs e)
        {
            // Imports a parts library item. The library is first checked against the last drawing
            // panel. Then either a project part with the same ObjectKey is reused, or the object
            // file is loaded, converted, saved into the project and cached as drawable shapes.
            FrmLibrarySelect w = new FrmLibrarySelect(PData, LibraryTypes.Parts, ProjectDataFuncEx.GetBitmapData(PData.AllBitmap, FILLData.PartLibraryKey, FILLData.FillMode));
            w.Owner = Window.GetWindow(this);
            if (w.ShowDialog() == true)
            {
                string FilePath = w.ToTalObjectPath;
                ObjectLibraryInfo info = LibraryFunc.ObjectInfoLoad(FilePath);
                string FileNames = "";
                // On failure, FileNames comes back filled with the items that are not supported,
                // and it is added to the message.
                if (!main.ObjectLibraryAddCheck(main.LastDrawPanel.SelectProjectData, main.LastDrawPanel.Screen, info, ref FileNames))
                {
                    MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_0587", "지원하지 않는 도형이 포함 되어 있습니다.") + " " + FileNames,
                        MessageBoxButton.OK, MessageBoxImage.Hand);
                }
                else
                {
                    BitmapData BData = new BitmapData();
                    string AddPath;

                    // Parts are matched by the library ObjectKey. A match fills BData through the
                    // ref argument, and its key is reused.
                    if (ProjectDataFuncEx.ProjectIMGPARTExitsCheck(PData, info.ObjectKey, ref BData))
                    {
                        FILLData.PartLibraryKey = BData.ImageKey;
                    }
                    else
                    {
                        //파츠추가
                        string object_source_path = FilePath + "Object." + PROJECTDEFINE.ObjectLibraryExt;
                        // A new part needs the library's object file; without it nothing is
                        // registered and the handler returns.
                        if (iasm.File.FileExist(object_source_path))
                        {
                            string imageFilepath = FilePath + "thumb.png";
                            // The part gets the next part number. The same value is written to
                            // both the entry key and the new BitmapData.
                            FILLData.PartLibraryKey = BData.ImageKey = ProjectDataFuncEx.AlignPartNo(PData);
                            BData.ImageType = FillMode.PARTS;
                            // The stored file name is derived from the numeric key with a ".PTS"
                            // extension, in upper case.
                            BData.ImageFileName = ExtensionNumber.ToHexFileName(BData.ImageKey.ToInteger(), ".PTS").ToUpper();
                            BData.ImageInfo = info.ObjectKey;
                            string ddFileName = iasm.File.GetFileLastPath(FilePath);
                            string OneParent = iasm.File.GetFilePathOneParent(FilePath);
                            string TwoParent = iasm.File.GetFileLastPath(OneParent);
                            // Joins the name of the folder above FilePath's last segment and that
                            // last segment around "@". Size and dimensions come from the object
                            // file and its thumbnail.
                            BData.ImageHashKey = TwoParent + "@" + ddFileName;
                            BData.ImageFileSize = (UInt64)iasm.File.GetFileSize(object_source_path);
                            var ImgSize = iasm.Picture.GetImageWidth(imageFilepath);
                            BData.ImageWidth = ImgSize.Width;
                            BData.ImageHeight = ImgSize.Height;
                            // The entry is added to AllBitmap before loading starts, so it stays
                            // registered even if the steps below throw.
                            PData.AllBitmap.Add(BData);
                            try
                            {
                                // Each library object is converted for this project. The images
                                // they refer to, in the four listed modes, are then taken into the
                                // project.
                                ObjectLibrary openParts = HwCommStruct.FromByteSW<ObjectLibrary>(iasm.File.OpenBinary(object_source_path));
                                for (int i = 0; i < openParts.Infos.Count; i++) ObjectFunc.TransObjectConvert(PData, openParts.Infos[i]);

                                LibraryFunc.LibraryCheckIMGFile(PData, SelectProjectPathData, FilePath, new List<FillMode>() { FillMode.IMAGE, FillMode.VECTOR, FillMode.AnimationGIF, FillMode.DefaultLibraryFiles }, openParts, LibraryFunc.LibModes.TakeIn);
                                AddPath = SelectProjectPathData.Path_Parts + BData.ImageFileName;
                                try
                                {
                                    // The converted library is written into the project's parts
                                    // folder under the part file name.
                                    iasm.File.SaveBinary(AddPath, HwCommStruct.ToByteSW<ObjectLibrary>(openParts));

                                    List<GraphicDrawingPannelLibrary.ShapeEx> tItems = new List<GraphicDrawingPannelLibrary.ShapeEx>();

                                    GraphicDrawingPannelLibrary.MainDraw drawclass = new GraphicDrawingPannelLibrary.MainDraw();
                                    drawclass.SetTag("project", PData);
                                    // Converts every object into a drawing shape and caches the
                                    // list, width and height on the project, under keys made from
                                    // "PARTDATA", "PARTWIDTH" or "PARTHEIGHT" plus the part key.
                                    foreach (GraphicsCommStruct gis in openParts.Infos) tItems.Add(main.DrawItemTrans(drawclass, gis, false, false, true));


                                    PData.SetTag("PARTDATA" + BData.ImageKey.ToString(), tItems);
                                    PData.SetTag("PARTWIDTH" + BData.ImageKey.ToString(), openParts.Width);
                                    PData.SetTag("PARTHEIGHT" + BData.ImageKey.ToString(), openParts.Height);
                                    // The thumbnail goes into PartsTemp, which is where Load and
                                    // this handler read the parts preview.
                                    iasm.File.CopyFile(imageFilepath, SelectProjectPathData.Path_PartsTemp + BData.ImageFileName, true);
                                }
                                catch (Exception fms)
                                {
                                    MessageBoxEx.Show(fms.StackTrace, MessageBoxButton.OK, MessageBoxImage.Hand);
                                }
                            }
                            catch (Exception ex)
                            {
                                MessageBoxEx.Show(ex.StackTrace, MessageBoxButton.OK, MessageBoxImage.Hand);
                            }
                        }
                        else
                        {
                            MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_0588", "파츠 라이브러리 파일이 존재하지 않습니다."),
                                MessageBoxButton.OK, MessageBoxImage.Hand);
                            return;
                        }
                    }
                    // The preview path is built by looking up the name from the part key, so it
                    // works for a reused part as well as a new one.
                    string FileName = SelectProjectPathData.Path_PartsTemp + ProjectDataFuncEx.ProjectIMGName(PData.AllBitmap, FILLData.PartLibraryKey, FillMode.PARTS);
                    RefreshImagePreview(imgParts, FileName);
                    RefreshImageInfo(FillMode.PARTS, BData);
                    FireEventPropertyChanged(FILLData, Index);
                }
            }
        }
        /// <summary>
        /// 파츠 라이브러리 프로젝트선택
        /// </summary>
        private void btnpartProject_Click(object sender, MouseButtonEventArgs e)
        {
            // The selection tool opens only if the project has at least one PARTS bitmap.
            if (PData.AllBitmap.Count != 0)
            {
                if (!PData.AllBitmap.Exists(data => data.ImageType == FillMode.PARTS))
                {
                    MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_1748", "파츠 라이브러리가 존재 하지 않습니다."),
                        MessageBoxButton.OK, MessageBoxImage.Hand);
                    return;
                }
            }
            else
            {
                MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_1748", "파츠 라이브러리가 존재 하지 않습니다."),
                        MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            FrmProjectImageTool win = new FrmProjectImageTool(PData, FrmProjectImageTool.ToolTypes.SelectMode, FillMode.PARTS);
            win.Owner = Window.GetWindow(this);
            win.SelectData(FILLData.PartLibraryKey, FillMode.PARTS);
            if (win.ShowDialog() == true)
            {
                var wm = win.lst.SelectedItem as FrmProjectImageTool.ProjectImageInfo;


                // Sets the part key, shows the chosen part's thumbnail from PartsTemp and reports
                // the change.
                FILLData.PartLibraryKey = wm.Tag.ImageKey;
                string FileName = SelectProjectPathData.Path_PartsTemp + ProjectDataFuncEx.ProjectIMGName(PData.AllBitmap, FILLData.PartLibraryKey, FillMode.PARTS);
                RefreshImagePreview(imgParts, FileName);
                RefreshImageInfo(FillMode.PARTS, wm.Tag);
                FireEventPropertyChanged(FILLData, Index);
            }
        }

        /// <summary>
        /// BaseShape선택
        /// </summary>
        private void btnBaseShapeSelected_Click(object sender, MouseButtonEventArgs e)
        {
            // The shape dialog gets the project, the current entry and the allowed shape kinds.
            // After OK, only BaseShapeType is copied back and the preview is redrawn.
            FrmBaseShapeSelected win = new FrmBaseShapeSelected();
            win.Load(PData, FILLData, BaseShape_Kinds);

            if (win.ShowDialog() == true)
            {
                FILLData.BaseShapeType = win.BaseShape;
                IMGBaseShape.Refresh();
                FireEventPropertyChanged(FILLData, Index);
            }
        }
        /// <summary>
        /// BaseShape 페인팅
        /// </summary>
        private void IMGBaseShape_LowPaint(ImageCanvas.DrawOnRender e)
        {
            // Draws the chosen base shape over the whole canvas, using the frame colour and the
            // fill colour as solid brushes.
            e.gr.DrawDrawing(DrawClass.DrawBaseShape(FILLData.BaseShapeType,
                FILLData.BaseShapeFrameColor.ToSolidColorBrush(),
                FILLData.BaseShapeFlateColor.ToSolidColorBrush(), new Rect(0, 0, IMGBaseShape.RenderSize.Width, IMGBaseShape.RenderSize.Height)));
        }
        #endregion



        #region 레퍼런스 파일
        /// <summary>
        /// Every wrapper below treats null as "leave unchanged" and ignores any exception thrown
        /// while applying the layout.
        /// </summary>
        public void SET_GROUPBOX(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(this.grmain, data);
            }
            catch { }
        }

        public void SET_FILLMODE(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // Rebuilds the full mode list before filtering, so that repeated calls don't stack
                // their filters. The result reaches the selector on the next Load.
                this.FILLDatas = COMMCODEINFO.GetCommCodeListNameValue(typeof(FillMode));
                ReferenceFileFunc.RefTrans_Enum(data, ref FILLDatas);
                ReferenceFileFunc.LayoutControl(this.txtexfillmode, data);
            }
            catch { }
        }

        public void SET_SOLIDFILL(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(this.txtexSolidColor, data);
            }
            catch { }
        }

        public void SET_Gradient(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(this.txtexgp, data);
            }
            catch { }
        }

        public void SET_Pattern(ReferenceStruct data)
        {
            // The pattern settings belong to the embedded pattern editor, so these calls are
            // passed straight on to it.
            urpattern.SET_Pattern(data);
        }

        public void SET_PatternForeColor(ReferenceStruct data)
        {
            urpattern.SET_PatternForeColor(data);
        }

        public void SET_PatternBackColor(ReferenceStruct data)
        {
            urpattern.SET_PatternBackColor(data);

        }

        public void SET_ImageImageStrech(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // Rebuilds the image layout list from the whole enum and then filters it; the
                // selector picks it up on the next Load.
                this.Image_ImageLayoutModes = COMMCODEINFO.GetCommCodeListNameValue(typeof(ImageLayoutMode));
                ReferenceFileFunc.RefTrans_Enum(data, ref Image_ImageLayoutModes);
                ReferenceFileFunc.LayoutControl(this.txtexIMGStretch, data);
            }
            catch { }
        }

        public void SET_VectorImageStrech(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // Works the same way as the image layout list, but for the vector layout selector.
                this.Vector_ImageLayoutModes = COMMCODEINFO.GetCommCodeListNameValue(typeof(ImageLayoutMode));
                ReferenceFileFunc.RefTrans_Enum(data, ref Vector_ImageLayoutModes);
                ReferenceFileFunc.LayoutControl(this.txtexVertorIMGStretch, data);
            }
            catch { }
        }

        public void SET_DefaultLibeStrech(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // Works the same way as the image layout list, but for the default-library layout
                // selector.
                this.DefaultLib_ImageLayoutModes = COMMCODEINFO.GetCommCodeListNameValue(typeof(ImageLayoutMode));
                ReferenceFileFunc.RefTrans_Enum(data, ref DefaultLib_ImageLayoutModes);
                ReferenceFileFunc.LayoutControl(this.txtdefaultlayout, data);
            }
            catch { }
        }


        /// <summary>
        /// Layout for the button that picks an image already in the project.
        /// </summary>
        public void SET_IMAGE_PROJECTFIND(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(this.btnIMGpathProject, data);
            }
            catch { }
        }

        /// <summary>
        /// Layout for the button that imports an image from disk.
        /// </summary>
        public void SET_IMAGE_FIND(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(this.btnIMGpath, data);
            }
            catch { }
        }

        /// <summary>
        /// Layout for the button that picks a vector file already in the project.
        /// </summary>
        public void SET_VECTOR_PROJECTFIND(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(this.btnVertorIMGpathProject, data);
            }
            catch { }
        }

        /// <summary>
        /// Layout for the button that imports a vector file from disk.
        /// </summary>
        public void SET_VECTOR_FIND(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(this.btnVertorIMGpath, data);
            }
            catch { }
        }

        /// <summary>
        /// Layout for the button that picks a GIF already in the project.
        /// </summary>
        public void SET_GIF_PROJECTFIND(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(this.btnGifProjectFind, data);
            }
            catch { }
        }

        /// <summary>
        /// Layout for the button that imports a GIF from disk.
        /// </summary>
        public void SET_GIF_FIND(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(this.btnGIFFind, data);
            }
            catch { }
        }

        /// <summary>
        /// Layout for the button that opens the GIF editor.
        /// </summary>
        public void SET_GIF_EDIT(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(this.btnGifEdit, data);
            }
            catch { }
        }

        /// <summary>
        /// Layout for the button that opens the default-library dialog.
        /// </summary>
        public void SET_DEFALUTLIB(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(this.btndefaultselected, data);
            }
            catch { }
        }

        /// <summary>
        /// Layout for the button that picks a part already in the project.
        /// </summary>
        public void SET_PART_PROJECTFIND(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(this.btnpartProject, data);
            }
            catch { }
        }

        /// <summary>
        /// Layout for the button that imports a part from a library.
        /// </summary>
        public void SET_PART_FIND(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(this.btnpartselected, data);
            }
            catch { }
        }

        /// <summary>
        /// Layout for the base-shape frame colour picker.
        /// </summary>
        public void SET_BASESHAPEFRAMECOLOR(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(this.txtexFrame, data);
            }
            catch { }
        }

        /// <summary>
        /// Layout for the base-shape fill colour picker.
        /// </summary>
        public void SET_BASESHAPEFLATECOLOR(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(this.txtexFlate, data);
            }
            catch { }
        }

        public void SET_BASESHAPETYPE(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // Filters the shape kinds that btnBaseShapeSelected_Click passes to the shape
                // dialog, starting each time from the whole enum.
                BaseShape_Kinds = COMMCODEINFO.GetCommCodeListNameValue(typeof(BaseShapes));
                ReferenceFileFunc.RefTrans_Enum(data, ref BaseShape_Kinds);
                ReferenceFileFunc.LayoutControl(this.btnBaseShapeSelected, data);
            }
            catch { }
        }
        public void SET_MASK_GROUPBOX(ReferenceStruct data)
        {
            // Mask settings belong to the embedded mask editor, so these calls are passed on to
            // it.
            userMask.SET_GROUPBOX(data);
        }

        public void SET_MASK_TYPE(ReferenceStruct data)
        {
            userMask.SET_TYPE(data);
        }

        public void SET_MASK_Pattern(ReferenceStruct data)
        {
            userMask.SET_Pattern(data);
        }
        public void SET_BLINK_GROUPBOX(ReferenceStruct data)
        {
            // Blink settings belong to the embedded common editor, so these calls are passed on to
            // it.
            usercomm.SETBLINK_GROUPBOX(data);
        }
        public void SET_BLINK_USEED(ReferenceStruct data)
        {
            usercomm.SETBLINK_USEED(data);
        }
        public void SET_BLINK_SPEED(ReferenceStruct data)
        {
            usercomm.SETBLINK_SPEED(data);
        }
        #endregion
        /// <summary>
        /// 해당 fill커스텀 만들기 기능
        /// 셀렉트 모드에 포함되면 표시 그렇지 않으면 삭제처리
        /// </summary>
        /// <param name="SelectedModes"></param>
        public void SpecialFillMode(List<FillMode> SelectedModes)
        {
            
            // Removes every mode not listed in SelectedModes, comparing integer values. The step
            // back after RemoveAt keeps the item that slides into the freed slot from being
            // skipped. For example, [None, SOLID, IMAGE] with [SOLID] drops None, checks SOLID
            // again at index 0 and keeps it, then drops IMAGE. Call it before Load, and again
            // after SET_FILLMODE, which rebuilds the list.
            for (int i = 0; i < FILLDatas.Count; i++)
            {
                if (!SelectedModes.Exists(data => data.ToInteger() == FILLDatas[i].Value.ToInteger()))
                {
                    FILLDatas.RemoveAt(i);
                    i--;
                }
            }

        }

        private void RefreshImagePreview(Image img, string FilePath)
        {
            // Asks for the file to be read with the image cache ignored and the whole image loaded
            // at once, so a file rewritten under the same path shows its new content. When no
            // brush comes back, the preview is cleared.
            ImageBrush brush = Picture.ImageBrushToPath(FilePath, System.Windows.Media.Imaging.BitmapCreateOptions.IgnoreImageCache, System.Windows.Media.Imaging.BitmapCacheOption.OnLoad);
            if (brush != null)
                img.Source = brush.ImageSource;
            else
                img.Source = null;
        }

        private void RefreshImageInfo(FillMode mode, BitmapData bm)
        {
            string sWidth = iasm.Module.GetAppResource("__SYS_0589", "이미지 가로 크기") + " : " + bm.ImageWidth;
            string sHeight = iasm.Module.GetAppResource("__SYS_0590", "이미지 세로 크기") + " : " + bm.ImageHeight;
            string sFileSize = iasm.Module.GetAppResource("__SYS_0591", "이미지 파일 크기") + " : " + iasm.Convert.FormatByte(bm.ImageFileSize);


            // The only visible effect is in IMAGE mode, where the transparency tool is enabled.
            // Callers that need it to depend on the original file set it again after this call.
            switch (mode)
            {
                case FillMode.IMAGE:
                    btnTransparent.IsEnabled = true;
                    break;
                case FillMode.DefaultLibraryFiles:
                    break;
                case FillMode.VECTOR:
                    break;
                case FillMode.AnimationGIF:
                    break;
                case FillMode.PARTS:
                    break;
            }
        }

    }
}
