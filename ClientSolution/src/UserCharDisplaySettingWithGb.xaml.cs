/*
 * Provides a WPF user control for editing how a character item is drawn, with one panel for vector
 * fonts and one for bitmap fonts, and writes each edit into objects reachable from the CharDisplay
 * and CharData handed to Load. A host may first call the SET_* methods to restrict lists, ranges
 * and layout, and then calls Load. Load settles the font kind of the target machine and checks a
 * radio button, which runs RefreshVector or RefreshBitmap. Those methods rebuild the panel by
 * assigning fresh EventTextChanged closures over the current data objects and then setting each
 * control's Text. Edits call back to the host through EventPropertyChanged.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using sydetro.Wpf.Tool;
using sydetro.Type;
using sydetro.Wpf.Tool.UI;
using sydetro;
using InputMode = sydetro.Type.InputMode;

namespace ClientSolution
{
    public partial class UserCharDisplaySettingWithGb : UserControl
    {
        /// <summary>
        /// OnlyDisplay shows only the appearance settings and hides grtable. ALL also shows the
        /// data-type combo, the static text box and the table button, and it makes the Refresh
        /// methods create the CharData font objects.
        /// </summary>
        public enum CharDisplayType { OnlyDisplay,ALL}

        /// <summary>
        /// Cast from the application-wide client main window when the control is built. Load reads
        /// it again before it scans ALLMODELS.
        /// </summary>
        MainWindow main = (MainWindow)LibrarySolution.PROJECTDEFINE.ClientMain ;
        /// <summary>
        /// Host callback for any accepted edit. It always receives 0, and when it is null the edits
        /// are still written to the data and no one is told.
        /// </summary>
        public Action<int> EventPropertyChanged = null;
        private void FireEventPropertyChanged() { if (EventPropertyChanged != null) EventPropertyChanged(0); }
        /// <summary>
        /// Defaults to ALL until Load overwrites it. RefreshVector, RefreshBitmap and the setting
        /// methods switch on it.
        /// </summary>
        CharDisplayType Ctype = CharDisplayType.ALL;
        /// <summary>
        /// Becomes true only through UseHighQualityFont. SET_CHAR_BITMAP_LARGEFONTSIZE reads it to
        /// decide whether the high-quality checkbox stays visible after layout is applied.
        /// </summary>
        bool isForceUseHighQualityFont = false;

        #region Vector_Setting
        /// <summary>
        /// Inclusive [min, max] for vector font sizes. Typed values outside it are never stored,
        /// and they are reverted on lost focus. SET_CHAR_VETOR_FONTSIZE can replace the bounds when
        /// given exactly two values.
        /// </summary>
        double[] VectorFontSizeArea = new double[] { 1, 628 };
        /// <summary>
        /// Preset sizes offered in the size combo. SET_CHAR_VETOR_FONTSIZE prunes this list in
        /// place, so presets outside a narrower range are gone for the life of the control.
        /// </summary>
        List<int> VectorFontSizeList = new List<int> { 5, 6, 7, 8, 9, 10, 12, 14, 16, 18, 20, 22, 25, 30, 32, 48, 56, 60, 100, 120, 200, 300, 500, 628 };
        /// <summary>
        /// Inclusive [min, max] for the horizontal stretch value. It is checked the same way as the
        /// size range, and SET_CHAR_VETOR_FONTHSTRECH can replace it.
        /// </summary>
        double[] VectorFontStrechArea = new double[] { 10, 600 };
        /// <summary>
        /// Preset stretch values for the combo. Like the size presets, they are pruned in place
        /// against the stretch range.
        /// </summary>
        List<int> VectorFontStrechList = new List<int> { 10, 50, 80, 100, 120, 150, 200, 250, 600 };
        /// <summary>
        /// Alignment choices for the vector panel, taken from the common code lists.
        /// SET_CHAR_VETOR_HORI and SET_CHAR_VETOR_VERTI pass these fields by ref, so they may be
        /// replaced before VectorFontLoad binds them.
        /// </summary>
        List<NameValue> VectorHori = LibrarySolution.COMMCODEINFO.GetCommCodeListNameValue(typeof(LibrarySolution.HAlign));
        List<NameValue> VectorVerti = LibrarySolution.COMMCODEINFO.GetCommCodeListNameValue(typeof(LibrarySolution.VAlign));
        #endregion

        #region Bitmap_Setting
        /// <summary>
        /// Bitmap-panel alignment lists. They are separate instances from the vector ones, so
        /// restricting one panel leaves the other untouched.
        /// </summary>
        List<NameValue> BitmapVerti = LibrarySolution.COMMCODEINFO.GetCommCodeListNameValue(typeof(LibrarySolution.VAlign));
        List<NameValue> BitmapHori = LibrarySolution.COMMCODEINFO.GetCommCodeListNameValue(typeof(LibrarySolution.HAlign));
        /// <summary>
        /// Set to true by SETASCiiMODE and never cleared here. Only when it is true and
        /// TextInputType is ASCiiMode does VectorFontLoad switch the font-name box to the indexed
        /// input-font list.
        /// </summary>
        bool ASCiiMODE = false;
        #endregion

        /// <summary>
        /// CharDataType values offered in the data-type combos, in this order. When it is null the
        /// combo list comes out empty, which hides the table grid while isTextItem is true.
        /// </summary>
        public List<LibrarySolution.CharDataType> AddItemText = null;
        /// <summary>
        /// When false, VectorListCreate and BitmapListCreate hide the table grid whatever the list
        /// holds.
        /// </summary>
        public bool isTextItem = true;

        public UserCharDisplaySettingWithGb()
        {
            // Creates the named XAML children. Every control field used below exists only after
            // this call.
            InitializeComponent();
        }

        #region -    Load    -
        /// <summary>
        /// Project, display and data objects kept by Load. The Refresh and Load methods dereference
        /// them, so Load must run before any radio handler or SETASCiiMODE refresh path.
        /// </summary>
        LibrarySolution.ProjectData PData = null;
        LibrarySolution.CharDisplay DataDisplay = null;
        LibrarySolution.CharData Data = null;

        /// <summary>
        /// Stores the three objects and the display type, sets grid visibility, and resolves the
        /// machine's ReferenceComm if it is missing. It then enables the radio buttons for the
        /// machine's FontKind and triggers exactly one panel refresh, and at the end loads or hides
        /// the shared blink editor. Setting IsChecked on a button that is already checked raises no
        /// Checked event in WPF, so each branch calls the Refresh method directly in that case and
        /// flips the button otherwise.
        /// </summary>
        public void Load(LibrarySolution.ProjectData m_Pdata,LibrarySolution.CharDisplay m_CharData,LibrarySolution.CharData m_Data,CharDisplayType m_Ctype, bool isCommonEffect = true) {
            PData = m_Pdata;
            DataDisplay = m_CharData;
            Data = m_Data;
            Ctype = m_Ctype;
            // The file-name label is collapsed unless PROJECTDEFINE's developer flag is set. The
            // bitmap handlers still write to it either way.
            if (!LibrarySolution.PROJECTDEFINE.isFenbemexDeveloper) { this.lblfilename.Visibility = Visibility.Collapsed; }
            switch (Ctype) {
                case CharDisplayType.OnlyDisplay:
                    this.grtable.Visibility = Visibility.Hidden;
                    break;
                case CharDisplayType.ALL:
                    this.grtable.Visibility = Visibility.Visible;
                    break;
            }
            // Fills a missing ReferenceComm from the first model in main.ALLMODELS whose ModelID
            // matches the target machine. The value is written back onto PData.TargetMachine, so
            // later loads skip the search. If no model matches it stays null.
            if(PData.TargetMachine.ReferenceComm == null) {
                main = (MainWindow)LibrarySolution.PROJECTDEFINE.ClientMain;
                foreach (LibrarySolution.ModelSetting item in main.ALLMODELS) {
                    if (item.ModelID == PData.TargetMachine.ModelID) { PData.TargetMachine.ReferenceComm = item.ReferenceComm; break; }
                }
            }
            // ALL enables both buttons and follows the stored FontType; a FontType that is neither
            // Vector nor Bitmap leaves both panels as they were. The single-kind cases first force
            // FontType to that kind, so saved data from another kind is converted on load. An
            // unlisted FontKind changes nothing.
            switch (PData.TargetMachine.ReferenceComm.FontKind) {
                case LibrarySolution.ModelFontKinds.ALL:
                    rbVector.IsEnabled = true;
                    rbBitmap.IsEnabled = true;
                    // Example: with FontType Vector and rbVector already checked, RefreshVector
                    // runs here. With rbBitmap checked instead, setting rbVector.IsChecked raises
                    // rbVector_Checked, which runs the same refresh.
                    if (DataDisplay.FontType == LibrarySolution.FontTypes.Vector) {
                        if (rbVector.IsChecked == true) RefreshVector();
                        else rbVector.IsChecked = true;
                    }
                    else if (DataDisplay.FontType == LibrarySolution.FontTypes.Bitmap) { 
                        if (rbBitmap.IsChecked == true) RefreshBitmap();
                        else rbBitmap.IsChecked = true;
                    }
                    break;
                case LibrarySolution.ModelFontKinds.Vector:
                    rbVector.IsEnabled = true;
                    rbBitmap.IsEnabled = false;
                    // Only vector fonts exist on this machine, so the display is switched to
                    // Vector even if it was saved as Bitmap.
                    DataDisplay.FontType = LibrarySolution.FontTypes.Vector;
                    if (rbVector.IsChecked == true) RefreshVector();
                    else rbVector.IsChecked = true;
                    break;
                case LibrarySolution.ModelFontKinds.Bitmap:
                    rbVector.IsEnabled = false;
                    rbBitmap.IsEnabled = true;
                    // The bitmap-only counterpart of the forced switch above.
                    DataDisplay.FontType = LibrarySolution.FontTypes.Bitmap;
                    if (rbBitmap.IsChecked == true) RefreshBitmap();
                    else rbBitmap.IsChecked = true;
                    break;
                default:
                    break;
            }
            // A missing BlinkSetting is created before it is handed to CommomBlink, so the blink
            // editor always edits an object that belongs to DataDisplay.
            if (isCommonEffect) {
                if (DataDisplay.Blink == null) DataDisplay.Blink = new LibrarySolution.BlinkSetting();
                this.CommomBlink.Visibility = Visibility.Visible;
                this.CommomBlink.Load(DataDisplay.Blink);
            }
            else {
                // Hidden keeps the blink editor's layout space reserved; it is not collapsed.
                this.CommomBlink.Visibility = Visibility.Hidden;
            }
        }
        /// <summary>
        /// Marks the display as vector, so checking the radio button alone changes the saved font
        /// type. It then builds the vector panel. OnlyDisplay ensures only DisplayData.VectorFont
        /// exists and goes straight to VectorFontLoad. ALL also ensures Data.Vector exists and goes
        /// through VectorSetting, which adds the data-type and text controls.
        /// </summary>
        private void RefreshVector() {
            DataDisplay.FontType = LibrarySolution.FontTypes.Vector;
            switch (Ctype) {
                case CharDisplayType.OnlyDisplay:
                    if (DataDisplay.VectorFont == null) DataDisplay.VectorFont = new LibrarySolution.VectorFontDisplay();
                    this.spVectorFontInfo.Visibility = Visibility.Visible;
                    this.spBitmapFontInfo.Visibility = Visibility.Hidden;
                    VectorFontLoad(DataDisplay.VectorFont);
                    break;
                case CharDisplayType.ALL:
                    if (Data.Vector == null) Data.Vector = new LibrarySolution.VectorFontData();
                    if (DataDisplay.VectorFont == null) DataDisplay.VectorFont = new LibrarySolution.VectorFontDisplay();
                    // The grid is made visible before VectorSetting because VectorListCreate,
                    // called inside it, may hide it again. Reversing the order would undo that
                    // hiding.
                    grVectorTable.Visibility = Visibility.Visible;
                    grBitmapTable.Visibility = Visibility.Hidden;
                    this.spVectorFontInfo.Visibility = Visibility.Visible;
                    this.spBitmapFontInfo.Visibility = Visibility.Hidden;
                    VectorSetting(Data.Vector, DataDisplay.VectorFont, Ctype);
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Raised by WPF only when the button goes from unchecked to checked, which is why Load and
        /// SETASCiiMODE call RefreshVector directly when it is already checked.
        /// </summary>
        private void rbVector_Checked(object sender, RoutedEventArgs e) {
            RefreshVector();
        }
        /// <summary>
        /// Builds the data-type list in three steps. First, each value in AddItemText adds the
        /// first common-code entry with the same integer value, so duplicates in AddItemText give
        /// duplicate entries. Second, a non-empty VertorDataTypes drops entries whose Value string
        /// is not in it. Third, the grid is hidden for an empty list, for a single entry that is
        /// SharedData, MesaageComponent or Localization, or for a non-text item. Example:
        /// AddItemText {StaticData, ResourceTable} with VertorDataTypes holding only StaticData
        /// leaves one StaticData entry, and the grid stays visible.
        /// </summary>
        private List<NameValue> VectorListCreate() {
            List<NameValue> TextTypeList = new List<NameValue>();
            List<NameValue> ItemTypeList = LibrarySolution.COMMCODEINFO.GetCommCodeListNameValue(typeof(LibrarySolution.CharDataType));
            if (AddItemText != null) {
                foreach (LibrarySolution.CharDataType item in AddItemText) {
                    foreach (NameValue nitem in ItemTypeList) {
                        if (nitem.Value.ToInteger() == ((LibrarySolution.CharDataType)item).ToInteger()) {
                            TextTypeList.Add(nitem);
                            break;
                        }
                    }
                }
            }
            // A null or empty VertorDataTypes means no restriction, so SET_CHAR_VETOR_DATATYPE
            // with an empty RangeOrList behaves as if it was never called.
            if (VertorDataTypes != null) {
                if (VertorDataTypes.Count != 0) {
                    for (int i = 0; i < TextTypeList.Count; i++) {
                        // After RemoveAt the next element shifts into slot i, so i is stepped back
                        // to test that slot again rather than skip it.
                        if (VertorDataTypes.Exists(data => { return data.Value == TextTypeList[i].Value; })) { }
                        else { TextTypeList.RemoveAt(i); i--; }
                    }
                }
            }
            // Those three types alone need no table selection, so the table grid is hidden when
            // one of them is the only choice.
            if (isTextItem) {
                if (TextTypeList.Count == 1) {
                    if (TextTypeList[0].Value == ((LibrarySolution.CharDataType)LibrarySolution.CharDataType.SharedData).ToInteger().ToString() ||
                        TextTypeList[0].Value == ((LibrarySolution.CharDataType)LibrarySolution.CharDataType.MesaageComponent).ToInteger().ToString() ||
                        TextTypeList[0].Value == ((LibrarySolution.CharDataType)LibrarySolution.CharDataType.Localization).ToInteger().ToString()
                        ) {
                        grVectorTable.Visibility = Visibility.Hidden;
                    }
                }
                else if (TextTypeList.Count == 0) {
                    grVectorTable.Visibility = Visibility.Hidden;
                }
            }
            else {
                grVectorTable.Visibility = Visibility.Hidden;
            }
            return TextTypeList;
        }


        /// <summary>
        /// In ALL mode it resets the text and type controls, rebuilds the type list, installs the
        /// type handler, and selects a type. Selecting a type runs that handler, which sets the
        /// enabled state and calls VectorFontLoad. The static-text write-back handler is installed
        /// last, so texts set during the type selection are not written back into StaticText.
        /// </summary>
        private void VectorSetting(LibrarySolution.VectorFontData info_Data, LibrarySolution.VectorFontDisplay info_Display,CharDisplayType CharType) {
            switch (CharType) {
                case CharDisplayType.OnlyDisplay:
                    VectorFontLoad(info_Display);
                    break;
                case CharDisplayType.ALL:
                    // The old handler is cleared before the text is emptied. Otherwise the empty
                    // string would be written into whichever data object the previous closure
                    // captured.
                    this.Vector_StaticText.EventTextChanged = null;
                    this.Vector_StaticText.Text = "";

                    this.Vector_CharType.EventTextChanged = null;
                    this.Vector_CharType.Text = "";
                    this.Vector_CharType.ListData = VectorListCreate();
                    this.Vector_CharType.EventTextChanged = (e) => {
                        // The combo Text is the entry's Value string, so it is parsed back to the
                        // integer value of the enum.
                        info_Data.DataType = (LibrarySolution.CharDataType)e.Text.ToInteger();
                        switch (info_Data.DataType) {
                            // Resource-table mode shows the text resolved from the stored table
                            // key and row and makes it read-only. Only the table button can change
                            // it, and the font name is locked.
                            case LibrarySolution.CharDataType.ResourceTable:
                                this.btnVectorTable.IsEnabled = true;
                                this.Vector_StaticText.IsEnabled = false;
                                this.Vector_StaticText.ControlBackGround = Brushes.Transparent;
                                this.Vector_StaticText.Text = LibrarySolution.LanguageFunc.FindResourceData(PData, info_Data.VectorTableKey, info_Data.VetorTableIndexKey);
                                this.Vector_FontName.IsEnabled = false;
                                break;
                            // These four types take free text. The box is editable and shows the
                            // stored StaticText, and the table button is disabled.
                            case LibrarySolution.CharDataType.StaticData:
                            case LibrarySolution.CharDataType.MesaageComponent:
                            case LibrarySolution.CharDataType.Localization:
                            case LibrarySolution.CharDataType.SharedData:
                                this.btnVectorTable.IsEnabled = false;
                                this.Vector_StaticText.IsEnabled = true;
                                this.Vector_StaticText.ControlBackGround = Brushes.Transparent;
                                this.Vector_StaticText.Text = info_Data.StaticText;
                                this.Vector_FontName.IsEnabled = true;
                                break;
                            default:
                                break;
                        }
                        // The font panel is reloaded after every type change, so the vector
                        // appearance controls are rebound to info_Display each time.
                        VectorFontLoad(info_Display);
                    };
                    // The stored type is kept when the list offers it; otherwise the first entry
                    // is selected. Because selection runs the handler above, a stored type missing
                    // from the list is overwritten in info_Data.DataType by the first entry's
                    // type.
                    if (this.Vector_CharType.ListData != null && this.Vector_CharType.ListData.Count != 0) {
                        if (this.Vector_CharType.ListData.Exists(data => data.Value.ToInteger() == info_Data.DataType.ToInteger())) this.Vector_CharType.Text = info_Data.DataType.ToInteger().ToString();
                        else this.Vector_CharType.Text = this.Vector_CharType.ListData[0].Value;
                    }
                    else {
                        // With no types to choose from, the handler never runs, so the font
                        // controls are loaded here directly.
                        VectorFontLoad(info_Display);
                    }
                    // From here on, edits to the static text box go into info_Data.StaticText and
                    // notify the host.
                    this.Vector_StaticText.EventTextChanged = (e) => {
                        info_Data.StaticText = e.Text;
                        FireEventPropertyChanged();
                    };
                    // Sets the text again now that the write-back handler is live. A StaticData
                    // item therefore shows its saved text even when the type handler above did not
                    // run.
                    if (info_Data.DataType == LibrarySolution.CharDataType.StaticData) this.Vector_StaticText.Text = info_Data.StaticText;
                    
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Refuses to open the picker when the project has no vector font tables or no vector table
        /// languages. Otherwise it opens FrmLanguageSelected modally, owned by this control's
        /// window and preselected with the stored key and row. On OK it stores the new row and key
        /// and shows the text they resolve to.
        /// </summary>
        private void btnVectorTable_Click(object sender, MouseButtonEventArgs e) {
            if(this.PData.AllResource.VectorFontTables.Count == 0 || this.PData.CommonSetting.ResoruceSetting.VectorFontTableLangInfos.Count == 0) {
                MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_0593", "다국어 테이블이 존재 하지 않습니다."), MessageBoxButton.OK, MessageBoxImage.Stop);
            } else {
                FrmLanguageSelected frm = new FrmLanguageSelected();
                frm.Owner = Window.GetWindow(this);
                frm.Load(PData, FrmLanguageSelected.FontTypes.Vector, Data.Vector.VectorTableKey, Data.Vector.VetorTableIndexKey,true);
                if (frm.ShowDialog() == true) {
                    Data.Vector.VetorTableIndexKey = frm.CurrentRowIndex;
                    Data.Vector.VectorTableKey = frm.CurrentKey;
                    Vector_StaticText.Text = LibrarySolution.LanguageFunc.FindResourceData(PData, Data.Vector.VectorTableKey, Data.Vector.VetorTableIndexKey);
                }
            }
        }
        /// <summary>
        /// Binds every vector appearance control to info. Each call replaces the previous handlers,
        /// so edits reach only the object passed most recently. The font-name box takes one of two
        /// forms. In ASCii mode it lists the project's input fonts by index and stores that index
        /// in IMEIndex. Otherwise it lists the machine's vector fonts by name and stores FontName.
        /// </summary>
        private void VectorFontLoad(LibrarySolution.VectorFontDisplay info) {
            if (ASCiiMODE && TextInputType == LibrarySolution.TextInputType.ASCiiMode) {
                List<NameValue> ListNameVal = new List<NameValue>();

                // In this mode the box holds the list index as text, so input is limited to
                // numbers.
                this.Vector_FontName.TextInputMode = InputMode.NumberOnly;
                for (int i = 0; i < this.PData.CommonSetting.ResoruceSetting.LangDisplayInputFont.Count; i++) {
                    LibrarySolution.LanguageInfo Data = PData.CommonSetting.ResoruceSetting.LangDisplayInputFont[i];
                    string FontLang = LibrarySolution.LanguageFunc.FindLanguageVectorDisplayName(Data.Lang);
                    // Each entry is labelled with the language display name and the font name, and
                    // its value is the position i in LangDisplayInputFont.
                    ListNameVal.Add(new NameValue(FontLang + "-" + Data.FontName, i));
                }
                Vector_FontName.ListData = ListNameVal;
                Vector_FontName.EventTextChanged = (e) => {
                    info.IMEIndex = e.Text.ToInteger();
                    FireEventPropertyChanged();
                };
                // Keeps the saved IMEIndex when it is among the indexes, otherwise selects index
                // 0. Example: three input fonts and a saved IMEIndex of 5 give Text "0", which the
                // handler above writes back as IMEIndex 0. An empty list leaves the box untouched.
                if (ListNameVal.Count != 0) {
                    bool isFind = false;
                    foreach (var item in ListNameVal) {
                        if (item.Value.ToInteger() == info.IMEIndex) {
                            isFind = true;
                            break;
                        }
                    }
                    if (isFind) this.Vector_FontName.Text = info.IMEIndex.ToString();
                    else this.Vector_FontName.Text = ListNameVal[0].Value.ToString();
                }
            }
            else {
                // Name mode offers only the fonts the machine reports in
                // ReferenceComm.VectorFonts.
                this.Vector_FontName.OnlyFontListView = PData.TargetMachine.ReferenceComm.VectorFonts;
                this.Vector_FontName.TextInputMode = InputMode.StringList;
                this.Vector_FontName.EventTextChanged = (e) => {
                    info.FontName = e.Text;
                    FireEventPropertyChanged();
                };
                // A missing font name defaults to the machine's first vector font, and that
                // default is written into info before display. With no vector fonts the name stays
                // empty.
                if (info.FontName.IsNullOrEmpty()) {
                    if (PData.TargetMachine.ReferenceComm.VectorFonts.Count != 0) info.FontName = PData.TargetMachine.ReferenceComm.VectorFonts[0];
                }
                this.Vector_FontName.Text = info.FontName;
            }

            // Each preset size is used as both the label and the value, so the Text is the number
            // itself.
            List<NameValue> FontSizeList = new List<NameValue>();
            foreach (int item in VectorFontSizeList) {
                string FData = item.ToString();
                FontSizeList.Add(new NameValue(FData, FData));
            }
            // A flag local to this call, shared by the two size closures. It lets the lost-focus
            // revert below change the Text without that change being treated as user input.
            bool ForceFontChange = false;
            this.Vector_FontSize.Control_ComboBox.IsTextSearchEnabled = false;
            this.Vector_FontSize.ListData = FontSizeList;
            // Stores a typed size only when it lies inside VectorFontSizeArea; anything outside is
            // ignored and the previous size stays in info.
            this.Vector_FontSize.EventTextChanged = (e) => {
                if (info == null) return;
                // Consumes the flag raised by a lost-focus revert and skips exactly one change.
                // Example: with range 1–628 and a stored 12, typing 700 is ignored here. On lost
                // focus 700 > 628 raises the flag and resets the Text to "12", and that reset
                // arrives here, clears the flag and returns without storing.
                if (ForceFontChange) { ForceFontChange = false; return; }
                double SData = e.Text.ToDouble();
                if (SData < VectorFontSizeArea[0]) return;
                if (VectorFontSizeArea[1] < SData) return;
                info.FontSizes = SData;
                FireEventPropertyChanged();
            };
            // Puts the stored size back into the box when the typed value is out of range, so the
            // box never keeps showing a size that was not saved.
            this.Vector_FontSize.EventLostFoucs = (e) => {
                double SData = e.Text.ToDouble();
                if (SData < VectorFontSizeArea[0]) {
                    ForceFontChange = true;
                    this.Vector_FontSize.Text = info.FontSizes.ToString();
                }
                else if (VectorFontSizeArea[1] < SData) {
                    ForceFontChange = true;
                    this.Vector_FontSize.Text = info.FontSizes.ToString();
                }
            };
            // Shows the saved size. This runs with the flag false, so the handler writes back the
            // same value and notifies the host.
            this.Vector_FontSize.Text = info.FontSizes.ToString();

            List<NameValue> FontStrecList = new List<NameValue>();
            foreach (int item in VectorFontStrechList) {
                string FData = item.ToString();
                FontStrecList.Add(new NameValue(FData, FData));
            }
            // Stretch works like size: values outside VectorFontStrechArea are ignored while
            // typing and replaced with the stored value on lost focus, guarded by a flag of its
            // own.
            this.Vector_HStretch.Control_ComboBox.IsTextSearchEnabled = false;
            this.Vector_HStretch.ListData = FontStrecList;
            this.Vector_HStretch.Unit = this.Vector_HStretch.Unit;
            bool ForceFontStrechChange = false;
            this.Vector_HStretch.EventTextChanged = (e) => {
                if (info == null) return;
                if (ForceFontStrechChange) { ForceFontStrechChange = false; return; }
                // Parsed as unsigned, so the comparisons below run against the stretch bounds
                // converted to double.
                uint SData = e.Text.ToUInteger();
                if (VectorFontStrechArea[1] < SData) return;
                if (SData < VectorFontStrechArea[0]) return;
                info.FontHStretch = SData;
                FireEventPropertyChanged();
            };
            this.Vector_HStretch.EventLostFoucs = (e) => {
                uint SData = e.Text.ToUInteger();
                // Example: with range 10–600 and a stored 100, typing 900 is ignored by the text
                // handler. Losing focus restores "100", and the flag makes that restore a no-op.
                if (VectorFontStrechArea[1] < SData) {
                    ForceFontStrechChange = true;
                    this.Vector_HStretch.Text = info.FontHStretch.ToString();
                }
                else if (SData < VectorFontStrechArea[0]) {
                    ForceFontStrechChange = true;
                    this.Vector_HStretch.Text = info.FontHStretch.ToString();
                }
            };
            this.Vector_HStretch.Text = info.FontHStretch.ToString();

            // The color box is prepared for this project's color selection before it is bound. The
            // box holds an ARGB string that is converted to a color in the handler, and the stored
            // color is converted back to text for display.
            LibrarySolution.UIControlFunc.SETColorSelectedMode(Vector_ForeColor, PData);
            Vector_ForeColor.EventTextChanged = (e) => {
                info.ForeColor = e.Text.ToStringARGBToColor();
                FireEventPropertyChanged();
            };
            this.Vector_ForeColor.Text = info.ForeColor.ToSystemColorTransMediaColor();

            LibrarySolution.UIControlFunc.SETColorSelectedMode(Vector_BackColor, PData);
            Vector_BackColor.EventTextChanged = (e) => {
                info.BackColor = e.Text.ToStringARGBToColor();
                FireEventPropertyChanged();
            };
            this.Vector_BackColor.Text = info.BackColor.ToSystemColorTransMediaColor();

            // The alignment combos use the possibly restricted VectorVerti and VectorHori lists.
            // The enum is stored through its integer value, which is also the combo Value.
            this.Vector_Vertical.ListData = VectorVerti;
            this.Vector_Vertical.EventTextChanged = (e) => {
                info.VertialAlign = (LibrarySolution.VAlign)e.Text.ToInteger();
                FireEventPropertyChanged();
            };
            this.Vector_Vertical.Text = info.VertialAlign.ToInteger().ToString();

            this.Vector_Horizontal.ListData = VectorHori;
            this.Vector_Horizontal.EventTextChanged = (e) => {
                info.HorizontalAlign = (LibrarySolution.HAlign)e.Text.ToInteger();
                FireEventPropertyChanged();
            };
            this.Vector_Horizontal.Text = info.HorizontalAlign.ToInteger().ToString();

            // The four style flags travel as the text of a bool, parsed with ToBool on the way in
            // and written with bool.ToString on the way out.
            this.Vector_Bold.EventTextChanged = (e) => {
                info.FontBold = e.Text.ToBool();
                FireEventPropertyChanged();
            };
            this.Vector_Bold.Text = info.FontBold.ToString();

            this.Vector_Italic.EventTextChanged = (e) => {
                info.FontItalic = e.Text.ToBool();
                FireEventPropertyChanged();
            };
            this.Vector_Italic.Text = info.FontItalic.ToString();

            this.Vector_Strike.EventTextChanged = (e) => {
                info.StrikeThought = e.Text.ToBool();
                FireEventPropertyChanged();
            };
            this.Vector_Strike.Text = info.StrikeThought.ToString();

            this.Vector_Underline.EventTextChanged = (e) => {
                info.UnderLine = e.Text.ToBool();
                FireEventPropertyChanged();
            };
            this.Vector_Underline.Text = info.UnderLine.ToString();


        }

        #endregion

        #region Bitmap_Func

        /// <summary>
        /// Marks the display as bitmap and builds the bitmap panel. OnlyDisplay ensures only
        /// DataDisplay.BitmapFont and calls BitmapFontLoad with StaticData, a type that branch
        /// never looks at. ALL ensures both bitmap objects exist and goes through BitmapSetting.
        /// </summary>
        private void RefreshBitmap() {
            DataDisplay.FontType = LibrarySolution.FontTypes.Bitmap;
            switch (Ctype) {
                case CharDisplayType.OnlyDisplay:
                    if (DataDisplay.BitmapFont == null) DataDisplay.BitmapFont = new LibrarySolution.BitmapFontDisplay();
                    this.spBitmapFontInfo.Visibility = Visibility.Visible;
                    this.spVectorFontInfo.Visibility = Visibility.Hidden;
                    BitmapFontLoad(LibrarySolution.CharDataType.StaticData,DataDisplay.BitmapFont, Ctype);
                    break;
                case CharDisplayType.ALL:
                    // As with the vector grid, visibility is set before BitmapSetting so that
                    // BitmapListCreate can still hide it.
                    grBitmapTable.Visibility = Visibility.Visible;
                    grVectorTable.Visibility = Visibility.Hidden;
                    this.spBitmapFontInfo.Visibility = Visibility.Visible;
                    this.spVectorFontInfo.Visibility = Visibility.Hidden;
                    if (Data.Bitmap == null) Data.Bitmap = new LibrarySolution.BitmapFontData();
                    if (DataDisplay.BitmapFont == null) DataDisplay.BitmapFont = new LibrarySolution.BitmapFontDisplay();
                    BitmapSetting(Data.Bitmap, DataDisplay.BitmapFont, Ctype);
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Raised only when the bitmap button becomes checked; Load and SETASCiiMODE call
        /// RefreshBitmap themselves when it already is.
        /// </summary>
        private void rbBitmap_Checked(object sender, RoutedEventArgs e) {
            RefreshBitmap();
        }
        /// <summary>
        /// Same three-step build as VectorListCreate, using BitmapDataTypes as the filter and
        /// hiding grBitmapTable under the same rules. Example: AddItemText {ResourceTable} with no
        /// filter yields one ResourceTable entry and leaves the grid visible.
        /// </summary>
        private List<NameValue> BitmapListCreate() {
            List<NameValue> TextTypeList = new List<NameValue>();
            List<NameValue> ItemTypeList = LibrarySolution.COMMCODEINFO.GetCommCodeListNameValue(typeof(LibrarySolution.CharDataType));

            if (AddItemText != null) {
                foreach (LibrarySolution.CharDataType item in AddItemText) {
                    foreach (NameValue nitem in ItemTypeList) {
                        if (nitem.Value.ToInteger() == ((LibrarySolution.CharDataType)item).ToInteger()) {
                            TextTypeList.Add(nitem);
                            break;
                        }
                    }
                }
            }
            if (BitmapDataTypes != null) {
                if (BitmapDataTypes.Count != 0) {
                    for (int i = 0; i < TextTypeList.Count; i++) {
                        // Stepping i back after each removal keeps neighbouring entries from being
                        // skipped when several in a row are dropped.
                        if (BitmapDataTypes.Exists(data => { return data.Value == TextTypeList[i].Value; })) { }
                        else { TextTypeList.RemoveAt(i); i--; }
                    }
                }
            }
            if (isTextItem) {
                if (TextTypeList.Count == 1) {
                    if (TextTypeList[0].Value == ((LibrarySolution.CharDataType)LibrarySolution.CharDataType.SharedData).ToInteger().ToString() ||
                        TextTypeList[0].Value == ((LibrarySolution.CharDataType)LibrarySolution.CharDataType.MesaageComponent).ToInteger().ToString() ||
                        TextTypeList[0].Value == ((LibrarySolution.CharDataType)LibrarySolution.CharDataType.Localization).ToInteger().ToString()
                        ) {
                        grBitmapTable.Visibility = Visibility.Hidden;
                    }
                }
                else if (TextTypeList.Count == 0) {
                    grBitmapTable.Visibility = Visibility.Hidden;
                }
            }
            else {
                grBitmapTable.Visibility = Visibility.Hidden;
            }
            return TextTypeList;
        }
        /// <summary>
        /// In ALL mode it builds the type list, installs a type handler that sets the table button
        /// state and reloads the bitmap panel for the new type, selects a type, and then wires the
        /// static text. Unlike VectorSetting, the old handlers are not cleared before the new ones
        /// are assigned.
        /// </summary>
        private void BitmapSetting(LibrarySolution.BitmapFontData info_Data, LibrarySolution.BitmapFontDisplay info_Display,CharDisplayType CharType) {
            switch (CharType) {
                case CharDisplayType.OnlyDisplay:
                    BitmapFontLoad(info_Data.DataType,info_Display,CharType);
                    break;
                case CharDisplayType.ALL:
                    {
                        this.Bitmap_CharType.ListData = BitmapListCreate();
                        this.Bitmap_CharType.EventTextChanged = (e) => {
                            // StaticData disables the table button and ResourceTable enables it.
                            // The other types leave it in whatever state it had.
                            info_Data.DataType = (LibrarySolution.CharDataType)e.Text.ToInteger();
                            switch (info_Data.DataType) {
                                case LibrarySolution.CharDataType.StaticData:
                                    this.Bitmap_Table.IsEnabled = false;
                                    break;
                                case LibrarySolution.CharDataType.ResourceTable:
                                    this.Bitmap_Table.IsEnabled = true;
                                    break;
                                default:
                                    break;
                            }
                            // The whole bitmap panel is rebuilt for the chosen type, because font
                            // options and text behave differently for table-backed text.
                            BitmapFontLoad(info_Data.DataType, info_Display, CharType);
                        };
                        if (this.Bitmap_CharType.ListData != null && this.Bitmap_CharType.ListData.Count != 0) {
                            // The stored type is kept if offered, otherwise the first entry is
                            // selected, and its handler then overwrites info_Data.DataType.
                            if (this.Bitmap_CharType.ListData.Exists(data => data.Value.ToInteger() == info_Data.DataType.ToInteger())) this.Bitmap_CharType.Text = info_Data.DataType.ToInteger().ToString();
                            else this.Bitmap_CharType.Text = this.Bitmap_CharType.ListData[0].Value;
                        }
                        else {
                            // No type entries means the handler never runs, so the panel is built
                            // here with the stored type.
                            BitmapFontLoad(info_Data.DataType, info_Display,CharType);
                        }
                        // Installed after the type selection, so only later text changes write
                        // into info_Data.StaticText.
                        this.Bitmap_StaticText.EventTextChanged = (e) => {
                            info_Data.StaticText = e.Text;
                            FireEventPropertyChanged();
                        };
                        // A StaticData item shows its stored text once the write-back handler is
                        // in place.
                        if (info_Data.DataType == LibrarySolution.CharDataType.StaticData) this.Bitmap_StaticText.Text = info_Data.StaticText;
                        break;
                    }
                default:
                    break;
            }
        }
        /// <summary>
        /// Refuses to open the picker when the project has no bitmap font tables or no bitmap table
        /// languages. Otherwise it opens the same modal picker in bitmap mode with the stored key
        /// and row. On OK it stores the choice and shows the resolved bitmap resource text.
        /// </summary>
        private void Bitmap_Table_Click(object sender, MouseButtonEventArgs e) {
            if (this.PData.AllResource.BitmapFontTables.Count == 0 || this.PData.CommonSetting.ResoruceSetting.BitmapFontTableLangs.Count == 0) {
                MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_0593", "다국어 테이블이 존재 하지 않습니다."), MessageBoxButton.OK, MessageBoxImage.Stop);
            } else {
                FrmLanguageSelected frm = new FrmLanguageSelected();
                frm.Owner = Window.GetWindow(this);
                frm.Load(PData, FrmLanguageSelected.FontTypes.Bitmap, Data.Bitmap.BitmapTableKey, Data.Bitmap.BitmapTableIndexKey,true);
                if (frm.ShowDialog() == true) {
                    Data.Bitmap.BitmapTableKey = frm.CurrentKey;
                    Data.Bitmap.BitmapTableIndexKey = frm.CurrentRowIndex;
                    Bitmap_StaticText.Text = LibrarySolution.LanguageFunc.FindBitmapResourceData(PData, Data.Bitmap.BitmapTableKey, Data.Bitmap.BitmapTableIndexKey);
                }
            }
        }
        /// <summary>
        /// Binds the bitmap controls to info. The OnlyDisplay branch and the free-text branch of
        /// ALL both wire the font name, the fix-dot and high-quality checkboxes, and both sizes;
        /// the ResourceTable branch locks most options. Each option decides FontFileName. Fix-dot
        /// uses FineFontFileName with 6 and 8, high quality uses the name that HighQualityFontCheck
        /// returns, and the rest use DeFaultFontFileName. The two options lock each other out.
        /// Colors and alignment are bound after the switch for every case.
        /// </summary>
        private void BitmapFontLoad(LibrarySolution.CharDataType Type, LibrarySolution.BitmapFontDisplay info,CharDisplayType CharType) {
            switch (CharType) {
                case CharDisplayType.OnlyDisplay:
                    {
                        // Turning fix-dot on picks the fix-dot file and disables high quality and
                        // both sizes. Turning it off restores the default file, re-enables the
                        // sizes, and enables high quality only if HighQualityFontCheck reports it
                        // available for the current settings.
                        this.Bitmap_UseFixDotFont.EventTextChanged = (e) => {
                            info.UseFixDotFont = e.Text.ToBool();
                            if (info.UseFixDotFont) {
                                info.FontFileName = LibrarySolution.FontFunc.FineFontFileName(LibrarySolution.PROJECTDEFINE.BitmapFontInfo, info, 6, 8);
                                this.Bitmap_HighQualityFont.IsEnabled = false;
                                this.Bitmap_FontSizeX.IsEnabled = false;
                                this.Bitmap_FontSizeY.IsEnabled = false;
                            }
                            else {
                                LibrarySolution.FontFunc.DeFaultFontFileName(LibrarySolution.PROJECTDEFINE.BitmapFontInfo, info);
                                string FileName = "";
                                bool isHighQuality = LibrarySolution.FontFunc.HighQualityFontCheck(PData, LibrarySolution.PROJECTDEFINE.BitmapFontInfo, info, ref FileName);
                                this.Bitmap_HighQualityFont.IsEnabled = isHighQuality;
                                this.Bitmap_FontSizeX.IsEnabled = true;
                                this.Bitmap_FontSizeY.IsEnabled = true;
                            }
                            this.lblfilename.Content = info.FontFileName;
                            FireEventPropertyChanged();
                        };
                        // Turning high quality on takes the file name from HighQualityFontCheck
                        // and locks fix-dot and the sizes. Turning it off calls FineFontFileName
                        // with 8 and 16 when fix-dot is off, re-enables fix-dot when
                        // CheckFixDotFont allows it, and unlocks the sizes only when fix-dot is
                        // off.
                        this.Bitmap_HighQualityFont.EventTextChanged = (e) => {
                            info.HighQualityFont = e.Text.ToBool();
                            if (info.HighQualityFont) {
                                string FontFileName = "";
                                LibrarySolution.FontFunc.HighQualityFontCheck(PData, LibrarySolution.PROJECTDEFINE.BitmapFontInfo, info, ref FontFileName);
                                info.FontFileName = FontFileName;
                                this.Bitmap_UseFixDotFont.IsEnabled = false;
                                this.Bitmap_FontSizeX.IsEnabled = false;
                                this.Bitmap_FontSizeY.IsEnabled = false;
                            }
                            else {
                                if (info.UseFixDotFont == false) {
                                    info.FontFileName = LibrarySolution.FontFunc.FineFontFileName(LibrarySolution.PROJECTDEFINE.BitmapFontInfo, info, 8,16);
                                }
                                if (LibrarySolution.FontFunc.CheckFixDotFont(LibrarySolution.PROJECTDEFINE.BitmapFontInfo, info)) this.Bitmap_UseFixDotFont.IsEnabled = true;
                                else this.Bitmap_UseFixDotFont.IsEnabled = false;
                                if (info.UseFixDotFont) {
                                    this.Bitmap_FontSizeX.IsEnabled = false;
                                    this.Bitmap_FontSizeY.IsEnabled = false;
                                }
                                else {
                                    this.Bitmap_FontSizeX.IsEnabled = true;
                                    this.Bitmap_FontSizeY.IsEnabled = true;
                                }
                            }
                            this.lblfilename.Content = info.FontFileName;
                            FireEventPropertyChanged();
                        };

                        // Font entries are labelled "language display name-font name", and each
                        // value is the index into BitmapFontList. That index is read back in the
                        // handler below.
                        List<NameValue> FontList = new List<NameValue>();
                        for (int i = 0; i < PData.CommonSetting.ResoruceSetting.BitmapFontList.Count; i++) {
                            LibrarySolution.LanguageInfo Data = PData.CommonSetting.ResoruceSetting.BitmapFontList[i];
                            FontList.Add(new NameValue(LibrarySolution.LanguageFunc.FindLanguageBitmapDisplayName(Data.Lang) + "-" + Data.FontName, i));
                        }
                        // Lets the first font-name change, which comes from the initial selection
                        // below, restore the saved options instead of resetting them.
                        bool isFirstChange = true;
                        this.Bitmap_FontName.ListData = FontList;
                        this.Bitmap_FontName.EventTextChanged = (e) => {
                            var FontData = PData.CommonSetting.ResoruceSetting.BitmapFontList[e.Text.ToInteger()];
                            info.FontName = FontData.FontName;
                            info.FontLang = FontData.Lang;

                            // IME input on the static text box is turned off when the chosen
                            // font's LangCode is 12, and on for any other code.
                            if(FontData.LangCode == 12) {
                                InputMethod.SetIsInputMethodEnabled(this.Bitmap_StaticText.Control_MultiLine, false);
                            } else {
                                InputMethod.SetIsInputMethodEnabled(this.Bitmap_StaticText.Control_MultiLine, true);
                            }

                            // The fix-dot checkbox is enabled only when CheckFixDotFont accepts
                            // the newly chosen font.
                            this.Bitmap_UseFixDotFont.IsEnabled = LibrarySolution.FontFunc.CheckFixDotFont(LibrarySolution.PROJECTDEFINE.BitmapFontInfo, info);
                            // First call: reapply the saved state. A saved fix-dot choice wins and
                            // locks the sizes. A saved high-quality choice then takes over the
                            // file name and disables fix-dot. With neither saved, the default file
                            // name is applied. Later calls, when the user picks another font,
                            // reset both options to false and rebuild the height list.
                            if (isFirstChange) {
                                isFirstChange = false;
                                bool isFound = false;
                                if (info.UseFixDotFont) {
                                    isFound = true;
                                    Bitmap_HighQualityFont.IsEnabled = false;
                                    Bitmap_UseFixDotFont.IsEnabled = true;
                                    this.Bitmap_FontSizeX.IsEnabled = false;
                                    this.Bitmap_FontSizeY.IsEnabled = false;
                                    Bitmap_UseFixDotFont.Text = "true";
                                    info.FontFileName = LibrarySolution.FontFunc.FineFontFileName(LibrarySolution.PROJECTDEFINE.BitmapFontInfo, info, 6, 8);
                                }
                                else {
                                    this.Bitmap_FontSizeX.IsEnabled = true;
                                    this.Bitmap_FontSizeY.IsEnabled = true;
                                    // When fix-dot is available but not saved as on, the checkbox
                                    // keeps its current text and stays enabled.
                                    if (this.Bitmap_UseFixDotFont.IsEnabled) {
                                    }
                                    else {
                                        Bitmap_UseFixDotFont.Text = "false";
                                        this.Bitmap_UseFixDotFont.IsEnabled = false;
                                    }
                                }
                                if (info.HighQualityFont) {
                                    isFound = true;
                                    this.Bitmap_HighQualityFont.IsEnabled = true;
                                    string FontFileName = "";
                                    LibrarySolution.FontFunc.HighQualityFontCheck(PData, LibrarySolution.PROJECTDEFINE.BitmapFontInfo, info, ref FontFileName);
                                    info.FontFileName = FontFileName;
                                    this.Bitmap_UseFixDotFont.Text = "false";
                                    this.Bitmap_HighQualityFont.Text = "true";
                                    this.Bitmap_UseFixDotFont.IsEnabled = false;
                                }
                                else {
                                    this.Bitmap_HighQualityFont.Text = "false";
                                }
                                if (!isFound) LibrarySolution.FontFunc.DeFaultFontFileName(LibrarySolution.PROJECTDEFINE.BitmapFontInfo, info);
                            }
                            else {
                                string FileName = "";
                                // The height list depends on whether FindBitmapFontSize finds an
                                // entry for this language and font with the given 0 and 8
                                // arguments. The boolean passed to CreateBitmapFontSizeList is
                                // chosen from that result.
                                if (LibrarySolution.FontFunc.FindBitmapFontSize(LibrarySolution.PROJECTDEFINE.BitmapFontInfo, info.FontLang, info.FontName, 0, 8, ref FileName, true)) this.Bitmap_FontSizeY.ListData = LibrarySolution.FontFunc.CreateBitmapFontSizeList(false);
                                else this.Bitmap_FontSizeY.ListData = LibrarySolution.FontFunc.CreateBitmapFontSizeList(true);
                                // A saved height that is not in the new list falls back to 1.
                                // Example: a stored SizeY of 3 with no "3" entry in the rebuilt
                                // list becomes 1 before the box is refreshed below.
                                if (!this.Bitmap_FontSizeY.ListData.Exists(data => data.Value.ToInteger() == info.SizeY)) info.SizeY = 1;

                                Bitmap_UseFixDotFont.Text = "false";
                                this.Bitmap_UseFixDotFont.IsEnabled = false;
                                Bitmap_HighQualityFont.Text = "false";
                                this.Bitmap_HighQualityFont.IsEnabled = false;
                                LibrarySolution.FontFunc.DeFaultFontFileName(LibrarySolution.PROJECTDEFINE.BitmapFontInfo, info);
                                Bitmap_FontSizeX.Text = info.SizeX.ToString();
                                Bitmap_FontSizeY.Text = info.SizeY.ToString();
                            }
                            this.lblfilename.Content = info.FontFileName;
                            FireEventPropertyChanged();
                        };
                        // Reselects the stored font by rebuilding its label and comparing it with
                        // each entry. If it is not found, the first font is chosen, and its
                        // handler overwrites FontName and FontLang. An empty font list selects
                        // nothing, so the handler never runs.
                        bool isFind = false;
                        foreach (NameValue item in FontList) {
                            if (item.Name == LibrarySolution.LanguageFunc.FindLanguageBitmapDisplayName(info.FontLang) + "-" + info.FontName) {
                                isFind = true;
                                this.Bitmap_FontName.Text = item.Value;
                                break;
                            }
                        }
                        if (!isFind) {
                            if (FontList.Count != 0) Bitmap_FontName.Text = FontList[0].Value;
                        }

                        // The first width change comes from the initial Text set below and only
                        // stores the value. Later changes also recheck whether high quality is
                        // available and enable its checkbox to match.
                        bool isFirstFontSizeX = true;
                        this.Bitmap_FontSizeX.ListData = LibrarySolution.FontFunc.CreateBitmapFontSizeList(true);
                        this.Bitmap_FontSizeX.EventTextChanged = (e) => {
                            info.SizeX = e.Text.ToFloat();
                            if (isFirstFontSizeX == false) {
                                string FileName = "";
                                bool isHighQuality = LibrarySolution.FontFunc.HighQualityFontCheck(PData, LibrarySolution.PROJECTDEFINE.BitmapFontInfo, info, ref FileName);
                                this.Bitmap_HighQualityFont.IsEnabled = isHighQuality;
                            }
                            else isFirstFontSizeX = false;
                            this.lblfilename.Content = info.FontFileName;
                            FireEventPropertyChanged();
                        };
                        this.Bitmap_FontSizeX.Text = info.SizeX.ToString();

                        bool isFirstFontSizeY = true;

                        string TempFileName = "";
                        // The initial height list is chosen by the same FindBitmapFontSize test
                        // used when the font changes.
                        if (LibrarySolution.FontFunc.FindBitmapFontSize(LibrarySolution.PROJECTDEFINE.BitmapFontInfo, info.FontLang, info.FontName, 0, 8, ref TempFileName, true)) this.Bitmap_FontSizeY.ListData = LibrarySolution.FontFunc.CreateBitmapFontSizeList(false);
                        else this.Bitmap_FontSizeY.ListData = LibrarySolution.FontFunc.CreateBitmapFontSizeList(true);

                        // Like width, the first height change only stores the value. Later ones
                        // recheck high-quality availability, and for an "en-us" font they also
                        // recompute the default file name, since only the height handler does
                        // that.
                        this.Bitmap_FontSizeY.EventTextChanged = (e) => {
                            info.SizeY = e.Text.ToFloat();
                            if (isFirstFontSizeY == false) {
                                string FileName = "";
                                bool isHighQuality = LibrarySolution.FontFunc.HighQualityFontCheck(PData, LibrarySolution.PROJECTDEFINE.BitmapFontInfo, info, ref FileName);
                                this.Bitmap_HighQualityFont.IsEnabled = isHighQuality;
                                if (info.FontLang.ToTrimLower() == "en-us") LibrarySolution.FontFunc.DeFaultFontFileName(LibrarySolution.PROJECTDEFINE.BitmapFontInfo, info);
                            }
                            else isFirstFontSizeY = false;
                            this.lblfilename.Content = info.FontFileName;
                            FireEventPropertyChanged();
                        };
                        this.Bitmap_FontSizeY.Text = info.SizeY.ToString();
                        break;
                    }
                // In ALL mode the data type decides the layout. The four free-text types get the
                // full option set with their own first-change rules. ResourceTable gets a reduced
                // set, and any other type binds only the colors and alignment below.
                case CharDisplayType.ALL:
                    switch (Type) {
                        case LibrarySolution.CharDataType.StaticData:
                        case LibrarySolution.CharDataType.MesaageComponent:
                        case LibrarySolution.CharDataType.Localization:
                        case LibrarySolution.CharDataType.SharedData:
                            {
                                // Free-text types unlock the option group, the text box and the
                                // font-name list, which ResourceTable turns off.
                                this.grbitmapfontOption.IsEnabled = true;
                                this.Bitmap_StaticText.IsEnabled = true;
                                this.Bitmap_FontName.Visibility = Visibility.Visible;
                                // Same fix-dot behaviour as in OnlyDisplay: on locks high quality
                                // and the sizes, off restores the default file and rechecks high
                                // quality.
                                this.Bitmap_UseFixDotFont.EventTextChanged = (e) => {
                                    info.UseFixDotFont = e.Text.ToBool();
                                    if (info.UseFixDotFont) {
                                        info.FontFileName = LibrarySolution.FontFunc.FineFontFileName(LibrarySolution.PROJECTDEFINE.BitmapFontInfo, info, 6, 8);
                                        this.Bitmap_HighQualityFont.IsEnabled = false;
                                        this.Bitmap_FontSizeX.IsEnabled = false;
                                        this.Bitmap_FontSizeY.IsEnabled = false;
                                    }
                                    else {
                                        LibrarySolution.FontFunc.DeFaultFontFileName(LibrarySolution.PROJECTDEFINE.BitmapFontInfo, info);
                                        string FileName = "";
                                        bool isHighQuality = LibrarySolution.FontFunc.HighQualityFontCheck(PData, LibrarySolution.PROJECTDEFINE.BitmapFontInfo, info, ref FileName);
                                        this.Bitmap_HighQualityFont.IsEnabled = isHighQuality;
                                        this.Bitmap_FontSizeX.IsEnabled = true;
                                        this.Bitmap_FontSizeY.IsEnabled = true;
                                    }
                                    this.lblfilename.Content = info.FontFileName;
                                    FireEventPropertyChanged();
                                };
                                // Same high-quality behaviour as in OnlyDisplay, including the
                                // FineFontFileName call with 8 and 16 when both options end up
                                // off.
                                this.Bitmap_HighQualityFont.EventTextChanged = (e) => {
                                    info.HighQualityFont = e.Text.ToBool();
                                    if (info.HighQualityFont) {
                                        string FontFileName = "";
                                        LibrarySolution.FontFunc.HighQualityFontCheck(PData, LibrarySolution.PROJECTDEFINE.BitmapFontInfo, info, ref FontFileName);
                                        info.FontFileName = FontFileName;
                                        this.Bitmap_UseFixDotFont.IsEnabled = false;
                                        this.Bitmap_FontSizeX.IsEnabled = false;
                                        this.Bitmap_FontSizeY.IsEnabled = false;
                                    }
                                    else {
                                        if (info.UseFixDotFont == false) {
                                            info.FontFileName = LibrarySolution.FontFunc.FineFontFileName(LibrarySolution.PROJECTDEFINE.BitmapFontInfo, info, 8,16);
                                        }
                                        if (LibrarySolution.FontFunc.CheckFixDotFont(LibrarySolution.PROJECTDEFINE.BitmapFontInfo, info)) this.Bitmap_UseFixDotFont.IsEnabled = true;
                                        else this.Bitmap_UseFixDotFont.IsEnabled = false;
                                        if (info.UseFixDotFont) {
                                            this.Bitmap_FontSizeX.IsEnabled = false;
                                            this.Bitmap_FontSizeY.IsEnabled = false;
                                        }
                                        else {
                                            this.Bitmap_FontSizeX.IsEnabled = true;
                                            this.Bitmap_FontSizeY.IsEnabled = true;
                                        }
                                    }
                                    this.lblfilename.Content = info.FontFileName;
                                    FireEventPropertyChanged();
                                };

                                List<NameValue> FontList = new List<NameValue>();
                                for (int i = 0; i < PData.CommonSetting.ResoruceSetting.BitmapFontList.Count; i++) {
                                    LibrarySolution.LanguageInfo Data = PData.CommonSetting.ResoruceSetting.BitmapFontList[i];
                                    FontList.Add(new NameValue(LibrarySolution.LanguageFunc.FindLanguageBitmapDisplayName(Data.Lang) + "-" + Data.FontName, i));
                                }
                                bool isFirstChange = true;
                                this.Bitmap_FontName.ListData = FontList;
                                this.Bitmap_FontName.EventTextChanged = (e) => {
                                    var FontData = PData.CommonSetting.ResoruceSetting.BitmapFontList[e.Text.ToInteger()];
                                    info.FontName = FontData.FontName;
                                    info.FontLang = FontData.Lang;
                                    // Here IME input on the text box depends on the font language:
                                    // it is disabled for "en-us", compared after trimming and
                                    // lower-casing, and enabled for every other language.
                                    if (info.FontLang.ToTrimLower() == "en-us") InputMethod.SetIsInputMethodEnabled(this.Bitmap_StaticText.Control_MultiLine, false);
                                    else InputMethod.SetIsInputMethodEnabled(this.Bitmap_StaticText.Control_MultiLine, true);
                                    this.Bitmap_UseFixDotFont.IsEnabled = LibrarySolution.FontFunc.CheckFixDotFont(LibrarySolution.PROJECTDEFINE.BitmapFontInfo, info);
                                    if (isFirstChange) {
                                        isFirstChange = false;
                                        bool isFound = false;
                                        // A saved fix-dot choice is dropped when the font does not
                                        // support it, so the restore below cannot apply a fix-dot
                                        // file to an unsupported font.
                                        if (!this.Bitmap_UseFixDotFont.IsEnabled && info.UseFixDotFont == true) {
                                            info.UseFixDotFont = false;
                                        }
                                        if (info.UseFixDotFont) {
                                            isFound = true;
                                            info.FontFileName = LibrarySolution.FontFunc.FineFontFileName(LibrarySolution.PROJECTDEFINE.BitmapFontInfo, info, 6, 8);
                                            this.Bitmap_HighQualityFont.IsEnabled = false;
                                            this.Bitmap_UseFixDotFont.IsEnabled = true;
                                            this.Bitmap_FontSizeX.IsEnabled = false;
                                            this.Bitmap_FontSizeY.IsEnabled = false;
                                            Bitmap_UseFixDotFont.Text = "true";
                                        }
                                        else {
                                            this.Bitmap_FontSizeX.IsEnabled = true;
                                            this.Bitmap_FontSizeY.IsEnabled = true;
                                            if (this.Bitmap_UseFixDotFont.IsEnabled) {
                                            }
                                            else {
                                                Bitmap_UseFixDotFont.Text = "false";
                                                this.Bitmap_UseFixDotFont.IsEnabled = false;
                                            }
                                        }
                                        // A saved high-quality choice overrides the file name and
                                        // locks the sizes and fix-dot. Unlike OnlyDisplay, when it
                                        // is off the high-quality checkbox is disabled, and the
                                        // sizes are unlocked only if fix-dot was not restored.
                                        if (info.HighQualityFont) {
                                            isFound = true;
                                            this.Bitmap_HighQualityFont.IsEnabled = true;
                                            string FontFileName = "";
                                            LibrarySolution.FontFunc.HighQualityFontCheck(PData, LibrarySolution.PROJECTDEFINE.BitmapFontInfo, info, ref FontFileName);
                                            info.FontFileName = FontFileName;
                                            this.Bitmap_FontSizeX.IsEnabled = false;
                                            this.Bitmap_FontSizeY.IsEnabled = false;
                                            this.Bitmap_HighQualityFont.Text = "true";
                                            this.Bitmap_UseFixDotFont.IsEnabled = false;
                                        }
                                        else {
                                            if (!isFound) {
                                                this.Bitmap_FontSizeX.IsEnabled = true;
                                                this.Bitmap_FontSizeY.IsEnabled = true;
                                            }
                                            this.Bitmap_HighQualityFont.Text = "false";
                                            this.Bitmap_HighQualityFont.IsEnabled = false;
                                        }
                                        // isFound is true when either option was restored. Only
                                        // when neither was does the default file name apply.
                                        if (!isFound) LibrarySolution.FontFunc.DeFaultFontFileName(LibrarySolution.PROJECTDEFINE.BitmapFontInfo, info);
                                    }
                                    else {
                                        string FileName = "";
                                        if (LibrarySolution.FontFunc.FindBitmapFontSize(LibrarySolution.PROJECTDEFINE.BitmapFontInfo, info.FontLang, info.FontName, 0, 8, ref FileName, true)) this.Bitmap_FontSizeY.ListData = LibrarySolution.FontFunc.CreateBitmapFontSizeList(false);
                                        else this.Bitmap_FontSizeY.ListData = LibrarySolution.FontFunc.CreateBitmapFontSizeList(true);
                                        if (!this.Bitmap_FontSizeY.ListData.Exists(data => data.Value.ToInteger() == info.SizeY)) info.SizeY = 1;

                                        Bitmap_UseFixDotFont.Text = "false";
                                        this.Bitmap_UseFixDotFont.IsEnabled = false;
                                        Bitmap_HighQualityFont.Text = "false";
                                        this.Bitmap_HighQualityFont.IsEnabled = false;
                                        LibrarySolution.FontFunc.DeFaultFontFileName(LibrarySolution.PROJECTDEFINE.BitmapFontInfo, info);
                                        Bitmap_FontSizeX.Text = info.SizeX.ToString();
                                        Bitmap_FontSizeY.Text = info.SizeY.ToString();
                                    }
                                    this.lblfilename.Content = info.FontFileName;
                                    FireEventPropertyChanged();
                                };
                                // The stored font is reselected by its label, with the first entry
                                // as the fallback, as in the OnlyDisplay branch.
                                bool isFind = false;
                                foreach (NameValue item in FontList) {
                                    if (item.Name == LibrarySolution.LanguageFunc.FindLanguageBitmapDisplayName(info.FontLang) + "-" + info.FontName) {
                                        isFind = true;
                                        this.Bitmap_FontName.Text = item.Value;
                                        break;
                                    }
                                }
                                if (!isFind) {
                                    if (FontList.Count != 0) Bitmap_FontName.Text = FontList[0].Value;
                                }

                                // Width and height follow the OnlyDisplay pattern: the first
                                // change only stores, later ones recheck high quality, and height
                                // also reapplies the default file for "en-us" fonts.
                                bool isFirstFontSizeX = true;
                                this.Bitmap_FontSizeX.ListData = LibrarySolution.FontFunc.CreateBitmapFontSizeList(true);
                                this.Bitmap_FontSizeX.EventTextChanged = (e) => {
                                    info.SizeX = e.Text.ToFloat();
                                    if (isFirstFontSizeX == false) {
                                        string FileName = "";
                                        bool isHighQuality = LibrarySolution.FontFunc.HighQualityFontCheck(PData, LibrarySolution.PROJECTDEFINE.BitmapFontInfo, info, ref FileName);
                                        this.Bitmap_HighQualityFont.IsEnabled = isHighQuality;
                                    }
                                    else isFirstFontSizeX = false;
                                    this.lblfilename.Content = info.FontFileName;
                                    FireEventPropertyChanged();
                                };
                                this.Bitmap_FontSizeX.Text = info.SizeX.ToString();

                                bool isFirstFontSizeY = true;
                                string TempFileName = "";
                                if (LibrarySolution.FontFunc.FindBitmapFontSize(LibrarySolution.PROJECTDEFINE.BitmapFontInfo, info.FontLang, info.FontName, 0, 8, ref TempFileName, true)) this.Bitmap_FontSizeY.ListData = LibrarySolution.FontFunc.CreateBitmapFontSizeList(false);
                                else this.Bitmap_FontSizeY.ListData = LibrarySolution.FontFunc.CreateBitmapFontSizeList(true);
                                this.Bitmap_FontSizeY.EventTextChanged = (e) => {
                                    info.SizeY = e.Text.ToFloat();
                                    if (isFirstFontSizeY == false) {
                                        string FileName = "";
                                        bool isHighQuality = LibrarySolution.FontFunc.HighQualityFontCheck(PData, LibrarySolution.PROJECTDEFINE.BitmapFontInfo, info, ref FileName);
                                        this.Bitmap_HighQualityFont.IsEnabled = isHighQuality;
                                        if (info.FontLang.ToTrimLower() == "en-us") LibrarySolution.FontFunc.DeFaultFontFileName(LibrarySolution.PROJECTDEFINE.BitmapFontInfo, info);
                                    }
                                    else isFirstFontSizeY = false;
                                    this.lblfilename.Content = info.FontFileName;
                                    FireEventPropertyChanged();
                                };
                                this.Bitmap_FontSizeY.Text = info.SizeY.ToString();
                                break;
                            }
                        // Table-backed text uses neither font option. Both are forced false with
                        // their handlers removed first, so that setting the checkbox text does not
                        // rerun the file-name logic. The font-name list is hidden and the text box
                        // shows the resolved table text, read-only. A saved height of 0.5 is
                        // raised to 1 before DeFaultFontFileName, so the default file is computed
                        // from the adjusted height.
                        case LibrarySolution.CharDataType.ResourceTable:
                            this.Bitmap_FontSizeY.ListData = LibrarySolution.FontFunc.CreateBitmapFontSizeList(true);
                            if (info.SizeY == 0.5f) info.SizeY = 1;
                            LibrarySolution.FontFunc.DeFaultFontFileName(LibrarySolution.PROJECTDEFINE.BitmapFontInfo, info);
                            this.grbitmapfontOption.IsEnabled = false;
                            info.UseFixDotFont = false;
                            this.Bitmap_UseFixDotFont.EventTextChanged = null;
                            this.Bitmap_UseFixDotFont.Text = info.UseFixDotFont.ToString();
                            this.Bitmap_UseFixDotFont.IsEnabled = false;
                            info.HighQualityFont = false;
                            this.Bitmap_HighQualityFont.EventTextChanged = null;
                            this.Bitmap_HighQualityFont.Text = info.HighQualityFont.ToString();
                            this.Bitmap_FontName.Visibility = Visibility.Hidden;
                            this.Bitmap_StaticText.IsEnabled = false;
                            this.Bitmap_StaticText.Text = LibrarySolution.LanguageFunc.FindBitmapResourceData(PData, Data.Bitmap.BitmapTableKey, Data.Bitmap.BitmapTableIndexKey);
                            this.Bitmap_FontSizeX.IsEnabled = true;
                            this.Bitmap_FontSizeY.IsEnabled = true;

                            this.Bitmap_FontSizeX.ListData = LibrarySolution.FontFunc.CreateBitmapFontSizeList(true);
                            // In this mode the size handlers only store the value and refresh the
                            // label; they do not recompute the file name or check high quality.
                            this.Bitmap_FontSizeX.EventTextChanged = (e) => {
                                info.SizeX = e.Text.ToFloat();
                                this.lblfilename.Content = info.FontFileName;
                                FireEventPropertyChanged();
                            };
                            this.Bitmap_FontSizeX.Text = info.SizeX.ToString();
                            this.Bitmap_FontSizeY.EventTextChanged = (e) => {
                                info.SizeY = e.Text.ToFloat();
                                this.lblfilename.Content = info.FontFileName;
                                FireEventPropertyChanged();
                            };
                            this.Bitmap_FontSizeY.Text = info.SizeY.ToString();
                            break;
                    }
                    break;
                default:
                    break;
            }

            // Colors and alignment are bound for every display type and data type, converted
            // between ARGB text and color as in the vector panel.
            LibrarySolution.UIControlFunc.SETColorSelectedMode(Bitmap_ForeColor, PData);
            Bitmap_ForeColor.EventTextChanged = (e) => {
                info.ForeColor = e.Text.ToStringARGBToColor();
                FireEventPropertyChanged();
            };
            this.Bitmap_ForeColor.Text = info.ForeColor.ToSystemColorTransMediaColor();

            LibrarySolution.UIControlFunc.SETColorSelectedMode(Bitmap_BackColor, PData);
            Bitmap_BackColor.EventTextChanged = (e) => {
                info.BackColor = e.Text.ToStringARGBToColor();
                FireEventPropertyChanged();
            };
            this.Bitmap_BackColor.Text = info.BackColor.ToSystemColorTransMediaColor();

            // Alignment uses the bitmap lists, which SET_CHAR_BITMAP_HORI and
            // SET_CHAR_BITMAP_VERTI may have replaced, and stores the enum through its integer
            // value.
            this.Bitmap_Vertical.ListData = BitmapVerti;
            this.Bitmap_Vertical.EventTextChanged = (e) => {
                info.VerticalAlign = (LibrarySolution.VAlign)e.Text.ToInteger();
                FireEventPropertyChanged();
            };
            this.Bitmap_Vertical.Text = info.VerticalAlign.ToInteger().ToString();

            this.Bitmap_Horizontal.ListData = BitmapHori;
            this.Bitmap_Horizontal.EventTextChanged = (e) => {
                info.HorisontalAlign = (LibrarySolution.HAlign)e.Text.ToInteger();
                FireEventPropertyChanged();
            };
            this.Bitmap_Horizontal.Text = info.HorisontalAlign.ToInteger().ToString();
        }
        # endregion

        /// <summary>
        /// Makes the high-quality checkbox visible now and keeps it visible when
        /// SET_CHAR_BITMAP_LARGEFONTSIZE runs later. Without this call that method hides it.
        /// </summary>
        public void UseHighQualityFont() {
            isForceUseHighQualityFont = true;
            this.Bitmap_HighQualityFont.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Shows each font-type radio button only when its value appears in RangeOrList. Values
        /// that are not FontTypes codes are skipped, and duplicates count once. Example: a list
        /// holding only the Vector value hides rbBitmap and shows rbVector. An empty list leaves
        /// both as they are. This changes only visibility; Load still decides IsEnabled, and
        /// exceptions are swallowed.
        /// </summary>
        public void SET_CHAR_BASE_FONTTYPE(LibrarySolution.ReferenceStruct data){
            try {
                if (data == null) return;
                
                if (data.RangeOrList.Count != 0) {
                    List<NameValue> NVFontType = LibrarySolution.COMMCODEINFO.GetCommCodeListNameValue(typeof(LibrarySolution.FontTypes));

                    List<LibrarySolution.FontTypes> FDatas = new List<LibrarySolution.FontTypes>();

                    foreach (var CheckData in data.RangeOrList) {
                        if (NVFontType.Exists(FData => FData.Value.ToInteger() == CheckData)) {
                            if (!FDatas.Exists(CData => (int)CData == CheckData)) FDatas.Add((LibrarySolution.FontTypes)CheckData);
                        }
                    }
                    if (FDatas.Exists(cData => cData == LibrarySolution.FontTypes.Bitmap)) {
                        this.rbBitmap.Visibility = Visibility.Visible;
                    }
                    else {
                        this.rbBitmap.Visibility = Visibility.Hidden;
                    }
                    if (FDatas.Exists(cData => cData == LibrarySolution.FontTypes.Vector)) {
                        this.rbVector.Visibility = Visibility.Visible;
                    }
                    else {
                        this.rbVector.Visibility = Visibility.Hidden;
                    }
                }
            }
            catch {
            }
        }

        #region Vector
        /// <summary>
        /// Allowed vector data types as common-code entries. It stays null until
        /// SET_CHAR_VETOR_DATATYPE succeeds, and null or empty means VectorListCreate applies no
        /// filter.
        /// </summary>
        List<NameValue> VertorDataTypes = null;

        /// <summary>
        /// Applies the layout to the type combo, then keeps only the common-code entries whose
        /// integer value is in RangeOrList. Example: RangeOrList {0, 0, 3} gives the distinct set
        /// {0, 3}, so only entries valued 0 and 3 survive. Because this only changes the filter, it
        /// takes effect the next time the vector panel is rebuilt. An exception leaves the earlier
        /// filter in place.
        /// </summary>
        public void SET_CHAR_VETOR_DATATYPE(LibrarySolution.ReferenceStruct data) {
            try {
                if (data == null) return;
                LibrarySolution.ReferenceFileFunc.LayoutControl(this.Vector_CharType, data);
                List<NameValue> NVFontType = LibrarySolution.COMMCODEINFO.GetCommCodeListNameValue(typeof(LibrarySolution.CharDataType));

                List<int> FDatas = new List<int>();
                for (int i = 0; i < data.RangeOrList.Count; i++) {
                    int Data = data.RangeOrList[i].ToInteger();
                    if (FDatas.Exists(CheckData => CheckData == Data)) { }
                    else FDatas.Add(Data);
                }
                // Stepping i back after RemoveAt keeps the next entry from being skipped.
                for (int i = 0; i < NVFontType.Count; i++) {
                    int Nv_Value = NVFontType[i].Value.ToInteger();
                    if (FDatas.Exists(item => item == Nv_Value)) { }
                    else {
                        NVFontType.RemoveAt(i);
                        i--;
                    }
                }
                VertorDataTypes = NVFontType;
            }
            catch {
            }
        }
        /// <summary>
        /// Layout-only setter: it forwards the reference data to the font-name box and ignores any
        /// failure.
        /// </summary>
        public void SET_CHAR_VETOR_FONTNAME(LibrarySolution.ReferenceStruct data) {
            try {
                if (data == null) return;
                LibrarySolution.ReferenceFileFunc.LayoutControl(this.Vector_FontName, data);
            }
            catch {
            }
        }
        /// <summary>
        /// Exactly two entries in RangeOrList replace the size bounds; any other count keeps the
        /// current ones. The preset list is then pruned to the bounds. Example: {8, 100} keeps 8,
        /// 9, 10, 12, 14, 16, 18, 20, 22, 25, 30, 32, 48, 56, 60 and 100. A later call with wider
        /// bounds cannot bring removed presets back.
        /// </summary>
        public void SET_CHAR_VETOR_FONTSIZE(LibrarySolution.ReferenceStruct data) {
            try {
                if (data == null) return;
                LibrarySolution.ReferenceFileFunc.LayoutControl(this.Vector_FontSize, data);
                if (data.RangeOrList.Count == 2)
                    VectorFontSizeArea = new double[] { data.RangeOrList[0], data.RangeOrList[1] };

                for (int i = 0; i < VectorFontSizeList.Count; i++) {
                    if (VectorFontSizeArea[0] <= VectorFontSizeList[i] && VectorFontSizeArea[1] >= VectorFontSizeList[i]) { }
                    else { VectorFontSizeList.RemoveAt(i); i--; }
                }
            }
            catch {
            }
        }
        /// <summary>
        /// Same rule for stretch: two entries set the bounds, and the presets are pruned. Example:
        /// {50, 200} leaves 50, 80, 100, 120, 150 and 200.
        /// </summary>
        public void SET_CHAR_VETOR_FONTHSTRECH(LibrarySolution.ReferenceStruct data) {
            try {
                if (data == null) return;
                LibrarySolution.ReferenceFileFunc.LayoutControl(this.Vector_HStretch, data);
                if (data.RangeOrList.Count == 2)
                    VectorFontStrechArea = new double[] { data.RangeOrList[0], data.RangeOrList[1] };

                for (int i = 0; i < VectorFontStrechList.Count; i++) {
                    if (VectorFontStrechArea[0] <= VectorFontStrechList[i] && VectorFontStrechArea[1] >= VectorFontStrechList[i]) { }
                    else { VectorFontStrechList.RemoveAt(i); i--; }
                }
            }
            catch {
            }
        }
        /// <summary>
        /// Layout-only setters for the two vector color boxes; failures are swallowed.
        /// </summary>
        public void SET_CHAR_VETOR_FONTFORECOLOR(LibrarySolution.ReferenceStruct data) {
            try {
                if (data == null) return;
                LibrarySolution.ReferenceFileFunc.LayoutControl(this.Vector_ForeColor, data);
            }
            catch {
            }
        }
        public void SET_CHAR_VETOR_FONTBACKCOLOR(LibrarySolution.ReferenceStruct data) {
            try {
                if (data == null) return;
                LibrarySolution.ReferenceFileFunc.LayoutControl(this.Vector_BackColor, data);
            }
            catch {
            }
        }
        /// <summary>
        /// The alignment list is transformed first and the control laid out after. Since
        /// VectorFontLoad binds VectorHori when it runs, the new list appears only after the next
        /// vector refresh.
        /// </summary>
        public void SET_CHAR_VETOR_HORI(LibrarySolution.ReferenceStruct data) {
            try {
                if (data == null) return;
                LibrarySolution.ReferenceFileFunc.RefTrans_Enum(data, ref VectorHori);
                LibrarySolution.ReferenceFileFunc.LayoutControl(this.Vector_Horizontal, data);
            }
            catch {
            }
        }
        /// <summary>
        /// Same as the horizontal setter, for the vertical alignment list and combo.
        /// </summary>
        public void SET_CHAR_VETOR_VERTI(LibrarySolution.ReferenceStruct data) {
            try {
                if (data == null) return;
                LibrarySolution.ReferenceFileFunc.RefTrans_Enum(data, ref VectorVerti);
                LibrarySolution.ReferenceFileFunc.LayoutControl(this.Vector_Vertical, data);
            }
            catch {
            }
        }
        /// <summary>
        /// Layout-only setters for the four vector style checkboxes, each forwarding to
        /// LayoutControl and swallowing errors.
        /// </summary>
        public void SET_CHAR_VETOR_BOLD(LibrarySolution.ReferenceStruct data) {
            try {
                if (data == null) return;
                LibrarySolution.ReferenceFileFunc.LayoutControl(this.Vector_Bold, data);
            }
            catch {
            }
        }
        public void SET_CHAR_VETOR_FONTITALIC(LibrarySolution.ReferenceStruct data) {
            try {
                if (data == null) return;
                LibrarySolution.ReferenceFileFunc.LayoutControl(this.Vector_Italic, data);
            }
            catch {
            }
        }
        public void SET_CHAR_VETOR_STRIKETHOUGHT(LibrarySolution.ReferenceStruct data) {
            try {
                if (data == null) return;
                LibrarySolution.ReferenceFileFunc.LayoutControl(this.Vector_Strike, data);
            }
            catch {
            }
        }
        public void SET_CHAR_VETOR_UNDERLINE(LibrarySolution.ReferenceStruct data) {
            try {
                if (data == null) return;
                LibrarySolution.ReferenceFileFunc.LayoutControl(this.Vector_Underline, data);
            }
            catch {
            }
        }
        public void SET_CHAR_VETOR_MARGIN(LibrarySolution.ReferenceStruct data) {
            try {
                if (data == null) return;
            }
            catch {
            }
        }
        #endregion
        #region Bitmap
        /// <summary>
        /// Allowed bitmap data types, with the same null-or-empty-means-unfiltered rule that
        /// BitmapListCreate applies.
        /// </summary>
        List<NameValue> BitmapDataTypes = null;

        /// <summary>
        /// Mirrors SET_CHAR_VETOR_DATATYPE for the bitmap type combo. Distinct RangeOrList integers
        /// select which common-code entries BitmapListCreate may offer.
        /// </summary>
        public void SET_CHAR_BITMAP_DATATYPE(LibrarySolution.ReferenceStruct data) {
            try {
                if (data == null) return;
                LibrarySolution.ReferenceFileFunc.LayoutControl(this.Bitmap_CharType, data);
                List<NameValue> NVFontType = LibrarySolution.COMMCODEINFO.GetCommCodeListNameValue(typeof(LibrarySolution.CharDataType));

                List<int> FDatas = new List<int>();
                for (int i = 0; i < data.RangeOrList.Count; i++) {
                    int Data = data.RangeOrList[i].ToInteger();
                    if (FDatas.Exists(CheckData => CheckData == Data)) { }
                    else FDatas.Add(Data);
                }
                for (int i = 0; i < NVFontType.Count; i++) {
                    int Nv_Value = NVFontType[i].Value.ToInteger();
                    if (FDatas.Exists(item => item == Nv_Value)) { }
                    else {
                        NVFontType.RemoveAt(i);
                        i--;
                    }
                }
                BitmapDataTypes = NVFontType;
            }
            catch {
            }
        }
        /// <summary>
        /// Layout-only setters for the bitmap font name and the two size boxes; the size choices
        /// themselves come from CreateBitmapFontSizeList inside BitmapFontLoad.
        /// </summary>
        public void SET_CHAR_BITMAP_FONTNAME(LibrarySolution.ReferenceStruct data) {
            try {
                if (data == null) return;
                LibrarySolution.ReferenceFileFunc.LayoutControl(this.Bitmap_FontName, data);
            }
            catch {
            }
        }
        public void SET_CHAR_BITMAP_FONTSIZEX(LibrarySolution.ReferenceStruct data) {
            try {
                if (data == null) return;
                LibrarySolution.ReferenceFileFunc.LayoutControl(this.Bitmap_FontSizeX, data);
            }
            catch {
            }
        }
        public void SET_CHAR_BITMAP_FONTSIZEY(LibrarySolution.ReferenceStruct data) {
            try {
                if (data == null) return;
                LibrarySolution.ReferenceFileFunc.LayoutControl(this.Bitmap_FontSizeY, data);
            }
            catch {
            }
        }
        /// <summary>
        /// Layout-only setters for the bitmap color boxes.
        /// </summary>
        public void SET_CHAR_BITMAP_FONTFORECOLOR(LibrarySolution.ReferenceStruct data) {
            try {
                if (data == null) return;
                LibrarySolution.ReferenceFileFunc.LayoutControl(this.Bitmap_ForeColor, data);
            }
            catch {
            }
        }
        public void SET_CHAR_BITMAP_FONTBACKCOLOR(LibrarySolution.ReferenceStruct data) {
            try {
                if (data == null) return;
                LibrarySolution.ReferenceFileFunc.LayoutControl(this.Bitmap_BackColor, data);
            }
            catch {
            }
        }
        /// <summary>
        /// Here the control is laid out before the list is transformed, the reverse of the vector
        /// setters; the new list is bound on the next bitmap refresh.
        /// </summary>
        public void SET_CHAR_BITMAP_HORI(LibrarySolution.ReferenceStruct data) {
            try {
                if (data == null) return;
                LibrarySolution.ReferenceFileFunc.LayoutControl(this.Bitmap_Horizontal, data);
                LibrarySolution.ReferenceFileFunc.RefTrans_Enum(data, ref BitmapHori);
            }
            catch {
            }
        }
        public void SET_CHAR_BITMAP_VERTI(LibrarySolution.ReferenceStruct data) {
            try {
                if (data == null) return;
                LibrarySolution.ReferenceFileFunc.LayoutControl(this.Bitmap_Vertical, data);
                LibrarySolution.ReferenceFileFunc.RefTrans_Enum(data, ref BitmapVerti);
            }
            catch {
            }
        }
        /// <summary>
        /// Forwards layout to the fix-dot checkbox.
        /// </summary>
        public void SET_CHAR_BITMAP_SAMLLFONTSIZE(LibrarySolution.ReferenceStruct data) {
            try {
                if (data == null) return;
                LibrarySolution.ReferenceFileFunc.LayoutControl(this.Bitmap_UseFixDotFont, data);
            }
            catch {
            }
        }
        /// <summary>
        /// Layout is applied, and then visibility is overridden: the high-quality checkbox stays
        /// hidden unless UseHighQualityFont set the force flag first.
        /// </summary>
        public void SET_CHAR_BITMAP_LARGEFONTSIZE(LibrarySolution.ReferenceStruct data) {
            try {
                if (data == null) return;
                LibrarySolution.ReferenceFileFunc.LayoutControl(this.Bitmap_HighQualityFont, data);
                if (isForceUseHighQualityFont == false)
                    this.Bitmap_HighQualityFont.Visibility = Visibility.Hidden;
                else
                    this.Bitmap_HighQualityFont.Visibility = Visibility.Visible;
            }
            catch {
            }
        }
        public void SET_CHAR_BITMAP_MARGIN(LibrarySolution.ReferenceStruct data) {
            try {
                if (data == null) return;
            }
            catch {
            }
        }
        #endregion
        #region Blink
        /// <summary>
        /// These forward blink layout settings to the shared blink editor. Unlike the SET_CHAR_*
        /// methods, they do not catch exceptions.
        /// </summary>
        public void SETBLINK_GROUPBOX(LibrarySolution.ReferenceStruct data) {
            if (data == null) return;
            this.CommomBlink.SETBLINK_GROUPBOX(data);
        }
        public void SETBLINK_USEED(LibrarySolution.ReferenceStruct data) {
            if (data == null) return;
            this.CommomBlink.SETBLINK_USEED(data);
        }
        public void SETBLINK_SPEED(LibrarySolution.ReferenceStruct data) {
            if (data == null) return;
            this.CommomBlink.SETBLINK_SPEED(data);
        }
        #endregion


        /// <summary>
        /// Holds the enum's default value until SETASCiiMODE sets it, and VectorFontLoad reads it
        /// with ASCiiMODE.
        /// </summary>
        LibrarySolution.TextInputType TextInputType;
        /// <summary>
        /// Turns on ASCii handling and rebuilds the panel to match. BitmapFont shows whichever
        /// radio buttons Load enabled and refreshes the checked panel. ASCiiMode applies only while
        /// bitmap is enabled: it hides the bitmap button and moves to the vector panel, where
        /// VectorFontLoad now lists input fonts by index. The refresh paths read the objects set by
        /// Load, so Load has to run first.
        /// </summary>
        public void SETASCiiMODE(LibrarySolution.TextInputType m_TextInputType) {
            ASCiiMODE = true;
            TextInputType = m_TextInputType;
            switch (TextInputType) {
                case LibrarySolution.TextInputType.BitmapFont:
                    if(rbVector.IsEnabled) rbVector.Visibility = Visibility.Visible;
                    if(rbBitmap.IsEnabled) rbBitmap.Visibility = Visibility.Visible;
                    if (rbVector.IsChecked == true) RefreshVector();
                    else RefreshBitmap();
                    break;
                case LibrarySolution.TextInputType.ASCiiMode:
                    if (rbBitmap.IsEnabled) {
                        rbBitmap.Visibility = Visibility.Hidden;
                        // An already-checked vector button gets a direct refresh, because setting
                        // IsChecked again would raise no Checked event.
                        if (rbVector.IsChecked == true) RefreshVector();
                        else rbVector.IsChecked = true;
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Marks the Return key-up as handled in the handler attached to the text boxes, so later
        /// handlers on the routed event do not act on it.
        /// </summary>
        private void TextboxEx_KeyUp(object sender, KeyEventArgs e) {
            if (e.Key == Key.Return) {
                e.Handled = true;
            }
        }
    }
}
