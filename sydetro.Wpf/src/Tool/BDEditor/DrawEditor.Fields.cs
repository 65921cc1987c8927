/*
 * Holds the state of a tree-and-ribbon drawing editor hosted in a WinForms user control, along
 * with its start-up and shutdown hooks. On the first Load event it runs one fixed chain of init
 * steps. When its window handle is destroyed it clears the clipboard. Close requests are routed to
 * screen or resource-table handlers by the exact runtime type of the object passed in. It can find
 * its enclosing Form and make that Form the owner of a WPF window, and it asks open panels,
 * through an event, which ones belong to a project so their text can be refreshed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Windows;
using System.Windows.Controls.Ribbon;
using Microsoft.Win32;
using System.Windows.Controls;
using sydetro.Type;
using sydetro.Wpf.Extension;
using sydetro.Win.Tool;
using System.Xml.Serialization;
using sydetro.Base;

namespace sydetro.Wpf.Tool.BDEditor
{
    public partial class DrawEditor : System.Windows.Forms.UserControl
    {
        #region 초기데이터
        /// <summary>
        /// View options object; it is created once here, so it is never null.
        /// </summary>
        BD_ViewOption Option = new BD_ViewOption();
        public BD_Project StyleData = new BD_Project();
        /// <summary>
        /// Resolves to the WinForms timer, the only Timer in the imported namespaces, so its Tick
        /// is raised on the UI thread.
        /// </summary>
        Timer AutoSaveTimer = new Timer();
        bool isForceAutoSaveTimer = false;
        public bool isSettingShow = false;
        public bool isSimulationShow = false;
        /// <summary>
        /// Collection of every project held by the editor; StartProjectData and LastProjectData
        /// below start as null.
        /// </summary>
        public HwCommList<BD_Project> ALLPROJECT = new HwCommList<BD_Project>();
        public BD_Project StartProjectData = null;
        public BD_Project LastProjectData = null;
        private BD_ScreenData _LastScreenData = null;
        public BD_ResouceTable LastResouceTableData = null;
        /// <summary>
        /// Starts as BASE, and LastNodeType starts as an empty string, so code that reads them
        /// before any assignment sees these defaults rather than null.
        /// </summary>
        public BD_ScreenTypes LastScreenType = BD_ScreenTypes.BASE;
        public String LastNodeType = "";
        /// <summary>
        /// Cached by SetOwner on its first successful parent walk; after that the cached form is
        /// reused without searching again.
        /// </summary>
        private Form TopForm = null;

        #endregion

        #region 콘텍스트 메뉴
        private ContextMenuEx ContextProjectALL = null;
        private ContextMenuEx ContextProject = null;
        private ContextMenuEx ContextScreenBase = null;
        private ContextMenuEx ContextScreenBaseSub = null;
        private ContextMenuEx ContextScreenWindow = null;
        private ContextMenuEx ContextScreenWindowSub = null;
        private ContextMenuEx ContextRessourceTable = null;
        private ContextMenuEx ContextRessourceTableItem = null;
        /// <summary>
        /// Context menus keyed by string; SortedList keeps keys ordered, and Add throws if a key
        /// already exists.
        /// </summary>
        private SortedList<String, ContextMenuEx> ContextMenus = new SortedList<String, ContextMenuEx>();
        #endregion

        #region UI 초기화
        private SortedList<String, Object> Menuitems_item = new SortedList<string, object>();
        TreeViewWithIcons TrShapes = new TreeViewWithIcons();
        TreeViewWithIcons TrObject = new TreeViewWithIcons();
        TreeViewWithIcons TrGraph = new TreeViewWithIcons();
        bool isTreeViewWithIconsMouseDown = false;

        //키 텍스트
        public readonly String Menu_EditUndoRedo = "MEG1";
        /// <summary>
        /// Group-level keys use a G in their prefix (MEG1..MEG4), while item keys such as ME1..ME23
        /// omit it; every value in this block is distinct, so each can serve as a unique key.
        /// </summary>
        public readonly String Menu_EditGroupUnGroup = "MEG2";
        public readonly String Menu_EditModify = "MEG3";
        public readonly String Menu_EditRotate = "MEG4";

        //Edit
        public readonly String Menu_Edit_Undo = "ME1";
        public readonly String Menu_Edit_Redo = "ME2";
        public readonly String Menu_Edit_Group = "ME3";
        public readonly String Menu_Edit_UnGroup = "ME4";
        public readonly String Menu_Edit_Delete = "ME5";
        public readonly String Menu_Edit_Copy = "ME6";
        /// <summary>
        /// Cut uses ME10 although it sits between Copy (ME6) and Paste (ME7); the key values do not
        /// follow declaration order.
        /// </summary>
        public readonly String Menu_Edit_Cut = "ME10";
        public readonly String Menu_Edit_Paste = "ME7";
        public readonly String Menu_Edit_ALLDelete = "ME8";
        public readonly String Menu_Edit_ALLSelected = "ME9";
        public readonly String Menu_Edit_RotateL = "ME20";
        public readonly String Menu_Edit_RotateR = "ME21";
        public readonly String Menu_Edit_RotateH = "ME22";
        public readonly String Menu_Edit_RotateV = "ME23";
        //Show
        public readonly String Menu_Show_Zooom = "MSG1";
        public readonly String Menu_Show_Advanced = "MSG2";
        public readonly String Menu_Show_Screen = "MSG3";

        /// <summary>
        /// Zoom item keys MS1..MS10, separate from the zoom group key MSG1 above.
        /// </summary>
        public readonly String Menu_Show_zoom_in = "MS1";
        public readonly String Menu_Show_zoom_out = "MS2";
        public readonly String Menu_Show_zoom_100 = "MS3";
        public readonly String Menu_Show_zoom_size = "MS4";
        public readonly String Menu_Show_zoom_width = "MS5";
        public readonly String Menu_Show_zoom_height = "MS6";
        public readonly String Menu_Show_zoom_object = "MS7";
        public readonly String Menu_Show_zoom_pan = "MS8";
        public readonly String Menu_Show_zoom_rect = "MS9";
        public readonly String Menu_Show_zoom_value = "MS10";
        //View
        public readonly String Menu_View_align = "MVG1";
        public readonly String Menu_View_screen = "MVG4";
        public readonly String Menu_View_size = "MVG2";
        public readonly String Menu_View_order = "MVG3";

        /// <summary>
        /// Align, spacing, sizing and ordering item keys; spacing and sizing run MV9..MV14 and the
        /// front/back ordering keys jump to MV20..MV23.
        /// </summary>
        public readonly String Menu_View_alignTop = "MV1";
        public readonly String Menu_View_alignLeft = "MV2";
        public readonly String Menu_View_align_screen_horizontal_center = "MV3";
        public readonly String Menu_View_align_vertical_center = "MV4";
        public readonly String Menu_View_align_horizontal_center = "MV5";
        public readonly String Menu_View_align_screen_vertical_center = "MV6";
        public readonly String Menu_View_align_bottom_edge = "MV7";
        public readonly String Menu_View_align_right_edge = "MV8";
        public readonly String Menu_View_Space_verti = "MV9";
        public readonly String Menu_View_Space_hori = "MV10";
        public readonly String Menu_View_align_Ssize_verti = "MV11";
        public readonly String Menu_View_align_Lsize_verti = "MV12";
        public readonly String Menu_View_align_Ssize_hori = "MV13";
        public readonly String Menu_View_align_Lsize_hori = "MV14";
        public readonly String Menu_View_frontTop = "MV20";
        public readonly String Menu_View_front = "MV21";
        public readonly String Menu_View_backTop = "MV22";
        public readonly String Menu_View_back = "MV23";
        //Setting
        public readonly String Menu_Set_Group = "MSSG1";
        public readonly String Menu_Set_GroupSim = "MSSG2";
        public readonly String Menu_Set_0 = "MSS0";
        public readonly String Menu_Set_1 = "MSS1";
        public readonly String Menu_Set_2 = "MSS2";

        //트리뷰
        public readonly String Menu_Tree_ProjectSave = "MTP1";
        public readonly String Menu_Tree_ProjectNameSave = "MTP2";
        public readonly String Menu_Tree_ProjectInfo = "MTP3";
        public readonly String Menu_Tree_ProjectClose = "MTP4";
        public readonly String Menu_Tree_ProjectUpLoad = "MTP5";
        public readonly String Menu_Tree_ProjectLoad = "MTP6";
        public readonly String Menu_Tree_ProjectNew = "MTP7";
        public readonly String Menu_Tree_ProjectEnable = "MTP8";

        /// <summary>
        /// Keys for base-screen tree menus: the container level (MTBW) and a per-screen sub level
        /// (MTBWSUB); the window-screen keys below follow the same pattern but have no StartScreen
        /// entry.
        /// </summary>
        public readonly String Menu_Tree_BaseWindows_New = "MTBW1";
        public readonly String Menu_Tree_BaseWindows_Paste = "MTBW2";
        public readonly String Menu_Tree_BaseWindowsSub_Open = "MTBWSUB1";
        public readonly String Menu_Tree_BaseWindowsSub_Close = "MTBWSUB2";
        public readonly String Menu_Tree_BaseWindowsSub_Copy = "MTBWSUB3";
        public readonly String Menu_Tree_BaseWindowsSub_Delete = "MTBWSUB4";
        public readonly String Menu_Tree_BaseWindowsSub_Cut = "MTBWSUB5";
        public readonly String Menu_Tree_BaseWindowsSub_Print = "MTBWSUB6";
        public readonly String Menu_Tree_BaseWindowsSub_PrintPage = "MTBWSUB7";
        public readonly String Menu_Tree_BaseWindowsSub_PrintSet = "MTBWSUB8";
        public readonly String Menu_Tree_BaseWindowsSub_NameChange = "MTBWSUB9";
        public readonly String Menu_Tree_BaseWindowsSub_Setting = "MTBWSUB10";
        public readonly String Menu_Tree_BaseWindowsSub_StartScreen = "MTBWSUB11";

        public readonly String Menu_Tree_WindowWindows_New = "MTWW1";
        public readonly String Menu_Tree_WindowWindows_Paste = "MTWW2";
        public readonly String Menu_Tree_WindowWindowsSub_Open = "MTWWSUB1";
        public readonly String Menu_Tree_WindowWindowsSub_Close = "MTWWSUB2";
        public readonly String Menu_Tree_WindowWindowsSub_Copy = "MTWWSUB3";
        public readonly String Menu_Tree_WindowWindowsSub_Delete = "MTWWSUB4";
        public readonly String Menu_Tree_WindowWindowsSub_Cut = "MTWWSUB5";
        public readonly String Menu_Tree_WindowWindowsSub_Print = "MTWWSUB6";
        public readonly String Menu_Tree_WindowWindowsSub_PrintPage = "MTWWSUB7";
        public readonly String Menu_Tree_WindowWindowsSub_PrintSet = "MTWWSUB8";
        public readonly String Menu_Tree_WindowWindowsSub_NameChange = "MTWWSUB9";
        public readonly String Menu_Tree_WindowWindowsSub_Setting = "MTWWSUB10";

        public readonly String Menu_Tree_Resource_New = "MTRES1";
        public readonly String Menu_Tree_Resource_Open = "MTRES2";
        public readonly String Menu_Tree_Resource_Close = "MTRES3";
        public readonly String Menu_Tree_Resource_Copy = "MTRES4";
        public readonly String Menu_Tree_Resource_Delete = "MTRES5";
        public readonly String Menu_Tree_Resource_Paste = "MTRES6";
        public readonly String Menu_Tree_Resource_Cut = "MTRES7";
        public readonly String Menu_Tree_Resource_NameChange = "MTRES8";

        //Item Icon List
        public readonly String Menu_Selected = "MITEMSSelected";
        public readonly String Menu_Shape = "MITEMSG1";
        /// <summary>
        /// Unlike the surrounding keys, Menu_Object and Menu_Graph are not readonly, so they can be
        /// reassigned after construction.
        /// </summary>
        public String Menu_Object = "MITEMSG2";
        public String Menu_Graph = "MITEMSG3";
        //options
        public readonly String Tab_BASE = "Tab_BASE";
        public readonly String Tab_Option = "Tab_Option";
        public readonly String Tab_BACK = "Tab_BACK";
        public readonly String Tab_OUTLINE = "Tab_OUTLINE";
        public readonly String Tab_COMMOM = "Tab_COMMOM";
        public readonly String Tab_CHAR = "Tab_CHAR";

        public readonly String Tab_Ruler = "Tab_Ruler";
        public readonly String Tab_Cursor = "Tab_Cursor";
        public readonly String Tab_Niddle = "Tab_Niddle";
        public readonly String Tab_Axis = "Tab_Axis";
        //아이템 아이콘 리스트
        public SortedList<String, String> ALLKeyTexts = new SortedList<String, String>();
        

        /// <summary>
        /// Three fixed image library names used as string constants within the class.
        /// </summary>
        readonly String ImageLibraryBase = "Base";
        readonly String ImageLibraryCustom = "Custom";
        readonly String ImageLibraryImage = "Image";

        private SortedList<String, Object> Menuitems = new SortedList<string, object>();
        private SortedList<String, RibbonGroup> MenuGroups = new SortedList<string, RibbonGroup>();
        /// <summary>
        /// Starts false.
        /// </summary>
        private Boolean BlockingUndoRedo = false;

        /// <summary>
        /// Defaults to Base until changed.
        /// </summary>
        public BDStyles BDStyle = BDStyles.Base;
        #endregion
        #region 트리 ,
        /// <summary>
        /// Starts as null; nothing in this constructor assigns it.
        /// </summary>
        public TreeViewWithIcons ProjectRootNode = null;
        private Boolean isProjectTreeSelected = false;
        #endregion
        #region 복사/붙여넣기
        /// <summary>
        /// Fixed names for copy and paste data.
        /// </summary>
        private readonly String CopyScreenDataName = "BDEditor_CopyScreenData";
        private readonly String CopyDataName = "BDEditor_CopyData";

        #endregion
        #region 통신기능 테스트항목
        /// <summary>
        /// Start false and empty; nothing shown here changes them.
        /// </summary>
        private bool isSaveOkay = false;
        private String ErrorMeg = "";
        #endregion
        #region 언어선택기능 테스트 항목
        /// <summary>
        /// Two distinct fixed keys, one for resource-table data and one for its main user control.
        /// </summary>
        private String ResourceTable_DataKey = "resoucetable";
        private String ResourceTable_UserControlKey = "mainresoucetable";
        private BD_Project CopyProjectData = null;
        private BD_ResouceTable CopyResouceTableData = null;
        #endregion

        #region 디버깅
        /// <summary>
        /// Off by default.
        /// </summary>
        public Boolean TreeDebug = false;
        #endregion


        /// <summary>
        /// Load is subscribed after InitializeComponent has built the designer controls (such as
        /// panMain), so TotalInit only runs once they exist. UserControl raises Load the first time
        /// the control is about to be shown, not when it is constructed.
        /// </summary>
        public DrawEditor()
        {
            InitializeComponent();
            Load += DrawEditor_Load;
        }

        private void DrawEditor_Load(object sender, EventArgs e)
        {
            TotalInit();
        }

        /// <summary>
        /// Calls the init steps in a fixed order: keys, style, tree view, menus, tree context
        /// menus, items, and finally MenuCanExec. It is public, so it can be invoked again outside
        /// of Load.
        /// </summary>
        public void TotalInit()
        {
            InitKey();
            InitStyle();
            InitTreeVIew();
            InitMenu();
            InitContextTree();
            InitItems();
            MenuCanExec();
        }

        /// <summary>
        /// Clears the clipboard first, then lets the base class finish handle teardown.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            ClipBoardClear();
            base.OnHandleDestroyed(e);
        }

        /// <summary>
        /// Compares exact runtime types with ==, so a subclass of MainDraw or
        /// User_BD_DataGridLanguageTable matches neither branch and is ignored. Null is also
        /// ignored.
        /// </summary>
        public void EditorControlClose(Object Data)
        {
            if (Data == null) return;
            System.Type tp = Data.GetType();
            if (tp == typeof(MainDraw))
            {
                CloseScreen(Data as MainDraw);
            }
            else if (tp == typeof(User_BD_DataGridLanguageTable))
            {
                CloseResourceTable(Data as User_BD_DataGridLanguageTable);
            }
        }

        /// <summary>
        /// Adds the control to panMain, the fill-docked centre panel; controls already in panMain
        /// are not removed.
        /// </summary>
        public void MainControlSetting(System.Windows.Forms.Control Con)
        {
            panMain.Controls.Add(Con);
        }

        /// <summary>
        /// Makes the nearest ancestor Form the owner of the given WPF window through its native
        /// handle. If no such Form is found, the owner is left unset.
        /// </summary>
        public void SetOwner(System.Windows.Window FrmWindows)
        {
            System.Windows.Interop.WindowInteropHelper wih = new System.Windows.Interop.WindowInteropHelper(FrmWindows);

            // Only searches while nothing is cached; a form found earlier is reused even if this
            // control has since been moved to another parent.
            if (TopForm == null)
            {
                if (this.Parent != null)
                {
                    System.Windows.Forms.Control control = this.Parent;
                    while (control != null)
                    {
                        System.Type tp = control.GetType();

                        // Checks only the immediate base type. For example, with Shell : Form the
                        // walk stops at Shell. With Child : Shell, Child's base type is Shell, not
                        // Form, so the walk moves on to Child's parent. A plain Form instance
                        // never matches, because Form's own base type is ContainerControl.
                        if (tp.BaseType == typeof(System.Windows.Forms.Form))
                        {
                            TopForm = control as System.Windows.Forms.Form;
                            break;
                        }
                        else
                        {
                            if (control.Parent != null)
                            {
                                control = control.Parent;
                                continue;
                            }
                            else
                            {
                                // The top of the parent chain was reached without a match, so
                                // TopForm stays null.
                                break;
                            }
                        }
                    }
                }
            }
            // Assigning Owner keeps the WPF window tied to the WinForms form's handle.
            if (TopForm != null) wih.Owner = TopForm.Handle;
        }

        /// <summary>
        /// Does nothing when no handler is attached. Otherwise, handlers fill bArgs.Datas with the
        /// open panels, and TextRefresh is called on each panel whose Project equals the given one;
        /// Equals is called on the panel's project, so the argument may be null.
        /// </summary>
        public void FireResourceScreenTextChange(BD_Project Project)
        {
            if (GetOpenPannelEvent != null)
            {
                BD_ScreensArgs bArgs = new BD_ScreensArgs();
                GetOpenPannelEvent(this, bArgs);
                for (int i = 0; i < bArgs.Datas.Count; i++)
                {
                    if (bArgs.Datas[i].Project.Equals(Project))
                        bArgs.Datas[i].DrawEditor.TextRefresh();
                }
            }
        }
    }
}
