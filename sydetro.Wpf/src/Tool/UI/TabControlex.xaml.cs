/*
 * Hosts a strip of TabItemex tabs inside the Mainscroll scroll viewer and keeps each tab's state
 * as a TabMode stored in its DataContext, with the tab's Name holding its key. Callers first
 * configure it through Init, MarginSetting and the Select, NonSelect, Disable, MouseOver and Blink
 * setting methods. These store shared looks that are copied onto a tab whenever its state changes.
 * TabItemAdd and TabRemove change the strip, keep a per-key horizontal offset list for scrolling,
 * and raise add and remove events. FindSelect is the central repaint routine: a left-button press
 * on the panel and TabModeForceClick both route through it, and it raises the click event when the
 * selection moves. BlinkKey and the blink methods drive a tab's animation through StartAni and
 * StopAni, and the scroll height event tells the host what height to give the control as the
 * horizontal scroll bar comes and goes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using sydetro.Type;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Drawing;

/// <summary>
/// 동적으로 생성되는 TabControl 입니다.
/// Key 값은 문자열로 고유값이며, TabMode 는 현재 탭의 상태를 나타낸다.
/// TabAnimationType 은 각 Tab 에 마우스 올릴시
/// 효과를 나타내는것이다.
/// </summary>
namespace sydetro.Wpf.Tool.UI
{
    /// <summary>
    /// TabControlex.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class TabControlex : UserControl
    {
        //버튼 구성요소 Left, Center, Right 구성정보를 가지고 있는 배열.
        //실제 버튼에 적용되지는 않음. 용도는 복수의 Tab 생성을 위한 공유공간.
        private TabList[] TabList;
        //Font 타입으로 변환하는것을 Override 하기위해 생성된 구조체 이다.(Select, Disable, NonSelect, MouserOver)
        class SetData
        {
            /// <summary>
            /// Background brush, text colour and font applied together to a tab when it enters the
            /// state this set describes.
            /// </summary>
            public ImageBrush Bg;
            public sydetro.Type.HColors FontColor;
            public System.Drawing.Font Font;
            public SetData() { }
            /// <summary>
            /// Fields are assigned by reference, so a tab painted from a set shares that set's
            /// brush object rather than holding its own.
            /// </summary>
            public SetData(ImageBrush _Bg, sydetro.Type.HColors _FontColor, Font _Font)
            {
                this.Bg = _Bg; this.FontColor = _FontColor; this.Font = _Font;
            }
        }
        /// <summary>
        /// One look per tab state; all start null and are filled only by the matching Setting
        /// method. NonSelectSet is read when every tab is created, and the others are read whenever
        /// a tab reaches their state, so each set a tab can reach must be configured first.
        /// </summary>
        SetData SelectSet;
        SetData DisableSet;
        SetData NonSelectSet;
        SetData MouseOverSet;
        SetData BlinkSet;
        /// <summary>
        /// Margins copied onto each tab in btnCreate; changing them later through MarginSetting
        /// affects only tabs added afterwards.
        /// </summary>
        Thickness Center;
        Thickness Left;
        Thickness Right;

        //탭 실행 클릭이벤트
        public delegate void TabMouseClickHandler(TabMouseClick e);
        /// <summary>
        /// Raised from FindSelect when a tab becomes selected by a click or by a forced selection,
        /// following the repeat rules described there.
        /// </summary>
        public event TabMouseClickHandler TabMouseClickEvent;
        private void FireTabMouseClick(ClickTabList data)
        {
            // With no subscriber nothing is built or raised; otherwise one argument object
            // wrapping the given ClickTabList goes to every handler.
            if (TabMouseClickEvent != null) TabMouseClickEvent.Invoke(new TabMouseClick(data));
        }
        public class TabMouseClick : System.EventArgs
        {
            public ClickTabList SelectItem;
            public TabMouseClick(ClickTabList _SelectItem) { this.SelectItem = _SelectItem; }
        }

        //탭 추가 이벤트
        public delegate void TabAddClassHandler(TabAddClass e);
        /// <summary>
        /// Raised once per tab from ButtonAdd, after the tab is already in the panel, with
        /// TabClickPos.Null as the click position.
        /// </summary>
        public event TabAddClassHandler TabAddEvent;
        private void FireTabAddEvent(ClickTabList _Item)
        {
            if (TabAddEvent != null) TabAddEvent.Invoke(new TabAddClass(_Item));
        }
        public class TabAddClass
        {
            public ClickTabList Item;
            public TabAddClass(ClickTabList _Item) { this.Item = _Item; }
        }

        //탭 삭제 이벤트
        public delegate void TabRemoveClassHandler(TabRemoveClass e);
        /// <summary>
        /// Raised from TabRemove before the tab leaves the panel, carrying the tab's text, key and
        /// the TabMode it had at that moment.
        /// </summary>
        public event TabRemoveClassHandler TabRemoveEvent;
        private void FireTabRemoveEvent(ClickTabList _Item)
        {
            if (TabRemoveEvent != null) TabRemoveEvent.Invoke(new TabRemoveClass(_Item));
        }
        public class TabRemoveClass
        {
            public ClickTabList Item;
            public TabRemoveClass(ClickTabList _Item) { this.Item = _Item; }
        }
        //높이 값 보내는 이벤트
        public delegate void ScrollHeightHandler(TabScrollHeight e);
        /// <summary>
        /// Raised by Mainscroll_ScrollChanged with the height the control needs: the configured
        /// base height, or that plus room for the horizontal scroll bar.
        /// </summary>
        public event ScrollHeightHandler TabScrollHeightEvent;
        public void FireTabScrollHeightEvent(double _AllHeight)
        {
            // The cast truncates the double, so a height of 40.7 is reported as 40.
            if (TabScrollHeightEvent != null) TabScrollHeightEvent.Invoke(new TabScrollHeight((int)_AllHeight));
        }
        public class TabScrollHeight
        {
            public int AllHeight = 0;
            public TabScrollHeight(int _AllHeight) { this.AllHeight = _AllHeight; }
        }

        //각각 버튼들이 구성되는 방식을 나타냄.
        TabAnimationType AniType = TabAnimationType.None;
        /// <summary>
        /// Remembers that the enlarged height was already reported, so the visible-bar case raises
        /// the event only once until the bar collapses again.
        /// </summary>
        bool isScroll = false;
        //현재 컨트롤 방향.
        TabOrientation CurrentTabOrientation = TabOrientation.Horizontal;
        //개체 추가에 따라서 Height 값을 변경하기 위한 초기 값.
        double _AllHeight = 0;
        //개체 추가에 따라서 Scroll View 의 위치값을 계산하기 위한 초기값.
        double LoadScrollLocation = 0;
        /// <summary>
        /// One entry per added tab holding the horizontal offset where that tab starts, kept in the
        /// order tabs were added; TabRemove shifts later entries and a forced selection in
        /// FindSelect scrolls to them.
        /// </summary>
        List<ScrollData> ScrollLocation = new List<ScrollData>();
        private class ScrollData
        {
            public string key = "";
            public double Location = 0;
            public ScrollData(string _key, double _Location)
            {
                this.key = _key;  this.Location = _Location;
            }
        }
		
		// 초기화 될떄 설정하는 값이 들어간다.
        public void Init(TabAnimationType Type, TabOrientation Orientation, double Height)
        {
            // Init only stores values that are read later: the orientation is applied to the panel
            // at each TabItemAdd, the animation type is read on every add and mouse move, and the
            // height is the base reported by the scroll height event, so calling it after tabs
            // exist changes only what happens next.
            this.AniType = Type;
            this.CurrentTabOrientation = Orientation;
            this._AllHeight = Height;
        }
        //TabControl 에서 제거작업에 쓰이는 변수
        bool isRemove = false;

        public TabControlex()
        {
            // Mouse and scroll handling is attached in TabControl_Loaded, so clicks and scroll
            // changes are not processed before the control first loads.
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(TabControl_Loaded);
        }

        /// <summary>
        /// Mouse and scroll handlers are attached on the first Loaded only; a control that is
        /// loaded again keeps the handlers it already has.
        /// </summary>
        private void TabControl_Loaded(object sender, RoutedEventArgs e)
        {
            this.Loaded -= new RoutedEventHandler(TabControl_Loaded);
            // PreviewMouseLeftButtonDown tunnels, so the panel sees the press before the tab under
            // the pointer handles it.
            stackPanel1.PreviewMouseLeftButtonDown += new MouseButtonEventHandler(stackPanel1_PreviewMouseLeftButtonDown);
            this.MouseMove += new MouseEventHandler(TabControl_MouseMove);
            this.MouseLeave += new MouseEventHandler(TabControl_MouseLeave);
            Mainscroll.ScrollChanged += new ScrollChangedEventHandler(Mainscroll_ScrollChanged);
        }
        
        // 높이를 계산하기 위한 방법
        private void Mainscroll_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            // ComputedHorizontalScrollBarVisibility is what the viewer actually shows; a Hidden
            // value matches neither branch and reports nothing.
            if (Mainscroll.ComputedHorizontalScrollBarVisibility == Visibility.Visible)
            {
                if (!isScroll)
                {
                    // The extra 16 is added only here; with a base height of 30 the event reports
                    // 46, once, when the bar first appears.
                    FireTabScrollHeightEvent(_AllHeight + 16);
                    isScroll = true;
                }
            }
            else if (Mainscroll.ComputedHorizontalScrollBarVisibility == Visibility.Collapsed)
            {
                // Unlike the visible case this branch has no guard, so every scroll change while
                // the bar is collapsed reports the base height again.
                isScroll = false;
                FireTabScrollHeightEvent(_AllHeight);
            }
        }

        /// <summary>
        /// Resets the border of every tab with BorderChageNone and then gives only the last tab
        /// BorderChageR; with no tabs it returns right after the empty loop.
        /// </summary>
        private void LineCal(bool isadd)
        {
            for (int i = 0; i < (stackPanel1).Children.Count; i++)
            {
                double wi = 0;
                TabItemex tempTi = ((TabItemex)(stackPanel1).Children[i]);
                tempTi.BorderChageNone();
                (stackPanel1).Children[i] = tempTi;
                wi = tempTi.GetWidth();
            }

            if ((stackPanel1).Children.Count == 0)
            {
                return;
            }
            else
            {
                // With two or more tabs the second-to-last one is reset again before the last gets
                // BorderChageR; with a single tab that tab gets it.
                if ((stackPanel1).Children.Count >= 2)
                {
                    TabItemex binfo = ((TabItemex)(stackPanel1).Children[((stackPanel1).Children.Count - 2)]);
                    binfo.BorderChageNone();
                    (stackPanel1).Children[((stackPanel1).Children.Count - 2)] = binfo;
                    TabItemex ainfo = ((TabItemex)(stackPanel1).Children[((stackPanel1).Children.Count - 1)]);
                    ainfo.BorderChageR();
                    (stackPanel1).Children[((stackPanel1).Children.Count - 1)] = ainfo;
                }
                else
                {
                    TabItemex ainfo = ((TabItemex)(stackPanel1).Children[((stackPanel1).Children.Count - 1)]);
                    ainfo.BorderChageR();
                    (stackPanel1).Children[((stackPanel1).Children.Count - 1)] = ainfo;
                }
            }

        }

        // 여백 기준 설정
        public void MarginSetting(Thickness _Left, Thickness _Center, Thickness _Right)
        {
            Left = _Left;
            Center = _Center;
            Right = _Right;
        }
        // 깜빡임 기준 설정
        public void BlinkSetting(System.Drawing.Image Img, sydetro.Type.HColors FontColor, System.Drawing.Font Font)
        {
            // The image goes through ImageBrushToImage once here and the result is the brush
            // shared by every tab given the blink look; the font is kept as given and converted
            // each time it is applied.
            BlinkSet = new SetData(ixsaFen.Picture.ImageBrushToImage(Img), FontColor, Font);
        }
        // 기준 선택
        public void SelectSetting(System.Drawing.Image Img, sydetro.Type.HColors FontColor, System.Drawing.Font Font)
        {
            // Must be called before any tab can become selected, because FindSelect and BlinkKey
            // read SelectSet directly.
            SelectSet = new SetData(ixsaFen.Picture.ImageBrushToImage(Img), FontColor, Font);
        }
        // 비활성 기준 설정
        public void DisableSetting(System.Drawing.Image Img, sydetro.Type.HColors FontColor, System.Drawing.Font Font)
        {
            // Needed once any tab is in the Disable state, since FindSelect repaints disabled tabs
            // from this set on every pass.
            DisableSet = new SetData(ixsaFen.Picture.ImageBrushToImage(Img), FontColor, Font);

        }
        // 미선택 선택 기준 설정
        public void NonSelectSetting(System.Drawing.Image Img, sydetro.Type.HColors FontColor, System.Drawing.Font Font)
        {
            // Must be called before the first TabItemAdd, because btnCreate reads NonSelectSet and
            // its brush directly.
            NonSelectSet = new SetData(ixsaFen.Picture.ImageBrushToImage(Img), FontColor, Font);
        }
        // 마우스 올릴시 기준 설정
        public void MouseOverSetting(System.Drawing.Image Img, sydetro.Type.HColors FontColor, System.Drawing.Font Font)
        {
            // Read only by the mouse move handler, and only while the animation type is
            // ScaleMouseOver.
            MouseOverSet = new SetData(ixsaFen.Picture.ImageBrushToImage(Img), FontColor, Font);
        }


        #region ITab 조작 부분
        // 실행 한다.
        public void TabItemAdd(TabList Tablist)
        {
            // The panel orientation is reset from CurrentTabOrientation on every add, so an
            // orientation given to Init takes effect for all tabs at the next add.
            if (CurrentTabOrientation == TabOrientation.Horizontal)
            {
                stackPanel1.Orientation = Orientation.Horizontal;
            }
            else
            {
                stackPanel1.Orientation = Orientation.Vertical;
            }
            // Order matters: the tab must be in the panel before LineCal moves the end border to
            // it and before AnimationCreate walks the children. AnimationCreate walks all tabs, so
            // tabs added earlier receive another pair of triggers at each add.
            this.ButtonAdd(Tablist, CurrentTabOrientation);
            this.LineCal(true);
            this.AnimationCreate();
        }
        // Tab 생성하는 부분
        private TabItemex btnCreate(TabList Data, TabOrientation TabDirect)
        {
            // Builds a tab in the NonSelect state with the current margins and side images; it is
            // not yet in the panel when returned.
            TabItemex _btnTabbar = new TabItemex();
            _btnTabbar.LeftMargin = Left;
            _btnTabbar.CenterMargin = Center;
            _btnTabbar.RightMargin = Right;
            // The key becomes the element Name, which the searches by key compare against; WPF
            // rejects a Name that is not a valid identifier, so TabKey must be one.
            _btnTabbar.Name = Data.TabKey;
            _btnTabbar.Background = NonSelectSet.Bg;
            if (Data.LeftImage != null) _btnTabbar.LeftBackground = ixsaFen.Picture.ImageBrushToImage(Data.LeftImage);
            if (Data.RightImage != null) _btnTabbar.RightBackground = ixsaFen.Picture.ImageBrushToImage(Data.RightImage);
            // These lines change the NonSelectSet brush itself, which every NonSelect tab shares,
            // so the tile mode and stretch apply to all of them, earlier tabs included.
            NonSelectSet.Bg.TileMode = TileMode.FlipX;
            NonSelectSet.Bg.Stretch = Stretch.Fill;


            // Each assignment overwrites the one before, so the last configured set wins; since
            // NonSelectSet is already required above, a new tab always ends with the NonSelect
            // font.
            if (SelectSet != null) _btnTabbar.Font = ixsaFen.Convert.WPFFontToFont(SelectSet.Font);
            if (DisableSet != null) _btnTabbar.Font = ixsaFen.Convert.WPFFontToFont(DisableSet.Font);
            if (MouseOverSet != null) _btnTabbar.Font = ixsaFen.Convert.WPFFontToFont(MouseOverSet.Font);
            if (BlinkSet != null) _btnTabbar.Font = ixsaFen.Convert.WPFFontToFont(BlinkSet.Font);
            if (NonSelectSet != null) _btnTabbar.Font = ixsaFen.Convert.WPFFontToFont(NonSelectSet.Font);

            _btnTabbar.FontColor = new SolidColorBrush(NonSelectSet.FontColor.HColor);


            _btnTabbar.Text = Data.TabText;
            _btnTabbar.Padding = new Thickness(0);
            _btnTabbar.BorderThickness = new Thickness(0);
            // DataContext carries the tab's TabMode; the rest of the control casts it back to read
            // or change the state.
            _btnTabbar.DataContext = TabMode.NonSelect;
            _btnTabbar.BorderControl(new Thickness(0, 0, 0, 1));

            // A fresh ScaleTransform and RotateTransform per tab give ScaleAni and AnlgeAni their
            // LayoutTransform scale and RenderTransform angle targets.
            ScaleTransform _ScaleTransform = new ScaleTransform();
            RotateTransform _RotateTransform = new RotateTransform();

            _btnTabbar.LayoutTransform = _ScaleTransform;
            _btnTabbar.RenderTransform = _RotateTransform;

            return _btnTabbar;
        }
        // 버튼을 추가한다.
        private void ButtonAdd(TabList Data, TabOrientation TabDirect)
        {
            TabItemex button = btnCreate(Data, TabDirect);
            stackPanel1.Children.Add(button);
            // The offset recorded for the new tab's start: once loaded it is the viewer's extent
            // width at this moment, before loading it is a running sum of tab widths.
            if(this.IsLoaded)
            {
                double tst = Mainscroll.ExtentWidth;
                ScrollLocation.Add(new ScrollData(button.Name, Mainscroll.ExtentWidth));
            }
            else
            {
                // Both branches do the same, since LoadScrollLocation is 0 in the first; tabs 80
                // and 100 wide get offsets 0 and 80, and the next tab would get 180.
                if (LoadScrollLocation == 0)
                {
                    ScrollLocation.Add(new ScrollData(button.Name, 0));
                    LoadScrollLocation += button.GetWidth();
                }
                else
                {
                    ScrollLocation.Add(new ScrollData(button.Name, LoadScrollLocation));
                    LoadScrollLocation += button.GetWidth();
                }
            }

           
           
            // The add event follows the offset bookkeeping, and the viewer then jumps to its right
            // end, where a horizontal strip places the new tab.
            FireTabAddEvent(new ClickTabList(Data.TabText, Data.TabKey, TabClickPos.Null));
            Mainscroll.ScrollToRightEnd();
        }
        // 버튼을 삭제한다.
        public void TabRemove(string Key)
        {
            isRemove = true;
            bool RemovedSelect = false;
            // Only the first tab whose key matches ignoring case is removed; an unknown key
            // removes nothing and only refreshes the borders and scroll position.
            for (int i = 0; i < stackPanel1.Children.Count; i++)
            {
                TabItemex temp = (TabItemex)stackPanel1.Children[i];
                if (Key.ToLower() == temp.Name.ToLower())
                {
                    double CurrentLocation = 0;
                    for(int a = 0; a<ScrollLocation.Count; a++)
                    {
                        if(ExtensionString.ToTrimLower(ScrollLocation[a].key) == ExtensionString.ToTrimLower(Key))
                        {
                            if(a == ScrollLocation.Count - 1)
                            {
                                //아무것도 하지 않는다.
                            }
                            else
                            {
                                // The removed tab's width is the gap to the next offset, and every
                                // later offset moves left by it; removing the tab at 0 from
                                // offsets 0, 80, 180 gives a width of 80 and leaves 0 and 100.
                                // Removing the last entry shifts nothing.
                                CurrentLocation = ScrollLocation[a + 1].Location - ScrollLocation[a].Location;
                                for(int l = a+1; l < ScrollLocation.Count; l++)
                                {
                                    ScrollLocation[l].Location = ScrollLocation[l].Location - CurrentLocation;
                                }
                            }
                            // Only the matching offset entry is dropped; if no entry has the key,
                            // the offsets stay as they are.
                            ScrollLocation.RemoveAt(a);
                            break;
                        }
                    }
                    // The mode is read before the tab leaves the panel so the remove event and the
                    // reselection below can use it.
                    RemovedSelect = (sydetro.Type.TabMode)temp.DataContext == TabMode.Select;
                    FireTabRemoveEvent(new ClickTabList(temp.Text, temp.Name, TabClickPos.Null, (sydetro.Type.TabMode)temp.DataContext));
                    (stackPanel1).Children.Remove(temp);
                    break;
                }
            }
            // BeforeKey holds the tab that was selected before the last click or forced selection;
            // it is selected again only when the removed tab was the selected one.
            if (RemovedSelect && BeforeKey != "")
            {
                TabModeForceClick(BeforeKey, TabMode.Select);
                // TabModeForceClick may itself write BeforeKey, so it is cleared afterwards and a
                // later removal does not jump back to the same tab.
                BeforeKey = "";
            }
            isRemove = false;
            // LineCal runs after the child is gone so the end border moves to the new last tab.
            LineCal(false);
            Mainscroll.ScrollToRightEnd();
        }


        /// <summary>
        /// Written by FindSelect on a click and by TabModeForceClick; an empty value means there is
        /// no tab to return to.
        /// </summary>
        string BeforeKey = "";
        /// <summary>
        /// <br>전용함수 프로그램에서 탭을 클릭하지 않고 강제로 하이라이팅(선택된것이라고) 명시하기 위해 나온 함수.</br>
        /// <br>일단 선택(Select)된 Tab이 있으면 원래 선택 되어 있던버튼을 NonSelect(선택안됨)으로 바꾸고 </br>
        /// <br>강제로 Mode 를 선택한다.</br>
        /// </summary>
        public void TabModeForceClick(string key, TabMode Mode)
        {
            // Selecting first demotes every selected tab to NonSelect and remembers the last one
            // demoted in BeforeKey, so at most one tab is Select afterwards; other modes, such as
            // Disable, change only the target tab.
            if (Mode == TabMode.Select)
            {
                for (int i = 0; i < stackPanel1.Children.Count; i++)
                {
                    TabItemex temp = (TabItemex)stackPanel1.Children[i];
                    if ((TabMode)temp.DataContext == Mode)
                    {
                        temp.DataContext = TabMode.NonSelect;
                        BeforeKey = temp.Name;
                        (stackPanel1).Children[i] = temp;
                    }
                }
            }
            for (int i = 0; i < stackPanel1.Children.Count; i++)
            {
                TabItemex temp = (TabItemex)stackPanel1.Children[i];
                // Keys compare through ToLower here, not ExtensionString.ToTrimLower as in the
                // blink and scroll code. If no tab matches, a Select request leaves every tab
                // NonSelect.
                if (temp.Name.ToLower() == key.ToLower())
                {
                    temp.DataContext = Mode;
                    (stackPanel1).Children[i] = temp;
                    break;
                }
            }
            //선택된 값을 적용시킨후에 다시 검색함.
            FindSelect(false);
        }
        /// <summary>
        /// <br>전용함수 프로그램에서 탭 컨트롤에서 선택된 Key값을 얻어낸다.</br>
        /// </summary>
        public string TabGetSelect()
        {
            // Returns the key of the first tab in the Select state, or an empty string when none
            // is selected.
            string rutStr = "";
            for (int i = 0; i < stackPanel1.Children.Count; i++)
            {
                TabItemex temp = (TabItemex)stackPanel1.Children[i];
                if ((TabMode)temp.DataContext == TabMode.Select)
                {
                    rutStr = temp.Name;
                    break;
                }
            }
            return rutStr;
        }
        string _BlinkKey = "";

        /// <summary>
        /// Assigning a key moves the blink to that tab and restores the previous one to its state's
        /// look; assigning an empty string stops whichever tab is flagged as blinking.
        /// </summary>
        public string BlinkKey
        {
            get
            {
                return _BlinkKey;
            }
            set
            {
                //공백이면 이전 Select 로 돌아간다.
                if (value == "")
                {
                    // Only the first flagged tab is restored, and its look comes from its current
                    // TabMode, so the matching set must be configured.
                    for (int a = 0; a < stackPanel1.Children.Count; a++)
                    {
                        TabItemex temp = (TabItemex)stackPanel1.Children[a];
                        if (temp.isBlink)
                        {
                            if((TabMode)temp.DataContext == TabMode.Disable)
                            {
                                temp.Background = DisableSet.Bg;
                                temp.FontColor = new SolidColorBrush(DisableSet.FontColor.HColor);
                                temp.Font = ixsaFen.Convert.WPFFontToFont(DisableSet.Font);
                            }
                            else if((TabMode)temp.DataContext == TabMode.NonSelect)
                            {
                                temp.Background = NonSelectSet.Bg;
                                temp.FontColor = new SolidColorBrush(NonSelectSet.FontColor.HColor);
                                temp.Font = ixsaFen.Convert.WPFFontToFont(NonSelectSet.Font);
                            }
                            else if ((TabMode)temp.DataContext == TabMode.Select)
                            {
                                temp.Background = SelectSet.Bg;
                                temp.FontColor = new SolidColorBrush(SelectSet.FontColor.HColor);
                                temp.Font = ixsaFen.Convert.WPFFontToFont(SelectSet.Font);
                            }

                            temp.StopAni();
                            temp.isBlink = false;
                            (stackPanel1).Children[a] = temp;
                            break;
                        }
                    }
                    _BlinkKey = value;
                }
                else
                {
                    // An unchanged key is ignored, compared exactly as given; a key that matches
                    // no tab still replaces _BlinkKey below.
                    if (_BlinkKey == value) { return; }
                    // The old blink tab is found through the previous key and returned to its
                    // state's look before _BlinkKey changes.
                    for (int a = 0; a < stackPanel1.Children.Count; a++)
                    {
                        TabItemex temp = (TabItemex)stackPanel1.Children[a];
                        if (ExtensionString.ToTrimLower(temp.Name) == ExtensionString.ToTrimLower(_BlinkKey))
                        {
                            if ((TabMode)temp.DataContext == TabMode.Disable)
                            {
                                temp.Background = DisableSet.Bg;
                                temp.FontColor = new SolidColorBrush(DisableSet.FontColor.HColor);
                                temp.Font = ixsaFen.Convert.WPFFontToFont(DisableSet.Font);
                            }
                            else if ((TabMode)temp.DataContext == TabMode.NonSelect)
                            {
                                temp.Background = NonSelectSet.Bg;
                                temp.FontColor = new SolidColorBrush(NonSelectSet.FontColor.HColor);
                                temp.Font = ixsaFen.Convert.WPFFontToFont(NonSelectSet.Font);
                            }
                            else if ((TabMode)temp.DataContext == TabMode.Select)
                            {
                                temp.Background = SelectSet.Bg;
                                temp.FontColor = new SolidColorBrush(SelectSet.FontColor.HColor);
                                temp.Font = ixsaFen.Convert.WPFFontToFont(SelectSet.Font);
                            }
                            temp.StopAni();
                            temp.isBlink = false;
                            (stackPanel1).Children[a] = temp;
                            break;
                        }
                    }
                    _BlinkKey = value;
                    for (int a = 0; a < stackPanel1.Children.Count; a++)
                    {
                        TabItemex temp = (TabItemex)stackPanel1.Children[a];
                        if (ExtensionString.ToTrimLower(temp.Name) == ExtensionString.ToTrimLower(_BlinkKey))
                        {
                            // A selected tab only gets the flag and keeps its select look without
                            // animation; FindSelect starts its blink once a click or forced
                            // selection moves the selection away.
                            if ((TabMode)temp.DataContext == TabMode.Select)
                            {
                                //선택된 것은 클릭되게 한다.
                                temp.isBlink = true;
                            }
                            else
                            {
                                temp.Background = BlinkSet.Bg;
                                temp.FontColor = new SolidColorBrush(BlinkSet.FontColor.HColor);
                                temp.Font = ixsaFen.Convert.WPFFontToFont(BlinkSet.Font);
                                temp.StartAni();
                                temp.isBlink = true;
                            }
                            (stackPanel1).Children[a] = temp;
                            return;
                        }
                    }
                }
            }
        }



        #endregion
        #region Tab 상태 체크
        //탭 선택 체크
        //지금 선택된 객체의 Key 값을 강제고 검사하지 않고 기억시켜놓는 변수이다.
        string TabKeySelect = "";
        //선택이 되면 제일 먼저 클릭된 버튼의 Key 값을 찾아낸다.
        private void stackPanel1_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Runs as a click, so the tab under the pointer decides the new selection rather than
            // stored state.
            FindSelect(true);
        }


        //isClick 값은 마우스 클릭인지 아닌지 체크하는 함수이다.
        private void FindSelect(bool isClick = true)
        {
            // On a click the previously selected tab is remembered in BeforeKey unless it is the
            // one under the pointer; this happens even when the click is then ignored below.
            if(isClick)
            {
                for (int i = 0; i < stackPanel1.Children.Count; i++)
                {
                    TabItemex temp = (TabItemex)stackPanel1.Children[i];
                    if (TabMode.Select == (TabMode)temp.DataContext)
                    {
                        if (temp.IsMouseOver)
                        {

                            break;
                        }
                        else
                        {
                            BeforeKey = temp.Name;
                            break;
                        }
                    }
                }
            }

            //비활성 탭 위에 마우스가 올라가 있는 상태에서는 원래 버튼을 클릭 하지 않도록 하게 만들었음.
            for (int i = 0; i < stackPanel1.Children.Count; i++)
            {
                TabItemex temp = (TabItemex)(stackPanel1).Children[i];
                if ((TabMode)temp.DataContext == TabMode.Disable)
                {
                    if (temp.IsMouseOver)
                    {
                        // Returning here leaves every tab, the current selection included,
                        // untouched.
                        return;
                    }
                }
            }


            // Each enabled tab is repainted from its state; disabled tabs fall to the final else
            // below and are repainted as Disable.
            for (int i = 0; i < stackPanel1.Children.Count; i++)
            {
                TabItemex temp = (TabItemex)(stackPanel1).Children[i];
                if ((TabMode)temp.DataContext != TabMode.Disable)
                {
                    //마우스버튼 클릭했을시에만 한다.
                    if (isClick)
                    {
                        // Under a click, the enabled tab under the pointer becomes Select and the
                        // other enabled tabs go through the else branch below.
                        if (temp.IsMouseOver)
                        {

                            temp.Background = SelectSet.Bg;
                            temp.FontColor = new SolidColorBrush(SelectSet.FontColor.HColor);
                            temp.Font = ixsaFen.Convert.WPFFontToFont(SelectSet.Font);

                            temp.DataContext = TabMode.Select;
                            // Reaching Select stops a blinking tab's animation but keeps its
                            // isBlink flag, so it blinks again once another tab is selected.
                            if(ExtensionString.ToTrimLower(_BlinkKey) == ExtensionString.ToTrimLower(temp.Name))
                            {
                                if(temp.isBlink)
                                {
                                    temp.StopAni();
                                }
                            }
                            (stackPanel1).Children[i] = temp;
                            // Presses on the X or Remove part raise the click event every time,
                            // even on the tab already selected; other presses raise it only when
                            // the selection moves to a different key, tracked in TabKeySelect.
                            if (temp.GetMouseClick() == TabClickPos.X || temp.GetMouseClick() == TabClickPos.Remove)
                            {
                                ClickTabList Data = new ClickTabList(temp.Text, temp.Name, temp.GetMouseClick(), TabMode.Select);
                                FireTabMouseClick(Data);
                            }
                            else
                            {
                                //마우스 클릭을 했을시  e.RoutedEvent.Name : MouseLeftButtonDown.
                                if (TabKeySelect != temp.Name)
                                {
                                    TabKeySelect = temp.Name;
                                    ClickTabList Data = new ClickTabList(temp.Text, temp.Name, temp.GetMouseClick(), TabMode.Select);
                                    FireTabMouseClick(Data);
                                }
                            }
                        }
                        else
                        {
                            // Only the current blink tab that carries the flag gets the blink look
                            // and a running animation; the blink key tab without the flag is left
                            // as it is.
                            if(ExtensionString.ToTrimLower(_BlinkKey) == ExtensionString.ToTrimLower(temp.Name))
                            {
                                if(temp.isBlink)
                                {
                                    temp.Background = BlinkSet.Bg;
                                    temp.FontColor = new SolidColorBrush(BlinkSet.FontColor.HColor);
                                    temp.Font = ixsaFen.Convert.WPFFontToFont(BlinkSet.Font);
                                    temp.DataContext = TabMode.NonSelect;
                                    temp.StartAni();
                                    temp.isBlink = true;
                                }
                            }
                            else
                            {
                                temp.Background = NonSelectSet.Bg;
                                temp.FontColor = new SolidColorBrush(NonSelectSet.FontColor.HColor);
                                temp.Font = ixsaFen.Convert.WPFFontToFont(NonSelectSet.Font);
                                temp.DataContext = TabMode.NonSelect;
                            }
                            (stackPanel1).Children[i] = temp;
                        }
                    }
                    //강제로 할시에
                    else
                    {
                        //선택 된것에 강제 다른 요소를 검색할때.
                        if (TabMode.Select == (TabMode)temp.DataContext)
                        {
                            // During a forced pass the target already carries Select from
                            // TabModeForceClick, so this branch repaints it rather than choosing
                            // it.
                            temp.Background = SelectSet.Bg;
                            temp.FontColor = new SolidColorBrush(SelectSet.FontColor.HColor);
                            temp.Font = ixsaFen.Convert.WPFFontToFont(SelectSet.Font);

                            if(ExtensionString.ToTrimLower(_BlinkKey) == ExtensionString.ToTrimLower(temp.Name))
                            {
                                if (temp.isBlink)
                                {
                                    temp.StopAni();
                                }
                            }
                            temp.DataContext = TabMode.Select;
                            (stackPanel1).Children[i] = temp;

                            // A repeated forced selection of the same key neither scrolls nor
                            // raises the event.
                            if (TabKeySelect != temp.Name)
                            {
                                // Scrolling uses the tab's recorded start offset and happens only
                                // while the horizontal bar is shown; a tab recorded at 180 is
                                // scrolled to offset 180.
                                if (Mainscroll.ComputedHorizontalScrollBarVisibility == Visibility.Visible)
                                {
                                    for(int a = 0; a<ScrollLocation.Count; a++)
                                    {
                                        if(ExtensionString.ToTrimLower(ScrollLocation[a].key) == ExtensionString.ToTrimLower(temp.Name))
                                        {
                                            Mainscroll.ScrollToHorizontalOffset(ScrollLocation[a].Location);
                                            break;
                                        }
                                    }
                                }
                                    TabKeySelect = temp.Name;
                                    ClickTabList Data = new ClickTabList(temp.Text, temp.Name, temp.GetMouseClick(), TabMode.Select);
                                    // The forced selection reports the tab's own GetMouseClick
                                    // value rather than a fixed position.
                                    FireTabMouseClick(Data);
                            }
                        }
                        else
                        {
                            // Same repaint rule as in the click branch: the flagged blink tab
                            // keeps blinking and the rest become NonSelect.
                            if (ExtensionString.ToTrimLower(_BlinkKey) == ExtensionString.ToTrimLower(temp.Name))
                            {
                                if (temp.isBlink)
                                {
                                    temp.Background = BlinkSet.Bg;
                                    temp.FontColor = new SolidColorBrush(BlinkSet.FontColor.HColor);
                                    temp.Font = ixsaFen.Convert.WPFFontToFont(BlinkSet.Font);
                                    temp.DataContext = TabMode.NonSelect;
                                    temp.StartAni();
                                    temp.isBlink = true;
                                }
                            }
                            else
                            {
                                temp.Background = NonSelectSet.Bg;
                                temp.FontColor = new SolidColorBrush(NonSelectSet.FontColor.HColor);
                                temp.Font = ixsaFen.Convert.WPFFontToFont(NonSelectSet.Font);
                                temp.DataContext = TabMode.NonSelect;
                            }
                            (stackPanel1).Children[i] = temp;
                        }
                    }
                }
                else
                {
                    // Disabled tabs keep the Disable state here across a pass through FindSelect.
                    if (ExtensionString.ToTrimLower(_BlinkKey) == ExtensionString.ToTrimLower(temp.Name))
                    {
                        if (temp.isBlink)
                        {
                            temp.Background = BlinkSet.Bg;
                            temp.FontColor = new SolidColorBrush(BlinkSet.FontColor.HColor);
                            temp.Font = ixsaFen.Convert.WPFFontToFont(BlinkSet.Font);

                            temp.StartAni();
                            temp.DataContext = TabMode.Disable;
                            temp.isBlink = true;
                        }
                    }
                    else
                    {
                        temp.Background = DisableSet.Bg;
                        temp.FontColor = new SolidColorBrush(DisableSet.FontColor.HColor);
                        temp.Font = ixsaFen.Convert.WPFFontToFont(DisableSet.Font);

                        temp.DataContext = TabMode.Disable;
                    }
                    (stackPanel1).Children[i] = temp;
                }
            }
        }

        /// <summary>
        /// With ScaleMouseOver, hovering a NonSelect tab gives it the MouseOver look and moving off
        /// restores the NonSelect look; selected tabs are not touched. The loop stops at the first
        /// Disable tab, so tabs after it are not updated on that move.
        /// </summary>
        private void TabControl_MouseMove(object sender, MouseEventArgs e)
        {
            if (AniType == TabAnimationType.ScaleMouseOver)
            {
                for (int i = 0; i < stackPanel1.Children.Count; i++)
                {
                    TabItemex temp = (TabItemex)stackPanel1.Children[i];
                    if ((TabMode)temp.DataContext != TabMode.Disable)
                    {
                        if (TabMode.NonSelect == (TabMode)temp.DataContext)
                        {
                            if (temp.IsMouseOver)
                            {
                                temp.Background = MouseOverSet.Bg;
                                temp.Font = ixsaFen.Convert.WPFFontToFont(MouseOverSet.Font);
                                temp.FontColor = new SolidColorBrush(MouseOverSet.FontColor.HColor);
                            }
                            else
                            {
                                temp.Background = NonSelectSet.Bg;
                                temp.Font = ixsaFen.Convert.WPFFontToFont(NonSelectSet.Font);
                                temp.FontColor = new SolidColorBrush(NonSelectSet.FontColor.HColor);
                                temp.DataContext = TabMode.NonSelect;
                            }
                        }
                    }
                    else
                    {
                        break;
                    }
                    (stackPanel1).Children[i] = temp;
                }
            }
        }
        /// <summary>
        /// Resets every NonSelect tab to its plain look when the pointer leaves the control; unlike
        /// the move handler this loop passes over disabled tabs instead of stopping.
        /// </summary>
        private void TabControl_MouseLeave(object sender, MouseEventArgs e)
        {
            if (AniType == TabAnimationType.ScaleMouseOver)
            {
                for (int i = 0; i < stackPanel1.Children.Count; i++)
                {
                    TabItemex temp = (TabItemex)stackPanel1.Children[i];
                    if ((TabMode)temp.DataContext != TabMode.Disable)
                    {
                        if (TabMode.NonSelect == (TabMode)temp.DataContext)
                        {

                            temp.Background = NonSelectSet.Bg;
                            temp.DataContext = TabMode.NonSelect;
                            temp.Font = ixsaFen.Convert.WPFFontToFont(NonSelectSet.Font);
                            temp.FontColor = new SolidColorBrush(NonSelectSet.FontColor.HColor);
                        }
                    }
                    (stackPanel1).Children[i] = temp;
                }
            }
        }
        #endregion
        #region Animation
        /// <summary>
        /// Builds one pair of storyboards per call: on MouseEnter the tab's ScaleTransform grows to
        /// 1.1 on both axes over 0.25 seconds, on MouseLeave it returns to 1.0. Because the target
        /// is LayoutTransform, the panel lays out again and neighbouring tabs move with it.
        /// </summary>
        private void ScaleAni()
        {
            //커질때
            DoubleAnimation ScaleXOut = new DoubleAnimation();
            DoubleAnimation ScaleYOut = new DoubleAnimation();
            //작아질때
            DoubleAnimation ScaleXIn = new DoubleAnimation();
            DoubleAnimation ScaleYIn = new DoubleAnimation();
            // 애니메이션 넣을 Storyboard 를 생성.
            Storyboard sb = new Storyboard();
            Storyboard sd = new Storyboard();
            //커질때 애니메이션 값
            ScaleXOut.To = 1.1;
            ScaleXOut.Duration = new Duration(TimeSpan.FromSeconds(0.25));

            ScaleYOut.To = 1.1;
            ScaleYOut.Duration = new Duration(TimeSpan.FromSeconds(0.25));

            //작아질때 애니메이션 값
            ScaleXIn.To = 1.0;
            ScaleXIn.Duration = new Duration(TimeSpan.FromSeconds(0.25));

            ScaleYIn.To = 1.0;
            ScaleYIn.Duration = new Duration(TimeSpan.FromSeconds(0.25));

            //트랜스폼에 대한 지정.
            Storyboard.SetTargetProperty(ScaleXOut, new PropertyPath("LayoutTransform.ScaleX"));
            Storyboard.SetTargetProperty(ScaleYOut, new PropertyPath("LayoutTransform.ScaleY"));
            Storyboard.SetTargetProperty(ScaleXIn, new PropertyPath("LayoutTransform.ScaleX"));
            Storyboard.SetTargetProperty(ScaleYIn, new PropertyPath("LayoutTransform.ScaleY"));
            //커질때 추가
            sb.Children.Add(ScaleXOut);
            sb.Children.Add(ScaleYOut);
            //작아질때 추가
            sd.Children.Add(ScaleXIn);
            sd.Children.Add(ScaleYIn);
            //애니메이션 블럭 인에 위의 Storyboard 들을 포함.
            BeginStoryboard OutSB = new BeginStoryboard();
            OutSB.Storyboard = sb;
            BeginStoryboard InSB = new BeginStoryboard();
            InSB.Storyboard = sd;
            //MouseEnter 일때
            EventTrigger et1 = new EventTrigger();
            et1.RoutedEvent = UIElement.MouseEnterEvent;
            et1.Actions.Add(OutSB);
            //MouseLeave 일때
            EventTrigger et2 = new EventTrigger();
            et2.RoutedEvent = UIElement.MouseLeaveEvent;
            et2.Actions.Add(InSB);

            //각각의 Tab 에 생성해준다.
            foreach (UIElement tabsub in stackPanel1.Children)
            {
                TabItemex tab = (TabItemex)tabsub;
                tab.Triggers.Add(et1);
                tab.Triggers.Add(et2);
            }
        }

        /// <summary>
        /// Same structure as ScaleAni but turns the tab's RotateTransform to 2 degrees on
        /// MouseEnter and back to 0 on MouseLeave; a RenderTransform does not change layout, so
        /// neighbouring tabs stay in place.
        /// </summary>
        private void AnlgeAni()
        {
            //기울어질때
            DoubleAnimation anglestart = new DoubleAnimation();
            //돌아올때
           DoubleAnimation angleend = new DoubleAnimation();
            // 애니메이션 넣을 Storyboard 를 생성.
            Storyboard sb = new Storyboard();
            Storyboard sd = new Storyboard();
            //기울어질때 애니메이션 값
            anglestart.Duration = new Duration(TimeSpan.FromSeconds(0.25));
            anglestart.To = 2;
            //돌아올때 애니메이션 값
            angleend.Duration = new Duration(TimeSpan.FromSeconds(0.25));
            angleend.To = 0;

            //트랜스폼에 대한 지정.
            Storyboard.SetTargetProperty(anglestart, new PropertyPath("(0).(1)", new DependencyProperty[] { UIElement.RenderTransformProperty, RotateTransform.AngleProperty }));
            Storyboard.SetTargetProperty(angleend, new PropertyPath("(0).(1)", new DependencyProperty[] { UIElement.RenderTransformProperty, RotateTransform.AngleProperty }));
            //기울어질때 추가.
            sb.Children.Add(anglestart);
            //돌아올때 추가
            sd.Children.Add(angleend);
            //애니메이션 블럭 인에 위의 Storyboard 들을 포함.
            BeginStoryboard InSB = new BeginStoryboard();
            InSB.Storyboard = sb;
            BeginStoryboard OutSB = new BeginStoryboard();
            OutSB.Storyboard = sd;
            //MouseEnter 일때
            EventTrigger et1 = new EventTrigger();
            et1.RoutedEvent = UIElement.MouseEnterEvent;
            et1.Actions.Add(InSB);
            //MouseLeave 일때
            EventTrigger et2 = new EventTrigger();
            et2.RoutedEvent = UIElement.MouseLeaveEvent;
            et2.Actions.Add(OutSB);

            //각각의 Tab 에 생성해준다.
            foreach (UIElement item in stackPanel1.Children)
            {
                TabItemex tab = (TabItemex)item;
                tab.Triggers.Add(et1);
                tab.Triggers.Add(et2);
            }
        }

        /// <summary>
        /// Only the None, ScaleClick and Angle types build triggers here; any other type adds none.
        /// </summary>
        private void AnimationCreate()
        {
            // ScaleMouseOver builds nothing here; its effect comes from the mouse move and leave
            // handlers instead.
            switch (AniType)
            {
                case TabAnimationType.None: { } break;
                case TabAnimationType.ScaleClick: { ScaleAni(); } break;
                case TabAnimationType.Angle: { AnlgeAni(); } break;
            }
        }

        /// <summary>
        /// Starts the animation of the first tab whose key matches through
        /// ExtensionString.ToTrimLower, without changing its look, its isBlink flag or BlinkKey; an
        /// unknown key does nothing.
        /// </summary>
        public void TabblinkStart(string Key)
        {
            for (int i = 0; i < stackPanel1.Children.Count; i++)
            {
                TabItemex temp = (TabItemex)stackPanel1.Children[i];
                if (ExtensionString.ToTrimLower(Key) == ExtensionString.ToTrimLower(temp.Name))
                {
                    temp.StartAni();
                    break;
                }
            }
        }

        /// <summary>
        /// Stops the matching tab's animation the same way and leaves its look and flag as they
        /// are, so a later FindSelect pass may start it again.
        /// </summary>
        public void TabblinkStop(string Key)
        {
            for (int i = 0; i < stackPanel1.Children.Count; i++)
            {
                TabItemex temp = (TabItemex)stackPanel1.Children[i];
                if (ExtensionString.ToTrimLower(Key) == ExtensionString.ToTrimLower(temp.Name))
                {
                    temp.StopAni();
                    break;
                }
            }
        }
        #endregion
    }
}
