/*
 * Drives a script editing panel: an AvalonEdit editor whose text is copied into
 * ScriptData.ScriptText, a category picker (txtexKind) and item list (lstFunc) for building script
 * calls, a settings stack (spSetting) holding their arguments, find and replace, and a Ctrl+Space
 * completion popup. Load hands in the script and project data, and Data has to be set before the
 * editor text changes because every change is copied into it. Picking function or control mode
 * fills lstFunc. Selecting an item rebuilds spSetting and records the choice in the CurFunc_*
 * fields, and the insert button reads spSetting's children back by position to build text that
 * goes in at the caret. The order in which lstFunc_SelectionChanged adds children and the indexes
 * btnInsert_Click reads must therefore stay in step, and a small key/value tag store sits
 * alongside.
 */
namespace ClientSolution
{
    using System;

    using System.Xml;
    using System.Linq;
    using System.Text;
    using System.Windows;
    using System.Windows.Forms;
    using System.Windows.Input;
    using System.Windows.Media;
    using System.Windows.Controls;
    using System.Text.RegularExpressions;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;

    using sydetro;
    using sydetro.Wpf.MarkupExtensions;

    using Button = System.Windows.Controls.Button;
    using TextBox = System.Windows.Controls.TextBox;
    using CheckBox = System.Windows.Controls.CheckBox;
    using ListBox = System.Windows.Controls.ListBox;
    using MessageBox = sydetro.Type.MessageBoxEx;
    using MessageBoxButton = System.Windows.MessageBoxButton;
    using MessageBoxImage = System.Windows.MessageBoxImage;
    using UserControl = System.Windows.Controls.UserControl;
    using NameValue = sydetro.Type.NameValue;
    using ThemeManager = DevExpress.Xpf.Core.ThemeManager;
    using sydetro.Wpf.Tool.UI;

    using LibrarySolution;
    using ICSharpCode.AvalonEdit;
    using ICSharpCode.AvalonEdit.CodeCompletion;
    using ICSharpCode.AvalonEdit.Highlighting;
    using ICSharpCode.AvalonEdit.Highlighting.Xshd;

    /// <summary>
    /// UserScript.xaml์— ๋Œ€ํ•œ ์ƒํ˜ธ ์ž‘์šฉ ๋…ผ๋ฆฌ์ž…๋‹ˆ๋‹ค.
    /// </summary>
    public partial class UserScript
    {
        #region ๋ณ€์ˆ˜

        /// <summary>
        /// Main window taken from PROJECTDEFINE.ClientMain when the control is constructed; the
        /// cast throws if that object is some other type. It supplies the help call and the
        /// CONFIG.CustomAuthMode setting used when btnInsert_Click classifies a device code as bit
        /// or word.
        /// </summary>
        MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;
        
        /// <summary>
        /// Script being edited. txtScript_TextChanged writes the whole editor text into
        /// Data.ScriptText on every change, so Load must assign this before anything alters the
        /// editor text.
        /// </summary>
        public ScriptData Data;
        /// <summary>
        /// Project data handed to the address editor controls, the address check, the
        /// address-string formatters and the two address dialogs; it stays null until Load runs, so
        /// those paths need Load first.
        /// </summary>
        public ProjectData Pdata;

        /// <summary>
        /// Key/value store behind SetTag, GetTag, GetTagString, RemoveTag and TagKeys. It starts
        /// null and is created on the first SetTag or GetTag call; being a SortedList, it holds one
        /// entry per key and keeps the keys in sorted order.
        /// </summary>
        public SortedList<string, object> TagLists = null;

        /// <summary>
        /// Category choices offered by txtexKind in function mode. Each NameValue pairs a caption
        /// from the resource lookup with a FuncLists value stored as an int, and the handler
        /// installed in rbFunc_Checked parses the chosen text back into FuncLists; only the Device
        /// category (value 4) is listed.
        /// </summary>
        private List<NameValue> FuncList = new List<NameValue>()
        {
            new NameValue(iasm.Module.GetAppResource("__SYS_0907","디바이스 기능"), (int)FuncLists.Device)
        };

        /// <summary>
        /// Category choices offered by txtexKind in control mode: control statements
        /// (Controls.Control, 1) and operators (Controls.Oper, 2). rbControl_Checked starts on
        /// element 0, so reordering this list changes which category control mode opens with.
        /// </summary>
        private List<NameValue> ControlList = new List<NameValue>()
        {
            new NameValue(iasm.Module.GetAppResource("__SYS_0914","제어문"), (int)Controls.Control),
            new NameValue(iasm.Module.GetAppResource("__SYS_0915","연산자"), (int)Controls.Oper)
        };

        #endregion

        #region [ ๊ธฐ๋ณธ ์„ค์ •๊ฐ’ ]

        /// <summary>
        /// Order matters here: InitializeComponent creates txtScript and the other named controls
        /// that BaseSetting configures, and rbFunc is checked last so the panel starts in function
        /// mode once the editor is ready.
        /// </summary>
        public UserScript()
        {
            InitializeComponent();
            BaseSetting();

            rbFunc.IsChecked = true;
        }

        /// <summary>
        /// Configures the editor once. It turns line numbers on, hides tab markers, reads syntax
        /// colouring from an XSHD file under the application path, and hooks up two handlers: one
        /// copies text into Data and one watches typed text for the completion shortcut. Because it
        /// runs from the constructor, a missing or malformed highlighting file makes construction
        /// of the whole control fail.
        /// </summary>
        private void BaseSetting()
        {
            txtScript.ShowLineNumbers = true;
            txtScript.Options.ShowTabs = false;

            #region [ AvalonEdit ์Šคํฌ๋ฆฝํŠธ ์„ค์ • ]

            IHighlightingDefinition m_highlightingDefinition;

            // The path is AppPath plus a fixed relative path. StreamReader opens the file when
            // constructed, so a missing file raises FileNotFoundException at this point. Only the
            // reader's underlying stream is used afterwards, and the using block disposes it once
            // loading ends.
            using (System.IO.Stream s = new System.IO.StreamReader(sydetro.iasm.Module.AppPath() + @"Data\installData\AvalonEdit\CustomHighlighting.xshd").BaseStream)
            {
                if (s == null)
                {
                    throw new System.InvalidOperationException("Could not find embedded resource");
                }

                using (System.Xml.XmlReader reader = new System.Xml.XmlTextReader(s))
                {
                    // HighlightingLoader parses the XSHD rules and resolves any references to
                    // other named definitions through the global HighlightingManager. The result
                    // is a finished definition object, so the reader and the stream can be closed
                    // right after this call.
                    m_highlightingDefinition = HighlightingLoader.Load(reader, HighlightingManager.Instance);
                }
            }

            // Once assigned, the definition colours the current text and everything typed or
            // inserted later.
            txtScript.SyntaxHighlighting = m_highlightingDefinition;
            // Keeps Data.ScriptText in step with the editor; see the note on Load for the ordering
            // this requires.
            txtScript.TextChanged += new System.EventHandler(txtScript_TextChanged);
            // TextEntering fires before typed text reaches the document, which lets the handler
            // swallow the Ctrl+Space keystroke and open the completion list instead of inserting a
            // space.
            txtScript.TextArea.TextEntering += new System.Windows.Input.TextCompositionEventHandler(TextEntering);

            #endregion

        }

        /// <summary>
        /// Copies the full editor text rather than a delta, so Data.ScriptText matches the editor
        /// after each edit, including find/replace results and inserted snippets.
        /// </summary>
        private void txtScript_TextChanged(object sender, EventArgs e)
        {
            Data.ScriptText = txtScript.Text;
        }

        /// <summary>
        /// ๋ฐ์ดํ„ฐ, ๊ทธ๋ฆฌ๊ณ  ๋ฆฌ์†Œ์Šค ๋ฐ์ดํ„ฐ๋ฅผ ๋กœ๋“œํ•ฉ๋‹ˆ๋‹ค.
        /// </summary>
        /// <param name="m_Data">์Šคํฌ๋ฆฝํŠธ ๋ฐ์ดํ„ฐ</param>
        /// <param name="m_Pdata">ํ”„๋กœ์ ํŠธ ๋ฐ์ดํ„ฐ</param>
        public void Load(ScriptData m_Data, ProjectData m_Pdata)
        {
            // Data is assigned before the editor text is set because setting txtScript.Text raises
            // TextChanged, which copies the text into Data.ScriptText. With the order reversed the
            // text would be written into the previous script object, or into a null one on the
            // first load.
            Data = m_Data;
            Pdata = m_Pdata;
            // After this the editor and Data.ScriptText hold the same string. The default
            // selection that follows relies on lstFunc having been filled by the function-mode
            // setup that the constructor triggers.
            txtScript.Text = Data.ScriptText;

            // ๊ธฐ๋Šฅ ๋ฆฌ์ŠคํŠธ ๊ธฐ๋ณธ ์„ ํƒ
            if (lstFunc.SelectedItem == null) lstFunc.SelectedItem = lstFunc.Items[0];
        }

        /// <summary>
        /// ์ง€์ •๋œ ์ค„๋กœ ์ด๋™
        /// </summary>
        /// <param name="Line">์Šคํฌ๋ฆฝํŠธ ์ค„</param>
        public void MoveLine(int Line)
        {
            // ESInformation
            NumberLineSelect(Line);
        }

        #endregion

        #region [ ๊ธฐ๋Šฅ ๊ตฌํ˜„ ]

        /// <summary>
        /// ํ˜„์žฌ ์ค„์— ํ…์ŠคํŠธ ์ถ”๊ฐ€
        /// </summary>
        /// <param name="Data">์ถ”๊ฐ€ํ•  ๋ฐ์ดํ„ฐ</param>
        private void CurrentLineInsertText(string Data)
        {
            // Inserts at the caret offset and leaves any selection as it is, so selected text is
            // kept and the new text goes in at the caret position.
            txtScript.Document.Insert(txtScript.TextArea.Caret.Offset, Data);
        }

        /// <summary>
        /// ์ง€์ •๋œ ์ค„ ์„ ํƒํ•˜๊ธฐ
        /// </summary>
        /// <param name="NumberLine">์ค„ ๋ฒˆํ˜ธ</param>
        private void NumberLineSelect(int NumberLine)
        {
            // ์ค„ ๋ฒˆํ˜ธ๊ฐ€ ๋ฌธ์„œ ์ค„ ๋ณด๋‹ค ๋งŽ์œผ๋ฉด ๋ฆฌํ„ด
            if (txtScript.Document.LineCount < NumberLine) return;

            // ์ค„ ๋ฒˆํ˜ธ๊ฐ€ 0 ์ด๋ฉด ๋ฆฌํ„ด
            if (NumberLine == 0) return;

            // AvalonEdit numbers lines from 1, which is why 0 is turned away above; in a
            // three-line document, 3 selects the last line and 4 returns early.
            ICSharpCode.AvalonEdit.Document.DocumentLine m_Line = txtScript.Document.GetLineByNumber(NumberLine);
            // The selection spans the line's text only, because DocumentLine.Length excludes the
            // line break.
            if (m_Line != null) txtScript.Select(m_Line.Offset, m_Line.Length);
        }

        /// <summary>
        /// ํ˜„์žฌ ์ค„ ์„ ํƒํ•˜๊ธฐ
        /// </summary>
        private void CurrentLineSelect()
        {
            // Finds the line holding the caret offset; a caret at the very end of the text belongs
            // to the last line.
            ICSharpCode.AvalonEdit.Document.DocumentLine m_Line = txtScript.Document.GetLineByOffset(txtScript.CaretOffset);
            // As in NumberLineSelect, the line break at the end of the line is not included in the
            // selection.
            if (m_Line != null) txtScript.Select(m_Line.Offset, m_Line.Length);
        }
        
        // ํƒœ๊ทธ ๊ด€๋ จ

        public string[] TagKeys
        {
            // Returns a copy of the keys in sorted order. It reads TagLists directly, so SetTag or
            // GetTag must have created the store first.
            get { return TagLists.Keys.ToArray(); }
        }

        /// <summary>
        /// ์ง€์ •, ์ง€์ •๋˜์–ด์žˆ์œผ๋ฉด ๋ณ€๊ฒฝ
        /// </summary>
        /// <param name="Key"></param>
        /// <param name="Data"></param>
        public void SetTag(string Key, object Data)
        {
            // Creates the store lazily on first use.
            if (TagLists == null) TagLists = new SortedList<string, object>();
            if (TagLists == null) return;

            // An existing key is removed first and re-added only with a non-null value, so
            // SetTag("k", null) deletes "k". A key not yet present is added even when Data is
            // null, so that case stores a null entry that TagKeys will list.
            if (TagLists.ContainsKey(Key))
            {
                TagLists.Remove(Key);
                if (Data != null) { TagLists.Add(Key, Data); }
            }
            else
            {
                if (TagLists == null) return;
                TagLists.Add(Key, Data);
            }
        }

        /// <summary>
        /// ๋ฏธ๋ฆฌ ์ง€์ •๋œ Tag ๊ฐ’ ๋ฐ˜ํ™˜
        /// </summary>
        /// <param name="Key"></param>
        /// <returns></returns>
        public object GetTag(string Key)
        {
            // A key that is empty or all blanks after ToTrim yields null at once, without touching
            // the store.
            if (Key.ToTrim() == "") return null;

            object RValue = null;

            // Creates the store here too, so a single GetTag call is enough to make TagKeys and
            // RemoveTag usable.
            if (TagLists == null) TagLists = new SortedList<string, object>();

            if (TagLists == null) return RValue;

            // A missing key and a key stored with a null value both give null, so a caller cannot
            // tell the two apart from the result.
            if (TagLists.ContainsKey(Key))
                RValue = TagLists[Key];

            return RValue;
        }

        /// <summary>
        /// ๋ฏธ๋ฆฌ ์ง€์ •๋œ Tag ํ‚ค ์ œ๊ฑฐ
        /// </summary>
        /// <param name="Key"></param>
        /// <returns></returns>
        public bool RemoveTag(string Key)
        {
            // Returns true only when the key existed and was removed; the store must already have
            // been created by SetTag or GetTag.
            return TagLists.Remove(Key);
        }

        /// <summary>
        /// ํƒœ๊ทธ ๊ฐ’ ํ…์ŠคํŠธ ๊ฐ€์ ธ์˜ค๊ธฐ
        /// </summary>
        /// <param name="Key"></param>
        /// <returns></returns>
        public string GetTagString(string Key)
        {
            // A blank key, a missing key and a null value all come back as an empty string; any
            // other value is rendered through its ToString, so a stored int 5 gives "5".
            if (Key.ToTrim() == "") return "";
            object ReturnClass = GetTag(Key);
            if (ReturnClass == null) return "";
            else return ReturnClass.ToString();
        }

        #region [ ์Šคํฌ๋ฆฝํŠธ ๊ธฐ๋Šฅ ํƒ€์ž… ๋ณ€๊ฒฝ ]

        /// <summary>
        /// Switches to function mode. It sets ScriptType so the selection and insert handlers take
        /// their function branches, empties the item list and the settings stack, and points
        /// txtexKind at FuncList.
        /// </summary>
        private void rbFunc_Checked(object sender, RoutedEventArgs e)
        {
            ScriptType = ScriptTypes.Func;

            // ์Šคํฌ๋ฆฝํŠธ ๊ธฐ๋Šฅ ๋ฆฌ์ŠคํŠธ
            if (lstFunc.Items.Count != 0) lstFunc.Items.Clear();

            // ์„ค์ • ์Šคํƒํ”Œ๋ ˆ์ด ์ง€์šฐ๊ธฐ
            if (spSetting.Children.Count != 0) spSetting.Children.Clear();

            // ์Šคํฌ๋ฆฝํŠธ ๊ธฐ๋Šฅ๋ฆฌ์ŠคํŠธ ์„ค์ •
            txtexKind.ListData = FuncList;
            // Assigned with =, so this replaces whatever handler rbControl_Checked installed and
            // only the active mode's handler runs. It turns the chosen value text into a FuncLists
            // value, stores it in CurFuncListType for the selection and insert handlers, and
            // reloads the item list.
            txtexKind.EventTextChanged = (ex) =>
            {
                // ๊ธฐ๋Šฅ ๋ฆฌ์ŠคํŠธ ๋ณ€๊ฒฝ
                CurFuncListType = (FuncLists)ex.Text.ToInteger();
                FuncListRefresh(CurFuncListType);
            };
            // Shows the remembered category as its numeric text; FuncLists.Device, for instance,
            // gives "4", matching the int stored in FuncList.
            txtexKind.Text = ((int)CurFuncListType).ToString();
            // Fills lstFunc for the current category directly, so the list has entries before the
            // user picks any category.
            FuncListRefresh(CurFuncListType);
        }

        /// <summary>
        /// Lists every member of the enum that belongs to the given category. The parameter has the
        /// same name as the field and hides it inside this method, so the switch below uses the
        /// argument.
        /// </summary>
        private void FuncListRefresh(FuncLists CurFuncListType)
        {
            if (lstFunc.Items.Count != 0) lstFunc.Items.Clear();

            #region [ enum ์„ ๋ชฉ๋ก์œผ๋กœ ๋ณ€ํ™˜ ]

            Array array = null;

            // Each category maps to its own private enum; member names become item captions and
            // member values identify the choice later.
            switch (CurFuncListType)
            {
                case FuncLists.System:
                    array = System.Enum.GetValues(typeof(Func_Systems));
                    break;
                case FuncLists.Print:
                    array = System.Enum.GetValues(typeof(Func_Print));
                    break;
                case FuncLists.Script:
                    array = System.Enum.GetValues(typeof(Func_Script));
                    break;
                case FuncLists.Device:
                    array = System.Enum.GetValues(typeof(Func_Device));
                    break;
                case FuncLists.Comm:
                    array = System.Enum.GetValues(typeof(Func_Comm));
                    break;
                case FuncLists.Memory:
                    array = System.Enum.GetValues(typeof(Func_Memory));
                    break;
                case FuncLists.DataTrans:
                    array = System.Enum.GetValues(typeof(Func_DataTrans));
                    break;
                case FuncLists.Text:
                    array = System.Enum.GetValues(typeof(Func_Text));
                    break;
                case FuncLists.Screen:
                    array = System.Enum.GetValues(typeof(Func_Screen));
                    break;
                case FuncLists.Others:
                    array = System.Enum.GetValues(typeof(Func_Others));
                    break;
                case FuncLists.DeviceSetting:
                    array = System.Enum.GetValues(typeof(Func_DeviceSetting));
                    break;
            }

            // Enum.GetValues returns the members ordered by value, so items appear in numeric
            // order; Device yields SetData (3) followed by GetData (4).
            for (int i = 0; i < array.Length; i++)
            {
                // The member name is the visible caption, such as "SetData".
                string Name = array.GetValue(i).ToString();
                int Value = array.GetValue(i).ToInteger();
                ListBoxItem item = new ListBoxItem();
                item.Content = Name;
                // Tag keeps the numeric value that lstFunc_SelectionChanged casts back into the
                // category's enum to learn which function was picked.
                item.Tag = Value;
                lstFunc.Items.Add(item);
            }

            #endregion
        }

        /// <summary>
        /// Switches to control mode: ScriptType becomes Control, the list and settings stack are
        /// emptied and txtexKind offers ControlList. In this mode lstFunc holds plain strings
        /// rather than ListBoxItems, which btnInsert_Click relies on when it calls ToString on the
        /// selected item.
        /// </summary>
        private void rbControl_Checked(object sender, RoutedEventArgs e)
        {
            ScriptType = ScriptTypes.Control;

            // ์Šคํฌ๋ฆฝํŠธ ๊ธฐ๋Šฅ ๋ฆฌ์ŠคํŠธ
            if (lstFunc.Items.Count != 0) lstFunc.Items.Clear();

            // ์„ค์ • ์Šคํƒํ”Œ๋ ˆ์ด ์ง€์šฐ๊ธฐ
            if (spSetting.Children.Count != 0) spSetting.Children.Clear();

            // ์Šคํฌ๋ฆฝํŠธ ๊ธฐ๋Šฅ๋ฆฌ์ŠคํŠธ ์„ค์ •
            txtexKind.ListData = ControlList;
            // Replaces the function-mode handler. It parses the chosen value into Controls, stores
            // it in CurControls for btnInsert_Click and refills lstFunc with keywords or operator
            // symbols; a value matching neither case leaves the list empty.
            txtexKind.EventTextChanged = (ex) =>
            {
                // ๊ธฐ๋Šฅ ๋ฆฌ์ŠคํŠธ ๋ณ€๊ฒฝ
                CurControls = (Controls)ex.Text.ToInteger();
                // Clearing the items also drops the selection, which lets lstFunc_SelectionChanged
                // disable the insert button until a new item is chosen.
                if (lstFunc.Items.Count != 0)
                {
                    lstFunc.Items.Clear();
                }

                switch (CurControls)
                {
                    case Controls.Control:
                        // This local list hides the ControlList field only inside this case block;
                        // the statement after the handler still reads the field.
                        List<string> ControlList = new List<string>()
                        {
                            {"if"},
                            {"for"},
                            {"while"},
                            {"repeat"},
                            {"break"},
                        };

                        // Items are added as raw strings, so the selected item's ToString is the
                        // keyword itself, which btnInsert_Click compares against "if", "for",
                        // "while", "repeat" and "break".
                        foreach (string item in ControlList)
                        {
                            lstFunc.Items.Add(item);
                        }
                        break;
                    case Controls.Oper:
                        // Operator symbols are inserted verbatim by btnInsert_Click, so each entry
                        // here is exactly the text that lands in the script.
                        List<string> OperList = new List<string>()
                        {
                            {"and"},
                            {"or"},
                            {"not"},
                            {"<"},
                            {"<="},
                            {">"},
                            {">="},
                            {"~="},
                            {"="},
                            {"+"},
                            {"-"},
                            {"*"},
                            {"/"},
                            {"%"},
                            {"="}
                        };

                        foreach (string item in OperList)
                        {
                            lstFunc.Items.Add(item);
                        }
                        break;
                    default:
                        break;
                }
            };
            // Uses the field ControlList, not the local list in the handler: its first entry
            // carries Controls.Control, so the text becomes "1". Unlike function mode, no direct
            // refill follows, so filling lstFunc depends on the handler above running for this
            // value.
            txtexKind.Text = ControlList[0].Value.ToString();
        }

        /// <summary>
        /// Rebuilds the argument editors for the newly selected item. The order in which children
        /// are added to spSetting is a contract with btnInsert_Click, which reads them back by
        /// index, so changing one side without the other breaks its casts or mixes up the
        /// arguments.
        /// </summary>
        private void lstFunc_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // SelectedIndex is -1 after the list is cleared or the selection removed; the insert
            // button is disabled then, so btnInsert_Click cannot be clicked without a choice.
            if (lstFunc.SelectedIndex == -1)
            {
                btnInsert.IsEnabled = false;
                return;
            }
            // Any real selection re-enables inserting, even for functions that need no arguments.
            btnInsert.IsEnabled = true;

            // ์„ค์ • ์Šคํƒํ”Œ๋ ˆ์ด ์ง€์šฐ๊ธฐ
            if (spSetting.Children.Count != 0) spSetting.Children.Clear();

            // Only function mode gets argument editors; in control mode the switch does nothing
            // and the stack stays empty.
            switch (ScriptType)
            {
                case ScriptTypes.Func:
                    // In function mode the items are the ListBoxItems built by FuncListRefresh, so
                    // this cast holds; control-mode items are strings and never reach this line.
                    ListBoxItem currentListBoxItem = (ListBoxItem)lstFunc.SelectedItem;
                    // CurFuncListType tells which enum the Tag value belongs to.
                    switch (CurFuncListType)
                    {
                        case FuncLists.System:
                            // The choice is kept in CurFunc_Systems, which btnInsert_Click
                            // switches on. HMIExit and InitHistoricalAlarm take no arguments, so
                            // for them the stack stays empty.
                            CurFunc_Systems = (Func_Systems)currentListBoxItem.Tag.ToInteger();
                            switch (CurFunc_Systems)
                            {
                                case Func_Systems.HMIExit:
                                    break;
                                case Func_Systems.InitHistoricalAlarm:
                                    break;
                                case Func_Systems.InitLogging:
                                    // The header row goes in first, at index 0, so the first value
                                    // editor is Children[1]. Its header width of 80 matches the
                                    // value box's HeaderSize so the label column lines up.
                                    spSetting.Children.Add(SettingTitleCreate(80));

                                    // ๋กœ๊น…๋ฒˆํ˜ธ
                                    TextBoxEx txtNo = new TextBoxEx();
                                    ThemeManager.SetThemeName(txtNo, "None");
                                    // A left border of 0 and a top border of 1 attach this first
                                    // value box to the header row above; in multi-argument cases
                                    // the later boxes use a top border of 0 so stacked rows share
                                    // a single line.
                                    txtNo.ControllBorderThickness = new Thickness(0, 1, 1, 1);
                                    txtNo.ControlBorderBrush = Brushes.Black;

                                    txtNo.TextInputMode = sydetro.Type.InputMode.NumberNegative;
                                    // Numeric input whose NumberArea starts at 1 rather than at
                                    // int.MinValue, as the plain numeric values further down do.
                                    txtNo.NumberArea = new double[] { 1, int.MaxValue };

                                    txtNo.Height = 25;
                                    txtNo.Margin = new Thickness(5, 0, 5, 5);
                                    txtNo.HeaderSize = 80;
                                    txtNo.HeaderTitle = iasm.Module.GetAppResource("__SYS_0916", "로깅번호");
                                    // With this default left unchanged, the insert produces
                                    // "InitLogging( 1 );".
                                    txtNo.Text = "1";

                                    spSetting.Children.Add(txtNo);
                                    break;
                                case Func_Systems.SetTime:
                                    // Header width 35 matches the time box's HeaderSize below.
                                    spSetting.Children.Add(SettingTitleCreate(35));

                                    // ์‹œ๊ฐ„
                                    TextBoxEx txtTime = new TextBoxEx();
                                    ThemeManager.SetThemeName(txtTime, "None");
                                    txtTime.ControllBorderThickness = new Thickness(0, 1, 1, 1);
                                    txtTime.ControlBorderBrush = Brushes.Black;

                                    // Date/time input; btnInsert_Click converts the text with
                                    // ToDateTime and splits it into six numeric fields.
                                    txtTime.TextInputMode = sydetro.Type.InputMode.DateTime;

                                    txtTime.Height = 25;
                                    txtTime.Margin = new Thickness(5, 0, 5, 5);
                                    txtTime.HeaderSize = 35;
                                    txtTime.HeaderTitle = iasm.Module.GetAppResource("__SYS_0150", "시간");
                                    // Current local time written in the current culture's default
                                    // pattern; the text has to stay readable by ToDateTime for the
                                    // insert to produce the right fields.
                                    txtTime.Text = System.DateTime.Now.ToString();

                                    spSetting.Children.Add(txtTime);
                                    break;
                                default:
                                    break;
                            }
                            break;
                        case FuncLists.Print:
                            // Only PrintAlarm takes an argument; PrintScreen leaves the stack
                            // empty.
                            CurFunc_Print = (Func_Print)currentListBoxItem.Tag.ToInteger();
                            switch (CurFunc_Print)
                            {
                                case Func_Print.PrintAlarm:
                                    // Header at 0 and the alarm group id box at 1, which
                                    // btnInsert_Click parses as an integer.
                                    spSetting.Children.Add(SettingTitleCreate(80));

                                    // ์•Œ๋žŒ๊ทธ๋ฃนID
                                    TextBoxEx txtAlarmGroupID = new TextBoxEx();
                                    ThemeManager.SetThemeName(txtAlarmGroupID, "None");
                                    txtAlarmGroupID.ControllBorderThickness = new Thickness(0, 1, 1, 1);
                                    txtAlarmGroupID.ControlBorderBrush = Brushes.Black;

                                    txtAlarmGroupID.TextInputMode = sydetro.Type.InputMode.NumberNegative;
                                    txtAlarmGroupID.NumberArea = new double[] { 1, int.MaxValue };

                                    txtAlarmGroupID.Height = 25;
                                    txtAlarmGroupID.Margin = new Thickness(5, 0, 5, 5);
                                    txtAlarmGroupID.HeaderSize = 80;
                                    txtAlarmGroupID.HeaderTitle = iasm.Module.GetAppResource("__SYS_0917", "알람그룹ID");
                                    // With this default the insert produces "PrintAlarm( 1 );".
                                    txtAlarmGroupID.Text = "1";

                                    spSetting.Children.Add(txtAlarmGroupID);
                                    break;
                                case Func_Print.PrintScreen:
                                    break;
                            }
                            break;
                        case FuncLists.Script:
                            // GetLastError takes no arguments, so nothing is added after the stack
                            // is cleared.
                            CurFunc_Script = (Func_Script)currentListBoxItem.Tag.ToInteger();
                            switch (CurFunc_Script)
                            {
                                case Func_Script.GetLastError:
                                    break;
                            }
                            break;
                        case FuncLists.Device:
                            // Device cases add no header row: Children[0] is the address editor
                            // and Children[1] the value box, matching what btnInsert_Click reads.
                            CurFunc_Device = (Func_Device)currentListBoxItem.Tag.ToInteger();
                            switch (CurFunc_Device)
                            {
                                case Func_Device.SetData:
                                    // ๋””๋ฐ”์ด์Šค ์ฃผ์†Œ ์„ค์ •๊ฐ’
                                    UserAdrressDataSetting TarGetDevice = new UserAdrressDataSetting();
                                    TarGetDevice.Margin = new Thickness(0, 0, 0, 2);
                                    TarGetDevice.HeaderTitle = iasm.Module.GetAppResource("__SYS_0201", "디바이스");
                                    TarGetDevice.DeviceTitleLength = 0;
                                    ThemeManager.SetThemeName(TarGetDevice, "None");

                                    // Starts from an empty device-type address so the editor opens
                                    // with nothing chosen. The editor's Load receives Pdata, so
                                    // UserScript.Load must have run before a device function is
                                    // selected.
                                    AddressData m_TarData = new AddressData();
                                    m_TarData.AddressType = AddressTargetType.Device;
                                    m_TarData.Device = new DeviceAddress();
                                    TarGetDevice.Load(Pdata, m_TarData);
                                    // The editor reports each change through this callback and the
                                    // latest value replaces Tag, so Tag always holds the current
                                    // address. btnInsert_Click casts Tag to AddressData, so the
                                    // value passed in has to be one.
                                    TarGetDevice.EventPropertyChanged = (ex) =>
                                    {
                                        TarGetDevice.Tag = ex;
                                    };
                                    // Tag holds the initial empty address until the first change
                                    // arrives.
                                    TarGetDevice.Tag = m_TarData;

                                    spSetting.Children.Add(TarGetDevice);

                                    // Value
                                    TextBoxEx txtValue = new TextBoxEx();
                                    ThemeManager.SetThemeName(txtValue, "None");
                                    txtValue.ControllBorderThickness = new Thickness(0, 1, 1, 1);
                                    // Grey borders (RGB 173, 173, 173) here instead of black, with
                                    // the header cell drawing only its right edge.
                                    txtValue.ControlBorderBrush = new SolidColorBrush(Color.FromRgb(173, 173, 173));
                                    txtValue.HeaderBorderThickness = new Thickness(0, 0, 1, 0);
                                    txtValue.HeaderBorderBrush = new SolidColorBrush(Color.FromRgb(173, 173, 173));

                                    txtValue.TextInputMode = sydetro.Type.InputMode.NumberNegative;
                                    // Full int range; the text is copied into the script
                                    // unchanged, so the default yields SetData("<address>", 100)
                                    // with the formatted address in the quotes.
                                    txtValue.NumberArea = new double[] { int.MinValue, int.MaxValue };

                                    txtValue.Height = 25;
                                    txtValue.HeaderSize = 100;
                                    txtValue.HeaderTitle = iasm.Module.GetAppResource("__SYS_0019", "값");
                                    txtValue.Text = "100";

                                    spSetting.Children.Add(txtValue);
                                    break;
                                // Same layout as SetData: address editor at 0 and the result box
                                // at 1.
                                case Func_Device.GetData:
                                    // ๋””๋ฐ”์ด์Šค ์ฃผ์†Œ ์„ค์ •๊ฐ’
                                    UserAdrressDataSetting TarGetDevice1 = new UserAdrressDataSetting();
                                    TarGetDevice1.Margin = new Thickness(0, 0, 0, 2);
                                    TarGetDevice1.HeaderTitle = iasm.Module.GetAppResource("__SYS_0201", "디바이스");
                                    TarGetDevice1.DeviceTitleLength = 0;
                                    ThemeManager.SetThemeName(TarGetDevice1, "None");

                                    AddressData m_TarData1 = new AddressData();
                                    m_TarData1.AddressType = AddressTargetType.Device;
                                    m_TarData1.Device = new DeviceAddress();
                                    TarGetDevice1.Load(Pdata, m_TarData1);
                                    // As with SetData, the callback keeps Tag current for
                                    // btnInsert_Click.
                                    TarGetDevice1.EventPropertyChanged = (ex) =>
                                    {
                                        TarGetDevice1.Tag = ex;
                                    };
                                    TarGetDevice1.Tag = m_TarData1;

                                    spSetting.Children.Add(TarGetDevice1);

                                    // Value
                                    TextBoxEx txtValue1 = new TextBoxEx();
                                    ThemeManager.SetThemeName(txtValue1, "None");
                                    txtValue1.ControllBorderThickness = new Thickness(0, 1, 1, 1);
                                    txtValue1.ControlBorderBrush = new SolidColorBrush(Color.FromRgb(173, 173, 173));
                                    txtValue1.HeaderBorderThickness = new Thickness(0, 0, 1, 0);
                                    txtValue1.HeaderBorderBrush = new SolidColorBrush(Color.FromRgb(173, 173, 173));

                                    // Eng mode because this box names a script variable rather
                                    // than a number; the name becomes the assignment target, as in
                                    // nValue = GetData("<address>").
                                    txtValue1.TextInputMode = sydetro.Type.InputMode.Eng;
                                    
                                    txtValue1.Height = 25;
                                    txtValue1.HeaderSize = 100;
                                    txtValue1.HeaderTitle = iasm.Module.GetAppResource("__SYS_0923", "결과값");
                                    txtValue1.Text = "nValue";

                                    spSetting.Children.Add(txtValue1);
                                    break;
                            }
                            break;
                        case FuncLists.Comm:
                            // Every Comm case below uses one layout: header at 0 and three
                            // argument boxes at 1, 2 and 3, which btnInsert_Click reads in that
                            // order.
                            CurFunc_Comm = (Func_Comm)currentListBoxItem.Tag.ToInteger();
                            switch (CurFunc_Comm)
                            {
                                case Func_Comm.ADD_SUM:
                                    spSetting.Children.Add(SettingTitleCreate(80));

                                    // ๋ฒ„ํผ
                                    TextBoxEx txtbuffer = new TextBoxEx();
                                    ThemeManager.SetThemeName(txtbuffer, "None");
                                    txtbuffer.ControllBorderThickness = new Thickness(0, 1, 1, 1);
                                    txtbuffer.ControlBorderBrush = Brushes.Black;

                                    txtbuffer.TextInputMode = sydetro.Type.InputMode.Eng;

                                    txtbuffer.Height = 25;
                                    // Inner boxes get no bottom margin and only the last box of a
                                    // group gets 5, so the group reads as one block with space
                                    // below it.
                                    txtbuffer.Margin = new Thickness(5, 0, 5, 0);
                                    txtbuffer.HeaderSize = 80;
                                    txtbuffer.HeaderTitle = iasm.Module.GetAppResource("__SYS_0924", "버퍼");
                                    txtbuffer.Text = "&buffer[0]";

                                    spSetting.Children.Add(txtbuffer);

                                    // ํฌ๊ธฐ
                                    TextBoxEx txtLength = new TextBoxEx();
                                    ThemeManager.SetThemeName(txtLength, "None");
                                    // Top border 0 because the box above already draws the shared
                                    // line.
                                    txtLength.ControllBorderThickness = new Thickness(0, 0, 1, 1);
                                    txtLength.ControlBorderBrush = Brushes.Black;

                                    txtLength.TextInputMode = sydetro.Type.InputMode.NumberNegative;
                                    txtLength.NumberArea = new double[] { int.MinValue, int.MaxValue };

                                    txtLength.Height = 25;
                                    txtLength.Margin = new Thickness(5, 0, 5, 0);
                                    txtLength.HeaderSize = 80;
                                    txtLength.HeaderTitle = iasm.Module.GetAppResource("__SYS_0567", "크기");
                                    // Header borders on the left, right and bottom continue the
                                    // label column down from the row above.
                                    txtLength.HeaderBorderThickness = new Thickness(1, 0, 1, 1);
                                    txtLength.Text = "5";

                                    spSetting.Children.Add(txtLength);

                                    // ๊ฒฐ๊ณผ๊ฐ’ wResult
                                    TextBoxEx txtwResult = new TextBoxEx();
                                    ThemeManager.SetThemeName(txtwResult, "None");
                                    txtwResult.ControllBorderThickness = new Thickness(0, 0, 1, 1);
                                    txtwResult.ControlBorderBrush = Brushes.Black;

                                    txtwResult.TextInputMode = sydetro.Type.InputMode.Eng;

                                    txtwResult.Height = 25;
                                    txtwResult.Margin = new Thickness(5, 0, 5, 5);
                                    txtwResult.HeaderSize = 80;
                                    txtwResult.HeaderTitle = iasm.Module.GetAppResource("__SYS_0923", "결과값");
                                    txtwResult.HeaderBorderThickness = new Thickness(1, 0, 1, 1);
                                    // With all three defaults, btnInsert_Click writes "ADD_SUM(
                                    // &buffer[0] , 5 , &result );" since the three texts are
                                    // joined verbatim in child order.
                                    txtwResult.Text = "&result";

                                    spSetting.Children.Add(txtwResult);
                                    break;
                                case Func_Comm.ADD_SUM_1S:
                                    // Same three-box layout and defaults as ADD_SUM; only the
                                    // emitted name differs, giving "ADD_SUM_1S( &buffer[0] , 5 ,
                                    // &result );".
                                    spSetting.Children.Add(SettingTitleCreate(80));

                                    // ๋ฒ„ํผ
                                    TextBoxEx txtbuffer1 = new TextBoxEx();
                                    ThemeManager.SetThemeName(txtbuffer1, "None");
                                    txtbuffer1.ControllBorderThickness = new Thickness(0, 1, 1, 1);
                                    txtbuffer1.ControlBorderBrush = Brushes.Black;

                                    txtbuffer1.TextInputMode = sydetro.Type.InputMode.Eng;

                                    txtbuffer1.Height = 25;
                                    txtbuffer1.Margin = new Thickness(5, 0, 5, 0);
                                    txtbuffer1.HeaderSize = 80;
                                    txtbuffer1.HeaderTitle = iasm.Module.GetAppResource("__SYS_0924", "버퍼");
                                    txtbuffer1.Text = "&buffer[0]";

                                    spSetting.Children.Add(txtbuffer1);

                                    // ํฌ๊ธฐ
                                    TextBoxEx txtLength1 = new TextBoxEx();
                                    ThemeManager.SetThemeName(txtLength1, "None");
                                    txtLength1.ControllBorderThickness = new Thickness(0, 0, 1, 1);
                                    txtLength1.ControlBorderBrush = Brushes.Black;

                                    txtLength1.TextInputMode = sydetro.Type.InputMode.NumberNegative;
                                    txtLength1.NumberArea = new double[] { int.MinValue, int.MaxValue };

                                    txtLength1.Height = 25;
                                    txtLength1.Margin = new Thickness(5, 0, 5, 0);
                                    txtLength1.HeaderSize = 80;
                                    txtLength1.HeaderTitle = iasm.Module.GetAppResource("__SYS_0567", "크기");
                                    txtLength1.HeaderBorderThickness = new Thickness(1, 0, 1, 1);
                                    txtLength1.Text = "5";

                                    spSetting.Children.Add(txtLength1);

                                    // ๊ฒฐ๊ณผ๊ฐ’ wResult
                                    TextBoxEx txtwResult1 = new TextBoxEx();
                                    ThemeManager.SetThemeName(txtwResult1, "None");
                                    txtwResult1.ControllBorderThickness = new Thickness(0, 0, 1, 1);
                                    txtwResult1.ControlBorderBrush = Brushes.Black;

                                    txtwResult1.TextInputMode = sydetro.Type.InputMode.Eng;

                                    txtwResult1.Height = 25;
                                    txtwResult1.Margin = new Thickness(5, 0, 5, 5);
                                    txtwResult1.HeaderSize = 80;
                                    txtwResult1.HeaderTitle = iasm.Module.GetAppResource("__SYS_0923", "결과값");
                                    txtwResult1.HeaderBorderThickness = new Thickness(1, 0, 1, 1);
                                    txtwResult1.Text = "&result";

                                    spSetting.Children.Add(txtwResult1);
                                    break;
                                case Func_Comm.ADD_SUM_2S:
                                    // Same layout and defaults again, giving "ADD_SUM_2S(
                                    // &buffer[0] , 5 , &result );".
                                    spSetting.Children.Add(SettingTitleCreate(80));

                                    // ๋ฒ„ํผ
                                    TextBoxEx txtbuffer2 = new TextBoxEx();
                                    ThemeManager.SetThemeName(txtbuffer2, "None");
                                    txtbuffer2.ControllBorderThickness = new Thickness(0, 1, 1, 1);
                                    txtbuffer2.ControlBorderBrush = Brushes.Black;

                                    txtbuffer2.TextInputMode = sydetro.Type.InputMode.Eng;

                                    txtbuffer2.Height = 25;
                                    txtbuffer2.Margin = new Thickness(5, 0, 5, 0);
                                    txtbuffer2.HeaderSize = 80;
                                    txtbuffer2.HeaderTitle = iasm.Module.GetAppResource("__SYS_0924", "버퍼");
                                    txtbuffer2.Text = "&buffer[0]";

                                    spSetting.Children.Add(txtbuffer2);

                                    // ํฌ๊ธฐ
                                    TextBoxEx txtLength2 = new TextBoxEx();
                                    ThemeManager.SetThemeName(txtLength2, "None");
                                    txtLength2.ControllBorderThickness = new Thickness(0, 0, 1, 1);
                                    txtLength2.ControlBorderBrush = Brushes.Black;

                                    txtLength2.TextInputMode = sydetro.Type.InputMode.NumberNegative;
                                    txtLength2.NumberArea = new double[] { int.MinValue, int.MaxValue };

                                    txtLength2.Height = 25;
                                    txtLength2.Margin = new Thickness(5, 0, 5, 0);
                                    txtLength2.HeaderSize = 80;
                                    txtLength2.HeaderTitle = iasm.Module.GetAppResource("__SYS_0567", "크기");
                                    txtLength2.HeaderBorderThickness = new Thickness(1, 0, 1, 1);
                                    txtLength2.Text = "5";

                                    spSetting.Children.Add(txtLength2);

                                    // ๊ฒฐ๊ณผ๊ฐ’ wResult
                                    TextBoxEx txtwResult2 = new TextBoxEx();
                                    ThemeManager.SetThemeName(txtwResult2, "None");
                                    txtwResult2.ControllBorderThickness = new Thickness(0, 0, 1, 1);
                                    txtwResult2.ControlBorderBrush = Brushes.Black;

                                    txtwResult2.TextInputMode = sydetro.Type.InputMode.Eng;

                                    txtwResult2.Height = 25;
                                    txtwResult2.Margin = new Thickness(5, 0, 5, 5);
                                    txtwResult2.HeaderSize = 80;
                                    txtwResult2.HeaderTitle = iasm.Module.GetAppResource("__SYS_0923", "결과값");
                                    txtwResult2.HeaderBorderThickness = new Thickness(1, 0, 1, 1);
                                    txtwResult2.Text = "&result";

                                    spSetting.Children.Add(txtwResult2);
                                    break;
                                case Func_Comm.CRC16:
                                    // Same layout and defaults, giving "CRC16( &buffer[0] , 5 ,
                                    // &result );".
                                    spSetting.Children.Add(SettingTitleCreate(80));

                                    // ๋ฒ„ํผ
                                    TextBoxEx txtbuffer3 = new TextBoxEx();
                                    ThemeManager.SetThemeName(txtbuffer3, "None");
                                    txtbuffer3.ControllBorderThickness = new Thickness(0, 1, 1, 1);
                                    txtbuffer3.ControlBorderBrush = Brushes.Black;

                                    txtbuffer3.TextInputMode = sydetro.Type.InputMode.Eng;

                                    txtbuffer3.Height = 25;
                                    txtbuffer3.Margin = new Thickness(5, 0, 5, 0);
                                    txtbuffer3.HeaderSize = 80;
                                    txtbuffer3.HeaderTitle = iasm.Module.GetAppResource("__SYS_0924", "버퍼");
                                    txtbuffer3.Text = "&buffer[0]";

                                    spSetting.Children.Add(txtbuffer3);

                                    // ํฌ๊ธฐ
                                    TextBoxEx txtLength3 = new TextBoxEx();
                                    ThemeManager.SetThemeName(txtLength3, "None");
                                    txtLength3.ControllBorderThickness = new Thickness(0, 0, 1, 1);
                                    txtLength3.ControlBorderBrush = Brushes.Black;

                                    txtLength3.TextInputMode = sydetro.Type.InputMode.NumberNegative;
                                    txtLength3.NumberArea = new double[] { int.MinValue, int.MaxValue };

                                    txtLength3.Height = 25;
                                    txtLength3.Margin = new Thickness(5, 0, 5, 0);
                                    txtLength3.HeaderSize = 80;
                                    txtLength3.HeaderTitle = iasm.Module.GetAppResource("__SYS_0567", "크기");
                                    txtLength3.HeaderBorderThickness = new Thickness(1, 0, 1, 1);
                                    txtLength3.Text = "5";

                                    spSetting.Children.Add(txtLength3);

                                    // ๊ฒฐ๊ณผ๊ฐ’ wResult
                                    TextBoxEx txtwResult3 = new TextBoxEx();
                                    ThemeManager.SetThemeName(txtwResult3, "None");
                                    txtwResult3.ControllBorderThickness = new Thickness(0, 0, 1, 1);
                                    txtwResult3.ControlBorderBrush = Brushes.Black;

                                    txtwResult3.TextInputMode = sydetro.Type.InputMode.Eng;

                                    txtwResult3.Height = 25;
                                    txtwResult3.Margin = new Thickness(5, 0, 5, 5);
                                    txtwResult3.HeaderSize = 80;
                                    txtwResult3.HeaderTitle = iasm.Module.GetAppResource("__SYS_0923", "결과값");
                                    txtwResult3.HeaderBorderThickness = new Thickness(1, 0, 1, 1);
                                    txtwResult3.Text = "&result";

                                    spSetting.Children.Add(txtwResult3);
                                    break;
                                case Func_Comm.XOR_SUM:
                                    // Same layout and defaults, giving "XOR_SUM( &buffer[0] , 5 ,
                                    // &result );".
                                    spSetting.Children.Add(SettingTitleCreate(80));

                                    // ๋ฒ„ํผ
                                    TextBoxEx txtbuffer4 = new TextBoxEx();
                                    ThemeManager.SetThemeName(txtbuffer4, "None");
                                    txtbuffer4.ControllBorderThickness = new Thickness(0, 1, 1, 1);
                                    txtbuffer4.ControlBorderBrush = Brushes.Black;

                                    txtbuffer4.TextInputMode = sydetro.Type.InputMode.Eng;

                                    txtbuffer4.Height = 25;
                                    txtbuffer4.Margin = new Thickness(5, 0, 5, 0);
                                    txtbuffer4.HeaderSize = 80;
                                    txtbuffer4.HeaderTitle = iasm.Module.GetAppResource("__SYS_0924", "버퍼");
                                    txtbuffer4.Text = "&buffer[0]";

                                    spSetting.Children.Add(txtbuffer4);

                                    // ํฌ๊ธฐ
                                    TextBoxEx txtLength4 = new TextBoxEx();
                                    ThemeManager.SetThemeName(txtLength4, "None");
                                    txtLength4.ControllBorderThickness = new Thickness(0, 0, 1, 1);
                                    txtLength4.ControlBorderBrush = Brushes.Black;

                                    txtLength4.TextInputMode = sydetro.Type.InputMode.NumberNegative;
                                    txtLength4.NumberArea = new double[] { int.MinValue, int.MaxValue };

                                    txtLength4.Height = 25;
                                    txtLength4.Margin = new Thickness(5, 0, 5, 0);
                                    txtLength4.HeaderSize = 80;
                                    txtLength4.HeaderTitle = iasm.Module.GetAppResource("__SYS_0567", "크기");
                                    txtLength4.HeaderBorderThickness = new Thickness(1, 0, 1, 1);
                                    txtLength4.Text = "5";

                                    spSetting.Children.Add(txtLength4);

                                    // ๊ฒฐ๊ณผ๊ฐ’ wResult
                                    TextBoxEx txtwResult4 = new TextBoxEx();
                                    ThemeManager.SetThemeName(txtwResult4, "None");
                                    txtwResult4.ControllBorderThickness = new Thickness(0, 0, 1, 1);
                                    txtwResult4.ControlBorderBrush = Brushes.Black;

                                    txtwResult4.TextInputMode = sydetro.Type.InputMode.Eng;

                                    txtwResult4.Height = 25;
                                    txtwResult4.Margin = new Thickness(5, 0, 5, 5);
                                    txtwResult4.HeaderSize = 80;
                                    txtwResult4.HeaderTitle = iasm.Module.GetAppResource("__SYS_0923", "결과값");
                                    txtwResult4.HeaderBorderThickness = new Thickness(1, 0, 1, 1);
                                    txtwResult4.Text = "&result";

                                    spSetting.Children.Add(txtwResult4);
                                    break;
                                case Func_Comm.ReadFromIO:
                                    // Header width 100 here, matched by the three boxes below, to
                                    // make room for the longer labels.
                                    spSetting.Children.Add(SettingTitleCreate(100));

                                    // ์ œ์–ด๊ธฐ ๋ฒˆํ˜ธ
                                    TextBoxEx txtCtrlNo = new TextBoxEx();
                                    ThemeManager.SetThemeName(txtCtrlNo, "None");
                                    txtCtrlNo.ControllBorderThickness = new Thickness(0, 1, 1, 1);
                                    txtCtrlNo.ControlBorderBrush = Brushes.Black;

                                    txtCtrlNo.TextInputMode = sydetro.Type.InputMode.NumberNegative;
                                    txtCtrlNo.NumberArea = new double[] { int.MinValue, int.MaxValue };

                                    txtCtrlNo.Height = 25;
                                    txtCtrlNo.Margin = new Thickness(5, 0, 5, 0);
                                    txtCtrlNo.HeaderSize = 100;
                                    txtCtrlNo.HeaderTitle = iasm.Module.GetAppResource("__SYS_0925", "제어기 번호");
                                    txtCtrlNo.Text = "0";

                                    spSetting.Children.Add(txtCtrlNo);

                                    // ๋Œ€์ƒ ๋ฒ„ํผ
                                    TextBoxEx txtbuffer5 = new TextBoxEx();
                                    ThemeManager.SetThemeName(txtbuffer5, "None");
                                    txtbuffer5.ControllBorderThickness = new Thickness(0, 0, 1, 1);
                                    txtbuffer5.ControlBorderBrush = Brushes.Black;

                                    txtbuffer5.TextInputMode = sydetro.Type.InputMode.Eng;

                                    txtbuffer5.Height = 25;
                                    txtbuffer5.Margin = new Thickness(5, 0, 5, 0);
                                    txtbuffer5.HeaderSize = 100;
                                    txtbuffer5.HeaderTitle = iasm.Module.GetAppResource("__SYS_0926", "대상 버퍼");
                                    txtbuffer5.HeaderBorderThickness = new Thickness(1, 0, 1, 1);
                                    txtbuffer5.Text = "&Response[0]";

                                    spSetting.Children.Add(txtbuffer5);

                                    // ์ฝ์„ ๋ฐ์ดํ„ฐ ํฌ๊ธฐ
                                    TextBoxEx txtLength5 = new TextBoxEx();
                                    ThemeManager.SetThemeName(txtLength5, "None");
                                    txtLength5.ControllBorderThickness = new Thickness(0, 0, 1, 1);
                                    txtLength5.ControlBorderBrush = Brushes.Black;

                                    txtLength5.TextInputMode = sydetro.Type.InputMode.NumberNegative;
                                    txtLength5.NumberArea = new double[] { int.MinValue, int.MaxValue };

                                    txtLength5.Height = 25;
                                    txtLength5.Margin = new Thickness(5, 0, 5, 5);
                                    txtLength5.HeaderSize = 100;
                                    txtLength5.HeaderTitle = iasm.Module.GetAppResource("__SYS_0927", "읽을 데이터 크기");
                                    txtLength5.HeaderBorderThickness = new Thickness(1, 0, 1, 1);
                                    // With all defaults the insert produces "ReadFromIO( 0 ,
                                    // &Response[0] , 8 );".
                                    txtLength5.Text = "8";

                                    spSetting.Children.Add(txtLength5);
                                    break;
                                case Func_Comm.WriteToIO:
                                    // Same layout as ReadFromIO; defaults give "WriteToIO( 0 ,
                                    // &Response[0] , 8 );".
                                    spSetting.Children.Add(SettingTitleCreate(100));

                                    // ์ œ์–ด๊ธฐ ๋ฒˆํ˜ธ
                                    TextBoxEx txtCtrlNo1 = new TextBoxEx();
                                    ThemeManager.SetThemeName(txtCtrlNo1, "None");
                                    txtCtrlNo1.ControllBorderThickness = new Thickness(0, 1, 1, 1);
                                    txtCtrlNo1.ControlBorderBrush = Brushes.Black;

                                    txtCtrlNo1.TextInputMode = sydetro.Type.InputMode.NumberNegative;
                                    txtCtrlNo1.NumberArea = new double[] { int.MinValue, int.MaxValue };

                                    txtCtrlNo1.Height = 25;
                                    txtCtrlNo1.Margin = new Thickness(5, 0, 5, 0);
                                    txtCtrlNo1.HeaderSize = 100;
                                    txtCtrlNo1.HeaderTitle = iasm.Module.GetAppResource("__SYS_0925", "제어기 번호");
                                    txtCtrlNo1.Text = "0";

                                    spSetting.Children.Add(txtCtrlNo1);

                                    // ๋Œ€์ƒ ๋ฒ„ํผ
                                    TextBoxEx txtbuffer6 = new TextBoxEx();
                                    ThemeManager.SetThemeName(txtbuffer6, "None");
                                    txtbuffer6.ControllBorderThickness = new Thickness(0, 0, 1, 1);
                                    txtbuffer6.ControlBorderBrush = Brushes.Black;

                                    txtbuffer6.TextInputMode = sydetro.Type.InputMode.Eng;

                                    txtbuffer6.Height = 25;
                                    txtbuffer6.Margin = new Thickness(5, 0, 5, 0);
                                    txtbuffer6.HeaderSize = 100;
                                    txtbuffer6.HeaderTitle = iasm.Module.GetAppResource("__SYS_0924", "버퍼");
                                    txtbuffer6.HeaderBorderThickness = new Thickness(1, 0, 1, 1);
                                    txtbuffer6.Text = "&Response[0]";

                                    spSetting.Children.Add(txtbuffer6);

                                    // ์ฝ์„ ๋ฐ์ดํ„ฐ ํฌ๊ธฐ
                                    TextBoxEx txtLength6 = new TextBoxEx();
                                    ThemeManager.SetThemeName(txtLength6, "None");
                                    txtLength6.ControllBorderThickness = new Thickness(0, 0, 1, 1);
                                    txtLength6.ControlBorderBrush = Brushes.Black;

                                    txtLength6.TextInputMode = sydetro.Type.InputMode.NumberNegative;
                                    txtLength6.NumberArea = new double[] { int.MinValue, int.MaxValue };

                                    txtLength6.Height = 25;
                                    txtLength6.Margin = new Thickness(5, 0, 5, 5);
                                    txtLength6.HeaderSize = 100;
                                    txtLength6.HeaderTitle = iasm.Module.GetAppResource("__SYS_0567", "크기");
                                    txtLength6.HeaderBorderThickness = new Thickness(1, 0, 1, 1);
                                    txtLength6.Text = "8";

                                    spSetting.Children.Add(txtLength6);
                                    break;
                                default:
                                    break;
                            }
                            break;
                        case FuncLists.Memory:
                            // Memory cases range from one argument box (GetHIBYTE, GetLOBYTE,
                            // SwapWord, SwapDWord) to four (Memcmp); the header row sits at index
                            // 0 in each.
                            CurFunc_Memory = (Func_Memory)currentListBoxItem.Tag.ToInteger();
                            switch (CurFunc_Memory)
                            {
                                case Func_Memory.GetHIBYTE:
                                    spSetting.Children.Add(SettingTitleCreate(80));

                                    // Data
                                    TextBoxEx txtData = new TextBoxEx();
                                    ThemeManager.SetThemeName(txtData, "None");
                                    txtData.ControllBorderThickness = new Thickness(0, 1, 1, 1);
                                    txtData.ControlBorderBrush = Brushes.Black;

                                    txtData.TextInputMode = sydetro.Type.InputMode.NumberNegative;
                                    txtData.NumberArea = new double[] { int.MinValue, int.MaxValue };

                                    txtData.Height = 25;
                                    txtData.Margin = new Thickness(5, 0, 5, 5);
                                    txtData.HeaderSize = 80;
                                    txtData.HeaderTitle = iasm.Module.GetAppResource("__SYS_0575", "데이터");
                                    // Default gives "GetHIBYTE( 234 );".
                                    txtData.Text = "234";

                                    spSetting.Children.Add(txtData);
                                    break;
                                case Func_Memory.GetLOBYTE:
                                    spSetting.Children.Add(SettingTitleCreate(80));

                                    // Data
                                    TextBoxEx txtData1 = new TextBoxEx();
                                    ThemeManager.SetThemeName(txtData1, "None");
                                    txtData1.ControllBorderThickness = new Thickness(0, 1, 1, 1);
                                    txtData1.ControlBorderBrush = Brushes.Black;

                                    txtData1.TextInputMode = sydetro.Type.InputMode.NumberNegative;
                                    txtData1.NumberArea = new double[] { int.MinValue, int.MaxValue };

                                    txtData1.Height = 25;
                                    txtData1.Margin = new Thickness(5, 0, 5, 5);
                                    txtData1.HeaderSize = 80;
                                    txtData1.HeaderTitle = iasm.Module.GetAppResource("__SYS_0575", "데이터");
                                    // Default gives "GetLOBYTE( 234 );".
                                    txtData1.Text = "234";

                                    spSetting.Children.Add(txtData1);
                                    break;
                                case Func_Memory.GetMAKEWORD:
                                    // Two Eng boxes holding variable names: index 1 becomes the
                                    // first argument and index 2 the second, so the defaults give
                                    // "GetMAKEWORD( cHigh , cLow );".
                                    spSetting.Children.Add(SettingTitleCreate(80));

                                    // ์ƒ์œ„ 1Byte cH
                                    TextBoxEx txtWordH = new TextBoxEx();
                                    ThemeManager.SetThemeName(txtWordH, "None");
                                    txtWordH.ControllBorderThickness = new Thickness(0, 1, 1, 1);
                                    txtWordH.ControlBorderBrush = Brushes.Black;

                                    txtWordH.TextInputMode = sydetro.Type.InputMode.Eng;

                                    txtWordH.Height = 25;
                                    txtWordH.Margin = new Thickness(5, 0, 5, 0);
                                    txtWordH.HeaderSize = 80;
                                    txtWordH.HeaderTitle = iasm.Module.GetAppResource("__SYS_0928", "하위 바이트");
                                    txtWordH.Text = "cHigh";

                                    spSetting.Children.Add(txtWordH);

                                    // ์ƒ์œ„ 1Byte cH
                                    TextBoxEx txtWordL = new TextBoxEx();
                                    ThemeManager.SetThemeName(txtWordL, "None");
                                    txtWordL.ControllBorderThickness = new Thickness(0, 0, 1, 1);
                                    txtWordL.ControlBorderBrush = Brushes.Black;

                                    txtWordL.TextInputMode = sydetro.Type.InputMode.Eng;

                                    txtWordL.Height = 25;
                                    txtWordL.Margin = new Thickness(5, 0, 5, 0);
                                    txtWordL.HeaderSize = 80;
                                    txtWordL.HeaderTitle = iasm.Module.GetAppResource("__SYS_0929", "상위 바이트");
                                    txtWordL.HeaderBorderThickness = new Thickness(1, 0, 1, 1);
                                    txtWordL.Text = "cLow";

                                    spSetting.Children.Add(txtWordL);
                                    break;
                                case Func_Memory.Memcpy:
                                    // The source box is added at index 1 and the destination at
                                    // index 2, but btnInsert_Click emits the destination first, so
                                    // the defaults give "Memcpy( &dst[0] , &src[0] , 4 );".
                                    spSetting.Children.Add(SettingTitleCreate(80));

                                    // ์›๋ณธ ๋ฒ„ํผ szSrc
                                    TextBoxEx txtszSrc = new TextBoxEx();
                                    ThemeManager.SetThemeName(txtszSrc, "None");
                                    txtszSrc.ControllBorderThickness = new Thickness(0, 1, 1, 1);
                                    txtszSrc.ControlBorderBrush = Brushes.Black;

                                    txtszSrc.TextInputMode = sydetro.Type.InputMode.Eng;

                                    txtszSrc.Height = 25;
                                    txtszSrc.Margin = new Thickness(5, 0, 5, 0);
                                    txtszSrc.HeaderSize = 80;
                                    txtszSrc.HeaderTitle = iasm.Module.GetAppResource("__SYS_0930", "원본 버퍼");
                                    txtszSrc.Text = "&src[0]";

                                    spSetting.Children.Add(txtszSrc);

                                    // ๋Œ€์ƒ ๋ณ€ํ™˜ ๊ฐ’ szDst
                                    TextBoxEx txtszDst = new TextBoxEx();
                                    ThemeManager.SetThemeName(txtszDst, "None");
                                    txtszDst.ControllBorderThickness = new Thickness(0, 0, 1, 1);
                                    txtszDst.ControlBorderBrush = Brushes.Black;

                                    txtszDst.TextInputMode = sydetro.Type.InputMode.Eng;

                                    txtszDst.Height = 25;
                                    txtszDst.Margin = new Thickness(5, 0, 5, 0);
                                    txtszDst.HeaderSize = 80;
                                    txtszDst.HeaderTitle = iasm.Module.GetAppResource("__SYS_0931", "결과 값");
                                    txtszDst.HeaderBorderThickness = new Thickness(1, 0, 1, 1);
                                    txtszDst.Text = "&dst[0]";

                                    spSetting.Children.Add(txtszDst);

                                    // ๋ถˆ๋Ÿฌ์˜จ๊ฐœ์ˆ˜ iCount
                                    TextBoxEx txtCount = new TextBoxEx();
                                    ThemeManager.SetThemeName(txtCount, "None");
                                    txtCount.ControllBorderThickness = new Thickness(0, 0, 1, 1);
                                    txtCount.ControlBorderBrush = Brushes.Black;

                                    txtCount.TextInputMode = sydetro.Type.InputMode.NumberNegative;
                                    // Count range starts at 1, unlike the full-range size boxes of
                                    // the Comm cases.
                                    txtCount.NumberArea = new double[] { 1, int.MaxValue };

                                    txtCount.Height = 25;
                                    txtCount.Margin = new Thickness(5, 0, 5, 5);
                                    txtCount.HeaderSize = 80;
                                    txtCount.HeaderTitle = iasm.Module.GetAppResource("__SYS_0932", "변환 개수");
                                    txtCount.HeaderBorderThickness = new Thickness(1, 0, 1, 1);
                                    txtCount.Text = "4";

                                    spSetting.Children.Add(txtCount);
                                    break;
                                case Func_Memory.Memset:
                                    // Buffer at 1, data at 2 and size at 3, emitted in that order;
                                    // defaults give "Memset( &src[0] , 0 , 4 );".
                                    spSetting.Children.Add(SettingTitleCreate(80));

                                    // ๋Œ€์ƒ szSrc
                                    TextBoxEx txtszSrc1 = new TextBoxEx();
                                    ThemeManager.SetThemeName(txtszSrc1, "None");
                                    txtszSrc1.ControllBorderThickness = new Thickness(0, 1, 1, 1);
                                    txtszSrc1.ControlBorderBrush = Brushes.Black;

                                    txtszSrc1.TextInputMode = sydetro.Type.InputMode.Eng;

                                    txtszSrc1.Height = 25;
                                    txtszSrc1.Margin = new Thickness(5, 0, 5, 0);
                                    txtszSrc1.HeaderSize = 80;
                                    txtszSrc1.HeaderTitle = iasm.Module.GetAppResource("__SYS_0924", "버퍼");
                                    txtszSrc1.Text = "&src[0]";

                                    spSetting.Children.Add(txtszSrc1);

                                    // ๋ฐ์ดํ„ฐ iData
                                    TextBoxEx txtData2 = new TextBoxEx();
                                    ThemeManager.SetThemeName(txtData2, "None");
                                    txtData2.ControllBorderThickness = new Thickness(0, 0, 1, 1);
                                    txtData2.ControlBorderBrush = Brushes.Black;

                                    txtData2.TextInputMode = sydetro.Type.InputMode.Eng;

                                    txtData2.Height = 25;
                                    txtData2.Margin = new Thickness(5, 0, 5, 0);
                                    txtData2.HeaderSize = 80;
                                    txtData2.HeaderTitle = iasm.Module.GetAppResource("__SYS_0575", "데이터");
                                    txtData2.HeaderBorderThickness = new Thickness(1, 0, 1, 1);
                                    txtData2.Text = "0";

                                    spSetting.Children.Add(txtData2);

                                    // ํฌ๊ธฐ
                                    TextBoxEx txtLength7 = new TextBoxEx();
                                    ThemeManager.SetThemeName(txtLength7, "None");
                                    txtLength7.ControllBorderThickness = new Thickness(0, 0, 1, 1);
                                    txtLength7.ControlBorderBrush = Brushes.Black;

                                    txtLength7.TextInputMode = sydetro.Type.InputMode.NumberNegative;
                                    txtLength7.NumberArea = new double[] { 1, int.MaxValue };

                                    txtLength7.Height = 25;
                                    txtLength7.Margin = new Thickness(5, 0, 5, 5);
                                    txtLength7.HeaderSize = 80;
                                    txtLength7.HeaderTitle = iasm.Module.GetAppResource("__SYS_0567", "크기");
                                    txtLength7.HeaderBorderThickness = new Thickness(1, 0, 1, 1);
                                    txtLength7.Text = "4";

                                    spSetting.Children.Add(txtLength7);
                                    break;
                                case Func_Memory.Memcmp:
                                    // The only case with four argument boxes, so btnInsert_Click
                                    // also reads Children[4]; defaults give "Memcmp( &src[0] ,
                                    // &dst[0] , 4 , &result );".
                                    spSetting.Children.Add(SettingTitleCreate(80));

                                    // ๋ฒ„ํผ1 uszDst1
                                    TextBoxEx txtszDst1 = new TextBoxEx();
                                    ThemeManager.SetThemeName(txtszDst1, "None");
                                    txtszDst1.ControllBorderThickness = new Thickness(0, 1, 1, 1);
                                    txtszDst1.ControlBorderBrush = Brushes.Black;

                                    txtszDst1.TextInputMode = sydetro.Type.InputMode.Eng;

                                    txtszDst1.Height = 25;
                                    txtszDst1.Margin = new Thickness(5, 0, 5, 0);
                                    txtszDst1.HeaderSize = 80;
                                    txtszDst1.HeaderTitle = iasm.Module.GetAppResource("__SYS_0933", "버퍼1");
                                    txtszDst1.Text = "&src[0]";

                                    spSetting.Children.Add(txtszDst1);

                                    // ๋ฒ„ํผ2 uszDst2
                                    TextBoxEx txtszDst2 = new TextBoxEx();
                                    ThemeManager.SetThemeName(txtszDst2, "None");
                                    txtszDst2.ControllBorderThickness = new Thickness(0, 0, 1, 1);
                                    txtszDst2.ControlBorderBrush = Brushes.Black;

                                    txtszDst2.TextInputMode = sydetro.Type.InputMode.Eng;

                                    txtszDst2.Height = 25;
                                    txtszDst2.Margin = new Thickness(5, 0, 5, 0);
                                    txtszDst2.HeaderSize = 80;
                                    txtszDst2.HeaderTitle = iasm.Module.GetAppResource("__SYS_0934", "버퍼2");
                                    txtszDst2.HeaderBorderThickness = new Thickness(1, 0, 1, 1);
                                    txtszDst2.Text = "&dst[0]";

                                    spSetting.Children.Add(txtszDst2);

                                    // ํฌ๊ธฐ
                                    TextBoxEx txtLength8 = new TextBoxEx();
                                    ThemeManager.SetThemeName(txtLength8, "None");
                                    txtLength8.ControllBorderThickness = new Thickness(0, 0, 1, 1);
                                    txtLength8.ControlBorderBrush = Brushes.Black;

                                    txtLength8.TextInputMode = sydetro.Type.InputMode.NumberNegative;
                                    txtLength8.NumberArea = new double[] { 1, int.MaxValue };

                                    txtLength8.Height = 25;
                                    txtLength8.Margin = new Thickness(5, 0, 5, 0);
                                    txtLength8.HeaderSize = 80;
                                    txtLength8.HeaderTitle = iasm.Module.GetAppResource("__SYS_0567", "크기");
                                    txtLength8.HeaderBorderThickness = new Thickness(1, 0, 1, 1);
                                    txtLength8.Text = "4";

                                    spSetting.Children.Add(txtLength8);

                                    // ๊ฒฐ๊ณผ๊ฐ’ wResult
                                    TextBoxEx txtwResult5 = new TextBoxEx();
                                    ThemeManager.SetThemeName(txtwResult5, "None");
                                    txtwResult5.ControllBorderThickness = new Thickness(0, 0, 1, 1);
                                    txtwResult5.ControlBorderBrush = Brushes.Black;

                                    txtwResult5.TextInputMode = sydetro.Type.InputMode.Eng;

                                    txtwResult5.Height = 25;
                                    txtwResult5.Margin = new Thickness(5, 0, 5, 5);
                                    txtwResult5.HeaderSize = 80;
                                    txtwResult5.HeaderTitle = iasm.Module.GetAppResource("__SYS_0923", "결과값");
                                    txtwResult5.HeaderBorderThickness = new Thickness(1, 0, 1, 1);
                                    txtwResult5.Text = "&result";

                                    spSetting.Children.Add(txtwResult5);
                                    break;
                                case Func_Memory.SwapWord:
                                    // Default gives "SwapWord( 234 );".
                                    spSetting.Children.Add(SettingTitleCreate(80));

                                    // ๋ฐ์ดํ„ฐ
                                    TextBoxEx txtData3 = new TextBoxEx();
                                    ThemeManager.SetThemeName(txtData3, "None");
                                    txtData3.ControllBorderThickness = new Thickness(0, 1, 1, 1);
                                    txtData3.ControlBorderBrush = Brushes.Black;

                                    txtData3.TextInputMode = sydetro.Type.InputMode.NumberNegative;
                                    txtData3.NumberArea = new double[] { int.MinValue, int.MaxValue };

                                    txtData3.Height = 25;
                                    txtData3.Margin = new Thickness(5, 0, 5, 5);
                                    txtData3.HeaderSize = 80;
                                    txtData3.HeaderTitle = iasm.Module.GetAppResource("__SYS_0575", "데이터");
                                    txtData3.Text = "234";

                                    spSetting.Children.Add(txtData3);
                                    break;
                                case Func_Memory.SwapDWord:
                                    // Default gives "SwapDWord( 234 );".
                                    spSetting.Children.Add(SettingTitleCreate(80));

                                    // ๋ฐ์ดํ„ฐ
                                    TextBoxEx txtData4 = new TextBoxEx();
                                    ThemeManager.SetThemeName(txtData4, "None");
                                    txtData4.ControllBorderThickness = new Thickness(0, 1, 1, 1);
                                    txtData4.ControlBorderBrush = Brushes.Black;

                                    txtData4.TextInputMode = sydetro.Type.InputMode.NumberNegative;
                                    txtData4.NumberArea = new double[] { int.MinValue, int.MaxValue };

                                    txtData4.Height = 25;
                                    txtData4.Margin = new Thickness(5, 0, 5, 5);
                                    txtData4.HeaderSize = 80;
                                    txtData4.HeaderTitle = iasm.Module.GetAppResource("__SYS_0575", "데이터");
                                    txtData4.Text = "234";

                                    spSetting.Children.Add(txtData4);
                                    break;
                            }
                            break;
                        case FuncLists.DataTrans:
                            // DataTrans calls are emitted with string interpolation and no inner
                            // spaces, unlike the concatenated forms in the other categories.
                            CurFunc_DataTrans = (Func_DataTrans)currentListBoxItem.Tag.ToInteger();
                            switch (CurFunc_DataTrans)
                            {
                                case Func_DataTrans.ASCII2HEX:
                                    // Defaults give "ASCII2HEX(&src[0], &result, 4);".
                                    spSetting.Children.Add(SettingTitleCreate(80));

                                    // ์›๋ณธ ๋ฒ„ํผ szSrc
                                    TextBoxEx txtszSrc2 = new TextBoxEx();
                                    ThemeManager.SetThemeName(txtszSrc2, "None");
                                    txtszSrc2.ControllBorderThickness = new Thickness(0, 1, 1, 1);
                                    txtszSrc2.ControlBorderBrush = Brushes.Black;

                                    txtszSrc2.TextInputMode = sydetro.Type.InputMode.Eng;

                                    txtszSrc2.Height = 25;
                                    txtszSrc2.Margin = new Thickness(5, 0, 5, 0);
                                    txtszSrc2.HeaderSize = 80;
                                    txtszSrc2.HeaderTitle = iasm.Module.GetAppResource("__SYS_0930", "원본 버퍼");
                                    txtszSrc2.Text = "&src[0]";

                                    spSetting.Children.Add(txtszSrc2);

                                    // ๋Œ€์ƒ ๋ณ€ํ™˜ ๊ฐ’ szDst
                                    TextBoxEx txtszDst3 = new TextBoxEx();
                                    ThemeManager.SetThemeName(txtszDst3, "None");
                                    txtszDst3.ControllBorderThickness = new Thickness(0, 0, 1, 1);
                                    txtszDst3.ControlBorderBrush = Brushes.Black;

                                    txtszDst3.TextInputMode = sydetro.Type.InputMode.Eng;

                                    txtszDst3.Height = 25;
                                    txtszDst3.Margin = new Thickness(5, 0, 5, 0);
                                    txtszDst3.HeaderSize = 80;
                                    txtszDst3.HeaderTitle = iasm.Module.GetAppResource("__SYS_0931", "결과 값");
                                    txtszDst3.HeaderBorderThickness = new Thickness(1, 0, 1, 1);
                                    txtszDst3.Text = "&result";

                                    spSetting.Children.Add(txtszDst3);

                                    // ๋ถˆ๋Ÿฌ์˜จ๊ฐœ์ˆ˜ iCount
                                    TextBoxEx txtCount1 = new TextBoxEx();
                                    ThemeManager.SetThemeName(txtCount1, "None");
                                    txtCount1.ControllBorderThickness = new Thickness(0, 0, 1, 1);
                                    txtCount1.ControlBorderBrush = Brushes.Black;

                                    txtCount1.TextInputMode = sydetro.Type.InputMode.NumberNegative;
                                    txtCount1.NumberArea = new double[] { 1, int.MaxValue };

                                    txtCount1.Height = 25;
                                    txtCount1.Margin = new Thickness(5, 0, 5, 5);
                                    txtCount1.HeaderSize = 80;
                                    txtCount1.HeaderTitle = iasm.Module.GetAppResource("__SYS_0932", "변환 개수");
                                    txtCount1.HeaderBorderThickness = new Thickness(1, 0, 1, 1);
                                    txtCount1.Text = "4";

                                    spSetting.Children.Add(txtCount1);
                                    break;
                                case Func_DataTrans.HEX2ASCII:
                                    // The input box is Eng mode, so its text is copied as typed;
                                    // defaults give "HEX2ASCII(2345, &dst[0], 4);".
                                    spSetting.Children.Add(SettingTitleCreate(80));

                                    // ์ž…๋ ฅ๊ฐ’ data
                                    TextBoxEx txtData5 = new TextBoxEx();
                                    ThemeManager.SetThemeName(txtData5, "None");
                                    txtData5.ControllBorderThickness = new Thickness(0, 1, 1, 1);
                                    txtData5.ControlBorderBrush = Brushes.Black;

                                    txtData5.TextInputMode = sydetro.Type.InputMode.Eng;

                                    txtData5.Height = 25;
                                    txtData5.Margin = new Thickness(5, 0, 5, 0);
                                    txtData5.HeaderSize = 80;
                                    txtData5.HeaderTitle = iasm.Module.GetAppResource("__SYS_0935", "입력값");
                                    txtData5.Text = "2345";

                                    spSetting.Children.Add(txtData5);

                                    // ๋Œ€์ƒ๋ฒ„ํผ szDst
                                    TextBoxEx txtszDst4 = new TextBoxEx();
                                    ThemeManager.SetThemeName(txtszDst4, "None");
                                    txtszDst4.ControllBorderThickness = new Thickness(0, 0, 1, 1);
                                    txtszDst4.ControlBorderBrush = Brushes.Black;

                                    txtszDst4.TextInputMode = sydetro.Type.InputMode.Eng;

                                    txtszDst4.Height = 25;
                                    txtszDst4.Margin = new Thickness(5, 0, 5, 0);
                                    txtszDst4.HeaderSize = 80;
                                    txtszDst4.HeaderTitle = iasm.Module.GetAppResource("__SYS_0936", "대상버퍼");
                                    txtszDst4.HeaderBorderThickness = new Thickness(1, 0, 1, 1);
                                    txtszDst4.Text = "&dst[0]";

                                    spSetting.Children.Add(txtszDst4);

                                    // ๋ถˆ๋Ÿฌ์˜จ๊ฐœ์ˆ˜ iCount
                                    TextBoxEx txtCount2 = new TextBoxEx();
                                    ThemeManager.SetThemeName(txtCount2, "None");
                                    txtCount2.ControllBorderThickness = new Thickness(0, 0, 1, 1);
                                    txtCount2.ControlBorderBrush = Brushes.Black;

                                    txtCount2.TextInputMode = sydetro.Type.InputMode.NumberNegative;
                                    txtCount2.NumberArea = new double[] { 1, int.MaxValue };

                                    txtCount2.Height = 25;
                                    txtCount2.Margin = new Thickness(5, 0, 5, 5);
                                    txtCount2.HeaderSize = 80;
                                    txtCount2.HeaderTitle = iasm.Module.GetAppResource("__SYS_0932", "변환 개수");
                                    txtCount2.HeaderBorderThickness = new Thickness(1, 0, 1, 1);
                                    txtCount2.Text = "4";

                                    spSetting.Children.Add(txtCount2);
                                    break;
                                case Func_DataTrans.ASCII2DEC:
                                    // Defaults give "ASCII2DEC(&src[0], &result, 4);".
                                    spSetting.Children.Add(SettingTitleCreate(80));

                                    // ์›๋ณธ ๋ฒ„ํผ szSrc
                                    TextBoxEx txtszSrc3 = new TextBoxEx();
                                    ThemeManager.SetThemeName(txtszSrc3, "None");
                                    txtszSrc3.ControllBorderThickness = new Thickness(0, 1, 1, 1);
                                    txtszSrc3.ControlBorderBrush = Brushes.Black;

                                    txtszSrc3.TextInputMode = sydetro.Type.InputMode.Eng;

                                    txtszSrc3.Height = 25;
                                    txtszSrc3.Margin = new Thickness(5, 0, 5, 0);
                                    txtszSrc3.HeaderSize = 80;
                                    txtszSrc3.HeaderTitle = iasm.Module.GetAppResource("__SYS_0930", "원본 버퍼");
                                    txtszSrc3.Text = "&src[0]";

                                    spSetting.Children.Add(txtszSrc3);

                                    // ๋Œ€์ƒ ๋ณ€ํ™˜ ๊ฐ’ szDst
                                    TextBoxEx txtszDst5 = new TextBoxEx();
                                    ThemeManager.SetThemeName(txtszDst5, "None");
                                    txtszDst5.ControllBorderThickness = new Thickness(0, 0, 1, 1);
                                    txtszDst5.ControlBorderBrush = Brushes.Black;

                                    txtszDst5.TextInputMode = sydetro.Type.InputMode.Eng;

                                    txtszDst5.Height = 25;
                                    txtszDst5.Margin = new Thickness(5, 0, 5, 0);
                                    txtszDst5.HeaderSize = 80;
                                    txtszDst5.HeaderTitle = iasm.Module.GetAppResource("__SYS_0931", "결과 값");
                                    txtszDst5.HeaderBorderThickness = new Thickness(1, 0, 1, 1);
                                    txtszDst5.Text = "&result";

                                    spSetting.Children.Add(txtszDst5);

                                    // ๋ถˆ๋Ÿฌ์˜จ๊ฐœ์ˆ˜ iCount
                                    TextBoxEx txtCount3 = new TextBoxEx();
                                    ThemeManager.SetThemeName(txtCount3, "None");
                                    txtCount3.ControllBorderThickness = new Thickness(0, 0, 1, 1);
                                    txtCount3.ControlBorderBrush = Brushes.Black;

                                    txtCount3.TextInputMode = sydetro.Type.InputMode.NumberNegative;
                                    txtCount3.NumberArea = new double[] { 1, int.MaxValue };

                                    txtCount3.Height = 25;
                                    txtCount3.Margin = new Thickness(5, 0, 5, 5);
                                    txtCount3.HeaderSize = 80;
                                    txtCount3.HeaderTitle = iasm.Module.GetAppResource("__SYS_0932", "변환 개수");
                                    txtCount3.HeaderBorderThickness = new Thickness(1, 0, 1, 1);
                                    txtCount3.Text = "4";

                                    spSetting.Children.Add(txtCount3);
                                    break;
                                case Func_DataTrans.DEC2ASCII:
                                    // Defaults give "DEC2ASCII(2345, &dst[0], 4);".
                                    spSetting.Children.Add(SettingTitleCreate(80));

                                    // ์ž…๋ ฅ๊ฐ’ data
                                    TextBoxEx txtData6 = new TextBoxEx();
                                    ThemeManager.SetThemeName(txtData6, "None");
                                    txtData6.ControllBorderThickness = new Thickness(0, 1, 1, 1);
                                    txtData6.ControlBorderBrush = Brushes.Black;

                                    txtData6.TextInputMode = sydetro.Type.InputMode.Eng;

                                    txtData6.Height = 25;
                                    txtData6.Margin = new Thickness(5, 0, 5, 0);
                                    txtData6.HeaderSize = 80;
                                    txtData6.HeaderTitle = iasm.Module.GetAppResource("__SYS_0935", "입력값");
                                    txtData6.Text = "2345";

                                    spSetting.Children.Add(txtData6);

                                    // ๋Œ€์ƒ๋ฒ„ํผ szDst
                                    TextBoxEx txtszDst6 = new TextBoxEx();
                                    ThemeManager.SetThemeName(txtszDst6, "None");
                                    txtszDst6.ControllBorderThickness = new Thickness(0, 0, 1, 1);
                                    txtszDst6.ControlBorderBrush = Brushes.Black;

                                    txtszDst6.TextInputMode = sydetro.Type.InputMode.Eng;

                                    txtszDst6.Height = 25;
                                    txtszDst6.Margin = new Thickness(5, 0, 5, 0);
                                    txtszDst6.HeaderSize = 80;
                                    txtszDst6.HeaderTitle = iasm.Module.GetAppResource("__SYS_0936", "대상버퍼");
                                    txtszDst6.HeaderBorderThickness = new Thickness(1, 0, 1, 1);
                                    txtszDst6.Text = "&dst[0]";

                                    spSetting.Children.Add(txtszDst6);

                                    // ๋ถˆ๋Ÿฌ์˜จ๊ฐœ์ˆ˜ iCount
                                    TextBoxEx txtCount4 = new TextBoxEx();
                                    ThemeManager.SetThemeName(txtCount4, "None");
                                    txtCount4.ControllBorderThickness = new Thickness(0, 0, 1, 1);
                                    txtCount4.ControlBorderBrush = Brushes.Black;

                                    txtCount4.TextInputMode = sydetro.Type.InputMode.NumberNegative;
                                    txtCount4.NumberArea = new double[] { 1, int.MaxValue };

                                    txtCount4.Height = 25;
                                    txtCount4.Margin = new Thickness(5, 0, 5, 5);
                                    txtCount4.HeaderSize = 80;
                                    txtCount4.HeaderTitle = iasm.Module.GetAppResource("__SYS_0932", "변환 개수");
                                    txtCount4.HeaderBorderThickness = new Thickness(1, 0, 1, 1);
                                    txtCount4.Text = "4";

                                    spSetting.Children.Add(txtCount4);
                                    break;
                            }
                            break;
                        case FuncLists.Text:
                            CurFunc_Text = (Func_Text)currentListBoxItem.Tag.ToInteger();
                            switch (CurFunc_Text)
                            {
                                case Func_Text.Strlen:
                                    // A single box, so it carries the bottom margin 5 itself; the
                                    // default gives "Strlen( &szString );".
                                    spSetting.Children.Add(SettingTitleCreate(80));

                                    // ๋ฌธ์ž์—ด
                                    TextBoxEx txtstring = new TextBoxEx();
                                    ThemeManager.SetThemeName(txtstring, "None");
                                    txtstring.ControllBorderThickness = new Thickness(0, 1, 1, 1);
                                    txtstring.ControlBorderBrush = Brushes.Black;

                                    txtstring.TextInputMode = sydetro.Type.InputMode.Eng;

                                    txtstring.Height = 25;
                                    txtstring.Margin = new Thickness(5, 0, 5, 5);
                                    txtstring.HeaderSize = 80;
                                    txtstring.HeaderTitle = iasm.Module.GetAppResource("__SYS_0304", "문자열");
                                    txtstring.Text = "&szString";

                                    spSetting.Children.Add(txtstring);
                                    break;
                                case Func_Text.StrCpy:
                                    // Destination at index 1 and source at 2, emitted in that
                                    // order: "StrCpy( &szDst , &szSrc );".
                                    spSetting.Children.Add(SettingTitleCreate(80));

                                    // ๋Œ€์ƒ ๋ฌธ์ž์—ด
                                    TextBoxEx txtszDst7 = new TextBoxEx();
                                    ThemeManager.SetThemeName(txtszDst7, "None");
                                    txtszDst7.ControllBorderThickness = new Thickness(0, 1, 1, 1);
                                    txtszDst7.ControlBorderBrush = Brushes.Black;

                                    txtszDst7.TextInputMode = sydetro.Type.InputMode.Eng;

                                    txtszDst7.Height = 25;
                                    txtszDst7.Margin = new Thickness(5, 0, 5, 0);
                                    txtszDst7.HeaderSize = 80;
                                    txtszDst7.HeaderTitle = iasm.Module.GetAppResource("__SYS_0937", "대상 문자열");
                                    txtszDst7.Text = "&szDst";

                                    spSetting.Children.Add(txtszDst7);

                                    // ์›๋ณธ ๋ฌธ์ž์—ด
                                    TextBoxEx txtszSrc4 = new TextBoxEx();
                                    ThemeManager.SetThemeName(txtszSrc4, "None");
                                    txtszSrc4.ControllBorderThickness = new Thickness(0, 0, 1, 1);
                                    txtszSrc4.ControlBorderBrush = Brushes.Black;

                                    txtszSrc4.TextInputMode = sydetro.Type.InputMode.Eng;

                                    txtszSrc4.Height = 25;
                                    txtszSrc4.Margin = new Thickness(5, 0, 5, 0);
                                    txtszSrc4.HeaderSize = 80;
                                    txtszSrc4.HeaderTitle = iasm.Module.GetAppResource("__SYS_0938", "원본 문자열");
                                    txtszSrc4.HeaderBorderThickness = new Thickness(1, 0, 1, 1);
                                    txtszSrc4.Text = "&szSrc";

                                    spSetting.Children.Add(txtszSrc4);
                                    break;
                                case Func_Text.Strcmp:
                                    // Defaults give "Strcmp( &szString1 , &szString2 );".
                                    spSetting.Children.Add(SettingTitleCreate(80));

                                    // ๋ฌธ์ž์—ด1
                                    TextBoxEx txtszString1 = new TextBoxEx();
                                    ThemeManager.SetThemeName(txtszString1, "None");
                                    txtszString1.ControllBorderThickness = new Thickness(0, 1, 1, 1);
                                    txtszString1.ControlBorderBrush = Brushes.Black;

                                    txtszString1.TextInputMode = sydetro.Type.InputMode.Eng;

                                    txtszString1.Height = 25;
                                    txtszString1.Margin = new Thickness(5, 0, 5, 0);
                                    txtszString1.HeaderSize = 80;
                                    txtszString1.HeaderTitle = iasm.Module.GetAppResource("__SYS_0939", "문자열1");
                                    txtszString1.Text = "&szString1";

                                    spSetting.Children.Add(txtszString1);

                                    // ๋ฌธ์ž์—ด2
                                    TextBoxEx txtszString2 = new TextBoxEx();
                                    ThemeManager.SetThemeName(txtszString2, "None");
                                    txtszString2.ControllBorderThickness = new Thickness(0, 0, 1, 1);
                                    txtszString2.ControlBorderBrush = Brushes.Black;

                                    txtszString2.TextInputMode = sydetro.Type.InputMode.Eng;

                                    txtszString2.Height = 25;
                                    txtszString2.Margin = new Thickness(5, 0, 5, 0);
                                    txtszString2.HeaderSize = 80;
                                    txtszString2.HeaderTitle = iasm.Module.GetAppResource("__SYS_0940", "문자열2");
                                    txtszString2.HeaderBorderThickness = new Thickness(1, 0, 1, 1);
                                    txtszString2.Text = "&szString2";

                                    spSetting.Children.Add(txtszString2);
                                    break;
                                case Func_Text.Strcat:
                                    // Defaults give "Strcat( &szString1 , &szString2 );".
                                    spSetting.Children.Add(SettingTitleCreate(80));

                                    // ๋ฌธ์ž์—ด1
                                    TextBoxEx txtszString11 = new TextBoxEx();
                                    ThemeManager.SetThemeName(txtszString11, "None");
                                    txtszString11.ControllBorderThickness = new Thickness(0, 1, 1, 1);
                                    txtszString11.ControlBorderBrush = Brushes.Black;

                                    txtszString11.TextInputMode = sydetro.Type.InputMode.Eng;

                                    txtszString11.Height = 25;
                                    txtszString11.Margin = new Thickness(5, 0, 5, 0);
                                    txtszString11.HeaderSize = 80;
                                    txtszString11.HeaderTitle = iasm.Module.GetAppResource("__SYS_0939", "문자열1");
                                    txtszString11.Text = "&szString1";

                                    spSetting.Children.Add(txtszString11);

                                    // ๋ฌธ์ž์—ด2
                                    TextBoxEx txtszString21 = new TextBoxEx();
                                    ThemeManager.SetThemeName(txtszString21, "None");
                                    txtszString21.ControllBorderThickness = new Thickness(0, 0, 1, 1);
                                    txtszString21.ControlBorderBrush = Brushes.Black;

                                    txtszString21.TextInputMode = sydetro.Type.InputMode.Eng;

                                    txtszString21.Height = 25;
                                    txtszString21.Margin = new Thickness(5, 0, 5, 0);
                                    txtszString21.HeaderSize = 80;
                                    txtszString21.HeaderTitle = iasm.Module.GetAppResource("__SYS_0940", "문자열2");
                                    txtszString21.HeaderBorderThickness = new Thickness(1, 0, 1, 1);
                                    txtszString21.Text = "&szString2";

                                    spSetting.Children.Add(txtszString21);
                                    break;
                            }
                            break;
                        case FuncLists.Screen:
                            CurFunc_Screen = (Func_Screen)currentListBoxItem.Tag.ToInteger();
                            switch (CurFunc_Screen)
                            {
                                case Func_Screen.ChangeBaseScreen:
                                    // Default gives "ChangeBaseScreen( 1 );".
                                    spSetting.Children.Add(SettingTitleCreate(80));

                                    // ํ™”๋ฉด๋ฒˆํ˜ธ
                                    TextBoxEx txtScreenNo = new TextBoxEx();
                                    ThemeManager.SetThemeName(txtScreenNo, "None");
                                    txtScreenNo.ControllBorderThickness = new Thickness(0, 1, 1, 1);
                                    txtScreenNo.ControlBorderBrush = Brushes.Black;

                                    txtScreenNo.TextInputMode = sydetro.Type.InputMode.NumberNegative;
                                    txtScreenNo.NumberArea = new double[] { int.MinValue, int.MaxValue };

                                    txtScreenNo.Height = 25;
                                    txtScreenNo.Margin = new Thickness(5, 0, 5, 5);
                                    txtScreenNo.HeaderSize = 80;
                                    txtScreenNo.HeaderTitle = iasm.Module.GetAppResource("__SYS_0941", "화면번호");
                                    txtScreenNo.Text = "1";

                                    spSetting.Children.Add(txtScreenNo);
                                    break;
                            }
                            break;
                        case FuncLists.Others:
                            CurFunc_Others = (Func_Others)currentListBoxItem.Tag.ToInteger();
                            switch (CurFunc_Others)
                            {
                                case Func_Others.BackLightOn:
                                    // Bool input; btnInsert_Click converts the text with ToBool
                                    // and writes the literal true or false rather than the raw
                                    // text.
                                    spSetting.Children.Add(SettingTitleCreate(80));

                                    // ์ผœ๊ธฐ/๋„๊ธฐ
                                    TextBoxEx txtOnOff = new TextBoxEx();
                                    ThemeManager.SetThemeName(txtOnOff, "None");
                                    txtOnOff.ControllBorderThickness = new Thickness(0, 1, 1, 1);
                                    txtOnOff.ControlBorderBrush = Brushes.Black;

                                    txtOnOff.TextInputMode = sydetro.Type.InputMode.Bool;

                                    txtOnOff.Height = 25;
                                    txtOnOff.Margin = new Thickness(5, 0, 5, 5);
                                    txtOnOff.HeaderSize = 80;
                                    txtOnOff.HeaderTitle = iasm.Module.GetAppResource("__SYS_0942", "켜기/끄기");
                                    txtOnOff.Text = "1";

                                    spSetting.Children.Add(txtOnOff);
                                    break;
                                case Func_Others.Buzzer:
                                    // Buzzer takes no arguments.
                                    break;
                                case Func_Others.SetBuzzerEnable:
                                    // Handled like BackLightOn, with the result written as
                                    // SetBuzzerEnable( true ) or SetBuzzerEnable( false ).
                                    spSetting.Children.Add(SettingTitleCreate(80));

                                    // ๋ถ€์ €์‚ฌ์šฉ
                                    TextBoxEx txtBuzzUse = new TextBoxEx();
                                    ThemeManager.SetThemeName(txtBuzzUse, "None");
                                    txtBuzzUse.ControllBorderThickness = new Thickness(0, 1, 1, 1);
                                    txtBuzzUse.ControlBorderBrush = Brushes.Black;

                                    txtBuzzUse.TextInputMode = sydetro.Type.InputMode.Bool;

                                    txtBuzzUse.Height = 25;
                                    txtBuzzUse.Margin = new Thickness(5, 0, 5, 5);
                                    txtBuzzUse.HeaderSize = 80;
                                    txtBuzzUse.HeaderTitle = iasm.Module.GetAppResource("__SYS_0943", "부저사용");
                                    txtBuzzUse.Text = "1";

                                    spSetting.Children.Add(txtBuzzUse);
                                    break;
                                case Func_Others.Sleep:
                                    // Parsed with ToInteger and printed back, so the default gives
                                    // "Sleep( 1000 );"; its range starts at 1.
                                    spSetting.Children.Add(SettingTitleCreate(80));

                                    // ์ผ์‹œ์ •์ง€
                                    TextBoxEx txtSlep = new TextBoxEx();
                                    ThemeManager.SetThemeName(txtSlep, "None");
                                    txtSlep.ControllBorderThickness = new Thickness(0, 1, 1, 1);
                                    txtSlep.ControlBorderBrush = Brushes.Black;

                                    txtSlep.TextInputMode = sydetro.Type.InputMode.NumberNegative;
                                    txtSlep.NumberArea = new double[] { 1, int.MaxValue };

                                    txtSlep.Height = 25;
                                    txtSlep.Margin = new Thickness(5, 0, 5, 5);
                                    txtSlep.HeaderSize = 80;
                                    txtSlep.HeaderTitle = iasm.Module.GetAppResource("__SYS_0239", "일시정지");
                                    txtSlep.Text = "1000";

                                    spSetting.Children.Add(txtSlep);
                                    break;
                            }
                            break;
                        case FuncLists.DeviceSetting:
                            // Neither Bit nor Word gets argument editors; btnInsert_Click opens an
                            // address dialog instead and inserts whatever address it returns.
                            CurFunc_DeviceSetting = (Func_DeviceSetting)currentListBoxItem.Tag.ToInteger();
                            switch (CurFunc_DeviceSetting)
                            {
                                case Func_DeviceSetting.Bit:
                                    break;
                                case Func_DeviceSetting.Word:
                                    break;
                            }
                            break;
                            
                    }
                    break;
                // Control-mode items need no arguments; the insert handler works from the selected
                // string alone.
                case ScriptTypes.Control:
                    break;
            }
        }

        /// <summary>
        /// Builds the read-only header row that sits at Children[0] above a group of value boxes.
        /// HeaderWidth should equal the HeaderSize of the boxes below it so the label column lines
        /// up, and the header and value captions come from the resource lookup.
        /// </summary>
        private TextBoxEx SettingTitleCreate(double HeaderWidth)
        {
            TextBoxEx txtSetting = new TextBoxEx();
            ThemeManager.SetThemeName(txtSetting, "None");
            txtSetting.TextInputMode = sydetro.Type.InputMode.Eng;
            txtSetting.IsReadOnly = true;
            txtSetting.HeaderSize = HeaderWidth;
            txtSetting.HeaderTitle = iasm.Module.GetAppResource("__SYS_0944", "속성");
            // Header bottom border 0 and read-only bottom border 0 leave the closing line to the
            // first value box's top border.
            txtSetting.HeaderBorderThickness = new Thickness(1, 1, 1, 0);
            txtSetting.Text = iasm.Module.GetAppResource("__SYS_0019", "값");
            txtSetting.ReadOnlyBackground = Brushes.White;
            txtSetting.ReadOnlyBorderThickness = new Thickness(0, 1, 1, 0);
            txtSetting.ReadOnlyBoarderColor = Brushes.Black;

            txtSetting.Height = 25;
            // Top margin 5 separates the group from what is above it; bottom margin 0 lets the
            // first value box sit directly beneath.
            txtSetting.Margin = new Thickness(5, 5, 5, 0);

            return txtSetting;
        }

        /// <summary>
        /// ๋„์›€๋ง ์ฐฝ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnHelp_Click(object sender, MouseButtonEventArgs e)
        {
            // Passes a fixed topic key and help type to the main window, which shows the help; the
            // key is passed exactly as written.
            main.LoadDirectHelp("Scirpt", MainWindow.HelpTypes.Commom);
        }

        /// <summary>
        /// ์Šคํฌ๋ฆฝํŠธ ์‚ฝ์ž… ๋ฒ„ํŠผ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnInsert_Click(object sender, MouseButtonEventArgs e)
        {
            // Turns the current selection and its argument editors into script text and inserts it
            // at the caret. Function mode reads the CurFunc_* fields set by
            // lstFunc_SelectionChanged and the spSetting children by index, so the stack must
            // still be the one built for that selection. Control mode inserts a template or an
            // operator taken from the selected string.
            switch (ScriptType)
            {
                case ScriptTypes.Func:
                    // Collects the text to insert; a case that appends nothing, such as a
                    // cancelled address dialog, ends up inserting an empty string.
                    StringBuilder StringBuilder = new StringBuilder();

                    switch (CurFuncListType)
                    {
                        case FuncLists.System:
                            switch (CurFunc_Systems)
                            {
                                case Func_Systems.HMIExit:
                                    StringBuilder.Append("HMIExit();");
                                    break;
                                case Func_Systems.InitHistoricalAlarm:
                                    StringBuilder.Append("InitHistoricalAlarm();");
                                    break;
                                case Func_Systems.InitLogging:
                                    // Children[1] is the first box under the header row made by
                                    // SettingTitleCreate.
                                    TextBoxEx txtNo = (TextBoxEx)spSetting.Children[1];
                                    // The text goes through ToInteger and back to a string, so the
                                    // call receives the parsed number rather than the raw input.
                                    int iValue = txtNo.Text.ToInteger();

                                    StringBuilder.Append("InitLogging( " + iValue.ToString() + " );");
                                    break;
                                case Func_Systems.SetTime:
                                    TextBoxEx txtTime = (TextBoxEx)spSetting.Children[1];
                                    DateTime m_Time = txtTime.Text.ToDateTime();

                                    // Each part is written as an unpadded integer in the order
                                    // year, month, day, hour, minute, second, giving SetTime six
                                    // comma-separated arguments.
                                    StringBuilder.Append("SetTime( " + m_Time.Year.ToString() + ", " + m_Time.Month.ToString() + ", " + m_Time.Day.ToString() + ", " + m_Time.Hour.ToString() + ", " + m_Time.Minute.ToString() + ", " + m_Time.Second.ToString() + " );");
                                    break;
                            }
                            break;
                        case FuncLists.Print:
                            switch (CurFunc_Print)
                            {
                                case Func_Print.PrintAlarm:
                                    TextBoxEx txtAlarmGroupID = (TextBoxEx)spSetting.Children[1];
                                    // Parsed and printed back, as with InitLogging.
                                    int iValue = txtAlarmGroupID.Text.ToInteger();

                                    StringBuilder.Append("PrintAlarm( " + iValue.ToString() + " );");
                                    break;
                                case Func_Print.PrintScreen:
                                    StringBuilder.Append("PrintScreen();");
                                    break;
                            }
                            break;
                        case FuncLists.Script:
                            switch (CurFunc_Script)
                            {
                                case Func_Script.GetLastError:
                                    StringBuilder.Append("GetLastError();");
                                    break;
                            }
                            break;
                        case FuncLists.Device:
                            switch (CurFunc_Device)
                            {
                                case Func_Device.SetData:
                                    // ๋””๋ฐ”์ด์Šค ์ฃผ์†Œ์„ค์ • GUI
                                    AddressData TarGetDevice = (AddressData)((UserAdrressDataSetting)spSetting.Children[0]).Tag;

                                    TextBoxEx txtValue = (TextBoxEx)spSetting.Children[1];

                                    // Filled through ref by the address check; the note beside it
                                    // gives its meaning.
                                    bool m_iAccept = false; // true => Bit, false => Word

                                    // Checks the address against the project before formatting; an
                                    // invalid one shows an error box and returns, so nothing is
                                    // inserted.
                                    if (!AddressFunc.InvaildCheckAddressData(Pdata, TarGetDevice, ref m_iAccept))
                                    {
                                        MessageBox.Show(iasm.Module.GetAppResource("__SYS_0948", "디바이스 주소가 유효하지 않습니다."), MessageBoxButton.OK, MessageBoxImage.Hand);
                                        return;
                                    }

                                    // The device code, interpreted under
                                    // main.CONFIG.CustomAuthMode, decides whether the address is
                                    // written in bit or word form.
                                    DeviceCodeArea TargetDevCodeArea = AddressFunc.GetDevCodeArea(TarGetDevice.Device.DevCode, main.CONFIG.CustomAuthMode);
                                    string DeviceString = "";

                                    // Bit devices use the bit formatter and the four word areas
                                    // share the word formatter. Any other area leaves DeviceString
                                    // empty, so the call is written with an empty address string.
                                    switch (TargetDevCodeArea)
                                    {
                                        case DeviceCodeArea.BitDevice:
                                            // ๋น„ํŠธ
                                            DeviceString = ScriptFunc.GetStringBitAddress(Pdata, TarGetDevice);
                                            break;
                                        case DeviceCodeArea.WordDevice_W:
                                        case DeviceCodeArea.WordDevice_ExW:
                                        case DeviceCodeArea.WordDevice_UW:
                                        case DeviceCodeArea.WordDevice_ExUW:
                                            // ์›Œ๋“œ
                                            DeviceString = ScriptFunc.GetStringWordAddress(Pdata, TarGetDevice);
                                            break;
                                    }

                                    // The value text goes in unquoted and unparsed, so the default
                                    // gives SetData("<address>", 100).
                                    StringBuilder.Append("SetData(\"" + DeviceString + "\", " + txtValue.Text + ")");
                                    break;
                                case Func_Device.GetData:
                                    // ๋””๋ฐ”์ด์Šค ์ฃผ์†Œ์„ค์ • GUI
                                    AddressData TarGetDevice1 = (AddressData)((UserAdrressDataSetting)spSetting.Children[0]).Tag;

                                    TextBoxEx txtValue1 = (TextBoxEx)spSetting.Children[1];

                                    bool m_iAccept1 = false; // true => Bit, false => Word

                                    // Same check and early return as SetData.
                                    if (!AddressFunc.InvaildCheckAddressData(Pdata, TarGetDevice1, ref m_iAccept1))
                                    {
                                        MessageBox.Show(iasm.Module.GetAppResource("__SYS_0948", "디바이스 주소가 유효하지 않습니다."), MessageBoxButton.OK, MessageBoxImage.Hand);
                                        return;
                                    }

                                    DeviceCodeArea TargetDevCodeArea1 = AddressFunc.GetDevCodeArea(TarGetDevice1.Device.DevCode, main.CONFIG.CustomAuthMode);
                                    string DeviceString1 = "";

                                    // Same bit/word choice as SetData, with the same empty string
                                    // for any other area.
                                    switch (TargetDevCodeArea1)
                                    {
                                        case DeviceCodeArea.BitDevice:
                                            // ๋น„ํŠธ
                                            DeviceString1 = ScriptFunc.GetStringBitAddress(Pdata, TarGetDevice1);
                                            break;
                                        case DeviceCodeArea.WordDevice_W:
                                        case DeviceCodeArea.WordDevice_ExW:
                                        case DeviceCodeArea.WordDevice_UW:
                                        case DeviceCodeArea.WordDevice_ExUW:
                                            // ์›Œ๋“œ
                                            DeviceString1 = ScriptFunc.GetStringWordAddress(Pdata, TarGetDevice1);
                                            break;
                                    }

                                    // The result box names the variable that receives the value:
                                    // nValue = GetData("<address>") with the default.
                                    StringBuilder.Append(txtValue1.Text + " = GetData(\"" + DeviceString1 + "\")");
                                    break;
                            }
                            break;
                        case FuncLists.Comm:
                            switch (CurFunc_Comm)
                            {
                                case Func_Comm.ADD_SUM:
                                    // Children 1 to 3 are read in the order they were added; their
                                    // texts go in verbatim, so whatever the user typed appears in
                                    // the call.
                                    string buffer = ((TextBoxEx)spSetting.Children[1]).Text;
                                    string nIndex = ((TextBoxEx)spSetting.Children[2]).Text;
                                    string wResult = ((TextBoxEx)spSetting.Children[3]).Text;
                                    StringBuilder.Append("ADD_SUM( " + buffer + " , " + nIndex + " , " + wResult + " );");
                                    break;
                                case Func_Comm.ADD_SUM_1S:
                                    string buffer1 = ((TextBoxEx)spSetting.Children[1]).Text;
                                    string nIndex1 = ((TextBoxEx)spSetting.Children[2]).Text;
                                    string wResult1 = ((TextBoxEx)spSetting.Children[3]).Text;
                                    StringBuilder.Append("ADD_SUM_1S( " + buffer1 + " , " + nIndex1 + " , " + wResult1 + " );");
                                    break;
                                case Func_Comm.ADD_SUM_2S:
                                    string buffer2 = ((TextBoxEx)spSetting.Children[1]).Text;
                                    string nIndex2 = ((TextBoxEx)spSetting.Children[2]).Text;
                                    string wResult2 = ((TextBoxEx)spSetting.Children[3]).Text;
                                    StringBuilder.Append("ADD_SUM_2S( " + buffer2 + " , " + nIndex2 + " , " + wResult2 + " );");
                                    break;
                                case Func_Comm.CRC16:
                                    string buffer3 = ((TextBoxEx)spSetting.Children[1]).Text;
                                    string dwIdx = ((TextBoxEx)spSetting.Children[2]).Text;
                                    string wResult3 = ((TextBoxEx)spSetting.Children[3]).Text;
                                    StringBuilder.Append("CRC16( " + buffer3 + " , " + dwIdx + " , " + wResult3 + " );");
                                    break;
                                case Func_Comm.XOR_SUM:
                                    string buffer4 = ((TextBoxEx)spSetting.Children[1]).Text;
                                    string dwIdx1 = ((TextBoxEx)spSetting.Children[2]).Text;
                                    string wResult4 = ((TextBoxEx)spSetting.Children[3]).Text;
                                    StringBuilder.Append("XOR_SUM( " + buffer4 + " , " + dwIdx1 + " , " + wResult4 + " );");
                                    break;
                                case Func_Comm.ReadFromIO:
                                    string nCommNo = ((TextBoxEx)spSetting.Children[1]).Text;
                                    string sBuffer = ((TextBoxEx)spSetting.Children[2]).Text;
                                    string nByteSize = ((TextBoxEx)spSetting.Children[3]).Text;
                                    StringBuilder.Append("ReadFromIO( " + nCommNo + " , " + sBuffer + " , " + nByteSize + " );");
                                    break;
                                case Func_Comm.WriteToIO:
                                    string nCommNo1 = ((TextBoxEx)spSetting.Children[1]).Text;
                                    string sBuffer1 = ((TextBoxEx)spSetting.Children[2]).Text;
                                    string nByteSize1 = ((TextBoxEx)spSetting.Children[3]).Text;
                                    StringBuilder.Append("WriteToIO( " + nCommNo1 + " , " + sBuffer1 + " , " + nByteSize1 + " );");
                                    break;
                            }
                            break;
                        case FuncLists.Memory:
                            switch (CurFunc_Memory)
                            {
                                case Func_Memory.GetHIBYTE:
                                    string iData = ((TextBoxEx)spSetting.Children[1]).Text;
                                    StringBuilder.Append("GetHIBYTE( " + iData + " );");
                                    break;
                                case Func_Memory.GetLOBYTE:
                                    string m_Data = ((TextBoxEx)spSetting.Children[1]).Text;
                                    StringBuilder.Append("GetLOBYTE( " + m_Data + " );");
                                    break;
                                case Func_Memory.GetMAKEWORD:
                                    string cH = ((TextBoxEx)spSetting.Children[1]).Text;
                                    string cL = ((TextBoxEx)spSetting.Children[2]).Text;
                                    StringBuilder.Append("GetMAKEWORD( " + cH + " , " + cL + " );");
                                    break;
                                case Func_Memory.Memcpy:
                                    // The destination (index 2) is read before the source (index
                                    // 1) because the emitted call takes the destination first.
                                    string szDst = ((TextBoxEx)spSetting.Children[2]).Text;
                                    string szSrc = ((TextBoxEx)spSetting.Children[1]).Text;
                                    string iCount = ((TextBoxEx)spSetting.Children[3]).Text;
                                    StringBuilder.Append("Memcpy( " + szDst + " , " + szSrc + " , " + iCount + " );");
                                    break;
                                case Func_Memory.Memset:
                                    string szSrc1 = ((TextBoxEx)spSetting.Children[1]).Text;
                                    string iData1 = ((TextBoxEx)spSetting.Children[2]).Text;
                                    string iLen = ((TextBoxEx)spSetting.Children[3]).Text;
                                    StringBuilder.Append("Memset( " + szSrc1 + " , " + iData1 + " , " + iLen + " );");
                                    break;
                                case Func_Memory.Memcmp:
                                    string uszDst1 = ((TextBoxEx)spSetting.Children[1]).Text;
                                    string uszDst2 = ((TextBoxEx)spSetting.Children[2]).Text;
                                    string iSize = ((TextBoxEx)spSetting.Children[3]).Text;
                                    // Memcmp is the only case that reads a fifth child.
                                    string wResult5 = ((TextBoxEx)spSetting.Children[4]).Text;
                                    StringBuilder.Append("Memcmp( " + uszDst1 + " , " + uszDst2 + " , " + iSize + " , " + wResult5 + " );");
                                    break;
                                case Func_Memory.SwapWord:
                                    string iData2 = ((TextBoxEx)spSetting.Children[1]).Text;
                                    StringBuilder.Append("SwapWord( " + iData2 + " );");
                                    break;
                                case Func_Memory.SwapDWord:
                                    string iData3 = ((TextBoxEx)spSetting.Children[1]).Text;
                                    StringBuilder.Append("SwapDWord( " + iData3 + " );");
                                    break;
                            }
                            break;
                        case FuncLists.DataTrans:
                            switch (CurFunc_DataTrans)
                            {
                                case Func_DataTrans.ASCII2HEX:
                                    string szSrc2 = ((TextBoxEx)spSetting.Children[1]).Text;
                                    string szDst3 = ((TextBoxEx)spSetting.Children[2]).Text;
                                    string iCount1 = ((TextBoxEx)spSetting.Children[3]).Text;
                                    // The interpolated string keeps the three texts in child
                                    // order, separated by ", ".
                                    StringBuilder.Append($"ASCII2HEX({szSrc2}, {szDst3}, {iCount1});");
                                    break;
                                case Func_DataTrans.HEX2ASCII:
                                    string data = ((TextBoxEx)spSetting.Children[1]).Text;
                                    string szDst4 = ((TextBoxEx)spSetting.Children[2]).Text;
                                    string iCount2 = ((TextBoxEx)spSetting.Children[3]).Text;
                                    StringBuilder.Append($"HEX2ASCII({data}, {szDst4}, {iCount2});");
                                    break;
                                case Func_DataTrans.ASCII2DEC:
                                    string szSrc3 = ((TextBoxEx)spSetting.Children[1]).Text;
                                    string szDst5 = ((TextBoxEx)spSetting.Children[2]).Text;
                                    string iCount3 = ((TextBoxEx)spSetting.Children[3]).Text;
                                    StringBuilder.Append($"ASCII2DEC({szSrc3}, {szDst5}, {iCount3});");
                                    break;
                                case Func_DataTrans.DEC2ASCII:
                                    string data1 = ((TextBoxEx)spSetting.Children[1]).Text;
                                    string szDst6 = ((TextBoxEx)spSetting.Children[2]).Text;
                                    string iCount4 = ((TextBoxEx)spSetting.Children[3]).Text;
                                    StringBuilder.Append($"DEC2ASCII({data1}, {szDst6}, {iCount4});");
                                    break;
                            }
                            break;
                        case FuncLists.Text:
                            switch (CurFunc_Text)
                            {
                                case Func_Text.Strlen:
                                    string szString = ((TextBoxEx)spSetting.Children[1]).Text;
                                    StringBuilder.Append("Strlen( " + szString + " );");
                                    break;
                                case Func_Text.StrCpy:
                                    string szDst7 = ((TextBoxEx)spSetting.Children[1]).Text;
                                    string szSrc4 = ((TextBoxEx)spSetting.Children[2]).Text;
                                    StringBuilder.Append("StrCpy( " + szDst7 + " , " + szSrc4 + " );");
                                    break;
                                case Func_Text.Strcmp:
                                    string szString1 = ((TextBoxEx)spSetting.Children[1]).Text;
                                    string szString2 = ((TextBoxEx)spSetting.Children[2]).Text;
                                    StringBuilder.Append("Strcmp( " + szString1 + " , " + szString2 + " );");
                                    break;
                                case Func_Text.Strcat:
                                    string szString11 = ((TextBoxEx)spSetting.Children[1]).Text;
                                    string szString21 = ((TextBoxEx)spSetting.Children[2]).Text;
                                    StringBuilder.Append("Strcat( " + szString11 + " , " + szString21 + " );");
                                    break;
                            }
                            break;
                        case FuncLists.Screen:
                            switch (CurFunc_Screen)
                            {
                                case Func_Screen.ChangeBaseScreen:
                                    string iScreenNo = ((TextBoxEx)spSetting.Children[1]).Text;
                                    StringBuilder.Append("ChangeBaseScreen( " + iScreenNo + " );");
                                    break;
                            }
                            break;
                        case FuncLists.Others:
                            switch (CurFunc_Others)
                            {
                                case Func_Others.BackLightOn:
                                    // Converted through ToBool so the call gets the literal true
                                    // or false instead of the typed text.
                                    bool bSetOn = ((TextBoxEx)spSetting.Children[1]).Text.ToBool();
                                    if (bSetOn) StringBuilder.Append("BackLightOn( true );");
                                    else StringBuilder.Append("BackLightOn( false );");
                                    break;
                                case Func_Others.Buzzer:
                                    StringBuilder.Append("Buzzer();");
                                    break;
                                case Func_Others.SetBuzzerEnable:
                                    bool bBuzzStat = ((TextBoxEx)spSetting.Children[1]).Text.ToBool();
                                    if (bBuzzStat) StringBuilder.Append("SetBuzzerEnable( true );");
                                    else StringBuilder.Append("SetBuzzerEnable( false );");
                                    break;
                                case Func_Others.Sleep:
                                    // Parsed to an integer and printed back, as for InitLogging.
                                    int iDelayTime = ((TextBoxEx)spSetting.Children[1]).Text.ToInteger();
                                    StringBuilder.Append("Sleep( " + iDelayTime.ToString() + " );");
                                    break;
                            }
                            break;
                        case FuncLists.DeviceSetting:
                            switch (CurFunc_DeviceSetting)
                            {
                                case Func_DeviceSetting.Bit:
                                    // Starts from an empty device address that the dialog fills
                                    // in.
                                    AddressData BitAddress = new AddressData();
                                    BitAddress.Device = new DeviceAddress();
                                    BitAddress.AddressType = AddressTargetType.Device;

                                    FrmAddrDeviceSettingEx frm = new FrmAddrDeviceSettingEx();
                                    // The dialog receives the main window's CONFIG only when a
                                    // main window is registered.
                                    if (PROJECTDEFINE.ClientMain != null) frm.main = ((MainWindow)PROJECTDEFINE.ClientMain).CONFIG;
                                    frm.isTagEnable = false;
                                    // The allowed device-area list holds only BitDevice and tag
                                    // selection is turned off, so the dialog offers plain bit
                                    // devices.
                                    frm.Load(Pdata, BitAddress.Device, new List<DeviceCodeArea>() { DeviceCodeArea.BitDevice });
                                    bool? FormResult = frm.ShowDialog();

                                    // Only a true result appends the address; any other result
                                    // leaves the text empty.
                                    if (FormResult == true)
                                    {
                                        // The dialog's Data replaces the empty device before
                                        // formatting.
                                        BitAddress.Device = frm.Data;
                                        StringBuilder.Append(ScriptFunc.GetStringBitAddress(Pdata, BitAddress));
                                    }
                                    break;
                                case Func_DeviceSetting.Word:
                                    // Word addresses are edited as an AddressExtend wrapping an
                                    // AddressData, which the extended dialog and the word
                                    // formatter take directly.
                                    AddressExtend WordAddress = new AddressExtend();
                                    WordAddress.Address = new AddressData();
                                    WordAddress.Address.Device = new DeviceAddress();
                                    WordAddress.Address.AddressType = AddressTargetType.Device;

                                    FrmAdrressDataExtend frm1 = new FrmAdrressDataExtend();
                                    frm1.Load(Pdata, WordAddress);
                                    // FormResult is the variable declared in the Bit case; C#
                                    // scopes a switch section's locals to the whole switch block,
                                    // so it is reused here after being assigned.
                                    FormResult = frm1.ShowDialog();

                                    // Only a true result appends the formatted word address.
                                    if (FormResult == true) StringBuilder.Append(ScriptFunc.GetStringWordAddress(Pdata, WordAddress));
                                    break;
                            }
                            break;
                    }

                    // Inserted at the caret whether or not anything was appended.
                    CurrentLineInsertText(StringBuilder.ToString());
                    break;
                case ScriptTypes.Control:
                    switch (CurControls)
                    {
                        case Controls.Control:
                            // Returns without inserting when nothing is selected.
                            if (lstFunc.SelectedIndex == -1) return;
                            // Control-mode items are strings, so ToString yields the keyword
                            // itself.
                            string ControlString = lstFunc.SelectedItem.ToString();
                            StringBuilder StringBuilder1 = new StringBuilder();

                            if (ControlString == "if")
                            {
                                // Each template first shows the general Lua form inside a --[[ ]]
                                // block comment, which Lua ignores, then a runnable example built
                                // on GetData and SetData.
                                StringBuilder1.AppendLine("--[[ Lua Format");
                                StringBuilder1.AppendLine("if condition1 then");
                                StringBuilder1.AppendLine("    statement1");
                                StringBuilder1.AppendLine("elseif condition2 then");
                                StringBuilder1.AppendLine("    statement2");
                                StringBuilder1.AppendLine("else");
                                StringBuilder1.AppendLine("    statement3");
                                StringBuilder1.AppendLine("end");
                                StringBuilder1.AppendLine("]]");
                                StringBuilder1.AppendLine("");
                                StringBuilder1.AppendLine("");
                                StringBuilder1.AppendLine("-- Example");
                                // The example address strings are fixed text copied into the
                                // script as is.
                                StringBuilder1.AppendLine("if GetData(\"@[0:-1:95:UW100: W]\") == 10 then");
                                StringBuilder1.AppendLine("    SetData(\"@[0:-1:95:UW100: W]\", 100)");
                                StringBuilder1.AppendLine("end");
                                StringBuilder1.AppendLine("");
                            }

                            else if (ControlString == "for")
                            {
                                StringBuilder1.AppendLine("--[[ Lua Format");
                                StringBuilder1.AppendLine("for value = initValue, compareValue, incrementValue do");
                                StringBuilder1.AppendLine("    statement");
                                StringBuilder1.AppendLine("end");
                                StringBuilder1.AppendLine("]]");
                                StringBuilder1.AppendLine("");
                                StringBuilder1.AppendLine("");
                                StringBuilder1.AppendLine("-- Example");
                                // Counts from 1 to 10 inclusive in steps of 1, writing each value.
                                StringBuilder1.AppendLine("for value = 1, 10, 1 do");
                                StringBuilder1.AppendLine("   SetData(\"@[0:-1:95:UW100: W]\", value)");
                                StringBuilder1.AppendLine("end");
                                StringBuilder1.AppendLine("");
                            }

                            else if (ControlString == "while")
                            {
                                StringBuilder1.AppendLine("--[[ Lua Format");
                                StringBuilder1.AppendLine("while condition do");
                                StringBuilder1.AppendLine("   statement");
                                StringBuilder1.AppendLine("end");
                                StringBuilder1.AppendLine("]]");
                                StringBuilder1.AppendLine("");
                                StringBuilder1.AppendLine("");
                                StringBuilder1.AppendLine("-- Example");
                                StringBuilder1.AppendLine("nValue = 0");
                                StringBuilder1.AppendLine("");
                                // The example loop ends once nValue reaches 10, that is after ten
                                // passes with nValue 0 to 9.
                                StringBuilder1.AppendLine("while nValue < 10 do");
                                StringBuilder1.AppendLine("   SetData(\"@[0:-1:95:UW100: W]\", nValue)");
                                StringBuilder1.AppendLine("   SetData(\"@[0:-1:95:UW200: W]\", 20)");
                                StringBuilder1.AppendLine("   nValue = nValue + 1");
                                StringBuilder1.AppendLine("end");
                            }

                            else if (ControlString == "repeat")
                            {
                                StringBuilder1.AppendLine("--[[ Lua Format");
                                StringBuilder1.AppendLine("repeat");
                                StringBuilder1.AppendLine("    statement");
                                StringBuilder1.AppendLine("until (condition)");
                                StringBuilder1.AppendLine("]]");
                                StringBuilder1.AppendLine("");
                                StringBuilder1.AppendLine("");
                                StringBuilder1.AppendLine("-- Example");
                                StringBuilder1.AppendLine("nValue = 0");
                                StringBuilder1.AppendLine("");
                                // repeat runs its body before testing, and stops when nValue ==
                                // 10.
                                StringBuilder1.AppendLine("repeat");
                                StringBuilder1.AppendLine("   SetData(\"@[0:-1:95:UW100: W]\", nValue)");
                                StringBuilder1.AppendLine("    SetData(\"@[0:-1:95:UW200: W]\", 20)");
                                StringBuilder1.AppendLine("    nValue = nValue + 1");
                                StringBuilder1.AppendLine("until (nValue == 10)");
                            }

                            else if (ControlString == "break")
                            {
                                // break gets no template, only the keyword; a string matching none
                                // of the branches appends nothing.
                                StringBuilder1.Append("break;");
                            }
                            CurrentLineInsertText(StringBuilder1.ToString());
                            break;
                        case Controls.Oper:
                            if (lstFunc.SelectedIndex == -1) return;
                            // Operators are inserted as bare symbols with no surrounding spaces.
                            CurrentLineInsertText(lstFunc.SelectedItem.ToString());
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// Builds the search pattern from the option check boxes. The text is escaped, so "a.b"
        /// matches only the literal "a.b", and whole-word mode wraps it in \b anchors.
        /// </summary>
        private Regex GetRegEx(string textToFind, bool leftToRight = false)
        {
            RegexOptions options = RegexOptions.None;
            // RightToLeft is used only for an upward search and only when the caller has not
            // forced left-to-right order.
            if (cbSearchUp.IsChecked == true && !leftToRight)
                options |= RegexOptions.RightToLeft;
            // IgnoreCase applies only when the case box is explicitly unchecked; an indeterminate
            // box keeps the search case-sensitive.
            if (cbCaseSensitive.IsChecked == false)
                options |= RegexOptions.IgnoreCase;
            string pattern = Regex.Escape(textToFind);
            if (cbWholeWord.IsChecked == true)
                pattern = @"\b" + pattern + @"\b";
            return new Regex(pattern, options);
        }

        void FindNextClick(object sender, RoutedEventArgs e)
        {
            // Searches from the current selection; see FindNext.
            FindNext(txtFind.Text);
        }

        void ReplaceClick(object sender, RoutedEventArgs e)
        {
            Regex regex = GetRegEx(txtFind.Text, false);
            // Takes the selected text; with nothing selected this is an empty string.
            string selectionString = txtScript.Text.Substring(txtScript.SelectionStart, txtScript.SelectionLength);
            Match m = regex.Match(selectionString);
            // Replaces only when the selection is exactly one full match, such as a selection
            // "foo" when searching for "foo". Otherwise the click just moves on and selects the
            // next match, so a second click replaces it.
            if (m.Success && m.Index == 0 && m.Length == selectionString.Length)
            {
                // selection matches regex
                txtScript.Document.Replace(txtScript.SelectionStart, txtScript.SelectionLength, txtReplace.Text);
            }
            // Moves to the next match after replacing, so repeated clicks walk through the text.
            FindNext(txtFind.Text);
        }

        void ReplaceAllClick(object sender, RoutedEventArgs e)
        {
            // Asks for confirmation, and only OK runs the replacement.
            if (System.Windows.MessageBox.Show("Are you sure you want to Replace All occurences of \"" + txtFind.Text + "\" with \"" + txtReplace.Text + "\"?",
                "Replace All", MessageBoxButton.OKCancel, MessageBoxImage.Question) == MessageBoxResult.OK)
            {
                // Forces left-to-right so matches come in ascending position, which the offset
                // bookkeeping below assumes.
                Regex regex = GetRegEx(txtFind.Text, true);
                int offset = 0;
                // BeginChange and EndChange wrap all replacements in one change group, so they
                // undo as a single step.
                txtScript.BeginChange();
                // Matches come from the text as it was before the loop, so each later position is
                // shifted by the length change so far. Replacing "ab" with "xyz" in "ab..ab" finds
                // matches at 0 and 4; after the first replacement the offset is 1, so the second
                // is replaced at 5.
                foreach (Match match in regex.Matches(txtScript.Text))
                {
                    txtScript.Document.Replace(offset + match.Index, match.Length, txtReplace.Text);
                    offset += txtReplace.Text.Length - match.Length;
                }
                txtScript.EndChange();
            }
        }

        /// <summary>
        /// Searches from the selection, wraps around once, and returns whether anything was found.
        /// </summary>
        bool FindNext(string textToFind)
        {
            Regex regex = GetRegEx(textToFind, false);
            // A forward search starts after the selection so the current match is skipped, while a
            // right-to-left search starts at the selection start and looks only before it. In
            // "abcabc" with the first "abc" selected, the forward start is 3 and finds the second;
            // from there start 6 finds nothing and the wrap finds index 0.
            int start = regex.Options.HasFlag(RegexOptions.RightToLeft)
                ? txtScript.SelectionStart
                : txtScript.SelectionStart + txtScript.SelectionLength;
            Match match = regex.Match(txtScript.Text, start);
            if (!match.Success)
            {
                // search again from start or end
                if (regex.Options.HasFlag(RegexOptions.RightToLeft))
                    match = regex.Match(txtScript.Text, txtScript.Text.Length);
                else
                    match = regex.Match(txtScript.Text, 0);
            }
            if (match.Success)
            {
                // Selecting the match makes the next call start after it.
                txtScript.Select(match.Index, match.Length);
                var p = txtScript.Document.GetLocation(match.Index);
                // GetLocation turns the offset into a line and column, which ScrollTo uses to
                // bring the match into view.
                txtScript.ScrollTo(p.Line, p.Column); // ensure start of match is visible
            }
            return match.Success;
        }

        // CodeComplete
        private void TextEntering(object sender, TextCompositionEventArgs e)
        {
            // CodeComplete
            if (e.Text.Equals(" ") && Keyboard.IsKeyDown(Key.LeftCtrl))
            {
                // Opens only for Ctrl+Space with the left Ctrl key held. The window is bound to
                // this editor's text area, so a chosen entry acts on this editor.
                var completionWindow = new CompletionWindow(txtScript.TextArea);
                IList<ICompletionData> data = completionWindow.CompletionList.CompletionData;
                // Placeholder variable name used in the SetData and GetData entries.
                string result = "Result";
                CompletionData cd;
                // The two builders are cleared and refilled for each entry: content is the text an
                // entry carries, description its explanatory text.
                StringBuilder content = new StringBuilder();
                StringBuilder description = new StringBuilder();

                content.Clear();
                content.Append("Address");
                description.Clear();
                description.Append("Address Dialog Popup");
                // Each entry is built from this control, a name, the content and the description,
                // and gets an image looked up by key.
                cd = new CompletionData(this,"Address", content.ToString(),description.ToString());
                cd.Image = IMGME.GetBitmapImage("Script_Address");
                data.Add(cd);

                content.Clear();
                // AppendLine adds a line break, so this content is SetData("", Result) followed by
                // a new line.
                content.AppendLine("SetData(\"\", " + result + ")");
                description.Clear();
                description.Append("SetData");
                cd = new CompletionData(this, "SetData", content.ToString(), description.ToString());
                cd.Image = IMGME.GetBitmapImage("Script_Function");
                data.Add(cd);

                content.Clear();
                // Content is Result = GetData("") followed by a new line.
                content.AppendLine(result + " = GetData(\"\")");
                description.Clear();
                description.Append("GetData");
                cd = new CompletionData(this, "GetData", content.ToString(), description.ToString());
                cd.Image = IMGME.GetBitmapImage("Script_Function");
                data.Add(cd);

                content.Clear();
                // The if entry carries a full example, while its description gives the general
                // if/elseif/else form.
                content.AppendLine("if GetData(\"@[0:-1:95:UW100:W]\") == 10 then");
                content.AppendLine("  SetData(\"@[0:-1:95:UW100:W]\", 100)");
                content.AppendLine("end");
                description.Clear();
                description.AppendLine("if condition1 then");
                description.AppendLine("  statement1");
                description.AppendLine("elseif condition2 then");
                description.AppendLine("  statement2");
                description.AppendLine("else");
                description.AppendLine("  statement3");
                // The last description line uses Append, so descriptions end without a trailing
                // line break.
                description.Append("end");
                cd = new CompletionData(this,"if", content.ToString(), description.ToString());
                cd.Image = IMGME.GetBitmapImage("Script_Control");
                data.Add(cd);

                content.Clear();
                content.AppendLine("for value = 1, 10, 1 do");
                content.AppendLine("  SetData(\"@[0:-1:95:UW100:W]\", value)");
                content.AppendLine("end");
                description.Clear();
                description.AppendLine("for value = initValue, compareValue, incrementValue do");
                description.AppendLine("  statement");
                description.Append("end");
                cd = new CompletionData(this, "for", content.ToString(), description.ToString());
                cd.Image = IMGME.GetBitmapImage("Script_Control");
                data.Add(cd);

                content.Clear();
                content.AppendLine("while nValue < 10 do");
                content.AppendLine("  SetData(\"@[0:-1:95:UW100:W]\", nValue)");
                content.AppendLine("  SetData(\"@[0:-1:95:UW200:W]\", 20)");
                content.AppendLine("  nValue = nValue + 1");
                content.AppendLine("end");
                description.Clear();
                description.AppendLine("while condition do");
                description.AppendLine("   statement");
                description.Append("end");
                cd = new CompletionData(this, "while", content.ToString(), description.ToString());
                cd.Image = IMGME.GetBitmapImage("Script_Control");
                data.Add(cd);
                
                content.Clear();
                // The repeat example first sets nValue to 0 so the loop starts from a known value.
                content.AppendLine("nValue = 0");
                content.AppendLine("");
                content.AppendLine("repeat");
                content.AppendLine("  SetData(\"@[0:-1:95:UW100:W]\", nValue)");
                content.AppendLine("  SetData(\"@[0:-1:95:UW200:W]\", 20)");
                content.AppendLine("  nValue = nValue + 1");
                content.AppendLine("until (nValue == 10)");
                description.Clear();
                description.AppendLine("repeat");
                description.AppendLine("    statement");
                description.Append("until (condition)");
                cd = new CompletionData(this, "repeat", content.ToString(), description.ToString());
                cd.Image = IMGME.GetBitmapImage("Script_Control");
                data.Add(cd);

                content.Clear();
                // break uses Append for both parts, so neither ends in a line break.
                content.Append("break");
                description.Clear();
                description.Append("break");
                cd = new CompletionData(this, "break", content.ToString(), description.ToString());
                cd.Image = IMGME.GetBitmapImage("Script_Control");
                data.Add(cd);

                // Borderless, fixed-size window with red text.
                completionWindow.WindowStyle = WindowStyle.None;
                completionWindow.ResizeMode = ResizeMode.NoResize;
                completionWindow.Foreground = Brushes.Red;
                completionWindow.Title = "Code Complete";
                // Shown without blocking, so typing continues in the editor while the list is
                // open.
                completionWindow.Show();
                // Clears the local reference once the window closes; nothing else keeps track of
                // it.
                completionWindow.Closed += (a, b) =>
                {
                    completionWindow = null;
                };

                // Marks the space as handled so it is not inserted into the document.
                e.Handled = true;
            }
        }

        // ์œ„๋กœ์‹
        private enum ScriptTypes
        {
            /// <summary>
            /// Mode that decides which branches lstFunc_SelectionChanged and btnInsert_Click take;
            /// rbFunc_Checked and rbControl_Checked set it.
            /// </summary>
            Func = 0,
            Control = 1
        }

        private enum FuncLists
        {
            /// <summary>
            /// Category values start at 1, are stored as ints in FuncList and are shown numerically
            /// in txtexKind; Device, for instance, is 4.
            /// </summary>
            System = 1,
            Print,
            Script,
            Device,
            Comm,
            Memory,
            DataTrans,
            Text,
            Screen,
            Others,
            DeviceSetting
        }

        private enum Controls
        {
            /// <summary>
            /// Values 1 and 2 are the ints carried by ControlList entries and parsed back in the
            /// control-mode handler.
            /// </summary>
            Control = 1,
            Oper
        }

        private enum Func_Systems
        {
            /// <summary>
            /// Members become lstFunc captions through FuncListRefresh, with their numbers in each
            /// item's Tag, so renaming a member changes the caption users see.
            /// </summary>
            HMIExit = 1,
            InitHistoricalAlarm,
            InitLogging,
            SetTime
        }

        private enum Func_Print
        {
            /// <summary>
            /// Only PrintAlarm gets an argument box.
            /// </summary>
            PrintAlarm = 1,
            PrintScreen
        }

        private enum Func_Script
        {
            GetLastError = 1
        }

        private enum Func_Device
        {
            /// <summary>
            /// Starts at 3, so SetData is 3 and GetData 4; the numbers only need to round-trip
            /// through the item Tag.
            /// </summary>
            SetData = 3,
            GetData
        }

        private enum Func_Comm
        {
            /// <summary>
            /// Seven functions; every one of them uses the header plus three argument boxes.
            /// </summary>
            ADD_SUM = 1,
            ADD_SUM_1S,
            ADD_SUM_2S,
            CRC16,
            XOR_SUM,
            ReadFromIO,
            WriteToIO
        }

        private enum Func_Memory
        {
            /// <summary>
            /// GetMAKEWORD, Memcpy, Memset and Memcmp take several arguments; the rest take one.
            /// </summary>
            GetHIBYTE = 1,
            GetLOBYTE,
            GetMAKEWORD,
            Memcpy,
            Memset,
            Memcmp,
            SwapWord,
            SwapDWord
        }

        private enum Func_DataTrans
        {
            /// <summary>
            /// All four take three argument boxes and are emitted through string interpolation.
            /// </summary>
            ASCII2HEX = 1,
            HEX2ASCII,
            ASCII2DEC,
            DEC2ASCII
        }

        private enum Func_Text
        {
            Strlen = 1,
            /// <summary>
            /// StrCpy is set to 2 explicitly, the value it would get anyway, so Strcmp is 3 and
            /// Strcat 4.
            /// </summary>
            StrCpy = 2,
            Strcmp,
            Strcat
        }
        
        private enum Func_Screen
        {
            /// <summary>
            /// Only one screen function, with one argument box.
            /// </summary>
            ChangeBaseScreen = 1
        }

        private enum Func_Others
        {
            /// <summary>
            /// Buzzer is the only member without an argument box.
            /// </summary>
            BackLightOn = 1,
            Buzzer,
            SetBuzzerEnable,
            Sleep
        }

        private enum Func_DeviceSetting
        {
            /// <summary>
            /// Starts at 0, unlike the other function enums.
            /// </summary>
            Bit = 0,
            Word = 1
        }

        /// <summary>
        /// Current mode, set by the two mode handlers.
        /// </summary>
        private ScriptTypes ScriptType = ScriptTypes.Func;
        /// <summary>
        /// Defaults to Device, the one category in FuncList, so function mode opens on the device
        /// functions.
        /// </summary>
        private FuncLists CurFuncListType = FuncLists.Device;
        /// <summary>
        /// Set by the control-mode handler from the txtexKind value and read by btnInsert_Click.
        /// </summary>
        private Controls CurControls = Controls.Control;
        
        /// <summary>
        /// The CurFunc_* fields remember the last selected function for each category:
        /// lstFunc_SelectionChanged writes the one for the active category and btnInsert_Click
        /// reads it. Their defaults matter only until an item is selected.
        /// </summary>
        private Func_Systems CurFunc_Systems = Func_Systems.HMIExit;
        private Func_Print CurFunc_Print = Func_Print.PrintAlarm;
        private Func_Script CurFunc_Script = Func_Script.GetLastError;
        private Func_Device CurFunc_Device = Func_Device.SetData;
        private Func_Comm CurFunc_Comm = Func_Comm.ADD_SUM;
        private Func_Memory CurFunc_Memory = Func_Memory.GetHIBYTE;
        private Func_DataTrans CurFunc_DataTrans = Func_DataTrans.ASCII2DEC;
        private Func_Others CurFunc_Others = Func_Others.BackLightOn;
        private Func_Text CurFunc_Text = Func_Text.Strcat;
        private Func_DeviceSetting CurFunc_DeviceSetting = Func_DeviceSetting.Bit;
        private Func_Screen CurFunc_Screen = Func_Screen.ChangeBaseScreen;

        #endregion
        
        #endregion
    }
}
