using sydetro;
using sydetro.Type;
using sydetro.Wpf.Extension;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using static sydetro.iasm;
using System.Security.Cryptography;
using System.Security.Policy;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Media.Effects;
using LibrarySolution;
using DevExpress.Xpf.Docking.Base;
using DevExpress.Xpf.Grid;

namespace ClientSolution
{
    public partial class MainWindow
    {
        public bool BitmapTableExportCore(string FilePath, ProjectData project, ResouceTable Table)
        {
            this.Cursor = Cursors.AppStarting;

            try
            {
                //파일 헤더
                var csv_head = "BitmapFontTable Export - Miledor Type" + "\n";

                var csv_only_view = "Do not Edit the Below First Line!!" + "\n" + "\n";
                csv_only_view += Table.DisplayName + "\n";

                List<string> headervalues = new List<string>();
                headervalues.Add("");
                foreach (LanguageInfo item in project.CommonSetting.ResoruceSetting.BitmapFontTableLangs)
                {
                    headervalues.Add(item.Lang);
                }

                List<string[]> Values = new List<string[]>();
                List<string> item_values = new List<string>();
                item_values.Clear();
                item_values.Add("INDEX");
                foreach (LanguageInfo item in project.CommonSetting.ResoruceSetting.BitmapFontTableLangs)
                {
                    item_values.Add(LanguageFunc.FindLanguageBitmapDisplayName(item.Lang));
                }
                Values.Add(item_values.ToArray());

                if (Table.Items.Count != 0)
                {
                    int maxidx = Table.ResouceTableMaxIndex();
                    for (int i = 1; i < maxidx + 1; i++)
                    {
                        item_values.Clear();
                        item_values.Add(i.ToString());

                        project.CommonSetting.ResoruceSetting.BitmapFontTableLangs.ForEach(item =>
                        {
                            ResourceItem tab = Table.Items.Find(data => data.Lang == item.Lang);
                            if (tab != null)
                            {
                                if (tab.Items.Exists(data => data.RowIndex == i))
                                {
                                    string mutistring = tab.Items.Find(data => data.RowIndex == i).VectorValue;
                                    item_values.Add(mutistring);
                                }
                                else
                                {
                                    item_values.Add("");
                                }
                            }
                            else
                            {
                                item_values.Add("");
                            }
                        });

                        Values.Add(item_values.ToArray());
                    }
                }
                var outResult = Csv.CsvWriter.WriteToText(headervalues.ToArray(), Values, ',');

                System.IO.File.WriteAllText(FilePath, csv_head + csv_only_view + outResult, System.Text.Encoding.UTF8);
            }
            catch (Exception ex)
            {
                MessageBoxEx.Show(ex.Message, MessageBoxButton.OK, MessageBoxImage.Error, -1);
            }

            this.Cursor = Cursors.Arrow;

            return true;
        }

        /// <summary>
        /// 파일하나읽기
        /// </summary>
        /// <param name="project"></param>
        /// <param name="isSingle">true: 개별파일읽기,false 프로젝트파일읽기</param>
        public void BitmapTableSingleLoad(ProjectData project, bool isSingle)
        {
            string csv_head = "BitmapFontTable Export - Miledor Type";
            string div = ",";

            System.Windows.Forms.OpenFileDialog dlg = new System.Windows.Forms.OpenFileDialog();

            dlg.Title = "BitmapFontTable Data Select";
            dlg.Filter = "BitmapFontTable files (*.csv)|*.csv";

            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this.Cursor = Cursors.AppStarting;
                int MaxRowLine = 1000;
                var rowcounter = ReferenceFileFunc.GetRefDefalut(ReferenceFileFunc.Get_CommonSetting_KeyList(project.TargetMachine, RefCommSetting.General), ReferenceFileFunc.COMMON_BITMAPFONTTABLES_ROWCOUNTER);
                if (!rowcounter.IsNullOrEmpty())
                {
                    if (rowcounter.isNumber()) MaxRowLine = rowcounter.ToInteger();
                }

                try
                {
                    //CSV 파일 읽기.
                    using (var reader = new StreamReader(dlg.FileName, System.Text.Encoding.GetEncoding("euc-kr")))
                    {
                        //csv_head 파일 인지 체크. 일단 첫번째 라인만 읽고,,,,,
                        string getheadstr = reader.ReadLine().ReplaceEx(div, "", false);
                        if (csv_head == getheadstr)
                        {
                            string csv_only_view = reader.ReadLine();
                            string tablename = reader.ReadLine();
                            string getname = reader.ReadLine().Replace(div, "");
                            string getformat = reader.ReadLine();
                            getformat = getformat.RemoveRight(div);
                            getformat = getformat.RemoveLeft(div);
                            string getdisplayline = reader.ReadLine();

                            //테이블 및 항목(Lang)추가.
                            ResouceTable newtable = new ResouceTable();

                            List<LanguageFunc.LanguageInfomation> getLangs = new List<LanguageFunc.LanguageInfomation>();
                            var strs2 = getformat.Split(',');
                            for (int i = 0; i < strs2.Length; i++)
                            {
                                string lang = strs2[i];
                                if (!lang.IsNullOrEmpty())
                                {
                                    if (LanguageFunc.BitmapFontLanguageInfos.Any(data => data.LanguageName.ToTrimLower() == lang.ToTrimLower()))
                                    {
                                        var addinfo = new LanguageFunc.LanguageInfomation();
                                        addinfo.LanguageName = lang;
                                        addinfo.LanguageDisplayName = LanguageFunc.FindLanguageBitmapDisplayName(lang); //각국어 아랫줄에 나오는 이름.

                                        addinfo.SetTag("index", i + 1);

                                        getLangs.Add(addinfo);
                                    }
                                }
                            }
                            if (getLangs.Count == 0) return;

                            FrmResourceTableLoad TableAdd = new FrmResourceTableLoad(project, getLangs, isSingle, FrmResourceTableLoad.TableTypes.Bitmap);
                            if (TableAdd.ShowDialog() == true)
                            {
                                if (TableAdd.LoadLangs.Count == 0) return;

                                getLangs = TableAdd.LoadLangs;

                                foreach (var item in getLangs) newtable.Items.Add(new ResourceItem() { Lang = item.LanguageName });

                                var config = new Csv.CsvOptions()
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
                                    NewLine = System.Environment.NewLine
                                };
                                var result = Csv.CsvReader.ReadFromText(reader.ReadToEnd(), config);
                                List<int> fileRows = new List<int>();

                                foreach (var item in result)
                                {
                                    ///이부분은 파일에 읽을 데이터 Layout 에 맞게 새로 작성.
                                    if (!item[0].IsNullOrEmpty())
                                    {
                                        int index = item[0].ToInteger();
                                        foreach (var addLang in getLangs)
                                        {
                                            var targetLang = newtable.Items[newtable.Items.FindIndex(data => data.Lang == addLang.LanguageName)];

                                            if (!targetLang.Items.Exists(data => data.RowIndex == index))
                                            {
                                                ResourceItemSub add = new ResourceItemSub();
                                                add.RowIndex = index;

                                                string mutistring = item[addLang.GetTag("index").ToInteger()];
                                                add.VectorValue = mutistring;
                                                if (addLang.LanguageName == "en-us")
                                                {
                                                    if (!Identify.IsEnglishNumberCheck(mutistring))
                                                    {
                                                        continue;
                                                    }
                                                }
                                                targetLang.Items.Add(add);
                                                if (!fileRows.Contains(index))
                                                    fileRows.Add(index);
                                            }
                                        }
                                    }
                                }

                                switch (TableAdd.AddType)
                                {
                                    case FrmResourceTableLoad.AddTypes.NewTable:
                                        if (CheckBitmapTableMaxCounter(project))
                                        {
                                            this.Cursor = Cursors.Arrow;
                                            return;
                                        }

                                        if (project.AllResource.BitmapFontTables.Count != 0) newtable.Key = project.AllResource.BitmapFontTables.Max(data => data.Key) + 1;
                                        else newtable.Key = 1;
                                        if (project.AllResource.BitmapFontTables.Exists(data => data.DisplayName == getname))
                                        {
                                            if (!getname.IsNullOrEmpty()) newtable.DisplayName = getname + "_" + newtable.Key.ToString("00");
                                            else newtable.DisplayName = "NewTable_" + newtable.Key.ToString("00");
                                        }
                                        else
                                        {
                                            if (!getname.IsNullOrEmpty()) newtable.DisplayName = getname;
                                            else newtable.DisplayName = "NewTable_" + newtable.Key.ToString("00");
                                        }
                                        AddBitmapTableTree(project, newtable, true);

                                        break;
                                    case FrmResourceTableLoad.AddTypes.CurrentBack:
                                        if (this.LastBitmapTableData == null) return;

                                        int add_pos = LastBitmapTableData.ResouceTableMaxIndex() + 1;

                                        foreach (var itemadd in newtable.Items)
                                        {
                                            var target = LastBitmapTableData.Items.Find(data => data.Lang == itemadd.Lang);
                                            if (target == null)
                                                continue;

                                            int index = add_pos;
                                            foreach (var subitems in itemadd.Items)
                                            {
                                                index = add_pos + fileRows.IndexOf(subitems.RowIndex);
                                                if (index >= MaxRowLine)
                                                {
                                                    break;
                                                }

                                                subitems.RowIndex = index;
                                                target.Items.Add(subitems);
                                            }
                                        }

                                        TreeViewWithIcons item2 = LastBitmapTableData.GetTag("treeitem") as TreeViewWithIcons;
                                        if (item2 == null) return;
                                        UserDataGridLanguageTable Win = item2.GetTag("mainresoucetable") as UserDataGridLanguageTable;
                                        Win.Load(project, LastBitmapTableData, UserDataGridLanguageTable.LangTypes.Bitmap);

                                        break;
                                    case FrmResourceTableLoad.AddTypes.CurrentPos:
                                        if (this.LastBitmapTableData == null) return;

                                        int select_pos = TableAdd.Pos - 1;
                                        int shift = Math.Max(0, Math.Min(fileRows.Count, MaxRowLine - select_pos));
                                        foreach (var lang in LastBitmapTableData.Items)
                                        {
                                            foreach (var sub in lang.Items)
                                            {
                                                if (sub.RowIndex >= select_pos) sub.RowIndex += shift;
                                            }
                                        }
                                        foreach (var itemadd in newtable.Items)
                                        {
                                            var target = LastBitmapTableData.Items.Find(data => data.Lang == itemadd.Lang);
                                            if (target == null)
                                                continue;

                                            int index = select_pos;
                                            foreach (var subitems in itemadd.Items)
                                            {
                                                index = select_pos + fileRows.IndexOf(subitems.RowIndex);
                                                if (index >= MaxRowLine)
                                                {
                                                    break;
                                                }

                                                subitems.RowIndex = index;
                                                target.Items.Add(subitems);
                                            }
                                        }

                                        TreeViewWithIcons item3 = LastBitmapTableData.GetTag("treeitem") as TreeViewWithIcons;
                                        if (item3 == null) return;
                                        UserDataGridLanguageTable Win2 = item3.GetTag("mainresoucetable") as UserDataGridLanguageTable;
                                        Win2.Load(project, LastBitmapTableData, UserDataGridLanguageTable.LangTypes.Bitmap);

                                        break;
                                }
                            }
                            else
                            {
                                this.Cursor = Cursors.Arrow;
                                return;
                            }
                        }
                        else
                        {
                            MessageBoxEx.Show(Module.GetAppResource("__SYS_0562", "올바른 형식 아닙니다."), MessageBoxButton.OK, MessageBoxImage.Error, -1);
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBoxEx.Show(ex.Message, MessageBoxButton.OK, MessageBoxImage.Error, -1);
                }
                finally
                {
                    this.Cursor = Cursors.Arrow;
                }
            }
        }
    }
}
