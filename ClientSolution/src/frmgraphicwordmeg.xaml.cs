/*
 * Runs a modal settings dialog for a word-message graphic object. DrawLoad takes the object, its
 * drawing panel and a table of reference entries, snapshots the settings and waits for the
 * window's Loaded event. The Loaded handler builds a tab tree whose selection callback creates
 * each tab's editor panel on demand, and every panel edits the same shared DrawData. A preview
 * canvas repaints from DrawData whenever an editor reports a change. The base tab's state counter
 * grows or shrinks the per-state fill, character and outline lists together and trims the
 * condition list. OK clamps the entered position and size to the target screen and writes them
 * back to the object's points; cancel, or closing with a false result, restores the snapshot.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Microsoft.Win32;
using MessageBox = System.Windows.MessageBox;
using System.Collections;
using LibrarySolution;
using System.Windows.Media.Effects;
using sydetro;
using sydetro.Type;
using GraphicDrawingPannelLibrary;
using static sydetro.iasm;


namespace ClientSolution
{
    /// <summary>
    /// FrmGraphicWordMeg.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class FrmGraphicWordMeg : CustomWindows
    {
        /// <summary>
        /// The object being edited, passed to DrawLoad. The Loaded handler reads its first two
        /// points to fill the position and size fields, and OK writes the clamped corners back into
        /// those points and calls TransMoveSize on it.
        /// </summary>
        GraphicWordMegEx DrawDataEx;
        /// <summary>
        /// Main window taken from PROJECTDEFINE.ClientMain when the form is constructed; it is
        /// passed as owner to FormInit and opens the help topic when the help button is pressed.
        /// </summary>
        MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;
        /// <summary>
        /// Drawing panel passed to DrawLoad; it supplies the project data through its "project"
        /// tag, and its selection is cleared after OK.
        /// </summary>
        MainDraw DrawPannel;
        /// <summary>
        /// Settings that every tab edits in place. It starts as a fresh instance, but DrawLoad
        /// replaces it with the edited object's own DrawData when one is given, so changes land
        /// directly on that object and only SaveTempRestore undoes them.
        /// </summary>
        public GraphicWordMeg DrawData = new GraphicWordMeg();
        /// <summary>
        /// Project data read from the drawing panel in DrawLoad; it provides the target machine's
        /// resolution and screen direction and is handed to every editor's Load call.
        /// </summary>
        ProjectData Pdata;
        /// <summary>
        /// Reference entries keyed by the ReferenceFileFunc names. GetRefInfo and the
        /// RefControlSetting and PropertySetFunc helpers look up per-field entries here, including
        /// the defaults used when new state layers are created. It stays null when DrawLoad gets no
        /// table.
        /// </summary>
        System.Collections.Generic.SortedList<string, ReferenceStruct> DrawDataRefs;
        /// <summary>
        /// UserControl Mng
        /// </summary>
        FrameworkElement ShowUserControl = null;
        /// <summary>
        /// Separate object used only as a renderer: IMGPreview_LowPaint calls its
        /// OnRenderDrawingPreview with DrawData, so the preview shows the settings being edited.
        /// </summary>
        GraphicWordMegEx DrawDataExPreview;
        /// <summary>
        /// Canvas shown in the tab tree's preview area. Editors call its Refresh after each change,
        /// and its LowPaint event is handled by IMGPreview_LowPaint.
        /// </summary>
        sydetro.Wpf.Graph.ImageCanvas IMGPreview = new sydetro.Wpf.Graph.ImageCanvas();
        /// <summary>
        /// Total border kept around the preview drawing, split evenly between the sides: with 10, a
        /// 200 by 100 canvas draws into the rectangle at (5, 5) sized 190 by 90.
        /// </summary>
        double PreviewMargin = 10;
		/// <summary>
		/// Index of the state shown in the preview. It starts at 0, is set by PreviewPosChangeEvent
		/// and is passed to OnRenderDrawingPreview on every paint.
		/// </summary>
		int PreviewPos = 0;
        /// <summary>
        /// Sets the tab tree's two group captions from app resources, then initialises the window
        /// with its title, an 800 by 740 size and the main window as owner. No object data is
        /// loaded until DrawLoad is called.
        /// </summary>
        public FrmGraphicWordMeg()
        {
            this.InitializeComponent();
            TabTreeItems.DefaultName = Module.GetAppResource("__SYS_0038", "기본", "", "", "");
            TabTreeItems.Expandername = Module.GetAppResource("__SYS_0614", "확장", "", "", "");
            this.FormInit(Module.GetAppResource("__SYS_0074", "워드메세지", "", "", ""), new System.Windows.Size(800, 740), main);
        }
        /// <summary>
        /// Must be called before the window is shown, since the Loaded handler it subscribes relies
        /// on every field set here. The optional arguments default to null; when m_DrawData is
        /// given, its DrawData becomes the shared settings object, otherwise the empty instance
        /// from the field initialiser is kept.
        /// </summary>
        public void DrawLoad(MainDraw m_DrawPannel, GraphicWordMegEx m_DrawData = null, System.Collections.Generic.SortedList<string, ReferenceStruct> m_DrawDataRefs = null)
        {
            DrawDataEx = m_DrawData;
            DrawPannel = m_DrawPannel;
            Pdata = (ProjectData)DrawPannel.GetTag("project");
            DrawDataRefs = m_DrawDataRefs;
            if (m_DrawData !=null)
                DrawData = m_DrawData.DrawData;
            // Snapshot the settings before any tab can change them, so that the cancel button and
            // the Closed handler can return them to this state through SaveTempRestore.
            DrawData.SaveTempData();
            // Each call adds one more handler, and each handler builds the tabs, buttons and
            // preview when the window loads.
            this.Loaded += FrmLineSetting_Loaded;
        }
        /// <summary>
        /// Form Load
        /// </summary>
        void FrmLineSetting_Loaded(object sender, RoutedEventArgs ex)
        {
            // Eight tabs in display order, each with an id from PROJECTDEFINE, a resource caption
            // and two icon names; TabItemSelectEvent compares its pos argument against these ids.
            List<TabTreeItem> tablist = new List<TabTreeItem>();
            tablist.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_BASE, Module.GetAppResource("__SYS_0038", "기본", "", "", ""), "SET_TAB_BASE.png", true, "SET_TAB_BASE_2.png"));
            tablist.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_DISPLAY, Module.GetAppResource("__SYS_0598", "표시", "", "", ""), "SET_TAB_DISP.png", true, "SET_TAB_DISP_2.png"));
            tablist.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_CHAR, Module.GetAppResource("__SYS_0600", "문자", "", "", ""), "SET_TAB_CHAR.png", true, "SET_TAB_CHAR_2.png"));
            tablist.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_SECURITY, Module.GetAppResource("__SYS_0601", "보안", "", "", ""), "SET_TAB_SECURITY.png", false, "SET_TAB_SECURITY_2.png"));
            tablist.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_INTERLOCK, Module.GetAppResource("__SYS_0602", "인터락", "", "", ""), "SET_TAB_INTERLOCK.png", false, "SET_TAB_INTERLOCK_2.png"));
            tablist.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_OFFSET, Module.GetAppResource("__SYS_0603", "옵셋", "", "", ""), "SET_TAB_OFFSET.png", false, "SET_TAB_OFFSET_2.png"));
            tablist.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_SCRIPT, Module.GetAppResource("__SYS_0183", "스크립트", "", "", ""), "SET_TAB_SCRIPT.png", false, "SET_TAB_SCRIPT_2.png"));
            tablist.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_COMMOMEFFECT, Module.GetAppResource("__SYS_0604", "공통효과", "", "", ""), "SET_TAB_COMMOM.png", false, "SET_TAB_COMMOM_2.png"));

            // Builds the selected tab's editor. Most tabs create their panel once and keep it in
            // their host border, guarded by Child == null, but the display and character tabs
            // rebuild theirs on every selection because their state labels and lists follow the
            // current layer counts, which the base tab's state counter can change.
            TabTreeItems.TabItemSelectEvent = (pos) =>
            {
                if (pos == PROJECTDEFINE.ObjectTab_BASE)
                {
                    // IsShowUserControl receives the base tab's host together with the shared
                    // ShowUserControl by reference, as every branch does with its own host.
                    UIControlFunc.IsShowUserControl(Menu1, ref ShowUserControl);
                    if (Menu1.Child == null)
                    {
                           StackPanel MainStackPanel = new StackPanel();
                        MainStackPanel.Orientation = Orientation.Vertical;
                        UIControlFunc.UserControlSET(MainStackPanel);

                        // Created before the base editor so that the state-counter callback below
                        // can capture it. It is enabled only when MegSelected is set to State.
                        UserGraphicWordConditions UserState = new UserGraphicWordConditions();
                        UserState.Margin = new Thickness(0, 24, 0, 0);
                        if (DrawData.MegSelected == WordMessageSelected.State)
                            UserState.IsEnabled = true;
                        else
                            UserState.IsEnabled = false;
                        // Name and description editor bound to the graphic layer; it is added
                        // first, so it sits at the top of the stack.
                        UserNameDesc UserShape = new UserNameDesc();
                        UserShape.Load(DrawData.GraphicLayer);
                        MainStackPanel.Children.Add(UserShape);
                        UserGraphicWordMeg base_UserControl = new UserGraphicWordMeg();
                        base_UserControl.Margin = new Thickness(0, 24, 0, 0);
                        // Each SET_ call hands the base editor the reference entry for one of its
                        // fields, looked up by name in DrawDataRefs, before Load fills the editor
                        // from DrawData.
                        base_UserControl.SET_GRAPHICWORDMEG_DATATYPE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICWORDMEG_DATATYPE));
                        base_UserControl.SET_GRAPHICWORDMEG_STATECOUNTER(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICWORDMEG_STATECOUNTER));
                        base_UserControl.SET_GRAPHICWORDMEG_MEGSELECTED(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICWORDMEG_MEGSELECTED));
                        base_UserControl.Load(Pdata, DrawData, this);
                        // Runs when the state count changes. e is the number of states besides the
                        // default, so inte is the wanted number of layers. Example: with 3 layers
                        // (default plus two states) and e set to 4, inte is 5, StateCounter
                        // becomes 4, and two new fill, character and outline entries are appended.
                        // A value that already matches the layer count returns before anything
                        // changes.
                        base_UserControl.EventStateConterChanged = (e) =>
                        {
                            int inte = e.ToInteger() + 1;
                            if (inte == DrawData.GraphicLayer.Background.Count)
                                return;
                            DrawData.StateCounter = inte-1;
                            // The add button is disabled once the condition count reaches
                            // StateCounter, and enabled while there are fewer conditions than
                            // states.
                            if (DrawData.Conditions.Count >= DrawData.StateCounter)
                                UserState.EnableAdditem(false);
                            else
                                UserState.EnableAdditem(true);
                            // Negative when there are more conditions than states; the surplus is
                            // removed from the end. Example: StateCounter 2 with 4 conditions
                            // gives -2, so the last two go and the list reloads with 2 left. The
                            // Count check ends the loop early if the list empties.
                            int chaervakubfdj = DrawData.StateCounter - DrawData.Conditions.Count;
                            if (chaervakubfdj < 0)
                            {
                                for (int i = 0; i < Math.Abs(chaervakubfdj); i++)
                                {
                                    if (DrawData.Conditions.Count == 0)
                                    {
                                        break;
                                    }
                                    DrawData.Conditions.RemoveAt(DrawData.Conditions.Count - 1);
                                }
                                UserState.LoadRefresh();
                            }

                            // Difference between the wanted and current layer count. A positive
                            // value adds layers and a negative one removes them, and both branches
                            // act on the fill, character and outline lists together, so index i in
                            // each list belongs to the same state.
                            int ab = inte - DrawData.GraphicLayer.Background.Count;
                            if (ab == 0)
                                return;
                            if (ab > 0)
                            {
                                int addcount = Math.Abs(ab);
                                for (int i = 0; i < addcount; i++)
                                {
                                    // Each new state gets a fill initialised from the back-fill
                                    // reference defaults, the same entries that configure the
                                    // display tab's fill editor.
                                    FillSetting CommonDataTemp = new FillSetting();
                                    PropertySetFunc.Init_FillSetting(Pdata, CommonDataTemp, DrawDataRefs,
                                        ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_GROUPBOX,
                                        ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_TYPE,
                                        ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_SOLIDFILL,
                                        ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_GRADIENT,
                                        ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_PATTERN,
                                        ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_PATTERNFORECOLOR,
                                        ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_PATTERNBACKCOLOR,
                                        ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_DEFAULTLIBRARY,
                                        ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_IMAGEIMAGESTRECH,
                                        ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_VECTORIMAGESTRECH,
                                        ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_DEFAULTLIBESTRECH,
                                        ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_PROJECTFIND,
                                        ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_FIND,
                                        ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_VECTOR_PROJECTFIND,
                                        ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_VECTOR_FIND,
					ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_GIF_PROJECTFIND,
                                        ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_GIF_FIND,
                                        ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_GIF_EDIT,
                                        ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_DEFALUTLIB,
                                        ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_PART_PROJECTFIND,
                                        ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_PART_FIND,
                                        ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_BASESHAPEFRAMECOLOR,
                                        ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_BASESHAPEFLATECOLOR,
                                        ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_BASESHAPETYPE,
                                        ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_MASK_GROUPBOX,
                                        ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_MASK_TYPE,
                                        ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_MASK_PATTERN,
                                        ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_BLINK_GROUPBOX,
                                        ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_BLINK_USEED,
                                        ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_BLINK_SPEED);
                                    DrawData.GraphicLayer.Background.Add(CommonDataTemp);

                                    // Character settings start from a vector font base before the
                                    // character reference defaults are applied; these are the same
                                    // keys the character tab uses.
                                    CharSetting CharTemp = PropertySetFunc.CoreCharSettingFontType(Pdata, false, ModelFontKinds.Vector_GothicETCE);
                                    PropertySetFunc.Init_CharSetting(Pdata, CharTemp, DrawDataRefs,
                                            ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_USEED,
                                            ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_FONTTYPE,
                                            ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_VETOR_DATATYPE,
                                            ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_VETOR_FONTNAME,
                                            ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_VETOR_FONTSIZE,
                                            ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_VETOR_FONTHSTRECH,
                                            ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_VETOR_FONTFORECOLOR,
                                            ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_VETOR_FONTBACKCOLOR,
                                            ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_VETOR_HORI,
                                            ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_VETOR_VERTI,
                                            ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_VETOR_BOLD,
                                            ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_VETOR_FONTITALIC,
                                            ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_VETOR_STRIKETHOUGHT,
                                            ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_VETOR_UNDERLINE,
                                            ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_VETOR_MARGIN,
                                            ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_BITMAP_DATATYPE,
                                            ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_BITMAP_FONTNAME,
                                            ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_BITMAP_FONTSIZEX,
                                            ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_BITMAP_FONTSIZEY,
                                            ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_BITMAP_FONTFORECOLOR,
                                            ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                                            ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_BITMAP_HORI,
                                            ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_BITMAP_VERTI,
                                            ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                                            ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                                            ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_BITMAP_MARGIN,
                                            ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_BLINK_GROUPBOX,
                                            ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_BLINK_USEED,
                                            ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_BLINK_SPEED);
                                    DrawData.GraphicLayer.Char.Add(CharTemp);

                                    // Outline settings come from the frame reference defaults;
                                    // their index matches the fill and character entries added in
                                    // this pass.
                                    LineSetting LineTemp = new LineSetting();
                                    PropertySetFunc.Init_LineSetting(Pdata, LineTemp, DrawDataRefs,
                                        ReferenceFileFunc.GRAPHICWORDMEG_BACK_FREAME_USELINE,
                                        ReferenceFileFunc.GRAPHICWORDMEG_BACK_FREAME_COLOR,
                                        ReferenceFileFunc.GRAPHICWORDMEG_BACK_FREAME_THICKNESS,
                                        ReferenceFileFunc.GRAPHICWORDMEG_BACK_FREAME_DASH,
                                        ReferenceFileFunc.GRAPHICWORDMEG_BACK_FREAME_LINESTYLE,
                                        ReferenceFileFunc.GRAPHICWORDMEG_BACK_FREAME_BLINK_GROUPBOX,
                                        ReferenceFileFunc.GRAPHICWORDMEG_BACK_FREAME_BLINK_USEED,
                                        ReferenceFileFunc.GRAPHICWORDMEG_BACK_FREAME_BLINK_SPEED
                                        );
                                    DrawData.GraphicLayer.OutLine.Add(LineTemp);
                                }
                            }
                            else
                            {
                                // Removes entries from the end of all three lists, so the default
                                // at index 0 and the lower states keep their settings. Example:
                                // inte 2 with 4 layers gives ab -2, leaving the default and state
                                // 1.
                                for (int i = 0; i < Math.Abs(ab); i++)
                                {
                                    DrawData.GraphicLayer.Background.RemoveAt(DrawData.GraphicLayer.Background.Count - 1);
                                    DrawData.GraphicLayer.Char.RemoveAt(DrawData.GraphicLayer.Char.Count - 1);
                                    DrawData.GraphicLayer.OutLine.RemoveAt(DrawData.GraphicLayer.OutLine.Count - 1);
                                }
                            }
                            // Passes the new highest layer index to the tab tree, the same value
                            // it receives when the window first loads, so its preview positions
                            // follow the new count.
                            TabTreeItems.RefreshPos(DrawData.GraphicLayer.Background.Count - 1);
                        };
                        MainStackPanel.Children.Add(base_UserControl);

                        // The condition editor uses the message's own address object as the
                        // address for its items, and editing of that main address is turned off.
                        UserState.AddItem = DrawData.Address;
                        // The list passed to Load names the device areas offered for conditions:
                        // word, float, double-word and double-float.
                        UserState.Load(Pdata, DrawData, new List< DeviceCodeArea > { DeviceCodeArea.Word, DeviceCodeArea.Float, DeviceCodeArea.DWord, DeviceCodeArea.DFloat });
                        UserState.MainAddressEnable = false;
                        // When the base editor's address changes, each condition's number transfer
                        // gets a new AddressExtend built from it. The address comes from
                        // CopyHwCommStruct, and the data type and device count are carried over.
                        // Conditions without a transfer object are skipped.
                        base_UserControl.txtexNumberAddress.EventPropertyChanged = (exaddr) => {
                            for (int i = 0; i < DrawData.Conditions.Count; i++)
                            {
                                NumberTranser ntrans = DrawData.Conditions[i].Condition;
                                if (ntrans == null)
                                    continue;

                                ntrans.AddressInfo = new AddressExtend();
                                ntrans.AddressInfo.Address = new AddressData();
                                ntrans.AddressInfo.Address = sydetro.iasm.Convert.CopyHwCommStruct<AddressData>(exaddr.Address);
                                ntrans.AddressInfo.NumberDataType = exaddr.NumberDataType;
                                ntrans.AddressInfo.DeviceCount = exaddr.DeviceCount;
                            }
                        };
                        // A change of the number range clears every condition through the
                        // condition editor, but only when at least one condition exists.
                        base_UserControl.txtexNumberAddress.EventNumberRangeChange = (CheckData) =>
                        {
                            if (DrawData.Conditions.Count != 0)
                            {
                                UserState.ALLDelete();
                            }
                        };
                        MainStackPanel.Children.Add(UserState);
                        Menu1.Child = MainStackPanel;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_DISPLAY)
                {
                    // This panel is discarded and rebuilt on every visit, so its state list
                    // reflects the current layer count.
                    UIControlFunc.IsShowUserControl(Menu2, ref ShowUserControl);
                    if (Menu2.Child != null)
                        Menu2.Child = null;

                    StackPanel MainStackPanel = new StackPanel();
                    MainStackPanel.Orientation = Orientation.Vertical;
                    UIControlFunc.UserControlSET(MainStackPanel);

                    // Labels for each layer: the default comes first, then the state caption with
                    // 1, 2 and so on. Example: 3 background entries give default, state1, state2.
                    // The same labels are used for the outline list, which the base tab keeps
                    // equal in length.
                    List<string> statelist = new List<string>();
                    string state = Module.GetAppResource("__SYS_0132", "상태", "", "", "");
                    statelist.Add(Module.GetAppResource("__SYS_0752", "기본값", "", "", ""));
                    for (int i = 1; i < DrawData.GraphicLayer.Background.Count; i++)
                        statelist.Add(state + i.ToString());

                    UserFillPatternSetting Fill_UserControl = new UserFillPatternSetting();
                    RefControlSetting.FillSetting(DrawDataRefs, Pdata.TargetMachine, Fill_UserControl,
                        ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_GROUPBOX,
                        ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_TYPE,
                        ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_SOLIDFILL,
                        ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_GRADIENT,
                        ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_PATTERN,
                        ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_PATTERNFORECOLOR,
                        ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_PATTERNBACKCOLOR,
                        ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_DEFAULTLIBRARY,
                        ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_IMAGEIMAGESTRECH,
                        ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_VECTORIMAGESTRECH,
                        ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_DEFAULTLIBESTRECH,
                        ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_PROJECTFIND,
                        ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_FIND,
                        ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_VECTOR_PROJECTFIND,
                        ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_VECTOR_FIND,
                        ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_GIF_PROJECTFIND,
                        ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_GIF_FIND,
                        ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_GIF_EDIT,
                        ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_DEFALUTLIB,
                        ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_PART_PROJECTFIND,
                        ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_PART_FIND,
                        ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_BASESHAPEFRAMECOLOR,
                        ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_BASESHAPEFLATECOLOR,
                        ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_BASESHAPETYPE,
                        ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_MASK_GROUPBOX,
                        ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_MASK_TYPE,
                        ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_MASK_PATTERN,
                        ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_BLINK_GROUPBOX,
                        ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_BLINK_USEED,
                        ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_BLINK_SPEED
                        );
                    // Edits the background list entry by entry under those labels; each change
                    // repaints the preview.
                    Fill_UserControl.LoadArray(Pdata, DrawData.GraphicLayer.Background, statelist.ToArray());
                    Fill_UserControl.EventPropertyChanged = (e) =>
                    {
                        IMGPreview.Refresh();
                    };
                    MainStackPanel.Children.Add(Fill_UserControl);

                    UserLineSetting Line_UserControl = new UserLineSetting();
                    Line_UserControl.Margin = new Thickness(0, 24, 0, 0);
                    RefControlSetting.LineSetting(DrawDataRefs, Pdata.TargetMachine, Line_UserControl,
                        ReferenceFileFunc.GRAPHICWORDMEG_BACK_FREAME_GROUPBOX,
                        ReferenceFileFunc.GRAPHICWORDMEG_BACK_FREAME_USELINE,
                        ReferenceFileFunc.GRAPHICWORDMEG_BACK_FREAME_COLOR,
                        ReferenceFileFunc.GRAPHICWORDMEG_BACK_FREAME_THICKNESS,
                        ReferenceFileFunc.GRAPHICWORDMEG_BACK_FREAME_DASH,
                        ReferenceFileFunc.GRAPHICWORDMEG_BACK_FREAME_LINESTYLE,
                        ReferenceFileFunc.GRAPHICWORDMEG_BACK_FREAME_BLINK_GROUPBOX,
                        ReferenceFileFunc.GRAPHICWORDMEG_BACK_FREAME_BLINK_USEED,
                        ReferenceFileFunc.GRAPHICWORDMEG_BACK_FREAME_BLINK_SPEED

                        );
                    // The line editor shows its use-frame checkbox with a caption from the
                    // resources. It edits the outline list under the same state labels and, like
                    // the fill editor, repaints the preview after each change.
                    Line_UserControl.IsUseLineShow = true;
                    Line_UserControl.IsUseCharTitle = Module.GetAppResource("__SYS_1905", "프레임 사용", "", "", "");
                    Line_UserControl.SETLineList(DrawData.GraphicLayer.OutLine,Pdata, statelist.ToArray());
                    Line_UserControl.EventPropertyChanged = (exx) =>
                    {
                        IMGPreview.Refresh();
                    };
                    MainStackPanel.Children.Add(Line_UserControl);

                    Menu2.Child = MainStackPanel;
                }
                else if (pos == PROJECTDEFINE.ObjectTab_CHAR)
                {
                    UIControlFunc.IsShowUserControl(Menu3, ref ShowUserControl);
                    if (Menu3.Child != null)
                        Menu3.Child = null;

                    // Labels come from the character list's own count, which the base tab keeps
                    // equal to the background count.
                    List<string> statelist = new List<string>();
                    string state = Module.GetAppResource("__SYS_0132", "상태", "", "", "");
                    statelist.Add(Module.GetAppResource("__SYS_0752", "기본값", "", "", ""));
                    for (int i = 1; i < DrawData.GraphicLayer.Char.Count; i++)
                        statelist.Add(state + i.ToString());

                    UserCharSetting Char_UserControl = new UserCharSetting();
                    UIControlFunc.UserControlSET(Char_UserControl);
                    RefControlSetting.CharSetting(DrawDataRefs, Pdata.TargetMachine, Char_UserControl,
                        ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_USEED,
                        ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_FONTTYPE,
                        ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_VETOR_DATATYPE,
                        ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_VETOR_FONTNAME,
                        ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_VETOR_FONTSIZE,
                        ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_VETOR_FONTHSTRECH,
                        ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_VETOR_FONTFORECOLOR,
                        ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_VETOR_FONTBACKCOLOR,
                        ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_VETOR_HORI,
                        ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_VETOR_VERTI,
                        ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_VETOR_BOLD,
                        ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_VETOR_FONTITALIC,
                        ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_VETOR_STRIKETHOUGHT,
                        ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_VETOR_UNDERLINE,
                        ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_VETOR_MARGIN,
                        ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_BITMAP_DATATYPE,
                        ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_BITMAP_FONTNAME,
                        ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_BITMAP_FONTSIZEX,
                        ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_BITMAP_FONTSIZEY,
                        ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_BITMAP_FONTFORECOLOR,
                        ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                        ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_BITMAP_HORI,
                        ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_BITMAP_VERTI,
                        ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                        ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                        ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_BITMAP_MARGIN,
                        ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_BLINK_GROUPBOX,
                        ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_BLINK_USEED,
                        ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_BLINK_SPEED
                        );
                    // Offers vector and bitmap fonts for each state's character setting and
                    // repaints the preview on every change.
                    Char_UserControl.SETCharList(Pdata, DrawData.GraphicLayer.Char, new List<CharDataType> { CharDataType.Vector, CharDataType.Bitmap }, statelist.ToArray());
                    Char_UserControl.EventPropertyChanged = (exx) => { IMGPreview.Refresh(); };
                    Menu3.Child = Char_UserControl;
                }
                else if (pos == PROJECTDEFINE.ObjectTab_SECURITY)
                {
                    // The security, interlock, offset, script and effect panels are built once and
                    // reused, since none of them reads the layer count.
                    UIControlFunc.IsShowUserControl(Menu_SECURITY, ref ShowUserControl);
                    if (Menu_SECURITY.Child == null)
                    {
                        UserCommonSetting Auth_UserControl = new UserCommonSetting();
                        UIControlFunc.UserControlSET(Auth_UserControl);
                        RefControlSetting.Security_Auth(DrawDataRefs, Pdata.TargetMachine, Auth_UserControl, ReferenceFileFunc.GRAPHICWORDMEG_OBJECTAUTH_GROUPBOX,
                                ReferenceFileFunc.GRAPHICWORDMEG_OBJECTAUTH_RANK,
                                ReferenceFileFunc.GRAPHICWORDMEG_OBJECTAUTH_ONLYONECHECK,
                                ReferenceFileFunc.GRAPHICWORDMEG_OBJECTAUTH_USESAVEHIDE,
                                ReferenceFileFunc.GRAPHICWORDMEG_OBJECTAUTH_USENOAUTHWINDOW,
                                ReferenceFileFunc.GRAPHICWORDMEG_OBJECTAUTH_NOAUTHWINDOWID,
                                ReferenceFileFunc.GRAPHICWORDMEG_OBJECTAUTH_NOAUTHWINDOWIDBUTTON
                            );
                        // Only the authority view of the shared common settings is shown here. OK
                        // later checks the no-authority window id entered on this tab.
                        Auth_UserControl.Load(Pdata, DrawData.Common, new List<UserCommonSetting.CommonSettingViews> { UserCommonSetting.CommonSettingViews.Auth });
                        Menu_SECURITY.Child = Auth_UserControl;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_INTERLOCK)
                {
                    UIControlFunc.IsShowUserControl(Menu_INTERLOCK, ref ShowUserControl);
                    if (Menu_INTERLOCK.Child == null)
                    {
                        UserCommonSetting Visble_UserControl = new UserCommonSetting();
                        UIControlFunc.UserControlSET(Visble_UserControl);
                        RefControlSetting.interLock_Display(DrawDataRefs, Pdata.TargetMachine, Visble_UserControl,
                                ReferenceFileFunc.GRAPHICWORDMEG_INTERLOCK_DISPLAY_GROUPBOX,
                                ReferenceFileFunc.GRAPHICWORDMEG_INTERLOCK_DISPLAY_USECONDITION,
                                ReferenceFileFunc.GRAPHICWORDMEG_INTERLOCK_DISPLAY_TRANSTYPE,
                                ReferenceFileFunc.GRAPHICWORDMEG_INTERLOCK_DISPLAY_BITNUMBER,
                                ReferenceFileFunc.GRAPHICWORDMEG_INTERLOCK_DISPLAY_AREANUMBER
                            );
                        // The interlock editor gets the message's address as its default word area
                        // before loading the visibility view of the common settings.
                        Visble_UserControl.WordAreaDefaultData = DrawData.Address;
                        Visble_UserControl.Load(Pdata, DrawData.Common, new List<UserCommonSetting.CommonSettingViews> { UserCommonSetting.CommonSettingViews.Visble});
                        Menu_INTERLOCK.Child = Visble_UserControl;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_OFFSET)
                {
                    UIControlFunc.IsShowUserControl(Menu_OFFSET, ref ShowUserControl);
                    if (Menu_OFFSET.Child == null)
                    {
                        UserCommonSetting Offset_UserControl = new UserCommonSetting();
                        UIControlFunc.UserControlSET(Offset_UserControl);
                        RefControlSetting.Offset_Setting(DrawDataRefs, Pdata.TargetMachine, Offset_UserControl,
                                ReferenceFileFunc.GRAPHICWORDMEG_OFFSET_GROUPBOX,
                                ReferenceFileFunc.GRAPHICWORDMEG_OFFSET_USEOFFSET
                            );
                        // Offset view of the same common settings object that the security and
                        // interlock tabs edit.
                        Offset_UserControl.Load(Pdata, DrawData.Common, new List<UserCommonSetting.CommonSettingViews> { UserCommonSetting.CommonSettingViews.Offset });
                        Menu_OFFSET.Child = Offset_UserControl;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_SCRIPT)
                {
                    UIControlFunc.IsShowUserControl(Menu_SCRIPT, ref ShowUserControl);
                    if (Menu_SCRIPT.Child == null)
                    {
                        UserScriptSetting Script_UserControl = new UserScriptSetting();
                        UIControlFunc.UserControlSET(Script_UserControl);
                        // The input and output script fields are configured separately from their
                        // own reference entries before Load binds both to the common settings.
                        RefControlSetting.Script_Input(DrawDataRefs, Pdata.TargetMachine, Script_UserControl,
                                ReferenceFileFunc.GRAPHICWORDMEG_SCRIPT_INPUT_GROUPBOX,
                                ReferenceFileFunc.GRAPHICWORDMEG_SCRIPT_INPUT_USE
                            );
                        RefControlSetting.Script_Output(DrawDataRefs, Pdata.TargetMachine, Script_UserControl,
                                ReferenceFileFunc.GRAPHICWORDMEG_SCRIPT_OUTPUT_GROUPBOX,
                                ReferenceFileFunc.GRAPHICWORDMEG_SCRIPT_OUTPUT_USE
                            );

                        Script_UserControl.Load(Pdata, DrawData.Common);
                        Menu_SCRIPT.Child = Script_UserControl;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_COMMOMEFFECT)
                {
                    UIControlFunc.IsShowUserControl(Menu5, ref ShowUserControl);
                    if (Menu5.Child == null)
                    {
                        UserCommEffectSet effect = new UserCommEffectSet();                       
                        UIControlFunc.UserControlSET(effect);
                        RefControlSetting.CommonEffectSetting(DrawDataRefs, Pdata.TargetMachine, effect,
                            ReferenceFileFunc.GRAPHICWORDMEG_COMMEFFECT_SHADOW_USED,
                            ReferenceFileFunc.GRAPHICWORDMEG_COMMEFFECT_SHADOW_GROUPBOX,
                            ReferenceFileFunc.GRAPHICWORDMEG_COMMEFFECT_SHADOW_COLOR,
                            ReferenceFileFunc.GRAPHICWORDMEG_COMMEFFECT_SHADOW_DISTANCE,
                            ReferenceFileFunc.GRAPHICWORDMEG_COMMEFFECT_SHADOW_DIRECT,
                            ReferenceFileFunc.GRAPHICWORDMEG_COMMEFFECT_BLINK_GROUPBOX,
                            ReferenceFileFunc.GRAPHICWORDMEG_COMMEFFECT_BLINK_USEED,
                            ReferenceFileFunc.GRAPHICWORDMEG_COMMEFFECT_BLINK_SPEED
                            );
                        // The effect editor works on the layer's figure effects, and its changes
                        // repaint the preview.
                        effect.Load(DrawData.GraphicLayer.FigureEffects, Pdata);
                        effect.EventPropertyChanged = (exx) => { IMGPreview.Refresh(); };
                        Menu5.Child = effect;
                    }
                }
            };
            // The select handler above is already assigned when Load is given the base tab as the
            // starting tab.
            TabTreeItems.Load(tablist, PROJECTDEFINE.ObjectTab_BASE);

            // Each tab and the two groups get their reference entry, looked up by name, in the
            // same way the editors get theirs.
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICWORDMEG_TAB_BASE), PROJECTDEFINE.ObjectTab_BASE);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICWORDMEG_TAB_DIAPLY), PROJECTDEFINE.ObjectTab_DISPLAY);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICWORDMEG_TAB_CHAR), PROJECTDEFINE.ObjectTab_CHAR);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICWORDMEG_TAB_SECURITY), PROJECTDEFINE.ObjectTab_SECURITY);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICWORDMEG_TAB_INTERLOCK), PROJECTDEFINE.ObjectTab_INTERLOCK);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICWORDMEG_TAB_OFFSET), PROJECTDEFINE.ObjectTab_OFFSET);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICWORDMEG_TAB_SCRIPT), PROJECTDEFINE.ObjectTab_SCRIPT);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICWORDMEG_TAB_COMMOMEFFECT), PROJECTDEFINE.ObjectTab_COMMOMEFFECT);

            TabTreeItems.SETDefaultControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICWORDMEG_GROUP_BASE));
            TabTreeItems.SETExpanderControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICWORDMEG_GROUP_EXPANDER));

            // Screen extent used for clamping; a vertical screen swaps the target's resolution.
            // Example: an 800 by 480 target gives displayW 480 and displayH 800 when vertical.
            int displayW = 0, displayH = 0;
            if (Pdata.CommonSetting.AssistanceSetting.ScreenDirect == ScreenDirect.Vertical_Screen)
            {
                displayW = Pdata.TargetMachine.ResolutionsHeight;
                displayH = Pdata.TargetMachine.ResolutionsWidth;
            }
            else
            {
                displayW = Pdata.TargetMachine.ResolutionsWidth;
                displayH = Pdata.TargetMachine.ResolutionsHeight;
            }
            // The points hold the inclusive top-left and bottom-right corners, so width and height
            // add one. Example: (10, 20) and (109, 59) give X 10, Y 20, width 100 and height 40.
            // With fewer than two points the fields keep their own values.
            if (DrawDataEx.Points.Count >= 2)
            {
                System.Windows.Point TagPosData = DrawDataEx.Points[0];
                System.Windows.Point TagPosData2 = DrawDataEx.Points[1];
                TabTreeItems.SetPointX(TagPosData.X.ToString(), displayW);
                TabTreeItems.SetPointY(TagPosData.Y.ToString(), displayH);
                TabTreeItems.SetWidth((TagPosData2.X.ToInteger() - TagPosData.X.ToInteger() + 1).ToString());
                TabTreeItems.SetHeight((TagPosData2.Y.ToInteger() - TagPosData.Y.ToInteger() + 1).ToString());
            }

            // The values 0, 1 and 2 are what ButtonClickEvent receives below as the button index.
            List<NameValue> combo1list = new List<NameValue>();
            combo1list.Add(new NameValue(Module.GetAppResource("__SYS_0097", "확인", "", "", ""), 0));
            combo1list.Add(new NameValue(Module.GetAppResource("__SYS_0098", "취소", "", "", ""), 1));
            combo1list.Add(new NameValue(Module.GetAppResource("__SYS_0389", "도움말", "", "", ""), 2));

            Buttons.Load(combo1list);
            Buttons.ButtonClickEvent = (btnindex) =>
            {
                // OK. If the security tab asks for a window on missing authority, that window id
                // must exist as an open-window screen. Otherwise a message is shown, the security
                // tab is selected, and the dialog stays open with nothing written.
                if (btnindex == 0)// 확인
                {
                    if (DrawData.Common.CMAuth != null)
                    {
                        if (DrawData.Common.CMAuth.UseNoAuthWindow)
                        {
                            if (!ScreenFunc.ScreenNoExist(Pdata, DrawData.Common.CMAuth.NoAuthWindowID, ScreenType.OpenWindows))
                            {
                                MessageBoxEx.Show(Module.GetAppResource("__SYS_1904", "권한 없음시 창번호가 윈도우 화면에 존재 하지 않습니다.", "", "", ""),
                                    MessageBoxButton.OK, MessageBoxImage.Hand);
                                TabTreeItems.SETSelect(PROJECTDEFINE.ObjectTab_SECURITY);
                                return;
                            }
                        }
                    }
                    // Clamp the entered rectangle to the screen: size first, then position, and
                    // then the position is pulled back so the whole item fits. Example: with
                    // displayW 800, an item 300 wide at X 600 moves to X 500, so its right edge is
                    // 799.
                    double TagPosX1 = TabTreeItems.GetPointX();
                    double TagPosY1 = TabTreeItems.GetPointY();
                    double itemwidth = TabTreeItems.GetWidth();
                    double itemHeighit = TabTreeItems.GetHeight();
                    if (itemwidth > displayW)
                        itemwidth = displayW;
                    if (itemHeighit > displayH)
                        itemHeighit = displayH;
                    if (TagPosX1 > displayW)
                        TagPosX1 = displayW;
                    if (TagPosY1 > displayH)
                        TagPosY1 = displayH;
                    if (TagPosX1 > displayW - itemwidth)
                    {
                        // Falls back to 0 when the item is wider than the screen.
                        if (displayW - itemwidth < 0)
                            TagPosX1 = 0;
                        else
                            TagPosX1 = displayW - itemwidth;
                    }
                    if (TagPosY1 > displayH - itemHeighit)
                    {
                        if (displayH - itemHeighit < 0)
                            TagPosY1 = 0;
                        else
                            TagPosY1 = displayH - itemHeighit;
                    }
                    // The second corner is inclusive, which undoes the plus one used when the
                    // fields were filled: X 500 with width 300 gives 799.
                    System.Windows.Point TagPos1 = new System.Windows.Point(TagPosX1, TagPosY1);
                    System.Windows.Point TagPos2 = new System.Windows.Point(itemwidth + TagPosX1 - 1, itemHeighit + TagPosY1 - 1);
                    // Both corners are replaced in place and any further points are kept; this
                    // needs at least two points in the list.
                    DrawDataEx.Points.RemoveAt(0);
                    DrawDataEx.Points.Insert(0, TagPos1);
                    DrawDataEx.Points.RemoveAt(1);
                    DrawDataEx.Points.Insert(1, TagPos2);
                    // Applies the new corners to the object, then clears the panel selection
                    // before closing with a true result.
                    DrawDataEx.TransMoveSize(DrawDataEx.Points, DrawDataEx.isParentGroup, GroupTypes.None, true);
                    DrawPannel.SelectAllNone(true);
                    this.DialogResult = true;
                    this.Close();
                }
                else if (btnindex == 1) // 취소
                {
                    // Cancel restores the snapshot taken in DrawLoad; the Closed handler restores
                    // it again when the result is false.
                    DrawData.SaveTempRestore();
                    this.DialogResult = false;
                    this.Close();
                }
                else if (btnindex == 2)
                {
                    // Opens the help topic for this object type without closing the dialog.
                    main.LoadDirectHelp("6.Message_Word", MainWindow.HelpTypes.Object);
                }
            };
            // Preview setup: a clipped canvas painted by IMGPreview_LowPaint and placed in the tab
            // tree in multi-state mode.
            DrawDataExPreview = new GraphicWordMegEx();
            IMGPreview.Margin = new Thickness(3);
            IMGPreview.LowPaint += IMGPreview_LowPaint;
            IMGPreview.ClipToBounds = true;
            IMGPreview.SnapsToDevicePixels = true;
            TabTreeItems.Preview(LibrarySolution.WindowsTabTreeview.PreviewMode.MultiState, IMGPreview);
            // Gives the tab tree the highest layer index, which is the number of states beyond the
            // default; the state-counter callback repeats this after each change.
            TabTreeItems.RefreshPos(DrawData.GraphicLayer.Background.Count - 1);
            // Choosing a state in the preview stores its index and repaints the canvas.
            TabTreeItems.PreviewPosChangeEvent = (Pos) => {
                PreviewPos = Pos;
                IMGPreview.Refresh();
            };
        }
        /// <summary>
        /// Draws DrawData through the renderer object for the state at PreviewPos, into the canvas
        /// rectangle inset by half the margin on each side.
        /// </summary>
        void IMGPreview_LowPaint(sydetro.Wpf.Graph.ImageCanvas.DrawOnRender e)
        {
			DrawDataExPreview.OnRenderDrawingPreview(IMGPreview, DrawData, Pdata, e.gr, new Rect(PreviewMargin / 2, PreviewMargin / 2, IMGPreview.ActualWidth - PreviewMargin, IMGPreview.ActualHeight - PreviewMargin), PreviewPos, true);
        }

        /// <summary>
        /// Runs after the window has closed. A false dialog result rolls the settings back to the
        /// DrawLoad snapshot, which covers the cancel button and any other close that leaves the
        /// result false.
        /// </summary>
        void CustomWindows_Closed(object sender, EventArgs e)
        {
            if (this.DialogResult == false)
            {
                DrawData.SaveTempRestore();
            }
        }
    }
}
