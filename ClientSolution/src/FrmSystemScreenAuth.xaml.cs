/*
 * Shows each system authority entry of an AuthSetting as a "rank - name" row and lets the user
 * change its rank. Load snapshots the setting with SaveTempData and builds a code-to-name table
 * for the current language from the PROJECT_AUTH_SYSTEMBUTTON reference entry. It then wraps every
 * SystemAuthRank in a SystemRankInof whose Value is the row text. Selecting a row binds the rank
 * picker to it, btnedit enables the picker, and each pick writes the rank into the SystemAuthRank
 * and refreshes the row. OK keeps the edits and Cancel restores the snapshot.
 */
using sydetro;
using sydetro.Type;
using LibrarySolution;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace ClientSolution
{
    /// <summary>
    /// FrmSystemScreenAuth.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class FrmSystemScreenAuth
    {
        #region variables
        MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;
        AuthSetting Data;
        ProjectData Pdata;
        /// <summary>
        /// Rank choices 1 through 15, shared by whichever row the picker is bound to.
        /// </summary>
        List<NameValue> scrRanks = new List<NameValue>();
        #endregion

        #region 초기화
        public FrmSystemScreenAuth()
        {
            InitializeComponent();
            listList.SelectionChanged += ListList_SelectionChanged;
            for (int i = 1; i < 16; i++)
                scrRanks.Add(new sydetro.Type.NameValue(i.ToString(), i.ToString()));
        }
        #endregion

        #region android help function
        /// <summary>
        /// Pairs of display name and reference code for the current language, filled once in Load
        /// and searched by TransData.
        /// </summary>
        List<NameValue> NameValue_info = new List<NameValue>();
        List<SystemRankInof> SystemRankInofs = new List<SystemRankInof>();
        public void Load(AuthSetting m_Data, ProjectData m_Pdata)
        {
            Data = m_Data;
            Pdata = m_Pdata;
            // The snapshot is taken before anything can change, so btncancel_Click can roll back.
            Data.SaveTempData();
            ReferenceStruct rstruct = ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_AUTH_SYSTEMBUTTON);
            if (rstruct != null)
            {
                LanguageFunc.LanguageInfomation li = LanguageFunc.FindLanguageInfomation(sydetro.iasm.Language);
                if (li != null)
                {
                    SortedList<int, List<char>> Languages = new SortedList<int, List<char>>();
                    SortedList<int, List<string>> NameValues = new SortedList<int, List<string>>();
                    try
                    {
                        if (rstruct.ValueArray2.Count != 0)
                        {
                            // ValueArray2 holds two header values followed by blocks, each a
                            // language code and then LanguageCodeCount strings; for example, with
                            // a count of 2, the tail 1, A, B, 2, C, D gives language 1 the strings
                            // A, B and language 2 the strings C, D.
                            int LanguageCodeStart = rstruct.ValueArray2[0].ToInteger();
                            int LanguageCodeCount = rstruct.ValueArray2[1].ToInteger();
                            for (int i = 2; i < rstruct.ValueArray2.Count; i++)
                            {
                                int LanguageCode = rstruct.ValueArray2[i].ToInteger();
                                List<char> CCollection = new List<char>();
                                if (!Languages.ContainsKey(LanguageCode))
                                {
                                    List<string> SC = new List<string>();
                                    for (int j = 0; j < LanguageCodeCount; j++)
                                    {
                                        // Advancing i inside the inner loop consumes the block's
                                        // strings, so the outer loop's next i lands on the
                                        // following language code.
                                        i++;
                                        string CDatas = rstruct.ValueArray2[i];
                                        foreach (char CData in CDatas)
                                        {
                                            // Collects each distinct character used in this
                                            // language's strings.
                                            if (!CCollection.Exists(Check => Check == CData))
                                                CCollection.Add(CData);
                                        }
                                        SC.Add(CDatas);
                                    }

                                    Languages.Add(LanguageCode, CCollection);
                                    NameValues.Add(LanguageCode, SC);
                                }
                            }
                        }
                    }
                    catch
                    {
                        // Any parse failure, such as a block running past the end of the array,
                        // lands here; languages parsed before the failure stay in NameValues and
                        // are still used below.
                        MessageBoxEx.Show("참조 파일에서 보안 설정 등급 문자 정보 올바르게 입력 되지 않았습니다. 관리자에게 문의 하세요.", MessageBoxButton.OK, MessageBoxImage.Hand);
                    }
                    if (NameValues.ContainsKey(li.LanguageCode))
                    {
                        var item = NameValues[li.LanguageCode];
                        // The i-th string of the language names the i-th code in ValueArray1, so
                        // both lists must have equal length or no names are loaded.
                        if (rstruct.ValueArray1.Count == item.Count)
                        {
                            for (int i = 0; i < rstruct.ValueArray1.Count; i++)
                                NameValue_info.Add(new NameValue(item[i], rstruct.ValueArray1[i]));
                        }
                        else
                        {
                            MessageBoxEx.Show("참조파일 보안코드와 보안설정등급 문자의 개수가 일치 하지 않음!! 관리자에게 문의 하세요.", MessageBoxButton.OK, MessageBoxImage.Hand);
                        }
                    }
                }
            }

            // With no entries, the list is given no ItemsSource.
            if (Data.SystemAuthList.Count != 0)
            {
                foreach (var item in Data.SystemAuthList)
                {
                    SystemRankInof sri = new SystemRankInof();
                    var name = TransData(item);
                    // Value is the row text shown through DisplayMemberPath, and TAG is the
                    // underlying entry exposed as SelectedValue.
                    sri.Value = item.Rank.ToString() + " - " + name.Name;
                    sri.Name = name.Name;
                    sri.TAG = item;
                    SystemRankInofs.Add(sri);
                }
                listList.DisplayMemberPath = "Value";
                listList.SelectedValuePath = "TAG";
                listList.ItemsSource = SystemRankInofs;
            }
        }
        NameValue TransData(SystemAuthRank Data)
        {
            NameValue nv = new NameValue();
            foreach (var item in NameValue_info)
            {
                // The first entry whose code matches as an integer wins; with no match, the
                // freshly constructed NameValue is returned.
                if (item.Value.ToInteger() == Data.SystemInfo.ToInteger())
                {
                    nv = item;
                    break;
                }
            }
            return nv;
        }
        private void ListList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ListBox list = sender as ListBox;
            if (list.SelectedItem == null)
                return;
            SystemRankInof item = (SystemRankInof)list.SelectedItem;
            if (item == null)
                return;
            // The picker is locked again on each new selection until btnedit_Click enables it.
            txtexRank.IsEnabled = false;
            Refresh(item);
        }
        class SystemRankInof : INotifyPropertyChanged
        {
            string _Value = "";
            string _Name = "";
            public SystemAuthRank _TAG;
            /// <summary>
            /// Only Value raises PropertyChanged, which is what makes the list row redraw after a
            /// rank change.
            /// </summary>
            public string Value { get { return _Value; } set { _Value = value; OnPropertyChanged("Value"); } }
            public string Name { get { return _Name; } set { _Name = value; } }
            public SystemAuthRank TAG { get { return _TAG; } set { _TAG = value; } }
            public event PropertyChangedEventHandler PropertyChanged;
            private void OnPropertyChanged(string prop)
            {
                if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(prop));
            }
        }
        private void Refresh(SystemRankInof item)
        {
            txtexRankType.Text = item.Name;
            txtexRank.ListData = scrRanks;
            // Assignment replaces the handler bound to the previous row, so only the selected
            // entry receives rank changes.
            txtexRank.EventTextChanged = (e) =>
            {
                item.TAG.Rank = e.Text.ToInteger();
                var name = TransData(item.TAG);
                item.Value = item.TAG.Rank.ToString() + " - " + name.Name;
            };
            txtexRank.Text = item.TAG.Rank.ToString();
        }
        private void btnokay_Click(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Edits were made directly on the SystemAuthRank objects, so OK only needs to close.
            DialogResult = true;
            Close();
        }

        private void btncancel_Click(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Returns every rank changed in this session to the values snapshotted in Load.
            Data.SaveTempRestore();
            DialogResult = false;
            Close();
        }

        private void btnedit_Click(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            txtexRank.IsEnabled = true;
        }

        #endregion
    }
}
