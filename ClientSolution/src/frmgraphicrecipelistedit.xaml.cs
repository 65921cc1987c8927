/*
 * Runs a property editor window for one recipe-list graphic object, working on that object's data
 * in place. DrawLoad must run first: it stores the drawing panel, the project data, the object and
 * its reference-info map, takes the object's DrawData, and hooks the Loaded handler. When the
 * window loads, it builds a tab tree whose pages are created the first time each tab is selected.
 * Each page is bound directly to a part of DrawData, and some pages repaint a live preview. OK
 * validates, clamps and writes back the position and size, while Cancel calls the restore step
 * paired with DrawLoad.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using MahApps.Metro.Controls;
using LibrarySolution;
using GarphicDrawingPannelLibrary;
using GraphicDrawingPannelLibrary;
using DevExpress.Xpf.Grid;
using System.Collections;
using sydetro.Type;
using sydetro;
using sydetro.Wpf.Graph;

namespace ClientSolution
{
    /// <summary>
    /// FrmGraphicRecipeListEdit.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class FrmGraphicRecipeListEdit : CustomWindows
    {
        /// <summary>
        /// Cast once when the window is constructed; an explicit cast throws InvalidCastException
        /// if ClientMain holds some other window type. Used as the FormInit owner, for help lookup
        /// and for special-button auto-creation on OK.
        /// </summary>
        MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;  
        private MainDraw DrawPannel;//그래픽판넬
        private ProjectData Pdata;


        
        private GraphicRecipeListEditEx DrawDataEx;
        /// <summary>
        /// Starts as a fresh instance and is replaced in DrawLoad by the object's own data whenever
        /// a non-null object is passed in. From then on every tab control, the preview and
        /// OK/Cancel read and write this same instance.
        /// </summary>
        public GraphicRecipeListEdit DrawData = new GraphicRecipeListEdit();
        /// <summary>
        /// Map from reference key to ReferenceStruct, which may be null because DrawLoad's
        /// parameter defaults to null. Every GetRefInfo call, RefControlSetting call and tab
        /// SETControl call reads its entries by key.
        /// </summary>
        private SortedList<string, ReferenceStruct> DrawDataRefs;
        #region Preview관련
        /// <summary>
        /// A separate object used only to render the preview, so the preview is drawn without going
        /// through DrawDataEx, the object being edited.
        /// </summary>
        private GraphicRecipeListEditEx DrawDataExPreview;
        #endregion
        /// <summary>
        /// The tab tree's default and expander names and its width are set before FormInit.
        /// FormInit then titles the window from a resource key, sizes it to 820 by 740 and gives it
        /// main as owner.
        /// </summary>
        public FrmGraphicRecipeListEdit()
        {

            InitializeComponent();
            TabTreeItems.DefaultName = sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본", "", "", "");
            TabTreeItems.Expandername = sydetro.iasm.Module.GetAppResource("__SYS_0614", "확장", "", "", "");
            TreeviewWidthSize = 140;
            FormInit(sydetro.iasm.Module.GetAppResource("__SYS_0070", "레시피편집기", "", "", ""), new Size(820, 740), main);
        }



        /// <summary>
        /// Passed by ref to every IsShowUserControl call on tab selection, so it carries which page
        /// host was last shown from one tab switch to the next.
        /// </summary>
        FrameworkElement ShowUserControl = null;
        /// <summary>
        /// Filled by ref in DrawLoad through init_GraphicSpecialSwLayout. It is passed by ref again
        /// when the special-switch page is built, and read by the auto-create step on OK.
        /// </summary>
        GraphicSpecial DefaultSpeicalButton = null;

        #region UI정의
        /// <summary>
        /// Must be called before the window loads, because the Loaded handler reads Pdata,
        /// DrawDataEx, DrawData and DrawDataRefs. DrawDataEx is dereferenced unconditionally, so
        /// m_DrawData is effectively required.
        /// </summary>
        public void DrawLoad(MainDraw m_DrawPannel, GraphicRecipeListEditEx m_DrawData, Rect Area, SortedList<string, ReferenceStruct> m_DrawDataRefs = null)
        {
            this.DrawDataEx = m_DrawData;
            DrawPannel = m_DrawPannel;
            // Reads the panel's tag stored under "project". The cast throws if that tag holds a
            // different type.
            this.Pdata = (ProjectData)DrawPannel.GetTag("project");
            this.DrawDataRefs = m_DrawDataRefs;

            // The order matters here. DrawData is taken from the object, DrawDataEx.ObjectData is
            // pointed back at that same instance, and only then is SaveTempData called, before any
            // page can edit it. The Cancel button later calls SaveTempRestore on this instance.
            if (m_DrawData != null) DrawData = m_DrawData.DrawData;
            ObjectInitFunc.init_GraphicSpecialSwLayout(Pdata, DrawDataRefs, ref DefaultSpeicalButton, SpButtonLargeType.Screen48);
            DrawDataEx.ObjectData = DrawData;
            DrawData.SaveTempData();
            // Hooking Loaded here, and not in the constructor, ensures the tabs are only built
            // after the fields above are set.
            Loaded += FrmLineSetting_Loaded;
        } 
        /// <summary>
        /// Builds the tab list, assigns the lazy page-building callback, applies per-tab reference
        /// info, and fills position and size from the object's points. It then wires the OK, Cancel
        /// and Help buttons and sets up the preview canvas. The display size computed here is
        /// captured by the OK handler for clamping.
        /// </summary>
        private void FrmLineSetting_Loaded(object sender, RoutedEventArgs ex)
        {
            List<TabTreeItem> TabItems = new List<TabTreeItem>();
            TabItems.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_BASE, sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본", "", "", ""), "SET_TAB_BASE.png", true, "SET_TAB_BASE_2.png"));
            TabItems.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_DISPLAY, sydetro.iasm.Module.GetAppResource("__SYS_0598", "표시", "", "", ""), "SET_TAB_DISP.png", true, "SET_TAB_DISP_2.png"));
            TabItems.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_CHAR, sydetro.iasm.Module.GetAppResource("__SYS_0600", "문자", "", "", ""), "SET_TAB_CHAR.png", true, "SET_TAB_CHAR_2.png"));
            TabItems.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_SECURITY, sydetro.iasm.Module.GetAppResource("__SYS_0601", "보안", "", "", ""), "SET_TAB_SECURITY.png", false, "SET_TAB_SECURITY_2.png"));
            TabItems.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_INTERLOCK, sydetro.iasm.Module.GetAppResource("__SYS_0602", "인터락", "", "", ""), "SET_TAB_INTERLOCK.png", false, "SET_TAB_INTERLOCK_2.png"));
            TabItems.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_SCRIPT, sydetro.iasm.Module.GetAppResource("__SYS_0183", "스크립트", "", "", ""), "SET_TAB_SCRIPT.png", false, "SET_TAB_SCRIPT_2.png"));
            // The special-switch tab is added only when CheckRefrence returns false. Without it,
            // Menu7.Child stays null, and the special-button auto-create step on OK is skipped.
            if (!ProjectDataFuncEx.CheckRefrence(Pdata)) TabItems.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_SWLAYOUT, sydetro.iasm.Module.GetAppResource("__SYS_1063", "특수 스위치", "", "", ""), "SET_TAB_SWLAYOUT.png", false, "SET_TAB_SWLAYOUT_2.png"));
            TabItems.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_KEYPAD, sydetro.iasm.Module.GetAppResource("__SYS_0606", "키윈도우", "", "", ""), "SET_TAB_KEYPAD.png", false, "SET_TAB_KEYPAD_2.png"));
            TabItems.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_COMMOMEFFECT, sydetro.iasm.Module.GetAppResource("__SYS_0604", "공통효과", "", "", ""), "SET_TAB_COMMOM.png", false, "SET_TAB_COMMOM_2.png"));

            // Every branch first shows its own host border through IsShowUserControl. It builds
            // content only while that host's Child is null, so each page is created once and
            // reused. Because of this, edits made on a page survive switching to another tab and
            // back.
            TabTreeItems.TabItemSelectEvent = pos =>
            {
                if (pos == PROJECTDEFINE.ObjectTab_BASE)
                {
                    UIControlFunc.IsShowUserControl(Menu1, ref ShowUserControl);
                    if (Menu1.Child == null)
                    {
                        StackPanel TabUI = new StackPanel();
                        UIControlFunc.UserControlSET(TabUI);
                        TabUI.Orientation = Orientation.Vertical;
                        {
                            UserNameDesc UserNameControl = new UserNameDesc();

                            // Works on DrawData.GraphicLayer directly; there is no copy, so edits
                            // land in the object immediately.
                            UserNameControl.Load(DrawData.GraphicLayer);
                            TabUI.Children.Add(UserNameControl);
                        }
                        {
                            UserRecipeObjectSetting PropertySetting = new UserRecipeObjectSetting();
                            PropertySetting.Margin = new Thickness(0, 24, 0, 0);
                            // Each field of the settings control gets its reference info looked up
                            // by its own key before Load is called. The same lookup-then-Load
                            // pattern repeats in every page below.
                            PropertySetting.SET_GRAPHICRECIPELISTEDIT_ROWNUMBER(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_ROWNUMBER));
                            PropertySetting.SET_GRAPHICRECIPELISTEDIT_COLUMNNUMBER(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_COLUMNNUMBER));
                            PropertySetting.SET_GRAPHICRECIPELISTEDIT_TABLELINECOLOR(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_TABLELINECOLOR));
                            PropertySetting.SET_GRAPHICRECIPELISTEDIT_TABLELINETHICKNESS(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_TABLELINETHICKNESS));

                            // Receives the Table, NumberDefault and CharDisplay sub-objects of
                            // DrawData, so this control edits the same instances the preview draws
                            // from.
                            PropertySetting.Load(Pdata, DrawData.Table, DrawData.NumberDefault, DrawData.CharDisplay, DrawDataRefs);                            
                            // Assigned with = rather than +=, so it replaces any handler the
                            // control already had. IMGPreview.Refresh leads to a repaint through
                            // IMGPreview_LowPaint, which draws from DrawData.
                            PropertySetting.EventPropertyChanged = exx =>
                            {
                                IMGPreview.Refresh();
                            };
                            TabUI.Children.Add(PropertySetting);
                        }

                        #region 표시형식 지수 SET

                        {
                            UserNumberExpressionTypeSetting PropertySettingTemp = new UserNumberExpressionTypeSetting();
                            PropertySettingTemp.Margin = new Thickness(0, 24, 0, 0);
                            PropertySettingTemp.SET_DISPLAYTYPE_GROUPBOX(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_DISPLAYTYPE_GROUPBOX));
                            PropertySettingTemp.SET_DISPLAYTYPE_DISPLAYTYPE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_DISPLAYTYPE_DISPLAYTYPE));
                            PropertySettingTemp.SET_DISPLAYTYPE_INTEGERNUMBER(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_DISPLAYTYPE_INTEGERNUMBER));
                            PropertySettingTemp.SET_DISPLAYTYPE_DECIMALPOINTNUMBER(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_DISPLAYTYPE_DECIMALPOINTNUMBER));
                            PropertySettingTemp.SET_DISPLAYTYPE_TOZEROSTRING(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_DISPLAYTYPE_TOZEROSTRING));
                            // Loaded with the same NumberDefault instance as the settings control
                            // above, so both controls edit one shared object.
                            PropertySettingTemp.Load(DrawData.NumberDefault);
                            TabUI.Children.Add(PropertySettingTemp);
                        }
                        #endregion
                        Menu1.Child = TabUI;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_DISPLAY)
                {
                    UIControlFunc.IsShowUserControl(Menu6, ref ShowUserControl);
                    if (Menu6.Child == null)
                    {
                        StackPanel TabUI = new StackPanel();
                        UIControlFunc.UserControlSET(TabUI);
                        TabUI.Orientation = Orientation.Vertical;

                        {
                            UserFillPatternSetting PropertySettingTemp = new UserFillPatternSetting();
                            // Hands the fill control all of the background-fill reference keys in
                            // the order FillSetting takes them. Keep this argument order intact
                            // when adding or removing keys.
                            RefControlSetting.FillSetting(DrawDataRefs, Pdata.TargetMachine, PropertySettingTemp,
                                ReferenceFileFunc.GRAPHICRECIPELISTEDIT_BACK_FILL_GROUPBOX, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_BACK_FILL_TYPE, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_BACK_FILL_SOLIDFILL, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_BACK_FILL_GRADIENT, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_BACK_FILL_PATTERN, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_BACK_FILL_PATTERNFORECOLOR, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_BACK_FILL_PATTERNBACKCOLOR,
                                ReferenceFileFunc.GRAPHICRECIPELISTEDIT_BACK_FILL_DEFAULTLIBRARY, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_BACK_FILL_IMAGEIMAGESTRECH,
                                ReferenceFileFunc.GRAPHICRECIPELISTEDIT_BACK_FILL_VECTORIMAGESTRECH,
                                ReferenceFileFunc.GRAPHICRECIPELISTEDIT_BACK_FILL_DEFAULTLIBESTRECH, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_BACK_FILL_PROJECTFIND, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_BACK_FILL_FIND, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_BACK_FILL_VECTOR_PROJECTFIND, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_BACK_FILL_VECTOR_FIND, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_BACK_FILL_GIF_PROJECTFIND, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_BACK_FILL_GIF_FIND,
                                ReferenceFileFunc.GRAPHICRECIPELISTEDIT_BACK_FILL_GIF_EDIT, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_BACK_FILL_DEFALUTLIB, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_BACK_FILL_PART_PROJECTFIND,
                                ReferenceFileFunc.GRAPHICRECIPELISTEDIT_BACK_FILL_PART_FIND,
                                 ReferenceFileFunc.GRAPHICRECIPELISTEDIT_BACK_FILL_BASESHAPEFRAMECOLOR, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_BACK_FILL_BASESHAPEFLATECOLOR, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_BACK_FILL_BASESHAPETYPE, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_BACK_FILL_MASK_GROUPBOX, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_BACK_FILL_MASK_TYPE, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_BACK_FILL_MASK_PATTERN, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_BACK_FILL_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_BACK_FILL_BLINK_USEED, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_BACK_FILL_BLINK_SPEED);

                            // Binds the control to GraphicLayer.Background; its change handler
                            // below repaints the preview.
                            PropertySettingTemp.LoadArray(Pdata, DrawData.GraphicLayer.Background);
                            PropertySettingTemp.EventPropertyChanged = e =>
                            {
                                IMGPreview.Refresh();
                            };
                            TabUI.Children.Add(PropertySettingTemp);
                        }
                        Menu6.Child = TabUI;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_CHAR)
                {
                    UIControlFunc.IsShowUserControl(Menu3, ref ShowUserControl);
                    if (Menu3.Child == null)
                    {
                        // Unlike the other pages, this control becomes the host's child directly,
                        // with no StackPanel. UserControlSET is applied to the Menu3 host only
                        // after the child is set.
                        UserCharDisplaySetting Control = new UserCharDisplaySetting();
                        RefControlSetting.CharDisplay(DrawDataRefs, Pdata.TargetMachine, Control,
                            ReferenceFileFunc.GRAPHICRECIPELISTEDIT_CHAR_BASE_FONTTYPE, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_CHAR_BASE_VETOR_FONTNAME, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_CHAR_BASE_VETOR_FONTSIZE, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_CHAR_BASE_VETOR_FONTHSTRECH, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_CHAR_BASE_VETOR_FONTFORECOLOR, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_CHAR_BASE_VETOR_FONTBACKCOLOR, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_CHAR_BASE_VETOR_HORI, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_CHAR_BASE_VETOR_VERTI, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_CHAR_BASE_VETOR_BOLD, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_CHAR_BASE_VETOR_FONTITALIC, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_CHAR_BASE_VETOR_STRIKETHOUGHT, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_CHAR_BASE_VETOR_UNDERLINE, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_CHAR_BASE_VETOR_MARGIN,
                            ReferenceFileFunc.GRAPHICRECIPELISTEDIT_CHAR_BASE_BITMAP_FONTNAME, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_CHAR_BASE_BITMAP_FONTSIZEX, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_CHAR_BASE_BITMAP_FONTSIZEY, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_CHAR_BASE_BITMAP_FONTFORECOLOR, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_CHAR_BASE_BITMAP_FONTBACKCOLOR, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_CHAR_BASE_BITMAP_HORI, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_CHAR_BASE_BITMAP_VERTI, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_CHAR_BASE_BITMAP_SAMLLFONTSIZE, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_CHAR_BASE_BITMAP_LARGEFONTSIZE, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_CHAR_BASE_BITMAP_MARGIN,
                            ReferenceFileFunc.GRAPHICRECIPELISTEDIT_CHAR_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_CHAR_BLINK_USEED, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_CHAR_BLINK_SPEED);
                        // Loaded in OnlyDisplay mode with null for the third argument, bound to
                        // DrawData.CharDisplay.
                        Control.Load(Pdata, DrawData.CharDisplay, null, UserCharDisplaySetting.CharDisplayType.OnlyDisplay, true);

                        Menu3.Child = Control;
                        UIControlFunc.UserControlSET(Menu3);
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_SECURITY)
                {
                    UIControlFunc.IsShowUserControl(Menu_SECURITY, ref ShowUserControl);
                    if (Menu_SECURITY.Child == null)
                    {
                        // The security, interlock and script pages all load the same
                        // DrawData.Common object. The view lists passed to Load decide which parts
                        // each page shows: Auth and Click here, Visble and Enable on the interlock
                        // page.
                        UserCommonSetting Control = new UserCommonSetting();
                        UIControlFunc.UserControlSET(Control);
                        RefControlSetting.Security_Auth(DrawDataRefs, Pdata.TargetMachine, Control,
                            ReferenceFileFunc.GRAPHICRECIPELISTEDIT_OBJECTAUTH_GROUPBOX, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_OBJECTAUTH_RANK, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_OBJECTAUTH_ONLYONECHECK, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_OBJECTAUTH_USESAVEHIDE, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_OBJECTAUTH_USENOAUTHWINDOW, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_OBJECTAUTH_NOAUTHWINDOWID, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);
                        RefControlSetting.Security_ClickOption(DrawDataRefs, Pdata.TargetMachine, Control,
                            ReferenceFileFunc.GRAPHICRECIPELISTEDIT_CLICKOPTIONGROUPBOX, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_CLICKOPTION_USEMINCLICKTIME, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_CLICKOPTION_MINCLICKTIME, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_CLICKOPTION_CONFIRMWINDOW, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_CLICKOPTION_CONFIRMWINDOWAUTOHIDE);

                        Control.Load(Pdata, DrawData.Common, new List<UserCommonSetting.CommonSettingViews> { UserCommonSetting.CommonSettingViews.Auth, UserCommonSetting.CommonSettingViews.Click });
                        Menu_SECURITY.Child = Control;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_INTERLOCK)
                {
                    UIControlFunc.IsShowUserControl(Menu_INTERLOCK, ref ShowUserControl);
                    if (Menu_INTERLOCK.Child == null)
                    {
                        UserCommonSetting Control = new UserCommonSetting();
                        UIControlFunc.UserControlSET(Control);
                        RefControlSetting.interLock_Display(DrawDataRefs, Pdata.TargetMachine, Control,
                            ReferenceFileFunc.GRAPHICRECIPELISTEDIT_INTERLOCK_DISPLAY_GROUPBOX, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_INTERLOCK_DISPLAY_USECONDITION, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_INTERLOCK_DISPLAY_TRANSTYPE, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_INTERLOCK_DISPLAY_BITNUMBER, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_INTERLOCK_DISPLAY_AREANUMBER);
                        RefControlSetting.interLock_Control(DrawDataRefs, Pdata.TargetMachine, Control,
                            ReferenceFileFunc.GRAPHICRECIPELISTEDIT_INTERLOCK_CONTROL_GROUPBOX, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_INTERLOCK_CONTROL_USECONDITION, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_INTERLOCK_CONTROL_TRANSTYPE, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_INTERLOCK_CONTROL_BITNUMBER, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_INTERLOCK_CONTROL_AREANUMBER);

                        Control.Load(Pdata, DrawData.Common, new List<UserCommonSetting.CommonSettingViews> { UserCommonSetting.CommonSettingViews.Visble, UserCommonSetting.CommonSettingViews.Enable });

                        Menu_INTERLOCK.Child = Control;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_SCRIPT)
                {
                    UIControlFunc.IsShowUserControl(Menu_SCRIPT, ref ShowUserControl);
                    if (Menu_SCRIPT.Child == null)
                    {
                        UserScriptSetting Control = new UserScriptSetting();
                        UIControlFunc.UserControlSET(Control);
                        // The script page gets input and output reference info and then loads the
                        // same DrawData.Common used by the security and interlock pages.
                        RefControlSetting.Script_Input(DrawDataRefs, Pdata.TargetMachine, Control,
                            ReferenceFileFunc.GRAPHICRECIPELISTEDIT_SCRIPT_INPUT_GROUPBOX, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_SCRIPT_INPUT_USE);
                        RefControlSetting.Script_Output(DrawDataRefs, Pdata.TargetMachine, Control,
                            ReferenceFileFunc.GRAPHICRECIPELISTEDIT_SCRIPT_OUTPUT_GROUPBOX, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_SCRIPT_OUTPUT_USE);
                        Control.Load(Pdata, DrawData.Common);

                        Menu_SCRIPT.Child = Control;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_SWLAYOUT)
                {
                    UIControlFunc.IsShowUserControl(Menu7, ref ShowUserControl);
                    if (Menu7.Child == null)
                    {
                        // The helper builds the layout control from DrawData.ReferenceKeys and may
                        // update DefaultSpeicalButton through ref. On OK, this control is read
                        // back from Menu7.Child.
                        UserSwitchLayout Control = SpeicalButtonlayoutFuncEx.SpeicalButtonLayoutCreate(Pdata, DrawPannel, SpButtonLargeType.Screen48, DrawData.ReferenceKeys, ref DefaultSpeicalButton, DrawDataRefs);
                        UIControlFunc.UserControlSET(Control);

                        Menu7.Child = Control;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_KEYPAD)
                {
                    UIControlFunc.IsShowUserControl(Menu5, ref ShowUserControl);
                    if (Menu5.Child == null)
                    {
                        UserKeyPadSetting Control = new UserKeyPadSetting();
                        UIControlFunc.UserControlSET(Control);
                        RefControlSetting.KeypadSetting(DrawDataRefs, Pdata.TargetMachine, Control,
                            ReferenceFileFunc.GRAPHICRECIPELISTEDIT_KEYPAD_GROUPBOX, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_KEYPAD_USEKEYPAD, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_KEYPAD_SCREENID, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_KEYPAD_SCREENIDBUTTON, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_KEYPAD_FIXWINDOWLOCATION_GROUPBOX, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_KEYPAD_FIXWINDOWLOCATION,
                            ReferenceFileFunc.GRAPHICRECIPELISTEDIT_KEYPAD_XPOS, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_KEYPAD_YPOS, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_KEYPAD_USEAUTOCURSOR_GROUPBOX, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_KEYPAD_USEAUTOCURSOR, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_KEYPAD_INPUTSEQUENCE, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_KEYPAD_USEGROUP, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_KEYPAD_GROUPNO);

                        // Needs the panel's tag stored under "screen" as well as KeyPadInfo; the
                        // cast throws if that tag holds another type.
                        Control.Load(Pdata, DrawData.KeyPadInfo, (ScreenData)DrawPannel.GetTag("screen"));

                        Menu5.Child = Control;
                    }
                }

                else if (pos == PROJECTDEFINE.ObjectTab_COMMOMEFFECT)
                {
                    UIControlFunc.IsShowUserControl(Menu8, ref ShowUserControl);
                    if (Menu8.Child == null)
                    {
                        UserCommEffectSet Control = new UserCommEffectSet();
                        UIControlFunc.UserControlSET(Control);
                        RefControlSetting.CommonEffectSetting(DrawDataRefs, Pdata.TargetMachine, Control,
                            ReferenceFileFunc.GRAPHICRECIPELISTEDIT_COMMEFFECT_SHADOW_USED, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_COMMEFFECT_SHADOW_GROUPBOX, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_COMMEFFECT_SHADOW_COLOR, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_COMMEFFECT_SHADOW_DISTANCE, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_COMMEFFECT_SHADOW_DIRECT, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_COMMEFFECT_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_COMMEFFECT_BLINK_USEED, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_COMMEFFECT_BLINK_SPEED);
                        // Binds the common-effect control to GraphicLayer.FigureEffects, and its
                        // change handler below repaints the preview.
                        Control.Load(DrawData.GraphicLayer.FigureEffects, Pdata);
                        Control.EventPropertyChanged = exx =>
                        {
                            IMGPreview.Refresh();
                        };
                        Menu8.Child = Control;
                    }
                }
            };
            // TabItemSelectEvent is assigned above, before Load names ObjectTab_BASE as the
            // starting tab.
            TabTreeItems.Load(TabItems, PROJECTDEFINE.ObjectTab_BASE);
            // Applies the reference info for each tab header by tab id. The last two calls cover
            // the default group and the expander group.
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_TAB_BASE), PROJECTDEFINE.ObjectTab_BASE);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_TAB_DIAPLY), PROJECTDEFINE.ObjectTab_DISPLAY);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_TAB_CHAR), PROJECTDEFINE.ObjectTab_CHAR);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_TAB_SECURITY), PROJECTDEFINE.ObjectTab_SECURITY);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_TAB_INTERLOCK), PROJECTDEFINE.ObjectTab_INTERLOCK);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_TAB_SCRIPT), PROJECTDEFINE.ObjectTab_SCRIPT);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_TAB_SWLAYOUT), PROJECTDEFINE.ObjectTab_SWLAYOUT);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_TAB_KEYPAD), PROJECTDEFINE.ObjectTab_KEYPAD);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_TAB_COMMOMEFFECT), PROJECTDEFINE.ObjectTab_COMMOMEFFECT);
            TabTreeItems.SETDefaultControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GROUP_BASE));
            TabTreeItems.SETExpanderControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GROUP_EXPANDER));
            int displayW = 0;
            int displayH = 0;
            // With a rotated screen direction, width and height swap. For example, an 800×480
            // target gives displayW 480 and displayH 800. The OK handler clamps against these
            // values.
            if (Pdata.CommonSetting.AssistanceSetting.ScreenDirect == ScreenDirect.UpDown90)
            {
                displayW = Pdata.TargetMachine.ResolutionsHeight;
                displayH = Pdata.TargetMachine.ResolutionsWidth;
            }
            else
            {
                displayW = Pdata.TargetMachine.ResolutionsWidth;
                displayH = Pdata.TargetMachine.ResolutionsHeight;
            }
            // Points[0] is the top-left corner and Points[1] the inclusive bottom-right corner,
            // hence the +1. For example, (10,20) and (109,69) give width 100 and height 50. With
            // fewer than two points, the position and size fields are left unset.
            if (DrawDataEx.Points.Count >= 2)
            {
                Point tp1 = DrawDataEx.Points[0];
                Point tp2 = DrawDataEx.Points[1];
                TabTreeItems.SetPointX(tp1.X.ToString(), displayW);
                TabTreeItems.SetPointY(tp1.Y.ToString(), displayH);
                TabTreeItems.SetWidth((tp2.X.ToInteger() - tp1.X.ToInteger() + 1).ToString());
                TabTreeItems.SetHeight((tp2.Y.ToInteger() - tp1.Y.ToInteger() + 1).ToString());

            }



            List<NameValue> ButtonItems = new List<NameValue>();
            ButtonItems.Add(new NameValue(sydetro.iasm.Module.GetAppResource("__SYS_0097", "확인", "", "", ""), (int)ButtonsValue.OK));
            ButtonItems.Add(new NameValue(sydetro.iasm.Module.GetAppResource("__SYS_0098", "취소", "", "", ""), (int)ButtonsValue.Cancel));
            ButtonItems.Add(new NameValue(sydetro.iasm.Module.GetAppResource("__SYS_0389", "도움말", "", "", ""), (int)ButtonsValue.Help));
            Buttons.Load(ButtonItems);
            // OK checks the security window and then the key window. The first failure shows a
            // message, switches to the failing tab and returns with the window still open and the
            // edits kept.
            Buttons.ButtonClickEvent = btnindex =>
            {

                if (btnindex == (int)ButtonsValue.OK)
                {
                    #region 보안
                    {
                        // When CMAuth is null, or UseNoAuthWindow is off, no screen check is made.
                        if (DrawData.Common.CMAuth != null)
                        {
                            if (DrawData.Common.CMAuth.UseNoAuthWindow)
                            {
                                // NoAuthWindowID must exist as a Scr-type screen in the project.
                                // Otherwise OK is refused.
                                if (!ScreenFunc.ScreenNoExist(Pdata, DrawData.Common.CMAuth.NoAuthWindowID, ScreenType.Scr))
                                {
                                    MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_1904", "권한 없음시 창번호가 윈도우 화면에 존재 하지 않습니다.", "", "", ""),  MessageBoxButton.OK, MessageBoxImage.Hand);
                                    TabTreeItems.SETSelect(PROJECTDEFINE.ObjectTab_SECURITY);
                                    return;
                                }
                            }
                        }
                    }
                    #endregion
                    #region 키윈도우 SET
                    // The keypad screen must exist as a KeyWin-type screen, but only when
                    // UseKeyPad is set.
                    if (DrawData.KeyPadInfo.UseKeyPad)
                    {
                        if (!ScreenFunc.ScreenNoExist(Pdata, DrawData.KeyPadInfo.ScreenID, ScreenType.KeyWin))
                        {
                            MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_1917", "키윈도우 번호가 존재 하지 않습니다.", "", "", ""), MessageBoxButton.OK, MessageBoxImage.Hand);
                            TabTreeItems.SETSelect(PROJECTDEFINE.ObjectTab_KEYPAD);
                            return;
                        }
                    }
                    #endregion

                    #region 자동 특수 자판 SET
                    // Non-null only if the special-switch tab was opened during this session. The
                    // work is handed to DrawPannel.BeginInvokeEx at ContextIdle priority instead
                    // of running inline, and it reads DefaultSpeicalButton and Swlayout when it
                    // executes.
                    if (Menu7.Child != null)
                    {
                        UserSwitchLayout Swlayout = Menu7.Child as UserSwitchLayout;
                        DrawPannel.BeginInvokeEx(() =>
                        {
                            DrawData.ReferenceKeys = SpeicalButtonlayoutFuncEx.SpeicalButtonLayoutAutoCreate(
                            Pdata, DrawPannel, DrawDataEx, DrawData.GraphicLayer.ObjectKey, DefaultSpeicalButton, Swlayout,
                            main);
                        }, System.Windows.Threading.DispatcherPriority.ContextIdle);
                    }
                    #endregion
                    // These are read back from the tab tree's fields, so manual edits to position
                    // and size take effect here.
                    double PX = TabTreeItems.GetPointX();
                    double PY = TabTreeItems.GetPointY();
                    double PW = TabTreeItems.GetWidth();
                    double PH = TabTreeItems.GetHeight();

                    // Size is clamped to the display first, then the origin is clamped. For
                    // example, with displayW 800, PX 750 and PW 100, PX becomes 700 so the object
                    // ends at 799. With PW 900, PW becomes 800 and PX becomes 0.
                    if (PW > displayW) PW = displayW;
                    if (PH > displayH) PH = displayH;

                    if (PX > displayW) PX = displayW;
                    if (PY > displayH) PY = displayH;

                    if (PX > (displayW - PW))
                    {
                        if ((displayW - PW) < 0) PX = 0;
                        else PX = (displayW - PW);
                    }
                    if (PY > (displayH - PH))
                    {
                        if ((displayH - PH) < 0) PY = 0;
                        else PY = (displayH - PH);
                    }

                    Point NPT1 = new Point(PX, PY);
                    // This is the inclusive bottom-right corner, the inverse of the +1 used when
                    // loading. For example, PX 700 and PW 100 give X 799.
                    Point NPT2 = new Point(PW + PX - 1, PH + PY - 1);

                    // Both corners are replaced in place, first at index 0 and then at index 1,
                    // leaving any later points untouched. This assumes Points still holds at least
                    // two entries.
                    DrawDataEx.Points.RemoveAt(0);
                    DrawDataEx.Points.Insert(0, NPT1);
                    DrawDataEx.Points.RemoveAt(1);
                    DrawDataEx.Points.Insert(1, NPT2);

                    // Applies the rewritten points to the object through TransMoveSize, together
                    // with its isParentGroup flag.
                    DrawDataEx.TransMoveSize(DrawDataEx.Points, DrawDataEx.isParentGroup, GroupTypes.None, true);

                    DrawPannel.SelectAllNone(true);
                    // Setting DialogResult works only when the window was opened with ShowDialog;
                    // on a window opened with Show, WPF throws InvalidOperationException.
                    DialogResult = true;
                    Close();
                }
                else if (btnindex == (int)ButtonsValue.Cancel)
                {
                    // Every page edited DrawData directly, so Cancel depends on this restore to
                    // undo changes made since SaveTempData in DrawLoad.
                    DrawData.SaveTempRestore();
                    DialogResult = false;
                    Close();
                }
                else if (btnindex == (int)ButtonsValue.Help)
                {
                    main.LoadDirectHelp("9.RecipeEditor", MainWindow.HelpTypes.Object);
                }

            };
            #region Preview셋팅
            // Set up once per load. LowPaint is subscribed here, and the canvas is handed to the
            // tab tree's preview area in Object mode.
            DrawDataExPreview = new GraphicRecipeListEditEx();

            IMGPreview.Margin = new Thickness(3);
            IMGPreview.LowPaint += IMGPreview_LowPaint;
            IMGPreview.ClipToBounds = true;
            IMGPreview.SnapsToDevicePixels = true;

            TabTreeItems.Preview(WindowsTabTreeview.PreviewMode.Object, IMGPreview);
            #endregion
        }




        /// <summary>
        /// Created when the window is constructed, so the handlers that call IMGPreview.Refresh
        /// always find an instance.
        /// </summary>
        ImageCanvas IMGPreview = new ImageCanvas();
        /// <summary>
        /// This is the total margin and is split evenly between opposite sides. For example, a
        /// 200×150 canvas is drawn into the rectangle (5,5,190,140).
        /// </summary>
        double PreviewMargin = 10;

        /// <summary>
        /// Preview를 그림.
        /// </summary>
        private void IMGPreview_LowPaint(ImageCanvas.DrawOnRender e)
        {
            // Draws the edited DrawData, not DrawDataEx, through the preview-only object, into the
            // canvas area inset by half of PreviewMargin on each side.
            DrawDataExPreview.OnRenderDrawingPreview(IMGPreview, DrawData, Pdata, e.gr, new Rect(PreviewMargin / 2, PreviewMargin / 2, IMGPreview.ActualWidth - PreviewMargin, IMGPreview.ActualHeight - PreviewMargin), true);
        }


        #endregion
    }
}
