/*
 * Runs a settings dialog for a word-lamp graphic object. DrawLoad stores the drawing panel, the
 * object and its option references, and snapshots the object's data before anything is edited. The
 * Loaded handler then does the rest. It wires the tab callback so each tab builds its settings
 * panel, lists the eight tabs, and fills the position and size boxes from the object's first two
 * points. It also sets up the OK, Cancel and Help buttons and the live preview. All panels edit
 * DrawData in place: OK writes the clamped rectangle back to the object, and Cancel or a false
 * DialogResult restores the snapshot.
 */
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Docking;
using DevExpress.Xpf.Ribbon;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using sydetro.Wpf.Graph;
using sydetro.Type;
using System.Windows.Media.Effects;
using System.Windows.Shell;
using LibrarySolution;
using GraphicDrawingPannelLibrary;
using static LibrarySolution.ReferenceFileFunc;
using sydetro;
using static sydetro.iasm;

namespace ClientSolution
{
    /// <summary>
    /// FrmGraphicWordLamp.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class FrmGraphicWordLamp : LibrarySolution.CustomWindows
    {
        /// <summary>
        /// Owner window, taken by casting PROJECTDEFINE.ClientMain. FormInit uses it as the parent,
        /// and the Help button uses it to open the help topic.
        /// </summary>
        MainWindow Main = (MainWindow)PROJECTDEFINE.ClientMain;

        // 그림 객체
        GraphicWordLampEx DrawDataEx;
        /// <summary>
        /// Every tab panel edits this instance directly. It starts as an empty default and is
        /// replaced by the object's own data in DrawLoad when an object is passed, so edits made
        /// here land on that object.
        /// </summary>
        public GraphicWordLamp DrawData = new GraphicWordLamp();
        /// <summary>
        /// Project data read from the drawing panel's "project" tag. It supplies the target
        /// machine, the screen direction and the address checks used throughout the dialog.
        /// </summary>
        ProjectData Pdata;

        //그림 위치
        MainDraw DrawPannel;
        //옵션 창에서 추가된 객체 참조들..
        SortedList<string, ReferenceStruct> DrawDataRefs;

        /// <summary>
        /// Passed by ref to every UIControlFunc.IsShowUserControl call, so that helper can read and
        /// replace it as the user switches between tab panels.
        /// </summary>
        FrameworkElement ShowUserControl = null;

        /// <summary>
        /// Preview canvas. Its LowPaint handler draws DrawData, and the property-change callbacks
        /// of the display, character and effect panels call Refresh on it so edits appear at once.
        /// </summary>
        ImageCanvas IMGPreview = new ImageCanvas();
        /// <summary>
        /// A separate object used only to render the preview, created fresh in the Loaded handler.
        /// Drawing the preview therefore never goes through DrawDataEx.
        /// </summary>
        GraphicWordLampEx DrawDataExPreview;
        /// <summary>
        /// Total inset of the preview drawing area, split evenly between the sides. A 200x100
        /// canvas gives the rectangle (5, 5, 190, 90).
        /// </summary>
        double PreviewMargin = 10;
        /// <summary>
        /// Index of the state the preview shows: 0 is the default look, and n is condition n.
        /// PreviewPosChangeEvent updates it.
        /// </summary>
        int PreviewPos = 0;


        /// <summary>
        /// Sets the tab tree's default and expander group captions, then opens the form with the
        /// localized title, an 800x740 size and Main as owner.
        /// </summary>
        public FrmGraphicWordLamp()
        {
            this.InitializeComponent();

            TabTreeItems.DefaultName = Module.GetAppResource("__SYS_0038");//"기본";
            TabTreeItems.Expandername = Module.GetAppResource("__SYS_0614");//"확장";

            this.FormInit(Module.GetAppResource("__SYS_0058"/*"워드램프"*/), new Size(800, 740), Main);
        }

        /// <summary>
        /// Must run before the window loads, because the Loaded handler reads every field set here.
        /// With m_DrawData null, DrawData stays the new default instance.
        /// </summary>
        public void DrawLoad(MainDraw m_DrawPannel, GraphicWordLampEx m_DrawData = null, SortedList<string, ReferenceStruct> m_DrawDataRefs = null)
        {
            DrawDataEx = m_DrawData;
            DrawPannel = m_DrawPannel;
            // Pdata comes from the panel, not from the object, so a panel without a "project" tag
            // leaves it null.
            Pdata = (ProjectData)DrawPannel.GetTag("project");
            DrawDataRefs = m_DrawDataRefs;


            if (m_DrawData != null) DrawData = m_DrawData.DrawData;

            // Snapshots DrawData before any panel can change it. SaveTempRestore in Cancel and in
            // the Closed handler rolls back to this state.
            DrawData.SaveTempData();


            // The handler is attached here rather than in the constructor. Each DrawLoad call
            // therefore adds one more Loaded subscription.
            this.Loaded += FrmLineSetting_Loaded;
        }

        /// <summary>
        /// Builds the whole dialog once the window is loaded. This covers the tab callback, the tab
        /// list, the position boxes, the buttons and the preview, in that order; the buttons and
        /// preview depend on the display size computed in the middle.
        /// </summary>
        private void FrmLineSetting_Loaded(object sender, RoutedEventArgs ex)
        {
            //메뉴 버튼 클릭
            TabTreeItems.TabItemSelectEvent = (pos) =>
           {
               // Base tab: name, main address and condition list. The panel is built only while
               // Menu1 has no child, so later selections just show the existing panel with its
               // wiring intact.
               if(pos == PROJECTDEFINE.ObjectTab_BASE)
               {
                   UIControlFunc.IsShowUserControl(Menu1, ref ShowUserControl, System.Windows.Visibility.Visible);

                   if (Menu1.Child == null)
                   {
                       StackPanel MainPanel = new StackPanel();
                       MainPanel.Orientation = System.Windows.Controls.Orientation.Vertical;
                       UIControlFunc.UserControlSET(MainPanel);

                       MainPanel.HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch;
                       MainPanel.VerticalAlignment = System.Windows.VerticalAlignment.Stretch;


                       UserNameDesc uname = new UserNameDesc();
                       uname.Load(DrawData.GraphicLayer);
                       MainPanel.Children.Add(uname);

                       UserAdrressDataExtend ua = new UserAdrressDataExtend();
                       ua.HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch;
                       // The reference entry sets which number data types the address control
                       // offers.
                       ua.SET_AddressNumberDataType(GetRefInfo(DrawDataRefs, GRAPHICWORDLAMP_BASE_TYPE));

                       // Both the main address and the conditions are limited to the Bit, Word,
                       // LONG and Float device areas.
                       ua.LoadWordLamp(Pdata, DrawData, new List<DeviceCodeArea>() { DeviceCodeArea.Bit, DeviceCodeArea.Word, DeviceCodeArea.LONG, DeviceCodeArea.Float });
                       ua.Margin = new Thickness(0, 24, 0, 0);
                       MainPanel.Children.Add(ua);

                       UserOperatorListSetting ucondition;
                       ucondition = new UserOperatorListSetting();
                       ucondition.Margin = new Thickness(6, 12, 6, 0);
                       ucondition.HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch;

                       // The reference entry sets the maximum number of conditions.
                       ucondition.SET_AREANUMBER(GetRefInfo(DrawDataRefs, GRAPHICWORDLAMP_BASE_CONDITIONMAXCOUNTER));
                       ucondition.MainAddressEnable = false;

                       ucondition.Load(Pdata, DrawData.Conditions, new List<DeviceCodeArea>() { DeviceCodeArea.Bit, DeviceCodeArea.Word, DeviceCodeArea.LONG, DeviceCodeArea.Float});
                       // Returns true when a condition must not be added. That happens when
                       // InvaildCheckAddressData returns false, or when it flags IsFault, because
                       // the main address is not set up; the user is warned first. A check that
                       // returns true with IsFault false yields false, and the add goes ahead.
                       ucondition.AddCheck = (param) =>
                       {
                           bool rvalue = false;
                           bool IsFault = false;
                           if (AddressFunc.InvaildCheckAddressData(Pdata, DrawData.AddressTrans.Address, ref IsFault) == false) rvalue = true;
                           else rvalue = false;

                           if (IsFault) rvalue = true;

                           if (rvalue)
                           {
                               MessageBoxEx.Show(Module.GetAppResource("__SYS_0542"/*"디바이스를 설정 해야 합니다."*/), MessageBoxButton.OK, MessageBoxImage.Hand);
                           }
                           return rvalue;
                       };

                       MainPanel.Children.Add(ucondition);

                       // New conditions start from the object's current main address.
                       ucondition.AddItem = DrawData.AddressTrans;

                       // When the main address changes, each non-null condition gets a fresh
                       // AddressExtend. Its address comes from CopyHwCommStruct applied to the new
                       // main address, and its data type and device count come from the new main
                       // address. Conditions therefore always follow the main address rather than
                       // keeping their own.
                       ua.EventPropertyChanged = (e) =>
                       {
                           ucondition.AddItem = new AddressExtend();
                           ucondition.AddItem = e;

                           for(int i = 0; i < DrawData.Conditions.Count; i++)
                           {
                               NumberTranser param = DrawData.Conditions[i];

                               if (param == null) continue;
                               param.AddressInfo = new AddressExtend();
                               param.AddressInfo.Address = new AddressData();
                               param.AddressInfo.Address = sydetro.iasm.Convert.CopyHwCommStruct(ucondition.AddItem.Address);
                               param.AddressInfo.NumberDataType = ucondition.AddItem.NumberDataType;
                               param.AddressInfo.DeviceCount = ucondition.AddItem.DeviceCount;
                           }

                       };

                       //조건 갯수 변경 여부
                       ucondition.DataChangedEvent = (count) =>
                       {
                           // Keeps Background, Char and OutLine at count + 1 entries: index 0 is
                           // the default look and index i is condition i. Nothing is done when
                           // there are no conditions and only the default entry exists.
                           if (count == 0 && DrawData.GraphicLayer.Background.Count == 1) return;

                           if (DrawData.GraphicLayer.Background.Count != 0)
                           {
                               // dif is the number of conditions minus the entries beyond the
                               // default. With count 3 and Background.Count 2, dif = 3 - 1 = 2, so
                               // two entries are added to each list. With count 1 and
                               // Background.Count 4, dif = 1 - 3 = -2, so the last two are removed
                               // from each.
                               int dif = count - (DrawData.GraphicLayer.Background.Count - 1);
                               if (dif != 0)
                               {
                                   if (dif > 0)
                                   {
                                       for (int i = 0; i < Math.Abs(dif); i++)
                                       {
                                           // Each new state gets a fill, a character setting
                                           // (bitmap font) and a frame line, all set up from the
                                           // option references. They are added to the three lists
                                           // in the same step so that index i means the same
                                           // condition in each.
                                           FillSetting data = new FillSetting();
                                           PropertySetFunc.Init_FillSetting(Pdata, data, DrawDataRefs, GRAPHICWORDLAMP_BACK_FILL_GROUPBOX,
                                               GRAPHICWORDLAMP_BACK_FILL_TYPE, GRAPHICWORDLAMP_BACK_FILL_SOLIDFILL, GRAPHICWORDLAMP_BACK_FILL_GRADIENT, GRAPHICWORDLAMP_BACK_FILL_PATTERN,
                                               GRAPHICWORDLAMP_BACK_FILL_PATTERNFORECOLOR, GRAPHICWORDLAMP_BACK_FILL_PATTERNBACKCOLOR, GRAPHICWORDLAMP_BACK_FILL_DEFAULTLIBRARY, GRAPHICWORDLAMP_BACK_FILL_IMAGEIMAGESTRECH, GRAPHICWORDLAMP_BACK_FILL_VECTORIMAGESTRECH, GRAPHICWORDLAMP_BACK_FILL_DEFAULTLIBESTRECH,
                                               GRAPHICWORDLAMP_BACK_FILL_PROJECTFIND, GRAPHICWORDLAMP_BACK_FILL_FIND, GRAPHICWORDLAMP_BACK_FILL_VECTOR_PROJECTFIND, GRAPHICWORDLAMP_BACK_FILL_VECTOR_FIND, GRAPHICWORDLAMP_BACK_FILL_GIF_PROJECTFIND, GRAPHICWORDLAMP_BACK_FILL_GIF_FIND, GRAPHICWORDLAMP_BACK_FILL_GIF_EDIT, GRAPHICWORDLAMP_BACK_FILL_DEFALUTLIB,
                                               GRAPHICWORDLAMP_BACK_FILL_PART_PROJECTFIND, GRAPHICWORDLAMP_BACK_FILL_PART_FIND, GRAPHICWORDLAMP_BACK_FILL_BASESHAPEFRAMECOLOR, GRAPHICWORDLAMP_BACK_FILL_BASESHAPEFLATECOLOR, GRAPHICWORDLAMP_BACK_FILL_BASESHAPETYPE, GRAPHICWORDLAMP_BACK_FILL_MASK_GROUPBOX, GRAPHICWORDLAMP_BACK_FILL_MASK_TYPE, GRAPHICWORDLAMP_BACK_FILL_MASK_PATTERN,
                                               GRAPHICWORDLAMP_BACK_FILL_BLINK_GROUPBOX, GRAPHICWORDLAMP_BACK_FILL_BLINK_USEED, GRAPHICWORDLAMP_BACK_FILL_BLINK_SPEED
                                               );
                                           DrawData.GraphicLayer.Background.Add(data);

                                           //char
                                           CharSetting temp = PropertySetFunc.CoreCharSettingFontType(Pdata, false, ModelFontKinds.Bitmap);
                                           // Applies the referenced character defaults to the
                                           // bitmap-font setting created just above.
                                           PropertySetFunc.Init_CharSetting(Pdata, temp, DrawDataRefs, GRAPHICWORDLAMP_CHAR_BASE_USEED,
                                               GRAPHICWORDLAMP_CHAR_BASE_FONTTYPE, GRAPHICWORDLAMP_CHAR_BASE_VETOR_DATATYPE, GRAPHICWORDLAMP_CHAR_BASE_VETOR_FONTNAME, GRAPHICWORDLAMP_CHAR_BASE_VETOR_FONTSIZE, GRAPHICWORDLAMP_CHAR_BASE_VETOR_FONTHSTRECH, GRAPHICWORDLAMP_CHAR_BASE_VETOR_FONTFORECOLOR, GRAPHICWORDLAMP_CHAR_BASE_VETOR_FONTBACKCOLOR, GRAPHICWORDLAMP_CHAR_BASE_VETOR_HORI, GRAPHICWORDLAMP_CHAR_BASE_VETOR_VERTI, GRAPHICWORDLAMP_CHAR_BASE_VETOR_BOLD, GRAPHICWORDLAMP_CHAR_BASE_VETOR_FONTITALIC, GRAPHICWORDLAMP_CHAR_BASE_VETOR_STRIKETHOUGHT, GRAPHICWORDLAMP_CHAR_BASE_VETOR_UNDERLINE, GRAPHICWORDLAMP_CHAR_BASE_VETOR_MARGIN,
                                               GRAPHICWORDLAMP_CHAR_BASE_BITMAP_DATATYPE, GRAPHICWORDLAMP_CHAR_BASE_BITMAP_FONTNAME, GRAPHICWORDLAMP_CHAR_BASE_BITMAP_FONTSIZEX, GRAPHICWORDLAMP_CHAR_BASE_BITMAP_FONTSIZEY, GRAPHICWORDLAMP_CHAR_BASE_BITMAP_FONTFORECOLOR, GRAPHICWORDLAMP_CHAR_BASE_BITMAP_FONTBACKCOLOR, GRAPHICWORDLAMP_CHAR_BASE_BITMAP_HORI, GRAPHICWORDLAMP_CHAR_BASE_BITMAP_VERTI, GRAPHICWORDLAMP_CHAR_BASE_BITMAP_SAMLLFONTSIZE, GRAPHICWORDLAMP_CHAR_BASE_BITMAP_LARGEFONTSIZE, GRAPHICWORDLAMP_CHAR_BASE_BITMAP_MARGIN,
                                               GRAPHICWORDLAMP_CHAR_BASE_BLINK_GROUPBOX, GRAPHICWORDLAMP_CHAR_BASE_BLINK_USEED, GRAPHICWORDLAMP_CHAR_BASE_BLINK_SPEED
                                               );
                                           DrawData.GraphicLayer.Char.Add(temp);

                                           //line
                                           LineSetting ll = new LineSetting();
                                           // The new frame line is given the referenced use flag,
                                           // colour, thickness, dash, style and blink settings.
                                           PropertySetFunc.Init_LineSetting(Pdata, ll, DrawDataRefs, GRAPHICWORDLAMP_BACK_FREAME_USELINE, GRAPHICWORDLAMP_BACK_FREAME_COLOR, GRAPHICWORDLAMP_BACK_FREAME_THICKNESS, GRAPHICWORDLAMP_BACK_FREAME_DASH, GRAPHICWORDLAMP_BACK_FREAME_LINESTYLE,
                                               GRAPHICWORDLAMP_BACK_FREAME_BLINK_GROUPBOX, GRAPHICWORDLAMP_BACK_FREAME_BLINK_USEED, GRAPHICWORDLAMP_BACK_FREAME_BLINK_SPEED);
                                           DrawData.GraphicLayer.OutLine.Add(ll);
                                       }
                                   }
                                   else
                                   {
                                       for (int i = 0; i < Math.Abs(dif); i++)
                                       {
                                           // Removes from the end of all three lists together.
                                           // This relies on the lists having the same length,
                                           // which the adding branch keeps.
                                           DrawData.GraphicLayer.Background.RemoveAt(DrawData.GraphicLayer.Background.Count - 1);
                                           DrawData.GraphicLayer.Char.RemoveAt(DrawData.GraphicLayer.Char.Count - 1);
                                           DrawData.GraphicLayer.OutLine.RemoveAt(DrawData.GraphicLayer.OutLine.Count - 1);
                                       }
                                   }
                               }
                           }

                           // Tells the tab tree the highest state index, so its preview selector
                           // covers the default plus every condition.
                           TabTreeItems.RefreshPos(DrawData.GraphicLayer.Background.Count - 1);
                       };
                       // A change of number range clears every condition, but only if there are
                       // any.
                       ua.EventNumberRangeChange = (CheckData) =>
                       {
                           if (DrawData.Conditions.Count == 0) return;
                           ucondition.ALLDelete();
                       };

                       // Attaching the panel marks the base tab as built, which the Menu1.Child
                       // null check above relies on.
                       Menu1.Child = MainPanel;
                   }


               }
               else if (pos == PROJECTDEFINE.ObjectTab_DISPLAY)
               {
                   // Display tab: fill and frame per state. Unlike the base tab it is rebuilt on
                   // every selection, so its titles and lists match the current number of
                   // conditions.
                   UIControlFunc.IsShowUserControl(Menu2, ref ShowUserControl, System.Windows.Visibility.Visible);

                   if (Menu2.Child != null)  Menu2.Child = null;

                   StackPanel uc = new StackPanel();
                   UIControlFunc.UserControlSET(uc);

                   uc.Orientation = System.Windows.Controls.Orientation.Vertical;

                   List<string> ItemTitles = new List<string>();
                   string Titile = Module.GetAppResource("__SYS_0453"/*"조건"*/) ;
                   ItemTitles.Add(Module.GetAppResource("__SYS_0752"));//"기본값"
                   // Titles are the default label followed by the condition label numbered from 1.
                   // A Background count of 3 gives the default title, condition label 1 and
                   // condition label 2.
                   for (int i = 1; i < DrawData.GraphicLayer.Background.Count; i++) ItemTitles.Add(Titile + i.ToString());

                   UserFillPatternSetting fill = new UserFillPatternSetting();
                   // The option references and the target machine decide which fill options appear
                   // and what they allow.
                   RefControlSetting.FillSetting(DrawDataRefs, Pdata.TargetMachine, fill, GRAPHICWORDLAMP_BACK_FILL_GROUPBOX,
                        GRAPHICWORDLAMP_BACK_FILL_TYPE, GRAPHICWORDLAMP_BACK_FILL_SOLIDFILL, GRAPHICWORDLAMP_BACK_FILL_GRADIENT, GRAPHICWORDLAMP_BACK_FILL_PATTERN,
                        GRAPHICWORDLAMP_BACK_FILL_PATTERNFORECOLOR, GRAPHICWORDLAMP_BACK_FILL_PATTERNBACKCOLOR, GRAPHICWORDLAMP_BACK_FILL_DEFAULTLIBRARY, GRAPHICWORDLAMP_BACK_FILL_IMAGEIMAGESTRECH, GRAPHICWORDLAMP_BACK_FILL_VECTORIMAGESTRECH, GRAPHICWORDLAMP_BACK_FILL_DEFAULTLIBESTRECH,
                        GRAPHICWORDLAMP_BACK_FILL_PROJECTFIND, GRAPHICWORDLAMP_BACK_FILL_FIND, GRAPHICWORDLAMP_BACK_FILL_VECTOR_PROJECTFIND, GRAPHICWORDLAMP_BACK_FILL_VECTOR_FIND, GRAPHICWORDLAMP_BACK_FILL_GIF_PROJECTFIND, GRAPHICWORDLAMP_BACK_FILL_GIF_FIND, GRAPHICWORDLAMP_BACK_FILL_GIF_EDIT, GRAPHICWORDLAMP_BACK_FILL_DEFALUTLIB,
                        GRAPHICWORDLAMP_BACK_FILL_PART_PROJECTFIND, GRAPHICWORDLAMP_BACK_FILL_PART_FIND, GRAPHICWORDLAMP_BACK_FILL_BASESHAPEFRAMECOLOR, GRAPHICWORDLAMP_BACK_FILL_BASESHAPEFLATECOLOR, GRAPHICWORDLAMP_BACK_FILL_BASESHAPETYPE, GRAPHICWORDLAMP_BACK_FILL_MASK_GROUPBOX, GRAPHICWORDLAMP_BACK_FILL_MASK_TYPE, GRAPHICWORDLAMP_BACK_FILL_MASK_PATTERN,
                        GRAPHICWORDLAMP_BACK_FILL_BLINK_GROUPBOX,GRAPHICWORDLAMP_BACK_FILL_BLINK_USEED, GRAPHICWORDLAMP_BACK_FILL_BLINK_SPEED
                        );
                   // The fill control edits the Background list in place; each title matches the
                   // entry at the same index.
                   fill.LoadArray(Pdata, DrawData.GraphicLayer.Background, ItemTitles.ToArray());
                   fill.EventPropertyChanged = (e) =>
                   {
                       IMGPreview.Refresh();
                   };

                   uc.Children.Add(fill);

                   UserLineSetting UserLine = new UserLineSetting();
                   UserLine.Margin = new Thickness(0, 24, 0, 0);
                   // The option references and the target machine decide which frame options
                   // appear.
                   RefControlSetting.LineSetting(DrawDataRefs, Pdata.TargetMachine, UserLine, GRAPHICWORDLAMP_BACK_FREAME_GROUPBOX, 
                       GRAPHICWORDLAMP_BACK_FREAME_USELINE, GRAPHICWORDLAMP_BACK_FREAME_COLOR,GRAPHICWORDLAMP_BACK_FREAME_THICKNESS, 
                       GRAPHICWORDLAMP_BACK_FREAME_DASH, GRAPHICWORDLAMP_BACK_FREAME_LINESTYLE,
                       GRAPHICWORDLAMP_BACK_FREAME_BLINK_GROUPBOX, GRAPHICWORDLAMP_BACK_FREAME_BLINK_USEED, GRAPHICWORDLAMP_BACK_FREAME_BLINK_SPEED);


                   // Shows the frame on/off switch with the localized "use frame" caption.
                   UserLine.IsUseLineShow = true;
                   UserLine.IsUseCharTitle = Module.GetAppResource("__SYS_1905"/*"프레임 사용"*/);

                   // Uses the titles counted from Background, which matches OutLine because the
                   // base tab changes both lists together.
                   UserLine.SETLineList(DrawData.GraphicLayer.OutLine, Pdata, ItemTitles.ToArray());

                   UserLine.EventPropertyChanged = (e) =>
                   {
                        IMGPreview.Refresh();
                   };

                   uc.Children.Add(UserLine);
                   Menu2.Child = uc;
               }
               else if (pos == PROJECTDEFINE.ObjectTab_CHAR)
               {
                   // Character tab: text per state, rebuilt on each selection like the display
                   // tab. Its titles are counted from the Char list.
                   UIControlFunc.IsShowUserControl(Menu3, ref ShowUserControl, System.Windows.Visibility.Visible);
                   if (Menu3.Child != null) Menu3.Child = null;

                   List<string> ItemTitles = new List<string>();
                   string Titile = Module.GetAppResource("__SYS_0453"/*"조건"*/);
                   ItemTitles.Add(Module.GetAppResource("__SYS_0752"));//"기본값"
                   for (int i = 1; i < DrawData.GraphicLayer.Char.Count; i++) ItemTitles.Add(Titile + i.ToString());

                   UserCharSetting set_text = new UserCharSetting();
                                                                                                                                            
                   UIControlFunc.UserControlSET(set_text);
                   // The option references and the target machine decide which font, colour,
                   // alignment and blink options appear.
                   RefControlSetting.CharSetting(DrawDataRefs, Pdata.TargetMachine, set_text, GRAPHICWORDLAMP_CHAR_BASE_USEED,
                       GRAPHICWORDLAMP_CHAR_BASE_FONTTYPE, GRAPHICWORDLAMP_CHAR_BASE_VETOR_DATATYPE, GRAPHICWORDLAMP_CHAR_BASE_VETOR_FONTNAME, GRAPHICWORDLAMP_CHAR_BASE_VETOR_FONTSIZE, GRAPHICWORDLAMP_CHAR_BASE_VETOR_FONTHSTRECH, GRAPHICWORDLAMP_CHAR_BASE_VETOR_FONTFORECOLOR, GRAPHICWORDLAMP_CHAR_BASE_VETOR_FONTBACKCOLOR, GRAPHICWORDLAMP_CHAR_BASE_VETOR_HORI, GRAPHICWORDLAMP_CHAR_BASE_VETOR_VERTI, GRAPHICWORDLAMP_CHAR_BASE_VETOR_BOLD, GRAPHICWORDLAMP_CHAR_BASE_VETOR_FONTITALIC, GRAPHICWORDLAMP_CHAR_BASE_VETOR_STRIKETHOUGHT, GRAPHICWORDLAMP_CHAR_BASE_VETOR_UNDERLINE, GRAPHICWORDLAMP_CHAR_BASE_VETOR_MARGIN,
                       GRAPHICWORDLAMP_CHAR_BASE_BITMAP_DATATYPE, GRAPHICWORDLAMP_CHAR_BASE_BITMAP_FONTNAME, GRAPHICWORDLAMP_CHAR_BASE_BITMAP_FONTSIZEX, GRAPHICWORDLAMP_CHAR_BASE_BITMAP_FONTSIZEY, GRAPHICWORDLAMP_CHAR_BASE_BITMAP_FONTFORECOLOR, GRAPHICWORDLAMP_CHAR_BASE_BITMAP_FONTBACKCOLOR, GRAPHICWORDLAMP_CHAR_BASE_BITMAP_HORI, GRAPHICWORDLAMP_CHAR_BASE_BITMAP_VERTI, GRAPHICWORDLAMP_CHAR_BASE_BITMAP_SAMLLFONTSIZE, GRAPHICWORDLAMP_CHAR_BASE_BITMAP_LARGEFONTSIZE, GRAPHICWORDLAMP_CHAR_BASE_BITMAP_MARGIN,
                       GRAPHICWORDLAMP_CHAR_BASE_BLINK_GROUPBOX, GRAPHICWORDLAMP_CHAR_BASE_BLINK_USEED, GRAPHICWORDLAMP_CHAR_BASE_BLINK_SPEED
                       );

                   // Each state's character setting may show either fixed text or an address
                   // value.
                   set_text.SETCharList(Pdata, DrawData.GraphicLayer.Char, new List<CharDataType> { CharDataType.Text, CharDataType.ADDRESS }, ItemTitles.ToArray());//설정된 리스트 넘김
                   set_text.EventPropertyChanged = (e) =>
                   {
                       IMGPreview.Refresh();
                   };


                   Menu3.Child = set_text;
               }
               else if (pos == PROJECTDEFINE.ObjectTab_SECURITY)
               {
                   // Security tab: built once, showing only the authority view of DrawData.Common.
                   UIControlFunc.IsShowUserControl(Menu_SECURITY, ref ShowUserControl, System.Windows.Visibility.Visible);
                   if (Menu_SECURITY.Child == null)
                   {
                       UserCommonSetting uc = new UserCommonSetting();
                       UIControlFunc.UserControlSET(uc);

                       //권한 검사
                       RefControlSetting.Security_Auth(DrawDataRefs, Pdata.TargetMachine, uc, GRAPHICWORDLAMP_OBJECTAUTH_GROUPBOX, GRAPHICWORDLAMP_OBJECTAUTH_RANK,
                           GRAPHICWORDLAMP_OBJECTAUTH_ONLYONECHECK, GRAPHICWORDLAMP_OBJECTAUTH_USESAVEHIDE, GRAPHICWORDLAMP_OBJECTAUTH_USENOAUTHWINDOW, GRAPHICWORDLAMP_OBJECTAUTH_NOAUTHWINDOWID, GRAPHICWORDLAMP_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);

                       // The Auth view edits DrawData.Common.CMAuth, which the OK button checks
                       // before accepting.
                       uc.Load(Pdata, DrawData.Common, new List<UserCommonSetting.CommonSettingViews>() { UserCommonSetting.CommonSettingViews.Auth });

                       Menu_SECURITY.Child = uc;
                   }
               }
               else if (pos == PROJECTDEFINE.ObjectTab_INTERLOCK)
               {
                   // Interlock tab: built once. The word-area default is the object's main
                   // address, so the visibility condition starts from it.
                   UIControlFunc.IsShowUserControl(Menu_INTERLOCK, ref ShowUserControl, System.Windows.Visibility.Visible);
                   if (Menu_INTERLOCK.Child == null)
                   {
                       UserCommonSetting uc = new UserCommonSetting();
                       UIControlFunc.UserControlSET(uc);

                       //인터락-비트블럭상태
                       RefControlSetting.interLock_Display(DrawDataRefs, Pdata.TargetMachine, uc, GRAPHICWORDLAMP_INTERLOCK_DISPLAY_GROUPBOX, GRAPHICWORDLAMP_INTERLOCK_DISPLAY_USECONDITION, GRAPHICWORDLAMP_INTERLOCK_DISPLAY_TRANSTYPE, GRAPHICWORDLAMP_INTERLOCK_DISPLAY_BITNUMBER, GRAPHICWORDLAMP_INTERLOCK_DISPLAY_AREANUMBER);
                       uc.WordAreaDefaultData = DrawData.AddressTrans;
                       uc.Load(Pdata, DrawData.Common, new List<UserCommonSetting.CommonSettingViews>() { UserCommonSetting.CommonSettingViews.Visble });

                       Menu_INTERLOCK.Child = uc;
                   }
               }
               else if (pos == PROJECTDEFINE.ObjectTab_OFFSET)
               {
                   // Offset tab: built once, with the Offset view of DrawData.Common.
                   UIControlFunc.IsShowUserControl(Menu_OFFSET, ref ShowUserControl, System.Windows.Visibility.Visible);
                   if (Menu_OFFSET.Child == null)
                   {
                       UserCommonSetting uc = new UserCommonSetting();
                       UIControlFunc.UserControlSET(uc);

                       RefControlSetting.Offset_Setting(DrawDataRefs, Pdata.TargetMachine, uc, GRAPHICWORDLAMP_OFFSET_GROUPBOX, GRAPHICWORDLAMP_OFFSET_USEOFFSET);
                       uc.Load(Pdata, DrawData.Common, new List<UserCommonSetting.CommonSettingViews>() { UserCommonSetting.CommonSettingViews.Offset });
                       Menu_OFFSET.Child = uc;
                   }
               }
               else if (pos == PROJECTDEFINE.ObjectTab_SCRIPT)
               {
                   // Script tab: built once, with the input and output script settings both
                   // configured from the references.
                   UIControlFunc.IsShowUserControl(Menu7, ref ShowUserControl, System.Windows.Visibility.Visible);
                   if (Menu7.Child == null)
                   {
                       UserScriptSetting sc = new UserScriptSetting();
                       UIControlFunc.UserControlSET(sc);

                       RefControlSetting.Script_Input(DrawDataRefs, Pdata.TargetMachine, sc, GRAPHICWORDLAMP_SCRIPT_INPUT_GROUPBOX, GRAPHICWORDLAMP_SCRIPT_INPUT_USE);
                       RefControlSetting.Script_Output(DrawDataRefs, Pdata.TargetMachine, sc, GRAPHICWORDLAMP_SCRIPT_OUTPUT_GROUPBOX, GRAPHICWORDLAMP_SCRIPT_OUTPUT_USE);
                       sc.Load(Pdata, DrawData.Common);
                       Menu7.Child = sc;
                   }
               }
               else if (pos == PROJECTDEFINE.ObjectTab_COMMOMEFFECT)
               {
                   // Common-effect tab: built once. It edits the shadow and blink effects in
                   // GraphicLayer.FigureEffects and refreshes the preview on each change.
                   UIControlFunc.IsShowUserControl(Menu8, ref ShowUserControl, System.Windows.Visibility.Visible);
                   if (Menu8.Child == null)
                   {
                       UIControlFunc.IsShowUserControl(Menu8, ref ShowUserControl, System.Windows.Visibility.Visible);
                       if (Menu8.Child == null)
                       {
                           UserCommEffectSet uc = new UserCommEffectSet();
                           UIControlFunc.UserControlSET(uc);

                           RefControlSetting.CommonEffectSetting(DrawDataRefs, Pdata.TargetMachine, uc, GRAPHICWORDLAMP_COMMEFFECT_SHADOW_USED,
                                GRAPHICWORDLAMP_COMMEFFECT_SHADOW_GROUPBOX, GRAPHICWORDLAMP_COMMEFFECT_SHADOW_COLOR, GRAPHICWORDLAMP_COMMEFFECT_SHADOW_DISTANCE, GRAPHICWORDLAMP_COMMEFFECT_SHADOW_DIRECT,
                                GRAPHICWORDLAMP_COMMEFFECT_BLINK_GROUPBOX, GRAPHICWORDLAMP_COMMEFFECT_BLINK_USEED, GRAPHICWORDLAMP_COMMEFFECT_BLINK_SPEED);
                           uc.Load(DrawData.GraphicLayer.FigureEffects, Pdata);
                           uc.EventPropertyChanged = (e) =>
                           {
                               IMGPreview.Refresh();
                           };
                           Menu8.Child = uc;
                       }
                   }
               }
           };

            //테이블 설정..
            TabTreeItems.Load(new List<TabTreeItem> {
                        new TabTreeItem(PROJECTDEFINE.ObjectTab_BASE, Module.GetAppResource("__SYS_0038"),"SET_TAB_BASE.png", true, "SET_TAB_BASE_2.png"),//"기본"
                        new TabTreeItem(PROJECTDEFINE.ObjectTab_DISPLAY, Module.GetAppResource("__SYS_0598"),"SET_TAB_DISP.png", true, "SET_TAB_DISP_2.png"),//"표시"
                        new TabTreeItem(PROJECTDEFINE.ObjectTab_CHAR, Module.GetAppResource("__SYS_0600"),"SET_TAB_CHAR.png", true, "SET_TAB_CHAR_2.png"),//"문자"
                        new TabTreeItem(PROJECTDEFINE.ObjectTab_SECURITY, Module.GetAppResource("__SYS_0601"),"SET_TAB_SECURITY.png", false, "SET_TAB_SECURITY_2.png"),//"보안"
                        new TabTreeItem(PROJECTDEFINE.ObjectTab_INTERLOCK, Module.GetAppResource("__SYS_0602"),"SET_TAB_INTERLOCK.png", false, "SET_TAB_INTERLOCK_2.png"),//"인터락"
                        new TabTreeItem(PROJECTDEFINE.ObjectTab_OFFSET, Module.GetAppResource("__SYS_0603"),"SET_TAB_OFFSET.png", false, "SET_TAB_OFFSET_2.png"),//옵셋
                        new TabTreeItem(PROJECTDEFINE.ObjectTab_SCRIPT, Module.GetAppResource("__SYS_0183"),"SET_TAB_SCRIPT.png", false, "SET_TAB_SCRIPT_2.png"),//"스크립트
                        new TabTreeItem(PROJECTDEFINE.ObjectTab_COMMOMEFFECT, Module.GetAppResource("__SYS_0604"),"SET_TAB_COMMOM.png", false, "SET_TAB_COMMOM_2.png"),//"공통효과"
                       }, PROJECTDEFINE.ObjectTab_BASE);

            // The tab list has just been loaded with base as the starting tab. Each tab is now
            // bound to its option reference, which the tab tree uses to decide how that tab
            // appears.
            TabTreeItems.SETControl(GetRefInfo(DrawDataRefs, GRAPHICWORDLAMP_TAB_BASE), PROJECTDEFINE.ObjectTab_BASE);
            TabTreeItems.SETControl(GetRefInfo(DrawDataRefs, GRAPHICWORDLAMP_TAB_DIAPLY), PROJECTDEFINE.ObjectTab_DISPLAY);
            TabTreeItems.SETControl(GetRefInfo(DrawDataRefs, GRAPHICWORDLAMP_TAB_CHAR), PROJECTDEFINE.ObjectTab_CHAR);
            TabTreeItems.SETControl(GetRefInfo(DrawDataRefs, GRAPHICWORDLAMP_TAB_SECURITY), PROJECTDEFINE.ObjectTab_SECURITY);
            TabTreeItems.SETControl(GetRefInfo(DrawDataRefs, GRAPHICWORDLAMP_TAB_INTERLOCK), PROJECTDEFINE.ObjectTab_INTERLOCK);
            TabTreeItems.SETControl(GetRefInfo(DrawDataRefs, GRAPHICWORDLAMP_TAB_OFFSET), PROJECTDEFINE.ObjectTab_OFFSET);
            TabTreeItems.SETControl(GetRefInfo(DrawDataRefs, GRAPHICWORDLAMP_TAB_SCRIPT), PROJECTDEFINE.ObjectTab_SCRIPT);
            TabTreeItems.SETControl(GetRefInfo(DrawDataRefs, GRAPHICWORDLAMP_TAB_COMMOMEFFECT), PROJECTDEFINE.ObjectTab_COMMOMEFFECT);

            // Binds the default and expander groups to their own references.
            TabTreeItems.SETDefaultControl(GetRefInfo(DrawDataRefs, GRAPHICWORDLAMP_GROUP_BASE));
            TabTreeItems.SETExpanderControl(GetRefInfo(DrawDataRefs, GRAPHICWORDLAMP_GROUP_EXPANDER));



            // The display is the target machine's resolution, with width and height swapped for
            // vertical screens; an 800x480 machine in vertical mode gives 480 by 800. These values
            // bound the position boxes and the OK-button clamping.
            int displayW = 0;
            int displayH = 0;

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

            //좌표 설정
            //워드램프 좌표 직각만 있음 시작 마지막 좌표만으로 배치한다.
            if (DrawDataEx.Points.Count >= 2)
            {
                // Only the first two points are used, as top-left and bottom-right. Width and
                // height include both ends: start X 10 and end X 109 give a width of 100.
                var start_pos = DrawDataEx.Points[0];
                var end_pos = DrawDataEx.Points[1];

                TabTreeItems.SetPointX(start_pos.X.ToString(), displayW);
                TabTreeItems.SetPointY(start_pos.Y.ToString(), displayH);

                TabTreeItems.SetWidth((end_pos.X.ToInteger() - start_pos.X.ToInteger() + 1).ToString());
                TabTreeItems.SetHeight((end_pos.Y.ToInteger() - start_pos.Y.ToInteger() + 1).ToString());
            }

            //옵션창 확인 취소
            List<NameValue> Datas = new List<NameValue>();
            // The button index passed to ButtonClickEvent is the value given here: 0 is OK, 1 is
            // Cancel, 2 is Help.
            Datas.Add(new NameValue(Module.GetAppResource("__SYS_0097"/*"확인"*/), 0));
            Datas.Add(new NameValue(Module.GetAppResource("__SYS_0098"/*"취소"*/), 1));
            Datas.Add(new NameValue(Module.GetAppResource("__SYS_0389"/*"도움말"*/), 2));
            Buttons.Load(Datas);
            Buttons.ButtonClickEvent = (btnindex) =>
           {
               // OK: check the no-authority window, clamp the rectangle to the display, write it
               // to the object, then close with true.
               if (btnindex == 0)
               {
                   // The window check applies only when authority settings exist and the
                   // no-authority window is enabled.
                   if (DrawData.Common.CMAuth != null)
                   {
                       if ( DrawData.Common.CMAuth.UseNoAuthWindow)
                       {

                           // Accepting is blocked when the no-auth window ID does not name an
                           // existing window screen. The security tab is then selected so the user
                           // can correct it.
                           if (ScreenFunc.ScreenNoExist(Pdata, DrawData.Common.CMAuth.NoAuthWindowID, ScreenType.OpenWindows) == false)
                           {
                               MessageBoxEx.Show(Module.GetAppResource("__SYS_1904"), MessageBoxButton.OK, MessageBoxImage.Hand);
                               TabTreeItems.SETSelect(PROJECTDEFINE.ObjectTab_SECURITY);
                               return;
                           }
                       }
                   }


                   // Reads the values the user entered in the position and size boxes.
                   double startx = TabTreeItems.GetPointX();
                   double starty = TabTreeItems.GetPointY();

                   double w = TabTreeItems.GetWidth();
                   double h = TabTreeItems.GetHeight();


                   // Size and start are first capped at the display size. On an 800-wide display,
                   // a width of 900 becomes 800.
                   if (w > displayW) w = displayW;
                   if (h > displayH) h = displayH;

                   if (startx > displayW) startx = displayW;
                   if (starty > displayH) starty = displayH;


                   //화면 범위 검사
                   if (startx > (displayW - w))
                   {
                       if ((displayW - w) < 0) startx = 0;
                       else startx = displayW - w;
                   }
                   if (starty > (displayH - h))
                   {
                       if ((displayH - h) < 0) starty = 0;
                       else starty = displayH - h;
                   }

                   Point start_pos = new Point(startx, starty);
                   // The end point is inclusive, matching the +1 used when the boxes were filled.
                   Point end_pos = new Point(w + start_pos.X - 1, h + start_pos.Y - 1);

                    // Replaces points 0 and 1 in place, keeping any further points. TransMoveSize
                    // then applies the new point list to the object, passing its group state.
                    DrawDataEx.Points.RemoveAt(0);
                    DrawDataEx.Points.Insert(0, start_pos);
                    DrawDataEx.Points.RemoveAt(1);
                    DrawDataEx.Points.Insert(1, end_pos);
                    DrawDataEx.TransMoveSize(DrawDataEx.Points, DrawDataEx.isParentGroup, GroupTypes.None, true);

                   // Clears the panel's selection once the object has moved.
                   DrawPannel.SelectAllNone(true);


                    // A true result makes the Closed handler skip the restore, so the edits are
                    // kept.
                    this.DialogResult = true;
                   this.Close();
               }
               else if (btnindex == 1)
               {
                   // Restores the snapshot taken in DrawLoad. The Closed handler then sees false
                   // and calls SaveTempRestore as well.
                   DrawData.SaveTempRestore();
                   this.DialogResult = false;
                   this.Close();
               }
               else if (btnindex == 2)
               {
                   // Opens the word-lamp help topic in the object help category.
                   Main.LoadDirectHelp("1.Lamp_Word", MainWindow.HelpTypes.Object);
               }


           };

            //프리뷰룰 설정(기본값적용)
            

            DrawDataExPreview = new GraphicWordLampEx();
            
            


            // The preview object is created fresh here, so the preview never draws through the
            // edited object itself.
            IMGPreview.Margin = new Thickness(3);
            // Draws DrawData into the canvas, inset by PreviewMargin. It shows the state
            // PreviewPos selects: 0 for the default look, n for condition n.
            IMGPreview.LowPaint += (e) => { DrawDataExPreview.OnRenderDrawingPreview(IMGPreview, DrawData, Pdata, e.gr, new Rect(PreviewMargin / 2, PreviewMargin / 2, IMGPreview.ActualWidth - PreviewMargin, IMGPreview.ActualHeight - PreviewMargin), PreviewPos,true); };
            IMGPreview.ClipToBounds = true;
            IMGPreview.SnapsToDevicePixels = true;


            // Hands the canvas to the tab tree in ShowAll mode, then passes it the highest state
            // index for its selector.
            TabTreeItems.Preview(WindowsTabTreeview.PreviewMode.ShowAll, IMGPreview);
            TabTreeItems.RefreshPos(DrawData.GraphicLayer.Background.Count - 1);
            TabTreeItems.PreviewPosChangeEvent = (Pos) =>
            {
                // A new state choice in the tab tree is stored and then redrawn.
                PreviewPos = Pos;
                IMGPreview.Refresh();
                
            };
        }


        /// <summary>
        /// Restores the snapshot whenever the dialog closes with a false result. A true result, or
        /// a result left unset (null), keeps the edits.
        /// </summary>
        private void CustomWindows_Closed(object sender, EventArgs e)
        {
            if(this.DialogResult == false)
            {
                DrawData.SaveTempRestore();
            }
        }
    }
}
