/*
 * Shows a grid of numbered sound slots for a project and lets the user register, edit, delete and
 * preview sounds. Load turns Pdata.SoundInfos into one Datainfo row per slot index, filling rows
 * by SoundKey. Double-click and Delete edit or remove the slot's SoundInfoItem, writing back to
 * Pdata and the stored file through SoundFunc. Preview runs a code-built MediaElement through Play
 * and Stop, with a 0.3-second timer moving the progress slider. IsStartSoundPlay, set when media
 * opens, decides whether playback must be stopped first.
 */
using sydetro;
using sydetro.Type;
using LibrarySolution;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Threading;
using static sydetro.iasm;

namespace ClientSolution
{
    /// <summary>
    /// UserSoundInfo.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class UserSoundInfo : UserControl
    {
        /// <summary>
        /// Backing list for the grid, one entry per slot index. Load appends to it, and later edits
        /// update rows in place rather than replacing them.
        /// </summary>
        ObservableCollection<Datainfo> Datainfos = new ObservableCollection<Datainfo>();
        private ProjectData Pdata;
        /// <summary>
        /// Created in the Loaded handler, not the constructor, so Play, Stop and the timer tick
        /// need the control to have loaded first.
        /// </summary>
        private MediaElement SoundPlay;
        DispatcherTimer mediaTimer = new DispatcherTimer();
        public UserSoundInfo()
        {
            InitializeComponent();

            //종류
            DataGridTemplateColumn col0 = new DataGridTemplateColumn();
            col0.HeaderTemplate = this.CreateHeader(Module.GetAppResource("__SYS_0849", "종류", "", "", ""));
            col0.CellTemplate = this.CreateTextBlock("Type", TextAlignment.Left);

            //이름
            DataGridTemplateColumn col1 = new DataGridTemplateColumn();
            col1.HeaderTemplate = this.CreateHeader(Module.GetAppResource("__SYS_0949", "파일명", "", "", ""));
            col1.CellTemplate = this.CreateTextBlock("Name", TextAlignment.Left);

            //설명
            DataGridTemplateColumn col2 = new DataGridTemplateColumn();
            col2.HeaderTemplate = this.CreateHeader(Module.GetAppResource("__SYS_0032", "설명", "", "", ""));
            col2.CellTemplate = this.CreateTextBlock("Desc", TextAlignment.Left);
            col2.Width = new DataGridLength(1, DataGridLengthUnitType.Star);

            this.txtexConditionList.Columns.Add(col0);
            this.txtexConditionList.Columns.Add(col1);
            this.txtexConditionList.Columns.Add(col2);
            this.txtexConditionList.LoadingRow += this.txtexConditionList_LoadingRow;
            this.txtexConditionList.MouseDoubleClick += this.txtexConditionList_MouseDoubleClick;
            this.txtexConditionList.PreviewKeyDown += this.txtexConditionList_PreviewKeyDown;
            this.Loaded += UserSoundInfo_Loaded;
            this.Unloaded += UserSoundInfo_Unloaded;
        }

        /// <summary>
        /// Stops the progress timer and any playing sound so nothing keeps running after the
        /// control leaves the tree.
        /// </summary>
        private void UserSoundInfo_Unloaded(object sender, RoutedEventArgs e)
        {
            if (mediaTimer.IsEnabled)
                mediaTimer.Stop();

            if (IsStartSoundPlay) Stop();
        }

        /// <summary>
        /// The MediaElement is built in code and never placed in the visual tree. Its state is
        /// followed only through these event handlers.
        /// </summary>
        private void UserSoundInfo_Loaded(object sender, RoutedEventArgs e)
        {
            SoundPlay = new MediaElement();
            SoundPlay.BufferingStarted += SoundPlay_BufferingStarted;
            SoundPlay.BufferingEnded += SoundPlay_BufferingEnded;
            SoundPlay.MediaOpened += SoundPlay_MediaOpened;
            SoundPlay.MediaEnded += SoundPlay_MediaEnded;
            SoundPlay.MediaFailed += SoundPlay_MediaFailed;
            mediaTimer.Interval = TimeSpan.FromSeconds(0.3);
            mediaTimer.Tick += new EventHandler(mediaTimer_Tick);
        }

        MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;
        /// <summary>
        /// Rows are built for indices 0 through FileAddMax inclusive. With the default of 100 that
        /// makes 101 rows, and LoadingRow hides row 0, so slots 1 to 100 are visible.
        /// </summary>
        public void Load(ProjectData m_Pdata)
        {
            Pdata = m_Pdata;
      
            //등록된 항목이 있으면 리스트로 변경
            if (Pdata.SoundInfos.items.Count != 0)
            {
                //키 변경
                SortedList<int, SoundInfoItem> List = new SortedList<int, SoundInfoItem>();
                // Keys each item by SoundKey so a slot index can find it. SortedList.Add throws
                // ArgumentException if two items share a SoundKey, and items keyed above
                // FileAddMax get no row.
                for (int i = 0; i < Pdata.SoundInfos.items.Count; i++)
                    List.Add(Pdata.SoundInfos.items[i].SoundKey, Pdata.SoundInfos.items[i]);

                // An index with no item becomes an empty row with isAdd false. Double-clicking
                // that row later creates an item with this index as its SoundKey.
                for (int i = 0; i < (FileAddMax + 1); i++)
                {
                    if (List.ContainsKey(i) == true)
                    {
                        Datainfos.Add(TransData(i,List[i]));
                    }
                    else
                    {
                        Datainfo ret = new Datainfo();

                        ret.Index = i;
                        ret.isAdd = false;
                        Datainfos.Add(ret);

                    }
                }
            }
            else
            {
                for (int i = 0; i < (FileAddMax + 1); i++)
                {
                    Datainfo ret = new Datainfo();

                    ret.Index = i;
                    ret.isAdd = false;
                    Datainfos.Add(ret);
                }
            }

            this.txtexConditionList.ItemsSource = Datainfos;
        }

        /// <summary>
        /// Maps a SoundInfoItem to a new row. The SoundType enum is matched by integer value
        /// against the SoundTypes code list to get its display name; if nothing matches, Type stays
        /// empty.
        /// </summary>
        private Datainfo TransData(int index,SoundInfoItem additem)
        {
            Datainfo ret = new Datainfo();
            ret.Index = index;
            ret.Name = additem.SoundFileName;
            foreach (NameValue sp in COMMCODEINFO.GetCommCodeListNameValue(typeof(SoundTypes)))
            {
                if (ExtensionString.ToInteger(sp.Value) == ExtensionObject.ToInteger(additem.SoundType))
                {
                    ret.Type = sp.Name;
                    break;
                }
            }
            
            ret.isAdd = true;
            ret.Desc = additem.Desc;
            ret.TAG = additem;
            return ret;
        }
        /// <summary>
        /// Same mapping as TransData, but applied to an existing row, so the bound columns refresh
        /// through PropertyChanged instead of the row being replaced.
        /// </summary>
        private void UpdateData(int index, Datainfo ret,SoundInfoItem additem)
        {
            ret.Index = index;
            ret.Name = additem.SoundFileName;
            ret.Desc = additem.Desc;

            foreach (NameValue sp in COMMCODEINFO.GetCommCodeListNameValue(typeof(SoundTypes)))
            {
                if (ExtensionString.ToInteger(sp.Value) == ExtensionObject.ToInteger(additem.SoundType))
                {
                    ret.Type = sp.Name;
                    break;
                }
            }
            ret.isAdd = true;
            ret.TAG = additem;
        }



     

        #region DataGrid Events
        /// <summary>
        /// Labels each row header with its position, which equals the slot index because Load adds
        /// rows in index order. Slot 0 is collapsed so it is never shown or picked.
        /// </summary>
        private void txtexConditionList_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            int RowNumber = e.Row.GetIndex();
            e.Row.Header = RowNumber.ToString();

            if (RowNumber == 0)
                e.Row.Visibility = Visibility.Collapsed;
            else
                e.Row.Visibility = Visibility.Visible;
        }
        /// <summary>
        /// Delete on a registered row asks for confirmation, stops any preview, and deletes the
        /// copied file for File-type sounds. It then removes the item from Pdata and blanks the
        /// row. Clear leaves TAG set, so from then on isAdd alone marks the slot as empty. Empty
        /// rows and a No answer leave the key unhandled.
        /// </summary>
        private void txtexConditionList_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Delete)
            {
                if (txtexConditionList.SelectedItem == null) return;

                Datainfo selectitem = txtexConditionList.SelectedItem as Datainfo;

                if(selectitem.isAdd == true)
                {
                    string Title = selectitem.TAG.SoundKey.ToString()+ Module.GetAppResource("__SYS_0552", "번", "", "", "");
                    if (MessageBoxEx.Show(Title + Module.GetAppResource("__SYS_0950", "을 삭제 하시겠습니까?", "", "", ""),
                    MessageBoxButton.YesNo, MessageBoxImage.Question) == System.Windows.Forms.DialogResult.Yes)
                    {
                        if (IsStartSoundPlay) Stop();
                        if (selectitem.TAG.SoundType == SoundTypes.File)
                            SoundFunc.SoundFIledelete(selectitem.TAG, Pdata);

                        Pdata.SoundInfos.items.Remove(selectitem.TAG);
                        selectitem.Clear();
                        e.Handled = true;
                    }
                }
            }
        }
        /// <summary>
        /// Returns true only when the clicked element sits inside a DataGridCell, so double-clicks
        /// on headers, scrollbars or blank grid space are ignored.
        /// </summary>
        private bool isMouseClickCheck(object OriginalSource)
        {
            // Walk up the visual tree to find whether a DataGridCell was clicked.
            DependencyObject originalSource = OriginalSource as DependencyObject;
            while (originalSource != null && !(originalSource is DataGridCell))
                originalSource = VisualTreeHelper.GetParent(originalSource);

            if (originalSource == null)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Opens FrmSoundSetting for the selected slot. A registered row edits its existing item.
        /// An empty row edits a fresh item keyed to the slot index, and that item joins Pdata only
        /// if the dialog returns true.
        /// </summary>
        private void txtexConditionList_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (isMouseClickCheck(e.OriginalSource) == false)
                return;

            Datainfo selectitem = txtexConditionList.SelectedItem as Datainfo;

            if (selectitem != null)
            {
                if (IsStartSoundPlay) Stop();
                
                if (selectitem.isAdd == true)//등록된 항목을 선택
                {
                    var form = new FrmSoundSetting();

                    form.SET_COMMON_SOUND_SOUNDTYPE(ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.COMMON_SOUND_SOUNDTYPE));
                    form.SET_COMMON_SOUND_SOUNDFILENAME(ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.COMMON_SOUND_SOUNDFILENAME));
                    form.SET_COMMON_SOUND_DESC(ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.COMMON_SOUND_DESC));
                    form.Load(selectitem.TAG, false);
                    if (form.ShowDialog() == true)
                    {
                        // The stored file is removed first and copied again only if the type is
                        // still File, so switching to a system sound leaves no file behind.
                        // UpdateData re-reads TAG, so the row shows whatever the dialog left in
                        // that object.
                        SoundFunc.SoundFIledelete(selectitem.TAG, Pdata);
                        if (selectitem.TAG.SoundType == SoundTypes.File)
                            SoundFunc.SoundFIleCopy(selectitem.TAG, Pdata);

                        UpdateData(selectitem.Index, selectitem, selectitem.TAG);
                    }
                }
                else //새로 추가 하는 것
                {
                    var form = new FrmSoundSetting();
                    SoundInfoItem temp = new SoundInfoItem();
                    temp.SoundKey = selectitem.Index;
                    ObjectInitFunc.init_Sound(Pdata, temp);
                    form.SET_COMMON_SOUND_SOUNDTYPE(ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.COMMON_SOUND_SOUNDTYPE));
                    form.SET_COMMON_SOUND_SOUNDFILENAME(ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.COMMON_SOUND_SOUNDFILENAME));
                    form.SET_COMMON_SOUND_DESC(ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.COMMON_SOUND_DESC));
                    form.Load(temp, false);
                    if (form.ShowDialog() == true)
                    {
                        // Added to Pdata only after confirmation, so cancelling on an empty slot
                        // leaves the project untouched.
                        Pdata.SoundInfos.items.Add(temp);
                        SoundFunc.SoundFIledelete(temp, Pdata);
                        if (temp.SoundType == SoundTypes.File)
                            SoundFunc.SoundFIleCopy(temp, Pdata);
               

                        selectitem.isAdd = true;
                        UpdateData(selectitem.Index, selectitem, temp);
                    }
                }
            }
        }
        #endregion

        #region Grid Header
        /// <summary>
        /// Builds a header template holding one fixed-size, centered TextBlock, 100 by 15 units by
        /// default.
        /// </summary>
        private DataTemplate CreateHeader(string Name, double HeaderWidth = 100, double HeaderHeight = 15)
        {
            var dataTemplate = new DataTemplate();
            var factory = new FrameworkElementFactory(typeof(TextBlock));
            factory.SetValue(TextBlock.TextProperty, Name);
            factory.SetValue(MarginProperty, new Thickness(5, 0, 5, 0));
            factory.SetValue(TextBlock.TextAlignmentProperty, TextAlignment.Center);
            factory.SetValue(HeightProperty, (double)HeaderHeight);
            factory.SetValue(WidthProperty, (double)HeaderWidth);
            factory.SetValue(TextBlock.HorizontalAlignmentProperty, HorizontalAlignment.Center);
            factory.SetValue(TextBlock.VerticalAlignmentProperty, VerticalAlignment.Stretch);
            dataTemplate.VisualTree = factory;
            return dataTemplate;
        }
        /// <summary>
        /// Builds a cell template whose TextBlock binds to the named Datainfo property.
        /// Left-aligned cells get 5 units of left padding.
        /// </summary>
        private DataTemplate CreateTextBlock(string BindingName, TextAlignment Align = TextAlignment.Center)
        {
            var dataTemplate = new DataTemplate();
            var factory = new FrameworkElementFactory(typeof(TextBlock));
            factory.SetBinding(TextBlock.TextProperty, new Binding(BindingName));
            factory.SetValue(TextBlock.TextAlignmentProperty, Align);
            if (Align == TextAlignment.Left)
                factory.SetValue(TextBlock.PaddingProperty, new Thickness(5, 0, 0, 0));
            factory.SetValue(TextBlock.VerticalAlignmentProperty, VerticalAlignment.Stretch);
            factory.SetValue(TextBlock.HorizontalAlignmentProperty, HorizontalAlignment.Stretch);
            dataTemplate.VisualTree = factory;
            return dataTemplate;
        }

        #endregion

        #region Data 구현
        /// <summary>
        /// Row model for one slot. Only Type, Name and Desc raise PropertyChanged, so they are the
        /// only values the grid refreshes. Index, TAG and isAdd are plain fields read by the event
        /// handlers.
        /// </summary>
        public class Datainfo : INotifyPropertyChanged
        {
            public int Index = 0;
            string _Type = "";
            public string Type
            {
                get { return _Type; }
                set { _Type = value; OnPropertyChanged("Type"); }

            }
            string _Name = "";
            public string Name
            {
                get { return _Name; }
                set { _Name = value; OnPropertyChanged("Name"); }

            }

            string _Desc = "";
            public string Desc
            {
                get { return _Desc; }
                set { _Desc = value; OnPropertyChanged("Desc"); }
            }


            /// <summary>
            /// The project item this row shows; it stays null for slots not registered since Load.
            /// </summary>
            public SoundInfoItem TAG = null;

            public bool isAdd = false;
            public Datainfo() { }

            public void Clear()
            {
                Type = "";
                Name = "";
                Desc = "";
                isAdd = false;
            }


            public event PropertyChangedEventHandler PropertyChanged;
            private void OnPropertyChanged(string prop)
            {
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(prop));
            }
        }
        #endregion

        #region 외부정보 Tag구현
        /// <summary>
        /// Free-form key/value store for callers outside the control, created lazily by SetTag or
        /// GetTag.
        /// </summary>
        public SortedList<string, object> TagLists;
        /// <summary>
        /// Reads TagLists directly, so it throws NullReferenceException until SetTag or GetTag has
        /// created the list.
        /// </summary>
        public string[] TagKeys
        {
            get
            {
                return TagLists.Keys.ToArray();
            }
        }

        /// <summary>
        /// Setting an existing key to null removes that key, while a new key is added even when
        /// Data is null.
        /// </summary>
        public void SetTag(string Key, object Data)
        {
            if (TagLists == null)
                TagLists = new SortedList<string, object>();

            if (TagLists.ContainsKey(Key) == true)
            {
                TagLists.Remove(Key);
                if (Data != null)
                {
                    TagLists.Add(Key, Data);
                }
            }
            else
            {
                if (TagLists == null)
                    return;
                TagLists.Add(Key, Data);
            }
        }

        /// <summary>
        /// A key that ToTrim reduces to empty returns null without a lookup, and a missing key also
        /// returns null.
        /// </summary>
        public object GetTag(string Key)
        {
            if (Key.ToTrim() == "")
                return null;

            object ret = null;
            if (TagLists == null)
                TagLists = new SortedList<string, object>();

            if (TagLists == null)
                return ret;

            if (TagLists.ContainsKey(Key) == true)
                ret = TagLists[Key];
            return ret;
        }

        /// <summary>
        /// Returns false when the key is absent. Like TagKeys, it needs TagLists to exist already.
        /// </summary>
        public bool RemoveTag(string Key)
        {
            return TagLists.Remove(Key);
        }

        /// <summary>
        /// Gives an empty string for a blank key, a missing key or a null value, and otherwise the
        /// value's ToString.
        /// </summary>
        public string GetTagString(string Key)
        {
            if (Key.ToTrim() == "")
                return "";

            object Tag = GetTag(Key);
            if (Tag == null)
                return "";

            return Tag.ToString();
        }
        #endregion

        /// <summary>
        /// Sets the preview buttons for the selected slot: File sounds can be started, while the
        /// system sound types disable both buttons. Rows without TAG return early and leave the
        /// buttons as they were.
        /// </summary>
        private void txtexConditionList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (txtexConditionList.SelectedItem == null) return;
            Datainfo selectitem = txtexConditionList.SelectedItem as Datainfo;
            if (selectitem.TAG == null)
                return;

            switch (selectitem.TAG.SoundType)
            {
                case SoundTypes.File:
                    {
                        // Stop itself enables start and disables end, so both branches end in the
                        // same button state.
                        if (IsStartSoundPlay) Stop();
                        else
                        {
                            this.btnstart.IsEnabled = true;
                            this.btnend.IsEnabled = false;
                        }
                        break;
                    }
                case SoundTypes.SystemSoundError:
                    {
                        if (IsStartSoundPlay) Stop();
                        this.btnstart.IsEnabled = false;
                        this.btnend.IsEnabled = false;
                        break;
                    }
                case SoundTypes.SystemSoundInformation:
                    {
                        if (IsStartSoundPlay) Stop();
                        this.btnstart.IsEnabled = false;
                        this.btnend.IsEnabled = false;

                        break;
                    }
                case SoundTypes.SystemSoundWrning:
                    {
                        if (IsStartSoundPlay) Stop();
                        this.btnstart.IsEnabled = false;
                        this.btnend.IsEnabled = false;

                        break;
                    }
            }
        }


        #region Sound Info

        /// <summary>
        /// Set only when media opens, which follows the Play call, so the flag stays false between
        /// OpenSound and the file actually loading.
        /// </summary>
        private void SoundPlay_MediaOpened(object sender, RoutedEventArgs e)
        {
            IsStartSoundPlay = true;
        }
        /// <summary>
        /// A failed open clears the flag but leaves the timer and buttons as Play set them.
        /// </summary>
        private void SoundPlay_MediaFailed(object sender, ExceptionRoutedEventArgs e)
        {
            IsStartSoundPlay = false;
        }

        /// <summary>
        /// Resets the slider, label and buttons when playback reaches its natural end.
        /// </summary>
        private void SoundPlay_MediaEnded(object sender, RoutedEventArgs e)
        {
            Stop();
        }
        private void SoundPlay_BufferingStarted(object sender, RoutedEventArgs e)
        {
            
        }

        private void SoundPlay_BufferingEnded(object sender, RoutedEventArgs e)
        {
            

        }
        /// <summary>
        /// Runs every 0.3 seconds while playing. NaturalDuration has no TimeSpan until the media
        /// opens, so early ticks do nothing. The update is skipped while userIsDraggingSlider is
        /// true, so the slider is not moved under the user.
        /// </summary>
        private void mediaTimer_Tick(object sender, EventArgs e)
        {
            if ((SoundPlay.Source != null)&&(SoundPlay.NaturalDuration.HasTimeSpan)  && (!userIsDraggingSlider))
            {
                sliProgress.Minimum = 0;
                sliProgress.Maximum = SoundPlay.NaturalDuration.TimeSpan.TotalSeconds;
                sliProgress.Value = SoundPlay.Position.TotalSeconds;
            }
        }
        /// <summary>
        /// Shows the slider position as a clock time; for example, 75.4 seconds becomes 00:01:15.
        /// </summary>
        private void sliProgress_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            lblname.Content =
                (TimeSpan.FromSeconds(sliProgress.Value)).ToString(@"hh\:mm\:ss");
        }
        bool IsStartSoundPlay = false;
        bool userIsDraggingSlider = false;
        #endregion

        #region Start,End Button Action

        /// <summary>
        /// Opens and plays only a registered slot whose item resolves to a file path that exists;
        /// any other selection makes the click do nothing.
        /// </summary>
        private void btnstart_Click(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {

            if (txtexConditionList.SelectedItem == null) return;
            Datainfo selectitem = txtexConditionList.SelectedItem as Datainfo;

            if (selectitem.isAdd == true)//등록된 항목을 선택
            {
                if (selectitem.TAG != null)
                {
                    string Path = SoundFunc.GetSoundFilePath(selectitem.TAG,Pdata);
                    if(File.FileExist(Path, true))
                    {
                        OpenSound(Path);
                        Play();
                    }
                }
            }
        }

        private void btnend_Click(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            Stop();
        }

        /// <summary>
        /// Stops any current playback before switching files. LoadedBehavior must be Manual for the
        /// Play and Stop calls on a MediaElement to be allowed.
        /// </summary>
        private void OpenSound(string Path)
        {
            if (IsStartSoundPlay) Stop();

            SoundPlay.Source = null;
            SoundPlay.Source = new Uri(Path, UriKind.RelativeOrAbsolute);
            SoundPlay.LoadedBehavior = MediaState.Manual;
            SoundPlay.UnloadedBehavior = MediaState.Manual;
        }

        /// <summary>
        /// Starts playback and the progress timer, then flips the buttons so only end is enabled.
        /// </summary>
        private void Play()
        {
            if (IsStartSoundPlay)
                SoundPlay.Stop();

            SoundPlay.Play();
            mediaTimer.Start();
            this.btnstart.IsEnabled = false;
            this.btnend.IsEnabled = true;
        }
        /// <summary>
        /// Returns the preview to idle: timer stopped, Source cleared, slider and label zeroed, and
        /// start enabled. It can run with nothing loaded, since the element's Stop is skipped when
        /// Source is null.
        /// </summary>
        private void Stop()
        {
            mediaTimer.Stop();
            if (SoundPlay.Source != null)
            SoundPlay.Stop();
            SoundPlay.Source = null;

            this.sliProgress.Minimum = 0;
            this.sliProgress.Maximum = 0;
            this.sliProgress.Value = 0;
            this.lblname.Content = "";
            IsStartSoundPlay = false;
            this.btnstart.IsEnabled = true;
            this.btnend.IsEnabled = false;
        }
        #endregion

        #region COMMON_SOUND_COUNTERMAX
        /// <summary>
        /// Highest slot index. Load creates FileAddMax + 1 rows, so this must be set before Load to
        /// take effect.
        /// </summary>
        int FileAddMax = 100;

        /// <summary>
        /// Applies data.Default as the slot limit only when it is a non-empty number; for example,
        /// "50" gives rows 0 to 50. Null data, other text and any exception keep the current value.
        /// </summary>
        public void SET_COMMON_SOUND_COUNTERMAX(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;

                if (!ExtensionString.IsNullOrEmpty(data.Default))
                {
                    if (ExtensionString.isNumber(data.Default))
                        FileAddMax = ExtensionString.ToInteger(data.Default);
                }
            }
            catch
            {

            }
        }
        #endregion
    }
}
