/*
 * Edits the properties of one graphic option-list object in a modal window and writes the result
 * back to the drawing. The caller must call DrawLoad first. It stores the drawing panel, the
 * object, the project taken from the panel and the reference table, and it takes a snapshot of the
 * option data. The Loaded handler then builds a tab tree whose editors are created on first visit,
 * all working on sub-objects of DrawData, several of them repainting a preview canvas on change.
 * The OK button checks the no-auth window number, rebuilds static data bytes, clamps the edited
 * position and size to the target screen and moves the object, while Cancel and a close with a
 * false result restore the snapshot.
 */
namespace ClientSolution
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;

    using sydetro;
    using sydetro.Type;
    using LibrarySolution;

    /// <summary>
    /// 그래픽 옵션리스트 편집
    /// </summary>
    public partial class FrmGraphicOptionList : LibrarySolution.CustomWindows
    {
        /// <summary>
        /// 메인윈도우
        /// </summary>
        private MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;

        /// <summary>
        /// 속성 데이타 옵션 리스트&메시지&프로젝트
        /// </summary>
        public GraphicOptionList DrawData = new GraphicOptionList();

        /// <summary>
        /// 속성 옵션 리스트&메시지&프로젝트
        /// </summary>
        private GraphicOptionListEx DrawDataEx = null;

        /// <summary>
        /// 메인 패널
        /// </summary>
        private GraphicDrawingPannelLibrary.MainDraw DrawPannel = null;

        /// <summary>
        /// 작업 프로젝트
        /// </summary>
        private ProjectData Pdata = null;

        /// <summary>
        /// 공통 참조 파일
        /// </summary>
        private SortedList<string, ReferenceStruct> DrawDataRefs = null;

        /// <summary>
        /// 미리보기용 그래픽
        /// </summary>
        private GraphicOptionListEx DrawDataExPreview = null;

        /// <summary>
        /// Only captions and window setup happen here: FormInit titles the window, sizes it at 800
        /// by 740 and is given the main window. The Loaded handler that builds every tab is
        /// attached by DrawLoad, so DrawLoad must run before the window is shown.
        /// </summary>
        public FrmGraphicOptionList()
        {
            InitializeComponent();

            // The default and expander group captions are set on the tab tree before FormInit; the
            // matching reference entries for those two groups are applied later in the Loaded
            // handler.
            TabTreeItems.DefaultName = sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본", "", "", "");
            TabTreeItems.Expandername = sydetro.iasm.Module.GetAppResource("__SYS_0614", "확장", "", "", "");

            this.FormInit(sydetro.iasm.Module.GetAppResource("__SYS_0088", "옵션리스트", "", "", ""), new Size(800, 740), this.main);
        }

        /// <summary>
        /// 로드
        /// </summary>
        /// <param name="m_DrawPannel"></param>
        /// <param name="m_DrawData"></param>
        /// <param name="m_DrawDataRefs"></param>
        public void DrawLoad(GraphicDrawingPannelLibrary.MainDraw m_DrawPannel, GraphicOptionListEx m_DrawData = null,
			SortedList<string, ReferenceStruct> m_DrawDataRefs = null)
        {
			// DrawDataEx is a reference type (it is initialised to null), so the OK handler later
			// rewrites the caller's own object's points rather than a copy.
			this.DrawDataEx = m_DrawData;
            this.DrawPannel = m_DrawPannel;
            // The project is read from the panel's "project" tag. The Loaded handler reads
            // Pdata.TargetMachine and Pdata.CommonSetting from it, so the panel must carry that
            // tag before the window loads.
            this.Pdata = (ProjectData)this.DrawPannel.GetTag("project");
            // DrawDataRefs may be null here; it is only handed, together with a key constant, to
            // the ReferenceFileFunc.GetRefInfo and RefControlSetting calls in the Loaded handler.
            this.DrawDataRefs = m_DrawDataRefs;
            // Without an object, DrawData stays the empty GraphicOptionList from the field
            // initializer. The Loaded handler and the OK button still read DrawDataEx.Points, so
            // the object argument is needed despite its default of null. After this, SaveTempData
            // is called on whichever DrawData is in use, pairing with the SaveTempRestore calls in
            // the Cancel button and the Closed handler.
            if (m_DrawData != null)
            {
                this.DrawData = m_DrawData.DrawData;
            }

			// 임시 데이타 저장
			this.DrawData.SaveTempData();

            // 로드
            this.Loaded += new RoutedEventHandler(FrmLineSetting_Loaded);
        }

        /// <summary>
        /// 화면에 도시될때
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="ex"></param>
        private void FrmLineSetting_Loaded(object sender, RoutedEventArgs ex)
        {
            // o and p take the object's first two points. displayW and displayH hold the screen
            // size after orientation; the OK button delegate captures these locals and clamps the
            // edited geometry against them when it runs.
            Point o, p;
            int displayW = 0;
            int displayH = 0;
            // 네비 코드 로드
            List<TabTreeItem> dvp = new List<TabTreeItem>();
            // Tabs are added in display order with their id constants. TabItemSelectEvent and
            // SETControl compare against these ids, not list positions. The fourth argument is
            // true for the first three tabs and false for the other four.
            dvp.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_BASE, sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본", "", "", ""), "SET_TAB_BASE.png", true, "SET_TAB_BASE_2.png"));
            dvp.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_DISPLAY, sydetro.iasm.Module.GetAppResource("__SYS_0598", "표시", "", "", ""), "SET_TAB_DISP.png", true, "SET_TAB_DISP_2.png"));
            dvp.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_CHAR, sydetro.iasm.Module.GetAppResource("__SYS_0600", "문자", "", "", ""), "SET_TAB_CHAR.png", true, "SET_TAB_CHAR_2.png"));
            dvp.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_SECURITY, sydetro.iasm.Module.GetAppResource("__SYS_0601", "보안", "", "", ""), "SET_TAB_SECURITY.png", false, "SET_TAB_SECURITY_2.png"));
            dvp.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_INTERLOCK, sydetro.iasm.Module.GetAppResource("__SYS_0602", "인터락", "", "", ""), "SET_TAB_INTERLOCK.png", false, "SET_TAB_INTERLOCK_2.png"));
            dvp.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_SCRIPT, sydetro.iasm.Module.GetAppResource("__SYS_0183", "스크립트", "", "", ""), "SET_TAB_SCRIPT.png", false, "SET_TAB_SCRIPT_2.png"));
            dvp.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_COMMOMEFFECT, sydetro.iasm.Module.GetAppResource("__SYS_0604", "공통효과", "", "", ""), "SET_TAB_COMMOM.png", false, "SET_TAB_COMMOM_2.png"));
            // Runs on every tab selection. Each branch first passes that tab's container and the
            // shared ShowUserControl field to IsShowUserControl. It then fills the container only
            // while its Child is still null, so each editor is built once, on first visit, and
            // keeps its state when the user switches tabs and comes back.
            this.TabTreeItems.TabItemSelectEvent = delegate (int pos)
            {
                // 그래픽 기본 옵션리스트
                if (pos == PROJECTDEFINE.ObjectTab_BASE)
                {
                    UIControlFunc.IsShowUserControl(this.Menu1, ref this.ShowUserControl);

                    if (this.Menu1.Child == null)
                    {
                        // The base tab stacks the name and description editor above the
                        // option-list editor in one vertical panel, set up by UserControlSET
                        // before any children are added.
                        StackPanel ptlv = new StackPanel();
						UIControlFunc.UserControlSET(ptlv);
						ptlv.Orientation = Orientation.Vertical;

                        // 이름 DESCRIPTION 
                        UserNameDesc und = new UserNameDesc();
                        // The name editor works on DrawData.GraphicLayer, the same layer object
                        // whose Background and FigureEffects the display and effect tabs edit.
                        und.Load(this.DrawData.GraphicLayer);
						ptlv.Children.Add(und);

                        // 옵션리스트 설정
                        UserOptionList uol = new UserOptionList();
						// The 24-unit top margin separates the option-list editor from the name
						// editor above it.
						uol.Margin = new Thickness(0, 24, 0, 00);

                        // These SET_ calls give the editor its reference entries before Load binds
                        // it to data. That order matches the other tabs, where RefControlSetting
                        // runs before the editor's Load.
                        uol.SET_GRAPHICOPTIONLIST_DISPLAYDATATYPE(ReferenceFileFunc.GetRefInfo(this.DrawDataRefs,
                            ReferenceFileFunc.GRAPHICOPTIONLIST_DISPLAYDATATYPE));
                        uol.SET_GRAPHICOPTIONLIST_DISPLAYTYPE(ReferenceFileFunc.GetRefInfo(this.DrawDataRefs,
                            ReferenceFileFunc.GRAPHICOPTIONLIST_DISPLAYTYPE));
                        uol.SET_GRAPHICOPTIONLIST_LISTCOUNTER(ReferenceFileFunc.GetRefInfo(this.DrawDataRefs,
                            ReferenceFileFunc.GRAPHICOPTIONLIST_LISTCOUNTER));

                        uol.SET_GRAPHICOPTIONLIST_USESIGNED(ReferenceFileFunc.GetRefInfo(this.DrawDataRefs,
                            ReferenceFileFunc.GRAPHICOPTIONLIST_USESIGNED));
                        uol.SET_GRAPHICOPTIONLIST_USERADMINORDERBY(ReferenceFileFunc.GetRefInfo(this.DrawDataRefs,
                            ReferenceFileFunc.GRAPHICOPTIONLIST_USERADMINORDERBY));
                        uol.SET_GRAPHICOPTIONLIST_USERADMIN(ReferenceFileFunc.GetRefInfo(this.DrawDataRefs,
                            ReferenceFileFunc.GRAPHICOPTIONLIST_USERADMIN));

                        // Load binds the editor to the project and to DrawData itself. The
                        // callback below ignores the list it receives and only repaints the
                        // preview.
                        uol.Load(this.Pdata, this.DrawData);
                        uol.EventPropertyChanged = delegate (GraphicOptionList exx)
                        {
                            IMGPreview.Refresh();
                        };
                        ptlv.Children.Add(uol);
						// Assigning Child marks the tab as built; the null test above depends on
						// it.
						this.Menu1.Child = ptlv;
                    }
                }
                //'표시'
                else if (pos == PROJECTDEFINE.ObjectTab_DISPLAY)
                {
                    //Fill
                    UIControlFunc.IsShowUserControl(this.Menu2, ref this.ShowUserControl);
                    if (this.Menu2.Child == null)
                    {
                        StackPanel ptlv = new StackPanel();
                        UIControlFunc.UserControlSET(ptlv);
						ptlv.Orientation = Orientation.Vertical;

                        #region 배경 설정

                        UserFillPatternSetting ufps = new UserFillPatternSetting();
                        // FillSetting applies the background reference keys for the target machine
                        // to the fill editor, in three groups: fill, mask and blink. After it,
                        // LoadArray binds the editor to the layer's Background with two labels in
                        // order, BITOFF then BITON, one per bit state.
                        RefControlSetting.FillSetting(this.DrawDataRefs, this.Pdata.TargetMachine, ufps,
                            ReferenceFileFunc.GRAPHICOPTIONLIST_BACK_FILL_GROUPBOX,
                            ReferenceFileFunc.GRAPHICOPTIONLIST_BACK_FILL_TYPE,
                            ReferenceFileFunc.GRAPHICOPTIONLIST_BACK_FILL_SOLIDFILL,
                            ReferenceFileFunc.GRAPHICOPTIONLIST_BACK_FILL_GRADIENT,
                            ReferenceFileFunc.GRAPHICOPTIONLIST_BACK_FILL_PATTERN,
                            ReferenceFileFunc.GRAPHICOPTIONLIST_BACK_FILL_PATTERNFORECOLOR,
                            ReferenceFileFunc.GRAPHICOPTIONLIST_BACK_FILL_PATTERNBACKCOLOR,
                            ReferenceFileFunc.GRAPHICOPTIONLIST_BACK_FILL_DEFAULTLIBRARY,
                            ReferenceFileFunc.GRAPHICOPTIONLIST_BACK_FILL_IMAGEIMAGESTRECH,
                            ReferenceFileFunc.GRAPHICOPTIONLIST_BACK_FILL_VECTORIMAGESTRECH,
                            ReferenceFileFunc.GRAPHICOPTIONLIST_BACK_FILL_DEFAULTLIBESTRECH,
                            ReferenceFileFunc.GRAPHICOPTIONLIST_BACK_FILL_PROJECTFIND,
                            ReferenceFileFunc.GRAPHICOPTIONLIST_BACK_FILL_FIND,
                            ReferenceFileFunc.GRAPHICOPTIONLIST_BACK_FILL_VECTOR_PROJECTFIND,
                            ReferenceFileFunc.GRAPHICOPTIONLIST_BACK_FILL_VECTOR_FIND,
                            ReferenceFileFunc.GRAPHICOPTIONLIST_BACK_FILL_GIF_PROJECTFIND,
                            ReferenceFileFunc.GRAPHICOPTIONLIST_BACK_FILL_GIF_FIND,
                            ReferenceFileFunc.GRAPHICOPTIONLIST_BACK_FILL_GIF_EDIT,
                            ReferenceFileFunc.GRAPHICOPTIONLIST_BACK_FILL_DEFALUTLIB,
                            ReferenceFileFunc.GRAPHICOPTIONLIST_BACK_FILL_PART_PROJECTFIND,
                            ReferenceFileFunc.GRAPHICOPTIONLIST_BACK_FILL_PART_FIND,
                            ReferenceFileFunc.GRAPHICOPTIONLIST_BACK_FILL_BASESHAPEFRAMECOLOR,
                            ReferenceFileFunc.GRAPHICOPTIONLIST_BACK_FILL_BASESHAPEFLATECOLOR,
                            ReferenceFileFunc.GRAPHICOPTIONLIST_BACK_FILL_BASESHAPETYPE,

                            ReferenceFileFunc.GRAPHICOPTIONLIST_BACK_FILL_MASK_GROUPBOX,
                            ReferenceFileFunc.GRAPHICOPTIONLIST_BACK_FILL_MASK_TYPE,
                            ReferenceFileFunc.GRAPHICOPTIONLIST_BACK_FILL_MASK_PATTERN,

                            ReferenceFileFunc.GRAPHICOPTIONLIST_BACK_FILL_BLINK_GROUPBOX,
                            ReferenceFileFunc.GRAPHICOPTIONLIST_BACK_FILL_BLINK_USEED,
                            ReferenceFileFunc.GRAPHICOPTIONLIST_BACK_FILL_BLINK_SPEED
                            );

                        // 그래픽의 배경 
                        // BIT ON OFF로 사용
                        ufps.LoadArray(this.Pdata, this.DrawData.GraphicLayer.Background, new string[] { "BITOFF", "BITON" });

                        // The callback receives the edited List<FillSetting> but only repaints the
                        // preview.
                        ufps.EventPropertyChanged = delegate (List<FillSetting> e)
                        {
                            IMGPreview.Refresh();
                        };

                        #endregion
                        ptlv.Children.Add(ufps);
						this.Menu2.Child = ptlv;
                    }
                }
                //'문자 표시'
                else if (pos == PROJECTDEFINE.ObjectTab_CHAR)
                {
                    UIControlFunc.IsShowUserControl(this.Menu3, ref this.ShowUserControl);
                    if (this.Menu3.Child == null)
                    {
                        // Unlike the base and display tabs, the char editor goes straight into
                        // Menu3 with no StackPanel wrapper, and UserControlSET is applied to Menu3
                        // after the child is set.
                        UserCharDisplaySetting ucds = new UserCharDisplaySetting();
                        RefControlSetting.CharDisplay(this.DrawDataRefs, this.Pdata.TargetMachine, ucds,
                            ReferenceFileFunc.GRAPHICOPTIONLIST_CHAR_BASE_FONTTYPE,
                            ReferenceFileFunc.GRAPHICOPTIONLIST_CHAR_BASE_VETOR_FONTNAME,
                            ReferenceFileFunc.GRAPHICOPTIONLIST_CHAR_BASE_VETOR_FONTSIZE,
                            ReferenceFileFunc.GRAPHICOPTIONLIST_CHAR_BASE_VETOR_FONTHSTRECH,
                            ReferenceFileFunc.GRAPHICOPTIONLIST_CHAR_BASE_VETOR_FONTFORECOLOR,
                            ReferenceFileFunc.GRAPHICOPTIONLIST_CHAR_BASE_VETOR_FONTBACKCOLOR,
                            ReferenceFileFunc.GRAPHICOPTIONLIST_CHAR_BASE_VETOR_HORI,
                            ReferenceFileFunc.GRAPHICOPTIONLIST_CHAR_BASE_VETOR_VERTI,
                            ReferenceFileFunc.GRAPHICOPTIONLIST_CHAR_BASE_VETOR_BOLD,
                            ReferenceFileFunc.GRAPHICOPTIONLIST_CHAR_BASE_VETOR_FONTITALIC,
                            ReferenceFileFunc.GRAPHICOPTIONLIST_CHAR_BASE_VETOR_STRIKETHOUGHT,
                            ReferenceFileFunc.GRAPHICOPTIONLIST_CHAR_BASE_VETOR_UNDERLINE,
                            ReferenceFileFunc.GRAPHICOPTIONLIST_CHAR_BASE_VETOR_MARGIN,
                            ReferenceFileFunc.GRAPHICOPTIONLIST_CHAR_BASE_BITMAP_FONTNAME,
                            ReferenceFileFunc.GRAPHICOPTIONLIST_CHAR_BASE_BITMAP_FONTSIZEX,
                            ReferenceFileFunc.GRAPHICOPTIONLIST_CHAR_BASE_BITMAP_FONTSIZEY,
                            ReferenceFileFunc.GRAPHICOPTIONLIST_CHAR_BASE_BITMAP_FONTFORECOLOR,
                            ReferenceFileFunc.GRAPHICOPTIONLIST_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                            ReferenceFileFunc.GRAPHICOPTIONLIST_CHAR_BASE_BITMAP_HORI,
                            ReferenceFileFunc.GRAPHICOPTIONLIST_CHAR_BASE_BITMAP_VERTI,
                            ReferenceFileFunc.GRAPHICOPTIONLIST_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                            ReferenceFileFunc.GRAPHICOPTIONLIST_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                            ReferenceFileFunc.GRAPHICOPTIONLIST_CHAR_BASE_BITMAP_MARGIN,
                            ReferenceFileFunc.GRAPHICOPTIONLIST_CHAR_BLINK_GROUPBOX,
                            ReferenceFileFunc.GRAPHICOPTIONLIST_CHAR_BLINK_USEED,
                            ReferenceFileFunc.GRAPHICOPTIONLIST_CHAR_BLINK_SPEED
                            );

                        // Binds DrawData.CharDisplay in CharDisplayType.OnlyDisplay mode. The
                        // callback's integer argument is ignored, and only the preview is
                        // repainted.
                        ucds.Load(this.Pdata, this.DrawData.CharDisplay, null, UserCharDisplaySetting.CharDisplayType.OnlyDisplay, true);
                        ucds.EventPropertyChanged = delegate (int exx)
                        {
                            IMGPreview.Refresh();
                        };
                        this.Menu3.Child = ucds;
						UIControlFunc.UserControlSET(this.Menu3);
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_SECURITY)
                {
                    UIControlFunc.IsShowUserControl(this.Menu_SECURITY, ref this.ShowUserControl);
                    if (this.Menu_SECURITY.Child == null)
                    {
                        // The security, interlock and script tabs each build a separate editor on
                        // the same DrawData.Common, and none of them hooks a change callback, so
                        // their edits do not repaint the preview.
                        UserCommonSetting ucs = new UserCommonSetting();
                        UIControlFunc.UserControlSET(ucs);

                        #region 권한

                        // The authority group includes the no-auth window id and its button. The
                        // OK handler checks that id against the project's screens before anything
                        // is applied.
                        RefControlSetting.Security_Auth(this.DrawDataRefs, this.Pdata.TargetMachine, ucs,
                            ReferenceFileFunc.GRAPHICOPTIONLIST_OBJECTAUTH_GROUPBOX,
                            ReferenceFileFunc.GRAPHICOPTIONLIST_OBJECTAUTH_RANK,
                            ReferenceFileFunc.GRAPHICOPTIONLIST_OBJECTAUTH_ONLYONECHECK,
                            ReferenceFileFunc.GRAPHICOPTIONLIST_OBJECTAUTH_USESAVEHIDE,
                            ReferenceFileFunc.GRAPHICOPTIONLIST_OBJECTAUTH_USENOAUTHWINDOW,
                            ReferenceFileFunc.GRAPHICOPTIONLIST_OBJECTAUTH_NOAUTHWINDOWID,
                            ReferenceFileFunc.GRAPHICOPTIONLIST_OBJECTAUTH_NOAUTHWINDOWIDBUTTON
                            );

                        #endregion
                        #region 클릭 옵션

                        RefControlSetting.Security_ClickOption(this.DrawDataRefs, this.Pdata.TargetMachine, ucs,
                            ReferenceFileFunc.GRAPHICOPTIONLIST_CLICKOPTIONGROUPBOX,
                            ReferenceFileFunc.GRAPHICOPTIONLIST_CLICKOPTION_USEMINCLICKTIME,
                            ReferenceFileFunc.GRAPHICOPTIONLIST_CLICKOPTION_MINCLICKTIME,
                            ReferenceFileFunc.GRAPHICOPTIONLIST_CLICKOPTION_CONFIRMWINDOW,
                            ReferenceFileFunc.GRAPHICOPTIONLIST_CLICKOPTION_CONFIRMWINDOWAUTOHIDE
                            );

                        #endregion

                        // The view list picks which sections of the shared common editor appear
                        // here: Auth and Click.
                        ucs.Load(this.Pdata, this.DrawData.Common, new List<UserCommonSetting.CommonSettingViews>()
                                { UserCommonSetting.CommonSettingViews.Auth, UserCommonSetting.CommonSettingViews.Click },
                               null);
                        this.Menu_SECURITY.Child = ucs;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_INTERLOCK)
                {
                    UIControlFunc.IsShowUserControl(this.Menu_INTERLOCK, ref this.ShowUserControl);
                    if (this.Menu_INTERLOCK.Child == null)
                    {
                        // Same editor type and the same Common object as the security tab. Here
                        // the display and control interlock reference groups are applied, and Load
                        // shows only the Visble and Enable views.
                        UserCommonSetting ucs = new UserCommonSetting();
                        UIControlFunc.UserControlSET(ucs);

                        RefControlSetting.interLock_Display(this.DrawDataRefs, this.Pdata.TargetMachine, ucs,

                           ReferenceFileFunc.GRAPHICOPTIONLIST_INTERLOCK_DISPLAY_GROUPBOX,
                            ReferenceFileFunc.GRAPHICOPTIONLIST_INTERLOCK_DISPLAY_USECONDITION,
                            ReferenceFileFunc.GRAPHICOPTIONLIST_INTERLOCK_DISPLAY_TRANSTYPE,
                            ReferenceFileFunc.GRAPHICOPTIONLIST_INTERLOCK_DISPLAY_BITNUMBER,
                            ReferenceFileFunc.GRAPHICOPTIONLIST_INTERLOCK_DISPLAY_AREANUMBER);

                        RefControlSetting.interLock_Control(this.DrawDataRefs, this.Pdata.TargetMachine, ucs,

                           ReferenceFileFunc.GRAPHICOPTIONLIST_INTERLOCK_CONTROL_GROUPBOX,
                            ReferenceFileFunc.GRAPHICOPTIONLIST_INTERLOCK_CONTROL_USECONDITION,
                            ReferenceFileFunc.GRAPHICOPTIONLIST_INTERLOCK_CONTROL_TRANSTYPE,
                            ReferenceFileFunc.GRAPHICOPTIONLIST_INTERLOCK_CONTROL_BITNUMBER,
                            ReferenceFileFunc.GRAPHICOPTIONLIST_INTERLOCK_CONTROL_AREANUMBER);

                        ucs.Load(this.Pdata, this.DrawData.Common, new List<UserCommonSetting.CommonSettingViews>()
                            { UserCommonSetting.CommonSettingViews.Visble,UserCommonSetting.CommonSettingViews.Enable  }
                            ,null);
                        this.Menu_INTERLOCK.Child = ucs;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_SCRIPT)
                {
                    UIControlFunc.IsShowUserControl(this.Menu_SCRIPT, ref this.ShowUserControl);
                    if (this.Menu_SCRIPT.Child == null)
                    {
                        UserScriptSetting ss = new UserScriptSetting();
                        UIControlFunc.UserControlSET(ss);
                        // Input and output script reference groups are applied before Load binds
                        // the editor to DrawData.Common.
                        RefControlSetting.Script_Input(this.DrawDataRefs, this.Pdata.TargetMachine, ss,
                            ReferenceFileFunc.GRAPHICOPTIONLIST_SCRIPT_INPUT_GROUPBOX,
                            ReferenceFileFunc.GRAPHICOPTIONLIST_SCRIPT_INPUT_USE
                            );

                        RefControlSetting.Script_Output(this.DrawDataRefs, this.Pdata.TargetMachine, ss,
                            ReferenceFileFunc.GRAPHICOPTIONLIST_SCRIPT_OUTPUT_GROUPBOX,
                            ReferenceFileFunc.GRAPHICOPTIONLIST_SCRIPT_OUTPUT_USE
                            );

                        ss.Load(this.Pdata, this.DrawData.Common);

                        this.Menu_SCRIPT.Child = ss;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_COMMOMEFFECT)
                {
                    UIControlFunc.IsShowUserControl(this.Menu4, ref this.ShowUserControl);
                    if (this.Menu4.Child == null)
                    {
                        UserCommEffectSet ues = new UserCommEffectSet();
                        UIControlFunc.UserControlSET(ues);

                        // Shadow and blink reference keys for the target machine are applied to
                        // the effect editor before its data is loaded.
                        RefControlSetting.CommonEffectSetting(this.DrawDataRefs, this.Pdata.TargetMachine, ues,
                            ReferenceFileFunc.GRAPHICOPTIONLIST_COMMEFFECT_SHADOW_USED,
                            ReferenceFileFunc.GRAPHICOPTIONLIST_COMMEFFECT_SHADOW_GROUPBOX,
                            ReferenceFileFunc.GRAPHICOPTIONLIST_COMMEFFECT_SHADOW_COLOR,
                            ReferenceFileFunc.GRAPHICOPTIONLIST_COMMEFFECT_SHADOW_DISTANCE,
                            ReferenceFileFunc.GRAPHICOPTIONLIST_COMMEFFECT_SHADOW_DIRECT,
                            ReferenceFileFunc.GRAPHICOPTIONLIST_COMMEFFECT_BLINK_GROUPBOX,
                            ReferenceFileFunc.GRAPHICOPTIONLIST_COMMEFFECT_BLINK_USEED,
                            ReferenceFileFunc.GRAPHICOPTIONLIST_COMMEFFECT_BLINK_SPEED);

                        // Effects live on DrawData.GraphicLayer.FigureEffects. This Load takes the
                        // data before the project, the reverse of the other editors.
                        ues.Load(this.DrawData.GraphicLayer.FigureEffects, this.Pdata);
                        ues.EventPropertyChanged = delegate (CommonEffect exx)
                        {
                            IMGPreview.Refresh();
                        };
                        this.Menu4.Child = ues;
                    }
                }
            };

			// TabItemSelectEvent is assigned before this call, so it is in place when the base tab
			// is selected as the initial tab.
			TabTreeItems.Load(dvp, PROJECTDEFINE.ObjectTab_BASE);

			// Each tab id receives its own reference entry by key, in the same order as the tab
			// list above.
			TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(this.DrawDataRefs,
			ReferenceFileFunc.GRAPHICOPTIONLIST_TAB_BASE), PROJECTDEFINE.ObjectTab_BASE);
			TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(this.DrawDataRefs,
			ReferenceFileFunc.GRAPHICOPTIONLIST_TAB_DIAPLY), PROJECTDEFINE.ObjectTab_DISPLAY);
			TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(this.DrawDataRefs,
			ReferenceFileFunc.GRAPHICOPTIONLIST_TAB_CHAR), PROJECTDEFINE.ObjectTab_CHAR);

			TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(this.DrawDataRefs,
			ReferenceFileFunc.GRAPHICOPTIONLIST_TAB_SECURITY), PROJECTDEFINE.ObjectTab_SECURITY);
			TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(this.DrawDataRefs,
			ReferenceFileFunc.GRAPHICOPTIONLIST_TAB_INTERLOCK), PROJECTDEFINE.ObjectTab_INTERLOCK);
			TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(this.DrawDataRefs,
			ReferenceFileFunc.GRAPHICOPTIONLIST_TAB_SCRIPT), PROJECTDEFINE.ObjectTab_SCRIPT);
			TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(this.DrawDataRefs,
			ReferenceFileFunc.GRAPHICOPTIONLIST_TAB_COMMOMEFFECT), PROJECTDEFINE.ObjectTab_COMMOMEFFECT);

			// Reference entries for the default and expander groups whose captions the constructor
			// set.
			TabTreeItems.SETDefaultControl(ReferenceFileFunc.GetRefInfo(this.DrawDataRefs,
			ReferenceFileFunc.GRAPHICOPTIONLIST_GROUP_BASE));
			TabTreeItems.SETExpanderControl(ReferenceFileFunc.GetRefInfo(this.DrawDataRefs,
			ReferenceFileFunc.GRAPHICOPTIONLIST_GROUP_EXPANDER));

            #region 위치 , 크기

            displayW = 0;
            displayH = 0;

            // A vertical screen swaps the machine's resolution. For example, an 800 by 480 machine
            // gives displayW 480 and displayH 800, and those bounds serve both the initial fields
            // and the OK clamp.
            if (Pdata.CommonSetting.AssistanceSetting.ScreenDirect == ScreenDirect.Vertical)
            {
                displayW = Pdata.TargetMachine.ResolutionsHeight;
                displayH = Pdata.TargetMachine.ResolutionsWidth;
            }
            else
            {
                displayW = Pdata.TargetMachine.ResolutionsWidth;
                displayH = Pdata.TargetMachine.ResolutionsHeight;
            }

			// The position and size fields are filled only when there are at least two points. The
			// OK handler writes Points[0] as the top-left and Points[1] as the bottom-right
			// corner, both inclusive.
			if (this.DrawDataEx.Points.Count >= 2)
			{
				o = this.DrawDataEx.Points[0];
				p = this.DrawDataEx.Points[1];
				// X and Y are passed as text together with the screen extent after orientation for
				// that axis.
				TabTreeItems.SetPointX(o.X.ToString(), displayW);
				TabTreeItems.SetPointY(o.Y.ToString(), displayH);
				// Width and height count pixels inclusively. Points (10,20) and (109,69) give
				// width 109 - 10 + 1 = 100 and height 69 - 20 + 1 = 50. ToInteger converts each
				// double coordinate before subtracting.
				TabTreeItems.SetWidth((ExtensionObject.ToInteger(p.X) - ExtensionObject.ToInteger(o.X) + 1).ToString());
				TabTreeItems.SetHeight((ExtensionObject.ToInteger(p.Y) - ExtensionObject.ToInteger(o.Y) + 1).ToString());
			}
			#endregion

			// 버튼 바
			List<NameValue> nvlist = new List<NameValue>();
            // The values 0, 1 and 2 given here are the indices ButtonClickEvent receives for OK,
            // Cancel and Help.
            nvlist.Add(new NameValue(sydetro.iasm.Module.GetAppResource("__SYS_0097", "확인", "", "", ""), 0));
            nvlist.Add(new NameValue(sydetro.iasm.Module.GetAppResource("__SYS_0098", "취소", "", "", ""), 1));
            nvlist.Add(new NameValue(sydetro.iasm.Module.GetAppResource("__SYS_0389", "도움말", "", "", ""), 2));

            this.Buttons.Load(nvlist);
            this.Buttons.ButtonClickEvent = delegate (int btnindex)
            {
                // 확인
                if (btnindex == 0)
                {
                    // 읽기 맵핑 NoAuth Window
                    if (this.DrawData.Common.CMAuth != null)
                    {
                        // When the no-auth window is enabled, its id must name an existing
                        // CommScreenOrTimer screen in the project. Otherwise a message is shown,
                        // the security tab is selected so the id can be corrected, and return
                        // keeps the window open without touching static data or geometry.
                        if (this.DrawData.Common.CMAuth.UseNoAuthWindow)
                        {
							if (ScreenFunc.ScreenNoExist(Pdata, this.DrawData.Common.CMAuth.NoAuthWindowID,
                                ScreenType.CommScreenOrTimer) == false)
                            {
                                MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_1904", "권한 없음시 창번호가 윈도우 화면에 존재 하지 않습니다.", "", "", ""),
                                    MessageBoxButton.OK, MessageBoxImage.Hand);

							   this.TabTreeItems.SETSelect(PROJECTDEFINE.ObjectTab_SECURITY);
                                return;
                            }
                        }
                    }


                    #region (1) 새로운 정적 데이터를 비트 마스킹 반영

                    // Each static entry's bytes are rebuilt from its text value. Data is emptied,
                    // an empty DataSw becomes "0", and StringNumberDataToBytes converts DataSw
                    // according to StaticDataType into the bytes appended back to Data.
                    foreach (var field in DrawData.StaticDataList)
                    {
                        // Emptying first keeps bytes from an earlier conversion from staying ahead
                        // of the new ones.
                        if (field.Data.Count != 0) field.Data.Clear();
                        if (field.DataSw.IsNullOrEmpty()) field.DataSw = "0";

                        var list = DisplayFunc.StringNumberDataToBytes(DrawData.StaticDataType, field.DataSw);
                        for (int i = 0; i < list.Count; i++)
                            field.Data.Add(list[i]);
                    }

                    #endregion

                    double px, py, w, h;
                    Point p1, p2;

                    // The base-tab fields are read whether or not they were edited, so the
                    // geometry is always rewritten on OK.
                    px = TabTreeItems.GetPointX();
                    py = TabTreeItems.GetPointY();
                    w = TabTreeItems.GetWidth();
                    h = TabTreeItems.GetHeight();

                    // Clamping runs in this order: size to the screen, position to the screen,
                    // then position so the whole object fits. Example on an 800-wide screen with w
                    // = 100 and px = 750: 750 > 800 - 100, so px becomes 700.
                    if (w > displayW) w = displayW;
                    if (h > displayH) h = displayH;

                    if (px > displayW) px = displayW;
                    if (py > displayH) py = displayH;

                    if (px > (displayW - w))
                    {
                        // When the width already equals the screen width, displayW - w is 0, which
                        // is not below zero, so px becomes 0 through the else branch.
                        if ((displayW - w) < 0) px = 0;
                        else px = displayW - w;
                    }

                    if (py > (displayH - h))
                    {
                        if ((displayH - h) < 0) py = 0;
                        else py = displayH - h;
                    }

                    p1 = new Point(px, py);
                    // p2 turns the size back into an inclusive corner. With px 700 and w 100, X is
                    // 700 + 100 - 1 = 799, the last pixel of an 800-wide screen and the inverse of
                    // the width formula used when loading.
                    p2 = new Point(w + px - 1, h + py - 1);

					// Each RemoveAt is followed at once by an Insert at the same index. The count
					// is back to its original value before index 1 is touched, and any further
					// points keep their positions.
					this.DrawDataEx.Points.RemoveAt(0);
					this.DrawDataEx.Points.Insert(0, p1);
					this.DrawDataEx.Points.RemoveAt(1);
					this.DrawDataEx.Points.Insert(1, p2);

					// TransMoveSize is given the updated points, the object's isParentGroup flag
					// and GroupTypes.Move.
					this.DrawDataEx.TransMoveSize(this.DrawDataEx.Points, this.DrawDataEx.isParentGroup,
						GraphicDrawingPannelLibrary.GroupTypes.Move, true);

					// Selection on the panel is cleared after the move. DialogResult true then
					// keeps CustomWindows_Closed from restoring the snapshot.
					this.DrawPannel.SelectAllNone(true);

					this.DialogResult = true;
					this.Close();
				}//취소
				else if (btnindex == 1)
				{
					// 임시 데이타 복구
					this.DrawData.SaveTempRestore();
					// Cancel restores the snapshot from DrawLoad and sets DialogResult to false.
					// CustomWindows_Closed below also calls SaveTempRestore whenever DialogResult
					// compares equal to false; a null DialogResult does not compare equal to
					// false.
					this.DialogResult = false;
					this.Close();
				}
				else if (btnindex == 2)
				{
					// Help opens the object help entry by its fixed key and leaves the dialog
					// open.
					this.main.LoadDirectHelp("13.OptionList", MainWindow.HelpTypes.Object);
				}
            };

            // Preview
            DrawDataExPreview = new GraphicOptionListEx();
            // The canvas itself is the field created at construction. Drawing goes through
            // DrawDataExPreview, a separate new GraphicOptionListEx rather than the DrawDataEx
            // being edited.
            IMGPreview.Margin = new Thickness(3);
            IMGPreview.LowPaint += new sydetro.Wpf.Graph.ImageCanvas.DrawOnRenderHandler(IMGPreview_LowPaint);
            // ClipToBounds keeps preview drawing inside the canvas area.
            IMGPreview.ClipToBounds = true;
            IMGPreview.SnapsToDevicePixels = true;

            // The tab tree receives the canvas in Single preview mode. The editors'
            // IMGPreview.Refresh calls repaint it through LowPaint.
            this.TabTreeItems.Preview(WindowsTabTreeview.PreviewMode.Single, IMGPreview);
        }

        #region IMGPreview 그리기
        /// <summary>
        /// Image-Preview
        /// </summary>
        /// <param name="e"></param>
        private void IMGPreview_LowPaint(sydetro.Wpf.Graph.ImageCanvas.DrawOnRender e)
        {
            // Draws DrawData inside the canvas, inset by half of PreviewMargin on every side. With
            // margin 10 and a 200 by 150 canvas, the rectangle is (5, 5, 190, 140).
            DrawDataExPreview.OnRenderDrawingPreview(IMGPreview, this.DrawData, Pdata, e.gr,
                new Rect(this.PreviewMargin / 2, this.PreviewMargin / 2, IMGPreview.ActualWidth - this.PreviewMargin, IMGPreview.ActualHeight - this.PreviewMargin), true);
        }

        #endregion

        /// <summary>
        /// 미리보기 캔버스
        /// </summary>
        sydetro.Wpf.Graph.ImageCanvas IMGPreview = new sydetro.Wpf.Graph.ImageCanvas();

        /// <summary>
        /// 미리보기 여백
        /// </summary>
        private double PreviewMargin = 10;

        /// <summary>
        /// 생성된 사용자 컨트롤
        /// </summary>
        private FrameworkElement ShowUserControl = null;

		// 창 닫을시
		private void CustomWindows_Closed(object sender, EventArgs e)
		{
			// 확인 아닌 닫힘일때
			if (this.DialogResult == false)
			{
				// 원상복구
				this.DrawData.SaveTempRestore();
			}			
		}
	}
}
