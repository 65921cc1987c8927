/*
 * Lets the user edit how a text item is displayed (vector or bitmap font, sizes, stretch, colors,
 * alignment, margins, blink) and, in the full mode, which text it carries, writing every edit
 * straight into the CharDisplay and CharData objects handed to Load. The public SET_* methods read
 * ReferenceStruct limits into fields and control layouts; they take effect only if they run before
 * Load or SETASCiiMODE, because those calls build the dropdowns from the fields the setters
 * narrow. Load picks the font kind, and RefreshVector or RefreshBitmap then shows the matching
 * panel and wires its controls through VectorSetting and VectorFontLoad or BitmapSetting and
 * BitmapFontLoad. Each wiring pass replaces the controls' handlers with new closures bound to the
 * current model objects. A handler that changes a value first takes a snapshot of the model
 * through CopyHwCommStruct and passes it to EventPropertyCharDisplayChanged or
 * EventPropertyCharDataChanged as the before state.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using LibrarySolution;
using sydetro;
using sydetro.Type;
using sydetro.Wpf.Tool.UI;
using MahApps.Metro.Controls;
using GraphicDrawingPannelLibrary;
using static sydetro.iasm;
using DrawData = GraphicDrawingPannelLibrary.ShapeEx;
using InputMode = sydetro.Type.InputMode;

namespace ClientSolution
{
    /// <summary>
    /// UserProper_CharDisplaySetting.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class UserProper_CharDisplaySetting : System.Windows.Controls.UserControl
    {
        #region [이벤트]
        /// <summary>
        /// 프로퍼티 값을 확인하는 이벤트
        /// </summary>
        /// <param name="BeforeData"></param>
        private void FireEventPropertyChanged(CharDisplay BeforeData)
        {
            // Listeners receive only the before state; the after state is whatever DataDisplay
            // holds when they run. The handlers in this class write the new value before they call
            // this, except the blink hook, whose ordering is decided by the blink control. With no
            // delegate assigned the call does nothing, so edits still reach the model but nobody
            // is told.
            if (EventPropertyCharDisplayChanged != null)
                EventPropertyCharDisplayChanged(BeforeData);
        }
        /// <summary>
        /// 프로퍼티 값 확인하는 이벤트
        /// </summary>
        /// <param name="BeforeData"></param>
        private void FireEventPropertyCharDataChanged(CharData BeforeData)
        {
            // Same contract for the text content: the argument is a CharData snapshot taken before
            // the edit, and Data already holds the edited value when the delegate runs. It is
            // fired from the static-text handlers and from the two table-selection dialogs.
            if (EventPropertyCharDataChanged != null)
                EventPropertyCharDataChanged(BeforeData);
        }
        #endregion
        /// <summary>
        /// The drawing item whose RefreshItem is called from the color text handlers, so the item
        /// is refreshed while a color picker is still open. Load sets it; a color edit arriving
        /// before Load would find it null.
        /// </summary>
        DrawData item = null;
        MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;
        /// <summary>
        /// Plain public delegate fields rather than events, so an owner can assign them with = and
        /// thereby replace an earlier handler. Both are invoked synchronously on the UI thread from
        /// inside the control handlers.
        /// </summary>
        public System.Action<CharDisplay> EventPropertyCharDisplayChanged = null;
        public System.Action<CharData> EventPropertyCharDataChanged = null;
        MainDraw DrawPannel;
        /// <summary>
        /// When false, VectorListCreate and BitmapListCreate collapse the text-table grids no
        /// matter which types are allowed, so only the display settings remain visible even in ALL
        /// mode.
        /// </summary>
        public bool isTextItem = true;
        /// <summary>
        /// Item Display 정보를 확인한다. 
        /// </summary>
        public List<CharDataType> AddItemText = null;

        /// <summary>
        /// Editing scope chosen by the caller of Load. OnlyDisplay hides grtable and wires only
        /// font appearance; ALL also shows the text-type combo, the static text box and the table
        /// buttons, and uses Data as well as DataDisplay.
        /// </summary>
        public enum CharDisplayType
        { 
            OnlyDisplay,
            ALL
        }
        /// <summary>
        /// Set by Load and read again by RefreshVector and RefreshBitmap each time the font-type
        /// combo triggers a refresh, so those refreshes follow the mode Load was given.
        /// </summary>
        CharDisplayType Ctype = CharDisplayType.ALL;

        /// <summary>
        /// Display settings object owned by the caller; edits are written into it in place, and its
        /// VectorFont, BitmapFont and Blink parts are created on demand when null.
        /// </summary>
        CharDisplay DataDisplay;
        /// <summary>
        /// Text content object; only the ALL path touches it, creating its Vector or Bitmap part
        /// when missing and storing the text type, static text and table keys there.
        /// </summary>
        CharData Data;
        /// <summary>
        /// Stored by SETASCiiMODE; VectorFontLoad consults it only when ASCiiMODE is set.
        /// </summary>
        TextInputType TextInputType;

        /// <summary>
        /// 지금은 일단 생성자를 이용해서 동작합니다.
        /// </summary>
        public UserProper_CharDisplaySetting()
        {
            // Only creates the XAML controls; nothing is bound to data until Load runs.
            InitializeComponent();
        }

        /// <summary>
        /// Set by SET_CHAR_BASE_FONTTYPE when the reference data leaves out a font kind; Load then
        /// omits that entry from the font-type list. Both start false, so without a reference every
        /// kind the machine supports is offered.
        /// </summary>
        bool isRefRemoveVector = false;
        bool isRefRemoveBitmap = false;

        ProjectData PData;
        /// <summary>
        /// Inclusive lower and upper bounds for typed vector font sizes. SET_CHAR_VETOR_FONTSIZE
        /// can replace them, and the size handler in VectorFontLoad ignores any value outside them
        /// instead of storing it.
        /// </summary>
        double[] VectorFontSizeArea = new double[2] { 1, 628 };
        /// <summary>
        /// Preset sizes for the size dropdown. SET_CHAR_VETOR_FONTSIZE removes the entries outside
        /// the bounds from this list in place, so a later call with a wider range does not bring
        /// them back for this instance.
        /// </summary>
        List<int> VectorFontSizeList = new List<int>() { 5, 6, 7, 8, 9, 10, 12, 14, 16, 18, 20, 22, 25, 30, 32, 48, 56, 60, 100, 120, 200, 300, 500, 628 };
        /// <summary>
        /// Inclusive bounds for horizontal stretch, used exactly like the size bounds but parsed as
        /// unsigned integers.
        /// </summary>
        double[] VectorFontStrechArea = new double[2] { 10, 600 };
        /// <summary>
        /// Preset stretch values; filtered in place by SET_CHAR_VETOR_FONTHSTRECH in the same way
        /// the size presets are filtered.
        /// </summary>
        List<int> VectorFontStrechList = new List<int>() { 10, 50, 80, 100, 120, 150, 200, 250, 600 };

        /// <summary>
        /// Alignment option lists are kept separately for vector and bitmap so the vector and
        /// bitmap reference setters can narrow each one independently through RefTrans_Enum; the
        /// combos read these fields at load time.
        /// </summary>
        List<NameValue> VectorHori = COMMCODEINFO.GetCommCodeListNameValue(typeof(HAlign));
        List<NameValue> VectorVerti = COMMCODEINFO.GetCommCodeListNameValue(typeof(VAlign));
        List<NameValue> BitmapVerti = COMMCODEINFO.GetCommCodeListNameValue(typeof(VAlign));
        List<NameValue> BitmapHori = COMMCODEINFO.GetCommCodeListNameValue(typeof(HAlign));
        /// <summary>
        /// [EN/국문]/[문자폰트]를 일관성있게보이기위해 사용합니다. 현재는 ASCii가 사용
        /// </summary>
        bool ASCiiMODE = false;

        /// <summary>
        /// 내부 User_Properti를 이용해 Load할때 사용하는 함수
        /// </summary>
        /// <param name="m_item"></param>
        /// <param name="m_PData"></param>
        /// <param name="m_CharData"></param>
        /// <param name="m_Data"></param>
        public void Load(DrawData m_item, ProjectData m_PData, CharDisplay m_CharData, CharData m_Data, CharDisplayType m_Ctype, bool isCommonEffect = true)
        {            
            // Load keeps references to the caller's objects rather than copies, so every later
            // edit made in this control changes them directly.
            item = m_item;
            PData = m_PData;
            DataDisplay = m_CharData;
            Data = m_Data;

            Ctype = m_Ctype;
            // Here only grtable visibility depends on the mode; the vector and bitmap sub-panels
            // are switched later by RefreshVector and RefreshBitmap.
            switch (Ctype)
            {
                case CharDisplayType.OnlyDisplay:
                    // 디스플레이만 보여줌
                    grtable.Visibility = System.Windows.Visibility.Collapsed;
                    break;
                case CharDisplayType.ALL:
                    // 디스플레이, 문자테이블 보여줌
                    grtable.Visibility = System.Windows.Visibility.Visible;
                    break;
            }

            // Font-type combo values are the NameValue values as text. In the ALL case the handler
            // treats "0" as vector and any other text as bitmap, so the bitmap entry keeps value 1
            // even when the vector entry is left out.
            List<NameValue> info = new List<NameValue>();
            // The machine's font kind decides whether the user can switch kinds. Only the ALL case
            // installs a handler on the combo; single-kind machines force FontType and refresh
            // once, with no change event.
            switch (PData.TargetMachine.ReferenceComm.FontKind)
            {
                case ModelFontKinds.ALL:
                    if (!isRefRemoveVector)
                        info.Add(new NameValue(Module.GetAppResource("__SYS_0592", "벡터 폰트"), 0));
                    if (!isRefRemoveBitmap)
                        info.Add(new NameValue(Module.GetAppResource("__SYS_0107", "비트맵 폰트"), 1));
                    txtexFontType.ListData = info;
                    // Changing the font kind rewires the whole panel. The before snapshot is taken
                    // only while this control is visible, so a selection made while it is hidden,
                    // such as the initial one below if Load runs before the control is shown,
                    // refreshes the panel but fires no change event.
                    txtexFontType.EventTextChanged = (ex) =>
                    {
                        if (ex.Text == "0")
                        {
                            CharDisplay info_before = null;
                            if (this.IsVisible)
                            {
                                info_before = new CharDisplay();
                                info_before = iasm.Convert.CopyHwCommStruct<CharDisplay>(DataDisplay);
                            }
                            // RefreshVector itself sets FontType to Vector, so the snapshot taken
                            // above is the only record of the previous kind that listeners get.
                            RefreshVector();
                            if (info_before != null)
                                FireEventPropertyChanged(info_before);
                        }
                        else
                        {
                            CharDisplay info_before = null;
                            if (this.IsVisible)
                            {
                                info_before = new CharDisplay();
                                info_before = iasm.Convert.CopyHwCommStruct<CharDisplay>(DataDisplay);
                            }
                            RefreshBitmap();
                            if (info_before != null)
                                FireEventPropertyChanged(info_before);
                        }
                    };

                    // Setting Text here runs the handler just assigned, which performs the first
                    // refresh. If FontType is neither Vector nor Bitmap no Text is set, and no
                    // panel is wired until the user picks a kind.
                    if (DataDisplay.FontType == FontTypes.Vector)
                        txtexFontType.Text = "0";
                    else if (DataDisplay.FontType == FontTypes.Bitmap)
                        txtexFontType.Text = "1";

                    break;
                case ModelFontKinds.Vector:
                    if (!isRefRemoveVector)
                        info.Add(new NameValue(Module.GetAppResource("__SYS_0592", "벡터 폰트"), 0));
                    txtexFontType.ListData = info;
                    // FontType is forced without a change event, and the refresh that follows
                    // wires the vector panel. This runs even when isRefRemoveVector has left the
                    // list empty.
                    DataDisplay.FontType = FontTypes.Vector;
                    RefreshVector();
                    break;
                case ModelFontKinds.Bitmap:
                    if (!isRefRemoveBitmap)
                        info.Add(new NameValue(Module.GetAppResource("__SYS_0107", "비트맵 폰트"), 0));
                    txtexFontType.ListData = info;
                    DataDisplay.FontType = FontTypes.Bitmap;
                    RefreshBitmap();
                    break;
            }

            // When isCommonEffect is false the blink editor is hidden and DataDisplay.Blink is
            // left as it is, even if it is null.
            if (isCommonEffect)
            {
                // 공통임..
                if (DataDisplay.Blink == null)
                    DataDisplay.Blink = new BlinkSetting();
                CommomBlink.Visibility = System.Windows.Visibility.Visible;
                CommomBlink.Load(DataDisplay.Blink);
                // The snapshot takes DataDisplay as it is now and swaps in Before, the blink
                // settings the blink control reports as prior to its edit, so listeners get a full
                // CharDisplay whose blink part is the old one. Blink changes are ignored while
                // this control is not loaded.
                CommomBlink.EventPropertyChanged = (Before) =>
                {
                    if (!this.IsLoaded) return;
                    CharDisplay info_before = new CharDisplay();
                    info_before = iasm.Convert.CopyHwCommStruct<CharDisplay>(DataDisplay);
                    info_before.Blink = Before;
                    FireEventPropertyChanged(info_before);
                };
            }
            else
            {
                CommomBlink.Visibility = System.Windows.Visibility.Collapsed;
            }
        }

        #region [Vector]
        /// <summary>
        /// Vector Refresh
        /// </summary>
        private void RefreshVector()
        {
            // FontType is set first so that the model records the kind shown in the panel, even
            // when the refresh was not started from the font-type combo.
            DataDisplay.FontType = FontTypes.Vector;
            switch (Ctype)
            {
                case CharDisplayType.OnlyDisplay:
                    // Missing sub-objects are created here so the loaders never see null; the new
                    // objects become part of the caller's model without any change event.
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

                    // The grids are made visible before VectorSetting runs, because
                    // VectorListCreate inside it may collapse grVectorTable again; in the reverse
                    // order the grid would stay visible even when no type needs it.
                    grVectorTable.Visibility = System.Windows.Visibility.Visible;
                    grBitmapTable.Visibility = System.Windows.Visibility.Collapsed;

                    spVectorFontInfo.Visibility = System.Windows.Visibility.Visible;
                    spBitmapFontInfo.Visibility = System.Windows.Visibility.Collapsed;

                    VectorSetting(Data.Vector, DataDisplay.VectorFont, Ctype);
                    break;
            }
        }

        /// <summary>
        /// 마지막 보여지는 데이터를 갱신한다.
        /// </summary>
        /// <returns></returns>
        private List<NameValue> VectorListCreate()
        {
            // Builds the text-type list in AddItemText order by matching each requested type
            // against the CharDataType code list. Requested types with no matching code are
            // dropped, and a type repeated in AddItemText appears twice. With AddItemText null the
            // list stays empty and the table grid is collapsed further down.
            List<NameValue> TextTypeList = new List<NameValue>();
            List<NameValue> CharType = COMMCODEINFO.GetCommCodeListNameValue(typeof(CharDataType));
            if (AddItemText != null)
            {
                // Inside this loop item is the loop variable of type CharDataType, which hides the
                // DrawData field of the same name.
                foreach (var item in AddItemText)
                {
                    foreach (NameValue data in CharType)
                    {
                        if (data.Value.ToInteger() == item.ToInteger())
                        {
                            TextTypeList.Add(data);
                            break;
                        }
                    }
                }
            }

            // VertorDataTypes, set by SET_CHAR_VETOR_DATATYPE, narrows the list; null or empty
            // means no restriction. Example: AddItemText = Static, Language, Variable with
            // VertorDataTypes = Static, Variable leaves Static, Variable, in the AddItemText
            // order.
            if (VertorDataTypes != null)
            {
                if (VertorDataTypes.Count != 0)
                {
                    // After RemoveAt the index is stepped back so the element that slides into
                    // slot i is checked as well; without it, two disallowed types in a row would
                    // leave the second one in place.
                    for (int i = 0; i < TextTypeList.Count; i++)
                    {
                        if (VertorDataTypes.Exists((data) => data.Value == TextTypeList[i].Value) == false)
                        {
                            TextTypeList.RemoveAt(i);
                            i--;
                            continue;
                        }
                    }
                }
            }

            // This only ever collapses grVectorTable. It stays visible when there are two or more
            // types, or a single Static or Language type; a single Variable, Pattern or Reserved
            // type, an empty list, or isTextItem false hides it.
            if (isTextItem)
            {
                if (TextTypeList.Count == 1)
                {
                    if (TextTypeList[0].Value == ((int)CharDataType.Variable).ToString() || TextTypeList[0].Value == ((int)CharDataType.Pattern).ToString() || TextTypeList[0].Value == ((int)CharDataType.Reserved).ToString())
                    {
                        grVectorTable.Visibility = Visibility.Collapsed;
                    }
                }
                else if(TextTypeList.Count ==0)
                {
                    grVectorTable.Visibility = Visibility.Collapsed;
                }
            }
            else
            {
                grVectorTable.Visibility = Visibility.Collapsed;
            }
            return TextTypeList;
        }
        /// <summary>
        /// In OnlyDisplay it just loads the font panel. In ALL it first detaches the static-text
        /// and type handlers and blanks their text, so the reset does not run closures still bound
        /// to earlier model objects, then installs a new type handler; selecting a type is what
        /// calls VectorFontLoad.
        /// </summary>
        private void VectorSetting(VectorFontData info_Data, VectorFontDisplay info_Display, CharDisplayType CharType)
        {
            switch (CharType)
            {
                case CharDisplayType.OnlyDisplay:
                    VectorFontLoad(info_Display);
                    break;
                case CharDisplayType.ALL:
                    Vector_StaticText.EventTextChanged = null;
                    Vector_StaticText.Text = "";

                    Vector_CharType.EventTextChanged = null;
                    Vector_CharType.Text = "";

                    Vector_CharType.ListData = VectorListCreate();
                    Vector_CharType.EventTextChanged = (e) =>
                    {
                        // The chosen type is written to the model without a change event; only the
                        // text and font edits that follow from it are reported to listeners.
                        info_Data.DataType = (CharDataType)(e.Text.ToInteger());
                        switch (info_Data.DataType)
                        {
                            case CharDataType.Language:
                                btnVectorTable.IsEnabled = true;
                                Vector_StaticText.IsEnabled = false;
                                Vector_StaticText.ControlBackGround = System.Windows.Media.Brushes.Transparent;
                                // Language text is looked up from the vector table key and row
                                // index stored by btnVectorTable_Click; the static text box
                                // becomes read-only display, and the font name combo is disabled
                                // as well.
                                Vector_StaticText.Text = LanguageFunc.FindResourceData(PData, info_Data.VectorTableKey, info_Data.VetorTableIndexKey);
                                Vector_FontName.IsEnabled = false;
                                break;
                            case CharDataType.Static:
                            case CharDataType.Variable:
                            case CharDataType.Pattern:
                            case CharDataType.Reserved:
                                btnVectorTable.IsEnabled = false;
                                Vector_StaticText.IsEnabled = true;
                                Vector_StaticText.ControlBackGround = System.Windows.Media.Brushes.Transparent;
                                Vector_StaticText.Text = info_Data.StaticText;
                                Vector_FontName.IsEnabled = true;
                                break;
                        }
                        // The font panel is reloaded after every type change, which rebinds all
                        // font controls to info_Display.
                        VectorFontLoad(info_Display);
                    };
                    // Setting Text runs the handler above, which loads the font panel. If the
                    // stored type is not offered, the first entry is chosen and written into
                    // DataType; for example, a stored Language type with a list of Static,
                    // Variable becomes Static. With an empty list no Text is set, so
                    // VectorFontLoad is called directly.
                    if (Vector_CharType.ListData != null && Vector_CharType.ListData.Count != 0)
                    {
                        if (Vector_CharType.ListData.Exists((data) => data.Value.ToInteger() == info_Data.DataType.ToInteger()))
                            Vector_CharType.Text = info_Data.DataType.ToInteger().ToString();
                        else
                            Vector_CharType.Text = Vector_CharType.ListData[0].Value;
                    }
                    else
                    {
                        VectorFontLoad(info_Display);
                    }

                    // 스태틱테스트 입력
                    Vector_StaticText.EventTextChanged = (e) =>
                    {
                        if (!this.IsLoaded) return;
                        
                        // This handler is attached only after the type selection above, so the
                        // text that the type handler put into Vector_StaticText during this pass
                        // is not copied back into StaticText. An edit fires with a snapshot of the
                        // whole CharData, not just its vector part.
                        string change = e.Text;
                        if (change != info_Data.StaticText)
                        {
                            CharData data_before = new CharData();
                            data_before = iasm.Convert.CopyHwCommStruct<CharData>(Data);
                            info_Data.StaticText = change;
                            FireEventPropertyCharDataChanged(data_before);
                        }
                    };
                    // Only Static shows the stored StaticText here; Variable, Pattern and Reserved
                    // already got it from the type handler, and Language keeps the resource text.
                    // Since the value equals StaticText, the handler just attached fires no event.
                    if (info_Data.DataType == CharDataType.Static)
                        Vector_StaticText.Text = info_Data.StaticText;
                    break;
            }
        }
        /// <summary>
        /// Needs both the project's vector font tables and its vector language info list to be
        /// non-empty; otherwise only a message box appears. The picker opens modally, owned by this
        /// control's window and positioned on the current key and row, and only an OK result (true)
        /// changes the model; Cancel or closing leaves Data untouched.
        /// </summary>
        private void btnVectorTable_Click(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (PData.AllResource.VectorFontTables.Count == 0 || PData.CommonSetting.ResoruceSetting.VectorFontTableLangInfos.Count == 0)
            {
                sydetro.Type.MessageBoxEx.Show(Module.GetAppResource("__SYS_0593", "다국어 테이블이 존재 하지 않습니다."), MessageBoxButton.OK, MessageBoxImage.None);
            }
            else
            {
                FrmLanguageSelected currentWindow = new FrmLanguageSelected();
                currentWindow.Owner = Window.GetWindow(this);
                currentWindow.Load(PData, FrmLanguageSelected.FontTypes.Vector, Data.Vector.VectorTableKey, Data.Vector.VetorTableIndexKey);
                bool? result = currentWindow.ShowDialog();
                if (result == true)
                {
                    CharData data_before = new CharData();
                    data_before = iasm.Convert.CopyHwCommStruct<CharData>(Data);
                    // The snapshot is taken before the row index and key are written; the text box
                    // then shows the string resolved from the new pair, and the CharData event
                    // fires last.
                    Data.Vector.VetorTableIndexKey = currentWindow.CurrentRowIndex;
                    Data.Vector.VectorTableKey = currentWindow.CurrentKey;

                    Vector_StaticText.Text = LanguageFunc.FindResourceData(PData, Data.Vector.VectorTableKey, Data.Vector.VetorTableIndexKey);
                    FireEventPropertyCharDataChanged(data_before);
                }
            }
        }

        /// <summary>
        /// 벡터 정보를 입력한다.
        /// </summary>
        /// <param name="info"></param>
        private void VectorFontLoad(VectorFontDisplay info)
        {
            #region [폰트명]
            // In ASCii mode with Alphabet input the font name combo lists the project's
            // display-input fonts as "language-font" labels whose values are list positions, and
            // the choice is stored as IMEIndex rather than as FontName.
            if (ASCiiMODE && this.TextInputType == TextInputType.Alphabet)
            {
                List<NameValue> FontVectorValue = new List<NameValue>();
                Vector_FontName.TextInputMode = InputMode.Label | InputMode.Combo;

                for (int i = 0; i < PData.CommonSetting.ResoruceSetting.LangDisplayInputFont.Count; i++)
                {
                    LanguageInfo curLang = PData.CommonSetting.ResoruceSetting.LangDisplayInputFont[i];
                    string langName = LanguageFunc.FindLanguageVectorDisplayName(curLang.Lang);
                    FontVectorValue.Add(new NameValue(langName + "-" + curLang.FontName, i));
                }
                Vector_FontName.ListData = FontVectorValue;

                Vector_FontName.EventTextChanged = (e) =>
                {
                    if (!this.IsLoaded) return;
                    int curIndex = e.Text.ToInteger();
                    // Index 0 is never written: picking the first entry leaves IMEIndex as it was
                    // and fires nothing, while any other position is stored and reported.
                    if (curIndex != 0)
                    {
                        CharDisplay info_before = new CharDisplay();
                        info_before = iasm.Convert.CopyHwCommStruct<CharDisplay>(DataDisplay);
                        info.IMEIndex = curIndex;
                        FireEventPropertyChanged(info_before);
                    }
                };
                // If IMEIndex matches no position the first entry is shown, but by the rule above
                // that selection changes nothing in the model.
                if (FontVectorValue.Count != 0)
                {
                    bool isSelected = false;
                    foreach (var it in FontVectorValue)
                    {
                        if (it.Value.ToInteger() == info.IMEIndex)
                        {
                            isSelected = true;
                            break;
                        }
                    }
                    if (isSelected)
                        Vector_FontName.Text = info.IMEIndex.ToString();
                    else
                        Vector_FontName.Text = FontVectorValue[0].Value.ToString();
                }
            }           
            else
            {
                // Outside ASCii mode the combo is limited to the machine's vector fonts, and the
                // chosen name is stored in FontName.
                Vector_FontName.OnlyFontListView = PData.TargetMachine.ReferenceComm.VectorFonts;
                Vector_FontName.TextInputMode = InputMode.Combo | InputMode.Language;
                Vector_FontName.EventTextChanged = (e) =>
                {
                    if (!this.IsLoaded) return;
                    string change = e.Text;
                    if (change != info.FontName)
                    {
                        CharDisplay info_before = new CharDisplay();
                        info_before = iasm.Convert.CopyHwCommStruct<CharDisplay>(DataDisplay);
                        info.FontName = change;
                        FireEventPropertyChanged(info_before);
                    }
                };
                // An empty FontName is filled with the machine's first vector font without a
                // change event; when the machine lists no vector fonts it stays empty.
                if (info.FontName.IsNullOrEmpty())
                {
                    if (PData.TargetMachine.ReferenceComm.VectorFonts.Count != 0)
                        info.FontName = PData.TargetMachine.ReferenceComm.VectorFonts[0];
                }
                Vector_FontName.Text = info.FontName;
            }
            #endregion
            #region [폰트 사이즈]

            #region [ListConvert]
            // The size dropdown is rebuilt from VectorFontSizeList on every load, so limits
            // applied by SET_CHAR_VETOR_FONTSIZE after this point show only from the next load on.
            List<NameValue> FontSizeValues = new List<NameValue>();
            foreach (int data in VectorFontSizeList)
            {
                string cData = data.ToString();
                FontSizeValues.Add(new NameValue(cData, cData));
            }
            #endregion

            // ForceFontChange is local to this load and shared by the two closures below; it lets
            // the focus-loss handler put the stored size back without that restore being handled
            // as a new edit.
            bool ForceFontChange = false;
            // Text search is turned off so that typing a size such as 1 is not completed to a
            // preset that starts with the same digit, such as 10.
            Vector_FontSize.Control_ComboBox.IsTextSearchEnabled = false;
            Vector_FontSize.ListData = FontSizeValues;
            Vector_FontSize.EventTextChanged = (e) =>
            {
                if (!this.IsLoaded) return;
                if (info == null) return;

                if (ForceFontChange)
                {
                    ForceFontChange = false;
                    return;
                }

                // Out-of-range text is ignored but left in the box until focus leaves. Example
                // with bounds 1 and 628: typing 700 returns here without touching FontSizes, and
                // the focus-loss handler then puts the stored size back.
                double change = e.Text.ToDouble();
                if (change < VectorFontSizeArea[0])
                    return;
                if (VectorFontSizeArea[1] < change)
                    return;
                if (change != info.FontSizes)
                {
                    CharDisplay info_before = new CharDisplay();
                    info_before = iasm.Convert.CopyHwCommStruct<CharDisplay>(DataDisplay);
                    info.FontSizes = change;
                    FireEventPropertyChanged(info_before);
                }
            };
            // On focus loss a value below or above the bounds is replaced by the stored size. The
            // flag is set first, so the text-changed call caused by the restore only clears it and
            // returns, and no event fires.
            Vector_FontSize.EventLostFoucs = (e) =>
            {

                double change = e.Text.ToDouble();
                if (change < VectorFontSizeArea[0])
                {
                    ForceFontChange = true;
                    Vector_FontSize.Text = info.FontSizes.ToString();
                }
                else if (VectorFontSizeArea[1] < change)
                {
                    ForceFontChange = true;
                    Vector_FontSize.Text = info.FontSizes.ToString();
                }
            };
            // The initial Text goes through the handler; being equal to FontSizes, it stores and
            // fires nothing.
            Vector_FontSize.Text = info.FontSizes.ToString();
            #endregion
            #region [폰트 스트레치]


            #region [ListConvert]
            List<NameValue> FontStrechedValues = new List<NameValue>();
            foreach (int data in VectorFontStrechList)
            {
                string cData = data.ToString();
                FontStrechedValues.Add(new NameValue(cData, cData));
            }
            #endregion

            Vector_HStretch.Control_ComboBox.IsTextSearchEnabled = false;
            Vector_HStretch.ListData = FontStrechedValues;
            Vector_HStretch.Unit = Vector_HStretch.Unit;
            // Stretch uses the same guard and restore pattern as size, with VectorFontStrechArea
            // as bounds and the text parsed as an unsigned integer. Example with bounds 10 and
            // 600: typing 5 is ignored, and leaving the box restores the stored FontHStretch.
            bool ForceFontStrechChange = false;
            Vector_HStretch.EventTextChanged = (e) =>
            {
                if (!this.IsLoaded) return;
                if (info == null) return;

                if (ForceFontStrechChange)
                {
                    ForceFontStrechChange = false;
                    return;
                }
                uint change = e.Text.ToUInteger();
                if (VectorFontStrechArea[1] < change)
                    return;
                if (change < VectorFontStrechArea[0])
                    return;

                if (change != info.FontHStretch)
                {
                    CharDisplay info_before = new CharDisplay();
                    info_before = iasm.Convert.CopyHwCommStruct<CharDisplay>(DataDisplay);
                    info.FontHStretch = change;
                    FireEventPropertyChanged(info_before);
                }
            };
            Vector_HStretch.EventLostFoucs = (e) =>
            {
                uint change = e.Text.ToUInteger();
                if (VectorFontStrechArea[1] < change)
                {
                    ForceFontStrechChange = true;
                    Vector_HStretch.Text = info.FontHStretch.ToString();
                }
                else if (change < VectorFontStrechArea[0])
                {
                    ForceFontStrechChange = true;
                    Vector_HStretch.Text = info.FontHStretch.ToString();
                }
            };
            Vector_HStretch.Text = info.FontHStretch.ToString();
            #endregion
            #region [폰트 색상]
            // SETColorSelectedMode picks the picker mode from the project settings. The open and
            // close hooks are installed only for the two color-selector modes; in any other mode
            // just the text handler applies, which stores the color but fires no change event.
            UIControlFunc.SETColorSelectedMode(Vector_ForeColor, PData);
            // BeforeForeColor is captured by both hooks: opening the picker records the current
            // color, and closing fires one event whose snapshot carries that color, so a whole
            // picker session produces one before state instead of one per intermediate color.
            System.Drawing.Color BeforeForeColor = info.ForeColor;
            if (Vector_ForeColor.TextInputMode == InputMode.ColorSelectorBlackWhite)
            {
                Vector_ForeColor.Control_ColorPicker.EventOpen = (ex) =>
                {
                    BeforeForeColor = info.ForeColor;
                };
                Vector_ForeColor.Control_ColorPicker.EventClose = (ex) =>
                {
                    CharDisplay info_before = new CharDisplay();
                    info_before = iasm.Convert.CopyHwCommStruct<CharDisplay>(DataDisplay);
                    // At close the snapshot already holds the new color, so its foreground is
                    // overwritten with the color recorded when the picker opened.
                    info_before.VectorFont.ForeColor = BeforeForeColor;
                    FireEventPropertyChanged(info_before);
                };
            }
            else if (Vector_ForeColor.TextInputMode == InputMode.ColorSelector)
            {
                Vector_ForeColor.Control_ColorPicker.EventOpen = (ex) =>
                {
                    BeforeForeColor = info.ForeColor;
                };
                Vector_ForeColor.Control_ColorPicker.EventClose = (ex) =>
                {
                    CharDisplay info_before = new CharDisplay();
                    info_before = iasm.Convert.CopyHwCommStruct<CharDisplay>(DataDisplay);
                    info_before.VectorFont.ForeColor = BeforeForeColor;
                    FireEventPropertyChanged(info_before);
                };
            }

            // Each intermediate color is stored and the item refreshed with no event; the change
            // is reported by the close hook instead. Edits are ignored while the control is not
            // loaded.
            Vector_ForeColor.EventTextChanged = (ex) =>
            {
                if (!this.IsLoaded) return;
                info.ForeColor = ex.Text.ToStringARGBToColor();
                item.RefreshItem();
            };
            // The initial color is set through the handler; if the control is not loaded yet, the
            // handler returns and the model is untouched.
            Vector_ForeColor.Text = sydetro.ExtensionDrawing.ToSystemColorTransMediaColor(info.ForeColor);


            UIControlFunc.SETColorSelectedMode(Vector_BackColor, PData);
            // The background color uses the same open and close capture as the foreground, with
            // its own captured variable.
            System.Drawing.Color BeforeBackColor = info.BackColor;
            if (Vector_BackColor.TextInputMode == InputMode.ColorSelectorBlackWhite)
            {
                Vector_BackColor.Control_ColorPicker.EventOpen = (ex) =>
                {
                    BeforeBackColor = info.BackColor;
                };
                Vector_BackColor.Control_ColorPicker.EventClose = (ex) =>
                {
                    CharDisplay info_before = new CharDisplay();
                    info_before = iasm.Convert.CopyHwCommStruct<CharDisplay>(DataDisplay);
                    info_before.VectorFont.BackColor = BeforeBackColor;
                    FireEventPropertyChanged(info_before);
                };
            }
            else if (Vector_BackColor.TextInputMode == InputMode.ColorSelector)
            {
                Vector_BackColor.Control_ColorPicker.EventOpen = (ex) =>
                {
                    BeforeBackColor = info.BackColor;
                };
                Vector_BackColor.Control_ColorPicker.EventClose = (ex) =>
                {
                    CharDisplay info_before = new CharDisplay();
                    info_before = iasm.Convert.CopyHwCommStruct<CharDisplay>(DataDisplay);
                    info_before.VectorFont.BackColor = BeforeBackColor;
                    FireEventPropertyChanged(info_before);
                };
            }
            Vector_BackColor.EventTextChanged = (ex) =>
            {
                if (!this.IsLoaded) return;
                info.BackColor = ex.Text.ToStringARGBToColor();
                item.RefreshItem();
            };
            Vector_BackColor.Text = sydetro.ExtensionDrawing.ToSystemColorTransMediaColor(info.BackColor);
            #endregion
            #region [V/H, Blod, Italic, Through, Under, Margin]

            #region[Vertical]
            // VectorVerti may have been narrowed by SET_CHAR_VETOR_VERTI; the combo values are
            // enum integers, cast back to VAlign in the handler.
            Vector_Vertical.ListData = VectorVerti;
            Vector_Vertical.EventTextChanged = (e) =>
            {
                if (!this.IsLoaded) return;
                VAlign change = (VAlign)(e.Text.ToInteger());

                if (change != info.VertialAlign)
                {
                    CharDisplay info_before = new CharDisplay();
                    info_before = iasm.Convert.CopyHwCommStruct<CharDisplay>(DataDisplay);
                    info.VertialAlign = change;
                    FireEventPropertyChanged(info_before);
                }
            };
            Vector_Vertical.Text = info.VertialAlign.ToInteger().ToString();
            #endregion

            #region [Horization]
            // Horizontal alignment mirrors the vertical one, using VectorHori narrowed by
            // SET_CHAR_VETOR_HORI.
            Vector_Horizontal.ListData = VectorHori;
            Vector_Horizontal.EventTextChanged = (e) =>
            {
                if (!this.IsLoaded) return;
                HAlign change = (HAlign)(e.Text.ToInteger());

                if (change != info.HorizontalAlign)
                {
                    CharDisplay info_before = new CharDisplay();
                    info_before = iasm.Convert.CopyHwCommStruct<CharDisplay>(DataDisplay);
                    info.HorizontalAlign = change;
                    FireEventPropertyChanged(info_before);
                }
            };
            Vector_Horizontal.Text = info.HorizontalAlign.ToInteger().ToString();
            #endregion

            #region [Blod]
            // Boolean options are shown as their ToString text and parsed back with ToBool; each
            // fires only when the value actually flips, so setting the initial text reports
            // nothing.
            Vector_Bold.EventTextChanged = (e) =>
            {
                if (!this.IsLoaded) return;
                bool change = e.Text.ToBool();
                if (change != info.FontBold)
                {
                    CharDisplay info_before = new CharDisplay();
                    info_before = iasm.Convert.CopyHwCommStruct<CharDisplay>(DataDisplay);
                    info.FontBold = change;
                    FireEventPropertyChanged(info_before);
                }
            };
            Vector_Bold.Text = info.FontBold.ToString();
            #endregion

            #region [Italic]
            Vector_Italic.EventTextChanged = (e) =>
            {
                if (!this.IsLoaded) return;
                bool change = e.Text.ToBool();
                if (change != info.FontItalic)
                {
                    CharDisplay info_before = new CharDisplay();
                    info_before = iasm.Convert.CopyHwCommStruct<CharDisplay>(DataDisplay);
                    info.FontItalic = change;
                    FireEventPropertyChanged(info_before);
                }
            };
            Vector_Italic.Text = info.FontItalic.ToString();
            #endregion

            #region [Strike]
            Vector_Strike.EventTextChanged = (e) =>
            {
                if (!this.IsLoaded) return;
                bool change = e.Text.ToBool();
                if (change != info.StrikeThought)
                {
                    CharDisplay info_before = new CharDisplay();
                    info_before = iasm.Convert.CopyHwCommStruct<CharDisplay>(DataDisplay);
                    info.StrikeThought = change;
                    FireEventPropertyChanged(info_before);
                }
            };
            Vector_Strike.Text = info.StrikeThought.ToString();
            #endregion

            #region [Underline]
            Vector_Underline.EventTextChanged = (e) =>
            {
                if (!this.IsLoaded) return;
                bool change = e.Text.ToBool();
                if (change != info.UnderLine)
                {
                    CharDisplay info_before = new CharDisplay();
                    info_before = iasm.Convert.CopyHwCommStruct<CharDisplay>(DataDisplay);
                    info.UnderLine = change;
                    FireEventPropertyChanged(info_before);
                }
            };
            Vector_Underline.Text = info.UnderLine.ToString();
            #endregion

            #region [Margin]
            // Margin is a four-entry list in Thickness order: 0 left, 1 top, 2 right, 3 bottom. An
            // empty list is padded with four zeros; a list with one to three entries is not
            // padded, so the indexing below needs at least four entries.
            if (info.Margin.Count == 0)
            {
                for (int i = 0; i < 4; i++)
                    info.Margin.Add(0);
            }
            // The Thickness is used only to read the initial texts; edits write the list entries
            // directly. Example: Margin 2, 4, 6, 8 shows Left 2, Top 4, Right 6, Bottom 8.
            Thickness Margin = new Thickness(info.Margin[0], info.Margin[1], info.Margin[2], info.Margin[3]);

            #region [MarginTop]
            // Top maps to index 1. Each side compares against its own slot, so re-entering an
            // unchanged value fires nothing.
            Vector_MarginTop.EventTextChanged = (e) =>
            {
                if (!this.IsLoaded) return;
                double change = e.Text.ToDouble();
                if (change != info.Margin[1])
                {
                    CharDisplay info_before = new CharDisplay();
                    info_before = iasm.Convert.CopyHwCommStruct<CharDisplay>(DataDisplay);
                    info.Margin[1] = change;
                    FireEventPropertyChanged(info_before);
                }
            };
            Vector_MarginTop.Text = Margin.Top.ToString();
            #endregion

            #region [MarginBottom]
            Vector_MarginBottom.EventTextChanged = (e) =>
            {
                if (!this.IsLoaded) return;
                double change = e.Text.ToDouble();
                if (change != info.Margin[3])
                {
                    CharDisplay info_before = new CharDisplay();
                    info_before = iasm.Convert.CopyHwCommStruct<CharDisplay>(DataDisplay);
                    info.Margin[3] = change;
                    FireEventPropertyChanged(info_before);
                }
            };
            Vector_MarginBottom.Text = Margin.Bottom.ToString();
            #endregion

            #region [MarginRight]
            Vector_MarginRight.EventTextChanged = (e) =>
            {
                if (!this.IsLoaded) return;
                double change = e.Text.ToDouble();
                if (info.Margin[2] != change)
                {
                    CharDisplay info_before = new CharDisplay();
                    info_before = iasm.Convert.CopyHwCommStruct<CharDisplay>(DataDisplay);
                    info.Margin[2] = change;
                    FireEventPropertyChanged(info_before);
                }
            };
            Vector_MarginRight.Text = Margin.Right.ToString();
            #endregion

            #region [MarginLeft]
            Vector_MarginLeft.EventTextChanged = (e) =>
            {
                if (!this.IsLoaded) return;
                double change = e.Text.ToDouble();
                if (change != info.Margin[0])
                {
                    CharDisplay info_before = new CharDisplay();
                    info_before = iasm.Convert.CopyHwCommStruct<CharDisplay>(DataDisplay);
                    info.Margin[0] = change;
                    FireEventPropertyChanged(info_before);
                }
            };
            Vector_MarginLeft.Text = Margin.Left.ToString();
            #endregion
            #endregion
            #endregion
        }
      
        #endregion

        #region [Bitmap]
        /// <summary>
        /// bitmap Refresh
        /// </summary>
        private void RefreshBitmap()
        {
            // Mirrors RefreshVector. In OnlyDisplay the type argument is Static, which the
            // OnlyDisplay branch of BitmapFontLoad does not read.
            DataDisplay.FontType = FontTypes.Bitmap;
            switch (Ctype)
            {
                case CharDisplayType.OnlyDisplay:
                    if (DataDisplay.BitmapFont == null)
                        DataDisplay.BitmapFont = new BitmapFontDisplay();
                    spBitmapFontInfo.Visibility = System.Windows.Visibility.Visible;
                    spVectorFontInfo.Visibility = System.Windows.Visibility.Collapsed;
                    BitmapFontLoad(CharDataType.Static, DataDisplay.BitmapFont, Ctype);
                    break;
                case CharDisplayType.ALL:
                    // grBitmapTable is shown before BitmapSetting runs, so BitmapListCreate can
                    // still collapse it afterwards.
                    grBitmapTable.Visibility = System.Windows.Visibility.Visible;
                    grVectorTable.Visibility = System.Windows.Visibility.Collapsed;

                    spBitmapFontInfo.Visibility = System.Windows.Visibility.Visible;
                    spVectorFontInfo.Visibility = System.Windows.Visibility.Collapsed;

                    if (Data.Bitmap == null)
                        Data.Bitmap = new BitmapFontData();
                    if (DataDisplay.BitmapFont == null)
                        DataDisplay.BitmapFont = new BitmapFontDisplay();

                    BitmapSetting(Data.Bitmap, DataDisplay.BitmapFont, Ctype);
                    break;
            }
        }
        /// <summary>
        /// Same construction as VectorListCreate, filtered by BitmapDataTypes from
        /// SET_CHAR_BITMAP_DATATYPE, and it collapses grBitmapTable under the same conditions:
        /// isTextItem false, an empty list, or a single Variable, Pattern or Reserved type.
        /// </summary>
        private List<NameValue> BitmapListCreate()
        {
            List<NameValue> TextTypeList = new List<NameValue>();
            List<NameValue> CharType = COMMCODEINFO.GetCommCodeListNameValue(typeof(CharDataType));
            if (AddItemText != null)
            {
                foreach (var item in AddItemText)
                {
                    foreach (NameValue data in CharType)
                    {
                        if (data.Value.ToInteger() == item.ToInteger())
                        {
                            TextTypeList.Add(data);
                            break;
                        }
                    }
                }
            }

            if (BitmapDataTypes != null)
            {
                if (BitmapDataTypes.Count != 0)
                {
                    for (int i = 0; i < TextTypeList.Count; i++)
                    {
                        if (BitmapDataTypes.Exists((data) => data.Value == TextTypeList[i].Value) == false)
                        {
                            TextTypeList.RemoveAt(i);
                            i--;
                            continue;
                        }
                    }
                }
            }

            if (isTextItem)
            {
                if (TextTypeList.Count == 1)
                {
                    if (TextTypeList[0].Value == ((int)CharDataType.Variable).ToString() || TextTypeList[0].Value == ((int)CharDataType.Pattern).ToString() || TextTypeList[0].Value == ((int)CharDataType.Reserved).ToString())
                    {
                        grBitmapTable.Visibility = Visibility.Collapsed;
                    }
                }
                else if(TextTypeList.Count ==0)
                {
                    grBitmapTable.Visibility = Visibility.Collapsed;
                }
            }
            else
            {
                grBitmapTable.Visibility = Visibility.Collapsed;
            }

            return TextTypeList;
        }

        /// <summary>
        /// Each type change calls BitmapFontLoad with the new type, which rebinds every bitmap
        /// control. The table button is enabled for Language and disabled for Static; Variable,
        /// Pattern and Reserved leave its state as it was.
        /// </summary>
        private void BitmapSetting(BitmapFontData info_Data, BitmapFontDisplay info_Display, CharDisplayType CharType)
        {
            switch (CharType)
            {
                case CharDisplayType.OnlyDisplay:
                    BitmapFontLoad(info_Data.DataType, info_Display, CharType);
                    break;
                case CharDisplayType.ALL:
                    Bitmap_CharType.ListData = BitmapListCreate();
                    Bitmap_CharType.EventTextChanged = (e) =>
                    {
                        // The type is written without a change event, as in the vector version.
                        info_Data.DataType = (CharDataType)(e.Text.ToInteger());

                        switch (info_Data.DataType)
                        {
                            case CharDataType.Static:
                                Bitmap_Table.IsEnabled = false;
                                break;
                            case CharDataType.Language:
                                Bitmap_Table.IsEnabled = true;
                                break;
                        }
                        BitmapFontLoad(info_Data.DataType, info_Display, CharType);
                    };
                    // As in VectorSetting, setting Text runs the handler, which loads the font
                    // panel; an unoffered stored type is replaced by the first entry, and an empty
                    // list loads the panel directly with the stored type.
                    if (Bitmap_CharType.ListData != null && Bitmap_CharType.ListData.Count != 0)
                    {
                        if (Bitmap_CharType.ListData.Exists((data) => data.Value.ToInteger() == info_Data.DataType.ToInteger()))
                            Bitmap_CharType.Text = info_Data.DataType.ToInteger().ToString();
                        else
                            Bitmap_CharType.Text = Bitmap_CharType.ListData[0].Value;
                    }
                    else
                    {
                        BitmapFontLoad(info_Data.DataType, info_Display, CharType);
                    }

                    // 스태틱 테스트
                    Bitmap_StaticText.EventTextChanged = (e) =>
                    {
                        if (!this.IsLoaded) return;
                        
                        // An edit fires with a whole-CharData snapshot. For Language the box shows
                        // the resource text set by BitmapFontLoad and is disabled there.
                        string change = e.Text;
                        if (change != info_Data.StaticText)
                        {
                            CharData data_before = new CharData();
                            data_before = iasm.Convert.CopyHwCommStruct<CharData>(Data);
                            info_Data.StaticText = change;
                            FireEventPropertyCharDataChanged(data_before);
                        }
                    };
                    // Only Static restores the stored text here; equal to StaticText, the handler
                    // fires nothing.
                    if (info_Data.DataType == CharDataType.Static)
                        Bitmap_StaticText.Text = info_Data.StaticText;
                    break;
            }
        }
        /// <summary>
        /// Bitmap counterpart of btnVectorTable_Click: it checks the bitmap font tables and the
        /// bitmap language list, and resolves the chosen key and row through
        /// FindBitmapResourceData.
        /// </summary>
        private void Bitmap_Table_Click(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (PData.AllResource.BitmapFontTables.Count == 0 || PData.CommonSetting.ResoruceSetting.BitmapFontTableLangs.Count == 0)
            {
                sydetro.Type.MessageBoxEx.Show(Module.GetAppResource("__SYS_0593", "다국어 테이블이 존재 하지 않습니다."), MessageBoxButton.OK, MessageBoxImage.None);
            }
            else
            {
                FrmLanguageSelected currentWindow = new FrmLanguageSelected();
                currentWindow.Owner = Window.GetWindow(this);
                currentWindow.Load(PData, FrmLanguageSelected.FontTypes.Bitmap, Data.Bitmap.BitmapTableKey, Data.Bitmap.BitmapTableIndexKey);
                bool? result = currentWindow.ShowDialog();
                if (result == true)
                {
                    CharData data_before = new CharData();
                    data_before = iasm.Convert.CopyHwCommStruct<CharData>(Data);
                    Data.Bitmap.BitmapTableKey = currentWindow.CurrentKey;
                    Data.Bitmap.BitmapTableIndexKey = currentWindow.CurrentRowIndex;

                    Bitmap_StaticText.Text = LanguageFunc.FindBitmapResourceData(PData, Data.Bitmap.BitmapTableKey, Data.Bitmap.BitmapTableIndexKey);
                    FireEventPropertyCharDataChanged(data_before);
                }
            }
        }
        /// <summary>
        /// Rebinds every bitmap control to info. In OnlyDisplay only font name, sizes and the
        /// fixed-dot and high-quality options are wired, and the method ends there. In ALL, Type
        /// selects either the editable branch or the Language branch, and both then wire colors,
        /// alignment and margins.
        /// </summary>
        private void BitmapFontLoad(CharDataType Type, BitmapFontDisplay info, CharDisplayType CharType)
        {
            // Declared here because the color closures in the ALL case capture and update them.
            System.Drawing.Color BeforeForeColor;
            System.Drawing.Color BeforeBackColor;

            switch (CharType)
            {
                case CharDisplayType.OnlyDisplay: // DisplayOnly
                    {
                        // Flags local to this call and shared by the closures below. Each starts
                        // true and is cleared the first time its handler body runs, so that first
                        // pass behaves differently from later edits.
                        bool isFirstChange = true;
                        bool isFirstFontSizeX = true;
                        bool isFirstFontSizeY = true;

                        // Entries are "language-font" labels whose values are positions in
                        // BitmapFontList, so the handler can index that list with the selected
                        // value.
                        List<NameValue> FontNameValue = new List<NameValue>();
                        for (int i = 0; i < PData.CommonSetting.ResoruceSetting.BitmapFontList.Count; i++)
                        {
                            LanguageInfo curLang = PData.CommonSetting.ResoruceSetting.BitmapFontList[i];
                            string langName = LanguageFunc.FindLanguageBitmapDisplayName(curLang.Lang);
                            FontNameValue.Add(new NameValue(langName + "-" + curLang.FontName, i));
                        }
                        Bitmap_FontName.ListData = FontNameValue;

                        Bitmap_FontName.EventTextChanged = (e) =>
                        {
                            if (!this.IsLoaded) return;
                            // The handler body runs only when the chosen font name differs from
                            // FontName. If the initial selection matches the stored font,
                            // isFirstChange stays true until the first real change of font.
                            LanguageInfo LInfo = PData.CommonSetting.ResoruceSetting.BitmapFontList[e.Text.ToInteger()];

                            string change = LInfo.FontName;
                            if (change != info.FontName)
                            {
                                CharDisplay info_before = new CharDisplay();
                                info_before = iasm.Convert.CopyHwCommStruct<CharDisplay>(DataDisplay);
                                info.FontName = change;
                                info.FontLang = LInfo.Lang;
                                // LangCode 12 turns the input method off for the static text box;
                                // every other code turns it back on.
                                if (LInfo.LangCode == 12)
                                {
                                    InputMethod.SetIsInputMethodEnabled(Bitmap_StaticText.Control_MultiLine, false);
                                }
                                else
                                {
                                    InputMethod.SetIsInputMethodEnabled(Bitmap_StaticText.Control_MultiLine, true);
                                }

                                // CheckFixDotFont decides whether the new font can use fixed-dot
                                // output. Only a mismatch with the stored flag updates both the
                                // flag and the checkbox enablement; otherwise both are left as
                                // they were.
                                bool canBeFixDotFont = FontFunc.CheckFixDotFont(PROJECTDEFINE.BitmapFontInfo, info);
                                if (info.UseFixDotFont != canBeFixDotFont)
                                {
                                    info.UseFixDotFont = canBeFixDotFont;
                                    Bitmap_UseFixDotFont.IsEnabled = canBeFixDotFont;
                                }

                                // The first pass keeps the stored fixed-dot and high-quality
                                // choices and derives the font file from them; any later pass
                                // resets both to false and rebuilds the height list.
                                if (isFirstChange)
                                {
                                    isFirstChange = false;
                                    bool isFirstFogceChange = false;
                                    // Fixed-dot: the file name comes from FineFontFileName with 6
                                    // and 8, and size editing and the high-quality option are
                                    // disabled. isFirstFogceChange records that an option supplied
                                    // the file name.
                                    if (info.UseFixDotFont)
                                    {
                                        isFirstFogceChange = true;
                                        info.FontFileName = FontFunc.FineFontFileName(PROJECTDEFINE.BitmapFontInfo, info, 6, 8);
                                        Bitmap_HighQualityFont.IsEnabled = false;
                                        Bitmap_UseFixDotFont.IsEnabled = true;
                                        Bitmap_FontSizeX.IsEnabled = false;
                                        Bitmap_FontSizeY.IsEnabled = false;

                                        info.UseFixDotFont = true;
                                        Bitmap_UseFixDotFont.Text = "true";
                                    }
                                    else
                                    {
                                        Bitmap_FontSizeX.IsEnabled = true;
                                        Bitmap_FontSizeY.IsEnabled = true;

                                        info.UseFixDotFont = false;
                                        Bitmap_UseFixDotFont.Text = "false";
                                        Bitmap_UseFixDotFont.IsEnabled = false;
                                    }

                                    // High quality takes the file name HighQualityFontCheck
                                    // returns through its ref argument and disables sizes and
                                    // fixed-dot. Example: fixed-dot on and high quality off gives
                                    // the FineFontFileName result, and sizes stay disabled because
                                    // the flag was set.
                                    if (info.HighQualityFont)
                                    {
                                        isFirstFogceChange = true;
                                        Bitmap_HighQualityFont.IsEnabled = true;
                                        string FileName = "";
                                        FontFunc.HighQualityFontCheck(PData, PROJECTDEFINE.BitmapFontInfo, info, ref FileName);
                                        info.FontFileName = FileName;

                                        Bitmap_FontSizeX.IsEnabled = false;
                                        Bitmap_FontSizeY.IsEnabled = false;

                                        info.HighQualityFont = true;
                                        Bitmap_HighQualityFont.Text = "true";
                                        Bitmap_UseFixDotFont.IsEnabled = false;
                                    }
                                    else
                                    {
                                        if (!isFirstFogceChange)
                                        {
                                            Bitmap_FontSizeX.IsEnabled = true;
                                            Bitmap_FontSizeY.IsEnabled = true;
                                        }
                                        info.HighQualityFont = false;
                                        Bitmap_HighQualityFont.Text = "false";
                                        Bitmap_HighQualityFont.IsEnabled = false;
                                    }

                                    // The default file name is applied only when no option
                                    // supplied one, so it does not overwrite the option-derived
                                    // name.
                                    if (!isFirstFogceChange)
                                        FontFunc.DeFaultFontFileName(PROJECTDEFINE.BitmapFontInfo, info);
                                }
                                else
                                {
                                    string strNonMatchFontSize = "";
                                    // The FindBitmapFontSize result for 0 and 8 chooses which of
                                    // the two CreateBitmapFontSizeList variants the height combo
                                    // offers.
                                    if (FontFunc.FindBitmapFontSize(PROJECTDEFINE.BitmapFontInfo, info.FontLang, info.FontName, 0, 8, ref strNonMatchFontSize))
                                        Bitmap_FontSizeY.ListData = FontFunc.CreateBitmapFontSizeList(false);
                                    else
                                        Bitmap_FontSizeY.ListData = FontFunc.CreateBitmapFontSizeList();

                                    // Two-step fallback for SizeY: a value that equals no entry's
                                    // integer becomes 1, and if 1 is not offered either, the first
                                    // entry is used. A fractional SizeY such as 0.5 never equals
                                    // an integer, so it becomes 1 at the first step.
                                    if (!Bitmap_FontSizeY.ListData.Exists((data) => data.Value.ToInteger() == info.SizeY))
                                        info.SizeY = 1;
                                    // Later font changes drop both font-file options and return to
                                    // the default file name, even if they were on before.
                                    info.UseFixDotFont = false;
                                    Bitmap_UseFixDotFont.Text = "false";
                                    Bitmap_UseFixDotFont.IsEnabled = false;
                                    info.HighQualityFont = false;
                                    Bitmap_HighQualityFont.Text = "false";
                                    Bitmap_HighQualityFont.IsEnabled = false;
                                    FontFunc.DeFaultFontFileName(PROJECTDEFINE.BitmapFontInfo, info); 
                                    
                                    Bitmap_FontSizeX.Text = info.SizeX.ToString();
                                    bool FindCheck = false;
                                    foreach (var lData in Bitmap_FontSizeY.ListData)
                                    {
                                        if (lData.Value.ToFloat() == info.SizeY)
                                        {
                                            FindCheck = true;
                                            break;
                                        }
                                    }
                                    if (!FindCheck)
                                    {
                                        if (Bitmap_FontSizeY.ListData.Count != 0)
                                            info.SizeY = Bitmap_FontSizeY.ListData[0].Value.ToFloat();
                                    }
                                    Bitmap_FontSizeY.Text = info.SizeY.ToString();
                                }

                                // The label shows the resulting font file name; the event fires
                                // last, with the snapshot taken before FontName changed.
                                lblfilename.Content = info.FontFileName;
                                FireEventPropertyChanged(info_before);
                            }
                        };
                        // The stored font is found by rebuilding its "language-font" label. If
                        // nothing matches, the first font is selected, which runs the handler and
                        // replaces FontName and FontLang.
                        bool isSelect = false;
                        foreach (var data in Bitmap_FontName.ListData)
                        {
                            if (data.Name == LanguageFunc.FindLanguageBitmapDisplayName(info.FontLang) + "-" + info.FontName)
                            {
                                isSelect = true;
                                Bitmap_FontName.Text = data.Value;
                                break;
                            }
                        }
                        if (!isSelect)
                        {
                            if (FontNameValue.Count != 0)
                                Bitmap_FontName.Text = FontNameValue[0].Value;
                        }

                        Bitmap_FontSizeX.ListData = FontFunc.CreateBitmapFontSizeList(true);
                        // The IsLoaded check sits inside the change branch: an unchanged value
                        // still clears the first-call flag and updates the label before the
                        // control is loaded, while a differing value in that state returns without
                        // touching either.
                        Bitmap_FontSizeX.EventTextChanged = (e) =>
                        {
                            float change = e.Text.ToFloat();
                            if (change != info.SizeX)
                            {
                                if (!this.IsLoaded) return;
                                
                                CharDisplay info_before = new CharDisplay();
                                info_before = iasm.Convert.CopyHwCommStruct<CharDisplay>(DataDisplay);
                                info.SizeX = change;
                                FireEventPropertyChanged(info_before);
                            }

                            // After the first call, each width change rechecks whether high
                            // quality is available at the new size and enables the option to
                            // match; the first call, from the initial Text below, only clears the
                            // flag.
                            if (!isFirstFontSizeX)
                            {
                                string strNonMatchFontSize = "";
                                bool isCanHighQualityFont = FontFunc.HighQualityFontCheck(PData, PROJECTDEFINE.BitmapFontInfo, info, ref strNonMatchFontSize);
                                Bitmap_HighQualityFont.IsEnabled = isCanHighQualityFont;
                            }
                            else
                            {
                                isFirstFontSizeX = false;
                            }
                            lblfilename.Content = info.FontFileName;
                        };

                        Bitmap_FontSizeX.Text = info.SizeX.ToString();

                        // This list is replaced by CreateBitmapFontSizeList() just before the
                        // initial Text is set, so that default list is what the height combo
                        // offers after load.
                        Bitmap_FontSizeY.ListData = FontFunc.CreateBitmapFontSizeList(true);
                        Bitmap_FontSizeY.EventTextChanged = (e) =>
                        {
                            float change = e.Text.ToFloat();
                            if (change != info.SizeY)
                            {
                                if (!this.IsLoaded) return;
                                
                                CharDisplay info_before = new CharDisplay();
                                info_before = iasm.Convert.CopyHwCommStruct<CharDisplay>(DataDisplay);
                                info.SizeY = change;
                                FireEventPropertyChanged(info_before);
                            }

                            if (!isFirstFontSizeY)
                            {
                                string strNonMatchFontSize = "";
                                bool isCanHighQualityFont = FontFunc.HighQualityFontCheck(PData, PROJECTDEFINE.BitmapFontInfo, info, ref strNonMatchFontSize);
                                Bitmap_HighQualityFont.IsEnabled = isCanHighQualityFont;

                                // For en-us fonts the default file name is recomputed after each
                                // height change.
                                if (info.FontLang.ToTrimLower() == "en-us")
                                    FontFunc.DeFaultFontFileName(PROJECTDEFINE.BitmapFontInfo, info);
                            }
                            else
                            {
                                isFirstFontSizeY = false;
                            }

                            lblfilename.Content = info.FontFileName;
                        };

                        Bitmap_FontSizeY.ListData = FontFunc.CreateBitmapFontSizeList();
                        Bitmap_FontSizeY.Text = info.SizeY.ToString();
                        // Turning fixed-dot on selects the file FineFontFileName returns for 6 and
                        // 8 and locks sizes and high quality. Turning it off restores the default
                        // file, unlocks sizes, and enables high quality only if
                        // HighQualityFontCheck allows it.
                        Bitmap_UseFixDotFont.EventTextChanged = (e) =>
                        {
                            bool change = e.Text.ToBool();
                            if (change != info.UseFixDotFont)
                            {
                                if (!this.IsLoaded) return;
                                CharDisplay info_before = new CharDisplay();
                                info_before = iasm.Convert.CopyHwCommStruct<CharDisplay>(DataDisplay);
                                info.UseFixDotFont = change;

                                if (info.UseFixDotFont)
                                {
                                    info.FontFileName = FontFunc.FineFontFileName(PROJECTDEFINE.BitmapFontInfo, info, 6, 8);
                                    Bitmap_HighQualityFont.IsEnabled = false;
                                    Bitmap_FontSizeX.IsEnabled = false;
                                    Bitmap_FontSizeY.IsEnabled = false;
                                }
                                else
                                {
                                    FontFunc.DeFaultFontFileName(PROJECTDEFINE.BitmapFontInfo, info);

                                    string strNonMatchFontSize = "";
                                    bool isCanHighQualityFont = FontFunc.HighQualityFontCheck(PData, PROJECTDEFINE.BitmapFontInfo, info, ref strNonMatchFontSize);
                                    Bitmap_HighQualityFont.IsEnabled = isCanHighQualityFont;

                                    Bitmap_FontSizeX.IsEnabled = true;
                                    Bitmap_FontSizeY.IsEnabled = true;
                                }
                                FireEventPropertyChanged(info_before);
                            }
                            lblfilename.Content = info.FontFileName;
                        };
                        // On: the file name comes from HighQualityFontCheck, and fixed-dot and
                        // sizes are locked. Off: the file comes from FineFontFileName with 8 and
                        // 16, fixed-dot is enabled only when CheckFixDotFont accepts the font, and
                        // sizes are unlocked.
                        Bitmap_HighQualityFont.EventTextChanged = (e) =>
                        {
                            bool change = e.Text.ToBool();
                            if (change != info.HighQualityFont)
                            {
                                if (!this.IsLoaded) return;
                                
                                CharDisplay info_before = new CharDisplay();
                                info_before = iasm.Convert.CopyHwCommStruct<CharDisplay>(DataDisplay);
                                info.HighQualityFont = change;
                                if (info.HighQualityFont)
                                {   
                                    string FileName = "";
                                    FontFunc.HighQualityFontCheck(PData, PROJECTDEFINE.BitmapFontInfo, info, ref FileName);
                                    info.FontFileName = FileName;

                                    Bitmap_UseFixDotFont.IsEnabled = false;
                                    Bitmap_FontSizeX.IsEnabled = false;
                                    Bitmap_FontSizeY.IsEnabled = false;
                                }
                                else
                                {
                                    info.FontFileName = FontFunc.FineFontFileName(PROJECTDEFINE.BitmapFontInfo, info, 8, 16);
                                    if (FontFunc.CheckFixDotFont(PROJECTDEFINE.BitmapFontInfo, info))
                                        Bitmap_UseFixDotFont.IsEnabled = true;
                                    else
                                        Bitmap_UseFixDotFont.IsEnabled = false;

                                    Bitmap_FontSizeX.IsEnabled = true;
                                    Bitmap_FontSizeY.IsEnabled = true;
                                }
                                FireEventPropertyChanged(info_before);
                            }
                            lblfilename.Content = info.FontFileName;
                        };
                        // Setting the option texts runs their handlers; matching the stored flags,
                        // they fire nothing but refresh the file-name label.
                        if (info.UseFixDotFont == true)
                            Bitmap_UseFixDotFont.Text = true.ToString();
                        else
                            Bitmap_UseFixDotFont.Text = false.ToString();

                        if (info.HighQualityFont == true)
                            Bitmap_HighQualityFont.Text = true.ToString();
                        else
                            Bitmap_HighQualityFont.Text = false.ToString();

                        // Zero sizes are replaced with the font's defaults from the bitmap font
                        // info; the fixed-dot flag is an input to the default height.
                        if (info.SizeX == 0)
                            info.SizeX = FontFunc.DeFaultFontSizeX(PROJECTDEFINE.BitmapFontInfo, info.FontLang, info.FontName);
                        if (info.SizeY == 0)
                            info.SizeY = FontFunc.DeFaultFontSizeY(PROJECTDEFINE.BitmapFontInfo, info.FontLang, info.FontName, info.UseFixDotFont);

                        break;
                    }
                case CharDisplayType.ALL:
                    {
                        // Static, Variable, Pattern and Reserved share the editable path. It
                        // matches OnlyDisplay, but it also re-enables the option and static-text
                        // controls and shows the font name combo.
                        switch (Type)
                        {
                            case CharDataType.Static:
                            case CharDataType.Variable:
                            case CharDataType.Pattern:
                            case CharDataType.Reserved:
                                {
                                    bool isFirstChange = true;
                                    bool isFirstFontSizeX = true;
                                    bool isFirstFontSizeY = true;


                                    // One chained assignment enables all three controls; the
                                    // Language branch disables them again.
                                    Bitmap_UseFixDotFont.IsEnabled = Bitmap_HighQualityFont.IsEnabled = Bitmap_StaticText.IsEnabled = true;
                                    Bitmap_FontName.Visibility = Visibility.Visible;
                                    List<NameValue> FontNameValue = new List<NameValue>();
                                    for (int i = 0; i < PData.CommonSetting.ResoruceSetting.BitmapFontList.Count; i++)
                                    {
                                        LanguageInfo curLang = PData.CommonSetting.ResoruceSetting.BitmapFontList[i];
                                        string langName = LanguageFunc.FindLanguageBitmapDisplayName(curLang.Lang);
                                        FontNameValue.Add(new NameValue(langName + "-" + curLang.FontName, i));
                                    }
                                    Bitmap_FontName.ListData = FontNameValue;
                                    Bitmap_FontName.EventTextChanged = (e) =>
                                    {
                                        if (!this.IsLoaded) return;
                                        LanguageInfo LInfo = PData.CommonSetting.ResoruceSetting.BitmapFontList[e.Text.ToInteger()];

                                        string change = LInfo.FontName;
                                        if (change != info.FontName)
                                        {
                                            CharDisplay info_before = new CharDisplay();
                                            info_before = iasm.Convert.CopyHwCommStruct<CharDisplay>(DataDisplay);
                                            info.FontName = change;
                                            info.FontLang = LInfo.Lang;
                                            // Same input-method rule as in OnlyDisplay: code 12
                                            // disables it for the static text box, anything else
                                            // enables it.
                                            if (LInfo.LangCode == 12)
                                            {
                                                InputMethod.SetIsInputMethodEnabled(Bitmap_StaticText.Control_MultiLine, false);
                                            }
                                            else
                                            {
                                                InputMethod.SetIsInputMethodEnabled(Bitmap_StaticText.Control_MultiLine, true);
                                            }


                                            

                                            bool canBeFixDotFont = FontFunc.CheckFixDotFont(PROJECTDEFINE.BitmapFontInfo, info);
                                            if (info.UseFixDotFont != canBeFixDotFont)
                                            {
                                                info.UseFixDotFont = canBeFixDotFont;
                                                Bitmap_UseFixDotFont.IsEnabled = canBeFixDotFont;
                                            }

                                            // Same split as in OnlyDisplay: the first pass keeps
                                            // the stored options, later passes reset them and
                                            // rebuild the height list.
                                            if (isFirstChange)
                                            {
                                                isFirstChange = false;
                                                bool isFirstFogceChange = false;
                                                if (info.UseFixDotFont)
                                                {
                                                    isFirstFogceChange = true;
                                                    info.FontFileName = FontFunc.FineFontFileName(PROJECTDEFINE.BitmapFontInfo, info, 6, 8);
                                                    Bitmap_HighQualityFont.IsEnabled = false;
                                                    Bitmap_UseFixDotFont.IsEnabled = true;
                                                    Bitmap_FontSizeX.IsEnabled = false;
                                                    Bitmap_FontSizeY.IsEnabled = false;

                                                    info.UseFixDotFont = true;
                                                    Bitmap_UseFixDotFont.Text = "true";
                                                }
                                                else
                                                {
                                                    Bitmap_FontSizeX.IsEnabled = true;
                                                    Bitmap_FontSizeY.IsEnabled = true;

                                                    info.UseFixDotFont = false;
                                                    Bitmap_UseFixDotFont.Text = "false";
                                                    Bitmap_UseFixDotFont.IsEnabled = false;
                                                }

                                                if (info.HighQualityFont)
                                                {
                                                    isFirstFogceChange = true;
                                                    Bitmap_HighQualityFont.IsEnabled = true;
                                                    string FileName = "";
                                                    FontFunc.HighQualityFontCheck(PData, PROJECTDEFINE.BitmapFontInfo, info, ref FileName);
                                                    info.FontFileName = FileName;

                                                    Bitmap_FontSizeX.IsEnabled = false;
                                                    Bitmap_FontSizeY.IsEnabled = false;

                                                    info.HighQualityFont = true;
                                                    Bitmap_HighQualityFont.Text = "true";
                                                    Bitmap_UseFixDotFont.IsEnabled = false;
                                                }
                                                else
                                                {
                                                    if (!isFirstFogceChange)
                                                    {
                                                        Bitmap_FontSizeX.IsEnabled = true;
                                                        Bitmap_FontSizeY.IsEnabled = true;
                                                    }
                                                    info.HighQualityFont = false;
                                                    Bitmap_HighQualityFont.Text = "false";
                                                    Bitmap_HighQualityFont.IsEnabled = false;
                                                }


                                                if (!isFirstFogceChange)
                                                    FontFunc.DeFaultFontFileName(PROJECTDEFINE.BitmapFontInfo, info);
                                            }
                                            else
                                            {
                                                string strNonMatchFontSize = "";
                                                if (FontFunc.FindBitmapFontSize(PROJECTDEFINE.BitmapFontInfo, info.FontLang, info.FontName, 0, 8, ref strNonMatchFontSize))
                                                    Bitmap_FontSizeY.ListData = FontFunc.CreateBitmapFontSizeList(false);
                                                else
                                                    Bitmap_FontSizeY.ListData = FontFunc.CreateBitmapFontSizeList();

                                                // Same two-step SizeY fallback as in OnlyDisplay:
                                                // first to 1, then to the first offered entry.
                                                if (!Bitmap_FontSizeY.ListData.Exists((data) => data.Value.ToInteger() == info.SizeY))
                                                    info.SizeY = 1;
                                                info.UseFixDotFont = false;
                                                Bitmap_UseFixDotFont.Text = "false";
                                                Bitmap_UseFixDotFont.IsEnabled = false;
                                                info.HighQualityFont = false;
                                                Bitmap_HighQualityFont.Text = "false";
                                                Bitmap_HighQualityFont.IsEnabled = false;
                                                FontFunc.DeFaultFontFileName(PROJECTDEFINE.BitmapFontInfo, info);

                                                Bitmap_FontSizeX.Text = info.SizeX.ToString();
                                                bool FindCheck = false;
                                                foreach (var lData in Bitmap_FontSizeY.ListData)
                                                {
                                                    if (lData.Value.ToFloat() == info.SizeY)
                                                    {
                                                        FindCheck = true;
                                                        break;
                                                    }
                                                }
                                                if (!FindCheck)
                                                {
                                                    if (Bitmap_FontSizeY.ListData.Count != 0)
                                                        info.SizeY = Bitmap_FontSizeY.ListData[0].Value.ToFloat();
                                                }
                                                Bitmap_FontSizeY.Text = info.SizeY.ToString();
                                            }

                                            lblfilename.Content = info.FontFileName;
                                            FireEventPropertyChanged(info_before);
                                        }
                                    };
                                    bool isSelect = false;
                                    foreach (var data in Bitmap_FontName.ListData)
                                    {
                                        if (data.Name == LanguageFunc.FindLanguageBitmapDisplayName(info.FontLang) + "-" + info.FontName)
                                        {
                                            isSelect = true;
                                            Bitmap_FontName.Text = data.Value;
                                            break;
                                        }
                                    }
                                    if (!isSelect)
                                    {
                                        if (FontNameValue.Count != 0)
                                            Bitmap_FontName.Text = FontNameValue[0].Value;
                                    }

                                    Bitmap_FontSizeX.ListData = FontFunc.CreateBitmapFontSizeList(true);
                                    // Width and height handlers behave as in OnlyDisplay,
                                    // rechecking high-quality availability after their first call.
                                    Bitmap_FontSizeX.EventTextChanged = (e) =>
                                    {
                                        float change = e.Text.ToFloat();
                                        if (change != info.SizeX)
                                        {
                                            if (!this.IsLoaded) return;
                                            
                                            CharDisplay info_before = new CharDisplay();
                                            info_before = iasm.Convert.CopyHwCommStruct<CharDisplay>(DataDisplay);
                                            info.SizeX = change;
                                            FireEventPropertyChanged(info_before);
                                        }

                                        if (!isFirstFontSizeX)
                                        {
                                            string strNonMatchFontSize = "";
                                            bool isCanHighQualityFont = FontFunc.HighQualityFontCheck(PData, PROJECTDEFINE.BitmapFontInfo, info, ref strNonMatchFontSize);
                                            Bitmap_HighQualityFont.IsEnabled = isCanHighQualityFont;
                                        }
                                        else
                                        {
                                            isFirstFontSizeX = false;
                                        }
                                        lblfilename.Content = info.FontFileName;
                                    };

                                    Bitmap_FontSizeX.Text = info.SizeX.ToString();

                                    Bitmap_FontSizeY.ListData = FontFunc.CreateBitmapFontSizeList(true);
                                    Bitmap_FontSizeY.EventTextChanged = (e) =>
                                    {
                                        float change = e.Text.ToFloat();
                                        if (change != info.SizeY)
                                        {
                                            if (!this.IsLoaded) return;
                                            
                                            CharDisplay info_before = new CharDisplay();
                                            info_before = iasm.Convert.CopyHwCommStruct<CharDisplay>(DataDisplay);
                                            info.SizeY = change;
                                            FireEventPropertyChanged(info_before);
                                        }

                                        if (!isFirstFontSizeY)
                                        {
                                            string strNonMatchFontSize = "";
                                            bool isCanHighQualityFont = FontFunc.HighQualityFontCheck(PData, PROJECTDEFINE.BitmapFontInfo, info, ref strNonMatchFontSize);
                                            Bitmap_HighQualityFont.IsEnabled = isCanHighQualityFont;

                                            if (info.FontLang.ToTrimLower() == "en-us")
                                                FontFunc.DeFaultFontFileName(PROJECTDEFINE.BitmapFontInfo, info);
                                        }
                                        else
                                        {
                                            isFirstFontSizeY = false;
                                        }

                                        lblfilename.Content = info.FontFileName;
                                    };

                                    // As in OnlyDisplay, the default list assigned here replaces
                                    // the one set before the handler, and the initial Text is
                                    // matched against it.
                                    Bitmap_FontSizeY.ListData = FontFunc.CreateBitmapFontSizeList();
                                    Bitmap_FontSizeY.Text = info.SizeY.ToString();
                                    // Option handlers here follow the OnlyDisplay rules for file
                                    // names and control locking.
                                    Bitmap_UseFixDotFont.EventTextChanged = (e) =>
                                    {
                                        bool change = e.Text.ToBool();
                                        if (change != info.UseFixDotFont)
                                        {
                                            if (!this.IsLoaded) return;
                                            CharDisplay info_before = new CharDisplay();
                                            info_before = iasm.Convert.CopyHwCommStruct<CharDisplay>(DataDisplay);
                                            info.UseFixDotFont = change;

                                            if (info.UseFixDotFont)
                                            {
                                                info.FontFileName = FontFunc.FineFontFileName(PROJECTDEFINE.BitmapFontInfo, info, 6, 8);
                                                Bitmap_HighQualityFont.IsEnabled = false;
                                              
                                                Bitmap_FontSizeX.IsEnabled = false;
                                                Bitmap_FontSizeY.IsEnabled = false;
                                            }
                                            else
                                            {
                                                FontFunc.DeFaultFontFileName(PROJECTDEFINE.BitmapFontInfo, info);

                                                string strNonMatchFontSize = "";
                                                bool isCanHighQualityFont = FontFunc.HighQualityFontCheck(PData, PROJECTDEFINE.BitmapFontInfo, info, ref strNonMatchFontSize);
                                                Bitmap_HighQualityFont.IsEnabled = isCanHighQualityFont;
                                             
                                                Bitmap_FontSizeX.IsEnabled = true;
                                                Bitmap_FontSizeY.IsEnabled = true;
                                            }
                                            FireEventPropertyChanged(info_before);
                                        }
                                        lblfilename.Content = info.FontFileName;
                                    };
                                    Bitmap_HighQualityFont.EventTextChanged = (e) =>
                                    {
                                        bool change = e.Text.ToBool();
                                        if (change != info.HighQualityFont)
                                        {
                                            if (!this.IsLoaded) return;
                                            
                                            CharDisplay info_before = new CharDisplay();
                                            info_before = iasm.Convert.CopyHwCommStruct<CharDisplay>(DataDisplay);
                                            info.HighQualityFont = change;
                                            if (info.HighQualityFont)
                                            {
                                                string FileName = "";
                                                FontFunc.HighQualityFontCheck(PData, PROJECTDEFINE.BitmapFontInfo, info, ref FileName);
                                                info.FontFileName = FileName;
                                                
                                                Bitmap_UseFixDotFont.IsEnabled = false;
                                                Bitmap_FontSizeX.IsEnabled = false;
                                                Bitmap_FontSizeY.IsEnabled = false;
                                            }
                                            else
                                            {
                                                info.FontFileName = FontFunc.FineFontFileName(PROJECTDEFINE.BitmapFontInfo, info, 8, 16);
                                                if (FontFunc.CheckFixDotFont(PROJECTDEFINE.BitmapFontInfo, info))
                                                    Bitmap_UseFixDotFont.IsEnabled = true;
                                                else
                                                    Bitmap_UseFixDotFont.IsEnabled = false;

                                                Bitmap_FontSizeX.IsEnabled = true;
                                                Bitmap_FontSizeY.IsEnabled = true;
                                            }
                                            FireEventPropertyChanged(info_before);
                                        }
                                        lblfilename.Content = info.FontFileName;
                                    };
                                    // Setting the texts runs the option handlers; matching the
                                    // stored flags, they fire nothing.
                                    if (info.UseFixDotFont == true)
                                        Bitmap_UseFixDotFont.Text = true.ToString();
                                    else
                                        Bitmap_UseFixDotFont.Text = false.ToString();

                                    if (info.HighQualityFont == true)
                                        Bitmap_HighQualityFont.Text = true.ToString();
                                    else
                                        Bitmap_HighQualityFont.Text = false.ToString();
                                    if (info.SizeX == 0)
                                        info.SizeX = FontFunc.DeFaultFontSizeX(PROJECTDEFINE.BitmapFontInfo, info.FontLang, info.FontName);
                                    if (info.SizeY == 0)
                                        info.SizeY = FontFunc.DeFaultFontSizeY(PROJECTDEFINE.BitmapFontInfo, info.FontLang, info.FontName, info.UseFixDotFont);

                                    break;
                                }
                            // Language text comes from the bitmap table, so the font choice and
                            // both font-file options are locked. The option handlers are detached
                            // before their texts are reset, so forcing both to false runs no
                            // handler and fires no event.
                            case CharDataType.Language:
                                {

                                    Bitmap_FontSizeY.ListData = FontFunc.CreateBitmapFontSizeList();
                                    // A height of 0.5 is raised to 1 for table text, without a
                                    // change event.
                                    if (info.SizeY == 0.5f)
                                        info.SizeY = 1f;
                                    FontFunc.DeFaultFontFileName(PROJECTDEFINE.BitmapFontInfo, info);

                                    Bitmap_UseFixDotFont.IsEnabled = Bitmap_HighQualityFont.IsEnabled = false;
                                    info.UseFixDotFont = false;
                                    Bitmap_UseFixDotFont.EventTextChanged = null;
                                    Bitmap_UseFixDotFont.Text = info.UseFixDotFont.ToString();
                                    info.HighQualityFont = false;
                                    Bitmap_HighQualityFont.EventTextChanged = null;
                                    Bitmap_HighQualityFont.Text = info.HighQualityFont.ToString();
                                    Bitmap_FontName.Visibility = Visibility.Collapsed;
                                    Bitmap_StaticText.IsEnabled = false;
                                    // The static text box becomes read-only and shows the string
                                    // stored at the bitmap table key and row.
                                    Bitmap_StaticText.Text = LanguageFunc.FindBitmapResourceData(PData, Data.Bitmap.BitmapTableKey, Data.Bitmap.BitmapTableIndexKey);

                                    Bitmap_FontSizeX.ListData = FontFunc.CreateBitmapFontSizeList(true);
                                    // The size handlers here skip the high-quality recheck and
                                    // file-name rules; they only store and report the size.
                                    Bitmap_FontSizeX.EventTextChanged = (e) =>
                                    {
                                        float change = e.Text.ToFloat();
                                        if (change != info.SizeX)
                                        {
                                            if (!this.IsLoaded) return;
                                          
                                            CharDisplay info_before = new CharDisplay();
                                            info_before = iasm.Convert.CopyHwCommStruct<CharDisplay>(DataDisplay);
                                            info.SizeX = change;
                                            FireEventPropertyChanged(info_before);
                                        }
                                        lblfilename.Content = info.FontFileName;
                                    };
                                    Bitmap_FontSizeX.Text = info.SizeX.ToString();
                                    Bitmap_FontSizeY.EventTextChanged = (e) =>
                                    {
                                        float change = e.Text.ToFloat();
                                        if (change != info.SizeY)
                                        {
                                            if (!this.IsLoaded) return;
                                            
                                            CharDisplay info_before = new CharDisplay();
                                            info_before = iasm.Convert.CopyHwCommStruct<CharDisplay>(DataDisplay);
                                            info.SizeY = change;
                                            FireEventPropertyChanged(info_before);
                                        }
                                        lblfilename.Content = info.FontFileName;
                                    };
                                    Bitmap_FontSizeY.Text = info.SizeY.ToString();
                                    break;
                                }
                        }

                        #region [폰트 색상]
                        // Color, alignment and margin wiring is shared by every ALL-mode type and
                        // follows the vector pattern: one event per picker session, carrying the
                        // color from before the picker opened.
                        UIControlFunc.SETColorSelectedMode(Bitmap_ForeColor, PData);
                         BeforeForeColor = info.ForeColor;
                        if (Bitmap_ForeColor.TextInputMode == InputMode.ColorSelectorBlackWhite)
                        {
                            Bitmap_ForeColor.Control_ColorPicker.EventOpen = (ex) =>
                            {
                                BeforeForeColor = info.ForeColor;
                            };
                            Bitmap_ForeColor.Control_ColorPicker.EventClose = (ex) =>
                            {
                                CharDisplay info_before = new CharDisplay();
                                info_before = iasm.Convert.CopyHwCommStruct<CharDisplay>(DataDisplay);
                                // The snapshot already holds the new color, so its bitmap
                                // foreground is overwritten with the color recorded at open.
                                info_before.BitmapFont.ForeColor = BeforeForeColor;
                                FireEventPropertyChanged(info_before);
                            };
                        }
                        else if (Bitmap_ForeColor.TextInputMode == InputMode.ColorSelector)
                        {
                            Bitmap_ForeColor.Control_ColorPicker.EventOpen = (ex) =>
                            {
                                BeforeForeColor = info.ForeColor;
                            };
                            Bitmap_ForeColor.Control_ColorPicker.EventClose = (ex) =>
                            {
                                CharDisplay info_before = new CharDisplay();
                                info_before = iasm.Convert.CopyHwCommStruct<CharDisplay>(DataDisplay);
                                info_before.BitmapFont.ForeColor = BeforeForeColor;
                                FireEventPropertyChanged(info_before);
                            };
                        }
                        // Intermediate colors are stored and the item refreshed without an event;
                        // the close hook reports the change.
                        Bitmap_ForeColor.EventTextChanged = (ex) =>
                        {
                            if (!this.IsLoaded) return;
                            info.ForeColor = ex.Text.ToStringARGBToColor();
                            item.RefreshItem();
                        };
                        Bitmap_ForeColor.Text = sydetro.ExtensionDrawing.ToSystemColorTransMediaColor(info.ForeColor);


                        UIControlFunc.SETColorSelectedMode(Bitmap_BackColor, PData);
                         // The background color uses the same capture as the foreground, through
                         // the second variable declared at the top of the method.
                         BeforeBackColor = info.BackColor;
                        if (Bitmap_BackColor.TextInputMode == InputMode.ColorSelectorBlackWhite)
                        {
                            Bitmap_BackColor.Control_ColorPicker.EventOpen = (ex) =>
                            {
                                BeforeBackColor = info.BackColor;
                            };
                            Bitmap_BackColor.Control_ColorPicker.EventClose = (ex) =>
                            {
                                CharDisplay info_before = new CharDisplay();
                                info_before = iasm.Convert.CopyHwCommStruct<CharDisplay>(DataDisplay);
                                info_before.BitmapFont.BackColor = BeforeBackColor;
                                FireEventPropertyChanged(info_before);
                            };
                        }
                        else if (Bitmap_BackColor.TextInputMode == InputMode.ColorSelector)
                        {
                            Bitmap_BackColor.Control_ColorPicker.EventOpen = (ex) =>
                            {
                                BeforeBackColor = info.BackColor;
                            };
                            Bitmap_BackColor.Control_ColorPicker.EventClose = (ex) =>
                            {
                                CharDisplay info_before = new CharDisplay();
                                info_before = iasm.Convert.CopyHwCommStruct<CharDisplay>(DataDisplay);
                                info_before.BitmapFont.BackColor = BeforeBackColor;
                                FireEventPropertyChanged(info_before);
                            };
                        }
                        Bitmap_BackColor.EventTextChanged = (ex) =>
                        {
                            if (!this.IsLoaded) return;
                            info.BackColor = ex.Text.ToStringARGBToColor();
                            item.RefreshItem();
                        };
                        Bitmap_BackColor.Text = sydetro.ExtensionDrawing.ToSystemColorTransMediaColor(info.BackColor);
                        #endregion
                        #region [Vertical/Horization]
                        // Bitmap alignment uses BitmapVerti and BitmapHori, which
                        // SET_CHAR_BITMAP_VERTI and SET_CHAR_BITMAP_HORI may have narrowed.
                        Bitmap_Vertical.ListData = BitmapVerti;
                        Bitmap_Vertical.EventTextChanged = (e) =>
                        {
                            // Here the IsLoaded check follows the comparison, so an unchanged
                            // value returns the same way whether or not the control is loaded.
                            VAlign change = (VAlign)(e.Text.ToInteger());
                            if (change != info.VerticalAlign)
                            {
                                if (!this.IsLoaded) return;
                                CharDisplay info_before = new CharDisplay();
                                info_before = iasm.Convert.CopyHwCommStruct<CharDisplay>(DataDisplay);
                                info.VerticalAlign = change;
                                FireEventPropertyChanged(info_before);
                            }
                        };

                        Bitmap_Vertical.Text = info.VerticalAlign.ToInteger().ToString();

                        Bitmap_Horizontal.ListData = BitmapHori;
                        Bitmap_Horizontal.EventTextChanged = (e) =>
                        {
                            HAlign change = (HAlign)(e.Text.ToInteger());
                            if (change != info.HorisontalAlign)
                            {
                                if (!this.IsLoaded) return;
                                CharDisplay info_before = new CharDisplay();
                                info_before = iasm.Convert.CopyHwCommStruct<CharDisplay>(DataDisplay);
                                info.HorisontalAlign = change;
                                FireEventPropertyChanged(info_before);
                            }
                        };
                        Bitmap_Horizontal.Text = info.HorisontalAlign.ToInteger().ToString();
                        #endregion
                        #region [Margin]
                        // Same four-slot margin layout as vector: 0 left, 1 top, 2 right, 3
                        // bottom, padded with zeros when empty, and at least four entries needed
                        // otherwise.
                        if (info.Margin.Count == 0)
                        {
                            for (int i = 0; i < 4; i++)
                                info.Margin.Add(0);
                        }
                        Thickness Margin = new Thickness(info.Margin[0], info.Margin[1], info.Margin[2], info.Margin[3]);

                        #region [MarginTop]
                        Bitmap_MarginTop.EventTextChanged = (e) =>
                        {
                            // Top maps to index 1; as with alignment, the IsLoaded check comes
                            // after the comparison.
                            double change = e.Text.ToDouble();
                            if (change != info.Margin[1])
                            {
                                if (!this.IsLoaded) return;
                                CharDisplay info_before = new CharDisplay();
                                info_before = iasm.Convert.CopyHwCommStruct<CharDisplay>(DataDisplay);
                                info.Margin[1] = change;
                                FireEventPropertyChanged(info_before);
                            }
                        };
                        Bitmap_MarginTop.Text = Margin.Top.ToString();
                        #endregion

                        #region [MarginBottom]
                        Bitmap_MarginBottom.EventTextChanged = (e) =>
                        {
                            double change = e.Text.ToDouble();
                            if (change != info.Margin[3])
                            {
                                if (!this.IsLoaded) return;
                                CharDisplay info_before = new CharDisplay();
                                info_before = iasm.Convert.CopyHwCommStruct<CharDisplay>(DataDisplay);
                                info.Margin[3] = change;
                                FireEventPropertyChanged(info_before);
                            }
                        };
                        Bitmap_MarginBottom.Text = Margin.Bottom.ToString();
                        #endregion

                        #region [MarginRight]
                        Bitmap_MarginRight.EventTextChanged = (e) =>
                        {
                            double change = e.Text.ToDouble();
                            if (change != info.Margin[2])
                            {
                                if (!this.IsLoaded) return;
                                CharDisplay info_before = new CharDisplay();
                                info_before = iasm.Convert.CopyHwCommStruct<CharDisplay>(DataDisplay);
                                info.Margin[2] = change;
                                FireEventPropertyChanged(info_before);
                            }
                        };
                        Bitmap_MarginRight.Text = Margin.Right.ToString();
                        #endregion

                        #region [MarginLeft]
                        Bitmap_MarginLeft.EventTextChanged = (e) =>
                        {
                            double change = e.Text.ToDouble();
                            if (change != info.Margin[0])
                            {
                                if (!this.IsLoaded) return;
                                CharDisplay info_before = new CharDisplay();
                                info_before = iasm.Convert.CopyHwCommStruct<CharDisplay>(DataDisplay);
                                info.Margin[0] = change;
                                FireEventPropertyChanged(info_before);
                            }
                        };
                        Bitmap_MarginLeft.Text = Margin.Left.ToString();
                        #endregion
                        #endregion
                    }
                    break;
            }
        }

        /// <summary>
        /// Only makes the high-quality option visible; whether it is enabled is still decided by
        /// the font and size handlers.
        /// </summary>
        public void UseHighQualityFont()
        {
            Bitmap_HighQualityFont.Visibility = Visibility.Visible;
        }
        #endregion
        /// <summary>
        /// 참조 파일의 정보를 가져와 해당 항목의 언어 종류를 정한다.
        /// </summary>
        /// <param name="data"></param>
        public void SET_CHAR_BASE_FONTTYPE(ReferenceStruct data)
        {
            // Any exception is swallowed and leaves both flags as they were.
            try
            {
                if (data == null) return;
                // An empty RangeOrList leaves both flags unchanged, so every kind the machine
                // supports stays offered.
                if (data.RangeOrList.Count != 0)
                {
                    List<NameValue> CommCode = COMMCODEINFO.GetCommCodeListNameValue(typeof(FontTypes));

                    List<FontTypes> List = new List<FontTypes>();
                    // Codes that are not FontTypes values are skipped and duplicates are added
                    // once; then each kind missing from the result is marked removed. Example: a
                    // list holding only the Bitmap code removes vector, so the ALL case in Load
                    // offers only the bitmap entry, still with value 1.
                    foreach (int CheckData in data.RangeOrList)
                    {
                        if (CommCode.Exists((FData) => FData.Value.ToInteger() == CheckData))
                        {
                            if (List.Exists((CData) => (int)CData == CheckData) == false)
                                List.Add((FontTypes)CheckData);
                        }
                    }
                    if (List.Exists((cData) => cData == FontTypes.Bitmap))
                        isRefRemoveBitmap = false;
                    else
                        isRefRemoveBitmap = true;

                    if (List.Exists((cData) => cData == FontTypes.Vector))
                        isRefRemoveVector = false;
                    else
                        isRefRemoveVector = true;
                }
            }
            catch
            { 
            }
        }
        
        /// <summary>
        /// 문자 5가지 속성 중 어떤 것들이 사용되는지? 
        /// </summary>
        /// <param name="data"></param>
        List<NameValue> VertorDataTypes = null;
        /// <summary>
        /// Allowed text types for the vector and bitmap type combos; both stay null until their
        /// setters run, and null means no restriction.
        /// </summary>
        List<NameValue> BitmapDataTypes = null;
        /// <summary>
        /// Applies the reference layout to the type combo, then keeps only the CharDataType codes
        /// found in RangeOrList, in code-list order. An empty RangeOrList yields an empty list,
        /// which VectorListCreate treats as no restriction.
        /// </summary>
        public void SET_CHAR_VETOR_DATATYPE(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(Vector_CharType, data);

                List<NameValue> CommCode = COMMCODEINFO.GetCommCodeListNameValue(typeof(CharDataType));

                List<int> List = new List<int>();
                for (int i = 0; i < data.RangeOrList.Count; i++)
                {
                    // Values are deduplicated before filtering, so a code repeated in the
                    // reference counts once.
                    int value = data.RangeOrList[i].ToInteger();
                    if (List.Exists((CheckData) => (int)CheckData == value) == false)
                        List.Add(value);
                }

                // Stepping i back after RemoveAt keeps the next code from being skipped.
                for (int i = 0; i < CommCode.Count; i++)
                {
                    int Nv_Value = CommCode[i].Value.ToInteger();
                    if (List.Exists((item) => item == Nv_Value) == false)
                    {
                        CommCode.RemoveAt(i);
                        i--;
                    }
                }
                VertorDataTypes = CommCode;
            }
            catch
            { 
            }
        }
        /// <summary>
        /// 폰트이름 설정 가능 한지
        /// </summary>
        /// <param name="data"></param>
        public void SET_CHAR_VETOR_FONTNAME(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // Only the layout comes from the reference; the font list itself is the machine's
                // vector font list, read at load time.
                ReferenceFileFunc.LayoutControl(Vector_FontName, data);
            }
            catch {
            }
        }
        /// <summary>
        /// 폰트 사이즈 설정 가능 여부
        /// </summary>
        /// <param name="data"></param>
        public void SET_CHAR_VETOR_FONTSIZE(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(Vector_FontSize, data);

                // Exactly two entries replace the bounds; with any other count the current bounds
                // stay, but the preset list is still filtered against them. Example: 10 and 100
                // leave 10, 12, 14, 16, 18, 20, 22, 25, 30, 32, 48, 56, 60, 100.
                if (data.RangeOrList.Count == 2)
                    VectorFontSizeArea = new double[2] { data.RangeOrList[0], data.RangeOrList[1] };
                for (int i = 0; i < this.VectorFontSizeList.Count; i++)
                {
                    if (VectorFontSizeArea[0] <= VectorFontSizeList[i] && VectorFontSizeArea[1] >= VectorFontSizeList[i])
                    {
                        continue;
                    }
                    VectorFontSizeList.RemoveAt(i);
                    i--;
                }
            }
            catch
            { 
            }
        }
        /// <summary>
        /// 폰트 가로 스트레치 설정 가능 여부
        /// </summary>
        /// <param name="data"></param>
        public void SET_CHAR_VETOR_FONTHSTRECH(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(Vector_HStretch, data);

                // Example: 50 and 200 leave 50, 80, 100, 120, 150, 200 among the stretch presets.
                if (data.RangeOrList.Count == 2)
                    VectorFontStrechArea = new double[2] { data.RangeOrList[0], data.RangeOrList[1] };

                for (int i = 0; i < this.VectorFontStrechList.Count; i++)
                {
                    if (VectorFontStrechArea[0] <= VectorFontStrechList[i] && VectorFontStrechArea[1] >= VectorFontStrechList[i])
                    {
                        continue;
                    }
                    VectorFontStrechList.RemoveAt(i);
                    i--;
                }
            }
            catch
            { 
            }
        }
        /// <summary>
        /// 폰트 ForeColor 설정 가능 여부
        /// </summary>
        /// <param name="data"></param>
        public void SET_CHAR_VETOR_FONTFORECOLOR(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // Only the control layout comes from the reference; colors have no range check.
                ReferenceFileFunc.LayoutControl(Vector_ForeColor, data);
            }
            catch
            { 
            }
        }
        /// <summary>
        /// 폰트 BackColor 설정 가능 여부
        /// </summary>
        /// <param name="data"></param>
        public void SET_CHAR_VETOR_FONTBACKCOLOR(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(Vector_BackColor, data);
            }
            catch {
            }
        }
        /// <summary>
        /// 폰트 문자열 가로 여부 설정 가능 여부
        /// </summary>
        /// <param name="data"></param>
        public void SET_CHAR_VETOR_HORI(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // RefTrans_Enum receives the list by ref, so the field holds whatever it leaves
                // there; the combo reads the field at the next VectorFontLoad.
                ReferenceFileFunc.RefTrans_Enum(data, ref VectorHori);
                ReferenceFileFunc.LayoutControl(Vector_Horizontal, data);
            }
            catch {
            }
        }
        /// <summary>
        /// 폰트 문자열 세로 여부 설정 가능 여부
        /// </summary>
        /// <param name="data"></param>
        public void SET_CHAR_VETOR_VERTI(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // Same as the horizontal setter, for the vertical list.
                ReferenceFileFunc.RefTrans_Enum(data, ref VectorVerti);
                ReferenceFileFunc.LayoutControl(Vector_Vertical, data);
            }
            catch
            { 
            }
        }
        /// <summary>
        /// 폰트 문자열 굵기 설정 가능 여부
        /// </summary>
        /// <param name="data"></param>
        public void SET_CHAR_VETOR_BOLD(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(Vector_Bold, data);
            }
            catch
            { 
            }
        }
        /// <summary>
        /// 폰트문자열 이텔릭체 설정 가능 여부
        /// </summary>
        /// <param name="data"></param>
        public void SET_CHAR_VETOR_FONTITALIC(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(Vector_Italic, data);
            }
            catch
            {                
            }
        }

        /// <summary>
        /// 폰트문자열 취소선 여부 설정 가능 여부
        /// </summary>
        /// <param name="data"></param>
        public void SET_CHAR_VETOR_STRIKETHOUGHT(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(Vector_Strike, data);
            }
            catch
            {                
            }
        }
        /// <summary>
        /// 폰트문자열 밑줄 여부 설정 가능 여부
        /// </summary>
        /// <param name="data"></param>
        public void SET_CHAR_VETOR_UNDERLINE(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(Vector_Underline, data);
            }
            catch
            {                
            }
        }
        /// <summary>
        /// 폰트마진
        /// </summary>
        /// <param name="data"></param>
        public void SET_CHAR_VETOR_MARGIN(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // One reference entry governs all four margin boxes alike.
                ReferenceFileFunc.LayoutControl(Vector_MarginBottom, data);
                ReferenceFileFunc.LayoutControl(Vector_MarginLeft, data);
                ReferenceFileFunc.LayoutControl(Vector_MarginRight, data);
                ReferenceFileFunc.LayoutControl(Vector_MarginTop, data);
            }
            catch
            { 
            }
        }
        /// <summary>
        /// 비트맵 폰트 문자 속성 설정 가능 지 
        /// </summary>
        /// <param name="data"></param>
        public void SET_CHAR_BITMAP_DATATYPE(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // Same filtering as SET_CHAR_VETOR_DATATYPE, stored for BitmapListCreate; an empty
                // RangeOrList again means no restriction.
                ReferenceFileFunc.LayoutControl(Bitmap_CharType, data);
                
                List<NameValue> CommCode = COMMCODEINFO.GetCommCodeListNameValue(typeof(CharDataType));
                List<int> List = new List<int>();

                for (int i = 0; i < data.RangeOrList.Count; i++)
                {
                    int value = data.RangeOrList[i].ToInteger();
                    if (List.Exists((CheckData) => (int)CheckData == value) == false)
                        List.Add(value);
                }

                for (int i = 0; i < CommCode.Count; i++)
                {
                    int Nv_Value = CommCode[i].Value.ToInteger();
                    if (List.Exists((item) => item == Nv_Value) == false)
                    {
                        CommCode.RemoveAt(i);
                        i--;
                    }
                }
                BitmapDataTypes = CommCode;
            }
            catch
            { 
            }
        }
        /// <summary>
        /// 폰트 이름을 사용할 수 있는지? 
        /// </summary>
        /// <param name="data"></param>
        public void SET_CHAR_BITMAP_FONTNAME(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(Bitmap_FontName, data);
            }
            catch
            { 
            }
        }
        /// <summary>
        /// 폰트의 폭 사이즈를 설정할 수 있는지?
        /// </summary>
        /// <param name="data"></param>
        public void SET_CHAR_BITMAP_FONTSIZEX(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(Bitmap_FontSizeX, data);
            }
            catch
            { 
            }
        }
        /// <summary>
        /// 폰트의 높이 사이즈를 설정할 수 있는지?
        /// </summary>
        /// <param name="data"></param>
        public void SET_CHAR_BITMAP_FONTSIZEY(ReferenceStruct data)
        {            
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(Bitmap_FontSizeY, data);
            }
            catch
            { 
            }
        }
        /// <summary>
        /// 폰트의 ForeColor 설정 가능 지
        /// </summary>
        /// <param name="data"></param>
        public void SET_CHAR_BITMAP_FONTFORECOLOR(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(Bitmap_ForeColor, data);
            }
            catch
            { 
            }
        }
        /// <summary>
        /// 폰트의 BackColor 설정 가능 지
        /// </summary>
        /// <param name="data"></param>
        public void SET_CHAR_BITMAP_FONTBACKCOLOR(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(Bitmap_BackColor, data);
            }
            catch
            {
            }
        }
        /// <summary>
        /// 폰트 문자열 가로 설정 가능 지
        /// </summary>
        /// <param name="data"></param>
        public void SET_CHAR_BITMAP_HORI(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(Bitmap_Horizontal, data);
                // BitmapHori is passed by ref and read by the next bitmap load in ALL mode.
                ReferenceFileFunc.RefTrans_Enum(data, ref BitmapHori);
            }
            catch
            {
            }
        }
        /// <summary>
        /// 폰트 문자열 세로 설정 가능 지 
        /// </summary>
        /// <param name="data"></param>
        public void SET_CHAR_BITMAP_VERTI(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(Bitmap_Vertical, data);
                // BitmapVerti likewise takes effect at the next bitmap load in ALL mode.
                ReferenceFileFunc.RefTrans_Enum(data, ref BitmapVerti);
            }
            catch
            { 
            }
        }
        /// <summary>
        /// 폰트 알파벳, 숫자 출력시 폐쇄형 출력 사용 가능 지.
        /// </summary>
        /// <param name="data"></param>
        public void SET_CHAR_BITMAP_SAMLLFONTSIZE(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // Lays out the fixed-dot option control only; its enablement still follows the
                // font handlers.
                ReferenceFileFunc.LayoutControl(Bitmap_UseFixDotFont, data);
            }
            catch
            { 
            }
        }
        /// <summary>
        /// 폰트 풀칼라 설정 가능 지
        /// </summary>
        /// <param name="data"></param>
        public void SET_CHAR_BITMAP_LARGEFONTSIZE(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // Lays out the high-quality option control; UseHighQualityFont is what makes it
                // visible.
                ReferenceFileFunc.LayoutControl(Bitmap_HighQualityFont, data);
            }
            catch
            { 
            }
        }
        /// <summary>
        /// 포트 마진 설정 가능 지? 
        /// </summary>
        /// <param name="data"></param>
        public void SET_CHAR_BITMAP_MARGIN(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(Bitmap_MarginBottom, data);
                ReferenceFileFunc.LayoutControl(Bitmap_MarginTop, data);
                ReferenceFileFunc.LayoutControl(Bitmap_MarginRight, data);
                // One reference entry governs all four bitmap margin boxes.
                ReferenceFileFunc.LayoutControl(Bitmap_MarginLeft, data);
            }
            catch
            {
            }
        }
        /// <summary>
        /// 문자 속성 Blink 설정 가능 지?
        /// </summary>
        /// <param name="data"></param>
        public void SETBLINK_GROUPBOX(ReferenceStruct data)
        {
            // Unlike the SET_CHAR_* setters there is no try/catch here, so exceptions from the
            // blink control reach the caller.
            if (data == null) return;
            CommomBlink.SETBLINK_GROUPBOX(data);
        }
        /// <summary>
        /// 문자 속성 Blink 설정 가능 지?
        /// </summary>
        /// <param name="data"></param>
        public void SETBLINK_USEED(ReferenceStruct data)
        {
            if (data == null) return;
            // Forwarded to the blink control with the same null check and no exception handling.
            CommomBlink.SETBLINK_USEED(data);
        }
        /// <summary>
        /// 문자 속성 Blink 설정 가능 지?
        /// </summary>
        /// <param name="data"></param>
        public void SETBLINK_SPEED(ReferenceStruct data)
        {
            if (data == null) return;
            // Forwarded to the blink control with the same null check and no exception handling.
            CommomBlink.SETBLINK_SPEED(data);
        }
        /// <summary>
        /// ASCii 모드를 사용. 비트맵 및 문자 출력시 영문 속성에 따른 일관성를  
        /// </summary>
        /// <param name="m_TextInputType"></param>
        public void SETASCiiMODE(TextInputType m_TextInputType)
        {
            // Uses DataDisplay, so it has to run after Load. It replaces the font-type list and
            // handler set up by Load; the new All handler refreshes without snapshots, so kind
            // changes made after this call fire no change event.
            ASCiiMODE = true;
            TextInputType = m_TextInputType;
            List<NameValue> info = new List<NameValue>();
            switch (TextInputType)
            {
                case TextInputType.All:
                    info.Add(new NameValue(Module.GetAppResource("__SYS_0592", "벡터 폰트"), 0));
                    info.Add(new NameValue(Module.GetAppResource("__SYS_0107", "비트맵 폰트"), 1));
                    txtexFontType.ListData = info;
                    txtexFontType.EventTextChanged = (ex) =>
                      {
                          if (ex.Text == "0")
                          {
                              RefreshVector();
                          }
                          else
                          {
                              RefreshBitmap();
                          }
                      };

                    // Setting Text runs the new handler and rewires the panel at once for the
                    // stored kind.
                    if (DataDisplay.FontType == FontTypes.Vector)
                        txtexFontType.Text = "0";
                    else if (DataDisplay.FontType == FontTypes.Bitmap)
                        txtexFontType.Text = "1";

                    break;
                case TextInputType.Alphabet:
                    // Alphabet input offers bitmap only and forces FontType to Bitmap without an
                    // event; any other TextInputType value changes nothing besides the two fields
                    // set above.
                    info.Add(new NameValue(Module.GetAppResource("__SYS_0107", "비트맵 폰트"), 0));
                    txtexFontType.ListData = info;
                    DataDisplay.FontType = FontTypes.Bitmap;
                    RefreshBitmap();
                    break;
                    
            }
        }
    }
}
