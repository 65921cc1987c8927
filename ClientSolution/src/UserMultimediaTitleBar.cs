/*
 * Edits the title-bar settings of a GraphicMultimedia object. Load stores the project, the
 * multimedia object and its reference table, then binds each check box and the description box so
 * that every text change is parsed and written straight into Data.TitleBarInfo. Enabled states
 * cascade from the switches: UseTitleBar gates the sp panel, ViewDesc gates Desc, and each time
 * the control becomes visible the three file-related switches are enabled only for Movie media.
 * The SET_ methods apply reference layouts to single controls, and the tag methods keep a lazily
 * created key/value store.
 */
namespace ClientSolution {
    using LibrarySolution;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using sydetro;

    /// <summary>
    /// UserMultimediaTitleBar.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class UserMultimediaTitleBar : UserControl {

        /// <summary>
        /// Set only by Load. The visibility handler and every edit handler read these, so Load must
        /// run before the control is shown or edited.
        /// </summary>
        LibrarySolution.ProjectData Pdata = null;
        LibrarySolution.GraphicMultimedia Data = null;
        SortedList<string, ReferenceStruct> DrawDataRefs = null;

        /// <summary>
        /// Resolved as a field initializer when the instance is constructed, by casting the shared
        /// client main object. The cast throws if that object is not a MainWindow.
        /// </summary>
        MainWindow main = (MainWindow)LibrarySolution.PROJECTDEFINE.ClientMain;

        // 참조 변수
        public SortedList<string, object> TagLists = null;

        public UserMultimediaTitleBar() {
            InitializeComponent();

            // Subscribed once per instance. The handler re-evaluates the file switches on every
            // show, so a MultimediaKind change made while the control is hidden takes effect the
            // next time it is shown.
            this.IsVisibleChanged += UserMultimediaTitleBar_IsVisibleChanged;
        }

        private void UserMultimediaTitleBar_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e) {
            // Only the transition to visible does anything, and hiding leaves the switches as they
            // were. Data is dereferenced here, so Load must already have run.
            if (e.NewValue.ToBool()) {
                if (this.Data.MultimediaKind == MultimediaKinds.Movie) {
                    ViewFileNumber.IsEnabled = true;
                    ViewMoiveFileLocation.IsEnabled = true;
                    ViewFileName.IsEnabled = true;
                }
                else {
                    ViewFileNumber.IsEnabled = false;
                    ViewMoiveFileLocation.IsEnabled = false;
                    ViewFileName.IsEnabled = false;
                }
            }

        }

        /// <summary>
        /// Handlers are assigned with = rather than added, so calling Load again rebinds every
        /// control to the new Data without stacking old handlers. Each handler is attached before
        /// its Text is set, so a change event raised by that assignment already writes the value
        /// back and sets the dependent enabled state.
        /// </summary>
        public void Load(LibrarySolution.ProjectData m_Pdata, LibrarySolution.GraphicMultimedia m_Data, SortedList<string, LibrarySolution.ReferenceStruct> m_DrawDataRefs) {
            Pdata = m_Pdata;
            Data = m_Data;
            DrawDataRefs = m_DrawDataRefs;

            UseTitleBar.EventTextChanged = (e) => {
                // Booleans round-trip as text: bool.ToString gives "True" or "False", which ToBool
                // parses back when the box changes.
                Data.TitleBarInfo.UseTitleBar = e.Text.ToBool();
                // The sp panel follows this switch. Turning it off disables the panel but keeps
                // every stored sub-setting.
                if (Data.TitleBarInfo.UseTitleBar) sp.IsEnabled = true;
                else sp.IsEnabled = false;
            };
            UseTitleBar.Text = Data.TitleBarInfo.UseTitleBar.ToString();

            ViewFileNumber.EventTextChanged = (ex) => {
                Data.TitleBarInfo.ViewFileNumber = ex.Text.ToBool();
            };
            ViewFileNumber.Text = Data.TitleBarInfo.ViewFileNumber.ToString();
            ViewMoiveFileLocation.EventTextChanged = (ex) => {
                Data.TitleBarInfo.ViewMoiveFileLocation = ex.Text.ToBool();
            };
            ViewMoiveFileLocation.Text = Data.TitleBarInfo.ViewMoiveFileLocation.ToString();
            ViewFileName.EventTextChanged = (ex) => {
                Data.TitleBarInfo.ViewFileName = ex.Text.ToBool();
            };
            ViewFileName.Text = Data.TitleBarInfo.ViewFileName.ToString();

            ViewDesc.EventTextChanged = (ex) => {
                Data.TitleBarInfo.ViewDesc = ex.Text.ToBool();
                // Desc stays editable only while ViewDesc is on. Turning it off keeps the stored
                // Desc text unchanged.
                if (Data.TitleBarInfo.ViewDesc) Desc.IsEnabled = true;
                else Desc.IsEnabled = false;
            };
            ViewDesc.Text = Data.TitleBarInfo.ViewDesc.ToString();
            Desc.EventTextChanged = (ex) => {
                Data.TitleBarInfo.Desc = ex.Text;
            };
            Desc.Text = Data.TitleBarInfo.Desc;


            // Applies the vector and bitmap character-setting layouts to TextInfo, each looked up
            // in DrawDataRefs by these keys for the project's target machine. This happens before
            // TextInfo is loaded with the title bar's own text settings.
            RefControlSetting.CharDisplay(DrawDataRefs, Pdata.TargetMachine, TextInfo,
                    LibrarySolution.ReferenceFileFunc.GRAPHICMULTIMEDIA_CHAR_BASE_FONTTYPE,
                    LibrarySolution.ReferenceFileFunc.GRAPHICMULTIMEDIA_CHAR_BASE_VETOR_FONTNAME,
                    LibrarySolution.ReferenceFileFunc.GRAPHICMULTIMEDIA_CHAR_BASE_VETOR_FONTSIZE,
                    LibrarySolution.ReferenceFileFunc.GRAPHICMULTIMEDIA_CHAR_BASE_VETOR_FONTHSTRECH,
                    LibrarySolution.ReferenceFileFunc.GRAPHICMULTIMEDIA_CHAR_BASE_VETOR_FONTFORECOLOR,
                    LibrarySolution.ReferenceFileFunc.GRAPHICMULTIMEDIA_CHAR_BASE_VETOR_FONTBACKCOLOR,
                    LibrarySolution.ReferenceFileFunc.GRAPHICMULTIMEDIA_CHAR_BASE_VETOR_HORI,
                    LibrarySolution.ReferenceFileFunc.GRAPHICMULTIMEDIA_CHAR_BASE_VETOR_VERTI,
                    LibrarySolution.ReferenceFileFunc.GRAPHICMULTIMEDIA_CHAR_BASE_VETOR_BOLD,
                    LibrarySolution.ReferenceFileFunc.GRAPHICMULTIMEDIA_CHAR_BASE_VETOR_FONTITALIC,
                    LibrarySolution.ReferenceFileFunc.GRAPHICMULTIMEDIA_CHAR_BASE_VETOR_STRIKETHOUGHT,
                    LibrarySolution.ReferenceFileFunc.GRAPHICMULTIMEDIA_CHAR_BASE_VETOR_UNDERLINE,
                    LibrarySolution.ReferenceFileFunc.GRAPHICMULTIMEDIA_CHAR_BASE_VETOR_MARGIN,
                    LibrarySolution.ReferenceFileFunc.GRAPHICMULTIMEDIA_CHAR_BASE_BITMAP_FONTNAME,
                    LibrarySolution.ReferenceFileFunc.GRAPHICMULTIMEDIA_CHAR_BASE_BITMAP_FONTSIZEX,
                    LibrarySolution.ReferenceFileFunc.GRAPHICMULTIMEDIA_CHAR_BASE_BITMAP_FONTSIZEY,
                    LibrarySolution.ReferenceFileFunc.GRAPHICMULTIMEDIA_CHAR_BASE_BITMAP_FONTFORECOLOR,
                    LibrarySolution.ReferenceFileFunc.GRAPHICMULTIMEDIA_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                    LibrarySolution.ReferenceFileFunc.GRAPHICMULTIMEDIA_CHAR_BASE_BITMAP_HORI,
                    LibrarySolution.ReferenceFileFunc.GRAPHICMULTIMEDIA_CHAR_BASE_BITMAP_VERTI,
                    LibrarySolution.ReferenceFileFunc.GRAPHICMULTIMEDIA_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                    LibrarySolution.ReferenceFileFunc.GRAPHICMULTIMEDIA_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                    LibrarySolution.ReferenceFileFunc.GRAPHICMULTIMEDIA_CHAR_BASE_BITMAP_MARGIN,
                    null, null, null);
            // Loads the title bar's TextInfo object in OnlyDisplay mode.
            TextInfo.Load(Pdata, Data.TitleBarInfo.TextInfo, null, UserCharDisplaySetting.CharDisplayType.OnlyDisplay, false);


        }

        /// <summary>
        /// A null reference entry leaves the control untouched. Any exception from LayoutControl is
        /// swallowed, so a failing layout is never reported to the caller.
        /// </summary>
        public void SET_GRAPHICMULTIMEDIA_USETITLEBAR(LibrarySolution.ReferenceStruct data) {
            try {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(UseTitleBar, data);
            }
            catch {
            }
        }

        public void SET_GRAPHICMULTIMEDIA_VIEWFILENUMBER(LibrarySolution.ReferenceStruct data) {
            try {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(ViewFileNumber, data);
            }
            catch {
            }
        }

        public void SET_GRAPHICMULTIMEDIA_VIEWMOIVEFILELOCATION(LibrarySolution.ReferenceStruct data) {
            try {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(ViewMoiveFileLocation, data);
            }
            catch {
            }
        }
        
        public void SET_GRAPHICMULTIMEDIA_VIEWFILENAME(LibrarySolution.ReferenceStruct data) {
            try {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(ViewFileName, data);
            }
            catch {
            }
        }
        
        public void SET_GRAPHICMULTIMEDIA_VIEWDESC(LibrarySolution.ReferenceStruct data) {
            try {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(Desc, data);
            }
            catch {
            }
        }

        /// <summary>
        /// 기본적으로는 이슈없으면 사용하지말자
        /// </summary>
        public string[] TagKeys { get { return this.TagLists.Keys.ToArray(); } }

        /// <summary>
        /// 기본적으로는 이슈없으면 사용하지말자
        /// </summary>
        public void SetTag(string Key, object Data) {
            // An existing key is removed, then re-added only when Data is non-null, so SetTag(k,
            // null) deletes k. A new key is added even with a null value. Example: SetTag("a", 1)
            // then SetTag("a", null) leaves no "a", while SetTag("b", null) stores "b" with a null
            // value. A null Key makes SortedList throw.
            if (this.TagLists == null) this.TagLists = new SortedList<string, object>();
            if (this.TagLists == null) return;
            if (this.TagLists.ContainsKey(Key)) {
                this.TagLists.Remove(Key);
                if (Data != null) {
                    this.TagLists.Add(Key, Data);
                }
            }
            else {
                if (this.TagLists == null) return;
                this.TagLists.Add(Key, Data);
            }
        }

        /// <summary>
        /// 기본적으로는 이슈없으면 사용하지말자
        /// </summary>
        public object GetTag(string Key) {
            // A key that ToTrim reduces to empty returns null without touching TagLists. A missing
            // key and a key stored with null both return null, so callers cannot tell them apart.
            if (Key.ToTrim() == "") return null;
            object ret = null;
            // Reading also creates the store. After the first GetTag or SetTag call, TagKeys no
            // longer finds TagLists null.
            if (this.TagLists == null) this.TagLists = new SortedList<string, object>();
            if (this.TagLists == null) return ret;
            if (this.TagLists.ContainsKey(Key)) ret = TagLists[Key];
            return ret;
        }

        /// <summary>
        /// 기본적으로는 이슈없으면 사용하지말자
        /// </summary>
        public string GetTagString(string Key) {
            // A blank key, a missing key and a stored null all map to "". Other values go through
            // their own ToString.
            if (Key.ToTrim() == "") return "";
            object ret = this.GetTag(Key);
            if (ret == null) return "";
            else return ret.ToString();
        }

    }
}
