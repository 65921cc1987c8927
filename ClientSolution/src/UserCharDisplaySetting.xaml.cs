/*
 * A WPF user control that edits how one piece of text is drawn. Load binds a CharDisplay (font
 * type, vector or bitmap font settings, blink) and, in ALL mode, a CharData (text source and
 * text). It then builds the vector or bitmap panel allowed by the target model. Each child
 * TextBoxEx gets a delegate that writes its edits back into those objects and raises
 * EventPropertyChanged. The public SET_ methods apply reference settings that lay out controls or
 * narrow lists and ranges; the panels read those lists when they are built, so the calls belong
 * before Load or a refresh.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using LibrarySolution;
using System.Windows.Interop;
using sydetro;
using sydetro.Type;
using sydetro.Wpf.Tool.UI;
using System.Windows.Controls.Primitives;
using System.Windows.Forms;
using System.Reflection;
using InputMode = sydetro.Type.InputMode;
namespace ClientSolution
{
    public partial class UserCharDisplaySetting : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Cast when the control is constructed; a non-null PROJECTDEFINE.ClientMain of another
        /// type would make this cast throw.
        /// </summary>
        private MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;
        /// <summary>
        /// Single listener slot, public and assignable, so a new assignment replaces the previous
        /// listener instead of adding one; it is invoked with 0 after each edit that has been
        /// written into the bound model.
        /// </summary>
        public Action<int> EventPropertyChanged = null;
        /// <summary>
        /// Each value handler calls this after storing its value; with no listener set it does
        /// nothing, so the control works without a subscriber.
        /// </summary>
        private void FireEventPropertyChanged()
        {
            if (EventPropertyChanged != null)
                EventPropertyChanged(0);
        }
        /// <summary>
        /// Chooses what Load shows and what the refresh methods edit: OnlyDisplay shows the
        /// text-select area without the table grid, ALL shows both and also edits the CharData text
        /// source, and OnlyProperty hides both and edits only the display font properties.
        /// </summary>
        public enum CharDisplayType
        { OnlyDisplay, ALL, OnlyProperty }

        /// <summary>
        /// When false, VectorListCreate and BitmapListCreate collapse the table grids whatever
        /// types are in the list.
        /// </summary>
        public bool isTextItem = true;
        /// <summary>
        /// Type codes offered in the text-type combo boxes, in this order; when null the lists come
        /// out empty and the table grids are collapsed.
        /// </summary>
        public List<CharDataType> AddItemText;
        /// <summary>
        /// The caller's display settings object; handlers write into its FontType, VectorFont,
        /// BitmapFont and Blink directly, so edits land in the caller's model without a separate
        /// save step.
        /// </summary>
        private CharDisplay DataDisplay;
        /// <summary>
        /// Text source edited only in ALL mode; its Vector and Bitmap parts are created on demand
        /// by RefreshVector and RefreshBitmap.
        /// </summary>
        private CharData Data;
        /// <summary>
        /// Project data that supplies the target machine model, the resource tables and the font
        /// lists used throughout.
        /// </summary>
        private ProjectData PData;
        /// <summary>
        /// Allowed vector type codes set by SET_CHAR_VETOR_DATATYPE; null or empty means
        /// VectorListCreate applies no filter.
        /// </summary>
        private List<NameValue> VertorDataTypes;
        /// <summary>
        /// Allowed bitmap type codes set by SET_CHAR_BITMAP_DATATYPE; null or empty means
        /// BitmapListCreate applies no filter.
        /// </summary>
        private List<NameValue> BitmapDataTypes;
        /// <summary>
        /// Input kind given to SETASCiiMODE; VectorFontLoad switches to the input-font list only
        /// when this is Either and ASCiiMODE is set.
        /// </summary>
        private TextInputType TextInputType;
        /// <summary>
        /// Stays ALL until Load replaces it with the caller's mode.
        /// </summary>
        private CharDisplayType Ctype = CharDisplayType.ALL;
        /// <summary>
        /// Set only by UseHighQualityFont; SET_CHAR_BITMAP_LARGEFONTSIZE keeps the high-quality box
        /// visible only while this is true.
        /// </summary>
        private bool isForceUseHighQualityFont = false;
        /// <summary>
        /// Set by SETASCiiMODE for every input type, None included, and never cleared in this
        /// control.
        /// </summary>
        private bool ASCiiMODE = false;

        /// <summary>
        /// Only builds the XAML tree; nothing is bound and no handler is attached until Load runs.
        /// </summary>
        public UserCharDisplaySetting()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Must run before any control can write values. It sets the mode visibility, makes sure
        /// the model's communication reference is present, then picks vector or bitmap by the
        /// model's font kind, which ends in RefreshVector or RefreshBitmap, and finally sets up the
        /// blink editor. With isCommonEffect false the blink editor is collapsed and
        /// DataDisplay.Blink is left as it is.
        /// </summary>
        public void Load(ProjectData m_Pdata, CharDisplay m_CharData, CharData m_Data, CharDisplayType m_Ctype, bool isCommonEffect = true)
        {
            PData = m_Pdata;
            DataDisplay = m_CharData;
            Data = m_Data;
            Ctype = m_Ctype;
            // Without the developer flag the file-name label is Hidden rather than Collapsed, so
            // it still keeps its layout space.
            if (PROJECTDEFINE.isFenbemexDeveloper == false)
                lblfilename.Visibility = System.Windows.Visibility.Hidden;

            switch (Ctype)
            {
                case CharDisplayType.OnlyDisplay:
                    grTextSelect.Visibility = System.Windows.Visibility.Visible;
                    grtable.Visibility = System.Windows.Visibility.Collapsed;
                    break;
                case CharDisplayType.ALL:
                    grTextSelect.Visibility = System.Windows.Visibility.Visible;
                    grtable.Visibility = System.Windows.Visibility.Visible;
                    break;
                // OnlyProperty hides both grids; the font property panels themselves are still
                // shown later by the refresh methods.
                case CharDisplayType.OnlyProperty:
                    grTextSelect.Visibility = System.Windows.Visibility.Collapsed;
                    grtable.Visibility = System.Windows.Visibility.Collapsed;
                    break;
            }
            // A target machine without a communication reference takes the one from the first
            // model in ALLMODELS with the same ModelID. It is stored in PData, so later loads skip
            // the search. The FontKind switch below reads it, so a matching model is a
            // precondition.
            if (PData.TargetMachine.ReferenceComm == null)
            {
                MainWindow MainData = (MainWindow)PROJECTDEFINE.ClientMain;
                foreach (ModelSetting info in MainData.ALLMODELS)
                {
                    if (info.ModelID == PData.TargetMachine.ModelID)
                    {
                        PData.TargetMachine.ReferenceComm = info.ReferenceComm;
                        break;
                    }
                }
            }
            // FontKind decides which radio buttons are enabled. WPF raises Checked only when
            // IsChecked changes, so each branch calls the refresh directly if the button is
            // already checked and otherwise sets IsChecked to let rbVector_Checked or
            // rbBitmap_Checked do it; either way the panel is built once.
            switch (PData.TargetMachine.ReferenceComm.FontKind)
            {
                // Both kinds allowed: the stored FontType decides. A FontType that is neither
                // Vector nor Bitmap builds no panel here.
                case ModelFontKinds.Vector_Bitmap:
                    rbVector.IsEnabled = true;
                    rbBitmap.IsEnabled = true;
                    if (DataDisplay.FontType == FontTypes.Vector)
                    {
                        if (rbVector.IsChecked.Value == true)
                            RefreshVector();
                        else
                            rbVector.IsChecked = true;
                    }
                    else if (DataDisplay.FontType == FontTypes.Bitmap)
                    {
                        if (rbBitmap.IsChecked.Value == true)
                            RefreshBitmap();
                        else
                            rbBitmap.IsChecked = true;
                    }
                    break;
                // Vector-only model: the stored type is overwritten with Vector even if the data
                // held a bitmap setting.
                case ModelFontKinds.Vector:
                    rbVector.IsEnabled = true;
                    rbBitmap.IsEnabled = false;
                    DataDisplay.FontType = FontTypes.Vector;
                    if (rbVector.IsChecked.Value == true)
                        RefreshVector();
                    else
                        rbVector.IsChecked = true;
                    break;
                // Bitmap-only model: the stored type is overwritten with Bitmap even if the data
                // held a vector setting.
                case ModelFontKinds.Bitmap:
                    rbVector.IsEnabled = false;
                    rbBitmap.IsEnabled = true;
                    DataDisplay.FontType = FontTypes.Bitmap;
                    if (rbBitmap.IsChecked.Value == true)
                        RefreshBitmap();
                    else
                        rbBitmap.IsChecked = true;
                    break;
            }
            // A missing BlinkSetting is created first, so CommomBlink.Load always gets an object
            // its edits can be written into.
            if (isCommonEffect == true)
            {
                if (DataDisplay.Blink == null)
                    DataDisplay.Blink = new BlinkSetting();
                CommomBlink.Visibility = System.Windows.Visibility.Visible;
                CommomBlink.Load(DataDisplay.Blink);
            }
            else
                CommomBlink.Visibility = System.Windows.Visibility.Collapsed;
        }
        /// <summary>
        /// Marks the data as vector and shows the vector panels. In OnlyDisplay and OnlyProperty
        /// only the display font is edited, loaded directly by VectorFontLoad. In ALL, missing
        /// vector parts of both models are created and the table grid is made visible before
        /// VectorSetting wires the type combo, because VectorListCreate may collapse that grid
        /// again. SETASCiiMODE and Load call it to rebuild the panel.
        /// </summary>
        public void RefreshVector()
        {
            DataDisplay.FontType = FontTypes.Vector;
            switch (Ctype)
            {
                case CharDisplayType.OnlyDisplay:
                case CharDisplayType.OnlyProperty:
                    if (DataDisplay.VectorFont == null)
                        DataDisplay.VectorFont = new VectorFontDisplay();
                    spVectorFontInfo.Visibility = System.Windows.Visibility.Visible;
                    spBitmapFontInfo.Visibility = System.Windows.Visibility.Collapsed;
                    VectorFontLoad(DataDisplay.VectorFont);
                    break;
                case CharDisplayType.ALL:
                    if (Data.Vector == null)
                        Data.Vector = new VectorFontData();
                    if (DataDisplay.VectorFont == null)
                        DataDisplay.VectorFont = new VectorFontDisplay();
                    grVectorTable.Visibility = System.Windows.Visibility.Visible;
                    grBitmapTable.Visibility = System.Windows.Visibility.Collapsed;
                    spVectorFontInfo.Visibility = System.Windows.Visibility.Visible;
                    spBitmapFontInfo.Visibility = System.Windows.Visibility.Collapsed;
                    VectorSetting(Data.Vector, DataDisplay.VectorFont, this.Ctype);
                    break;
            }
        }
        /// <summary>
        /// Runs whenever rbVector becomes checked, including when Load or SETASCiiMODE sets
        /// IsChecked in code.
        /// </summary>
        private void rbVector_Checked(object sender, RoutedEventArgs e)
        {
            RefreshVector();
            
        }

        //벡터의 리스트 생성
        private List<NameValue> VectorListCreate()
        {
            // Each AddItemText code is matched by integer value against the CharDataType code
            // list, so the result keeps AddItemText order and drops codes missing from that list.
            // Then, if VertorDataTypes is non-empty, entries it lacks are removed. Example:
            // AddItemText {Static, DataName} with VertorDataTypes holding only Static gives
            // {Static}.
            List<NameValue> TextTypeList = new List<NameValue>();
            List<NameValue> CharTypeList = COMMCODEINFO.GetCommCodeListNameValue(typeof(CharDataType));
            if (AddItemText != null)
            {
                foreach (CharDataType info in AddItemText)
                {
                    foreach (NameValue nv in CharTypeList)
                    {
                        if (nv.Value.ToInteger() == info.ToInteger())
                        {
                            TextTypeList.Add(nv);
                            break;
                        }
                    }
                }
            }
            if (VertorDataTypes != null)
            {
                if (VertorDataTypes.Count != 0)
                {
                    // The index steps back after RemoveAt so the element that slid into slot i is
                    // also tested.
                    for (int i = 0; i < TextTypeList.Count; i++)
                    {
                        if (VertorDataTypes.Exists(data => data.Value == TextTypeList[i].Value) == false)
                        {
                            TextTypeList.RemoveAt(i);
                            i--;
                        }
                    }
                }
            }

            // The table grid is collapsed when text items are off, when nothing is left, or when
            // the only choice is Static, StaticEx or Display, compared as the string of the enum's
            // integer; the {Static} example above ends collapsed. Nothing here makes the grid
            // visible again.
            if (isTextItem == true)
            {
                if (TextTypeList.Count == 1)
                {
                    if (TextTypeList[0].Value == ((int)CharDataType.Static).ToString() || TextTypeList[0].Value == ((int)CharDataType.StaticEx).ToString() || TextTypeList[0].Value == ((int)CharDataType.Display).ToString())
                    {
                        grVectorTable.Visibility = System.Windows.Visibility.Collapsed;
                    }
                }
                else if (TextTypeList.Count == 0)
                    grVectorTable.Visibility = System.Windows.Visibility.Collapsed;
            }
            else
                grVectorTable.Visibility = System.Windows.Visibility.Collapsed;
            return TextTypeList;
        }



        /// <summary>
        /// Preset sizes offered in the size combo. SET_CHAR_VETOR_FONTSIZE removes presets outside
        /// VectorFontSizeArea; the combo is rebuilt from this list on each VectorFontLoad call.
        /// </summary>
        private List<int> VectorFontSizeList = new List<int>() { 5, 6, 7, 8, 9, 10, 12, 14, 16, 18, 20, 22, 25, 30, 32, 48, 56, 60, 100, 120, 200, 300, 500, 628 };
        /// <summary>
        /// Inclusive [min, max] for a typed size; values outside are neither stored nor kept.
        /// SET_CHAR_VETOR_FONTSIZE replaces it when the reference gives exactly two numbers.
        /// </summary>
        private double[] VectorFontSizeArea = new double[] { 1, 628 };
        /// <summary>
        /// Preset horizontal stretch values, trimmed by SET_CHAR_VETOR_FONTHSTRECH to
        /// VectorFontStrechArea.
        /// </summary>
        private List<int> VectorFontStrechList = new List<int>() { 10, 50, 80, 100, 120, 150, 200, 250, 600 };
        /// <summary>
        /// Inclusive [min, max] accepted for stretch; replaced when the reference gives exactly two
        /// numbers.
        /// </summary>
        private double[] VectorFontStrechArea = new double[] { 10, 600 };
        /// <summary>
        /// Vector and bitmap keep separate alignment lists. The HORI and VERTI reference methods
        /// hand each one by ref to RefTrans_Enum, so each can be narrowed on its own.
        /// </summary>
        private List<NameValue> VectorHori = COMMCODEINFO.GetCommCodeListNameValue(typeof(HAlign));
        private List<NameValue> VectorVerti = COMMCODEINFO.GetCommCodeListNameValue(typeof(VAlign));
        private List<NameValue> BitmapVerti = COMMCODEINFO.GetCommCodeListNameValue(typeof(VAlign));
        private List<NameValue> BitmapHori = COMMCODEINFO.GetCommCodeListNameValue(typeof(HAlign));


        /// <summary>
        /// Only OnlyDisplay and ALL are handled, and OnlyProperty does nothing. In ALL the type
        /// handler is what loads the font panel, so the handler must be attached before the combo
        /// text is set.
        /// </summary>
        private void VectorSetting(VectorFontData info_Data, VectorFontDisplay info_Display, CharDisplayType CharType)
        {
            switch (CharType)
            {
                case CharDisplayType.OnlyDisplay:
                    VectorFontLoad(info_Display);
                    break;
                case CharDisplayType.ALL:
                    // The previous handlers still point at the previously bound info_Data, so they
                    // are detached before the texts are blanked.
                    Vector_StaticText.EventTextChanged = null;
                    Vector_StaticText.Text = "";
                    Vector_CharType.EventTextChanged = null;
                    Vector_CharType.Text = "";
                    Vector_CharType.ListData = VectorListCreate();
                    // On each type change the code is stored and the panel switched. DataName
                    // takes its text from the vector resource table and locks free text and font
                    // name. NumAssaign, Static, Display and StaticEx edit StaticText directly. Any
                    // other code only stores the type. The font panel is reloaded each time.
                    Vector_CharType.EventTextChanged = delegate(TextBoxEx e)
                    {
                        info_Data.DataType = (CharDataType)e.Text.ToInteger();
                        switch (info_Data.DataType)
                        {
                            case CharDataType.DataName:
                                btnVectorTable.IsEnabled = true;
                                Vector_StaticText.IsEnabled = false;
                                Vector_StaticText.ControlBackGround = Brushes.Transparent;
                                // Shows the table entry picked through btnVectorTable, resolved
                                // from the table key and row index.
                                Vector_StaticText.Text = LanguageFunc.FindResourceData(PData, info_Data.VectorTableKey, info_Data.VetorTableIndexKey);
                                Vector_FontName.IsEnabled = false;
                                break;
                            case CharDataType.NumAssaign:
                            case CharDataType.Static:
                            case CharDataType.Display:
                            case CharDataType.StaticEx:
                                btnVectorTable.IsEnabled = false;
                                Vector_StaticText.IsEnabled = true;
                                Vector_StaticText.ControlBackGround = Brushes.Transparent;
                                Vector_StaticText.Text = info_Data.StaticText;
                                Vector_FontName.IsEnabled = true;
                                break;
                        }
                        VectorFontLoad(info_Display);
                    };
                    // Selects the stored type when the list offers it, else the first entry. With
                    // an empty list no type is selected, so the font panel has to be loaded
                    // directly in the else branch.
                    if (Vector_CharType.ListData != null && Vector_CharType.ListData.Count != 0)
                    {
                        if (Vector_CharType.ListData.Exists(data => data.Value.ToInteger() == info_Data.DataType.ToInteger()))
                            Vector_CharType.Text = info_Data.DataType.ToInteger().ToString();
                        else
                            Vector_CharType.Text = (Vector_CharType.ListData[0].Value);
                    }
                    else
                    {
                        VectorFontLoad(info_Display);
                    }
                    // Attached only after the initial type selection, so the text that selection
                    // fills in during loading is not stored into StaticText.
                    Vector_StaticText.EventTextChanged = delegate(TextBoxEx e)
                    {
                        info_Data.StaticText = e.Text;
                        FireEventPropertyChanged();
                    };
                    // For NumAssaign the stored text is written again now that the static-text
                    // handler is attached.
                    if(info_Data.DataType == CharDataType.NumAssaign)
                        Vector_StaticText.Text = info_Data.StaticText;
                    break;
            }
        }

        /// <summary>
        /// Picks a row of a multilingual vector font table. With no vector tables or no table
        /// languages it shows an error and stops. On OK the key and row index are stored in
        /// Data.Vector and the resolved text is shown; cancelling changes nothing.
        /// </summary>
        private void btnVectorTable_Click(object sender, MouseButtonEventArgs e)
        {
            if (PData.AllResource.VectorFontTables.Count == 0 || PData.CommonSetting.ResoruceSetting.VectorFontTableLangInfos.Count == 0)
            {
                MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_0593", "다국어 테이블이 존재 하지 않습니다.", "", "", ""), MessageBoxButton.OK, MessageBoxImage.Error, -1);
                return;
            }
            FrmLanguageSelected frm = new FrmLanguageSelected();
            // Owning the dialog to the host window keeps the modal dialog tied to that window.
            frm.Owner = Window.GetWindow(this);
            frm.Load(PData, FrmLanguageSelected.FontTypes.Vector, Data.Vector.VectorTableKey, Data.Vector.VetorTableIndexKey, true);
            if (frm.ShowDialog() == true)
            {
                Data.Vector.VetorTableIndexKey = frm.CurrentRowIndex;
                Data.Vector.VectorTableKey = frm.CurrentKey;
                Vector_StaticText.Text = LanguageFunc.FindResourceData(PData, Data.Vector.VectorTableKey, Data.Vector.VetorTableIndexKey);
            }
        }
        /// <summary>
        /// Fills each vector font control from info and attaches a handler that writes edits back
        /// and raises EventPropertyChanged. Handlers are replaced on every call, so only the latest
        /// info receives edits. The font name has two modes, sizes and stretch are range-checked,
        /// and colors, alignments and the four style flags map one to one.
        /// </summary>
        private void VectorFontLoad(VectorFontDisplay info)
        {
            List<NameValue> NameValueList;
            // In ASCII mode with Either input, the combo lists the project's input fonts by
            // position, and the chosen position is stored in IMEIndex instead of FontName.
            // Example: three input fonts give values 0, 1 and 2; a stored IMEIndex of 5 matches
            // none, so entry 0 is selected.
            if(ASCiiMODE == true && TextInputType == TextInputType.Either)
            {
                var NameValueList2 = new List<NameValue>();
                // Unsigned-integer input because the value is a list position, not a name.
                Vector_FontName.TextInputMode = InputMode.UInteger;
                for (int i = 0; i < PData.CommonSetting.ResoruceSetting.LangDisplayInputFont.Count; i ++ )
                {
                    LanguageInfo LangInfo = PData.CommonSetting.ResoruceSetting.LangDisplayInputFont[i];
                    string IMEname = LanguageFunc.FindLanguageVectorDisplayName(LangInfo.Lang);
                    NameValueList2.Add(new NameValue(IMEname + "-" + LangInfo.FontName, i));
                }
                Vector_FontName.ListData = NameValueList2;
                Vector_FontName.EventTextChanged = delegate(TextBoxEx e)
                {
                    info.IMEIndex = e.Text.ToInteger(); ;
                    FireEventPropertyChanged();
                };
                if (NameValueList2.Count != 0)
                {
                    bool isNextChk = false;
                    foreach (NameValue nv in NameValueList2)
                    {
                        if(nv.Value.ToInteger() == info.IMEIndex)
                        {
                            isNextChk = true;
                            break;
                        }
                    }
                    if (isNextChk)
                        Vector_FontName.Text = (info.IMEIndex.ToString());
                    else
                        Vector_FontName.Text = (NameValueList2[0].Value.ToString());
                }
            }
            else
            {
                // Otherwise the combo lists the model's vector fonts and the name itself is
                // stored. An empty stored name takes the model's first font, or stays empty when
                // the model lists none.
                Vector_FontName.OnlyFontListView = PData.TargetMachine.ReferenceComm.VectorFonts;
                //일반 "" 문자열 인풋모드
                Vector_FontName.TextInputMode = InputMode.LimitString;
                Vector_FontName.EventTextChanged = delegate(TextBoxEx e)
                {
                    info.FontName = e.Text;
                    FireEventPropertyChanged();
                };
                if (info.FontName.IsNullOrEmpty())
                {
                    if (PData.TargetMachine.ReferenceComm.VectorFonts.Count != 0)
                        info.FontName = PData.TargetMachine.ReferenceComm.VectorFonts[0];
                }
                Vector_FontName.Text = info.FontName;
            }
            //벡터폰트사이즈 리스트 생성
            NameValueList = new List<NameValue>();
            // Presets go in as text for both name and value, so the combo text parses straight
            // back to a number.
            foreach (int info2 in VectorFontSizeList)
            {
                string IMEText222 = info2.ToString();
                NameValueList.Add(new NameValue(IMEText222, IMEText222));
            }

            // ForceFontChange is shared by the two delegates below: the focus-loss handler sets it
            // before restoring the text, so the next change event is skipped. Example with [1,
            // 628]: typing 700 is ignored and FontSizes keeps its value; on focus loss the stored
            // size is written back and the change event for that write clears the flag.
            bool ForceFontChange = false;
            // Text search is off so typing a number does not jump to a preset that starts with the
            // same digits.
            Vector_FontSize.Control_ComboBox.IsTextSearchEnabled = false;
            Vector_FontSize.ListData = NameValueList;
            Vector_FontSize.EventTextChanged = delegate(TextBoxEx e)
            {
                if (info == null) return;
                if (ForceFontChange)
                {
                    ForceFontChange = false;
                    return;
                }
                double MyInt = e.Text.ToDouble();
                if (MyInt < VectorFontSizeArea[0]) return;// 최소값보다 작았을경우 무시한다
                if (VectorFontSizeArea[1] < MyInt) return;// 최대값보다 컸을경우 무시한다
                info.FontSizes = MyInt;
                FireEventPropertyChanged();
            };
            Vector_FontSize.EventLostFoucs = delegate(TextBoxEx e)
            {
                double MyInt = e.Text.ToDouble();
                if (MyInt < VectorFontSizeArea[0])// 최소값보다 작았을경우 원래의 값으로 셋팅한다
                {
                    ForceFontChange = true;
                    Vector_FontSize.Text = info.FontSizes.ToString();
                    return;
                }
                if (VectorFontSizeArea[1] < MyInt)// 최대값보다 컸을경우 원래의 값으로 셋팅한다
                {
                    ForceFontChange = true;
                    Vector_FontSize.Text = info.FontSizes.ToString();
                    return;
                }
            };
            // Shows the stored size; a value within range is simply stored again by the handler.
            Vector_FontSize.Text = info.FontSizes.ToString();
            //벡터폰트 사이즈 가로확대
            NameValueList = new List<NameValue>();
            foreach (int info2 in VectorFontStrechList)
            {
                string IMEText222 = info2.ToString();
                NameValueList.Add(new NameValue(IMEText222, IMEText222));
            }
            Vector_HStretch.Control_ComboBox.IsTextSearchEnabled = false;
            Vector_HStretch.ListData = NameValueList;
            Vector_HStretch.Unit = Vector_HStretch.Unit;
            // Same guard as for the size, with the value parsed by ToUInteger so FontHStretch
            // holds whole numbers. Example with [10, 600]: 650 is ignored and the stored stretch
            // comes back on focus loss.
            bool ForceFontStrechChange = false;
            Vector_HStretch.EventTextChanged = delegate(TextBoxEx e)
            {
                if (info == null) return;
                if (ForceFontStrechChange)
                {
                    ForceFontStrechChange = false;
                    return;
                }
                uint MyInt = e.Text.ToUInteger();
                if (VectorFontStrechArea[1] < MyInt) return;// 최대값보다 컸을경우 무시한다
                if (MyInt < VectorFontStrechArea[0]) return;// 최소값보다 작았을경우 무시한다
                info.FontHStretch = MyInt;
                FireEventPropertyChanged();
            };
            Vector_HStretch.EventLostFoucs = delegate(TextBoxEx e)
            {
                uint MyInt = e.Text.ToUInteger();
                if (VectorFontStrechArea[1] < MyInt)// 최대값보다 컸을경우 원래의 값으로 셋팅한다
                {
                    ForceFontStrechChange = true;
                    Vector_HStretch.Text = info.FontHStretch.ToString();
                    return;
                }
                if (MyInt < VectorFontStrechArea[0])// 최소값보다 작았을경우 원래의 값으로 셋팅한다
                {
                    ForceFontStrechChange = true;
                    Vector_HStretch.Text = info.FontHStretch.ToString();
                    return;
                }
            };
            Vector_HStretch.Text = info.FontHStretch.ToString();
            //벡터폰트 색상 전경
            UIControlFunc.SETColorSelectedMode(Vector_ForeColor,PData);
            Vector_ForeColor.EventTextChanged = delegate(TextBoxEx e)
            {
                info.ForeColor = e.Text.ToStringARGBToColor();
                FireEventPropertyChanged();
            };
            Vector_ForeColor.Text = info.ForeColor.ToSystemColorTransMediaColor();
            //벡터폰트 색상 배경
            UIControlFunc.SETColorSelectedMode(Vector_BackColor, PData);
            Vector_BackColor.EventTextChanged = delegate(TextBoxEx e)
            {
                info.BackColor = e.Text.ToStringARGBToColor();
                FireEventPropertyChanged();
            };
            Vector_BackColor.Text = info.BackColor.ToSystemColorTransMediaColor();
            //벡터폰트 세로정렬
            Vector_Vertical.ListData = VectorVerti;
            // Alignment combo values are enum integers as strings, so the enum is cast from the
            // parsed integer and shown the same way.
            Vector_Vertical.EventTextChanged = delegate(TextBoxEx e)
            {
                info.VertialAlign = (VAlign)e.Text.ToInteger();
                FireEventPropertyChanged();
            };
            Vector_Vertical.Text = info.VertialAlign.ToInteger().ToString();
            //벡터폰트 가로정렬
            Vector_Horizontal.ListData = VectorHori;
            Vector_Horizontal.EventTextChanged = delegate(TextBoxEx e)
            {
                info.HorizontalAlign = (HAlign)e.Text.ToInteger();
                FireEventPropertyChanged();
            };
            Vector_Horizontal.Text = info.HorizontalAlign.ToInteger().ToString();
            //벡터폰트 굵게
            Vector_Bold.EventTextChanged = delegate(TextBoxEx e)
            {
                // The four style flags travel as bool text: stored with ToBool and shown with
                // bool.ToString().
                info.FontBold = e.Text.ToBool();
                FireEventPropertyChanged();
            };
            Vector_Bold.Text = info.FontBold.ToString();
            //벡터폰트 이텔릭
            Vector_Italic.EventTextChanged = delegate(TextBoxEx e)
            {
                info.FontItalic = e.Text.ToBool();
                FireEventPropertyChanged();
            };
            Vector_Italic.Text = info.FontItalic.ToString();
            //벡터폰트 취소선
            Vector_Strike.EventTextChanged = delegate(TextBoxEx e)
            {
                info.StrikeThought = e.Text.ToBool();
                FireEventPropertyChanged();
            };
            Vector_Strike.Text = info.StrikeThought.ToString();
            //벡터폰트 밑줄
            Vector_Underline.EventTextChanged = delegate(TextBoxEx e)
            {
                info.UnderLine = e.Text.ToBool();
                FireEventPropertyChanged();
            };
            Vector_Underline.Text = info.UnderLine.ToString();
        }


        /// <summary>
        /// Bitmap counterpart of RefreshVector. In OnlyDisplay and OnlyProperty only the display
        /// font is edited, and BitmapFontLoad is given NumAssaign, a type that branch does not
        /// read. In ALL the bitmap grids are shown, missing parts created, and BitmapSetting wires
        /// the type combo.
        /// </summary>
        public void RefreshBitmap()
        {
            DataDisplay.FontType = FontTypes.Bitmap;
            switch (Ctype)
            {
                case CharDisplayType.OnlyDisplay:
                case CharDisplayType.OnlyProperty:
                    if (DataDisplay.BitmapFont == null)
                        DataDisplay.BitmapFont = new BitmapFontDisplay();
                    spBitmapFontInfo.Visibility = System.Windows.Visibility.Visible;
                    spVectorFontInfo.Visibility = System.Windows.Visibility.Collapsed;
                    BitmapFontLoad(CharDataType.NumAssaign, DataDisplay.BitmapFont, Ctype);
                    break;
                case CharDisplayType.ALL:
                    grBitmapTable.Visibility = System.Windows.Visibility.Visible;
                    grVectorTable.Visibility = System.Windows.Visibility.Collapsed;
                    spBitmapFontInfo.Visibility = System.Windows.Visibility.Visible;
                    spVectorFontInfo.Visibility = System.Windows.Visibility.Collapsed;
                    if (Data.Bitmap == null)
                        Data.Bitmap = new BitmapFontData();
                    if (DataDisplay.BitmapFont == null)
                        DataDisplay.BitmapFont = new BitmapFontDisplay();
                    BitmapSetting(Data.Bitmap, DataDisplay.BitmapFont, this.Ctype);
                    break;
            }
        }

        /// <summary>
        /// Runs whenever rbBitmap becomes checked, including when Load sets IsChecked in code.
        /// </summary>
        private void rbBitmap_Checked(object sender, RoutedEventArgs e)
        {
            RefreshBitmap();
            
        }

        //비트맵의 리스트 생성
        private List<NameValue> BitmapListCreate()
        {
            // Same build and filter as VectorListCreate, using BitmapDataTypes and collapsing
            // grBitmapTable under the same rules.
            List<NameValue> TextTypeList = new List<NameValue>();
            List<NameValue> CharTypeList = COMMCODEINFO.GetCommCodeListNameValue(typeof(CharDataType));
            if (AddItemText != null)
            {
                foreach (CharDataType info in AddItemText)
                {
                    foreach (NameValue nv in CharTypeList)
                    {
                        if (nv.Value.ToInteger() == info.ToInteger())
                        {
                            TextTypeList.Add(nv);
                            break;
                        }
                    }
                }
            }
            if (BitmapDataTypes != null)
            {
                if (BitmapDataTypes.Count != 0)
                {
                    // Steps back after RemoveAt so no element is skipped.
                    for (int i = 0; i < TextTypeList.Count; i++)
                    {
                        if (BitmapDataTypes.Exists(data => data.Value == TextTypeList[i].Value) == false)
                        {
                            TextTypeList.RemoveAt(i);
                            i--;
                        }
                    }
                }
            }
            if (isTextItem == true)
            {
                if (TextTypeList.Count == 1)
                {
                    if (TextTypeList[0].Value == ((int)CharDataType.Static).ToString() || TextTypeList[0].Value == ((int)CharDataType.StaticEx).ToString() || TextTypeList[0].Value == ((int)CharDataType.Display).ToString())
                    {
                        grBitmapTable.Visibility = System.Windows.Visibility.Collapsed;
                    }
                }
                else if (TextTypeList.Count == 0)
                    grBitmapTable.Visibility = System.Windows.Visibility.Collapsed;
            }
            else
            {
                grBitmapTable.Visibility = System.Windows.Visibility.Collapsed;
            }
            return TextTypeList;
        }

        /// <summary>
        /// OnlyDisplay loads the font panel for the stored type. In ALL the type handler stores the
        /// type, enables the table picker for DataName, disables it for NumAssaign, leaves it as is
        /// for other codes, and rebuilds the font panel through BitmapFontLoad.
        /// </summary>
        private void BitmapSetting(BitmapFontData info_Data, BitmapFontDisplay info_Display, CharDisplayType CharType)
        {
            switch (CharType)
            {
                case CharDisplayType.OnlyDisplay:
                    BitmapFontLoad(info_Data.DataType, info_Display, CharType);
                    break;
                case CharDisplayType.ALL:
                    //비트맵폰트 비트맵_문자 타입 부분
                    Bitmap_CharType.ListData = BitmapListCreate();
                    Bitmap_CharType.EventTextChanged = delegate(TextBoxEx e)
                    {
                        info_Data.DataType = (CharDataType)e.Text.ToInteger();
                        switch (info_Data.DataType)
                        {
                            case CharDataType.NumAssaign:
                                Bitmap_Table.IsEnabled = false;
                                break;
                            case CharDataType.DataName:
                                Bitmap_Table.IsEnabled = true;
                                break;
                        }
                        BitmapFontLoad(info_Data.DataType, info_Display, CharType);
                    };
                    // Stored type if offered, else the first entry; with an empty list the font
                    // panel is loaded directly.
                    if (Bitmap_CharType.ListData != null && Bitmap_CharType.ListData.Count != 0)
                    {
                        if (Bitmap_CharType.ListData.Exists(data => data.Value.ToInteger() == info_Data.DataType.ToInteger()))
                            Bitmap_CharType.Text = info_Data.DataType.ToInteger().ToString();
                        else
                            Bitmap_CharType.Text = (Bitmap_CharType.ListData[0].Value);
                    }
                    else
                    {
                        BitmapFontLoad(info_Data.DataType, info_Display, CharType);

                    }
                    // Attached after the type selection, so the text filled in while loading is
                    // not stored; NumAssaign then gets its stored text written again.
                    Bitmap_StaticText.EventTextChanged = delegate(TextBoxEx e)
                    {
                        info_Data.StaticText = e.Text;
                        FireEventPropertyChanged();
                    };
                    if (info_Data.DataType == CharDataType.NumAssaign)
                        Bitmap_StaticText.Text = info_Data.StaticText;
                    break;
            }
        }
        /// <summary>
        /// Picks a row of a multilingual bitmap font table. It stops with an error when no bitmap
        /// tables or table languages exist. On OK the key and row index go into Data.Bitmap and the
        /// text is resolved with FindBitmapResourceData.
        /// </summary>
        private void Bitmap_Table_Click(object sender, MouseButtonEventArgs e)
        {
            if (PData.AllResource.BitmapFontTables.Count == 0 || PData.CommonSetting.ResoruceSetting.BitmapFontTableLangs.Count == 0)
            {
                MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_0593", "다국어 테이블이 존재 하지 않습니다.", "", "", ""), MessageBoxButton.OK, MessageBoxImage.Error, -1);
                return;
            }
            FrmLanguageSelected frm = new FrmLanguageSelected();
            frm.Owner = Window.GetWindow(this);
            frm.Load(PData, FrmLanguageSelected.FontTypes.Bitmap, Data.Bitmap.BitmapTableKey, Data.Bitmap.BitmapTableIndexKey, true);
            if (frm.ShowDialog() == true)
            {
                Data.Bitmap.BitmapTableKey = frm.CurrentKey;
                Data.Bitmap.BitmapTableIndexKey = frm.CurrentRowIndex;
                Bitmap_StaticText.Text = LanguageFunc.FindBitmapResourceData(PData, Data.Bitmap.BitmapTableKey, Data.Bitmap.BitmapTableIndexKey);
            }
        }
        /// <summary>
        /// Wires the bitmap font controls to info. OnlyDisplay/OnlyProperty and ALL with a text
        /// type share nearly the same logic for the fixed-dot and high-quality options, the font
        /// list and the sizes. ALL with DataName switches those options off and shows table text.
        /// Colors and alignment are wired in every mode, and lblfilename shows the file name info
        /// ends with.
        /// </summary>
        private void BitmapFontLoad(CharDataType Type, BitmapFontDisplay info, CharDisplayType CharType)
        {
            switch (CharType)
            {
                case CharDisplayType.OnlyDisplay:
                case CharDisplayType.OnlyProperty:
                    {
                        // Fixed-dot and high quality exclude each other. Turning fixed-dot on
                        // picks a file through FineFontFileName with 6 and 8 and locks the size
                        // and high-quality boxes. Turning it off restores the default file name
                        // and enables high quality only when HighQualityFontCheck reports a match.
                        Bitmap_UseFixDotFont.EventTextChanged = delegate(TextBoxEx e)
                        {
                            info.UseFixDotFont = e.Text.ToBool();
                            if (info.UseFixDotFont == true)
                            {
                                info.FontFileName = FontFunc.FineFontFileName(PROJECTDEFINE.BitmapFontInfo, info, 6, 8);
                                Bitmap_HighQualityFont.IsEnabled = false;
                                Bitmap_FontSizeX.IsEnabled = false;
                                Bitmap_FontSizeY.IsEnabled = false;
                            }
                            else
                            {
                                FontFunc.DeFaultFontFileName(PROJECTDEFINE.BitmapFontInfo, info);
                                string FileName = "";
                                bool isSameChk = FontFunc.HighQualityFontCheck(PData, PROJECTDEFINE.BitmapFontInfo, info, ref FileName);
                                Bitmap_HighQualityFont.IsEnabled = isSameChk;
                                Bitmap_FontSizeX.IsEnabled = true;
                                Bitmap_FontSizeY.IsEnabled = true;
                            }
                            lblfilename.Content = info.FontFileName;
                            FireEventPropertyChanged();
                        };

                        // Turning high quality on takes the file name HighQualityFontCheck returns
                        // and locks fixed-dot and sizes. Turning it off recomputes the name with 8
                        // and 16 unless fixed-dot is on. Fixed-dot is re-enabled only if
                        // CheckFixDotFont allows it for this font.
                        Bitmap_HighQualityFont.EventTextChanged = delegate(TextBoxEx e)
                        {
                            info.HighQualityFont = e.Text.ToBool();
                            if (info.HighQualityFont == true)
                            {
                                string FontFileName = "";
                                FontFunc.HighQualityFontCheck(PData, PROJECTDEFINE.BitmapFontInfo, info, ref FontFileName);
                                info.FontFileName = FontFileName;
                                Bitmap_UseFixDotFont.IsEnabled = false;
                                Bitmap_FontSizeX.IsEnabled = false;
                                Bitmap_FontSizeY.IsEnabled = false;
                            }
                            else
                            {
                                if(info.UseFixDotFont == false)
                                {
                                    info.FontFileName = FontFunc.FineFontFileName(PROJECTDEFINE.BitmapFontInfo, info, 8, 16);
                                }
                                if (FontFunc.CheckFixDotFont(PROJECTDEFINE.BitmapFontInfo, info) == true)
                                    Bitmap_UseFixDotFont.IsEnabled = true;
                                else
                                    Bitmap_UseFixDotFont.IsEnabled = false;
                                if (info.UseFixDotFont == true)
                                {
                                    Bitmap_FontSizeX.IsEnabled = false;
                                    Bitmap_FontSizeY.IsEnabled = false;
                                }
                                else
                                {
                                    Bitmap_FontSizeX.IsEnabled = true;
                                    Bitmap_FontSizeY.IsEnabled = true;
                                }
                            }
                            lblfilename.Content = info.FontFileName;
                            FireEventPropertyChanged();
                        };

                        //비트맵폰트 리스트 할당
                        var LangFontInfos = new List<NameValue>();
                        // Entries are the language display name plus font name, valued by list
                        // position; the handler reads the language back by that position.
                        for (int i = 0; i < PData.CommonSetting.ResoruceSetting.BitmapFontList.Count; i++)
                        {
                            LanguageInfo LangInfo = PData.CommonSetting.ResoruceSetting.BitmapFontList[i];
                            LangFontInfos.Add(new NameValue(LanguageFunc.FindLanguageBitmapDisplayName(LangInfo.Lang) + "-" + LangInfo.FontName, i));
                        }
                        // The first change comes from selecting the stored font below and restores
                        // the saved fixed-dot and high-quality state. Each later change is a new
                        // font, which resets both options to false and disabled, rebuilds the
                        // height list, and returns to the default file name.
                        bool isFirstChange = true;
                        Bitmap_FontName.ListData = LangFontInfos;
                        Bitmap_FontName.EventTextChanged = delegate (TextBoxEx e)
                        {
                            LanguageInfo language = PData.CommonSetting.ResoruceSetting.BitmapFontList[e.Text.ToInteger()];
                            info.FontName = language.FontName;
                            info.FontLang = language.Lang;
                            // IME on the multi-line text box is switched off for a language whose
                            // LangCode is 12 and on for any other; the ALL branch decides by the
                            // tag en-us instead.
                            if (language.LangCode == 12)
                                InputMethod.SetIsInputMethodEnabled(Bitmap_StaticText.Control_MultiLine, false);
                            else
                                InputMethod.SetIsInputMethodEnabled(Bitmap_StaticText.Control_MultiLine, true);
                            // Whether fixed-dot is possible is re-evaluated for the selected font
                            // before any state is restored.
                            Bitmap_UseFixDotFont.IsEnabled = FontFunc.CheckFixDotFont(PROJECTDEFINE.BitmapFontInfo, info);
                            if (isFirstChange)
                            {
                                isFirstChange = false;
                                bool isClearFontChk = false;
                                // A saved fixed-dot setting locks the sizes and high quality and
                                // takes the file found with 6 and 8.
                                if (info.UseFixDotFont)
                                {
                                    isClearFontChk = true;
                                    Bitmap_HighQualityFont.IsEnabled = false;
                                    Bitmap_UseFixDotFont.IsEnabled = true;
                                    Bitmap_FontSizeX.IsEnabled = false;
                                    Bitmap_FontSizeY.IsEnabled = false;
                                    Bitmap_UseFixDotFont.Text = "true";
                                    info.FontFileName = FontFunc.FineFontFileName(PROJECTDEFINE.BitmapFontInfo, info, 6, 8);
                                }
                                else
                                {
                                    Bitmap_FontSizeX.IsEnabled = true;
                                    Bitmap_FontSizeY.IsEnabled = true;
                                    if (Bitmap_UseFixDotFont.IsEnabled == false)
                                    {
                                        Bitmap_UseFixDotFont.Text = "false";
                                        Bitmap_UseFixDotFont.IsEnabled = false;
                                    }                                
                                }
                                // When high quality was saved it is applied after fixed-dot, so
                                // its file name is the one kept and the fixed-dot box ends false
                                // and disabled.
                                if (info.HighQualityFont == true)
                                {
                                    isClearFontChk = true;
                                    Bitmap_HighQualityFont.IsEnabled = true;
                                    string HFontFileName = "";
                                    FontFunc.HighQualityFontCheck(PData, PROJECTDEFINE.BitmapFontInfo, info, ref HFontFileName);
                                    info.FontFileName = HFontFileName;
                                    Bitmap_UseFixDotFont.Text = "false";
                                    Bitmap_HighQualityFont.Text = "true";
                                    Bitmap_UseFixDotFont.IsEnabled = false;
                                }
                                else
                                {
                                    Bitmap_HighQualityFont.Text = "false";
                                }


                                // The default file name is used only when neither option applied.
                                if (isClearFontChk == false)
                                    FontFunc.DeFaultFontFileName(PROJECTDEFINE.BitmapFontInfo, info);
                            }
                            else
                            {
                                string NotUsed = "";
                                // The result of FindBitmapFontSize with 0 and 8 only chooses which
                                // CreateBitmapFontSizeList variant is offered for the height.
                                if (FontFunc.FindBitmapFontSize(PROJECTDEFINE.BitmapFontInfo, info.FontLang, info.FontName, 0, 8, ref NotUsed, true) == true)
                                    Bitmap_FontSizeY.ListData = FontFunc.CreateBitmapFontSizeList(false);
                                else
                                    Bitmap_FontSizeY.ListData = FontFunc.CreateBitmapFontSizeList(true);
                                // A stored height the new list does not offer becomes 1 before the
                                // size boxes are refilled.
                                if (Bitmap_FontSizeY.ListData.Exists(data => data.Value.ToInteger() == info.SizeY) == false)
                                    info.SizeY = 1;
                                Bitmap_UseFixDotFont.Text = "false";
                                Bitmap_UseFixDotFont.IsEnabled = false;
                                Bitmap_HighQualityFont.Text = "false";
                                Bitmap_HighQualityFont.IsEnabled = false;
                                FontFunc.DeFaultFontFileName(PROJECTDEFINE.BitmapFontInfo, info);
                                Bitmap_FontSizeX.Text = info.SizeX.ToString();
                                Bitmap_FontSizeY.Text = info.SizeY.ToString();
                            }
                            lblfilename.Content = info.FontFileName;
                            FireEventPropertyChanged();
                        };
                        // Selects the stored font by comparing the built display string, else the
                        // first font. With no fonts nothing is selected, so the restore above does
                        // not take place.
                        bool isFontFound = false;
                        foreach (NameValue nv in LangFontInfos)
                        {
                            if (nv.Name == LanguageFunc.FindLanguageBitmapDisplayName(info.FontLang) + "-" + info.FontName)
                            {
                                isFontFound = true;
                                Bitmap_FontName.Text = nv.Value;
                                break;
                            }
                        }
                        if (isFontFound == false)
                        {
                            if (LangFontInfos.Count != 0)
                                Bitmap_FontName.Text = LangFontInfos[0].Value;
                        }

                        //비트맵폰트 가로 사이즈
                        bool isFirstFontSizeX = true;
                        // The width list is always built with true. The first change, from the
                        // initial text below, only stores the width; later edits also re-enable
                        // high quality only when HighQualityFontCheck matches.
                        Bitmap_FontSizeX.ListData = FontFunc.CreateBitmapFontSizeList(true);
                        Bitmap_FontSizeX.EventTextChanged = delegate(TextBoxEx e)
                        {
                            info.SizeX = e.Text.ToFloat();
                            if (isFirstFontSizeX == false)
                            {
                                string NotUsed = "";
                                bool isSameChk = FontFunc.HighQualityFontCheck(PData, PROJECTDEFINE.BitmapFontInfo, info, ref NotUsed);
                                Bitmap_HighQualityFont.IsEnabled = isSameChk;
                            }
                            else
                            {
                                isFirstFontSizeX = false;
                            }
                            lblfilename.Content = info.FontFileName;
                            FireEventPropertyChanged();
                        };
                        Bitmap_FontSizeX.Text = info.SizeX.ToString();

                        //비트맵폰트 세로 사이즈
                        bool isFirstFontSizeY = true;
                        string NotUsed2 = "";
                        // Height list chosen the same way as in the font-name handler; the first
                        // change, from the initial text, only stores the value.
                        if (FontFunc.FindBitmapFontSize(PROJECTDEFINE.BitmapFontInfo, info.FontLang, info.FontName, 0, 8, ref NotUsed2, true) == true)
                            Bitmap_FontSizeY.ListData = FontFunc.CreateBitmapFontSizeList(false);
                        else
                            Bitmap_FontSizeY.ListData = FontFunc.CreateBitmapFontSizeList(true);
                        Bitmap_FontSizeY.EventTextChanged = delegate(TextBoxEx e)
                        {
                            info.SizeY = e.Text.ToFloat();
                            if (isFirstFontSizeY == false)
                            {
                                string NotUsed = "";
                                bool isSameChk = FontFunc.HighQualityFontCheck(PData, PROJECTDEFINE.BitmapFontInfo, info, ref NotUsed);
                                Bitmap_HighQualityFont.IsEnabled = isSameChk;
                                // For en-us fonts a later height change also returns to the
                                // default file name.
                                if (info.FontLang.ToTrimLower() == "en-us")
                                    FontFunc.DeFaultFontFileName(PROJECTDEFINE.BitmapFontInfo, info);
                            }
                            else
                            {
                                isFirstFontSizeY = false;
                            }
                            lblfilename.Content = info.FontFileName;
                            FireEventPropertyChanged();
                        };
                        Bitmap_FontSizeY.Text = info.SizeY.ToString();

                        //비트맵폰트 색상 전경
                        UIControlFunc.SETColorSelectedMode(Bitmap_ForeColor, PData);
                        // Colors and alignment for the OnlyDisplay and OnlyProperty modes are
                        // wired inside this branch.
                        Bitmap_ForeColor.EventTextChanged = delegate(TextBoxEx e)
                        {
                            info.ForeColor = e.Text.ToStringARGBToColor();
                            FireEventPropertyChanged();
                        };
                        Bitmap_ForeColor.Text = info.ForeColor.ToSystemColorTransMediaColor();
                        //비트맵폰트 색상 배경
                        UIControlFunc.SETColorSelectedMode(Bitmap_BackColor, PData);
                        Bitmap_BackColor.EventTextChanged = delegate(TextBoxEx e)
                        {
                            info.BackColor = e.Text.ToStringARGBToColor();
                            FireEventPropertyChanged();
                        };
                        Bitmap_BackColor.Text = info.BackColor.ToSystemColorTransMediaColor();
                        //비트맵폰트 세로정렬
                        Bitmap_Vertical.ListData = BitmapVerti;
                        Bitmap_Vertical.EventTextChanged = delegate(TextBoxEx e)
                        {
                            info.VerticalAlign = (VAlign)e.Text.ToInteger();
                            FireEventPropertyChanged();
                        };
                        Bitmap_Vertical.Text = info.VerticalAlign.ToInteger().ToString();
                        //비트맵폰트 가로정렬
                        Bitmap_Horizontal.ListData = BitmapHori;
                        Bitmap_Horizontal.EventTextChanged = delegate(TextBoxEx e)
                        {
                            info.HorisontalAlign = (HAlign)e.Text.ToInteger();
                            FireEventPropertyChanged();
                        };
                        Bitmap_Horizontal.Text = info.HorisontalAlign.ToInteger().ToString();
                    }
                    break;
                // Text types keep the options group enabled, the static text editable and the font
                // name visible; the option logic repeats the branch above with the differences
                // noted below.
                case CharDisplayType.ALL:
                    switch (Type)
                    {
                        case CharDataType.Static:
                        case CharDataType.StaticEx:
                        case CharDataType.Display:
                        case CharDataType.NumAssaign:
                            grbitmapfontOption.IsEnabled = true;
                            Bitmap_StaticText.IsEnabled = true;
                            Bitmap_FontName.Visibility = System.Windows.Visibility.Visible;

                            Bitmap_UseFixDotFont.EventTextChanged = delegate(TextBoxEx e)
                            {
                                info.UseFixDotFont = e.Text.ToBool();
                                if (info.UseFixDotFont == true)
                                {
                                    info.FontFileName = FontFunc.FineFontFileName(PROJECTDEFINE.BitmapFontInfo, info, 6, 8);
                                    Bitmap_HighQualityFont.IsEnabled = false;
                                    Bitmap_FontSizeX.IsEnabled = false;
                                    Bitmap_FontSizeY.IsEnabled = false;
                                }
                                else
                                {
                                    FontFunc.DeFaultFontFileName(PROJECTDEFINE.BitmapFontInfo, info);
                                    string FileName = "";
                                    bool isSameChk = FontFunc.HighQualityFontCheck(PData, PROJECTDEFINE.BitmapFontInfo, info, ref FileName);
                                    Bitmap_HighQualityFont.IsEnabled = isSameChk;
                                    Bitmap_FontSizeX.IsEnabled = true;
                                    Bitmap_FontSizeY.IsEnabled = true;
                                }
                                lblfilename.Content = info.FontFileName;
                                FireEventPropertyChanged();
                            };

                            Bitmap_HighQualityFont.EventTextChanged = delegate(TextBoxEx e)
                            {
                                info.HighQualityFont = e.Text.ToBool();
                                if (info.HighQualityFont == true)
                                {
                                    string FontFileName = "";
                                    FontFunc.HighQualityFontCheck(PData, PROJECTDEFINE.BitmapFontInfo, info, ref FontFileName);
                                    info.FontFileName = FontFileName;
                                    Bitmap_UseFixDotFont.IsEnabled = false;
                                    Bitmap_FontSizeX.IsEnabled = false;
                                    Bitmap_FontSizeY.IsEnabled = false;
                                }
                                else
                                {
                                    if (info.UseFixDotFont == false)
                                    {
                                        info.FontFileName = FontFunc.FineFontFileName(PROJECTDEFINE.BitmapFontInfo, info, 8, 16);
                                    }
                                    if (FontFunc.CheckFixDotFont(PROJECTDEFINE.BitmapFontInfo, info) == true)
                                        Bitmap_UseFixDotFont.IsEnabled = true;
                                    else
                                        Bitmap_UseFixDotFont.IsEnabled = false;
                                    if (info.UseFixDotFont == true)
                                    {
                                        Bitmap_FontSizeX.IsEnabled = false;
                                        Bitmap_FontSizeY.IsEnabled = false;
                                    }
                                    else
                                    {
                                        Bitmap_FontSizeX.IsEnabled = true;
                                        Bitmap_FontSizeY.IsEnabled = true;
                                    }
                                }
                                lblfilename.Content = info.FontFileName;
                                FireEventPropertyChanged();
                            };

                            //비트맵폰트 리스트 할당
                            var LangFontInfos = new List<NameValue>();
                            for (int i = 0; i < PData.CommonSetting.ResoruceSetting.BitmapFontList.Count; i++)
                            {
                                LanguageInfo LangInfo = PData.CommonSetting.ResoruceSetting.BitmapFontList[i];
                                LangFontInfos.Add(new NameValue(LanguageFunc.FindLanguageBitmapDisplayName(LangInfo.Lang) + "-" + LangInfo.FontName, i));
                            }
                            bool isFirstChange = true;
                            Bitmap_FontName.ListData = LangFontInfos;
                            Bitmap_FontName.EventTextChanged = delegate(TextBoxEx e)
                            {
                                LanguageInfo language = PData.CommonSetting.ResoruceSetting.BitmapFontList[e.Text.ToInteger()];
                                info.FontName = language.FontName;
                                info.FontLang = language.Lang;
                                // IME is disabled for en-us fonts and enabled for any other
                                // language tag.
                                if (info.FontLang.ToTrimLower() == "en-us")
                                    InputMethod.SetIsInputMethodEnabled(Bitmap_StaticText.Control_MultiLine, false);
                                else
                                    InputMethod.SetIsInputMethodEnabled(Bitmap_StaticText.Control_MultiLine, true);

                                Bitmap_UseFixDotFont.IsEnabled = FontFunc.CheckFixDotFont(PROJECTDEFINE.BitmapFontInfo, info);
                                if (isFirstChange)
                                {
                                    isFirstChange = false;
                                    // A saved fixed-dot setting is dropped when the font does not
                                    // allow it, so the restore cannot turn on an option whose box
                                    // is disabled.
                                    if (!Bitmap_UseFixDotFont.IsEnabled && info.UseFixDotFont)
                                    {
                                        info.UseFixDotFont = false;
                                    }
                                    bool isClearFontChk = false;
                                    if (info.UseFixDotFont == true)
                                    {
                                        isClearFontChk = true;
                                        info.FontFileName = FontFunc.FineFontFileName(PROJECTDEFINE.BitmapFontInfo, info, 6, 8);
                                        Bitmap_HighQualityFont.IsEnabled = false;
                                        Bitmap_UseFixDotFont.IsEnabled = true;
                                        Bitmap_FontSizeX.IsEnabled = false;
                                        Bitmap_FontSizeY.IsEnabled = false;
                                        Bitmap_UseFixDotFont.Text = "true";
                                    }
                                    else
                                    {
                                        Bitmap_FontSizeX.IsEnabled = true;
                                        Bitmap_FontSizeY.IsEnabled = true;
                                        if (Bitmap_UseFixDotFont.IsEnabled == false)
                                        {
                                            Bitmap_UseFixDotFont.Text = "false";
                                            Bitmap_UseFixDotFont.IsEnabled = false;
                                        }                                        
                                    }

                                    // Restoring high quality here also locks both size boxes; when
                                    // it is off, the high-quality box is disabled as well.
                                    if (info.HighQualityFont == true)
                                    {
                                        isClearFontChk = true;
                                        Bitmap_HighQualityFont.IsEnabled = true;
                                        string FontFileName = "";
                                        FontFunc.HighQualityFontCheck(PData, PROJECTDEFINE.BitmapFontInfo, info, ref FontFileName);
                                        info.FontFileName = FontFileName;
                                        Bitmap_FontSizeX.IsEnabled = false;
                                        Bitmap_FontSizeY.IsEnabled = false;
                                        Bitmap_HighQualityFont.Text = "true";
                                        Bitmap_UseFixDotFont.IsEnabled = false;
                                    }
                                    else
                                    {
                                        // The size boxes are re-enabled only if fixed-dot did not
                                        // lock them.
                                        if (!isClearFontChk)
                                        {
                                            Bitmap_FontSizeX.IsEnabled = true;
                                            Bitmap_FontSizeY.IsEnabled = true;
                                        }                                        
                                        Bitmap_HighQualityFont.Text = "false";
                                        Bitmap_HighQualityFont.IsEnabled = false;
                                    }

                                    if (isClearFontChk == false)
                                        FontFunc.DeFaultFontFileName(PROJECTDEFINE.BitmapFontInfo, info);
                                }
                                else
                                {
                                    string NotUsed = "";
                                    if (FontFunc.FindBitmapFontSize(PROJECTDEFINE.BitmapFontInfo, info.FontLang, info.FontName, 0, 8, ref NotUsed, true) == true)
                                        Bitmap_FontSizeY.ListData = FontFunc.CreateBitmapFontSizeList(false);
                                    else
                                        Bitmap_FontSizeY.ListData = FontFunc.CreateBitmapFontSizeList(true);
                                    if (Bitmap_FontSizeY.ListData.Exists(data => data.Value.ToInteger() == info.SizeY) == false)
                                        info.SizeY = 1;
                                    Bitmap_UseFixDotFont.Text = "false";
                                    Bitmap_UseFixDotFont.IsEnabled = false;
                                    Bitmap_HighQualityFont.Text = "false";
                                    Bitmap_HighQualityFont.IsEnabled = false;
                                    FontFunc.DeFaultFontFileName(PROJECTDEFINE.BitmapFontInfo, info);
                                    Bitmap_FontSizeX.Text = info.SizeX.ToString();
                                    Bitmap_FontSizeY.Text = info.SizeY.ToString();
                                }
                                lblfilename.Content = info.FontFileName;
                                FireEventPropertyChanged();
                            };
                            bool isFontFound = false;
                            foreach (NameValue nv in LangFontInfos)
                            {
                                if (nv.Name == LanguageFunc.FindLanguageBitmapDisplayName(info.FontLang) + "-" + info.FontName)
                                {
                                    isFontFound = true;
                                    Bitmap_FontName.Text = nv.Value;
                                    break;
                                }
                            }
                            if (isFontFound == false)
                            {
                                if (LangFontInfos.Count != 0)
                                    Bitmap_FontName.Text = LangFontInfos[0].Value;
                            }

                            //비트맵폰트 가로 사이즈
                            bool isFirstFontSizeX = true;
                            // Width and height wiring matches the OnlyDisplay branch, including
                            // the first-change skip and the en-us file-name reset.
                            Bitmap_FontSizeX.ListData = FontFunc.CreateBitmapFontSizeList(true);
                            Bitmap_FontSizeX.EventTextChanged = delegate(TextBoxEx e)
                            {
                                info.SizeX = e.Text.ToFloat();
                                if (isFirstFontSizeX == false)
                                {
                                    string NotUsed = "";
                                    bool isSameChk = FontFunc.HighQualityFontCheck(PData, PROJECTDEFINE.BitmapFontInfo, info, ref NotUsed);
                                    Bitmap_HighQualityFont.IsEnabled = isSameChk;
                                }
                                else
                                {
                                    isFirstFontSizeX = false;
                                }
                                lblfilename.Content = info.FontFileName;
                                FireEventPropertyChanged();
                            };
                            Bitmap_FontSizeX.Text = info.SizeX.ToString();
                            
                            //비트맵폰트 세로 사이즈
                            bool isFirstFontSizeY = true;
                            string NotUsed2 = "";
                            if (FontFunc.FindBitmapFontSize(PROJECTDEFINE.BitmapFontInfo, info.FontLang, info.FontName, 0, 8, ref NotUsed2, true) == true)
                                Bitmap_FontSizeY.ListData = FontFunc.CreateBitmapFontSizeList(false);
                            else
                                Bitmap_FontSizeY.ListData = FontFunc.CreateBitmapFontSizeList(true);
                            Bitmap_FontSizeY.EventTextChanged = delegate(TextBoxEx e)
                            {
                                info.SizeY = e.Text.ToFloat();
                                if(isFirstFontSizeY ==false)
                                {
                                    string NotUsed = "";
                                    bool isSameChk = FontFunc.HighQualityFontCheck(PData, PROJECTDEFINE.BitmapFontInfo, info, ref NotUsed);
                                    Bitmap_HighQualityFont.IsEnabled = isSameChk;
                                    if (info.FontLang.ToTrimLower() == "en-us")
                                        FontFunc.DeFaultFontFileName(PROJECTDEFINE.BitmapFontInfo, info);
                                }
                                else
                                {
                                    isFirstFontSizeY = false;
                                }
                                lblfilename.Content = info.FontFileName;
                                FireEventPropertyChanged();
                            };
                            Bitmap_FontSizeY.Text = info.SizeY.ToString();
                            break;
                        // Table text uses the default file name and free sizes. The options group
                        // is disabled, and both options are forced off with their handlers
                        // detached first, so writing their text runs no option logic. The font
                        // name is hidden and the static text shows the table entry read-only. The
                        // size handlers only store values.
                        case CharDataType.DataName:
                            Bitmap_FontSizeY.ListData = FontFunc.CreateBitmapFontSizeList(true);
                            // A height of exactly 0.5 is raised to 1 before the height boxes are
                            // filled.
                            if (info.SizeY == 0.5f)
                                info.SizeY = 1;
                            FontFunc.DeFaultFontFileName(PROJECTDEFINE.BitmapFontInfo, info);
                            grbitmapfontOption.IsEnabled = false;
                            info.UseFixDotFont = false;
                            Bitmap_UseFixDotFont.EventTextChanged = null;
                            Bitmap_UseFixDotFont.Text = info.UseFixDotFont.ToString();
                            Bitmap_UseFixDotFont.IsEnabled = false;
                            info.HighQualityFont = false;
                            Bitmap_HighQualityFont.EventTextChanged = null;
                            Bitmap_HighQualityFont.Text = info.HighQualityFont.ToString();

                            Bitmap_FontName.Visibility = System.Windows.Visibility.Collapsed;

                            Bitmap_StaticText.IsEnabled = false;
                            Bitmap_StaticText.Text = LanguageFunc.FindBitmapResourceData(PData, Data.Bitmap.BitmapTableKey, Data.Bitmap.BitmapTableIndexKey);
                            Bitmap_FontSizeX.IsEnabled = true;
                            Bitmap_FontSizeY.IsEnabled = true;
                            Bitmap_FontSizeX.ListData = FontFunc.CreateBitmapFontSizeList(true);
                            Bitmap_FontSizeX.EventTextChanged = delegate(TextBoxEx e)
                            {
                                info.SizeX = e.Text.ToFloat();
                                lblfilename.Content = info.FontFileName;
                                FireEventPropertyChanged();
                            };
                            Bitmap_FontSizeX.Text = info.SizeX.ToString();

                            Bitmap_FontSizeY.EventTextChanged = delegate(TextBoxEx e)
                            {
                                info.SizeY = e.Text.ToFloat();
                                lblfilename.Content = info.FontFileName;
                                FireEventPropertyChanged();
                            };
                            Bitmap_FontSizeY.Text = info.SizeY.ToString();
                            break;
                    }

                    //비트맵폰트 색상 전경
                    UIControlFunc.SETColorSelectedMode(Bitmap_ForeColor, PData);
                    // Wired after the type switch, so colors and alignment apply to every type in
                    // ALL mode, including codes neither case handles.
                    Bitmap_ForeColor.EventTextChanged = delegate(TextBoxEx e)
                    {
                        info.ForeColor = e.Text.ToStringARGBToColor();
                        FireEventPropertyChanged();
                    };
                    Bitmap_ForeColor.Text = info.ForeColor.ToSystemColorTransMediaColor();
                    //비트맵폰트 색상 배경
                    UIControlFunc.SETColorSelectedMode(Bitmap_BackColor, PData);
                    Bitmap_BackColor.EventTextChanged = delegate(TextBoxEx e)
                    {
                        info.BackColor = e.Text.ToStringARGBToColor();
                        FireEventPropertyChanged();
                    };
                    Bitmap_BackColor.Text = info.BackColor.ToSystemColorTransMediaColor();
                    //비트맵폰트 세로정렬
                    Bitmap_Vertical.ListData = BitmapVerti;
                    Bitmap_Vertical.EventTextChanged = delegate(TextBoxEx e)
                    {
                        info.VerticalAlign = (VAlign)e.Text.ToInteger();
                        FireEventPropertyChanged();
                    };

                    Bitmap_Vertical.Text = info.VerticalAlign.ToInteger().ToString();
                    //비트맵폰트 가로정렬
                    Bitmap_Horizontal.ListData = BitmapHori;
                    Bitmap_Horizontal.EventTextChanged = delegate(TextBoxEx e)
                    {
                        info.HorisontalAlign = (HAlign)e.Text.ToInteger();
                        FireEventPropertyChanged();
                    };
                    Bitmap_Horizontal.Text = info.HorisontalAlign.ToInteger().ToString();
                    break;
            }
        }


        /// <summary>
        /// Records the request and shows the box, so a later SET_CHAR_BITMAP_LARGEFONTSIZE keeps it
        /// visible instead of collapsing it; in either call order it ends visible.
        /// </summary>
        public void UseHighQualityFont()
        {
            isForceUseHighQualityFont = true;
            Bitmap_HighQualityFont.Visibility = System.Windows.Visibility.Visible;
        }
        /// <summary>
        /// Shows only the radio buttons whose font types the reference lists. Numbers that are not
        /// FontTypes codes are skipped, and duplicates collapse to one. An empty list changes
        /// nothing. Only visibility changes, not the checked button or FontType. Any exception is
        /// swallowed.
        /// </summary>
        public void SET_CHAR_BASE_FONTTYPE(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                if (data.RangeOrList.Count != 0)
                {
                    var fontTypeNames = COMMCODEINFO.GetCommCodeListNameValue(typeof(FontTypes));
                    List<FontTypes> RefList = new List<FontTypes>();
                    foreach (int CheckData in data.RangeOrList)
                    {
                        if (fontTypeNames.Exists(FData => FData.Value.ToInteger() == CheckData))
                        {
                            if (RefList.Exists(CData => (int)CData == CheckData) == false)
                                RefList.Add((FontTypes)CheckData);
                        }
                    }
                    if (RefList.Exists(cData => cData == FontTypes.Bitmap) == true)
                    {
                        rbBitmap.Visibility = System.Windows.Visibility.Visible;
                    }
                    else
                    {
                        rbBitmap.Visibility = System.Windows.Visibility.Collapsed;
                    }

                    if (RefList.Exists(cData => cData == FontTypes.Vector) == true)
                    {
                        rbVector.Visibility = System.Windows.Visibility.Visible;
                    }
                    else
                    {
                        rbVector.Visibility = System.Windows.Visibility.Collapsed;
                    }
                }
            }
            catch
            { }

        }
        /// <summary>
        /// Duplicate reference numbers are dropped, then the full CharDataType list is filtered to
        /// those present, keeping code-list order. Example: {3, 1, 3} keeps the entries valued 1
        /// and 3, if the code list has them. VectorListCreate uses the result, so this belongs
        /// before Load or a refresh.
        /// </summary>
        public void SET_CHAR_VETOR_DATATYPE(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(Vector_CharType, data);
                var CheckList = COMMCODEINFO.GetCommCodeListNameValue(typeof(CharDataType));
                List<int> RefList = new List<int>();
                for (int i = 0; i < data.RangeOrList.Count; i++)
                {
                    int value = data.RangeOrList[i].ToInteger();
                    if (RefList.Exists(CheckData => CheckData == value) == false)
                        RefList.Add(value);
                }

                for (int i = 0; i < CheckList.Count; i++)
                {
                    int Nv_Value = CheckList[i].Value.ToInteger();
                    if (RefList.Exists(item => item == Nv_Value) == false)
                    {
                        CheckList.RemoveAt(i);
                        i--;
                    }
                }
                VertorDataTypes = CheckList;
            }
            catch
            { }


        }
        /// <summary>
        /// Only the layout of the vector font-name combo is applied; failures are swallowed.
        /// </summary>
        public void SET_CHAR_VETOR_FONTNAME(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(Vector_FontName, data);

            }
            catch
            { }


        }
        /// <summary>
        /// A reference with exactly two numbers replaces the accepted range, then presets outside
        /// it are dropped. Example: {8, 48} keeps thirteen presets, 8 through 48. Removal is
        /// permanent for this control, so a later, wider range does not bring presets back.
        /// </summary>
        public void SET_CHAR_VETOR_FONTSIZE(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(Vector_FontSize, data);
                if (data.RangeOrList.Count == 2)
                    VectorFontSizeArea = new double[] { data.RangeOrList[0], data.RangeOrList[1] };

                for (int j = 0; j < VectorFontSizeList.Count; j++)
                {
                    if ((VectorFontSizeArea[0] <= VectorFontSizeList[j]) && (VectorFontSizeArea[1] >= VectorFontSizeList[j]))
                        continue;
                    VectorFontSizeList.RemoveAt(j);
                    j--;
                }
            }
            catch
            { }


        }

        /// <summary>
        /// Same trimming for stretch; {50, 200} keeps 50, 80, 100, 120, 150 and 200 of the default
        /// presets.
        /// </summary>
        public void SET_CHAR_VETOR_FONTHSTRECH(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                ReferenceFileFunc.LayoutControl(Vector_HStretch, data);
                if (data.RangeOrList.Count == 2)
                    VectorFontStrechArea = new double[] { data.RangeOrList[0], data.RangeOrList[1] };

                for (int j = 0; j < VectorFontStrechList.Count; j++)
                {
                    if ((VectorFontStrechArea[0] <= VectorFontStrechList[j]) && (VectorFontStrechArea[1] >= VectorFontStrechList[j]))
                        continue;
                    VectorFontStrechList.RemoveAt(j);
                    j--;
                }
            }
            catch
            { }


        }
        /// <summary>
        /// Only the layout of the vector color boxes is applied through these two methods; failures
        /// are swallowed.
        /// </summary>
        public void SET_CHAR_VETOR_FONTFORECOLOR(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                ReferenceFileFunc.LayoutControl(Vector_ForeColor, data);
            }
            catch
            { }


        }
        public void SET_CHAR_VETOR_FONTBACKCOLOR(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                ReferenceFileFunc.LayoutControl(Vector_BackColor, data);
            }
            catch
            { }


        }
        /// <summary>
        /// VectorHori goes by ref to RefTrans_Enum before layout; VectorFontLoad reads the field
        /// the next time it runs.
        /// </summary>
        public void SET_CHAR_VETOR_HORI(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.RefTrans_Enum(data, ref VectorHori);
                ReferenceFileFunc.LayoutControl(Vector_Horizontal, data);
            }
            catch
            { }


        }
        /// <summary>
        /// Same by-ref narrowing for the vertical choices.
        /// </summary>
        public void SET_CHAR_VETOR_VERTI(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.RefTrans_Enum(data, ref VectorVerti);
                ReferenceFileFunc.LayoutControl(Vector_Vertical, data);
            }
            catch
            { }


        }
        /// <summary>
        /// The four style setters only apply layout to their check boxes; failures are swallowed.
        /// </summary>
        public void SET_CHAR_VETOR_BOLD(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(Vector_Bold, data);
            }
            catch
            { }


        }
        public void SET_CHAR_VETOR_FONTITALIC(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(Vector_Italic, data);
            }
            catch
            { }


        }
        public void SET_CHAR_VETOR_STRIKETHOUGHT(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(Vector_Strike, data);
            }
            catch
            { }


        }
        public void SET_CHAR_VETOR_UNDERLINE(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(Vector_Underline, data);

            }
            catch
            { }


        }

        public void SET_CHAR_VETOR_MARGIN(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
            }
            catch
            { }


        }
        /// <summary>
        /// Bitmap counterpart of SET_CHAR_VETOR_DATATYPE; the filtered list is read by
        /// BitmapListCreate.
        /// </summary>
        public void SET_CHAR_BITMAP_DATATYPE(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(Bitmap_CharType, data);
                var CheckList = COMMCODEINFO.GetCommCodeListNameValue(typeof(CharDataType));
                List<int> RefList = new List<int>();
                for (int i = 0; i < data.RangeOrList.Count; i++)
                {
                    int value = data.RangeOrList[i].ToInteger();
                    if (RefList.Exists(CheckData => CheckData == value) == false)
                        RefList.Add(value);
                }

                for (int i = 0; i < CheckList.Count; i++)
                {
                    int Nv_Value = CheckList[i].Value.ToInteger();
                    if (RefList.Exists(item => item == Nv_Value) == false)
                    {
                        CheckList.RemoveAt(i);
                        i--;
                    }
                }
                BitmapDataTypes = CheckList;
            }
            catch
            { }


        }
        /// <summary>
        /// The bitmap name, width, height and color setters only apply layout to their controls.
        /// </summary>
        public void SET_CHAR_BITMAP_FONTNAME(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(Bitmap_FontName, data);
            }
            catch
            { }


        }
        public void SET_CHAR_BITMAP_FONTSIZEX(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(Bitmap_FontSizeX, data);
            }
            catch
            { }


        }
        public void SET_CHAR_BITMAP_FONTSIZEY(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(Bitmap_FontSizeY, data);
            }
            catch
            { }


        }
        public void SET_CHAR_BITMAP_FONTFORECOLOR(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(Bitmap_ForeColor, data);
            }
            catch
            { }


        }
        public void SET_CHAR_BITMAP_FONTBACKCOLOR(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(Bitmap_BackColor, data);
            }
            catch
            { }


        }
        /// <summary>
        /// Here layout comes before the list is narrowed, the reverse of the vector methods; the
        /// list is read the next time the bitmap panel is wired.
        /// </summary>
        public void SET_CHAR_BITMAP_HORI(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(Bitmap_Horizontal, data);
                ReferenceFileFunc.RefTrans_Enum(data, ref BitmapHori);
            }
            catch
            { }
        }
        public void SET_CHAR_BITMAP_VERTI(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(Bitmap_Vertical, data);
                ReferenceFileFunc.RefTrans_Enum(data, ref BitmapVerti);
            }
            catch
            { }

        }
        /// <summary>
        /// The reference for this setting lays out the fixed-dot check box.
        /// </summary>
        public void SET_CHAR_BITMAP_SAMLLFONTSIZE(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(Bitmap_UseFixDotFont, data);
            }
            catch
            { }

        }
        /// <summary>
        /// After layout, visibility is decided by isForceUseHighQualityFont, overriding whatever
        /// the layout set.
        /// </summary>
        public void SET_CHAR_BITMAP_LARGEFONTSIZE(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;

                ReferenceFileFunc.LayoutControl(Bitmap_HighQualityFont, data);
                if(isForceUseHighQualityFont == false)
                    Bitmap_HighQualityFont.Visibility = System.Windows.Visibility.Collapsed;
                else
                    Bitmap_HighQualityFont.Visibility = System.Windows.Visibility.Visible;
            }
            catch
            { }

            
        }
        public void SET_CHAR_BITMAP_MARGIN(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
            }
            catch
            { }

        }
        /// <summary>
        /// The blink references are forwarded to the common blink editor; null references are
        /// ignored.
        /// </summary>
        public void SETBLINK_GROUPBOX(ReferenceStruct data)
        {
            if (data == null) return;
            CommomBlink.SETBLINK_GROUPBOX(data);
        }
        public void SETBLINK_USEED(ReferenceStruct data)
        {
            if (data == null) return;
            CommomBlink.SETBLINK_USEED(data);
        }
        public void SETBLINK_SPEED(ReferenceStruct data)
        {
            if (data == null) return;
            CommomBlink.SETBLINK_SPEED(data);
        }
        /// <summary>
        /// Puts the control in ASCII mode and applies the input kind to the font-type buttons.
        /// </summary>
        public void SETASCiiMODE(TextInputType m_TextInputType)
        {
            ASCiiMODE = true;
            TextInputType = m_TextInputType;
            switch(TextInputType)
            {
                // ascii shows the enabled buttons and rebuilds the current kind. The vector font
                // name then uses the regular font list, because VectorFontLoad's input-font branch
                // needs Either.
                case TextInputType.ascii:
                    if(rbVector.IsEnabled == true)
                        rbVector.Visibility = System.Windows.Visibility.Visible;
                    if (rbBitmap.IsEnabled == true )
                        rbBitmap.Visibility = System.Windows.Visibility.Visible;
                    if (rbVector.IsChecked.Value == true)
                        RefreshVector();
                    else
                        RefreshBitmap();
                    break;
                // Either hides the bitmap button on a model that allows bitmap and forces vector,
                // which builds the input-font list. A vector-only model is left as loaded, so its
                // name list changes only on the next refresh.
                case TextInputType.Either:
                    if (rbBitmap.IsEnabled == true)
                    {
                        rbBitmap.Visibility = System.Windows.Visibility.Collapsed;
                        if (rbVector.IsChecked.Value == true)
                            RefreshVector();
                        else
                            rbVector.IsChecked = true;
                    }
                    break;
                case TextInputType.None:
                    break;
            }
        }

        /// <summary>
        /// Marking Return on KeyUp as handled stops the routed event from reaching handlers further
        /// up that do not ask for handled events.
        /// </summary>
        private void TextboxEx_KeyUp(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Return)
            {
                e.Handled = true;
            }
        }
    }
}
