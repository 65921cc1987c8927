/*
 * Keeps the tree view in step with the active document panel, and prepares the vector font files a
 * project needs when it is saved. LoadFontsFromDirectory scans a folder of .ttf files into
 * FontMap, which maps a family name to its file. ProjectVectorFontSave relies on that map, so
 * LoadFontsFont must run first; if FontMap is still null, the first font lookup throws and the
 * save ends in the error message box. The save clears the target folder's .FNT files and gives
 * each used font file a 1-based number. It copies the file under the name ToHexFileName builds
 * from that number, then collects the characters drawn from language tables into
 * VectorFontFilterInfo entries. Each entry's character set is finally passed, with its copied
 * file, to CoreFontStringConvert.
 */
using GraphicDrawingPannelLibrary;
using sydetro.Base;
using sydetro.Type;
using sydetro.Wpf.Extension;
using LibrarySolution;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO.Ports;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Ribbon;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Windows.Threading;
using MahApps.Metro.Controls;
using System.Windows.Forms;
using sydetro;
using System.Net.Sockets;
using DevExpress.Xpf.Core;
using System.Drawing.Text;
using Label = System.Windows.Controls.Label;
using ListView = System.Windows.Controls.ListView;
using System.IO;
using System.Security.Cryptography;
using System.Printing;
using DevExpress.Xpf.Docking;
using static ClientSolution.MainWindow;
using Double = System.Double;
using System.Windows.Markup;
using System.Resources;
using System.ServiceProcess;
using System.IO.Compression;
using System.Data.OleDb;
using SysDiag = System.Diagnostics;
using System.Xaml;
using IO = System.IO;
using NavigationEventArgs = System.Windows.Navigation.NavigationEventArgs;
using DevExpress.Xpf.NavBar;
using System.Security.Policy;

namespace ClientSolution
{
    /// <summary>
    /// MainWindow.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class MainWindow : DevExpress.Xpf.Ribbon.DXRibbonWindow, INotifyPropertyChanged
    {

        //ArrangeProject 활성화 문서 변경시
        public void ChangedDocument_Screen(DocumentPanel Document)
        {
            // Runs for a newly activated document panel; with no panel or no content there is
            // nothing to sync.
            if (Document == null)
                return;
            object content = Document.Content;
            if (content == null)
                return;

            // Matching compares the exact runtime type, so a subclass of any listed control falls
            // through every branch and leaves the tree untouched.
            Type Ttype = content.GetType();
            if (Ttype == typeof(MainDraw))
            {
                // Only the drawing surface also clears its object selection; every other branch
                // just selects the panel's tree node.
                MainDraw maindraw = (MainDraw)content;

                //선택이 없다는것을 보여야한다 오브젝트 선택 취소
                maindraw.SelectAllNone(true);

                //선택된 화면상의 TreeView도 변경시켜준다.
                TreeViewWithIcons scritem = (TreeViewWithIcons)maindraw.GetTag("treeitem");
                // The node is read from the content's "treeitem" tag; a missing tag is skipped,
                // while a tag holding some other type makes the cast above throw.
                if (scritem != null)
                    scritem.IsSelected = true;
            }
            else if (Ttype == typeof(UserDataGridLanguageTable))
            {
                UserDataGridLanguageTable Usergrid = (UserDataGridLanguageTable)content;
                //선택된 화면상의 TreeView도 변경시켜준다.
                TreeViewWithIcons scritem = (TreeViewWithIcons)Usergrid.GetTag("treeitem");
                if (scritem != null)
                    scritem.IsSelected = true;

            }
            else if (Ttype == typeof(UserTagSetting))
            {
                UserTagSetting Usergrid = (UserTagSetting)content;
                //선택된 화면상의 TreeView도 변경시켜준다.
                TreeViewWithIcons scritem = (TreeViewWithIcons)Usergrid.GetTag("treeitem");
                if (scritem != null)
                    scritem.IsSelected = true;
            }
            else if (Ttype == typeof(UserSoundInfo))
            {
                UserSoundInfo Usergrid = (UserSoundInfo)content;
                //선택된 화면상의 TreeView도 변경시켜준다.
                TreeViewWithIcons scritem = (TreeViewWithIcons)Usergrid.GetTag("treeitem");
                if (scritem != null)
                    scritem.IsSelected = true;
            }
            else if (Ttype == typeof(UserLogging))
            {
                //사용자 로깅
                UserLogging Usergrid = (UserLogging)content;
                //선택된 화면상의 TreeView도 변경시켜준다.
                TreeViewWithIcons scritem = (TreeViewWithIcons)Usergrid.GetTag("treeitem");
                if (scritem != null)
                    scritem.IsSelected = true;
            }
            else if (Ttype == typeof(UserScript))
            {
                UserScript Usergrid = (UserScript)content;
                //선택된 화면상의 TreeView도 변경시켜준다.
                TreeViewWithIcons scritem = (TreeViewWithIcons)Usergrid.GetTag("treeitem");
                if (scritem != null)
                    scritem.IsSelected = true;
            }
            else if (Ttype == typeof(UserPlcData))
            {
                UserPlcData UserData = (UserPlcData)content;
                //선택된 화면상의 TreeView도 변경시켜준다.
                TreeViewWithIcons scritem = (TreeViewWithIcons)UserData.GetTag("treeitem");
                if (scritem != null)
                    scritem.IsSelected = true;
            }
            else if (Ttype == typeof(UserFlowAlram))
            {
                UserFlowAlram usercontrol = (UserFlowAlram)content;
                //선택된 화면상의 TreeView도 변경시켜준다.
                TreeViewWithIcons scritem = (TreeViewWithIcons)usercontrol.GetTag("treeitem");
                if (scritem != null)
                    scritem.IsSelected = true;
            }
            else if (Ttype == typeof(UserHistoryalarmCommSetting))
            {
                UserHistoryalarmCommSetting usercontrol = (UserHistoryalarmCommSetting)content;
                //선택된 화면상의 TreeView도 변경시켜준다.
                TreeViewWithIcons scritem = (TreeViewWithIcons)usercontrol.GetTag("treeitem");
                if (scritem != null)
                    scritem.IsSelected = true;
            }
            else if (Ttype == typeof(UserHistoryalarmList))
            {
                UserHistoryalarmList UserData = (UserHistoryalarmList)content;
                //선택된 화면상의 TreeView도 변경시켜준다.
                TreeViewWithIcons scritem = (TreeViewWithIcons)UserData.GetTag("treeitem");
                if (scritem != null)
                    scritem.IsSelected = true;
            }
            else if (Ttype == typeof(UserLinkDevice))
            {
                UserLinkDevice UserData = (UserLinkDevice)content;
                //선택된 화면상의 TreeView도 변경시켜준다.
                TreeViewWithIcons scritem = (TreeViewWithIcons)UserData.GetTag("treeitem");
                if (scritem != null)
                    scritem.IsSelected = true;
            }
            else if (Ttype == typeof(UserScheduler))
            {
                // Same pattern as the branches above: the content's "treeitem" tag, when set,
                // becomes the selected tree node.
                UserScheduler UserData = (UserScheduler)content;
                TreeViewWithIcons scritem = (TreeViewWithIcons)UserData.GetTag("treeitem");
                if (scritem != null)
                    scritem.IsSelected = true;
            }
            else if (Ttype == typeof(UserRecipeSetting))
            {
                UserRecipeSetting UserData = (UserRecipeSetting)content;
                TreeViewWithIcons scritem = (TreeViewWithIcons)UserData.GetTag("treeitem");
                if (scritem != null)
                    scritem.IsSelected = true;
            }
            else if (Ttype == typeof(UserRecipeItemSetting))
            {
                UserRecipeItemSetting UserData = (UserRecipeItemSetting)content;
                TreeViewWithIcons scritem = (TreeViewWithIcons)UserData.GetTag("treeitem");
                if (scritem != null)
                    scritem.IsSelected = true;
            }
            else if (Ttype == typeof(UserSystemLoggingSetting))
            {
                UserSystemLoggingSetting UserData = (UserSystemLoggingSetting)content;
                //선택된 화면상의 TreeView도 변경시켜준다.
                TreeViewWithIcons scritem = (TreeViewWithIcons)UserData.GetTag("treeitem");
                if (scritem != null)
                    scritem.IsSelected = true;
            }
        }

        /// <summary>
        /// Maps a font family name to the full path of the .ttf file that supplies it;
        /// ProjectVectorFontSave uses it to turn each language's FontName into a file, and it stays
        /// null until LoadFontsFont runs.
        /// </summary>
        public Dictionary<string, string> FontMap;
        public void LoadFontsFont()
        {
            // Rebuilds the map from the default vector font folder; the empty argument is what
            // selects that folder.
            FontMap = LoadFontsFromDirectory("");
        }
        private Dictionary<string, string> LoadFontsFromDirectory(string path = "")
        {
            if (path == "")
                path = PROJECTDEFINE.AppVectorFontPath;
            // Var.ALLFONTS is replaced on every call, even when the folder is missing, so it only
            // ever holds the families found by the latest scan.
            Var.ALLFONTS = new List<System.Drawing.FontFamily>();
            Dictionary<string, string> dic = new Dictionary<string, string>();
            // With no folder the method returns an empty map, and every later FontMap lookup finds
            // nothing.
            if (iasm.File.DirectoryExist(path))
            {
                DirectoryInfo dirInfo = new DirectoryInfo(path);
                // Only .ttf files directly in the folder are read; the order GetFiles returns
                // decides which file wins when two files share a family name.
                foreach (FileInfo fi in dirInfo.GetFiles("*.ttf"))
                {
                    // A file that fails to load is skipped without any message, and the scan goes
                    // on with the next file.
                    try
                    {
                        // A new collection per file means Families lists only what this one file
                        // provides.
                        PrivateFontCollection fc = new PrivateFontCollection();
                        fc.AddFontFile(fi.FullName);

                        for (int i = 0; i < fc.Families.Length; i++)
                        {
                            string FontName = fc.Families[i].Name;
                            // The first file to report a name keeps it; later duplicates go
                            // neither into the map nor into ALLFONTS, so both hold each name once.
                            if (!dic.ContainsKey(FontName))
                            {
                                dic.Add(FontName, fi.FullName);
                                Var.ALLFONTS.Add(fc.Families[i]);
                            }
                        }
                    }
                    catch
                    {
                    }
                }
            }
            return dic;
        }

        /// <summary>
        /// FilePath is joined to file names by plain concatenation, so it must end with a directory
        /// separator; GetFiles throws if the folder is missing, which lands in the catch at the
        /// end.
        /// </summary>
        public void ProjectVectorFontSave(ProjectData Pdata, string FilePath)
        {
            try
            {
                // Old .FNT output is removed first, so only fonts numbered in this save are
                // written into the folder.
                var files = Directory.GetFiles(FilePath, "*.FNT");
                foreach (var file in files)
                {
                    iasm.File.DeleteFile(file);
                }

                List<string> SaveFonts = new List<string>();
                // UseFonts holds upper-cased font file names in first-use order; a font's 1-based
                // position is both its VectorFontKey and the number used for its .FNT file name.
                List<string> UseFonts = new List<string>();
                // FontKeys holds the fonts copied for graphic display and input; the table section
                // below gives none of them a filter entry.
                List<string> FontKeys = new List<string>();

                // At most one entry per copied font file: Datas gathers the distinct characters to
                // keep, and FontPath points at the copied .FNT.
                List<VectorFontFilterInfo> ListVectorFontFilterInfo = new List<VectorFontFilterInfo>();

                // Table key mapped to the row indices actually referenced; the SortedList keeps
                // keys ascending, so tables are later processed in key order.
                SortedList<int, List<int>> dicUseTable = new SortedList<int, List<int>>();

                // UseDeviceLang chooses between keeping every language and row of every table, and
                // keeping only the default language's referenced rows.
                bool UseLangTable = false;
                if (Pdata.CommonSetting.ResoruceSetting.UseDeviceLang)
                    UseLangTable = true;
                else
                    UseLangTable = false;

                // Becomes true when any screen has an SNTP display or a time display, or an ASCII
                // input or display whose inputType is Graphic.
                bool UseGraphic = false;

                //force 로도 Ascii 다 뽑는건 아닐수도
                for (int i = 0; i < Pdata.AllScreens.Count; i++)
                {
                    // Each break leaves only the current screen's object loop, and scanning
                    // continues with the next screen.
                    foreach (var Screen in Pdata.AllScreens)
                    {
                        foreach (var script in Screen.AllObjects)
                        {
                            var objType = ObjectFunc.GetObjectObjectList(script);

                            if(objType == ObjectList.Display_SNTP)
                            {
                                UseGraphic = true;
                                break;
                            }
                            else if (objType == ObjectList.Display_Time)
                            {
                                UseGraphic = true;
                                break;
                            }
                            else if (objType == ObjectList.Input_ASCII)//asciiinput, digitinput 없으면, 그래픽 입력  + 벡터폰트 + 그래픽 다사용가능해짐.
                            {
                                if (((GraphicASCIIInput)script).inputType == TextInputType.Graphic)
                                {
                                    UseGraphic = true;
                                    break;
                                }
                            }
                            else if (objType == ObjectList.Display_ASCII)
                            {
                                if (((GraphicASCIIDisplay)script).inputType == TextInputType.Graphic)
                                {
                                    UseGraphic = true;
                                    break;
                                }
                            }
                        }
                    }
                }

                if (UseGraphic == true)
                {
                    // In graphic mode each display/input font is copied once and numbered by first
                    // use; for example, entries A.TTF, B.TTF, A.TTF get keys 1, 2, 1, and only
                    // files 1 and 2 are copied.
                    for (int i = 0; i < Pdata.CommonSetting.ResoruceSetting.LangDisplayInputFont.Count; i++)
                    {
                        LanguageInfo CurLangInfo = Pdata.CommonSetting.ResoruceSetting.LangDisplayInputFont[i];

                        if (CurLangInfo == null)
                            continue;
                        var fontname = CurLangInfo.FontName;
                        // An entry whose font is not in FontMap, or whose file no longer exists,
                        // is skipped and keeps its previous FontFileName and VectorFontKey.
                        if (FontMap.ContainsKey(fontname) == false)
                            continue;

                        var Path = FontMap[fontname].ToTrim();
                        if (iasm.File.FileExist(Path) == false)
                            continue;

                        // Names are stored upper-cased, so the Contains checks on UseFonts and
                        // FontKeys match whatever casing the file itself has.
                        CurLangInfo.FontFileName = iasm.File.GetFileName(Path).ToUpper();
                        if (UseFonts.Contains(CurLangInfo.FontFileName) == false)
                        {
                            UseFonts.Add(CurLangInfo.FontFileName);
                            FontKeys.Add(CurLangInfo.FontFileName);
                            // The number is taken after the Add, so the first font gets 1, the
                            // second 2, and so on.
                            string key = UseFonts.Count.ToInteger().ToHexFileName(".FNT");

                            //core 폴더에 복사..
                            if (iasm.File.FileExist(FilePath + key) == false)
                                FontFileCopy(Path, FilePath + key);
                            
                        }
                            
                        // The font is looked up again so a repeated font reuses the number of its
                        // first appearance; the name was added above, so FindIndex never returns
                        // -1 here and the key is at least 1.
                        CurLangInfo.VectorFontKey = (uint)(UseFonts.FindIndex(CheckData => CheckData.ToLower() == CurLangInfo.FontFileName.ToLower()) + 1);
                    }
				}
                else
                {
                    //여기서부턴 vetorfont만 필요하므로 fnt 폴더에 이름순으로 다담아준다...
                    for (int i = 0; i < Pdata.CommonSetting.ResoruceSetting.LangDisplayInputFont.Count; i++)
                    {
                        // Without graphic text nothing is copied here; each entry records its font
                        // file name and its position plus one as its key, so the third entry gets
                        // 3 even if its font repeats an earlier one.
                        LanguageInfo CurLangInfo = Pdata.CommonSetting.ResoruceSetting.LangDisplayInputFont[i];

                        if (CurLangInfo == null)
                            continue;
                        var fontname = CurLangInfo.FontName;
                        if (FontMap.ContainsKey(fontname) == false)
                            continue;

                        var Path = FontMap[fontname].ToTrim();
                        if (iasm.File.FileExist(Path) == false)
                            continue;

                        CurLangInfo.FontFileName = iasm.File.GetFileName(Path).ToUpper();
                        CurLangInfo.VectorFontKey = (i + 1).ToUInteger();  
                    }
                }
                #region Table Use 
                //vector font 사용하는 테이블..
                if (CheckUseResourceTable(Pdata, FontTypes.Vector))
                {
                    // Table fonts are handled only when the project uses vector font tables; for
                    // example, with UseDeviceLang off and DefaultLanguageIndex 1, only entry 1 is
                    // processed.
                    for (int i = 0; i < Pdata.CommonSetting.ResoruceSetting.VectorFontTableLangInfos.Count; i++)
                    {
                        LanguageInfo CurLangInfo = Pdata.CommonSetting.ResoruceSetting.VectorFontTableLangInfos[i];

                        //force로면 모든언어 다 뽑아낸다...
                        if ((UseLangTable || Pdata.CommonSetting.ResoruceSetting.DefaultLanguageIndex == i) == false)
                            continue;

                        if (CurLangInfo == null)
                            continue;
                        var fontname = CurLangInfo.FontName;
                        if (FontMap.ContainsKey(fontname) == false)
                            continue;

                        var Path = FontMap[fontname].ToTrim();
                        if (iasm.File.FileExist(Path) == false)
                            continue;

                        CurLangInfo.FontFileName = iasm.File.GetFileName(Path).ToUpper();
                        // A table font not yet numbered gets the next number after those already
                        // in UseFonts and is copied to FilePath plus its .FNT name.
                        if (UseFonts.Contains(CurLangInfo.FontFileName) == false)
                        {
                            UseFonts.Add(CurLangInfo.FontFileName);
                            string key = UseFonts.Count.ToInteger().ToHexFileName(".FNT");
                            string Macthfilepath = FilePath + key;

                            if (iasm.File.FileExist(Macthfilepath) == false)
                                FontFileCopy(Path, Macthfilepath);

                            // Only fonts outside FontKeys get a filter entry, and only one per
                            // file name; its FontPath is the copied file that is later passed to
                            // CoreFontStringConvert.
                            if (FontKeys.Contains(CurLangInfo.FontFileName) == false)
                            {
                                VectorFontFilterInfo InterInfo = ListVectorFontFilterInfo.Find(Check => Check.FontName == CurLangInfo.FontFileName);
                                if (InterInfo == null)
                                {
                                    InterInfo = new VectorFontFilterInfo();
                                    InterInfo.FontName = CurLangInfo.FontFileName;
                                    InterInfo.FontPath = Macthfilepath;
                                    ListVectorFontFilterInfo.Add(InterInfo);
                                }
                            }
                        }

                        // The key is set even when the font was numbered earlier, either by a
                        // display font or by another language that shares the same file.
                        CurLangInfo.VectorFontKey = (uint)(UseFonts.FindIndex(CheckData => CheckData.ToLower() == CurLangInfo.FontFileName.ToLower()) + 1);
                        
                    }
                    #region Use Char 모드 UseChar True만...
                    //force로 돌면 렌더링거지만 퍼포먼스 때문에 차단해준다.... 같은 기능의 문제로... UsChar는 건드리면안되니까
                    if (UseLangTable == false)
                    {
                        // Row tracking happens only in default-language mode and only when some
                        // font is waiting for characters; in UseDeviceLang mode every row is taken
                        // later anyway.
                        if (ListVectorFontFilterInfo.Count != 0)
                        {
                            List<PropertyTypeList> CharSettings = new List<PropertyTypeList>();
                            // Collects every CharSetting reachable from the project; a setting
                            // counts only if it uses characters, displays in a vector font and
                            // takes its text from a language table row.
                            COMMDEFINE.GetPropertyListByType(CharSettings, Pdata, typeof(CharSetting));

                            foreach (var val in CharSettings)
                            {
                                CharSetting Item = (val.Target as CharSetting);
                                if (Item == null)
                                    continue;
                                if (Item.Data == null)
                                    continue;

                                if (Item.UseChar == false)
                                    continue;

                                if (Item.Display == null)
                                    continue;

                                if (Item.Display.FontType != FontTypes.Vector)
                                    continue;
                                if (Item.Data.Vector == null)
                                    continue;

                                if (Item.Data.Vector.DataType != CharDataType.LanguageTable)
                                    continue;
                                // A table key of -1 is skipped, so such a setting adds no row.
                                if (Item.Data.Vector.VectorTableKey == -1)
                                    continue;

                                // Each row is recorded once per table; for example, two settings
                                // on table 3 row 7 and one on row 9 leave 3 -> [7, 9].
                                if (dicUseTable.ContainsKey(Item.Data.Vector.VectorTableKey))
                                {
                                    var TableUse = dicUseTable[Item.Data.Vector.VectorTableKey];
                                    if (TableUse.Exists(Check => Check == Item.Data.Vector.VetorTableIndexKey) == false)
                                        dicUseTable[Item.Data.Vector.VectorTableKey].Add(Item.Data.Vector.VetorTableIndexKey);
                                }
                                else
                                {
                                    dicUseTable.Add(Item.Data.Vector.VectorTableKey, new List<int>() { Item.Data.Vector.VetorTableIndexKey });
                                }
                            }
                        }
                    }
                    #endregion
                }
                #endregion
                #region 플로우 알람 알람발생시 메시지
                //DefaultLanguage에 대한 Font만 추출하면 된다...
                if (UseLangTable == false)
                {
                    // Flow alarm messages add their rows only in default-language mode, and only
                    // when there are language entries and alarms, the alarm font is vector and a
                    // table index is set.
                    if (Pdata.CommonSetting.ResoruceSetting.VectorFontTableLangInfos.Count != 0)
                    {
                        if (Pdata.FlowAlarm.Items.Count != 0)
                        {
                            if (Pdata.FlowAlarm.FontType == FontTypes.Vector)
                            {
                                if (Pdata.FlowAlarm.MultiLanguageTableIndex != -1)
                                {
                                    // The table is found by its Key, not by its position in the
                                    // list.
                                    ResouceTable LangTable = Pdata.AllResource.VectorFontTables.Find(Check => Check.Key == Pdata.FlowAlarm.MultiLanguageTableIndex);

                                    if (LangTable != null) 
                                    {
                                        // An alarm's row is kept only if the table's first
                                        // language column has that row index; a table with no
                                        // language columns makes Items[0] throw, and the save ends
                                        // in the catch.
                                        foreach (var item in Pdata.FlowAlarm.Items)
                                        {
                                            //0번째는 defautl임... default는 result에 매몰되는경우는 없다...
                                            if (LangTable.Items[0].Items.Exists(Check => Check.RowIndex == item.LangTableIndex))
                                            {
                                                if (dicUseTable.ContainsKey(Pdata.FlowAlarm.MultiLanguageTableIndex))
                                                {
                                                    var TableUse = dicUseTable[Pdata.FlowAlarm.MultiLanguageTableIndex];
                                                    if (TableUse.Exists(Check => Check == item.LangTableIndex) == false)
                                                        dicUseTable[Pdata.FlowAlarm.MultiLanguageTableIndex].Add(item.LangTableIndex);
                                                }
                                                else
                                                {
                                                    dicUseTable.Add(Pdata.FlowAlarm.MultiLanguageTableIndex, new List<int>() { item.LangTableIndex });
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                #endregion
                #region HistoryAlarm 파일현재 Table만 연결가능....
                // History alarm conditions add rows the same way: each alarm list names its own
                // table, and each condition's StringNumber names a row.
                if (UseLangTable == false)
                {
                    if (Pdata.HistoryAlarm.GroupData.Count != 0)
                    {
                        foreach (var groups in Pdata.HistoryAlarm.GroupData)
                        {
                            if (groups.AlarmList.Count != 0)
                            {
                                foreach (var list in groups.AlarmList)
                                {
                                    if (list.VectorTableKey == -1)
                                        continue;

                                    int TableIndexKey = list.VectorTableKey;
                                    ResouceTable LangTable = Pdata.AllResource.VectorFontTables.Find(Check => Check.Key == TableIndexKey);
                                    if (LangTable == null)
                                        continue;

                                    for (int i = 0; i < list.Conditions.Count; i++)
                                    {
                                        HistoryAlarmItem hsitem = list.Conditions[i];
                                        // As with flow alarms, a row counts only if it exists in
                                        // the table's first language column.
                                        if (LangTable.Items[0].Items.Exists(Check => Check.RowIndex == hsitem.StringNumber))
                                        {
                                            if (dicUseTable.ContainsKey(TableIndexKey))
                                            {
                                                var TableUse = dicUseTable[TableIndexKey];
                                                if (TableUse.Exists(Check => Check == hsitem.StringNumber) == false)
                                                    dicUseTable[TableIndexKey].Add(hsitem.StringNumber);
                                            }
                                            else
                                            {
                                                dicUseTable.Add(TableIndexKey, new List<int>() { hsitem.StringNumber });
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                #endregion
                // Every object on every screen is then classified. Numeric, date, note and serial
                // objects go to CoreVectoCharSettingCheck, and text-bearing objects to
                // CoreVectoCharDisplayCheck. Both helpers receive the same font lists, filter
                // entries, row table and mode used above.
                foreach (var Screen in Pdata.AllScreens)
                {
                    foreach (var script in Screen.AllObjects)
                    {
                        var objType = ObjectFunc.GetObjectObjectList(script);
                        // A fresh VectorCaseCheck is made for each object, and only the
                        // text-bearing branch passes it on.
                        VectorCaseCheck Check = new VectorCaseCheck();

                        //여기 윈도우가 포함되어서는 안된다.
                        switch (objType)
                        {
                            #region Case Char
                            case ObjectList.Display_Int:
                            case ObjectList.Display_UInt:
                            case ObjectList.Display_Float:
                            case ObjectList.Display_Binary:
                            case ObjectList.Display_Number:
                            case ObjectList.Display_SINT:
                            case ObjectList.Display_USINT:
                            case ObjectList.Display_INT4:
                            case ObjectList.Display_UINT4:
                            case ObjectList.Display_LINT:
                            case ObjectList.Display_ULINT:
                            case ObjectList.Display_DateTime:
                            case ObjectList.Display_Note:
                            case ObjectList.Display_Serial:
                                CoreVectoCharSettingCheck(FilePath, script, ref ListVectorFontFilterInfo, ref UseFonts, ref dicUseTable, FontKeys, UseLangTable);
                                break;
                            case ObjectList.Input_Int:
                            case ObjectList.Input_UInt:
                            case ObjectList.Input_Float:
                            case ObjectList.Input_Binary:
                            case ObjectList.Input_Number:
                            case ObjectList.Input_SINT:
                            case ObjectList.Input_USINT:
                            case ObjectList.Input_INT4:
                            case ObjectList.Input_UINT4:
                            case ObjectList.Input_LINT:
                            case ObjectList.Input_ULINT:
                            case ObjectList.Input_VNC:
                                CoreVectoCharSettingCheck(FilePath, script, ref ListVectorFontFilterInfo, ref UseFonts, ref dicUseTable, FontKeys, UseLangTable);
                                break;
                            #endregion
                            #region
                            //with Value 쓰는 스트링
                            case ObjectList.Input_ASCII:
                            case ObjectList.Input_Digit:
                            case ObjectList.Display_ASCII:
                            case ObjectList.Display_Digit:
                            case ObjectList.Display_Enum:
                            case ObjectList.scroll://Count Display)
                            case ObjectList.Animation://Count Display)
                            case ObjectList.Display_SNTP:
                            case ObjectList.Display_Time:
                            case ObjectList.Table://Count Display)
                            case ObjectList.Slide://Count Display)
                                CoreVectoCharDisplayCheck(FilePath, script, ref ListVectorFontFilterInfo, ref UseFonts, ref dicUseTable, objType, FontKeys, ref Check, UseLangTable);
                                break;
                            #endregion
                            #region
                            //Uv To Image - 스트링 없음...
                            case ObjectList.Lamp:
                            case ObjectList.Label://id로 쓴다. - 스트링 없음...
                            case ObjectList.Rect:
                            case ObjectList.Circle:
                            case ObjectList.Mask:
                            //copython처럼 가상 ascii 인풋 RDIO,Fuction key - 스트링 없음
                            case ObjectList.Push://virtual input
                            case ObjectList.Input_Radio:
                            case ObjectList.Function://virtual input
                            //Control Button Virtual Input - - 스트링 없음
                            case ObjectList.Tact:
                            case ObjectList.Touch:
                                // Objects listed here and in the next group, and any type not
                                // listed at all, add nothing to the font data.
                                break;
                            #endregion
                            #region
                            case ObjectList.DynamicText:
                            case ObjectList.Window:
                            case ObjectList.Alarm:
                            case ObjectList.Alarm_TextLog:
                            case ObjectList.HistoryAlarm:
                            case ObjectList.LimitCheck:
                            case ObjectList.Logging_Add:
                            case ObjectList.Logging_Clear:
                            case ObjectList.Counter:
                                break;
                                #endregion
                        }
                        
                    }
                }
                // In device-language mode every row of every table is kept, for each language
                // whose font has a filter entry.
                if (UseLangTable)
                {
                    foreach (var item in Pdata.AllResource.VectorFontTables)
                    {
                        for (int i = 0; i < Pdata.CommonSetting.ResoruceSetting.VectorFontTableLangInfos.Count; i++)
                        {
                            LanguageInfo CurLangInfo = Pdata.CommonSetting.ResoruceSetting.VectorFontTableLangInfos[i];
                            if (CurLangInfo == null)
                                continue;

                            foreach (var lang in item.Items)
                            {
                                if (lang.Lang == CurLangInfo.Lang)
                                {

                                    // A language whose font has no filter entry is skipped, and
                                    // continue moves on to the next column of the same table.
                                    VectorFontFilterInfo finfo = ListVectorFontFilterInfo.Find(Check => Check.FontName == CurLangInfo.FontFileName);
                                    if (finfo == null)
                                        continue;//force는 한국어가 Use가 없어도 들어와있어준다...
                                                         
                                    foreach(var items in lang.Items)
                                    {
                                        string str2 = items.VectorValue;
                                        // Each character is added only once, in the order first
                                        // seen.
                                        for (int s = 0; s < str2.Length; s++)
                                        {
                                            var cData = str2[s];
                                            if (finfo.Datas.Exists(check => check == cData) == false)
                                                finfo.Datas.Add(cData);
                                        }
                                    }
                                    // VectorCaseCheckFunc receives the entry after each table's
                                    // column is merged, and the break stops at the first column
                                    // whose language code matches.
                                    VectorCaseCheckFunc(ref finfo);
                                    break;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Default-language mode walks only the tables something referenced, in
                    // ascending key order, and takes only the referenced rows.
                    foreach (var IndexKey in dicUseTable.Keys)
                    {
                        ResouceTable LangTable = Pdata.AllResource.VectorFontTables.Find(Check => Check.Key == IndexKey);
                        List<int> useIndexs = dicUseTable[IndexKey];

                        if (LangTable == null)
                            continue;

                        // If DefaultLanguageIndex is past the end of the language list, no table
                        // characters are gathered at all.
                        if (Pdata.CommonSetting.ResoruceSetting.VectorFontTableLangInfos.Count <= Pdata.CommonSetting.ResoruceSetting.DefaultLanguageIndex)
                            continue;

                        LanguageInfo CurLangInfo = Pdata.CommonSetting.ResoruceSetting.VectorFontTableLangInfos[Pdata.CommonSetting.ResoruceSetting.DefaultLanguageIndex];
                        if (CurLangInfo == null)
                            continue;

                        //언어 코드로 베이스로 지정해서 지정하기 1개의 언어정보만 만들어주면되는건데...
                        foreach (var lang in LangTable.Items)
                        {
                            if (lang.Lang == CurLangInfo.Lang)
                            {

                                VectorFontFilterInfo finfo = ListVectorFontFilterInfo.Find(Check => Check.FontName == CurLangInfo.FontFileName);
                                if (finfo == null)
                                    continue;
                                foreach (var item in lang.Items)
                                {
                                    // Rows not recorded for this table are left out; for example,
                                    // with 3 -> [7, 9] only rows 7 and 9 of table 3 add
                                    // characters.
                                    if (useIndexs.Exists(Check => Check == item.RowIndex) == false)
                                        continue;

                                    string str2 = item.VectorValue;
                                    for (int s = 0; s < str2.Length; s++)
                                    {
                                        var cData = str2[s];
                                        if (finfo.Datas.Exists(check => check == cData) == false)
                                            finfo.Datas.Add(cData);
                                    }
                                }
                                VectorCaseCheckFunc(ref finfo);
                                break;
                            }

                        }
                    }
                }
                #region String Font Save
                // Each filter entry's copied .FNT file is passed to CoreFontStringConvert together
                // with its collected characters.
                foreach (var item in ListVectorFontFilterInfo)
                {
                    // An entry that gathered no characters gets 'A', so the set handed to
                    // CoreFontStringConvert is never empty.
                    if (item.Datas.Count == 0)
                        item.Datas.Add('A');
                    CoreFontStringConvert(item.FontPath, item.Datas);
                }              
                #endregion
            }
            catch (System.Exception e)
            {

                // Any failure above, such as a missing target folder or FontMap not yet loaded,
                // stops the save and shows this message; files already deleted or copied stay as
                // they are.
                MessageBoxEx.Show("폰트 저장 \r\n" + e.Message, MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }
    }
}
