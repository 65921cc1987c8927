/*
 * Lets the user pick a language and one of its bitmap fonts, either to add a new entry or to edit
 * an existing one. Load keeps the project data and the existing entries, then builds the language
 * list from the language codes that have bitmap fonts on the target machine. It also hooks the
 * language box so that every language change rebuilds the font list from the global bitmap font
 * info and preselects a font. The font box handler stores the chosen font code in _FontName, and
 * FontName maps that code back to a font name. The OK handler rejects empty choices and duplicates
 * found in Data, and only then closes with DialogResult true.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Media.Effects;

using sydetro;
using sydetro.Type;
using static sydetro.iasm;

namespace ClientSolution
{
    /// <summary>
    /// FrmBitmapFontSelect.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class FrmBitmapFontSelect : global::DevExpress.Xpf.Core.DXWindow
    {
         private MainWindow main = (MainWindow)LibrarySolution.PROJECTDEFINE.ClientMain;
        public string Lang = "";
        public int LangCode = 0;
        /// <summary>
        /// Holds the font box text, which is the Value of a BmFontList item and so the font code as
        /// text; it is set only by the font box handler.
        /// </summary>
        public string _FontName = "";

        /// <summary>
        /// Lang 을 변경했을 때 설정되는 폰트 코드는 이곳에 저정하면 실제 설정 할 때 체크해서 하도록 한다.
        /// </summary>
        private List<NameValue> BmFontList = new List<NameValue>();

        private List <LibrarySolution.LanguageInfo> Data;
        private LibrarySolution.LanguageInfo LanguageName;
        private LibrarySolution.ProjectData Pdata;
        private bool isFontList = false;

        public FrmBitmapFontSelect()
        {
            InitializeComponent();
           
        }

        /// <summary>
        /// 선택 된 폰트의 코드번호를 전달한다.
        /// </summary>
        public string FontName
        {
            // Linear search of BmFontList for the item whose Value text equals _FontName; returns
            // that item's Name, or "" when the list is empty or nothing matches.
            get { 
            string fontname = "";
                foreach (NameValue item in BmFontList)
                {
                    if (item.Value.ToString() == _FontName)
                    {
                        fontname = item.Name;
                        break;
                    }
                }
                return fontname;
            }
        }

        /// <summary>
        /// Must run before the dialog is shown, because the OK handler reads Data. A null
        /// m_LanguageName means a new entry is being added, otherwise that entry is being edited;
        /// m_isFontList picks which duplicate rule the OK handler applies.
        /// </summary>
        public void Load(LibrarySolution.ProjectData m_Pdata, List<LibrarySolution.LanguageInfo> m_Data,LibrarySolution.LanguageInfo m_LanguageName = null, bool m_isFontList = false)
        {
            Pdata = m_Pdata;
            Data = m_Data;
            LanguageName = m_LanguageName;
            isFontList = m_isFontList;
            //비트맵 폰트에서 등록된 언어들을 불러옵니다.
            List<int> LangCodeList = new List<int>();
            // Collects each language code only once, so two fonts with code 3 give a single entry
            // of 3.
            foreach (var bmlangcode in Pdata.TargetMachine.ReferenceComm.BitmapFonts.Infos)
            {
                if (!LangCodeList.Exists(data => data == bmlangcode.LangCode))
                    LangCodeList.Add(bmlangcode.LangCode);
            }

            //비트맵 폰트에 등록된 언어만 언어 목록에 추가합니다.
            List<NameValue> Langs = new List<NameValue>();
            // Keeps only the known bitmap-font languages whose code was collected above, and tags
            // each one with its code so the language handler can recover LangCode later.
            foreach (LibrarySolution.LanguageFunc.LanguageInfomation additme in LibrarySolution.LanguageFunc.BitmapFontLanguageInfos)
            {
                if (LangCodeList.Exists(data => data == additme.LanguageCode))
                {
                    NameValue nv = new NameValue(additme.LanguageDisplayName, additme.LanguageName);
                    nv.SetTag("LangCode", additme.LanguageCode);
                    Langs.Add(nv);
                }
            }

            if (LanguageName == null)
                this.Title = Module.GetAppResource("__SYS_1972", "언어 선택");
            else
                this.Title = Module.GetAppResource("__SYS_1973", "언어 폰트 수정");

            txtlang.ListData = Langs;
            txtlang.EventTextChanged = (e) =>
            {
                Lang = e.Text;
                
                // LangCode is updated only when the text matches a listed language; otherwise it
                // keeps its previous value.
                NameValue nv = Langs.Find(CheckData => CheckData.Value == Lang);
                if (nv != null)
                    LangCode = ExtensionObject.ToInteger(nv.GetTag("LangCode"));
                // Fonts are matched by language name with ToTrimLower applied to both sides, so
                // letter case does not split a language.
                List<LibrarySolution.BitmapFontSubItem> bmfonts = LibrarySolution.PROJECTDEFINE.BitmapFontInfo.Infos.FindAll(data => data.LangName.ToTrimLower() == Lang.ToTrimLower());
                
                if (bmfonts != null)
                {
                    // When no font belongs to the language, the list is cleared and the font box
                    // gets null, so no font is preselected below.
                    if (bmfonts.Count != 0)
                    {
                        if (BmFontList.Count != 0)
                            BmFontList.Clear();
                        foreach (LibrarySolution.BitmapFontSubItem items in bmfonts)
                        {
                            // Removes duplicates by font code: two entries with FontCode 5 produce
                            // one item that keeps the first name.
                            if (!BmFontList.Exists(data => data.Value.ToInteger() == items.FontCode))
                            {
                                BmFontList.Add(new NameValue(items.FontName, items.FontCode));
                            }
                        }
                        txtfont.ListData = BmFontList;
                    }
                    else
                    {
                        BmFontList.Clear();
                        txtfont.ListData = null;
                    }

                }
                else
                {
                    txtfont.ListData = null;
                }

                // Assigned with = on each language change, so it replaces the previous handler
                // instead of stacking another one.
                this.txtfont.EventTextChanged = (ex) =>
                {
                    _FontName = ex.Text;
                };

                //기존 설정 된 언어는 그 언어에 맞게 폰트명을 다시 설정해준다.
                if (LanguageName == null)
                {
                    // The first font is selected when one exists for the language; ListData is
                    // null when none match.
                    if (txtfont.ListData != null)
                        txtfont.Text = txtfont.ListData[0].Value;
                }
                else
                {
                    // When editing, the entry's existing FontName is matched case-insensitively
                    // against the new list; if that name is not found, the first font is used. For
                    // example, an entry whose font is missing from the list falls back to
                    // ListData[0].
                    bool isExecell = false;
                    foreach (NameValue item in BmFontList)
                    {
                        if (item.Name.ToTrimLower() == LanguageName.FontName.ToTrimLower())
                        {
                            txtfont.Text = item.Value;
                            isExecell = true;
                            break;
                        }
                    }

                    if (isExecell == false && txtfont.ListData != null)
                        txtfont.Text = txtfont.ListData[0].Value;
                }
            };

            // Chooses the starting language: the first listed language for a new entry, or the
            // edited entry's Lang.
            if (LanguageName == null)
            {
                if (Langs.Count != 0)
                    txtlang.Text = Langs[0].Value;
            }
            else
                txtlang.Text = LanguageName.Lang;
        }

        private void btnokay_Click(object sender, MouseButtonEventArgs e)
        {
            // Checks run in order: language, then font, then duplicates. The first failure shows a
            // message and keeps the dialog open.
            if (Lang.IsNullOrEmpty())
            {
                MessageBoxEx.Show(Module.GetAppResource("__SYS_1974", "언어가 선택 되지 않았습니다."), MessageBoxButton.OK, MessageBoxImage.Hand, -1);
                return;
            }

            if (_FontName.IsNullOrEmpty())
            {
                MessageBoxEx.Show(Module.GetAppResource("__SYS_1975", "폰트가 선택 되지 않았습니다."), MessageBoxButton.OK, MessageBoxImage.Hand, -1);
                return;
            }

            // With no existing entries there is nothing to collide with, so both duplicate checks
            // are skipped.
            if (Data.Count != 0)
            {
                if (isFontList == false)
                {
                    foreach (LibrarySolution.LanguageInfo item in Data)
                    {
                        if (LanguageName != null)
                        {
                            // Skips the entry being edited, so saving it unchanged is not reported
                            // as its own duplicate.
                            if (item.Equals(LanguageName))
                                continue;
                        }
                        if (item.Lang == Lang)
                        {
                            MessageBoxEx.Show(Module.GetAppResource("__SYS_1976", "이미 추가된 다국어 입니다."), MessageBoxButton.OK, MessageBoxImage.Hand, -1);
                            return;
                        }
                    }
                }
                else
                {
                    foreach (LibrarySolution.LanguageInfo item in Data)
                    {
                        if (LanguageName != null)
                        {
                            if (item.Equals(LanguageName))
                                continue;
                        }

                        // In font-list mode a duplicate needs both the same language and the same
                        // resolved font name, so the same language with a different font is
                        // accepted.
                        if (item.Lang == Lang && item.FontName == FontName)
                        {
                            MessageBoxEx.Show(Module.GetAppResource("__SYS_1977", "이미 추가 되어 있습니다."), MessageBoxButton.OK, MessageBoxImage.Hand, -1);
                            return;
                        }
                    }
                }
            }

            // Callers read Lang, LangCode and FontName only after this true result.
            this.DialogResult = true;
            this.Close();
        }

        private void btncancel_Click(object sender, MouseButtonEventArgs e)
        {
            this.DialogResult = false;
            this.Close();
        }
    }
}
