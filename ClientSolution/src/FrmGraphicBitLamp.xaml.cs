/*
 * Edits a bit-lamp drawing object in a tabbed property window and writes the geometry back to the
 * drawing panel. DrawLoad receives the panel, the extended object and the reference settings,
 * calls SaveTempData on DrawData, and hooks the Loaded handler. That handler registers the tabs,
 * fills the position and size fields from the object's first two points, and wires the OK, Cancel
 * and Help buttons and two live preview canvases. Each tab's editor is built the first time the
 * tab is selected and is loaded with a part of DrawData. OK fits the entered rectangle to the
 * target screen and moves the object, while Cancel, or a close that leaves DialogResult false,
 * calls SaveTempRestore.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.IO;
using System.Linq.Expressions;
using DevExpress.Xpf.Grid;

using LibrarySolution;
using GraphicDrawingPannelLibrary;
using sydetro;
using sydetro.Type;
using static sydetro.iasm;

namespace ClientSolution
{
    /// <summary>
    /// Interaction logic for FrmGraphicBitLamp.xaml
    /// </summary>
    public partial class FrmGraphicBitLamp : CustomWindows
    {
        /// <summary>
        /// Cast from PROJECTDEFINE.ClientMain when the field initializers run, which is before the
        /// constructor body, so the constructor can already pass it to FormInit.
        /// </summary>
        MainWindow Main = (MainWindow)PROJECTDEFINE.ClientMain;
        /// <summary>
        /// Starts as a fresh instance so that it is never null, and DrawLoad replaces it with the
        /// passed object's DrawData when one is given. Every tab editor, both previews and the save
        /// and restore calls work on this field.
        /// </summary>
        public GraphicBitLamp DrawData = new GraphicBitLamp();
        /// <summary>
        /// The object whose Points list holds the top-left and bottom-right corners. The Loaded
        /// handler reads these corners and the OK button rewrites them, so DrawLoad must supply a
        /// non-null object before the window loads.
        /// </summary>
        GraphicBitLampEx DrawDataEx;
        MainDraw DrawPannel;
        ProjectData Pdata;
        /// <summary>
        /// Reference settings keyed by string. Each RefControlSetting call and each GetRefInfo call
        /// looks entries up in this list by a ReferenceFileFunc key, and it stays null if DrawLoad
        /// is called without it.
        /// </summary>
        SortedList<string, ReferenceStruct> DrawDataRefs; //Reference File 기본리스트 불러오기
        
        /// <summary>
        /// Passed by ref to UIControlFunc.IsShowUserControl in every tab branch, so all the tabs
        /// share this single slot for the editor that is currently shown.
        /// </summary>
        FrameworkElement ShowUserControl = null;
   
        /// <summary>
        /// Canvas for the lamp's ON state. It is created at field initialization, so the editors'
        /// change callbacks can call Refresh on it even before its paint handler and margins are
        /// set at the end of the Loaded handler.
        /// </summary>
        sydetro.Wpf.Graph.ImageCanvas IMGPreviewON = new sydetro.Wpf.Graph.ImageCanvas();
        sydetro.Wpf.Graph.ImageCanvas IMGPreviewOFF = new sydetro.Wpf.Graph.ImageCanvas();
        /// <summary>
        /// Total inset in pixels around each preview drawing. Half of it offsets the drawing
        /// rectangle, and the full amount is taken from its width and height.
        /// </summary>
        double PreviewMargin = 10.0;
        /// <summary>
        /// Created in the Loaded handler and used only to call OnRenderDrawingPreview for both
        /// canvases. It is never placed on the drawing panel.
        /// </summary>
        GraphicBitLampEx DrawDataExPreview;

        /// <summary>
        /// Sets the labels for the default and expander groups and calls FormInit with the window
        /// title, a size of 800 by 740 and the main window. DrawLoad must still be called before
        /// the window is shown, because it subscribes the Loaded handler.
        /// </summary>
        public FrmGraphicBitLamp()
        {
            InitializeComponent();

            // Each GetAppResource call takes a resource key together with the Korean text for that
            // key.
            TabTreeItems.DefaultName = Module.GetAppResource("__SYS_0038", "기본"); //기본
            TabTreeItems.Expandername = Module.GetAppResource("__SYS_0614", "확장"); //확장

            FormInit(Module.GetAppResource("__SYS_0056", "비트램프"), new System.Windows.Size(800.0, 740.0), Main);
        }

        /// <summary>
        /// Stores the panel, the extended object and the reference list, and takes the project data
        /// from the panel's "project" tag. The two optional arguments default to null, but the
        /// Loaded handler dereferences DrawDataEx, so a caller that shows the window must pass a
        /// drawing object.
        /// </summary>
        public void DrawLoad(MainDraw m_DrawPannel, GraphicBitLampEx m_DrawData = null, SortedList<string, ReferenceStruct> m_DrawDataRefs = null)
        {
            DrawDataEx = m_DrawData;
            DrawPannel = m_DrawPannel;
            // Pdata supplies the target machine's resolution and screen settings, which every tab
            // editor and the OK bounds check rely on.
            Pdata = (ProjectData)DrawPannel.GetTag("project");
            DrawDataRefs = m_DrawDataRefs;
            // When no object is passed, DrawData keeps the blank instance created by its field
            // initializer.
            if (m_DrawData != null) DrawData = m_DrawData.DrawData;
            // Runs before any editor exists, so whatever it records reflects the object as it was
            // before the dialog. The Cancel button and the Closed handler later call
            // SaveTempRestore on the same DrawData.
            DrawData.SaveTempData();
            // The tab tree, buttons and previews are set up only when the window actually loads,
            // after DrawLoad has already filled the fields.
            this.Loaded += FrmLineSetting_Loaded;
        }

        /// <summary>
        /// The screen size in drawing coordinates, set in the Loaded handler and read later by the
        /// OK button to fit the rectangle. Both are reset to 0 before they are filled.
        /// </summary>
        int displayW = 0, displayH = 0;
        /// <summary>
        /// Builds the whole dialog in one pass. It registers the eight tabs and their lazy-building
        /// callback, applies reference settings to the tab tree, seeds the geometry fields, wires
        /// the buttons and attaches the preview painters.
        /// </summary>
        private void FrmLineSetting_Loaded(object sender, RoutedEventArgs ex)
        {
            // Each entry pairs a PROJECTDEFINE tab id with a caption and two icon names. The same
            // ids select the branch in the selection callback below.
            List<TabTreeItem> items = new List<TabTreeItem>();
            items.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_BASE, Module.GetAppResource("__SYS_0038", "기본"), "SET_TAB_BASE.png", true, "SET_TAB_BASE_2.png"));
            items.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_DISPLAY, Module.GetAppResource("__SYS_0598", "표시"), "SET_TAB_DISP.png", true, "SET_TAB_DISP_2.png"));
            items.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_CHAR, Module.GetAppResource("__SYS_0600", "문자"), "SET_TAB_CHAR.png", true, "SET_TAB_CHAR_2.png"));
            items.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_SECURITY, Module.GetAppResource("__SYS_0601", "보안"), "SET_TAB_SECURITY.png", false, "SET_TAB_SECURITY_2.png"));
            items.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_INTERLOCK, Module.GetAppResource("__SYS_0602", "인터락"), "SET_TAB_INTERLOCK.png", false, "SET_TAB_INTERLOCK_2.png"));
            items.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_OFFSET, Module.GetAppResource("__SYS_0603", "옵셋"), "SET_TAB_OFFSET.png", false, "SET_TAB_OFFSET_2.png"));
            items.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_SCRIPT, Module.GetAppResource("__SYS_0183", "스크립트"), "SET_TAB_SCRIPT.png", false, "SET_TAB_SCRIPT_2.png"));
            items.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_COMMOMEFFECT, Module.GetAppResource("__SYS_0604", "공통효과"), "SET_TAB_COMMOM.png", false, "SET_TAB_COMMOM_2.png"));

            // Runs on every tab selection and receives the chosen tab id. In each branch,
            // IsShowUserControl is called first with the tab's host panel, and the editor is built
            // only when that panel has no Child yet. A later visit to the tab therefore reuses the
            // editor and its edited state instead of creating a new one.
            TabTreeItems.TabItemSelectEvent = (pos) =>
            {
                // The base tab stacks a name and description editor above an address editor, and
                // neither of them refreshes the previews.
                if (pos == PROJECTDEFINE.ObjectTab_BASE)
                {
                    // The host panel and the shared ShowUserControl slot go in before the null
                    // check, so this call happens on every visit, not just the first one.
                    UIControlFunc.IsShowUserControl(Menu1, ref ShowUserControl);
                    if (Menu1.Child == null)
                    {
                        StackPanel sp1 = new StackPanel();
                        UIControlFunc.UserControlSET(sp1);
                        sp1.Orientation = System.Windows.Controls.Orientation.Vertical; //수직으로
                        {
                            // Loaded with DrawData.GraphicLayer, so it edits the layer's naming
                            // data in place rather than a copy held by this form.
                            UserNameDesc uc1 = new UserNameDesc();
                            uc1.Load(this.DrawData.GraphicLayer);
                            sp1.Children.Add(uc1);

                            UserAdrressDataSettingWithTitle uc2 = new UserAdrressDataSettingWithTitle();
                            uc2.Margin = new System.Windows.Thickness(0.0, 24.0, 0.0, 0.0);
                            // The address editor is limited to the Bit device code area only,
                            // matching a lamp that follows a single bit.
                            uc2.Load(Pdata, DrawData.Address, new List<DeviceCodeArea>() { DeviceCodeArea.Bit });
                            sp1.Children.Add(uc2);
                        }
                        Menu1.Child = sp1;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_DISPLAY)
                {
                    // The display tab holds a double fill editor and a double line editor, one
                    // side for OFF and one for ON, both bound to the graphic layer.
                    UIControlFunc.IsShowUserControl(Menu2, ref ShowUserControl);
                    if (Menu2.Child == null)
                    {
                        StackPanel sp1 = new StackPanel();
                        UIControlFunc.UserControlSET(sp1);
                        {
                            UserDoubleFillSetting uc1 = new UserDoubleFillSetting();
                            // The boolean selects the side of the double editor: false applies the
                            // OFF_BACK_FILL reference keys here, and the next call applies the ON
                            // keys with true. Both calls are made before uc1.Load.
                            RefControlSetting.FillSetting(DrawDataRefs, Pdata.TargetMachine, false, uc1,
                                ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FILL_GROUPBOX,
                                ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FILL_TYPE,
                                ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FILL_SOLIDFILL,
                                ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FILL_GRADIENT,
                                ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FILL_PATTERN,
                                ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FILL_PATTERNFORECOLOR,
                                ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FILL_PATTERNBACKCOLOR,
                                ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FILL_DEFAULTLIBRARY,
                                ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FILL_IMAGEIMAGESTRECH,
                                ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FILL_VECTORIMAGESTRECH,
                                ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FILL_DEFAULTLIBESTRECH,
                                ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FILL_PROJECTFIND,
                                ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FILL_FIND,
                                ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FILL_VECTOR_PROJECTFIND,
                                ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FILL_VECTOR_FIND,
                                ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FILL_GIF_PROJECTFIND,
                                ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FILL_GIF_FIND,
                                ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FILL_GIF_EDIT,
                                ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FILL_DEFALUTLIB,
                                ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FILL_PART_PROJECTFIND,
                                ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FILL_PART_FIND,
                                ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FILL_BASESHAPEFRAMECOLOR,
                                ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FILL_BASESHAPEFLATECOLOR,
                                ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FILL_BASESHAPETYPE,
                                ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FILL_MASK_GROUPBOX,
                                ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FILL_MASK_TYPE,
                                ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FILL_MASK_PATTERN,
                                ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FILL_BLINK_GROUPBOX,
                                ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FILL_BLINK_USEED,
                                ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FILL_BLINK_SPEED);
                            // Same key list as the OFF call, with ON in place of OFF and the flag
                            // set to true.
                            RefControlSetting.FillSetting(DrawDataRefs, Pdata.TargetMachine, true, uc1,
                                ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FILL_GROUPBOX,
                                ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FILL_TYPE,
                                ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FILL_SOLIDFILL,
                                ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FILL_GRADIENT,
                                ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FILL_PATTERN,
                                ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FILL_PATTERNFORECOLOR,
                                ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FILL_PATTERNBACKCOLOR,
                                ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FILL_DEFAULTLIBRARY,
                                ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FILL_IMAGEIMAGESTRECH,
                                ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FILL_VECTORIMAGESTRECH,
                                ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FILL_DEFAULTLIBESTRECH,
                                ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FILL_PROJECTFIND,
                                ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FILL_FIND,
                                ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FILL_VECTOR_PROJECTFIND,
                                ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FILL_VECTOR_FIND,
                                ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FILL_GIF_PROJECTFIND,
                                ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FILL_GIF_FIND,
                                ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FILL_GIF_EDIT,
                                ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FILL_DEFALUTLIB,
                                ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FILL_PART_PROJECTFIND,
                                ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FILL_PART_FIND,
                                ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FILL_BASESHAPEFRAMECOLOR,
                                ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FILL_BASESHAPEFLATECOLOR,
                                ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FILL_BASESHAPETYPE,
                                ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FILL_MASK_GROUPBOX,
                                ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FILL_MASK_TYPE,
                                ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FILL_MASK_PATTERN,
                                ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FILL_BLINK_GROUPBOX,
                                ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FILL_BLINK_USEED,
                                ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FILL_BLINK_SPEED);
                            // Both the fill sides edit GraphicLayer.Background, while the OFF and
                            // ON difference lives in the reference keys passed above.
                            uc1.Load(Pdata, this.DrawData.GraphicLayer.Background);
                            // Any fill change repaints both canvases, since either state's look
                            // may have changed.
                            uc1.EventPropertyChanged = (e) =>
                            {
                                IMGPreviewON.Refresh();
                                IMGPreviewOFF.Refresh();
                            };
                            sp1.Children.Add(uc1);

                            // The 24-pixel top margin separates the line editor from the fill
                            // editor above it in the stack.
                            UserDoubleLineSetting uc2 = new UserDoubleLineSetting();
                            uc2.Margin = new System.Windows.Thickness(0.0, 24.0, 0.0, 0.0);
                            RefControlSetting.LineSetting(DrawDataRefs, Pdata.TargetMachine, false, uc2,
                                ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FREAME_GROUPBOX,
                                ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FREAME_USELINE,
                                ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FREAME_COLOR,
                                ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FREAME_THICKNESS,
                                ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FREAME_DASH,
                                ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FREAME_LINESTYLE,
                                ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FREAME_BLINK_GROUPBOX,
                                ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FREAME_BLINK_USEED,
                                ReferenceFileFunc.GRAPHICBITLAMP_OFF_BACK_FREAME_BLINK_SPEED);
                            RefControlSetting.LineSetting(DrawDataRefs, Pdata.TargetMachine, true, uc2,
                                ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FREAME_GROUPBOX,
                                ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FREAME_USELINE,
                                ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FREAME_COLOR,
                                ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FREAME_THICKNESS,
                                ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FREAME_DASH,
                                ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FREAME_LINESTYLE,
                                ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FREAME_BLINK_GROUPBOX,
                                ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FREAME_BLINK_USEED,
                                ReferenceFileFunc.GRAPHICBITLAMP_ON_BACK_FREAME_BLINK_SPEED);
                            // The frame settings for both states are bound to
                            // GraphicLayer.OutLine, and the reference calls above use the FREAME
                            // keys for OFF and then for ON.
                            uc2.Load(Pdata, this.DrawData.GraphicLayer.OutLine);
                            uc2.EventPropertyChanged = (e) =>
                            {
                                IMGPreviewON.Refresh();
                                IMGPreviewOFF.Refresh();
                            };
                            sp1.Children.Add(uc2);
                        }
                        Menu2.Child = sp1;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_CHAR)
                {
                    // The character tab uses the editor itself as the panel child, with no
                    // StackPanel around it.
                    UIControlFunc.IsShowUserControl(Menu3, ref ShowUserControl);
                    if (Menu3.Child == null)
                    {
                        // Receives two batches of reference keys, vector-font and then
                        // bitmap-font, plus the blink keys. The OFF batch is applied with false
                        // and the ON batch with true.
                        UserDoubleCharSetting uc1 = new UserDoubleCharSetting();
                        UIControlFunc.UserControlSET(uc1);
                        // This argument order must match what CharSetting expects: use flag, font
                        // type, the vector group, the bitmap group, and then the blink group box,
                        // use flag and speed.
                        RefControlSetting.CharSetting(DrawDataRefs, Pdata.TargetMachine, false, uc1,
                            ReferenceFileFunc.GRAPHICBITLAMP_OFF_CHAR_BASE_USEED,
                            ReferenceFileFunc.GRAPHICBITLAMP_OFF_CHAR_BASE_FONTTYPE,
                            ReferenceFileFunc.GRAPHICBITLAMP_OFF_CHAR_BASE_VETOR_DATATYPE,
                            ReferenceFileFunc.GRAPHICBITLAMP_OFF_CHAR_BASE_VETOR_FONTNAME,
                            ReferenceFileFunc.GRAPHICBITLAMP_OFF_CHAR_BASE_VETOR_FONTSIZE,
                            ReferenceFileFunc.GRAPHICBITLAMP_OFF_CHAR_BASE_VETOR_FONTHSTRECH,
                            ReferenceFileFunc.GRAPHICBITLAMP_OFF_CHAR_BASE_VETOR_FONTFORECOLOR,
                            ReferenceFileFunc.GRAPHICBITLAMP_OFF_CHAR_BASE_VETOR_FONTBACKCOLOR,
                            ReferenceFileFunc.GRAPHICBITLAMP_OFF_CHAR_BASE_VETOR_HORI,
                            ReferenceFileFunc.GRAPHICBITLAMP_OFF_CHAR_BASE_VETOR_VERTI,
                            ReferenceFileFunc.GRAPHICBITLAMP_OFF_CHAR_BASE_VETOR_BOLD,
                            ReferenceFileFunc.GRAPHICBITLAMP_OFF_CHAR_BASE_VETOR_FONTITALIC,
                            ReferenceFileFunc.GRAPHICBITLAMP_OFF_CHAR_BASE_VETOR_STRIKETHOUGHT,
                            ReferenceFileFunc.GRAPHICBITLAMP_OFF_CHAR_BASE_VETOR_UNDERLINE,
                            ReferenceFileFunc.GRAPHICBITLAMP_OFF_CHAR_BASE_VETOR_MARGIN,

                            ReferenceFileFunc.GRAPHICBITLAMP_OFF_CHAR_BASE_BITMAP_DATATYPE,
                            ReferenceFileFunc.GRAPHICBITLAMP_OFF_CHAR_BASE_BITMAP_FONTNAME,
                            ReferenceFileFunc.GRAPHICBITLAMP_OFF_CHAR_BASE_BITMAP_FONTSIZEX,
                            ReferenceFileFunc.GRAPHICBITLAMP_OFF_CHAR_BASE_BITMAP_FONTSIZEY,
                            ReferenceFileFunc.GRAPHICBITLAMP_OFF_CHAR_BASE_BITMAP_FONTFORECOLOR,
                            ReferenceFileFunc.GRAPHICBITLAMP_OFF_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                            ReferenceFileFunc.GRAPHICBITLAMP_OFF_CHAR_BASE_BITMAP_HORI,
                            ReferenceFileFunc.GRAPHICBITLAMP_OFF_CHAR_BASE_BITMAP_VERTI,
                            ReferenceFileFunc.GRAPHICBITLAMP_OFF_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                            ReferenceFileFunc.GRAPHICBITLAMP_OFF_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                            ReferenceFileFunc.GRAPHICBITLAMP_OFF_CHAR_BASE_BITMAP_MARGIN,
                            ReferenceFileFunc.GRAPHICBITLAMP_OFF_CHAR_BASE_BLINK_GROUPBOX,
                            ReferenceFileFunc.GRAPHICBITLAMP_OFF_CHAR_BASE_BLINK_USEED,
                            ReferenceFileFunc.GRAPHICBITLAMP_OFF_CHAR_BASE_BLINK_SPEED);
                        RefControlSetting.CharSetting(DrawDataRefs, Pdata.TargetMachine, true, uc1,
                            ReferenceFileFunc.GRAPHICBITLAMP_ON_CHAR_BASE_USEED,
                            ReferenceFileFunc.GRAPHICBITLAMP_ON_CHAR_BASE_FONTTYPE,
                            ReferenceFileFunc.GRAPHICBITLAMP_ON_CHAR_BASE_VETOR_DATATYPE,
                            ReferenceFileFunc.GRAPHICBITLAMP_ON_CHAR_BASE_VETOR_FONTNAME,
                            ReferenceFileFunc.GRAPHICBITLAMP_ON_CHAR_BASE_VETOR_FONTSIZE,
                            ReferenceFileFunc.GRAPHICBITLAMP_ON_CHAR_BASE_VETOR_FONTHSTRECH,
                            ReferenceFileFunc.GRAPHICBITLAMP_ON_CHAR_BASE_VETOR_FONTFORECOLOR,
                            ReferenceFileFunc.GRAPHICBITLAMP_ON_CHAR_BASE_VETOR_FONTBACKCOLOR,
                            ReferenceFileFunc.GRAPHICBITLAMP_ON_CHAR_BASE_VETOR_HORI,
                            ReferenceFileFunc.GRAPHICBITLAMP_ON_CHAR_BASE_VETOR_VERTI,
                            ReferenceFileFunc.GRAPHICBITLAMP_ON_CHAR_BASE_VETOR_BOLD,
                            ReferenceFileFunc.GRAPHICBITLAMP_ON_CHAR_BASE_VETOR_FONTITALIC,
                            ReferenceFileFunc.GRAPHICBITLAMP_ON_CHAR_BASE_VETOR_STRIKETHOUGHT,
                            ReferenceFileFunc.GRAPHICBITLAMP_ON_CHAR_BASE_VETOR_UNDERLINE,
                            ReferenceFileFunc.GRAPHICBITLAMP_ON_CHAR_BASE_VETOR_MARGIN,

                            ReferenceFileFunc.GRAPHICBITLAMP_ON_CHAR_BASE_BITMAP_DATATYPE,
                            ReferenceFileFunc.GRAPHICBITLAMP_ON_CHAR_BASE_BITMAP_FONTNAME,
                            ReferenceFileFunc.GRAPHICBITLAMP_ON_CHAR_BASE_BITMAP_FONTSIZEX,
                            ReferenceFileFunc.GRAPHICBITLAMP_ON_CHAR_BASE_BITMAP_FONTSIZEY,
                            ReferenceFileFunc.GRAPHICBITLAMP_ON_CHAR_BASE_BITMAP_FONTFORECOLOR,
                            ReferenceFileFunc.GRAPHICBITLAMP_ON_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                            ReferenceFileFunc.GRAPHICBITLAMP_ON_CHAR_BASE_BITMAP_HORI,
                            ReferenceFileFunc.GRAPHICBITLAMP_ON_CHAR_BASE_BITMAP_VERTI,
                            ReferenceFileFunc.GRAPHICBITLAMP_ON_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                            ReferenceFileFunc.GRAPHICBITLAMP_ON_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                            ReferenceFileFunc.GRAPHICBITLAMP_ON_CHAR_BASE_BITMAP_MARGIN,
                            ReferenceFileFunc.GRAPHICBITLAMP_ON_CHAR_BASE_BLINK_GROUPBOX,
                            ReferenceFileFunc.GRAPHICBITLAMP_ON_CHAR_BASE_BLINK_USEED,
                            ReferenceFileFunc.GRAPHICBITLAMP_ON_CHAR_BASE_BLINK_SPEED);

                        // Only the Vector and Bitmap character types are offered, and both states
                        // edit GraphicLayer.Char.
                        uc1.Load(Pdata, DrawData.GraphicLayer.Char, new List<CharDataType>() { CharDataType.Vector, CharDataType.Bitmap });
                        // Text edits repaint both previews, as the display editors do.
                        uc1.EventPropertyChanged = (e) =>
                        {
                            IMGPreviewON.Refresh();
                            IMGPreviewOFF.Refresh();
                        };
                        Menu3.Child = uc1;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_SECURITY)
                {
                    // The security, interlock and offset tabs each build a UserCommonSetting on
                    // DrawData.Common. Each one shows a single view and none of them refreshes the
                    // previews.
                    UIControlFunc.IsShowUserControl(Menu_SECURITY, ref ShowUserControl);
                    if (Menu_SECURITY.Child == null)
                    {
                        UserCommonSetting ut = new UserCommonSetting();
                        UIControlFunc.UserControlSET(ut);
                        {
                            RefControlSetting.Security_Auth(DrawDataRefs, Pdata.TargetMachine, ut,
                                ReferenceFileFunc.GRAPHICBITLAMP_OBJECTAUTH_GROUPBOX,
                                ReferenceFileFunc.GRAPHICBITLAMP_OBJECTAUTH_RANK,
                                ReferenceFileFunc.GRAPHICBITLAMP_OBJECTAUTH_ONLYONECHECK,
                                ReferenceFileFunc.GRAPHICBITLAMP_OBJECTAUTH_USESAVEHIDE,
                                ReferenceFileFunc.GRAPHICBITLAMP_OBJECTAUTH_USENOAUTHWINDOW,
                                ReferenceFileFunc.GRAPHICBITLAMP_OBJECTAUTH_NOAUTHWINDOWID,
                                ReferenceFileFunc.GRAPHICBITLAMP_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);
                            // Only the Auth view is shown here. The OK button later checks the
                            // CMAuth values edited in this view.
                            ut.Load(Pdata, DrawData.Common, new List<UserCommonSetting.CommonSettingViews>() { UserCommonSetting.CommonSettingViews.Auth });
                        }
                        Menu_SECURITY.Child = ut;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_INTERLOCK)
                {
                    // The interlock editor shows only the Visble view of DrawData.Common, with the
                    // condition, transition type, bit number and area number reference keys
                    // applied first.
                    UIControlFunc.IsShowUserControl(Menu_INTERLOCK, ref ShowUserControl);
                    if (Menu_INTERLOCK.Child == null)
                    {
                        UserCommonSetting ut = new UserCommonSetting();
                        UIControlFunc.UserControlSET(ut);
                        {
                            RefControlSetting.interLock_Display(DrawDataRefs, Pdata.TargetMachine, ut,
                                ReferenceFileFunc.GRAPHICBITLAMP_INTERLOCK_DISPLAY_GROUPBOX,
                                ReferenceFileFunc.GRAPHICBITLAMP_INTERLOCK_DISPLAY_USECONDITION,
                                ReferenceFileFunc.GRAPHICBITLAMP_INTERLOCK_DISPLAY_TRANSTYPE,
                                ReferenceFileFunc.GRAPHICBITLAMP_INTERLOCK_DISPLAY_BITNUMBER,
                                ReferenceFileFunc.GRAPHICBITLAMP_INTERLOCK_DISPLAY_AREANUMBER);
                            // Same common data as the security tab, but a different view list.
                            ut.Load(Pdata, DrawData.Common, new List<UserCommonSetting.CommonSettingViews>() { UserCommonSetting.CommonSettingViews.Visble });
                        }
                        Menu_INTERLOCK.Child = ut;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_OFFSET)
                {
                    // The offset reference covers only a group box and a use flag.
                    UIControlFunc.IsShowUserControl(Menu_OFFSET, ref ShowUserControl);
                    if (Menu_OFFSET.Child == null)
                    {
                        UserCommonSetting ut = new UserCommonSetting();
                        UIControlFunc.UserControlSET(ut);
                        {
                            RefControlSetting.Offset_Setting(DrawDataRefs, Pdata.TargetMachine, ut,
                                ReferenceFileFunc.GRAPHICBITLAMP_OFFSET_GROUPBOX,
                                ReferenceFileFunc.GRAPHICBITLAMP_OFFSET_USEOFFSET);
                            // The Offset view of the same DrawData.Common object.
                            ut.Load(Pdata, DrawData.Common, new List<UserCommonSetting.CommonSettingViews>() { UserCommonSetting.CommonSettingViews.Offset });
                        }
                        Menu_OFFSET.Child = ut;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_SCRIPT)
                {
                    // The script editor gets the input and output reference settings applied
                    // separately before it is loaded.
                    UIControlFunc.IsShowUserControl(Menu7, ref ShowUserControl);
                    if (Menu7.Child == null)
                    {
                        UserScriptSetting ut = new UserScriptSetting();
                        UIControlFunc.UserControlSET(ut);
                        {
                            // Script_Input and Script_Output each take a group box key and a use
                            // key, and both are applied before Load.
                            RefControlSetting.Script_Input(DrawDataRefs, Pdata.TargetMachine, ut,
                                ReferenceFileFunc.GRAPHICBITLAMP_SCRIPT_INPUT_GROUPBOX,
                                ReferenceFileFunc.GRAPHICBITLAMP_SCRIPT_INPUT_USE);
                            RefControlSetting.Script_Output(DrawDataRefs, Pdata.TargetMachine, ut,
                                ReferenceFileFunc.GRAPHICBITLAMP_SCRIPT_OUTPUT_GROUPBOX,
                                ReferenceFileFunc.GRAPHICBITLAMP_SCRIPT_OUTPUT_USE);
                            // This Load has no view list, unlike the three UserCommonSetting tabs
                            // above.
                            ut.Load(Pdata, DrawData.Common);
                        }
                        Menu7.Child = ut;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_COMMOMEFFECT)
                {
                    // The common effect tab edits shadow and blink settings on
                    // GraphicLayer.FigureEffects and refreshes both previews.
                    UIControlFunc.IsShowUserControl(Menu8, ref ShowUserControl);
                    if (Menu8.Child == null)
                    {
                        UserCommEffectSet ut = new UserCommEffectSet();
                        UIControlFunc.UserControlSET(ut);
                        {
                            // The shadow keys go in as used flag, group box, color, distance and
                            // direction, followed by the blink group box, used flag and speed.
                            RefControlSetting.CommonEffectSetting(DrawDataRefs, Pdata.TargetMachine, ut,
                                ReferenceFileFunc.GRAPHICBITLAMP_COMMEFFECT_SHADOW_USED,
                                ReferenceFileFunc.GRAPHICBITLAMP_COMMEFFECT_SHADOW_GROUPBOX,
                                ReferenceFileFunc.GRAPHICBITLAMP_COMMEFFECT_SHADOW_COLOR,
                                ReferenceFileFunc.GRAPHICBITLAMP_COMMEFFECT_SHADOW_DISTANCE,
                                ReferenceFileFunc.GRAPHICBITLAMP_COMMEFFECT_SHADOW_DIRECT,
                                ReferenceFileFunc.GRAPHICBITLAMP_COMMEFFECT_BLINK_GROUPBOX,
                                ReferenceFileFunc.GRAPHICBITLAMP_COMMEFFECT_BLINK_USEED,
                                ReferenceFileFunc.GRAPHICBITLAMP_COMMEFFECT_BLINK_SPEED);
                            // Here the argument order is data first and project second, which is
                            // the reverse of the other editors' Load calls.
                            ut.Load(DrawData.GraphicLayer.FigureEffects, Pdata);
                            ut.EventPropertyChanged = (e) =>
                            {
                                IMGPreviewON.Refresh();
                                IMGPreviewOFF.Refresh();
                            };
                        }
                        Menu8.Child = ut;
                    }
                }
            };

            // The selection callback is assigned before this call, so it is already in place when
            // ObjectTab_BASE is passed in as the initial tab.
            TabTreeItems.Load(items, PROJECTDEFINE.ObjectTab_BASE);
            // Each tab id gets the reference entry found under its GRAPHICBITLAMP_TAB key. The
            // default group and the expander group get their own entries after the eight tabs.
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICBITLAMP_TAB_BASE), PROJECTDEFINE.ObjectTab_BASE);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICBITLAMP_TAB_DIAPLY), PROJECTDEFINE.ObjectTab_DISPLAY);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICBITLAMP_TAB_CHAR), PROJECTDEFINE.ObjectTab_CHAR);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICBITLAMP_TAB_SECURITY), PROJECTDEFINE.ObjectTab_SECURITY);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICBITLAMP_TAB_INTERLOCK), PROJECTDEFINE.ObjectTab_INTERLOCK);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICBITLAMP_TAB_OFFSET), PROJECTDEFINE.ObjectTab_OFFSET);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICBITLAMP_TAB_SCRIPT), PROJECTDEFINE.ObjectTab_SCRIPT);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICBITLAMP_TAB_COMMOMEFFECT), PROJECTDEFINE.ObjectTab_COMMOMEFFECT);
            TabTreeItems.SETDefaultControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICBITLAMP_GROUP_BASE));
            TabTreeItems.SETExpanderControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICBITLAMP_GROUP_EXPANDER));
            
            // The working area is in drawing coordinates. For example, an 800 by 480 target with
            // ScreenDirect.Left becomes a 480-wide, 800-high area.
            displayW = 0; displayH = 0;
            // Only the Left direction swaps width and height, and every other direction keeps the
            // machine resolution as it is.
            if (Pdata.CommonSetting.AssistanceSetting.ScreenDirect == ScreenDirect.Left)
            {
                displayW = Pdata.TargetMachine.ResolutionsHeight;
                displayH = Pdata.TargetMachine.ResolutionsWidth;
            }
            else
            {
                displayW = Pdata.TargetMachine.ResolutionsWidth;
                displayH = Pdata.TargetMachine.ResolutionsHeight;
            }
            // The fields are filled only when there are at least two corner points, otherwise they
            // keep whatever the tab tree starts with. The display size is passed along with X and
            // Y.
            if (DrawDataEx.Points.Count >= 2)
            {
                Point p1 = DrawDataEx.Points[0];
                Point p2 = DrawDataEx.Points[1];
                TabTreeItems.SetPointX(p1.X.ToString(), displayW);
                TabTreeItems.SetPointY(p1.Y.ToString(), displayH);
                // Width and height count pixels inclusively. For example, corners (10,20) and
                // (109,69) give a width of 109 - 10 + 1 = 100 and a height of 69 - 20 + 1 = 50.
                TabTreeItems.SetWidth((p2.X.ToInteger() - p1.X.ToInteger() + 1).ToString());
                TabTreeItems.SetHeight((p2.Y.ToInteger() - p1.Y.ToInteger() + 1).ToString());
            }

            // The button indexes 0, 1 and 2 are the values that the click handler below switches
            // on.
            List<NameValue> btns = new List<NameValue>();
            btns.Add(new NameValue(Module.GetAppResource("__SYS_0097", "확인"), 0));
            btns.Add(new NameValue(Module.GetAppResource("__SYS_0098", "취소"), 1));
            btns.Add(new NameValue(Module.GetAppResource("__SYS_0389", "도움말"), 2));
            Buttons.Load(btns);
            // Index 0 checks the settings, fits the rectangle and commits it. Index 1 calls
            // SaveTempRestore and closes. Index 2 opens help and leaves the window open.
            Buttons.ButtonClickEvent = (btnindex) =>
            {
                if (btnindex == 0)
                {
                    // The no-permission window check runs only when auth data exists and
                    // UseNoAuthWindow is set.
                    if (DrawData.Common.CMAuth != null)
                    {
                        if (DrawData.Common.CMAuth.UseNoAuthWindow)
                        {
                            // When ScreenNoExist returns false for the configured window id among
                            // User screens, an error is shown, the security tab is selected so the
                            // value can be corrected, and the handler returns without moving the
                            // object or closing.
                            if (ScreenFunc.ScreenNoExist(Pdata, DrawData.Common.CMAuth.NoAuthWindowID, ScreenType.User) == false)
                            {
                                //권한 없음시 창번호가 윈도우 화면에 존재 하지 않습니다.
                                MessageBoxEx.Show(Module.GetAppResource("__SYS_1904", "권한 없음시 창번호가 윈도우 화면에 존재 하지 않습니다."), MessageBoxButton.OK, MessageBoxImage.Error);
                                TabTreeItems.SETSelect(PROJECTDEFINE.ObjectTab_SECURITY);
                                return;
                            }
                        }
                    }

                    // Reads the position and size back from the tab tree's fields as doubles.
                    // These values are what the bounds steps below adjust.
                    double x = TabTreeItems.GetPointX();
                    double y = TabTreeItems.GetPointY();
                    double width = TabTreeItems.GetWidth();
                    double height = TabTreeItems.GetHeight();

                    // First caps each value at the screen size, so width and height can be at most
                    // displayW and displayH, and x and y at most the screen edges.
                    if (width > displayW) width = displayW;
                    if (height > displayH) height = displayH;
                    if (x > displayW) x = displayW;
                    if (y > displayH) y = displayH;

                    // Moves the rectangle left when it would run past the right edge. For example,
                    // displayW 800, width 300 and x 600 give x = 800 - 300 = 500, so the right
                    // edge ends at 799.
                    if (x > displayW - width)
                    {
                        if ((displayW - width) < 0)
                            x = 0;
                        else
                            x = displayW - width;
                    }

                    // The same rule applied vertically: displayH 480, height 100 and y 450 give y
                    // = 380.
                    if (y > displayH - height)
                    {
                        if ((displayH - height) < 0)
                            y = 0;
                        else
                            y = displayH - height;
                    }

                    // This reverses the inclusive size: with x 500 and width 300, p2.X = 300 + 500
                    // - 1 = 799.
                    Point p1 = new Point(x, y);
                    Point p2 = new Point(width + x - 1, height + y - 1);

                    // Each RemoveAt and Insert pair swaps one corner while keeping the list
                    // length, so any points after the second one stay at their indexes. The first
                    // pair has to finish before index 1 is replaced, because the old second point
                    // only moves back to index 1 once p1 has been inserted.
                    DrawDataEx.Points.RemoveAt(0);
                    DrawDataEx.Points.Insert(0, p1);
                    DrawDataEx.Points.RemoveAt(1);
                    DrawDataEx.Points.Insert(1, p2);
                    // Applies the updated corners to the object, using its isParentGroup flag and
                    // GroupTypes.None.
                    DrawDataEx.TransMoveSize(DrawDataEx.Points, DrawDataEx.isParentGroup, GroupTypes.None, true);

                    // The selection on the panel is cleared whether the dialog commits or cancels.
                    DrawPannel.SelectAllNone(true);
                    DialogResult = true;
                    base.Close();
                }
                else if (btnindex == 1)
                {
                    // Cancel calls SaveTempRestore before setting DialogResult to false, and the
                    // Closed handler calls it again because DialogResult is false.
                    DrawData.SaveTempRestore();
                    DrawPannel.SelectAllNone(true);
                    DialogResult = false;
                    base.Close();
                }
                else if (btnindex == 2)
                {
                    // Help opens the "1.Lamp_Bit" object topic and does not close the dialog.
                    Main.LoadDirectHelp("1.Lamp_Bit", MainWindow.HelpTypes.Object);
                }
            };

            //실시간 보이기
            DrawDataExPreview = new GraphicBitLampEx();
            // Both canvases get the same setup: a 3-pixel margin, drawing clipped to their bounds,
            // pixel snapping, and a LowPaint handler that draws DrawData.
            IMGPreviewON.Margin = new Thickness(3);
            IMGPreviewON.LowPaint += IMGPreviewON_LowPaint;
            IMGPreviewON.ClipToBounds = true;
            IMGPreviewON.SnapsToDevicePixels = true;
            IMGPreviewOFF.Margin = new Thickness(3);
            IMGPreviewOFF.LowPaint += IMGPreviewOFF_LowPaint;
            IMGPreviewOFF.ClipToBounds = true;
            IMGPreviewOFF.SnapsToDevicePixels = true;
            // Double mode shows the ON and OFF canvases together in the tab tree.
            TabTreeItems.Preview(WindowsTabTreeview.PreviewMode.Double, IMGPreviewON, IMGPreviewOFF);
        }
        /// <summary>
        /// Draws the current DrawData into the ON canvas, inset by PreviewMargin. For example, a
        /// 200 by 120 canvas gets a drawing rectangle of (5, 5, 190, 110).
        /// </summary>
        private void IMGPreviewON_LowPaint(sydetro.Wpf.Graph.ImageCanvas.DrawOnRender e)
        {
            // The first boolean is true here, and the OFF painter passes false for it, which is
            // the only difference between the two calls.
            DrawDataExPreview.OnRenderDrawingPreview(IMGPreviewON, DrawData, Pdata, e.gr, new Rect(PreviewMargin / 2, PreviewMargin / 2, IMGPreviewON.ActualWidth - PreviewMargin, IMGPreviewON.ActualHeight - PreviewMargin), true, true);
        }
        /// <summary>
        /// Same as the ON painter, but with the OFF canvas's own size and the first flag set to
        /// false.
        /// </summary>
        private void IMGPreviewOFF_LowPaint(sydetro.Wpf.Graph.ImageCanvas.DrawOnRender e)
        {
            DrawDataExPreview.OnRenderDrawingPreview(IMGPreviewOFF, DrawData, Pdata, e.gr, new Rect(PreviewMargin / 2, PreviewMargin / 2, IMGPreviewOFF.ActualWidth - PreviewMargin, IMGPreviewOFF.ActualHeight - PreviewMargin), false, true);
        }

        /// <summary>
        /// Runs on every close, including the OK and Cancel paths, and calls SaveTempRestore only
        /// when DialogResult is false.
        /// </summary>
        private void CustomWindows_Closed_1(object sender, EventArgs e)
        {
            // The OK path sets DialogResult to true before closing, so the edits it committed are
            // kept.
            if (DialogResult == false)//Ok 버튼을 눌렀거나 열기, 만들기의 경우가 아니면 원상 복귀
            {
                DrawData.SaveTempRestore();
            }
        }
    }
}
