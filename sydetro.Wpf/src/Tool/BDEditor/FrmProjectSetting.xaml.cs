/*
 * Edits a BD_Project's info and resource-table settings on copies taken in the constructor, shown
 * in two tabs whose user controls are built on first selection. OK assigns both copies to the
 * project. It then walks each table in Project.AllResource.VectorFontTables to match the new
 * language list: it drops items, adds empty items for new languages, reorders to the list's order
 * and reloads the table's editor control if one exists. When the languages differ position by
 * position, or the default language index changed, the editor refreshes on-screen resource text.
 */
using static sydetro.iasm;
namespace sydetro.Wpf.Tool.BDEditor
{
    using System.Linq;
    using sydetro.Type;
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;

    /// <summary>
    /// FrmProjectSetting.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class FrmProjectSetting : Window
    {
        DrawEditor drawEditor;
        /// <summary>
        /// The tab controls stay null until their tab is first selected. isFirstProjectInfo and
        /// isResoruceSetting are the matching one-time flags.
        /// </summary>
        User_BD_ProjectInfo user_projectinfo = null;
        User_BD_ResourceTableSetting user_resource = null;

        BD_Project Project;

        //입력값 임시 보관
        BD_ProjectInfo temp_Info;
        BD_ResourceTableSetting temp_ResoruceSetting;
        bool isFirstProjectInfo = true;
        bool isResoruceSetting = true;

        public FrmProjectSetting(DrawEditor m_drawEditor, BD_Project m_Project)
        {
            InitializeComponent();

            drawEditor = m_drawEditor;
            Project = m_Project;
            Title = Module.GetAppResource("", "프로젝트 등록 정보", "", "", "");
            drawEditor.SetOwner(this);
            WindowStartupLocation = WindowStartupLocation.CenterScreen;
            WindowStyle = WindowStyle.SingleBorderWindow;
            ResizeMode = ResizeMode.NoResize;
            Width = 640;
            Height = 500;
            tab_projectinfo.Header = Module.GetAppResource("", "기본", "", "", "");
            tab_resource.Header = Module.GetAppResource("", "다국어 테이블", "", "", "");
            btnokay.Text = Module.GetAppResource("", "확인", "", "", "");
            btncancel.Text = Module.GetAppResource("", "취소", "", "", "");

            // The tab controls edit these copies rather than the project's own objects. Their
            // values reach the project only through the assignments in btnokay_Click.
            temp_Info = Project.Info.CopyHwCommStruct<BD_ProjectInfo>();
            temp_ResoruceSetting = Project.ResoruceSetting.CopyHwCommStruct<BD_ResourceTableSetting>();
            temp_ResoruceSetting.ClearChanged();

            Loaded += FrmProjectSetting_Loaded;
        }

        protected override void OnSourceInitialized(EventArgs e)
        {
            IconHelper.RemoveIcon(this);
        }

        private void FrmProjectSetting_Loaded(object sender, RoutedEventArgs e)
        {
        }

        private void tab_projectinfo_init()
        {
            user_projectinfo = new User_BD_ProjectInfo();
            user_projectinfo.Load(temp_Info, drawEditor);
            user_projectinfo.HorizontalAlignment = HorizontalAlignment.Stretch;
            user_projectinfo.VerticalAlignment = VerticalAlignment.Stretch;
            user_projectinfo.Width = 600;
            user_projectinfo.Height = 500;

            tab_projectinfo.Content = user_projectinfo;
        }

        private void tab_resource_init()
        {
            user_resource = new User_BD_ResourceTableSetting(this);
            user_resource.Load(temp_ResoruceSetting, drawEditor);
            user_resource.HorizontalAlignment = HorizontalAlignment.Center;
            user_resource.VerticalAlignment = VerticalAlignment.Center;
            user_resource.Width = 500;
            user_resource.Height = 350;

            tab_resource.Content = user_resource;
        }

        /// <summary>
        /// A tab's control is built only the first time that tab is selected, then its flag is
        /// cleared so later selections reuse it. A tab that is never opened still has its unedited
        /// copy assigned on OK.
        /// </summary>
        private void tab1_Selected(object sender, RoutedEventArgs e)
        {
            TabItem ti = sender as TabItem;

            if (ti == tab_projectinfo)
            {
                if (isFirstProjectInfo)
                {
                    tab_projectinfo_init();
                    isFirstProjectInfo = false;
                }
            }
            else if (ti == tab_resource)
            {
                if (isResoruceSetting)
                {
                    tab_resource_init();
                    isResoruceSetting = false;
                }
            }
        }

        private void btnokay_Click(object sender, RoutedEventArgs e)
        {
            Project.Info = temp_Info;

            bool isLanguageChange = false;
            // 리소스 테이블의 언어값 유무 확인
            if (Project.ResoruceSetting.VectorFontTableLangInfos.Count == temp_ResoruceSetting.VectorFontTableLangInfos.Count)
            {
                for (int i = 0; i < temp_ResoruceSetting.VectorFontTableLangInfos.Count; i++)
                {
                    BD_LanguageInfo Exist = Project.ResoruceSetting.VectorFontTableLangInfos[i];
                    BD_LanguageInfo item = temp_ResoruceSetting.VectorFontTableLangInfos[i];
                    if (Exist.Lang == item.Lang) continue;
                    else
                    {
                        isLanguageChange = true;
                        break;
                    }
                }
            }

            //언어값 변경 유무 확인
            if(Project.ResoruceSetting.DefaultLanguageIndex != temp_ResoruceSetting.DefaultLanguageIndex) isLanguageChange = true;
            
            // The new setting must be in place before the loops below, which read its language
            // list as the target.
            Project.ResoruceSetting = temp_ResoruceSetting;


            //리소스 테이블 정보 갱신
            if (Project.AllResource != null)
            {
                for (int i = 0; i < Project.AllResource.VectorFontTables.Count; i++)
                {
                    BD_ResouceTable CurResourceTable = Project.AllResource.VectorFontTables[i];
                    bool isApply = false;

                    // 기존에 있던 값 중에 다른 값이 있으면 지운다.(문법상 항상 앞에 있는 인덱스부터 지웁니다.)
                    for (int j = 0; j < CurResourceTable.Items.Count; j++)
                    {
                        // Removal compares Lang exactly, while the reorder further down matches
                        // trimmed, lower-cased values.
                        if (!Project.ResoruceSetting.VectorFontTableLangInfos.Exists(data => data.Lang == CurResourceTable.Items[j].Lang))
                        {
                            CurResourceTable.Items.RemoveAt(j);
                            isApply = true;
                        }
                    }

                    // 리소스 테이블의 언어값이 리스트에 없으면 추가해줍니다.
                    foreach (var Vectorlangs in Project.ResoruceSetting.VectorFontTableLangInfos)
                    {
                        // Each listed language that is missing from the table gets an empty item
                        // with only Lang set.
                        if(!CurResourceTable.Items.Exists(Check=>Check.Lang == Vectorlangs.Lang))
                        {
                            CurResourceTable.Items.Add(new BD_ResourceItem() { Lang = Vectorlangs.Lang });
                            isApply = true;
                        }
                    }

                    // 리소스 테이블 정렬(임시리스트를 만들어서 순서대로 삽입하고 기존의 테이블리스트를 초기화 한 다음, 임시리스트에 옮겨담아주는 형재.)
                    if (isApply)
                    {
                        // 임시로 보관
                        BD_ResouceTable temp = new BD_ResouceTable();
                        // Reordering happens only when something was added or removed. The items
                        // move to a scratch table, the list is cleared, and they come back in the
                        // settings' order: settings en,ko with items ko,en yield en,ko. An item
                        // that matches no listed language is not put back.
                        foreach(var item in CurResourceTable.Items) temp.Items.Add(item);
                        CurResourceTable.Items.Clear();

                        //새로 순서를 정합니다.
                        foreach (var item in Project.ResoruceSetting.VectorFontTableLangInfos)
                        {
                            // 원래 가지고 있던 친구 중에 해당 값이 있으면
                            var R_item = temp.Items.Find(Check => Check.Lang.ToTrimLower() == item.Lang.ToTrimLower());
                            if (R_item != null)
                            {
                                //옮겨담기
                                CurResourceTable.Items.Add(R_item);
                            }
                        }

                        // GetResourceTable may return null, and then there is no control to
                        // reload. Otherwise the control reloads the reshaped table.
                        var User_LanguageTable = drawEditor.GetResourceTable(CurResourceTable);
                        User_LanguageTable?.Load(drawEditor, Project, CurResourceTable);
                    }
                }
            }
            // The screen text refresh runs only for a position-wise language difference or a new
            // default index. Table items being added or removed does not trigger it on its own.
            if (isLanguageChange) drawEditor.FireResourceScreenTextChange(Project);

            this.Close();
        }

        private void btncancel_Click(object sender, RoutedEventArgs e)
        {
            // Closes without assigning temp_Info or temp_ResoruceSetting, so Project's Info and
            // ResoruceSetting keep their earlier objects.
            this.Close();
        }
    }
}
