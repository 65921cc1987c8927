/*
 * A settings panel for one multimedia graphic that switches between two child editors: userMedia
 * for the Moive kind and userRecord for the Video kind. Load stores the project data, the graphic
 * and its reference table, then checks the radio button for the graphic's current kind, and the
 * Checked handlers show the matching editor. On the first switch to each kind, that editor is
 * configured from the reference table and loaded, and later switches only swap visibility. A
 * sorted tag list stores loose key/value data, and SET_GRAPHICMULTIMEDIA_MULTIMEDIAKIND limits
 * which editor is shown from a reference entry's allowed kinds.
 */
using System.Linq;
using sydetro;

namespace ClientSolution
{
    /// <summary>
    /// UserMultimediaTotalSetting.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class UserMultimediaTotalSetting : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Project data passed on to the child editors; it is set by Load and only read afterwards.
        /// </summary>
        LibrarySolution.ProjectData Pdata;
        /// <summary>
        /// The graphic being edited. The Checked handlers write its MultimediaKind and create its
        /// MovieInfo or VideoInfo, so Load must run before either radio button can be checked.
        /// </summary>
        LibrarySolution.GraphicMultimedia Data;
        /// <summary>
        /// Reference entries looked up by key through ReferenceFileFunc.GetRefInfo to configure
        /// each child editor.
        /// </summary>
        System.Collections.Generic.SortedList<string, LibrarySolution.ReferenceStruct> DrawDataRefs;
        MainWindow main = (MainWindow)LibrarySolution.PROJECTDEFINE.ClientMain;
        /// <summary>
        /// Both flags start true and are cleared after their editor's one-time setup, so each
        /// editor's SET_ calls and Load run at most once per instance of this panel.
        /// </summary>
        bool isFirstLoadMovie = true;
        bool isFirstLoadRecord = true;

        public UserMultimediaTotalSetting()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Setting IsChecked to true raises the Checked event only if the button was not already
        /// checked, so the matching handler runs here and sets up its editor. Any other kind leaves
        /// both buttons and both editors as they are.
        /// </summary>
        public void Load(LibrarySolution.ProjectData m_Pdata, LibrarySolution.GraphicMultimedia m_Data, System.Collections.Generic.SortedList<string, LibrarySolution.ReferenceStruct> m_DrawDataRefs)
        {
            Pdata = m_Pdata;
            Data = m_Data;
            DrawDataRefs = m_DrawDataRefs;

            switch (Data.MultimediaKind)
            {
                case LibrarySolution.MultimediaKinds.Moive:
                    rbMoive.IsChecked = true;
                    break;
                case LibrarySolution.MultimediaKinds.Video:
                    rbVideo.IsChecked = true;
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Stays null until SetTag or GetTag creates it, and TagKeys reads it without creating it.
        /// </summary>
        public System.Collections.Generic.SortedList<string, object> TagLists = null;

        /// <summary>
        /// Records the kind on the graphic and shows only the movie editor. Switching back and
        /// forth keeps both editors' earlier state because their setup is guarded by the first-load
        /// flags.
        /// </summary>
        private void rbMoive_Checked(object sender, System.Windows.RoutedEventArgs e)
        {

            Data.MultimediaKind = LibrarySolution.MultimediaKinds.Moive;
            userMedia.Visibility = System.Windows.Visibility.Visible;
            userRecord.Visibility = System.Windows.Visibility.Collapsed;
            if (isFirstLoadMovie)
            {
                // MovieInfo is created before the editor is loaded so userMedia.Load receives a
                // graphic with movie settings. An existing MovieInfo is kept.
                if (Data.MovieInfo == null) Data.MovieInfo = new LibrarySolution.MultimediaMovieInfo();
                userMedia.SET_GRAPHICMULTIMEDIA_MOVIE_USEPLAY(LibrarySolution.ReferenceFileFunc.GetRefInfo(DrawDataRefs, LibrarySolution.ReferenceFileFunc.GRAPHICMULTIMEDIA_MOVIE_USEPLAY));
                userMedia.SET_GRAPHICMULTIMEDIA_MOVIE_USESTOP(LibrarySolution.ReferenceFileFunc.GetRefInfo(DrawDataRefs, LibrarySolution.ReferenceFileFunc.GRAPHICMULTIMEDIA_MOVIE_USESTOP));
                userMedia.SET_GRAPHICMULTIMEDIA_MOVIE_USEPAUSE(LibrarySolution.ReferenceFileFunc.GetRefInfo(DrawDataRefs, LibrarySolution.ReferenceFileFunc.GRAPHICMULTIMEDIA_MOVIE_USEPAUSE));
                userMedia.SET_GRAPHICMULTIMEDIA_MOVIE_USENEXTPLAY(LibrarySolution.ReferenceFileFunc.GetRefInfo(DrawDataRefs, LibrarySolution.ReferenceFileFunc.GRAPHICMULTIMEDIA_MOVIE_USENEXTPLAY));
                userMedia.SET_GRAPHICMULTIMEDIA_MOVIE_USEBEFOREPLAY(LibrarySolution.ReferenceFileFunc.GetRefInfo(DrawDataRefs, LibrarySolution.ReferenceFileFunc.GRAPHICMULTIMEDIA_MOVIE_USEBEFOREPLAY));
                userMedia.SET_GRAPHICMULTIMEDIA_MOVIE_USENEXTPLAYLIST(LibrarySolution.ReferenceFileFunc.GetRefInfo(DrawDataRefs, LibrarySolution.ReferenceFileFunc.GRAPHICMULTIMEDIA_MOVIE_USENEXTPLAYLIST));
                userMedia.SET_GRAPHICMULTIMEDIA_MOVIE_USEBEFOREPLAYLIST(LibrarySolution.ReferenceFileFunc.GetRefInfo(DrawDataRefs, LibrarySolution.ReferenceFileFunc.GRAPHICMULTIMEDIA_MOVIE_USEBEFOREPLAYLIST));
                userMedia.SET_GRAPHICMULTIMEDIA_MOVIE_USEMUTE(LibrarySolution.ReferenceFileFunc.GetRefInfo(DrawDataRefs, LibrarySolution.ReferenceFileFunc.GRAPHICMULTIMEDIA_MOVIE_USEMUTE));
                userMedia.SET_GRAPHICMULTIMEDIA_MOVIE_USEPLAYLISTNUMBER(LibrarySolution.ReferenceFileFunc.GetRefInfo(DrawDataRefs, LibrarySolution.ReferenceFileFunc.GRAPHICMULTIMEDIA_MOVIE_USEPLAYLISTNUMBER));
                userMedia.SET_GRAPHICMULTIMEDIA_MOVIE_USEERRORSTATEDISPLAY(LibrarySolution.ReferenceFileFunc.GetRefInfo(DrawDataRefs, LibrarySolution.ReferenceFileFunc.GRAPHICMULTIMEDIA_MOVIE_USEERRORSTATEDISPLAY));
                // The USECURRENTMOVIEREPEAT reference entry is applied twice, once to the group
                // box and once to the option itself.
                userMedia.SET_GRAPHICMULTIMEDIA_MOVIE_USECURRENTMOVIEREPEAT_GROUPBOX(LibrarySolution.ReferenceFileFunc.GetRefInfo(DrawDataRefs, LibrarySolution.ReferenceFileFunc.GRAPHICMULTIMEDIA_MOVIE_USECURRENTMOVIEREPEAT));
                userMedia.SET_GRAPHICMULTIMEDIA_MOVIE_USECURRENTMOVIEREPEAT(LibrarySolution.ReferenceFileFunc.GetRefInfo(DrawDataRefs, LibrarySolution.ReferenceFileFunc.GRAPHICMULTIMEDIA_MOVIE_USECURRENTMOVIEREPEAT));
                userMedia.SET_GRAPHICMULTIMEDIA_MOVIE_PLAYLISTREPEATKIND(LibrarySolution.ReferenceFileFunc.GetRefInfo(DrawDataRefs, LibrarySolution.ReferenceFileFunc.GRAPHICMULTIMEDIA_MOVIE_PLAYLISTREPEATKIND));
                userMedia.SET_GRAPHICMULTIMEDIA_MOVIE_USEAUTOPLAY(LibrarySolution.ReferenceFileFunc.GetRefInfo(DrawDataRefs, LibrarySolution.ReferenceFileFunc.GRAPHICMULTIMEDIA_MOVIE_USEAUTOPLAY));
                userMedia.SET_GRAPHICMULTIMEDIA_MOVIE_PLAYLISTMAXCOUNTER(LibrarySolution.ReferenceFileFunc.GetRefInfo(DrawDataRefs, LibrarySolution.ReferenceFileFunc.GRAPHICMULTIMEDIA_MOVIE_PLAYLISTMAXCOUNTER));
                // Load comes after all SET_ calls, once the reference entries have been applied to
                // userMedia.
                userMedia.Load(Pdata, Data);
                isFirstLoadMovie = false;
            }
        }

        /// <summary>
        /// Mirrors rbMoive_Checked for the record editor. Unlike the movie editor, userRecord.Load
        /// also receives the reference table.
        /// </summary>
        private void rbVideo_Checked(object sender, System.Windows.RoutedEventArgs e)
        {

            Data.MultimediaKind = LibrarySolution.MultimediaKinds.Video;
            userMedia.Visibility = System.Windows.Visibility.Collapsed;
            userRecord.Visibility = System.Windows.Visibility.Visible;
            if (isFirstLoadRecord)
            {
                // VideoInfo is created only if missing, so existing video settings survive the
                // first switch.
                if (Data.VideoInfo == null) Data.VideoInfo = new LibrarySolution.MultimediaVideo();
                userRecord.SET_GRAPHICMULTIMEDIA_VIDEO_USEPLAY(LibrarySolution.ReferenceFileFunc.GetRefInfo(DrawDataRefs, LibrarySolution.ReferenceFileFunc.GRAPHICMULTIMEDIA_VIDEO_USEPLAY));
                userRecord.SET_GRAPHICMULTIMEDIA_VIDEO_USESTOP(LibrarySolution.ReferenceFileFunc.GetRefInfo(DrawDataRefs, LibrarySolution.ReferenceFileFunc.GRAPHICMULTIMEDIA_VIDEO_USESTOP));
                userRecord.SET_GRAPHICMULTIMEDIA_VIDEO_USEMUTE(LibrarySolution.ReferenceFileFunc.GetRefInfo(DrawDataRefs, LibrarySolution.ReferenceFileFunc.GRAPHICMULTIMEDIA_VIDEO_USEMUTE));
                userRecord.SET_GRAPHICMULTIMEDIA_VIDEO_USEERRORSTATE(LibrarySolution.ReferenceFileFunc.GetRefInfo(DrawDataRefs, LibrarySolution.ReferenceFileFunc.GRAPHICMULTIMEDIA_VIDEO_USEERRORSTATE));
                userRecord.SET_GRAPHICMULTIMEDIA_VIDEO_USEAUTOPLAY(LibrarySolution.ReferenceFileFunc.GetRefInfo(DrawDataRefs, LibrarySolution.ReferenceFileFunc.GRAPHICMULTIMEDIA_VIDEO_USEAUTOPLAY));
                userRecord.SET_GRAPHICMULTIMEDIA_VIDEO_RECORDGROUPBOX(LibrarySolution.ReferenceFileFunc.GetRefInfo(DrawDataRefs, LibrarySolution.ReferenceFileFunc.GRAPHICMULTIMEDIA_VIDEO_RECORDGROUPBOX));
                userRecord.SET_GRAPHICMULTIMEDIA_VIDEO_USERECORD(LibrarySolution.ReferenceFileFunc.GetRefInfo(DrawDataRefs, LibrarySolution.ReferenceFileFunc.GRAPHICMULTIMEDIA_VIDEO_USERECORD));
                userRecord.SET_GRAPHICMULTIMEDIA_VIDEO_SAVELOCATION(LibrarySolution.ReferenceFileFunc.GetRefInfo(DrawDataRefs, LibrarySolution.ReferenceFileFunc.GRAPHICMULTIMEDIA_VIDEO_SAVELOCATION));

                userRecord.Load(Pdata, Data, DrawDataRefs);
                isFirstLoadRecord = false;
            }

        }

        #region TagList Functions
        public string[] TagKeys { get { return TagLists.Keys.ToArray(); } }
        /// <summary>
        /// If Key already exists, its entry is removed and re-added only when Data is non-null, so
        /// passing null deletes the tag. A new key is added even when Data is null, so GetTag then
        /// returns null for it just as for a missing key.
        /// </summary>
        public void SetTag(string Key, object Data)
        {
            if (TagLists == null) TagLists = new System.Collections.Generic.SortedList<string, object>();
            if (TagLists == null) return;
            if (TagLists.ContainsKey(Key))
            {
                TagLists.Remove(Key);
                if (Data != null)
                {
                    TagLists.Add(Key, Data);
                }
            }
            else
            {
                if (TagLists == null) return;
                TagLists.Add(Key, Data);
            }
        }
        /// <summary>
        /// Returns null for a key that ToTrim reduces to an empty string and for a key with no tag.
        /// Otherwise it returns the stored object, creating the empty list on first use.
        /// </summary>
        public object GetTag(string Key)
        {
            if (Key.ToTrim() == "") return null;
            object returnData = null;
            if (TagLists == null) TagLists = new System.Collections.Generic.SortedList<string, object>();
            if (TagLists == null) return returnData;
            if (TagLists.ContainsKey(Key)) returnData = TagLists[Key];
            return returnData;
        }
        /// <summary>
        /// Turns any missing, null or empty-keyed tag into an empty string, and any other tag into
        /// its ToString text.
        /// </summary>
        public string GetTagString(string Key)
        {
            if (Key.ToTrim() == "") return "";
            object Tag = GetTag(Key);
            if (Tag == null) return "";
            return Tag.ToString();
        }
        #endregion

        /// <summary>
        /// A null entry changes nothing. Otherwise LayoutControl applies the entry to grmultimedia,
        /// and a non-empty RangeOrList decides which editor is visible. Any exception in these
        /// steps is caught and ignored, leaving the visibility set so far in place.
        /// </summary>
        public void SET_GRAPHICMULTIMEDIA_MULTIMEDIAKIND(LibrarySolution.ReferenceStruct data)
        {


            try
            {
                if (data == null) return;
                LibrarySolution.ReferenceFileFunc.LayoutControl(grmultimedia, data);

                if (data.RangeOrList.Count != 0)
                {

                    // Holds the common-code name/value pairs for MultimediaKinds, used to drop
                    // list entries whose integer value is not a known kind.
                    System.Collections.Generic.List<sydetro.Type.NameValue> list = LibrarySolution.COMMCODEINFO.GetCommCodeListNameValue(typeof(LibrarySolution.MultimediaKinds));
                    System.Collections.Generic.List<LibrarySolution.MultimediaKinds> saveFilter = new System.Collections.Generic.List<LibrarySolution.MultimediaKinds>();

                    foreach (object ID in data.RangeOrList)
                    {
                        // Each RangeOrList item is cast directly to MultimediaKinds, so every item
                        // must be a boxed value of that enum or the cast throws and the catch ends
                        // the method.
                        LibrarySolution.MultimediaKinds Types = (LibrarySolution.MultimediaKinds)ID;
                        // Filter.
                        if (list.Exists(CheckData => CheckData.Value.ToInteger() == Types.ToInteger()))
                        {
                            // Each kind is kept once, however often it appears in RangeOrList.
                            if (saveFilter.Exists(Data => Data == Types) == false)
                                saveFilter.Add(Types);
                        }
                    }

                    // Video is checked after Moive, so when both are allowed the record editor
                    // wins. For example, with RangeOrList {Moive, Video} userMedia is first shown
                    // and then hidden again, leaving userRecord visible. With neither allowed,
                    // visibility is unchanged. Only visibility changes here: the radio buttons and
                    // Data.MultimediaKind are not touched.
                    if (saveFilter.Exists(Data => Data == LibrarySolution.MultimediaKinds.Moive))
                    {
                        userMedia.Visibility = System.Windows.Visibility.Visible;
                        userRecord.Visibility = System.Windows.Visibility.Collapsed;

                    }
                    if (saveFilter.Exists(Data => Data == LibrarySolution.MultimediaKinds.Video))
                    {
                        userMedia.Visibility = System.Windows.Visibility.Collapsed;
                        userRecord.Visibility = System.Windows.Visibility.Visible;
                    }
                }
            }
            catch
            {
            }
        }

    }
}
