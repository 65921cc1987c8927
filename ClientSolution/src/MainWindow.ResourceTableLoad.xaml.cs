/*
 * Imports a vector-font resource table from a CSV export file into the project and refreshes the
 * language views shown in the main docking area. The import first checks a fixed header line and
 * reads a block of metadata lines, including a language list. It then asks the user in
 * FrmResourceTableLoad which languages to load and how to add them. Next it parses the remaining
 * rows into per-language ResourceItemSub entries. Finally it either creates a new table or merges
 * the rows into LastResouceTableData, appending or inserting, and reloads that table's grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows;
using DevExpress.Xpf.Docking;
using DevExpress.Xpf.Ribbon;
using sydetro;
using sydetro.Type;
using sydetro.Wpf.Extension;
using LibrarySolution;
using static sydetro.iasm;

namespace ClientSolution
{
    public partial class MainWindow : DXRibbonWindow, INotifyPropertyChanged
    {
        #region VectorFontTablesingleLoad

        /// <summary>
        /// Runs the whole import from the file dialog to the grid reload. Every exit inside the
        /// try, including the early returns, passes through the finally block, so the wait cursor
        /// is always restored. The row cap comes from the target machine's common settings and
        /// defaults to 1000 when the setting is empty or not numeric.
        /// </summary>
        public void VectorFontTablesingleLoad(ProjectData project, bool isSingle)
        {
            string line1 = "ResourceTable Export - Miledor Type";
            string split = ",";
            System.Windows.Forms.OpenFileDialog ofd = new System.Windows.Forms.OpenFileDialog();
            ofd.Title = "ResourceTable Data Select";
            ofd.Filter = "ResourceTable files (*.csv)|*.csv";
            if (ofd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {

                this.Cursor = System.Windows.Input.Cursors.AppStarting;
                int maxrowcounter = 1000; //max
                string Langmax = ReferenceFileFunc.GetRefDefalut(ReferenceFileFunc.Get_CommonSetting_KeyList(project.TargetMachine, RefCommSetting.vectorFontTable), ReferenceFileFunc.COMMON_VECTORFONTTABLES_ROWCOUNTER);

                if (!Langmax.IsNullOrEmpty())
                {
                    if (Langmax.isNumber())
                        maxrowcounter = Langmax.ToInteger();
                }

                try
                {
                    using (StreamReader sr = new StreamReader(ofd.FileName))
                    {
                        #region LOAD
                        // Commas are stripped from the first line before the comparison, so a
                        // header row padded with trailing separators still matches the expected
                        // literal.
                        string line = sr.ReadLine().ReplaceEx(split, "", false);

                        if (line1 == line)
                        {
                            // The metadata lines are read in a fixed order, one per line, so that
                            // the stream is positioned at the first data row when ReadToEnd is
                            // called later. If the file ends before the display-name line,
                            // ReadLine returns null and the Replace call throws; the catch below
                            // reports this.
                            string Name = sr.ReadLine();
                            string Sectionname = sr.ReadLine();

                            string DisplayName = sr.ReadLine().Replace(",", "");

                            string Lang = sr.ReadLine();
                            Lang = Lang.RemoveRight(",");
                            Lang = Lang.RemoveLeft(",");

                            string Desc = sr.ReadLine();
                            ResouceTable newdata = new ResouceTable();


                            List<LanguageFunc.LanguageInfomation> LanguageInfos = new List<LanguageFunc.LanguageInfomation>();
                            // Only entries that match a known vector language are kept, compared
                            // after trimming and lowering case. Unknown names and empty slots are
                            // dropped, but their positions still count toward the column numbers.
                            var splitValue = Lang.Split(',');
                            for (int a = 0; a < splitValue.Length; a++)
                            {
                                var vv = splitValue[a];
                                if (!vv.IsNullOrEmpty())
                                {
                                    if (LanguageFunc.VectorLanguageInfos.Any(data => data.LanguageName.ToTrimLower() == vv.ToTrimLower()))
                                    {
                                        LanguageFunc.LanguageInfomation info = new LanguageFunc.LanguageInfomation();
                                        info.LanguageName = vv;
                                        info.LanguageDisplayName = LanguageFunc.FindLanguageVectorDisplayName(vv);
                                        // The tag records the data column for this language:
                                        // column 0 of each data row holds the row number, so the
                                        // language at list position 0 reads column 1, position 1
                                        // reads column 2, and so on.
                                        info.SetTag("index", a + 1);
                                        LanguageInfos.Add(info);
                                    }
                                }
                            }

                            // With no recognised language there is nothing to import. The finally
                            // block resets the cursor.
                            if (LanguageInfos.Count == 0)
                            {
                                return;
                            }

                            var win = new FrmResourceTableLoad(project, LanguageInfos, isSingle, FrmResourceTableLoad.TableTypes.Vector);
                            if (win.ShowDialog() == true)
                            {

                                #region 데이터

                                // From here on, the languages the user picked replace the full
                                // list, and they keep the index tags needed to find their columns.
                                if (win.LoadLangs.Count == 0)
                                {
                                    return;
                                }
                                LanguageInfos = win.LoadLangs;

                                // Creates one ResourceItem per language up front, so the FindIndex
                                // lookup below always finds an entry for every language being
                                // loaded.
                                foreach (LanguageFunc.LanguageInfomation lang in LanguageInfos)
                                {
                                    newdata.Items.Add(new ResourceItem()
                                    {
                                        Lang = lang.LanguageName
                                    });
                                }
                                // Blank rows and rows starting with '#' are skipped, and no header
                                // row is expected, because the header lines were already consumed
                                // by ReadLine.
                                var csvoption = new Csv.CsvOptions
                                {
                                    RowsToSkip = 0,
                                    SkipRow = (row, idx) => string.IsNullOrEmpty(row) || row[0] == '#',
                                    Separator = '\0',
                                    TrimData = false,
                                    Comparer = null,
                                    HeaderMode = Csv.HeaderMode.HeaderAbsent,
                                    ValidateColumnCount = false,
                                    ReturnEmptyForMissingColumn = false,
                                    Aliases = null,
                                    AllowNewLineInEnclosedFieldValues = true,
                                    AllowBackSlashToEscapeQuote = true,
                                    AllowSingleQuoteToEncloseFieldValues = false,
                                    NewLine = Environment.NewLine
                                };

                                IEnumerable<Csv.ICsvLine> lines = Csv.CsvReader.ReadFromText(sr.ReadToEnd(), csvoption);
                                // Collects each distinct file row number in the order it is first
                                // accepted. The merge cases use its positions to renumber rows
                                // consecutively while keeping the languages aligned on the same
                                // rows.
                                List<int> fileRows = new List<int>();

                                foreach (Csv.ICsvLine csvLine in lines)
                                {
                                    // Rows whose first cell is empty carry no row number and are
                                    // ignored.
                                    if (!csvLine[0].IsNullOrEmpty())
                                    {
                                        int index = csvLine[0].ToInteger();

                                        foreach (LanguageFunc.LanguageInfomation item in LanguageInfos)
                                        {
                                            var currentLang = newdata.Items[newdata.Items.FindIndex(data => data.Lang == item.LanguageName)];

                                            #region 중복로드 방지

                                            // If a row number appears more than once in the file,
                                            // only the first occurrence is kept for each language.
                                            if (!currentLang.Items.Exists(data => data.RowIndex == index))
                                            {
                                                ResourceItemSub data = new ResourceItemSub();
                                                data.RowIndex = index;
                                                var v = csvLine[item.GetTag("index").ToInteger()];
                                                data.VectorValue = v;

                                                // The name is compared exactly. For that language a
                                                // value that fails the English/number check is
                                                // dropped, and the row is not recorded by this
                                                // language, though another language may still record
                                                // it.
                                                if (item.LanguageName == "en-us")
                                                {
                                                    if (!Identify.IsEnglishNumberCheck(v))
                                                    {
                                                        continue;
                                                    }
                                                }
                                                currentLang.Items.Add(data);
                                                if (!fileRows.Contains(index))
                                                    fileRows.Add(index);
                                            }

                                            #endregion 중복로드 방지
                                        }
                                    }
                                }

                                // NewTable adds a separate table, CurrentBack appends after the
                                // last row of LastResouceTableData, and CurrentPos inserts at the
                                // position chosen in the dialog.
                                switch (win.AddType)
                                {
                                    case FrmResourceTableLoad.AddTypes.NewTable:
                                        {
                                            // When the project has already reached its vector
                                            // table limit, nothing is added.
                                            if (CheckVectorMaxCounter(project))
                                            {
                                                this.Cursor = System.Windows.Input.Cursors.Arrow;
                                                return;
                                            }

                                            // The key is one more than the highest existing key,
                                            // so gaps left by deleted tables are not reused. For
                                            // example, keys 1, 2 and 5 give a new key of 6.
                                            if (project.AllResource.VectorFontTables.Count != 0)
                                                newdata.Key = project.AllResource.VectorFontTables.Max(data => data.Key) + 1;
                                            else
                                                newdata.Key = 1;

                                            // A clashing display name gets the two-digit key
                                            // appended. For example, "Menu" with key 3 becomes
                                            // "Menu_03". An empty name becomes "NewTable_03"
                                            // whether or not it clashes.
                                            if (project.AllResource.VectorFontTables.Exists(data => data.DisplayName == DisplayName))
                                            {
                                                if (!DisplayName.IsNullOrEmpty())
                                                    newdata.DisplayName = DisplayName + "_" + newdata.Key.ToString("00");
                                                else
                                                    newdata.DisplayName = "NewTable_" + newdata.Key.ToString("00");
                                            }
                                            else
                                            {
                                                if (!DisplayName.IsNullOrEmpty())
                                                    newdata.DisplayName = DisplayName;
                                                else
                                                    newdata.DisplayName = "NewTable_" + newdata.Key.ToString("00");
                                            }

                                            AddResourceTableTree(project, newdata, true);
                                        }
                                        break;
                                    case FrmResourceTableLoad.AddTypes.CurrentBack:
                                        {
                                            if (LastResouceTableData == null) return;
                                            // Appending starts just past the highest row index
                                            // already in the table.
                                            int startIndex = LanguageFunc.ResouceTableMaxIndex(LastResouceTableData) + 1;
                                            foreach (var itemadd in newdata.Items)
                                            {
                                                var currentitem = LastResouceTableData.Items.Find(data => data.Lang == itemadd.Lang);
                                                if (currentitem == null)
                                                    continue;
                                                int index = startIndex;

                                                foreach (ResourceItemSub data in itemadd.Items)
                                                {
                                                    // Each row is renumbered by its position in fileRows
                                                    // rather than its file number. For example, with
                                                    // fileRows [5, 7, 9] and startIndex 10, the rows
                                                    // become 10, 11 and 12 in every language, even if
                                                    // one language skipped row 7.
                                                    index = startIndex + fileRows.IndexOf(data.RowIndex);
                                                    // Rows that would reach the cap are not added, and
                                                    // the rest of that language's rows are dropped
                                                    // because their positions only grow.
                                                    if (index >= maxrowcounter)
                                                        break;
                                                    data.RowIndex = index;
                                                    currentitem.Items.Add(data);
                                                }
                                            }
                                        }
                                        // The table's tree node and its grid are looked up through
                                        // tags, and the grid is reloaded so that it shows the
                                        // merged rows.
                                        var treeitem = LastResouceTableData.GetTag("treeitem") as TreeViewWithIcons;
                                        if (treeitem == null) return;
                                        var userdatagrid = treeitem.GetTag("mainresoucetable") as UserDataGridLanguageTable;
                                        userdatagrid.Load(project, LastResouceTableData, UserDataGridLanguageTable.LangTypes.Vector);
                                        break;
                                    case FrmResourceTableLoad.AddTypes.CurrentPos:
                                        {
                                            if (LastResouceTableData == null) return;
                                            // The dialog position is 1-based and row indices are
                                            // 0-based, so Pos 1 maps to index 0. Existing rows from
                                            // that index move down by the number of inserted rows.
                                            int startIndex = win.Pos - 1;
                                            // The shift is the number of imported rows, limited to
                                            // the room left before the cap and never negative. For
                                            // example, with a cap of 1000, Pos 996 gives
                                            // startIndex 995, and 10 file rows give a shift of 5.
                                            int shift = Math.Max(0, Math.Min(fileRows.Count, maxrowcounter - startIndex));
                                            foreach (var lang in LastResouceTableData.Items)
                                            {
                                                foreach (ResourceItemSub sub in lang.Items)
                                                {
                                                    // Existing rows at or after the insertion point move
                                                    // down first, which frees the range startIndex to
                                                    // startIndex+shift-1 for the new rows.
                                                    if (sub.RowIndex >= startIndex) sub.RowIndex += shift;
                                                }
                                            }

                                            foreach (var itemadd in newdata.Items)
                                            {
                                                var currentitem = LastResouceTableData.Items.Find(data => data.Lang == itemadd.Lang);
                                                if (currentitem == null)
                                                    continue;
                                                int index = startIndex;

                                                foreach (ResourceItemSub data in itemadd.Items)
                                                {
                                                    // New rows are numbered by position as in the append
                                                    // case, so they fill exactly the gap that the shift
                                                    // opened. Rows past the cap are dropped.
                                                    index = startIndex + fileRows.IndexOf(data.RowIndex);
                                                    if (index >= maxrowcounter)
                                                        break;
                                                    data.RowIndex = index;
                                                    currentitem.Items.Add(data);
                                                }
                                            }
                                        }
                                        var treeitemPos = LastResouceTableData.GetTag("treeitem") as TreeViewWithIcons;
                                        if (treeitemPos == null) return;
                                        var userdatagridPos = treeitemPos.GetTag("mainresoucetable") as UserDataGridLanguageTable;
                                        userdatagridPos.Load(project, LastResouceTableData, UserDataGridLanguageTable.LangTypes.Vector);
                                        break;
                                }

                                #endregion 데이터
                            }
                            else
                            {
                                this.Cursor = System.Windows.Input.Cursors.Arrow;
                                return;
                            }
                        }
                        else
                        {
                            // A first line that does not match the expected header stops the
                            // import, and no table is changed.
                            MessageBoxEx.Show(Module.GetAppResource("__SYS_0562", "올바른 형식 아닙니다."), MessageBoxButton.OK, MessageBoxImage.Error);
                        }

                        #endregion LOAD
                    }
                }
                catch (Exception ex)
                {
                    // Any failure while reading, parsing or merging is shown as a message. Rows
                    // already merged before the failure stay in the table.
                    MessageBoxEx.Show(ex.Message, MessageBoxButton.OK, MessageBoxImage.Error);
                }
                finally
                {
                    // Restores the normal cursor on every path through the try, including the
                    // early returns.
                    this.Cursor = System.Windows.Input.Cursors.Arrow;
                }
            }
        }

        #endregion VectorFontTablesingleLoad

        /// <summary>
        /// Walks the documents docked directly in the main area and refreshes the language display
        /// of the alarm views. Only exact type matches are handled, so subclasses and panels nested
        /// in inner groups are not visited.
        /// </summary>
        public void RefreshLangData(bool isRefresLangTable = true, bool isLangALLRefreshDataChange = true)
        {
            for (int i = 0; i < ((DevExpress.Xpf.Docking.LayoutGroup)this.main.MainArea).Items.Count; i = i + 1)
            {
                DocumentPanel doc = ((DevExpress.Xpf.Docking.LayoutGroup)this.main.MainArea).Items[i] as DocumentPanel;
                if (doc != null)
                {
                    object obj = doc.Content;

                    if (obj != null)
                    {
                        Type objType = obj.GetType();

                        if (objType == typeof(UserFlowAlram))
                        {
                            UserFlowAlram usf = (UserFlowAlram)obj;
                            // The two flags control the two refresh steps separately; when both
                            // are set, the data change runs before the table refresh.
                            if (isLangALLRefreshDataChange)
                                usf.LangALLRefreshDataChange();
                            if (isRefresLangTable)
                                usf.RefresLangTable();
                        }
                        else if (objType == typeof(UserHistoryalarmList))
                        {
                            UserHistoryalarmList uhl = (UserHistoryalarmList)obj;
                            // The history list is refreshed regardless of the flags.
                            uhl.RefresLangTable();
                        }
                    }
                }
            }
        }
    }
}
