/*
 * Edits a list of fill settings, one entry at a time, inside a WPF user control. LoadArray
 * receives the project and the list, resolves the project folders and fills the slot picker. Each
 * pick calls Load, which binds that entry to a fill-mode selector whose handler shows the panel
 * for the mode and wires its editors to the entry. Every edit changes the shared current entry
 * (FILLData) and goes through FireEventPropertyChanged, which stores the entry back at Index in
 * Data and passes the whole list to EventPropertyChanged. Resource buttons register images, vector
 * files, GIFs, default-library pictures and parts-library objects in PData.AllBitmap, copy or
 * convert them into project folders, then point the entry's key at them. The SET_ methods apply
 * reference layout data to controls, and the enum-backed ones must run before Load for their lists
 * to appear.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Drawing;
using System.Windows.Media;
using sydetro;
using sydetro.Type;
using sydetro.Wpf.Graph;
using sydetro.Wpf.Tool.UI;
using LibrarySolution;
using MahApps.Metro.Controls;
using Microsoft.Win32;
using System.IO;
using System.Windows.Media.Imaging;
using System.Collections.Generic;
using DevExpress.Mvvm;
using System.Collections.ObjectModel;

namespace ClientSolution
{
    /// <summary>
    /// UserFillPatternSetting.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class UserFillPatternSetting : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Holds the whole list being edited. FireEventPropertyChanged writes entries back into it
        /// and passes it out, and the copy-to-all actions overwrite every slot except the current
        /// one. LoadArray sets it, and the Unloaded handler sets it to null.
        /// </summary>
        private HwCommList<FillSetting> Data; //리스트 전체 관리 담은 클래스 
        /// <summary>
        /// Project passed to LoadArray. Every resource button searches and extends its AllBitmap
        /// list, and its common and target-machine settings decide the color format and size used
        /// when converting images.
        /// </summary>
        private ProjectData PData;

        /// <summary>
        /// Entry currently shown, set by Load. Every editor lambda and click handler changes this
        /// object and then reports it together with Index.
        /// </summary>
        private FillSetting FILLData; //한개를 클릭했을때 관리할 클래스 
        /// <summary>
        /// Folder set derived from PData in LoadArray. Stored file names are relative, so
        /// Path_Image, Path_Parts or Path_PartsTemp is put in front of them to build full paths.
        /// </summary>
        private ProjectPathData SelectProjectPathData;
        /// <summary>
        /// Position of FILLData within Data, used as the write-back slot in every
        /// FireEventPropertyChanged call made by the editors.
        /// </summary>
        private int Index;

        /// <summary>
        /// Receives the full list after any entry changes. During copy-to-all it fires once per
        /// overwritten slot.
        /// </summary>
        public Action<List<FillSetting>> EventPropertyChanged;
        /// <summary>
        /// Receives the slot number chosen in the picker. It is raised just before that slot is
        /// loaded into the editors.
        /// </summary>
        public Action<int> EventIndexChange;
        /// <summary>
        /// Stores the edited entry back into its slot first, so listeners that read the list
        /// already see the change, then invokes EventPropertyChanged with the whole list. When
        /// nobody has subscribed, only the store happens.
        /// </summary>
        private void FireEventPropertyChanged(FillSetting data, int index)
        {
            Data[index] = data;
            EventPropertyChanged?.Invoke(Data);
        }

        /// <summary>
        /// Forwards the picked slot number to EventIndexChange. The null-conditional call does
        /// nothing when no handler is attached.
        /// </summary>
        private void FireEventindexChange(int index)
        {
            EventIndexChange?.Invoke(index);
        }

        //---------------------------------------------------
        //메인함수를 불러오는 부분 
        MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;
        //---------------------------------------------------
        System.Windows.Controls.StackPanel CurrentGrid =null;

        //Fill 형태 콤보박스 
        List<NameValue> FILLDatas = COMMCODEINFO.GetCommCodeListNameValue(typeof(FillMode));
        /// <summary>
        /// Each image-like mode keeps its own list of layout choices, so SET_ImageImageStrech,
        /// SET_VectorImageStrech and SET_DefaultLibeStrech can translate them independently before
        /// the matching mode branch hands them to its selector.
        /// </summary>
        List<NameValue> Image_ImageLayoutModes = COMMCODEINFO.GetCommCodeListNameValue(typeof(ImageLayoutMode));
        List<NameValue> Vector_ImageLayoutModes = COMMCODEINFO.GetCommCodeListNameValue(typeof(ImageLayoutMode));
        List<NameValue> DefaultLib_ImageLayoutModes = COMMCODEINFO.GetCommCodeListNameValue(typeof(ImageLayoutMode));

        /// <summary>
        /// Shape kinds passed to the base-shape chooser dialog. SET_BASESHAPETYPE replaces this
        /// with a translated list.
        /// </summary>
        List<NameValue> BaseShape_Kinds= COMMCODEINFO.GetCommCodeListNameValue(typeof(BaseShapes));

        /// <summary>
        /// Three fixed entries are added in the constructor. It is a public property so that
        /// bindings against this control's DataContext can reach it.
        /// </summary>
        public ObservableCollection<Datainfo> datainfos { get; set; } = new ObservableCollection<Datainfo>();
        /// <summary>
        /// Wires unload cleanup and the vector canvas paint callback, seeds datainfos, creates the
        /// copy command and makes the control its own DataContext. No fill data is shown until
        /// LoadArray runs.
        /// </summary>
        public UserFillPatternSetting()
        {
            InitializeComponent();
            this.Unloaded += UserFillPatternSetting_Unloaded;
            // The vector preview is not an Image source. It is drawn in this callback from the
            // file path kept in VectorIMG.Tag, so changing the Tag alone shows nothing until the
            // canvas repaints.
            VectorIMG.LowPaint += VectorIMG_LowPaint;

            // Names run "1" to "3" against indices 0 to 2.
            datainfos.Add(new Datainfo() { Name = "1", Index = 0 });
            datainfos.Add(new Datainfo() { Name = "2", Index = 1 });
            datainfos.Add(new Datainfo() { Name = "3", Index = 2 });

            // The command wraps DropDownMenuItem, so invoking it with any integer copies the
            // current entry to the other slots.
            DropDownMenuItemCommand = new DelegateCommand<int>(DropDownMenuItem);
            // With the control as its own DataContext, bindings resolve datainfos and
            // DropDownMenuItemCommand directly on it.
            this.DataContext = this;

        }

        /// <summary>
        /// Copies the displayed entry over every other slot of Data and raises one property-changed
        /// event per overwritten slot. The slot to skip is read from the picker text, not from the
        /// argument. For example, with three slots and the picker on 1, slots 0 and 2 each receive
        /// their own copy and two events fire. LoadArray and Load must have run first, because Data
        /// and FILLData are read here.
        /// </summary>
        public void DropDownMenuItem(int index)
        {
            int lastindex, selectedindex;
            selectedindex = index;
            lastindex = txtfillnumber.Text.ToInteger();

            //자신을 제외한 모든 데이터에 복사 
            for (int i = 0; i < Data.Count; i++)
            {
                // The displayed slot is skipped because it already holds the entry being copied.
                if (i == lastindex) continue;

                //현제 상태 복제 
                Data[i] = sydetro.iasm.Convert.CopyHwCommStruct(FILLData);
                //이벤트 처리
                FireEventPropertyChanged(Data[i], i);

            }

        }

        /// <summary>
        /// Drops the list and the current entry when the control leaves the visual tree. Handlers
        /// that read Data or FILLData after this point find them null.
        /// </summary>
        private void UserFillPatternSetting_Unloaded(object sender, RoutedEventArgs e)
        {
            Data = null; 
            FILLData = null; 
        }

        /// <summary>
        /// Bindable command created once in the constructor. The private setter keeps outside code
        /// from replacing it.
        /// </summary>
        public DelegateCommand<int> DropDownMenuItemCommand
        {
            get;
            private set;
        }

        /// <summary>
        /// Entry point for a list. It stores the list and project, resolves project folders, fills
        /// the slot picker and sets visibility. It must run before Load or any button handler, all
        /// of which read PData and SelectProjectPathData. When DIsplayData is empty, the labels are
        /// "FILL1", "FILL2" and so on. Otherwise DIsplayData[i] labels slot i, so it needs at least
        /// Data.Count items.
        /// </summary>
        public void LoadArray(ProjectData m_Pdata,HwCommList<FillSetting> _Data, params string[] DIsplayData)
        {
            Data = _Data;
            PData = m_Pdata;
            SelectProjectPathData = ProjectDataFuncEx.GetProjectPath(PData);

            //인덱스를 표시 
            List<NameValue> inList = new List<NameValue>();
            // Each picker item carries its slot number as its value. For a two-entry list with no
            // display names this gives "FILL1" for 0 and "FILL2" for 1.
            for (int i = 0; i < Data.Count; i++)
            {
                if (DIsplayData.Length == 0)
                {
                    inList.Add(new NameValue("FILL" + (i + 1).ToString(), i));
                }
                else
                {
                    inList.Add(new NameValue(DIsplayData[i], i));
                }
            }

            txtfillnumber.ListData = inList;
            // The handler is attached before the picker text is set below, so a change raised by
            // that assignment already finds it.
            txtfillnumber.EventTextChanged = (e) =>
            {

                int CurIndex = txtfillnumber.Text.ToInteger();
                // Values of -1 and Data.Count are rejected. Any other value indexes Data directly,
                // so the picker values built above must stay within 0 to Data.Count - 1. Listeners
                // learn the new slot before Load rebinds every editor to that entry.
                if (CurIndex == -1) return;
                if (CurIndex == Data.Count) return;

                FireEventindexChange(CurIndex);
                //전체 데이터 로드
                this.Load(Data[CurIndex], CurIndex);
            };

            // Whenever there is at least one slot, the picker starts on slot 0, whatever the
            // count.
            if (inList.Count != 0)
            {
                if (inList.Count == 2)
                {
                    txtfillnumber.Text = "0";
                }
                else
                {
                    txtfillnumber.Text = "0";
                }
            }


            //데이터가 2개미만이면 변경해줄필요가 없음
            if(Data.Count > 1)
            {
                txtfillnumber.Visibility = Visibility.Visible;
            }
            else
            {
                txtfillnumber.Visibility = Visibility.Collapsed;
            }

            // With one slot or none, the copy-to-all button and the drop-down are hidden, because
            // there is no other slot to copy into.
            if (!(Data.Count > 1))
            {
                btnCopyWhole.Visibility = Visibility.Collapsed;
                DropButton.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Binds one entry to the editors. It keeps the entry as FILLData with its slot, installs
        /// the fill-mode handler, sets the selector text to the entry's mode, then loads the mask
        /// and blink sub-editors. The handler is replaced on every call. The lambdas it attaches
        /// read the FILLData and Index fields rather than the argument, so they always act on the
        /// entry loaded last.
        /// </summary>
        public void Load(FillSetting m_Data,int m_Index)
        {
            FILLData = m_Data;
            Index = m_Index;

            //Fill모드 등록 
            txtexfillmode.ListData = FILLDatas;
            // Runs when the selected fill mode changes. It writes the mode into the entry, swaps
            // the visible panel, wires that panel's editors to the entry and finally raises one
            // property-changed event. A mode with no case here leaves the previous panel and mask
            // visibility as they were.
            txtexfillmode.EventTextChanged = (sydetro.Wpf.Tool.UI.TextBoxEx exx) =>
            {
                // The selector text holds the enum's integer value, so it is cast straight back to
                // FillMode.
                FILLData.FillMode = (FillMode)exx.Text.ToInteger(); 

                switch (FILLData.FillMode)
                {
                    // None hides the mask editor and the current panel and then forgets that
                    // panel, so the next mode starts from the null branch of its panel swap.
                    case FillMode.None:
                        userMask.Visibility = Visibility.Collapsed;

                        if(CurrentGrid!=null) CurrentGrid.Visibility = Visibility.Collapsed;
                        CurrentGrid = null;
                        break;
                    case FillMode.SOLID:
                        userMask.Visibility = Visibility.Visible;

                        // CurrentGrid remembers the single visible panel, and switching collapses
                        // it before showing the new one. If the same panel is picked again, it is
                        // collapsed and then shown at once, so it stays visible.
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

                        //SolidColor
                        UIControlFunc.SETColorSelectedMode(txtexSolidColor, PData);
                        // The color box text is an ARGB string. Each edit parses it into
                        // SolidColor and reports the entry.
                        txtexSolidColor.EventTextChanged = (sydetro.Wpf.Tool.UI.TextBoxEx e) =>
                        {
                            FILLData.SolidColor = txtexSolidColor.Text.ToStringARGBToColor();
                            FireEventPropertyChanged(FILLData, Index);
                        };
                        // The text is set after the handler is in place, so the stored color
                        // appears in the box in its media-color form.
                        txtexSolidColor.Text = FILLData.SolidColor.ToSystemColorTransMediaColor();

                        break;
                    case FillMode.Gradient:
                        userMask.Visibility = Visibility.Visible;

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

                        //GridentColors
                        System.Windows.Media.Color[] colors=null;
                        //정상이면 
                        if (FILLData.GridentColors != null && FILLData.GridentColors.Length == 2)
                        {
                            // Exactly two stored colors are accepted as they are. They are
                            // converted to WPF colors for the gradient editor.
                            colors = new System.Windows.Media.Color[FILLData.GridentColors.Length];
                            for (int i = 0; i < FILLData.GridentColors.Length; i++) colors[i] = FILLData.GridentColors[i].ToMediaColor();
                        }
                        else
                        {
                            // Any other case, such as null or three colors, resets the gradient to
                            // offsets 0.0 and 1.0 with Black then Blue, so colors and offsets stay
                            // paired two to two.
                            FILLData.GridentPoints.Clear();
                            FILLData.GridentPoints.Add(0.0);
                            FILLData.GridentPoints.Add(1.0);

                            FILLData.GridentColors = new System.Drawing.Color[]{
                               System.Drawing.Color.Black,
                               System.Drawing.Color.Blue
                            };

                            colors = new System.Windows.Media.Color[FILLData.GridentColors.Length];
                            for (int i = 0; i < FILLData.GridentColors.Length; i++) colors[i] = FILLData.GridentColors[i].ToMediaColor();
                        }

                        txtexgp.DataLoad(colors, FILLData.GridentPoints, 2);
                        // When the gradient editor reports a change, each WPF color is rebuilt as
                        // a System.Drawing color from its A, R, G and B channels. The offset list
                        // from the editor is assigned to the entry before it is reported.
                        txtexgp.ItemChangedEvent = (System.Windows.Media.Color[] itemcolor, HwCommList<double> itemoffset) =>
                        {
                            FILLData.GridentColors = new System.Drawing.Color[itemcolor.Length];
                            for (int i = 0; i < FILLData.GridentColors.Length; i++) FILLData.GridentColors[i] = System.Drawing.Color.FromArgb(itemcolor[i].A, itemcolor[i].R, itemcolor[i].G, itemcolor[i].B);
                            FILLData.GridentPoints = itemoffset;

                            FireEventPropertyChanged(FILLData, Index);
                        };

                        break;
                    case FillMode.Pattern:
                        userMask.Visibility = Visibility.Visible;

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

                        // A missing pattern is created before the pattern sub-editor loads it, so
                        // that editor is never handed null.
                        if (FILLData.Pattern == null) FILLData.Pattern = new PatternSetting();
                        
                        // The pattern sub-editor hands back a PatternSetting, which replaces the
                        // entry's pattern before the entry is reported.
                        urpattern.Load(FILLData.Pattern,PData);
                        urpattern.EventPropertyChanged = (PatternSetting upData) =>
                        {
                            FILLData.Pattern = upData;
                            FireEventPropertyChanged(FILLData, Index);
                        };

               
                        break;
                    //이미지 라이브러리 
                    case FillMode.IMAGE:
                        userMask.Visibility = Visibility.Visible;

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

                        //스탯칭
                        txtexIMGStretch.ListData = Image_ImageLayoutModes;
                        // Maps the chosen layout to the preview's Stretch. None keeps the natural
                        // size. FitToObject stretches to fill and ignores aspect (Fill).
                        // CenterResizes fits inside and keeps aspect (Uniform). FitToShape fills,
                        // keeps aspect and may crop (UniformToFill). Any other value leaves the
                        // previous Stretch in place.
                        txtexIMGStretch.EventTextChanged = (sydetro.Wpf.Tool.UI.TextBoxEx ex) =>
                        {
                            FILLData.ImageLayout = (ImageLayoutMode)ex.Text.ToInteger();

                            switch (FILLData.ImageLayout)
                            {
                                case ImageLayoutMode.None:
                                    IMG.Stretch = System.Windows.Media.Stretch.None;
                                    break;
                                case ImageLayoutMode.FitToObject:
                                    IMG.Stretch = System.Windows.Media.Stretch.Fill;
                                    break;
                                case ImageLayoutMode.CenterResizes:
                                    IMG.Stretch = System.Windows.Media.Stretch.Uniform;
                                    break;
                                case ImageLayoutMode.FitToShape:
                                    IMG.Stretch = System.Windows.Media.Stretch.UniformToFill;
                                    break;
                            }

                            FireEventPropertyChanged(FILLData, Index);
                        };
                        // The stored layout is written as its integer text, which the handler
                        // above parses back into ImageLayoutMode.
                        txtexIMGStretch.Text = FILLData.ImageLayout.ToInteger().ToString();

                        //transparent
                        txtIMGTransCheck.EventTextChanged = (sydetro.Wpf.Tool.UI.TextBoxEx e) =>
                        {
                            // The check box text is parsed into Transparent. This handler only
                            // updates the flag and raises no property-changed event of its own.
                            FILLData.Transparent = e.Text.ToBool();
                        };
                        txtIMGTransCheck.Text = FILLData.Transparent.ToString();

                        // A ResourceKey of 0 takes the outer else and clears the preview. Any
                        // other key is looked up among the project bitmaps for the entry's mode,
                        // and a failed lookup also clears it.
                        if (FILLData.ResourceKey != 0)
                        {
                            BitmapData bt = ProjectDataFuncEx.GetBitmapData(PData.AllBitmap, FILLData.ResourceKey,FILLData.FillMode);
                            if (bt != null)
                            {
                                // The project image folder is put in front of the stored relative
                                // name to reach the file.
                                String FilePath = SelectProjectPathData.Path_Image + bt.ImageFileName;
                                RefreshImagePreview(IMG, FilePath);
                                RefreshImageInfo(FillMode.IMAGE, bt);
                                // RefreshImageInfo just above enables the transparency button for
                                // IMAGE, and this check then sets its final state. It stays
                                // enabled only when the entry's RealImageFileName exists on disk.
                                if (sydetro.iasm.File.FileExist(bt.RealImageFileName, true)) btnTransparent.IsEnabled = true;
                                else btnTransparent.IsEnabled = false;
                            }
                            else
                            {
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
                        userMask.Visibility = Visibility.Visible;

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
                        //스탯칭
                        txtexVertorIMGStretch.ListData = Vector_ImageLayoutModes;
                        // Vector layout is applied when the canvas paints, so this handler stores
                        // the value and repaints instead of setting a Stretch.
                        txtexVertorIMGStretch.EventTextChanged = (sydetro.Wpf.Tool.UI.TextBoxEx ex) =>
                        {
                            FILLData.VectorLayout = (ImageLayoutMode)ex.Text.ToInteger();

                            VectorIMG.Refresh();
                            FireEventPropertyChanged(FILLData, Index);
                        };
                        txtexVertorIMGStretch.Text = FILLData.VectorLayout.ToInteger().ToString();

                        // The path goes into VectorIMG.Tag only when the file exists. If the entry
                        // is found but the file is missing, the earlier Tag is kept and just
                        // repainted. A key of 0 or an unknown key clears the Tag.
                        if (FILLData.ResourceKey != 0)
                        {
                            BitmapData bt = ProjectDataFuncEx.GetBitmapData(PData.AllBitmap, FILLData.ResourceKey, FILLData.FillMode);
                            if (bt != null)
                            {
                                String FilePath = SelectProjectPathData.Path_Image + bt.ImageFileName;
                                if (sydetro.iasm.File.FileExist(FilePath, true))
                                {
                                    VectorIMG.Tag = FilePath;
                                    VectorIMG.Refresh();
                                }
                                RefreshImageInfo(FillMode.VECTOR, bt);
                            }
                            else
                            {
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
                    case FillMode.ANIMATION:
                        userMask.Visibility = Visibility.Visible;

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

                        // As on the image panel, the GIF check box only updates Transparent.
                        txtGIFTransCheck.EventTextChanged = (sydetro.Wpf.Tool.UI.TextBoxEx e) =>
                        {
                            FILLData.Transparent = e.Text.ToBool();
                        };
                        txtGIFTransCheck.Text = FILLData.Transparent.ToString();


                        // GIF previews are loaded into GIFIMG through the same helper used for
                        // still images, from the project image folder.
                        if (FILLData.ResourceKey != 0)
                        {
                            BitmapData bt = ProjectDataFuncEx.GetBitmapData(PData.AllBitmap, FILLData.ResourceKey,FILLData.FillMode);
                            if (bt != null)
                            {
                                String FilePath = SelectProjectPathData.Path_Image + bt.ImageFileName;
                                RefreshImagePreview(GIFIMG, FilePath);
                                RefreshImageInfo(FillMode.ANIMATION, bt);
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
                    // Parts hide the mask editor and read PartLibraryKey, not ResourceKey. Their
                    // preview comes from the parts temp folder. When an entry is found, one
                    // property-changed event fires here in addition to the one at the end of the
                    // handler.
                    case FillMode.PARTS:
                        userMask.Visibility = Visibility.Collapsed;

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


                        {
                            BitmapData bt = ProjectDataFuncEx.GetBitmapData(PData.AllBitmap, FILLData.PartLibraryKey, FILLData.FillMode);
                            if (bt != null)
                            {
                                String FilePath =  SelectProjectPathData.Path_PartsTemp + bt.ImageFileName;
                                RefreshImagePreview(imgParts, FilePath);
                                RefreshImageInfo(FillMode.PARTS, bt);

                                FireEventPropertyChanged(FILLData, Index);
                            }
                            
                        }
                        break;
                    case FillMode.DEFALUTLIB:
                        userMask.Visibility = Visibility.Visible;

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

                        //스탯칭
                        txtdefaultlayout.ListData = DefaultLib_ImageLayoutModes;
                        // Same Stretch mapping as the image panel, applied to the default-library
                        // preview.
                        txtdefaultlayout.EventTextChanged = (sydetro.Wpf.Tool.UI.TextBoxEx ex) =>
                        {
                            FILLData.DefalutLibLayout = (ImageLayoutMode)ex.Text.ToInteger();

                            switch (FILLData.DefalutLibLayout)
                            {
                                case ImageLayoutMode.None:
                                    imgdefault.Stretch = System.Windows.Media.Stretch.None;
                                    break;
                                case ImageLayoutMode.FitToObject:
                                    imgdefault.Stretch = System.Windows.Media.Stretch.Fill;
                                    break;
                                case ImageLayoutMode.CenterResizes:
                                    imgdefault.Stretch = System.Windows.Media.Stretch.Uniform;
                                    break;
                                case ImageLayoutMode.FitToShape:
                                    imgdefault.Stretch =  System.Windows.Media.Stretch.UniformToFill;
                                    break;
                            }

                            FireEventPropertyChanged(FILLData, Index);
                        };
                        txtdefaultlayout.Text = FILLData.DefalutLibLayout.ToInteger().ToString();

                        //transparent
                        txtDefaultLibTransCheck.EventTextChanged = (sydetro.Wpf.Tool.UI.TextBoxEx e) =>
                        {
                            FILLData.Transparent = e.Text.ToBool();
                        };
                        txtDefaultLibTransCheck.Text = FILLData.Transparent.ToString();

                        // Default-library pictures share ResourceKey and the image folder with the
                        // image mode. Only the FillMode passed to the lookup differs.
                        if (FILLData.ResourceKey != 0)
                        {
                            BitmapData bt =  ProjectDataFuncEx.GetBitmapData(PData.AllBitmap, FILLData.ResourceKey, FILLData.FillMode);
                            if (bt != null)
                            {
                                String FilePath =  SelectProjectPathData.Path_Image + bt.ImageFileName;
                                RefreshImagePreview(imgdefault, FilePath);
                                RefreshImageInfo(FillMode.DEFALUTLIB, bt);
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

                    // Base shapes hide the mask editor. Their two colors come from color boxes,
                    // and the drawing happens in IMGBaseShape_LowPaint.
                    case FillMode.BaseShape:
                        userMask.Visibility = Visibility.Collapsed;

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

                        //텍스트 테두리 색상 데이터 표시 
                        UIControlFunc.SETColorSelectedMode(txtexFrame, PData);
                        // Each color change stores the parsed ARGB value, repaints the shape
                        // canvas so it draws with the new color, and then reports the entry.
                        txtexFrame.EventTextChanged = (sydetro.Wpf.Tool.UI.TextBoxEx ex) =>
                        {
                            FILLData.BaseShapeFrameColor = ex.Text.ToStringARGBToColor();
                            IMGBaseShape.Refresh();
                            FireEventPropertyChanged(FILLData, Index);
                        };
                        txtexFrame.Text = FILLData.BaseShapeFrameColor.ToSystemColorTransMediaColor();

                        //텍스트 안쪽 색상 데이터 표시 
                        UIControlFunc.SETColorSelectedMode(txtexFlate, PData);
                        txtexFlate.EventTextChanged = (sydetro.Wpf.Tool.UI.TextBoxEx ex) =>
                        {
                            FILLData.BaseShapeFlateColor = ex.Text.ToStringARGBToColor();
                            IMGBaseShape.Refresh();
                            FireEventPropertyChanged(FILLData, Index);
                        };
                        txtexFlate.Text = FILLData.BaseShapeFlateColor.ToSystemColorTransMediaColor();

                        break;
                }

                // This event fires after the panel is wired, so listeners see the new FillMode
                // even for modes whose panels raise nothing themselves.
                FireEventPropertyChanged(FILLData, Index);
            };

            // The selector's list and handler are both in place before this text is set from the
            // entry's mode.
            txtexfillmode.Text = FILLData.FillMode.ToInteger().ToString();

            //마스크 
            if (FILLData.Mask == null) FILLData.Mask = new MaskSetting();
            // Mask and blink settings are created when null and then handed to their sub-editors.
            // Only mask edits are reported back, and the mask object itself is not reassigned
            // because the sub-editor works on the one passed in.
            userMask.Load(FILLData.Mask);
            userMask.EventPropertyChanged = (MaskSetting e) =>
            {
                FireEventPropertyChanged(FILLData, Index);
            };

            // No change callback is wired for the blink sub-editor.
            if (FILLData.BlinkEffect == null) FILLData.BlinkEffect = new BlinkSetting();
            usercomm.Load(FILLData.BlinkEffect);

        }

        //파일필터 
        public String PictureFileFilter()
        {
            // Builds the OpenFileDialog filter as label|pattern pairs: an all-images entry first,
            // then JPG, BMP and PNG. With a language set, the text written reads "All
            // Images|*.JPG;*.JPEG;*.BMP;*.PNG|JPG(*.Jpg,*.Jpeg)|*.jpg;*.jpeg|BMP(*.Bmp)|*.bmp|PNG(*.Png)|*.png".
            System.IO.StringWriter StriWriter = new System.IO.StringWriter();

            String strImageFilter = "JPG";
            strImageFilter += ",BMP";
            strImageFilter += ",PNG";

            // The pattern list is kept comma-separated here and turned into semicolons when
            // written, because the filter syntax separates patterns within one entry by
            // semicolons.
            String strAllOflFilter = "*.JPG";
            strAllOflFilter += ",*.JPEG";
            strAllOflFilter += ",*.BMP";
            strAllOflFilter += ",*.PNG";


            String strAllFilter = sydetro.iasm.Module.GetAppResource("__SYS_0584", "지원되는 모든 형식");
            String strImage = " " + sydetro.iasm.Module.GetAppResource("__SYS_0046", "이미지");

            // When Language holds any non-empty value, the localized labels give way to "All
            // Images" and the format names get no suffix.
            if (sydetro.iasm.Language != "")
            {
                strAllFilter = "All Images";
                strImage = "";
            }

            StriWriter.Write(strAllFilter + "|" + strAllOflFilter.Replace(",", ";"));
            StriWriter.Write("|JPG" + strImage + "(*.Jpg,*.Jpeg)|*.jpg;*.jpeg");
            StriWriter.Write("|BMP" + strImage + "(*.Bmp)|*.bmp");
            StriWriter.Write("|PNG" + strImage + "(*.Png)|*.png");
            return StriWriter.ToTrim();
        }



        #region 이벤트 핸들러

        //이미지 PATH 이벤트 
        private void btnIMGpath_Click(object sender, MouseButtonEventArgs e)
        {

            // Picks an image file and registers it in the project unless a matching one is already
            // there, then points the entry at it and refreshes the preview.
            Microsoft.Win32.OpenFileDialog dlg = new Microsoft.Win32.OpenFileDialog();
            dlg.Filter = PictureFileFilter();

            // A cancelled dialog gives false, so nothing changes in that case.
            if (dlg.ShowDialog().Value == true)
            {
                //이미 존재하는 파일인지 저장할것인지 체크

                bool isExitsExit = false;
                // The save type is set before the existence check. That check receives the buffer
                // by ref and, when it returns true, fills it with the matching project entry,
                // whose ImageKey is used below.
                BitmapData buffer = new BitmapData(); //존재하지 않을 경우 만들 변수 
                buffer.ImageSaveType = PData.CommonSetting.AssistanceSetting.ImageColor; //비트맵 설정값으로 컨버트
                if (ProjectDataFuncEx.ProjectIMGFileExitsCheck(dlg.FileName, PData, ref buffer, false) == true) //폴더에 동일한 파일이 있으면 true로 리턴
                {
                    isExitsExit = true;
                }
                else
                {
                    isExitsExit = false;
                    //폴더에 존재하지 않을 경우 
                    buffer = ProjectDataFuncEx.CreateBitmapData(ProjectDataFuncEx.AlignIMGNo(PData), FillMode.IMAGE, dlg.FileName,"");
                    // A new entry gets the next image number from AlignIMGNo and is added to
                    // AllBitmap right away, before its file is written below.
                    PData.AllBitmap.Add(buffer);
                }
                // The entry takes the key in both cases, reused or new.
                FILLData.ResourceKey = buffer.ImageKey;
                string FilePath = SelectProjectPathData.Path_Image + buffer.ImageFileName;

                if (!isExitsExit)
                {
                    // Only new files are converted. The picked file is saved again into the image
                    // folder in the configured color format, with the target machine's resolution
                    // passed as the size. A reused match keeps its stored file.
                    LeadTools.ConvertImageSave(dlg.FileName, FilePath, PData.CommonSetting.AssistanceSetting.ImageColor, new System.Windows.Size(PData.TargetMachine.ResolutionsWidth, PData.TargetMachine.ResolutionsHeight));
                    //원본 파일을 변경하니 버퍼의 변경사항도 일치시킨다.
                    buffer.ImageSaveType = PData.CommonSetting.AssistanceSetting.ImageColor;
                }

                RefreshImagePreview(IMG, FilePath);
                RefreshImageInfo(FillMode.IMAGE, buffer);
                FireEventPropertyChanged(FILLData, Index);

                // Same rule as in Load: transparency editing needs the entry's RealImageFileName
                // on disk.
                if (sydetro.iasm.File.FileExist(buffer.RealImageFileName, true)) btnTransparent.IsEnabled = true;
                else btnTransparent.IsEnabled = false;
            }
        }

        /// <summary>
        /// Runs the transparent-color picker on the entry's image. If the dialog yields a file
        /// whose hash differs from the stored ImageInfo, that file becomes a new project entry tied
        /// to the same RealImageFileName, and the entry switches to it. The chosen color is saved
        /// whenever the dialog is confirmed, and the temp file is deleted in every outcome. The
        /// button is enabled only after an image entry is found, so the lookup here is expected to
        /// succeed.
        /// </summary>
        private void btnTransparent_Click(object sender, MouseButtonEventArgs e)
        {

            BitmapData buffer = ProjectDataFuncEx.GetBitmapData(PData.AllBitmap, FILLData.ResourceKey,FillMode.IMAGE);
            String FilePath = SelectProjectPathData.Path_Image + buffer.ImageFileName;

            //프로젝트에서 원본 이미지를 변경 
            var win = new FrmIMGPickup(PData, buffer, FILLData.ImageTransColor);
            bool? result = win.ShowDialog();
            if (result == true)
            {
                //만약 다른 파일이면 설정을 변경
                if (buffer.ImageInfo != sydetro.iasm.File.GetFileHash(win.TempFile))
                {
                    // An unchanged image keeps its entry, and only the transparent color is
                    // updated. A changed one gets a fresh number from AlignIMGNo.
                    BitmapData newbitmap = ProjectDataFuncEx.CreateBitmapData(ProjectDataFuncEx.AlignIMGNo(PData), FillMode.IMAGE, win.TempFile, buffer.RealImageFileName);

                    PData.AllBitmap.Add(newbitmap);

                    FILLData.ResourceKey = newbitmap.ImageKey;

                    String NewFilePath = SelectProjectPathData.Path_Image + newbitmap.ImageFileName;

                    // The temp file is copied with overwrite under the new entry's name before the
                    // preview and info are refreshed.
                    sydetro.iasm.File.CopyFile(win.TempFile, NewFilePath, true);

                    RefreshImagePreview(IMG, NewFilePath);
                    RefreshImageInfo(FillMode.IMAGE, newbitmap);
                    FireEventPropertyChanged(FILLData, Index);
                }

                FILLData.ImageTransColor = win.CurColor;
            }
            sydetro.iasm.File.DeleteFile(win.TempFile);

        }

        //이미지 프로젝트 
        private void btnIMGpathProject_Click(object sender, MouseButtonEventArgs e)
        {
            // An empty AllBitmap and one without IMAGE entries both show the same message and
            // stop, so the selector never opens with nothing to choose.
            if (PData.AllBitmap.Count != 0)
            {
                if (!PData.AllBitmap.Exists(data => data.ImageType == FillMode.IMAGE))
                {
                    sydetro.Type.MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_1746", "이미지 파일이 존재 하지 않습니다."), MessageBoxButton.OK, MessageBoxImage.Hand);
                    return;
                }
            }
            else
            {
                sydetro.Type.MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_1746", "이미지 파일이 존재 하지 않습니다."), MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            FrmProjectImageTool win = new FrmProjectImageTool(PData, FrmProjectImageTool.ToolTypes.SelectMode,FillMode.IMAGE);
            win.Owner = Window.GetWindow(this); ;
            // The current key is passed so the selector can preselect it.
            win.SelectData(FILLData.ResourceKey,FillMode.IMAGE);
            bool? result = win.ShowDialog();
            if (result == true)
            {
                // The selected item is cast to ProjectImageInfo. Its Tag is the BitmapData that
                // supplies the key, the file name and the info.
                FrmProjectImageTool.ProjectImageInfo selectinfo = (FrmProjectImageTool.ProjectImageInfo)win.lst.SelectedItem;
                FILLData.ResourceKey = selectinfo.Tag.ImageKey;

                String FilePath = SelectProjectPathData.Path_Image + selectinfo.Tag.ImageFileName;
                RefreshImagePreview(IMG, FilePath);
                RefreshImageInfo(FillMode.IMAGE, selectinfo.Tag);
                FireEventPropertyChanged(FILLData, Index);
            }
        }

        //기본 라이브러리 선택  
        private void btndefaultselected_Click(object sender, MouseButtonEventArgs e)
        {

            // Opens the default-library picker with the entry's current bitmap, then follows the
            // same register-or-reuse steps as a picked image file, using DEFALUTLIB as the new
            // entry's type and win.SelectPath as the source.
            FrmLibrarySelect win = new FrmLibrarySelect(PData, LibraryTypes.DEFAULTLIB, ProjectDataFuncEx.GetBitmapData(PData.AllBitmap, FILLData.ResourceKey, FILLData.FillMode));
            win.Owner = Window.GetWindow(this);
       
            bool? result = win.ShowDialog();
            if (result == true)
            {
   
                bool isExitsExit = false;
                BitmapData buffer = new BitmapData(); //존재하지 않을 경우 만들 변수 
                buffer.ImageSaveType = PData.CommonSetting.AssistanceSetting.ImageColor; //비트맵 설정값으로 컨버트
                if (ProjectDataFuncEx.ProjectIMGFileExitsCheck(win.SelectPath, PData, ref buffer, false) == true) //폴더에 동일한 파일이 있으면 true로 리턴
                {
                    isExitsExit = true;
                }
                else
                {
                    isExitsExit = false;
                    //폴더에 존재하지 않을 경우 
                    buffer = ProjectDataFuncEx.CreateBitmapData(ProjectDataFuncEx.AlignIMGNo(PData), FillMode.DEFALUTLIB, win.SelectPath,"");
                    // The save type is set again after creation so it matches the color format the
                    // file is converted to below.
                    buffer.ImageSaveType = PData.CommonSetting.AssistanceSetting.ImageColor;
                    PData.AllBitmap.Add(buffer);
                }
                FILLData.ResourceKey = buffer.ImageKey;
                string FilePath = SelectProjectPathData.Path_Image + buffer.ImageFileName;

                if (!isExitsExit)
                {
                    LeadTools.ConvertImageSave(win.SelectPath, FilePath, PData.CommonSetting.AssistanceSetting.ImageColor, new System.Windows.Size(PData.TargetMachine.ResolutionsWidth, PData.TargetMachine.ResolutionsHeight));
                    //원본 파일을 변경하니 버퍼의 변경사항도 일치시킨다.
                    buffer.ImageSaveType = PData.CommonSetting.AssistanceSetting.ImageColor;
                }

                // The preview uses imgdefault, whose Stretch follows the default-library layout
                // selector.
                RefreshImagePreview(imgdefault, FilePath);
                RefreshImageInfo(FillMode.DEFALUTLIB, buffer);
                FireEventPropertyChanged(FILLData, Index);
            }
        }

        //벡터 
        #region VECTOR
        private void VectorIMG_LowPaint(ImageCanvas.DrawOnRender e)
        {
            // Draws the vector preview on each repaint. Nothing is drawn for a key of 0 or a null
            // Tag. In VECTOR mode the file goes through EMFToBitmapSource, and a null result
            // leaves an empty brush, so nothing visible appears. In other modes the path is loaded
            // as an ordinary image brush.
            if (FILLData.ResourceKey != 0)
            {
                if (VectorIMG.Tag == null) return;

                string VectorFilePath = VectorIMG.Tag.ToString();
                ImageBrush VectorIMGBrush = new ImageBrush();

                if (FILLData.FillMode == FillMode.VECTOR)
                {
                    BitmapSource t = sydetro.ixsaFen.Picture.EMFToBitmapSource(VectorFilePath);
                    if (t != null)
                        VectorIMGBrush = new ImageBrush(t);
                }
                else
                {
                    VectorIMGBrush = sydetro.ixsaFen.Picture.ImageBrushToPath(VectorFilePath, BitmapCreateOptions.IgnoreImageCache, BitmapCacheOption.OnLoad);
                }

                // Layout maps to the brush's Stretch the same way as on the image panel. The brush
                // then fills a rectangle the size of the canvas, starting at its origin.
                switch (FILLData.VectorLayout)
                {
                    case ImageLayoutMode.None:
                        VectorIMGBrush.Stretch = System.Windows.Media.Stretch.None;
                        break;
                    case ImageLayoutMode.FitToObject:
                        VectorIMGBrush.Stretch = System.Windows.Media.Stretch.Fill;
                        break;
                    case ImageLayoutMode.CenterResizes:
                        VectorIMGBrush.Stretch = System.Windows.Media.Stretch.Uniform;
                        break;
                    case ImageLayoutMode.FitToShape:
                        VectorIMGBrush.Stretch = System.Windows.Media.Stretch.UniformToFill;
                        break;
                }

                e.gr.DrawRectangle(VectorIMGBrush, null, new Rect(VectorIMG.RenderSize));
            }
        }


        //파일 선택 버튼 
        private void btnVertorIMGpath_Click(object sender, MouseButtonEventArgs e)
        {
            // Picks an EMF or WMF file and copies it unchanged into the image folder. Unlike
            // images, vectors are not converted.
            Microsoft.Win32.OpenFileDialog dlg = new Microsoft.Win32.OpenFileDialog();
            dlg.Filter = "Vertor files | *.emf;*.wmf";

            if (dlg.ShowDialog().Value == true)
            {
                //이미 존재하는 파일인지 저장할것인지 체크

                bool isExitsExit = false;
                BitmapData buffer = new BitmapData(); //존재하지 않을 경우 만들 변수 
                // The save type is not preset here, so the existence check runs with a fresh
                // buffer.
                if (ProjectDataFuncEx.ProjectIMGFileExitsCheck(dlg.FileName, PData, ref buffer, false) == true) //폴더에 동일한 파일이 있으면 true로 리턴
                {
                    isExitsExit = true;
                }
                else
                {
                    isExitsExit = false;
                    //폴더에 존재하지 않을 경우 
                    buffer = ProjectDataFuncEx.CreateBitmapData(ProjectDataFuncEx.AlignIMGNo(PData), FillMode.VECTOR, dlg.FileName,"");
                    PData.AllBitmap.Add(buffer);
                }
                FILLData.ResourceKey = buffer.ImageKey;
                // The file name is upper-cased when the path is formed, and that same path is
                // stored in VectorIMG.Tag for painting.
                string FilePath = SelectProjectPathData.Path_Image + buffer.ImageFileName.ToUpper();

                if (!isExitsExit)
                    sydetro.iasm.File.CopyFile(dlg.FileName, FilePath, true); //기존 파일을 copy 한다 

                // The Tag carries the path to VectorIMG_LowPaint, and the canvas is refreshed so
                // the callback reads the new path.
                VectorIMG.Tag = FilePath;
                VectorIMG.Refresh();
                RefreshImageInfo(FillMode.DEFALUTLIB, buffer);
                FireEventPropertyChanged(FILLData, Index);
            }
        }

        private void btnVertorIMGpathProject_Click(object sender, MouseButtonEventArgs e)
        {

            // Same emptiness checks as the image project picker, here requiring at least one
            // VECTOR entry.
            if (PData.AllBitmap.Count != 0)
            {
                if (!PData.AllBitmap.Exists(data => data.ImageType == FillMode.VECTOR))
                {
                    sydetro.Type.MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_1747", "벡터 파일이 존재 하지 않습니다."), MessageBoxButton.OK, MessageBoxImage.Hand);
                    return;
                }
            }
            else
            {
                sydetro.Type.MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_1747", "벡터 파일이 존재 하지 않습니다."), MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            FrmProjectImageTool win = new FrmProjectImageTool(PData, FrmProjectImageTool.ToolTypes.SelectMode,FillMode.VECTOR);
            win.Owner = Window.GetWindow(this); ;
            win.SelectData(FILLData.ResourceKey,FillMode.IMAGE);
            bool? result = win.ShowDialog();
            if (result == true)
            {
                FrmProjectImageTool.ProjectImageInfo selectinfo = (FrmProjectImageTool.ProjectImageInfo)win.lst.SelectedItem;
                FILLData.ResourceKey = selectinfo.Tag.ImageKey;

                String FilePath =  SelectProjectPathData.Path_Image + selectinfo.Tag.ImageFileName;
                // The path goes into the Tag without a file-existence check, unlike the Load
                // branch.
                VectorIMG.Tag = FilePath;
                VectorIMG.Refresh();
                RefreshImageInfo(FillMode.VECTOR, selectinfo.Tag);
                FireEventPropertyChanged(FILLData, Index);
            }
        }
        #endregion

        //GIF
        #region ANIMATIONGIF
        //회전하는 gif 파일 찾기
        private void btnGIFFind_Click(object sender, MouseButtonEventArgs e)
        {
            // GIFs are copied unchanged into the image folder under an upper-cased name and then
            // previewed in GIFIMG.
            Microsoft.Win32.OpenFileDialog dlg = new Microsoft.Win32.OpenFileDialog();
            dlg.Filter = "GIF files (*.gif) | *.gif";

            if (dlg.ShowDialog().Value == true)
            {
                //이미 존재하는 파일인지 저장할것인지 체크

                bool isExitsExit = false;
                BitmapData buffer = new BitmapData(); //존재하지 않을 경우 만들 변수 
                if (ProjectDataFuncEx.ProjectIMGFileExitsCheck(dlg.FileName, PData, ref buffer, false) == true) //폴더에 동일한 파일이 있으면 true로 리턴
                {
                    isExitsExit = true;
                }
                else
                {
                    isExitsExit = false;
                    //폴더에 존재하지 않을 경우 
                    buffer = ProjectDataFuncEx.CreateBitmapData(ProjectDataFuncEx.AlignIMGNo(PData), FillMode.ANIMATION, dlg.FileName,"");
                    PData.AllBitmap.Add(buffer);
                }
                FILLData.ResourceKey = buffer.ImageKey;
                string FilePath = SelectProjectPathData.Path_Image + buffer.ImageFileName.ToUpper();

                if (!isExitsExit)
                    sydetro.iasm.File.CopyFile(dlg.FileName, FilePath, true); //기존 파일을 copy 한다 

                RefreshImagePreview(GIFIMG, FilePath);
                RefreshImageInfo(FillMode.ANIMATION, buffer);

                FireEventPropertyChanged(FILLData, Index);
            }

        }

        private void btnGifProjectFind_Click(object sender, MouseButtonEventArgs e)
        {
            // Same emptiness checks as the other project pickers, here requiring an ANIMATION
            // entry before the selector opens.
            if (PData.AllBitmap.Count != 0)
            {
                if (!PData.AllBitmap.Exists(data => data.ImageType == FillMode.ANIMATION))
                {
                    sydetro.Type.MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_0585", "GIF 파일이 존재 하지 않습니다."), MessageBoxButton.OK, MessageBoxImage.Hand);
                    return;
                }
            }
            else
            {
                sydetro.Type.MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_0585", "GIF 파일이 존재 하지 않습니다."), MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            FrmProjectImageTool win = new FrmProjectImageTool(PData, FrmProjectImageTool.ToolTypes.SelectMode, FillMode.ANIMATION);
            win.Owner = Window.GetWindow(this); ;
            win.SelectData(FILLData.ResourceKey, FillMode.ANIMATION);
            bool? result = win.ShowDialog();
            if (result == true)
            {
                FrmProjectImageTool.ProjectImageInfo selectinfo = (FrmProjectImageTool.ProjectImageInfo)win.lst.SelectedItem;
                FILLData.ResourceKey = selectinfo.Tag.ImageKey;

                String FilePath = SelectProjectPathData.Path_Image + selectinfo.Tag.ImageFileName;

                RefreshImagePreview(GIFIMG, FilePath);
                RefreshImageInfo(FillMode.ANIMATION, selectinfo.Tag);
                FireEventPropertyChanged(FILLData, Index);

            }
        }

        /// <summary>
        /// Opens the GIF editor on the project copy of the entry's GIF, so edits change that file
        /// in place. After a confirmed edit, the preview is reloaded from the same path and the
        /// entry is reported. A missing entry and a missing file each show their own message.
        /// </summary>
        private void btnGifEdit_Click(object sender, MouseButtonEventArgs e)
        {
            BitmapData buffer = ProjectDataFuncEx.GetBitmapData(PData.AllBitmap, FILLData.ResourceKey,FillMode.ANIMATION);
            if (buffer != null)
            {
                String FilePath = SelectProjectPathData.Path_Image + buffer.ImageFileName;

                if (sydetro.iasm.File.FileExist(FilePath, true))
                {
                    FrmGIFAnimationTool win = new FrmGIFAnimationTool();
                    win.Owner = Window.GetWindow(this); ;
                    win.Load(FilePath);

                    bool? result = win.ShowDialog();
                    if (result == true)
                    {
                        // The key does not change, so the event only tells listeners that the GIF
                        // content was edited.
                        RefreshImagePreview(GIFIMG, FilePath);
                        RefreshImageInfo(FillMode.ANIMATION, buffer);

                        FireEventPropertyChanged(FILLData, Index);
                    }
                }
                else
                {
                    sydetro.Type.MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_0585", "GIF 파일이 존재 하지 않습니다."), MessageBoxButton.OK, MessageBoxImage.Hand);
                }

            }
            else
            {
                sydetro.Type.MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_0586", "GIF 이미지 파일이 선택 되지 않았습니다."), MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }

        #endregion

        //파츠 라이브러리 
        #region PARTSLIBRARY
        private void btnpartselected_Click(object sender, MouseButtonEventArgs e)
        {
            // Picks a parts-library object. After the main window confirms that the object's
            // shapes are supported for the last draw panel's project and screen, an object already
            // in the project (matched by ObjectKey) is reused. Otherwise it is registered as a new
            // PARTS entry, its data is saved into the parts folder, its shapes are converted for
            // drawing and cached on the project, and its thumbnail is copied for previews.
            FrmLibrarySelect win = new FrmLibrarySelect(PData, LibraryTypes.PARTSLIB, ProjectDataFuncEx.GetBitmapData(PData.AllBitmap, FILLData.PartLibraryKey, FILLData.FillMode));
            win.Owner = Window.GetWindow(this);
            bool? result = win.ShowDialog();
            if (result == true)
            {
                //오브젝트 선택한 파일 가져오기 
                string LibPath = win.ToTalObjectPath;
                //오브젝트 정보를 가져온다 
                ObjectLibraryInfo LibraryInfo = LibraryFunc.ObjectInfoLoad(LibPath);

                //프로젝트에 오브젝트 추가 
                string errorMessage = "";
                // Depends on main.LastDrawPanel being set. A failed check shows the returned
                // reason after the message and changes nothing.
                if (!main.ObjectLibraryAddCheck(main.LastDrawPanel.SelectProjectData, main.LastDrawPanel.Screen, LibraryInfo, ref errorMessage))
                {
                    sydetro.Type.MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_0587", "지원하지 않는 도형이 포함 되어 있습니다.") + " " + errorMessage, MessageBoxButton.OK, MessageBoxImage.Hand);
                }
                else
                {

                    // When a matching part exists, this is filled by ref. Otherwise the fields
                    // below are set on this fresh object.
                    BitmapData buffer = new BitmapData();
                    //프로젝트에 동일한 이미지가 있는지 체크 
                    if (ProjectDataFuncEx.ProjectIMGPARTExitsCheck(PData, LibraryInfo.ObjectKey, ref buffer) == true) //폴더에 동일한 파일이 있으면 true로 리턴
                    {
                        FILLData.PartLibraryKey = buffer.ImageKey;
                    }
                    else
                    {
                        // The library folder must contain the object file named "Object." plus the
                        // project's library extension. Without it, a message is shown and the
                        // method returns before any preview or event.
                        String LibFileSID = LibPath + "Object." + PROJECTDEFINE.ObjectLibraryExt;

                        if (sydetro.iasm.File.FileExist(LibFileSID, true))
                        {
                            //이미지 저장 
                            string ThumbName = LibPath + "thumb.png";

                            //파일 이름등 설정 
                            FILLData.PartLibraryKey = buffer.ImageKey = ProjectDataFuncEx.AlignPartNo(PData);
                            // The new key also names the entry's file: ToHexFileName turns it into
                            // a hex name with the .PTS extension, in upper case. ImageInfo keeps
                            // the library ObjectKey so that the reuse check above can match it
                            // later.
                            buffer.ImageType = FillMode.PARTS;
                            buffer.ImageFileName = sydetro.ExtensionNumber.ToHexFileName(buffer.ImageKey.ToInteger(), ".PTS").ToUpper();
                            buffer.ImageInfo = LibraryInfo.ObjectKey;
                            //HashKey 경로이름으로 생성
                            String LibName = sydetro.iasm.File.GetFileLastPath(LibPath);
                            // The hash key joins the name from the library's parent path and the
                            // library's own last path name with "@".
                            String LibOnePath = sydetro.iasm.File.GetFilePathOneParent(LibPath);
                            String LibTwoPath = sydetro.iasm.File.GetFileLastPath(LibOnePath);
                            buffer.ImageHashKey = LibTwoPath + "@" + LibName;
                            buffer.ImageFileSize = (ulong)sydetro.iasm.File.GetFileSize(LibFileSID);
                            // Width and height come from the thumbnail image. The object's own
                            // width and height are cached separately below.
                            System.Drawing.Size ImageSize = sydetro.iasm.Picture.GetImageWidth(ThumbName);
                            buffer.ImageWidth = ImageSize.Width;
                            buffer.ImageHeight = ImageSize.Height;

                            PData.AllBitmap.Add(buffer);

                            // The outer try covers reading and converting the library, and the
                            // inner one covers saving and building the drawing cache. A failure in
                            // either shows only the exception's stack trace.
                            try
                            {
                                //라이브러리에서 자원 가져오기 
                                ObjectLibrary ReadObjectPart = HwCommStruct.FromByteSW<ObjectLibrary>(sydetro.iasm.File.OpenBinary(LibFileSID, false));


                                //Object의 이미지만 있을경우 LoadClass.BitMap에 참조를 걸어줌 
                                for (int i = 0; i < ReadObjectPart.Infos.Count; i++) ObjectFunc.TransObjectConvert(PData, ReadObjectPart.Infos[i]);
                                //Object의 이미지만 있을경우 LoadClass.BitMap에 참조를 걸어줌 
                                LibraryFunc.LibraryCheckIMGFile(PData, SelectProjectPathData, LibPath, new List<FillMode>() { FillMode.IMAGE, FillMode.VECTOR, FillMode.ANIMATION, FillMode.DEFALUTLIB }
                                               , ReadObjectPart, LibraryFunc.LibModes.IMAGEADDCHECK);

                                // Object conversion and the image check for IMAGE, VECTOR,
                                // ANIMATION and DEFALUTLIB both run before the serialized part is
                                // written to the parts folder under the entry's file name.
                                String TargetFile = SelectProjectPathData.Path_Parts + buffer.ImageFileName;

                                try
                                {
                                    sydetro.iasm.File.SaveBinary(TargetFile, HwCommStruct.ToByteSW<ObjectLibrary>(ReadObjectPart));

                                    //썸네일 그리기를 위한 작업 
                                    List<GraphicDrawingPannelLibrary.ShapeEx> buf = new List<GraphicDrawingPannelLibrary.ShapeEx>();

                                    // A separate MainDraw tagged with the project turns each
                                    // stored shape into a ShapeEx. The list and the part's width
                                    // and height are cached on PData under "PARTDATA", "PARTWIDTH"
                                    // and "PARTHEIGHT" followed by the key, so a key of 12 gives
                                    // "PARTDATA12".
                                    GraphicDrawingPannelLibrary.MainDraw MainDraw = new GraphicDrawingPannelLibrary.MainDraw();
                                    MainDraw.SetTag("project", PData);
                                    foreach (GraphicsCommStruct item in ReadObjectPart.Infos)
                                    {
                                        buf.Add(main.DrawItemTrans(MainDraw, item,false,false, true));
                                    }

                                    PData.SetTag("PARTDATA" + buffer.ImageKey, buf);
                                    PData.SetTag("PARTWIDTH" + buffer.ImageKey, ReadObjectPart.Width);
                                    PData.SetTag("PARTHEIGHT" + buffer.ImageKey, ReadObjectPart.Height);
                                    // The thumbnail is copied under the entry's .PTS name into the
                                    // parts temp folder, which is where every parts preview reads
                                    // from.
                                    sydetro.iasm.File.CopyFile(ThumbName, SelectProjectPathData.Path_PartsTemp + buffer.ImageFileName, true);
                                }
                                catch (System.Exception err)
                                {
                                    sydetro.Type.MessageBoxEx.Show(err.StackTrace, MessageBoxButton.OK, MessageBoxImage.Hand);
                                }
                            }
                            catch (System.Exception err)
                            {
                                sydetro.Type.MessageBoxEx.Show(err.StackTrace, MessageBoxButton.OK, MessageBoxImage.Hand);
                            }
                        }
                        else
                        {
                            sydetro.Type.MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_0588", "파츠 라이브러리 파일이 존재하지 않습니다."), MessageBoxButton.OK, MessageBoxImage.Hand);
                            return;
                        }
                    }

                    //파츠 사용할 매칭된 이미지가 있는지 체크 

                    string buffer2 = SelectProjectPathData.Path_PartsTemp + ProjectDataFuncEx.ProjectIMGName(PData.AllBitmap, FILLData.PartLibraryKey, FillMode.PARTS);
                    // The preview path is rebuilt from PartLibraryKey through ProjectIMGName, so
                    // the same step serves both the reused and the newly added entry.
                    RefreshImagePreview(imgParts, buffer2);
                    RefreshImageInfo(FillMode.PARTS, buffer);

                    FireEventPropertyChanged(FILLData, Index);
                }
            }

        }

        /// <summary>
        /// Selects an existing PARTS entry of the project. It sets PartLibraryKey rather than
        /// ResourceKey, and the preview is read from the parts temp folder.
        /// </summary>
        private void btnpartProject_Click(object sender, MouseButtonEventArgs e)
        {

            if (PData.AllBitmap.Count != 0)
            {
                if (!PData.AllBitmap.Exists(data => data.ImageType == FillMode.PARTS))
                {
                    sydetro.Type.MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_1748", "파츠 라이브러리가 존재 하지 않습니다."), MessageBoxButton.OK, MessageBoxImage.Hand);
                    return;
                }
            }
            else
            {
                sydetro.Type.MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_1748", "파츠 라이브러리가 존재 하지 않습니다."), MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            FrmProjectImageTool win = new FrmProjectImageTool(PData, FrmProjectImageTool.ToolTypes.SelectMode, FillMode.PARTS);
            win.Owner = Window.GetWindow(this); ;
            win.SelectData(FILLData.PartLibraryKey, FillMode.PARTS);
            bool? result = win.ShowDialog();
            if (result == true)
            {
                FrmProjectImageTool.ProjectImageInfo selectinfo = (FrmProjectImageTool.ProjectImageInfo)win.lst.SelectedItem;
                FILLData.PartLibraryKey = selectinfo.Tag.ImageKey;

                String FilePath = SelectProjectPathData.Path_PartsTemp +  ProjectDataFuncEx.ProjectIMGName(PData.AllBitmap, FILLData.PartLibraryKey, FillMode.PARTS) ;
                RefreshImagePreview(imgParts, FilePath);
                RefreshImageInfo(FillMode.PARTS, selectinfo.Tag);
                FireEventPropertyChanged(FILLData, Index);
            }
        }
        #endregion

        //BASESHAPE
        #region  BASESHAPE

        private void btnBaseShapeSelected_Click(object sender, MouseButtonEventArgs e)
        {
            // Opens the base-shape chooser with the project, the current entry and the translated
            // shape names. On confirm, only BaseShapeType is taken back, then the canvas repaints
            // and the entry is reported.
            var win = new FrmBaseShapeSelected();
            win.Load(PData, FILLData, BaseShape_Kinds);
     
            bool? result = win.ShowDialog();
            if (result == true)
            {
                FILLData.BaseShapeType = win.BaseShape; 
                this.IMGBaseShape.Refresh();
                FireEventPropertyChanged(FILLData, Index);
            }
        }


        /// <summary>
        /// Paints the base shape over the whole canvas using the entry's frame and fill colors as
        /// solid brushes. It reads FILLData on every repaint, so Load must have run first.
        /// </summary>
        private void IMGBaseShape_LowPaint(ImageCanvas.DrawOnRender e)
        {
            e.gr.DrawDrawing(LibrarySolution.DrawClass.DrawBaseShape(FILLData.BaseShapeType
                , FILLData.BaseShapeFrameColor.ToSolidColorBrush()
                , FILLData.BaseShapeFlateColor.ToSolidColorBrush()
                      , new System.Windows.Rect(0, 0,
               IMGBaseShape.RenderSize.Width,
               IMGBaseShape.RenderSize.Height)));
        }

        #endregion



        #endregion


        #region 언어 처리 파트
        //그룹박스 
        public void SET_GROUPBOX(ReferenceStruct data)
        {
            // Each SET_ method applies one ReferenceStruct to one control. A null argument returns
            // early, and any exception is caught and ignored.
            try { 
                if (data == null) return;

                ReferenceFileFunc.LayoutControl(grmain, data);
            }
            catch { }
        }

        //채우기 모드
        public void SET_FILLMODE(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                // Replaces FILLDatas with a fresh list built from the enum and then translated.
                // The selector receives it only when Load next assigns ListData, so this must run
                // before Load. It also discards any filtering already done by SpecialFillMode.
                this.FILLDatas = COMMCODEINFO.GetCommCodeListNameValue(typeof(FillMode));
                ReferenceFileFunc.RefTrans_Enum(data, ref FILLDatas);

                ReferenceFileFunc.LayoutControl(txtexfillmode, data);
            }
            catch { }
        }

        //단색 
        public void SET_SOLIDFILL(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                ReferenceFileFunc.LayoutControl(txtexSolidColor, data);
            }
            catch { }
        }

        //그라데이션 색상
        public void SET_Gradient(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                ReferenceFileFunc.LayoutControl(txtexgp, data);
            }
            catch { }
        }

        //패턴
        public void SET_Pattern(ReferenceStruct data)
        {
            // Pattern labels are forwarded to the pattern sub-editor, which handles them itself.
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

        //이미지튼 스테칭 
        public void SET_ImageImageStrech(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                // Same rebuild-and-translate step as SET_FILLMODE. The translated list reaches
                // txtexIMGStretch only the next time the IMAGE branch of the fill-mode handler
                // assigns it.
                this.Image_ImageLayoutModes = COMMCODEINFO.GetCommCodeListNameValue(typeof(ImageLayoutMode));
                ReferenceFileFunc.RefTrans_Enum(data, ref Image_ImageLayoutModes);

                ReferenceFileFunc.LayoutControl(txtexIMGStretch, data);
            }
            catch { }
        }

        public void SET_VectorImageStrech(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                // The translated vector layout list is used the next time the VECTOR branch runs.
                this.Vector_ImageLayoutModes = COMMCODEINFO.GetCommCodeListNameValue(typeof(ImageLayoutMode));
                ReferenceFileFunc.RefTrans_Enum(data, ref Vector_ImageLayoutModes);

                ReferenceFileFunc.LayoutControl(txtexVertorIMGStretch, data);
            }
            catch { }
        }

        public void SET_DefaultLibeStrech(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                // The translated default-library layout list is used the next time the DEFALUTLIB
                // branch runs.
                this.DefaultLib_ImageLayoutModes = COMMCODEINFO.GetCommCodeListNameValue(typeof(ImageLayoutMode));
                ReferenceFileFunc.RefTrans_Enum(data, ref DefaultLib_ImageLayoutModes);

                ReferenceFileFunc.LayoutControl(txtdefaultlayout, data);
            }
            catch { }
        }

        //이미지 프로젝트 찾기 
        public void SET_IMAGE_PROJECTFIND(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                // Each button-label method follows the same pattern, returning on null and
                // ignoring exceptions, and targets exactly one button.
                ReferenceFileFunc.LayoutControl(btnIMGpathProject, data);
            }
            catch { }
        }

        //이미지 찾기 
        public void SET_IMAGE_FIND(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                ReferenceFileFunc.LayoutControl(btnIMGpath, data);
            }
            catch { }
        }

        //이미지 프로젝트 찾기 
        public void SET_VECTOR_PROJECTFIND(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                ReferenceFileFunc.LayoutControl(btnVertorIMGpathProject, data);
            }
            catch { }
        }

        //이미지 찾기 
        public void SET_VECTOR_FIND(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                ReferenceFileFunc.LayoutControl(btnVertorIMGpath, data);
            }
            catch { }
        }

        //이미지 프로젝트 찾기 
        public void SET_GIF_PROJECTFIND(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                ReferenceFileFunc.LayoutControl(btnGifProjectFind, data);
            }
            catch { }
        }

        //이미지 찾기 
        public void SET_GIF_FIND(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                ReferenceFileFunc.LayoutControl(btnGIFFind, data);
            }
            catch { }
        }

        //이미지 찾기 
        public void SET_GIF_EDIT(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                ReferenceFileFunc.LayoutControl(btnGifEdit, data);
            }
            catch { }
        }

        //이미지 찾기 
        public void SET_DEFALUTLIB(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                ReferenceFileFunc.LayoutControl(btndefaultselected, data);
            }
            catch { }
        }

        //이미지 프로젝트 찾기 
        public void SET_PART_PROJECTFIND(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                ReferenceFileFunc.LayoutControl(btnpartProject, data);
            }
            catch { }
        }

        //이미지 찾기 
        public void SET_PART_FIND(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                ReferenceFileFunc.LayoutControl(btnpartselected, data);
            }
            catch { }
        }


        public void SET_BASESHAPEFRAMECOLOR(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                ReferenceFileFunc.LayoutControl(txtexFrame, data);
            }
            catch { }
        }

        public void SET_BASESHAPEFLATECOLOR(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                ReferenceFileFunc.LayoutControl(txtexFlate, data);
            }
            catch { }
        }

        public void SET_BASESHAPETYPE(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                // The translated shape kinds are passed to the chooser on the next base-shape
                // click.
                this.BaseShape_Kinds = COMMCODEINFO.GetCommCodeListNameValue(typeof(BaseShapes));
                ReferenceFileFunc.RefTrans_Enum(data, ref this.BaseShape_Kinds);


                ReferenceFileFunc.LayoutControl(btnBaseShapeSelected, data);
            }
            catch { }
        }



        //마스크 그룹박스 변경 
        public void SET_MASK_GROUPBOX(ReferenceStruct data)
        {
            // Mask labels are forwarded to the mask sub-editor.
            userMask.SET_GROUPBOX(data);
        }

        public void SET_MASK_TYPE(ReferenceStruct data)
        {
            userMask.SET_TYPE(data);
        }


        //패턴
        public void SET_MASK_Pattern(ReferenceStruct data)
        {
            userMask.SET_Pattern(data);
        }

        //블링크 그룹박스 변경 
        public void SET_BLINK_GROUPBOX(ReferenceStruct data)
        {
            // Blink labels are forwarded to the blink sub-editor, usercomm.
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

        //레이아웃  제어 
        public void SpecialFillMode(List<FillMode> SelectedModes)
        {
            // Removes from FILLDatas every mode not listed in SelectedModes, comparing integer
            // values. It edits the list in place, so it must run before Load assigns the list to
            // the selector. Stepping i back after RemoveAt keeps the next item from being skipped.
            // For example, with [None, SOLID, Gradient] and only SOLID selected, None is removed
            // at 0, i returns to 0 and SOLID is kept, then Gradient at 1 is removed.
            for(int i=0;i< FILLDatas.Count;i++)
            {
                //데이터 없으면 뺌
                if (!SelectedModes.Exists(data => ((int)data).ToInteger() == FILLDatas[i].Value.ToInteger()))
                {
                    FILLDatas.RemoveAt(i);
                    i -= 1;
                }
            }
        }
        #region Utility Function

        private void UserControl_AccessKeyPressed(object sender, System.Windows.Input.AccessKeyPressedEventArgs e)
        {
        }

        /// <summary>
        /// Loads the file through an image brush, passing IgnoreImageCache and OnLoad, and shows
        /// its ImageSource. A null brush clears the image.
        /// </summary>
        private void RefreshImagePreview(System.Windows.Controls.Image img, String FilePath)
        {
            //이미지를 로드 
            ImageBrush brush = sydetro.ixsaFen.Picture.ImageBrushToPath(FilePath, BitmapCreateOptions.IgnoreImageCache, BitmapCacheOption.OnLoad);
            if (brush != null)
                img.Source = brush.ImageSource;
            else
                img.Source = null;
        }

        /// <summary>
        /// For IMAGE this enables btnTransparent. The other listed modes leave the controls as they
        /// are. The entry passed in must not be null, since its size fields are read first.
        /// </summary>
        private void RefreshImageInfo(FillMode mode, BitmapData bm)
        {
            String Width = sydetro.iasm.Module.GetAppResource("__SYS_0589", "이미지 가로 크기") + " : " + bm.ImageWidth.ToString();
            String Height = sydetro.iasm.Module.GetAppResource("__SYS_0590", "이미지 세로 크기") + " : " + bm.ImageHeight.ToString();
            String Size = sydetro.iasm.Module.GetAppResource("__SYS_0591", "이미지 파일 크기") + " : " + sydetro.iasm.Convert.FormatByte(bm.ImageFileSize).ToString();
            switch (mode)
            {
                case FillMode.IMAGE:
                    btnTransparent.IsEnabled = true;
                    break;
                case FillMode.DEFALUTLIB:
                    break;
                case FillMode.VECTOR:
                    break;
                case FillMode.ANIMATION:
                    break;
                case FillMode.PARTS:
                    break;
            }
        }
        #endregion

        #region 이미지 부분  
        /// <summary>
        /// Same copy as DropDownMenuItem: every slot except the one shown in the picker receives
        /// its own copy of the current entry, and each copy is followed by a property-changed
        /// event.
        /// </summary>
        private void btnCopyWhole_Click(object sender, MouseButtonEventArgs e)
        {
            int CurIndex = txtfillnumber.Text.ToInteger();


            for (int i = 0; i < Data.Count; i++)
            {
                if (i == CurIndex) continue;

                //현제 상태 복제 
                Data[i] = sydetro.iasm.Convert.CopyHwCommStruct(FILLData);
                //이벤트 처리
                FireEventPropertyChanged(Data[i], i);
            }

        }

  


        #endregion

        /// <summary>
        /// Item type for datainfos, pairing a display name with a slot number, such as "1" with
        /// Index 0.
        /// </summary>
        public class Datainfo
        {
            public int Index { get; set; }
            public string Name { get; set; }
        }
    }
}
