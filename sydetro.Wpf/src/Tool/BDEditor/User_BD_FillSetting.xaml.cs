/*
 * Provides a WPF panel for editing a list of BD_FillSetting entries one at a time. LoadData keeps
 * the caller's list, builds the entry selector, the fill-mode combo and one hidden panel per fill
 * mode (solid colour, gradient, pattern, image), then starts on entry 0. Load binds one entry, and
 * choosing a mode shows only that mode's panel, tracked through CurrentGrid, and wires that
 * panel's handlers. Edits go into the bound entry (FILLData at Index); the handlers then store it
 * back into the list and raise EventPropertyChanged with the whole list. Gradient presets are
 * BD_DrawRect objects on a style screen in drawEditor.StyleData, drawn as preview images in a
 * combo and saved through SaveStyleOption after each add or delete. LoadData must run before Load
 * or any button click, because they read the fields it fills.
 */
using sydetro.Type;
using sydetro.Wpf.Tool.UI;
using static sydetro.iasm;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;

namespace sydetro.Wpf.Tool.BDEditor
{


    public partial class User_BD_FillSetting : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Set by LoadData. FrmMain is only passed to the pattern editor, while drawEditor also
        /// supplies the style screens and is handed to the image dialog.
        /// </summary>
        private FrmSet FrmMain;
        private DrawEditor drawEditor;
        /// <summary>
        /// The entry currently bound by Load and its position in Data. Every handler edits FILLData
        /// and publishes it back at Index, so the two are always set together.
        /// </summary>
        private BD_FillSetting FILLData;
        private int Index;
        /// <summary>
        /// Optional labels for the entry selector. When it is not empty it needs at least one label
        /// per entry in Data, because it is read with the same index as Data.
        /// </summary>
        private string[] DIsplayData;

        //이벤트
        public Action<List<BD_FillSetting>> EventPropertyChanged;
        /// <summary>
        /// Raised with the new entry index whenever the selector moves to a valid entry, just
        /// before that entry is loaded.
        /// </summary>
        public Action<int> EventIndexChange;
        private void FireEventPropertyChanged(BD_FillSetting data, int index)
        {
            // Storing the entry at its index before notifying means listeners always receive the
            // full list with this entry in place. The index must lie within Data, or the list
            // indexer throws.
            Data[index] = data;
            if (EventPropertyChanged != null)
                EventPropertyChanged(Data);
        }
        private void FireEventindexChange(int index)
        {
            if (EventIndexChange != null)
                EventIndexChange(index);
        }

        /// <summary>
        ///최종 데이터 생성
        /// </summary>
        List<BD_FillSetting> Data = new List<BD_FillSetting>();

        /// <summary>
        /// 현재 표시된 Grid
        /// </summary>
        FrameworkElement CurrentGrid = null;


        /// <summary>
        /// 사용가능 모드 Check
        /// </summary>
        Action<List<NameValue>> FillMoedCheck = null;

        /// <summary>
        /// 채우기 번호
        /// </summary>
        Grid grfillnumber = new Grid();
        TextBoxEx txtfillnumber = new TextBoxEx();


        /// <summary>
        /// Row holding the fill-mode combo. Unlike the mode panels below, it is never collapsed.
        /// </summary>
        Grid grfillmode = new Grid();
        TextBoxEx txtexfillmode = new TextBoxEx();


        /// <summary>
        /// Panel for Solid mode. Its opacity box is shown or collapsed according to
        /// isSolidColorOpcity each time Solid is loaded.
        /// </summary>
        Grid grSolid = new Grid();
        TextBoxEx txtexSolidColor = new TextBoxEx();
        TextBoxEx txtexSolidColorOpacity = new TextBoxEx();
        /// <summary>
        /// Read when Solid mode loads: true shows the percentage opacity box. isSolidNotOpcity is
        /// read on every colour change and forces alpha to 255 instead of keeping the entry's
        /// alpha. Set both before Load so they take effect.
        /// </summary>
        public bool isSolidColorOpcity = true;
        public bool isSolidNotOpcity = false;


        /// <summary>
        /// Gradient panel. LoadData fills it in this order: a colour header, the gradient picker
        /// with the save button, a style-management header, and the preset combo with the delete
        /// button.
        /// </summary>
        public StackPanel grgradient = new StackPanel();
        public GradientPickerCombobox txtexgp = new GradientPickerCombobox();
        public Button txtexgpStyleAdd = new Button();
        public TextBoxEx txtexgpStyleSelected = new TextBoxEx();
        public Button txtexgpStyleDelete = new Button();


        public Grid grPattern = new Grid();
        /// <summary>
        /// Null until LoadData creates it, because the pattern editor needs FrmMain and drawEditor.
        /// </summary>
        public User_BD_PatternSetting txtexpattern = null;

        /// <summary>
        /// Image panel holding the layout combo, the opacity box and the "..." button that opens
        /// the image picker.
        /// </summary>
        public Grid grImageLibrary = new Grid();
        public Button btnImage = new Button();
        public TextBoxEx txtexImageLayout = new TextBoxEx();
        public TextBoxEx txtexImageOpacity = new TextBoxEx();


        /// <summary>
        /// Passed as the limit to every txtexgp.DataLoad call in this control.
        /// </summary>
        int GridentMaxCount = 10;
        readonly string GridentStyleKey = "GridentStyleDatas";

        /// <summary>
        /// 그라데이션 정보
        /// </summary>
        class Gridentinfo
        {
            /// <summary>
            /// Pairs a stop's offset with its colour so the picker's change handler can sort both
            /// together by offset.
            /// </summary>
            public double offset;
            public System.Drawing.Color color;
        }



        /// <summary>
        /// 생성자
        /// </summary>
        public User_BD_FillSetting()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 정보 입력
        /// </summary>
        /// <param name="m_FrmMain"></param>
        /// <param name="m_drawEditor"></param>
        /// <param name="m_Data"></param>
        /// <param name="m_FillMoedCheck">사용가능 모드체크(null=모두 사용 ,값이 있는경우 단일 값만 사용)</param>
        /// <param name="Title"></param>
        public void LoadData(FrmSet m_FrmMain, DrawEditor m_drawEditor, List<BD_FillSetting> m_Data,
            Action<List<NameValue>> m_FillMoedCheck = null,
            string Title = ""
            , params string[] m_DIsplayData)
        {

            // The list is kept by reference, so FireEventPropertyChanged writes edits straight
            // into the caller's list as well as passing it to listeners.
            FrmMain = m_FrmMain;
            drawEditor = m_drawEditor;
            Data = m_Data;
            DIsplayData = m_DIsplayData;
            FillMoedCheck = m_FillMoedCheck;
            //---------------------------------------------
            txtexpattern = new User_BD_PatternSetting(FrmMain, drawEditor);

            btnImage.Width = 25;
            btnImage.Height = 25;
            btnImage.Margin = new Thickness(3, 0, 0, 0);
            btnImage.VerticalAlignment = VerticalAlignment.Center;
            btnImage.Content = "...";
            // The "..." button sits last in the image row and opens the image picker.
            btnImage.Click += btnImage_Click;

            // A null or empty title falls back to the localised default label.
            if (Title.IsNullOrEmpty())
                Title = Module.GetAppResource("GUI_DESIGN", "채우기");


            //---------------------------------------------
            txtexgpStyleAdd.Width = 100;
            txtexgpStyleAdd.Height = 25;
            txtexgpStyleAdd.Content = Module.GetAppResource("GUI_DESIGN", "스타일 저장");
            txtexgpStyleAdd.Click += txtexgpStyleAdd_Click;
            //------------------------------------------------------------------------------------
            txtexgpStyleDelete.Width = 100;
            txtexgpStyleDelete.Height = 25;
            txtexgpStyleDelete.Content = Module.GetAppResource("GUI_DESIGN", "스타일 삭제");
            txtexgpStyleDelete.Click += txtexgpStyleDelete_Click;

            //------------------------------------------------------------------------------------
            sp.Children.Add(DrawEditorStyle.GroupCreate(Title, DrawEditorStyle.Style_SettingTitleSize
                                        , DrawEditorStyle.Style_SettingTitleColor.ToSolidColorBrush(), DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush()
                                        , 1
                                        , new Thickness(0, 0, 0, 5)));
            //------------------------------------------------------------------------------------
            grfillnumber = DrawEditorStyle.GroupitemCreate(true, false, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1
                                                        , DrawEditorStyle.Style_SettingTextboxLeftMargin
                                                        , new Thickness(5, 0, 0, 0)
                                                        , txtfillnumber);
            grfillmode = DrawEditorStyle.GroupitemCreate(true, true, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1
                                                        , DrawEditorStyle.Style_SettingTextboxLeftMargin
                                                        , new Thickness(5, 0, 0, 0)
                                                        , txtexfillmode);
            grSolid = DrawEditorStyle.GroupitemCreate(false, true, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1
                                                        , DrawEditorStyle.Style_SettingTextboxLeftMargin
                                                        , new Thickness(5, 0, 0, 0)
                                                        , txtexSolidColor, txtexSolidColorOpacity);

            grgradient.Children.Add(DrawEditorStyle.GroupCreate(Module.GetAppResource("GUI_DESIGN", "색상"), DrawEditorStyle.Style_SettingTitleSize
                                        , DrawEditorStyle.Style_SettingTitleColor.ToSolidColorBrush(), DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush()
                                        , 1
                                        , new Thickness(10, 0, 0, 5)));
            // The margin tweak that follows relies on GroupitemCreate putting the controls in a
            // StackPanel as the grid's second child, with txtexgpStyleAdd second inside it. Any
            // other layout makes the casts yield null and the assignment throw.
            Grid gridT1 = DrawEditorStyle.GroupitemCreate(false, true, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1
                                                        , DrawEditorStyle.Style_SettingTextboxLeftMargin
                                                        , new Thickness(10, 0, 0, 0)
                                                        , txtexgp, txtexgpStyleAdd);

            ((gridT1.Children[1] as StackPanel).Children[1] as Button).Margin = new Thickness(15, 0, 0, 5);
            //------------------------------------------------------------------------------------
            grgradient.Children.Add(gridT1);
            //------------------------------------------------------------------------------------
            grgradient.Children.Add(DrawEditorStyle.GroupCreate(Module.GetAppResource("GUI_DESIGN", "스타일 관리"), DrawEditorStyle.Style_SettingTitleSize
                                        , DrawEditorStyle.Style_SettingTitleColor.ToSolidColorBrush(), DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush()
                                        , 1
                                        , new Thickness(10, 0, 0, 5)));
            // The preset row uses a fixed left margin of 15 instead of the shared textbox margin.
            grgradient.Children.Add(DrawEditorStyle.GroupitemCreate(false, true, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1
                                                        , 15
                                                        , new Thickness(8, 0, 0, 0)
                                                        , txtexgpStyleSelected, txtexgpStyleDelete));
            //------------------------------------------------------------------------------------
            grPattern = DrawEditorStyle.GroupitemCreate(false, true, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1
                                                            , DrawEditorStyle.Style_SettingTextboxLeftMargin
                                                            , new Thickness(5, 0, 0, 0)
                                                            , txtexpattern);
            //------------------------------------------------------------------------------------
            grImageLibrary = DrawEditorStyle.GroupitemCreate(false, true, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1
                                                        , 2
                                                        , new Thickness(5, 0, 0, 0)
                                                        , txtexImageLayout, txtexImageOpacity, btnImage);


            //모두 숨기기
            grSolid.Visibility = Visibility.Collapsed;
            // All mode panels start collapsed, and the fill-mode handler in Load reveals one at a
            // time.
            grgradient.Visibility = Visibility.Collapsed;
            grPattern.Visibility = Visibility.Collapsed;
            grImageLibrary.Visibility = Visibility.Collapsed;


            // The order of adding fixes the on-screen order below the title: entry selector, mode
            // combo, then the four mode panels.
            sp.Children.Add(grfillnumber);
            sp.Children.Add(grfillmode);
            sp.Children.Add(grSolid);
            sp.Children.Add(grgradient);
            sp.Children.Add(grPattern);
            sp.Children.Add(grImageLibrary);
            //--------------------------------------------------------------
            List<NameValue> fillnumverck = new List<NameValue>();
            // Builds one selector item per entry, with its index as the value. Without display
            // labels the names run FILL1, FILL2 and so on, so three entries give FILL1 to FILL3
            // with values 0 to 2.
            for (int i = 0; i < Data.Count; i++)
            {
                if (DIsplayData.Length == 0)
                    fillnumverck.Add(new NameValue($"FILL{i + 1}", i));
                else
                    fillnumverck.Add(new NameValue(DIsplayData[i], i));
            }
            DrawEditorStyle.TextBoxExStyle(txtfillnumber, Module.GetAppResource("GUI_DESIGN", "종류")
                                               , DrawEditorStyle.Style_SettingTextboxHeadWidth
                                               , InputMode.COMBO,
                                               DrawEditorStyle.Style_SettingTextboxWidth);
            txtfillnumber.ListData = fillnumverck;
            // Assigned with =, so a repeated LoadData replaces this handler rather than stacking
            // another.
            txtfillnumber.EventTextChanged = (e) =>
            {
                // The selected value is the entry index. -1 is treated as no usable index and
                // Data.Count as one past the end; both are ignored.
                int index = txtfillnumber.Text.ToInteger();
                if (index == -1) return;
                if (index == Data.Count) return;
                FireEventindexChange(index);
                Load(Data[index], index);
            };


            // A non-empty list starts on entry 0 whatever its count. The text is set only after
            // the handler above is wired, so a change notification from this assignment reaches
            // Load. An empty list leaves no entry loaded.
            if (fillnumverck.Count != 0)
            {
                if (fillnumverck.Count == 2)
                {
                    txtfillnumber.Text = "0";
                }
                else
                {
                    txtfillnumber.Text = "0";
                }

            }

            // The selector row is hidden when there is one entry or none, since there is nothing
            // to choose.
            if (Data.Count > 1)
                grfillnumber.Visibility = Visibility.Visible;
            else
                grfillnumber.Visibility = Visibility.Collapsed;

        }
        /// <summary>
        /// 세팅 보이기 or 숨기기
        /// </summary>
        public void Load(BD_FillSetting m_Data, int m_Index)
        {
            // The handlers wired below read these two fields when they fire, so loading another
            // entry points them at the new one.
            FILLData = m_Data;
            Index = m_Index;

            //--------------------------------------------
            DrawEditorStyle.TextBoxExStyle(txtexfillmode, Module.GetAppResource("GUI_DESIGN", "형식")
                                                        , DrawEditorStyle.Style_SettingTextboxHeadWidth
                                                        , InputMode.COMBO,
                                                        DrawEditorStyle.Style_SettingTextboxWidth);
            // A fresh list of fill modes from the BD_FillMode code table. FillMoedCheck may change
            // this list before it becomes the combo's items.
            List<NameValue> fillmoedata = SystemCOMMCODEINFO.GetCommCodeListNameValue(typeof(BD_FillMode));
            if (FillMoedCheck != null)
                FillMoedCheck(fillmoedata);
            txtexfillmode.ListData = fillmoedata;

            // Assigned with =, so each Load replaces the previous mode handler instead of adding
            // another.
            txtexfillmode.EventTextChanged = (TextBoxEx exx) =>
            {
                // The combo value is the numeric BD_FillMode.
                FILLData.FillMode = (BD_FillMode)exx.Text.ToInteger();
                switch (FILLData.FillMode)
                {
                    case BD_FillMode.None:
                        // None hides whichever panel is showing and clears CurrentGrid, so the
                        // next mode shows its panel without hiding anything.
                        if (CurrentGrid != null)
                            CurrentGrid.Visibility = Visibility.Collapsed;
                        CurrentGrid = null;
                        break;
                    case BD_FillMode.Solid:
                        {
                            // Local to this activation of Solid mode, so the guard starts false
                            // each time Solid is chosen.
                            bool isChangeColor = false;

                            // CurrentGrid names the single visible panel. Hiding it before showing
                            // grSolid keeps at most one mode panel visible, and each mode below
                            // does the same swap.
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

                            DrawEditorStyle.TextBoxExStyle(txtexSolidColor, Module.GetAppResource("GUI_DESIGN", "색상")
                                                       , DrawEditorStyle.Style_SettingTextboxHeadWidth
                                                       , InputMode.COLORCODE,
                                                       DrawEditorStyle.Style_SettingTextboxWidth);
                            // Rewriting the box with the normalised colour can raise this handler
                            // again. isChangeColor lets that echo return at once, so each edit is
                            // applied and published once.
                            txtexSolidColor.EventTextChanged = (e) =>
                            {
                                if (isChangeColor) { isChangeColor = false; return; }
                                // The typed colour sets only RGB. Alpha comes from the current
                                // fill, or is 255 when isSolidNotOpcity is set.
                                byte Alpha = FILLData.FillColor.A;
                                if (isSolidNotOpcity) Alpha = 255;
                                FILLData.FillColor = System.Drawing.Color.FromArgb(Alpha, txtexSolidColor.Text.ToStringARGBToColor());
                                isChangeColor = true;
                                txtexSolidColor.Text = FILLData.FillColor.ToSystemColorTransMediaColor();
                                FireEventPropertyChanged(FILLData, Index);
                            };

                            // Shows the entry's colour after the handler is wired, so the box
                            // reflects the loaded entry.
                            txtexSolidColor.Text = FILLData.FillColor.ToSystemColorTransMediaColor();

                            if (isSolidColorOpcity)
                            {
                                txtexSolidColorOpacity.Visibility = Visibility.Visible;
                                DrawEditorStyle.TextBoxExStyle(txtexSolidColorOpacity, Module.GetAppResource("GUI_DESIGN", "투명도")
                                                              , DrawEditorStyle.Style_SettingTextboxHeadWidth
                                                              , InputMode.DOUBLE
                                                              , DrawEditorStyle.Style_SettingTextboxWidth);
                                // Opacity is edited as 0 to 100 percent, while FillColor holds
                                // alpha from 0 to 255.
                                txtexSolidColorOpacity.NumberArea = new double[2] { 0, 100 };
                                txtexSolidColorOpacity.Unit = "%";
                                txtexSolidColorOpacity.EventTextChanged = (e) =>
                                {
                                    double newnumber = txtexSolidColorOpacity.Text.ToDouble();
                                    // Percent to alpha, truncated by the int cast: 50 gives 127.5,
                                    // which is stored as 127.
                                    double changevelue = newnumber * 255 / 100;
                                    FILLData.FillColor = System.Drawing.Color.FromArgb((int)changevelue, FILLData.FillColor);
                                    // No event is fired here; the colour box is rewritten instead.
                                    // If its handler runs, it keeps the new alpha because
                                    // FillColor already carries it.
                                    txtexSolidColor.Text = FILLData.FillColor.ToSystemColorTransMediaColor();

                                };
                                // Alpha back to a percent for display: alpha 127 gives about 49.8
                                // before integer conversion, so the shown value comes from the
                                // stored alpha rather than from the typed text.
                                txtexSolidColorOpacity.Text = (100f * FILLData.FillColor.A / 255f).ToInteger().ToString();
                            }
                            else
                            {
                                txtexSolidColorOpacity.Visibility = Visibility.Collapsed;
                            }



                        }
                        break;
                    case BD_FillMode.Gradient:
                        {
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

                            #region  CoLors Set
                            // The picker takes media colours, so the entry's System.Drawing stops
                            // are converted one by one.
                            Color[] colors = null;
                            if (FILLData.GridentColors != null)
                            {
                                colors = new System.Windows.Media.Color[FILLData.GridentColors.Length];
                                for (int i = 0; i < FILLData.GridentColors.Length; i++)
                                    colors[i] = FILLData.GridentColors[i].ToMediaColor();
                            }
                            else
                            {
                                // An entry with no gradient colours is given two stops, black at 0
                                // and blue at 1. The point list is cleared first so that colours
                                // and points have the same length.
                                FILLData.GridentPoints.Clear();
                                FILLData.GridentPoints.Add(0);
                                FILLData.GridentPoints.Add(1);
                                FILLData.GridentColors = new System.Drawing.Color[] { System.Drawing.Color.Black, System.Drawing.Color.Blue };
                                colors = new System.Windows.Media.Color[FILLData.GridentColors.Length];
                                for (int i = 0; i < FILLData.GridentColors.Length; i++)
                                    colors[i] = FILLData.GridentColors[i].ToMediaColor();
                            }

                            // The picker's border copies the fill-mode combo's border so the two
                            // controls match.
                            txtexgp.OutLineBorderBrush = txtexfillmode.ControlBorderBrush;
                            txtexgp.OutLineBorderThickness = new Thickness(1);
                            txtexgp.Width = DrawEditorStyle.Style_SettingTextboxWidth - 2;
                            txtexgp.Height = 26;
                            // Loads the stops with the GridentMaxCount limit. After every DataLoad
                            // in this control the remove button is set visible again.
                            txtexgp.DataLoad(colors, FILLData.GridentPoints, GridentMaxCount);
                            txtexgp.gp.btnRemove.Visibility = Visibility.Visible;
                            txtexgp.Margin = new Thickness(0, 2, 0, 2);
                            // Expects itemoffset to hold at least as many values as itemcolor,
                            // because offsets are read by colour index.
                            txtexgp.ItemChangedEvent = (Color[] itemcolor, HwCommList<double> itemoffset) =>
                            {
                                FILLData.GridentColors = new System.Drawing.Color[itemcolor.Length];
                                FILLData.GridentPoints.Clear();
                                List<Gridentinfo> gridentinfos = new List<Gridentinfo>();
                                for (int i = 0; i < FILLData.GridentColors.Length; i++)
                                    gridentinfos.Add(new Gridentinfo()
                                    {
                                        offset = itemoffset[i],
                                        color = System.Drawing.Color.FromArgb(itemcolor[i].A, itemcolor[i].R, itemcolor[i].G, itemcolor[i].B)
                                    });

                                // Stops are written back in offset order, which keeps colours and
                                // points parallel. For example, Red, Blue, Green at 0, 1, 0.5
                                // become Red, Green, Blue at 0, 0.5, 1. OrderBy is stable, so
                                // stops with equal offsets keep their original order.
                                int order = 0;
                                foreach (var item in gridentinfos.OrderBy(Check => Check.offset))
                                {
                                    FILLData.GridentColors[order] = item.color;
                                    FILLData.GridentPoints.Add(item.offset);
                                    order++;
                                }

                                colors = new System.Windows.Media.Color[FILLData.GridentColors.Length];
                                for (int i = 0; i < FILLData.GridentColors.Length; i++)
                                    colors[i] = FILLData.GridentColors[i].ToMediaColor();

                                // Reloading the picker from the sorted data makes its stops match
                                // what was stored.
                                txtexgp.DataLoad(colors, FILLData.GridentPoints, GridentMaxCount);
                                txtexgp.gp.btnRemove.Visibility = Visibility.Visible;
                                FireEventPropertyChanged(FILLData, Index);
                            };
                            #endregion

                            #region Gradient Style 

                            // Rebuilds the preset combo every time Gradient is chosen, so it lists
                            // the currently saved styles.
                            GridentStyleRefreh();
                            #endregion
                        }
                        break;
                    case BD_FillMode.Pattern:
                        {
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

                            // A missing pattern is created before loading, so the pattern editor
                            // always receives an object. Its edits replace FILLData.Pattern and
                            // are then published.
                            if (FILLData.Pattern == null)
                                FILLData.Pattern = new BD_PatternSetting();
                            txtexpattern.Load(FILLData.Pattern);
                            txtexpattern.EventPropertyChanged = (upData) =>
                            {
                                FILLData.Pattern = upData;
                                FireEventPropertyChanged(FILLData, Index);
                            };
                        }
                        break;
                    case BD_FillMode.Image:
                        {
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

                            DrawEditorStyle.TextBoxExStyle(txtexImageLayout, Module.GetAppResource("GUI_DESIGN", "이미지배치")
                                                                            , DrawEditorStyle.Style_SettingTextboxHeadWidth
                                                                            , InputMode.COMBO,
                                                                            DrawEditorStyle.Style_SettingTextboxWidth);
                            // Layout choices come from the BD_ImageLayoutMode code table, and the
                            // combo value is the numeric enum.
                            txtexImageLayout.ListData = SystemCOMMCODEINFO.GetCommCodeListNameValue(typeof(BD_ImageLayoutMode));
                            txtexImageLayout.EventTextChanged = (TextBoxEx ex) =>
                            {
                                FILLData.ImageLayout = (BD_ImageLayoutMode)(ex.Text.ToInteger());
                                FireEventPropertyChanged(FILLData, Index);
                            };
                            txtexImageLayout.Text = ((int)FILLData.ImageLayout).ToString();
                            //---------------------------------------------------------------------------
                            DrawEditorStyle.TextBoxExStyle(txtexImageOpacity, Module.GetAppResource("GUI_DESIGN", "이미지투명도")
                                                                           , DrawEditorStyle.Style_SettingTextboxHeadWidth
                                                                           , InputMode.DOUBLE
                                                                           , DrawEditorStyle.Style_SettingTextboxWidth);
                            txtexImageOpacity.Unit = "%";
                            txtexImageOpacity.NumberArea = new double[2] { 0, 100 };
                            // Image opacity is a whole percent stored directly in Opacity, unlike
                            // Solid mode, which converts it to a 0 to 255 alpha.
                            txtexImageOpacity.NumberInputMode_NumberType = TextBoxEx.NumberTypes.Int;
                            txtexImageOpacity.EventTextChanged = (TextBoxEx ex) =>
                            {
                                FILLData.Opacity = ex.Text.ToInteger();
                                FireEventPropertyChanged(FILLData, Index);
                            };
                            txtexImageOpacity.Text = FILLData.Opacity.ToString();

                            // For the emf and wmf extensions the opacity box is turned off through
                            // OpacityDisable; any other extension turns it on. btnImage_Click
                            // repeats this check after a new image is picked.
                            string extension = iasm.File.GetFileExtension(FILLData.ResourcePath).ToTrimLower();
                            if (extension == "emf" || extension == "wmf")
                            {
                                ixsaFen.Visual.OpacityDisable(txtexImageOpacity);
                            }
                            else
                            {
                                ixsaFen.Visual.OpacityEnable(txtexImageOpacity);
                            }



                        }
                        break;
                }

                // Runs after any mode change, including None, so listeners learn the new mode even
                // when no panel field was edited.
                FireEventPropertyChanged(FILLData, Index);
            };


            // Set last, once the handler exists, so selecting the entry's current mode is what
            // shows its panel and wires that panel's handlers.
            txtexfillmode.Text = ((int)FILLData.FillMode).ToString();

        }
        #region Gradient

        /// <summary>
        /// 로드된 스타일 체크
        /// </summary>
        /// <returns></returns>
        private BD_ScreenData CheckStyleData()
        {
            // Finds the preset screen by its exact title. Callers treat a null result as meaning
            // there is no preset screen.
            return drawEditor.StyleData.ALLScreens.Find(Check => Check.ScreenTitle == GridentStyleKey);

        }
        /// <summary>
        /// Rebuilds the preset combo from the preset screen. Each saved BD_DrawRect is drawn into a
        /// preview image tagged with that object, so the selection and delete handlers can recover
        /// it.
        /// </summary>
        private void GridentStyleRefreh()
        {
            //---------------------------------------------------------------------------
            DrawEditorStyle.TextBoxExStyle(txtexgpStyleSelected, "", 0
                                                        , InputMode.COMBO,
                                                       DrawEditorStyle.Style_SettingTextboxWidth);
            txtexgpStyleSelected.IsComboxCustomMode = true;
            // Items use the ComboBoxItemStyle1 resource when it is found; TryFindResource returns
            // null otherwise.
            txtexgpStyleSelected.Control_ComboBox.ItemContainerStyle = this.TryFindResource("ComboBoxItemStyle1") as Style;
            BD_ScreenData checkstyle = CheckStyleData();
            // Old previews are cleared before rebuilding, so repeated refreshes do not duplicate
            // items.
            if (txtexgpStyleSelected.Control_ComboBox.Items.Count != 0)
                txtexgpStyleSelected.Control_ComboBox.Items.Clear();
            if (checkstyle != null)
            {
                for (int i = 0; i < checkstyle.AllObjects.Count; i++)
                {
                    // Every object on the preset screen must be a BD_DrawRect, or the direct cast
                    // throws. Its fill mode is forced to Gradient so the preview draws the
                    // gradient.
                    BD_DrawRect rect = (BD_DrawRect)checkstyle.AllObjects[i];
                    rect.GraphicLayer.FigureFill.FillMode = BD_FillMode.Gradient;

                    DrawingVisual drawingVisual = new DrawingVisual();
                    using (DrawingContext drawingContext = drawingVisual.RenderOpen())
                    {
                        // Renders the rectangle into a 150 by 20 area of a DrawingVisual, whose
                        // Drawing then becomes the preview image's source.
                        ItemPaintArgs item = new ItemPaintArgs(
                            new GraphicData(new Size(180, 50), null, 1, 1)
                            , drawingContext, BDEditorViewTypes.None, null, null);
                        System_Drawing.BD_DrawRectDraw(item, new System.Windows.Rect(0, 0, 150, 20), rect, new BDEditorData());
                    }


                    DrawingImage drawingImage = new DrawingImage(drawingVisual.Drawing);
                    Image item1 = new Image();
                    item1.Stretch = System.Windows.Media.Stretch.Uniform;
                    item1.Source = drawingImage;
                    // The item height follows the drawing's own height, plus 5 for spacing.
                    item1.Height = drawingImage.Height + 5;
                    item1.Tag = rect;
                    txtexgpStyleSelected.Control_ComboBox.Items.Add(item1);
                }


                //이벤트 넣어줌.
                bool isCodeRefresh = true; //Fill Data로딩
                // isCodeRefresh stays true while the first preset is selected automatically below,
                // so that selection does not overwrite the entry's current gradient. Selections
                // made after that apply the chosen preset.
                txtexgpStyleSelected.EventTextChanged = (TextBoxEx e) =>
                {
                    if (isCodeRefresh) return;
                    if (e.Control_ComboBox.SelectedItem != null)
                    {
                        BD_DrawRect drawRect = ((e.Control_ComboBox.SelectedItem as Image).Tag as BD_DrawRect);
                        // The colour array is shared with the saved style, but edits replace it;
                        // the point list is edited in place, so the fill gets its own copy.
                        FILLData.GridentColors = drawRect.GraphicLayer.FigureFill.GridentColors;
                        FILLData.GridentPoints = new HwCommList<double>(null, drawRect.GraphicLayer.FigureFill.GridentPoints);
                        Color[] colors = new System.Windows.Media.Color[FILLData.GridentColors.Length];
                        for (int i = 0; i < FILLData.GridentColors.Length; i++)
                            colors[i] = FILLData.GridentColors[i].ToMediaColor();
                        // Shows the preset's stops in the picker before publishing the changed
                        // entry.
                        txtexgp.DataLoad(colors, FILLData.GridentPoints, GridentMaxCount);
                        txtexgp.gp.btnRemove.Visibility = Visibility.Visible;
                        FireEventPropertyChanged(FILLData, Index);
                    }
                };

                // Selects the first preview only when nothing is selected and the list is not
                // empty.
                if (txtexgpStyleSelected.Control_ComboBox.SelectedIndex == -1 && txtexgpStyleSelected.Control_ComboBox.Items.Count != 0)
                {
                    txtexgpStyleSelected.Control_ComboBox.SelectedIndex = 0;
                }
                isCodeRefresh = false;
            }
            else
            {
                // With no preset screen, the preset combo is turned off through OpacityDisable.
                ixsaFen.Visual.OpacityDisable(txtexgpStyleSelected);

            }
        }

        #region Gradient Event Set
        /// <summary>
        /// Saves the bound entry's current gradient as a new preset on the preset screen, then
        /// persists the style data and rebuilds the combo.
        /// </summary>
        private void txtexgpStyleAdd_Click(object sender, RoutedEventArgs e)
        {
            #region 넣는곳

            // Does nothing when the editor has no style data or no entry has been loaded yet.
            if (drawEditor.StyleData == null) return;
            if (FILLData == null) return;

            //스타일 로드
            if (drawEditor.StyleData.ALLScreens.Count == 0)
            {
                //화면 생성
                drawEditor.StyleData.ALLScreens.Add(new BD_ScreenData() { ScreenTitle = GridentStyleKey });
            }

            //스타일 체크
            BD_ScreenData bD_Screen = CheckStyleData();
            // The preset screen is created only when ALLScreens is empty. If other screens exist
            // but none has the preset title, the lookup returns null and nothing is saved.
            if (bD_Screen == null) return;


            //색상/위치 개수가 다르면 추가하지 않음
            if (FILLData.GridentColors.Length != FILLData.GridentPoints.Count) return;

            // The preset shares the colour array but copies the point list, the same split used
            // when a preset is applied.
            bD_Screen.AllObjects.Add(new BD_DrawRect()
            {
                GraphicLayer = new BD_GraphicsLayer()
                {
                    FigureFill = new BD_FillSetting()
                    {
                        GridentColors = FILLData.GridentColors,
                        GridentPoints = new HwCommList<double>(null, FILLData.GridentPoints)
                    }
                }
            });

            // Persisted before refreshing, so the combo is rebuilt from the saved list. After an
            // add the list holds at least one item, so delete ends up enabled.
            drawEditor.SaveStyleOption();
            GridentStyleRefreh();
            if (bD_Screen.AllObjects.Count == 0)
                txtexgpStyleDelete.IsEnabled = false;
            else
                txtexgpStyleDelete.IsEnabled = true;

            MessageBoxEx.Show(Module.GetAppResource("GUI_DESIGN", "저장 되었습니다."));
            #endregion
        }

        /// <summary>
        /// Removes the selected preset, found through its preview's Tag, then persists and
        /// refreshes. Without a selection nothing happens.
        /// </summary>
        private void txtexgpStyleDelete_Click(object sender, RoutedEventArgs e)
        {
            if (txtexgpStyleSelected.Control_ComboBox.SelectedItem != null)
            {
                BD_DrawRect drawRect = ((txtexgpStyleSelected.Control_ComboBox.SelectedItem as Image).Tag as BD_DrawRect);

                //스타일 체크
                BD_ScreenData bD_Screen = CheckStyleData();
                if (bD_Screen == null) return;

                // Removal is by object reference, so it removes exactly the instance drawn in the
                // selected preview.
                bD_Screen.AllObjects.Remove(drawRect);

                drawEditor.SaveStyleOption();
                GridentStyleRefreh();
                // Delete is disabled once the last preset is removed.
                if (bD_Screen.AllObjects.Count == 0)
                    txtexgpStyleDelete.IsEnabled = false;
                else
                    txtexgpStyleDelete.IsEnabled = true;

                MessageBoxEx.Show(Module.GetAppResource("GUI_DESIGN", "삭제 되었습니다."));
            }
        }
        #endregion
        #endregion

        #region Image
        private void btnImage_Click(object sender, RoutedEventArgs e)
        {
            // The dialog receives drawEditor and, once loaded, preselects the entry's current
            // image path.
            FrmImageSelect FrmSet = new FrmImageSelect(drawEditor);
            FrmSet.Loaded += (object senderx, RoutedEventArgs ex) =>
            {
                FrmSet.userMain.Selectitem(FILLData.ResourcePath);
            };
            var result = FrmSet.ShowDialog();
            // Only a true dialog result applies the choice; a false or null result leaves the
            // entry unchanged.
            if (result == true)
            {
                // The chosen image's path replaces ResourcePath. The opacity box is then switched
                // on or off for the new file type, matching the check in Load, before the change
                // is published.
                var item = FrmSet.userMain.lstIMG.SelectedItem as ImageItem;
                FILLData.ResourcePath = item.ImagePath;
                string extension = iasm.File.GetFileExtension(FILLData.ResourcePath).ToTrimLower();
                if (extension == "emf" || extension == "wmf")
                {
                    ixsaFen.Visual.OpacityDisable(txtexImageOpacity);
                }
                else
                {
                    ixsaFen.Visual.OpacityEnable(txtexImageOpacity);
                }
                FireEventPropertyChanged(FILLData, Index);

            }
        }
        #endregion
    }
}
