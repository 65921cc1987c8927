/*
 * A WPF user control for setting up one kind of special button: the user ticks sub-items in a
 * list, sets width and height, and sees a preview of the button's design. The SET_ methods can
 * first adjust the per-type item lists and the width and height ranges and defaults from
 * ReferenceStruct entries. Load then reads those fields, chooses the list for the selected large
 * type, marks already-selected items and binds the list to spKinds. The preview is built on Loaded
 * from SpecialButtonDefaultInfo, so Load must run before the control is shown. The detail dialog
 * edits that same object and the preview is rebuilt afterwards.
 */
using sydetro;
using sydetro.Type;
using sydetro.Wpf;
using sydetro.Wpf.Tool.UI;
using GraphicDrawingPannelLibrary;
using LibrarySolution;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace ClientSolution
{
    /// <summary>
    /// UserSwitchLayout.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class UserSwitchLayout : UserControl
    {
        /// <summary>
        /// The cast runs when the control is constructed and throws if ClientMain holds something
        /// other than a MainWindow.
        /// </summary>
        MainWindow main = (MainWindow)LibrarySolution.PROJECTDEFINE.ClientMain;

        /// <summary>
        /// Design data drawn by the preview; it is set by Load and handed by reference to the
        /// detail dialog, which edits it in place.
        /// </summary>
        private GraphicSpecial SpecialButtonDefaultInfo = null;

        /// <summary>
        /// Created lazily by SetTag and GetTag; TagKeys does not create it, so reading TagKeys
        /// before either call dereferences null.
        /// </summary>
        public SortedList<string, object> TagLists = null;

        public SpButtonLargeType SelectType;

        /// <summary>
        /// Assigned a reference to one of the per-type lists below, not a copy, so the check marks
        /// and ObjectKey tags written in Load change that field's list and remain on it for later
        /// Load calls.
        /// </summary>
        public List<NameValue> AddSubItems = new List<NameValue>();

        /// <summary>
        /// Minimum and maximum for Sp_Width; SET_GRAPHICSPECIALSP_WIDTH may replace them, and Load
        /// applies whatever is stored here.
        /// </summary>
        private double[] Sp_WidthNumberArea = new double[] { 1, 1000 };

        /// <summary>
        /// Kept as text because it is written straight into Sp_Width.Text; it is replaced only by a
        /// Default that passes the number check.
        /// </summary>
        private string Defalut_Width = "100";

        private double[] Sp_HeightNumberArea = new double[] { 1, 1000 };

        private string Defalut_Height = "100";

        #region 특수버튼 유형 아이템 추가전에 아이템 정의
        /// <summary>
        /// Each of these lists is built from its sub-type enum when the control is constructed, and
        /// SET_GRAPHICSPECIALSELECTTYPE may replace it later.
        /// </summary>
        private List<NameValue> HistoryExplore = LibrarySolution.COMMCODEINFO.GetCommCodeListNameValue(typeof(HistoryExplore_Sub));

        private List<NameValue> AlrarmExplore = LibrarySolution.COMMCODEINFO.GetCommCodeListNameValue(typeof(AlrarmExplore_Sub));

        private List<NameValue> LogginTrend = LibrarySolution.COMMCODEINFO.GetCommCodeListNameValue(typeof(LoggingTrend_Sub));

        private List<NameValue> LoggingTable = LibrarySolution.COMMCODEINFO.GetCommCodeListNameValue(typeof(LoggingTable_Sub));

        private List<NameValue> SystemLoggingTable = LibrarySolution.COMMCODEINFO.GetCommCodeListNameValue(typeof(SystemLoggingTable_Sub));

        private List<NameValue> RecipeEditor = LibrarySolution.COMMCODEINFO.GetCommCodeListNameValue(typeof(RecipeEditor_Sub));

        private List<NameValue> FileList = LibrarySolution.COMMCODEINFO.GetCommCodeListNameValue(typeof(Filelist_Sub));

        private List<NameValue> Multimedia = LibrarySolution.COMMCODEINFO.GetCommCodeListNameValue(typeof(Multimedia_Sub));

        private List<NameValue> Another = LibrarySolution.COMMCODEINFO.GetCommCodeListNameValue(typeof(Another_Sub));

        private List<NameValue> ControlKey = LibrarySolution.COMMCODEINFO.GetCommCodeListNameValue(typeof(ControlKey_Sub));

        /// <summary>
        /// Built by hand because the page, line, install and delete actions each appear twice with
        /// the same Value and differ only in the "direct" tag, 0 or 1. The two copy actions have
        /// distinct values and no direct tag.
        /// </summary>
        private List<NameValue> FileManager = new List<NameValue>()
        {
            new NameValue(iasm.Module.GetAppResource("__SYS_0233", "파일 복사 (왼쪽 -> 오른쪽)", "", "", ""), (int)(byte)(ExtensionObject.ToInteger(FileManager_Sub.파일복사_왼쪽_오른쪽))),
            new NameValue(iasm.Module.GetAppResource("__SYS_0234", "파일 복사 (오른쪽 -> 왼쪽)", "", "", ""), (int)(byte)(ExtensionObject.ToInteger(FileManager_Sub.파일복사_오른쪽_왼쪽))),
            FilemanagerNameValeCreate(iasm.Module.GetAppResource("__SYS_0956", "페이지 아래로 - 왼쪽", "", "", ""), (byte)(ExtensionObject.ToInteger(FileManager_Sub.페이지_아래로)), 0),
            FilemanagerNameValeCreate(iasm.Module.GetAppResource("__SYS_0957", "페이지 아래로 - 오른쪽", "", "", ""), (byte)(ExtensionObject.ToInteger(FileManager_Sub.페이지_아래로)), 1),
            FilemanagerNameValeCreate(iasm.Module.GetAppResource("__SYS_0958", "페이지 위로 - 왼쪽", "", "", ""), (byte)(ExtensionObject.ToInteger(FileManager_Sub.페이지_위로)), 0),
            FilemanagerNameValeCreate(iasm.Module.GetAppResource("__SYS_0959", "페이지 위로 - 오른쪽", "", "", ""), (byte)(ExtensionObject.ToInteger(FileManager_Sub.페이지_위로)), 1),
            FilemanagerNameValeCreate(iasm.Module.GetAppResource("__SYS_0960", "한줄 아래로 - 왼쪽", "", "", ""), (byte)(ExtensionObject.ToInteger(FileManager_Sub.한줄_아래로)), 0),
            FilemanagerNameValeCreate(iasm.Module.GetAppResource("__SYS_0961", "한줄 아래로 - 오른쪽", "", "", ""), (byte)(ExtensionObject.ToInteger(FileManager_Sub.한줄_아래로)), 1),
            FilemanagerNameValeCreate(iasm.Module.GetAppResource("__SYS_0962", "한줄 위로 - 왼쪽", "", "", ""), (byte)(ExtensionObject.ToInteger(FileManager_Sub.한줄_위로)), 0),
            FilemanagerNameValeCreate(iasm.Module.GetAppResource("__SYS_0963", "한줄 위로 - 오른쪽", "", "", ""), (byte)(ExtensionObject.ToInteger(FileManager_Sub.한줄_위로)), 1),
            FilemanagerNameValeCreate(iasm.Module.GetAppResource("__SYS_0964", "설치 - 왼쪽", "", "", ""), (byte)(ExtensionObject.ToInteger(FileManager_Sub.설치)), 0),
            FilemanagerNameValeCreate(iasm.Module.GetAppResource("__SYS_0965", "설치 - 오른쪽", "", "", ""), (byte)(ExtensionObject.ToInteger(FileManager_Sub.설치)), 1),
            FilemanagerNameValeCreate(iasm.Module.GetAppResource("__SYS_0966", "삭제 - 왼쪽", "", "", ""), (byte)(ExtensionObject.ToInteger(FileManager_Sub.삭제)), 0),
            FilemanagerNameValeCreate(iasm.Module.GetAppResource("__SYS_0967", "삭제 - 오른쪽", "", "", ""), (byte)(ExtensionObject.ToInteger(FileManager_Sub.삭제)), 1)
        };
        #endregion

        /// <summary>
        /// Static because a field initializer such as FileManager's cannot call instance members.
        /// The direct tag is later compared with "Vaule1" on the selected data.
        /// </summary>
        private static NameValue FilemanagerNameValeCreate(string Name, int Value, int Direct)
        {
            NameValue nm = new NameValue(Name, Value);
            nm.SetTag("direct", Direct);
            return nm;
        }

        public UserSwitchLayout()
        {
            InitializeComponent();
            // The preview is built on Loaded because it sizes itself from brPreview.ActualWidth
            // and ActualHeight, which stay zero until layout has run.
            this.Loaded += UserSwitchLayout_Loaded;
        }

        private void UserSwitchLayout_Loaded(object sender, RoutedEventArgs e)
        {
            SpeicalButtonPreview();
        }

        ProjectData Pdata;

        SortedList<string, ReferenceStruct> DrawDataRefs;

        /// <summary>
        /// Call this after any SET_ methods, since it copies the current range and default fields
        /// into the two inputs and chooses from the current per-type lists.
        /// </summary>
        public void Load(ProjectData m_Pdata, SpButtonLargeType m_SelectType, GraphicSpecial m_SpecialButtonDefaultInfo, List<NameValue> SelectData , SortedList<string, ReferenceStruct> m_DrawDataRefs)
        {
            DrawDataRefs = m_DrawDataRefs;
            SpecialButtonDefaultInfo = m_SpecialButtonDefaultInfo;
            SelectType = m_SelectType;
            Pdata = m_Pdata;
            Sp_Width.NumberArea = Sp_WidthNumberArea;
            Sp_Height.NumberArea = Sp_HeightNumberArea;
            Sp_Width.Text = Defalut_Width;
            Sp_Height.Text = Defalut_Height;
            // A type without a case leaves AddSubItems as it was, which on first use is an empty
            // list.
            switch (SelectType) //아이템 추가
            {
                case SpButtonLargeType.HistoryExplore:
                    AddSubItems = HistoryExplore;
                    break;
                case SpButtonLargeType.ALRAMEXPLORE:
                    AddSubItems = AlrarmExplore;
                    break;
                case SpButtonLargeType.LoggingTrend:
                    AddSubItems = LogginTrend;
                    break;
                case SpButtonLargeType.LoggingTable:
                    AddSubItems = LoggingTable;
                    break;
                case SpButtonLargeType.SystemLoggingTable:
                    AddSubItems = SystemLoggingTable;
                    break;
                case SpButtonLargeType.RecipeEditor:
                    AddSubItems = RecipeEditor;
                    break;
                case SpButtonLargeType.FileManager:
                    AddSubItems = FileManager;
                    break;
                case SpButtonLargeType.FileList:
                    AddSubItems = FileList;
                    break;
                case SpButtonLargeType.Multimedia:
                    AddSubItems = Multimedia;
                    break;
                case SpButtonLargeType.Another:
                    AddSubItems = Another;
                    break;
                case SpButtonLargeType.ControlKey:
                    AddSubItems = ControlKey;
                    break;
            }
            // Left and right FileManager items share a Value, so a match also needs the item's
            // direct tag to equal the selected entry's "Vaule1" tag.
            if (SelectType == SpButtonLargeType.FileManager) //파일 매니져인 경우
            {
                foreach (var nv in AddSubItems)
                {
                    if (SelectData.Exists(data => data.Value == nv.Value))
                    {
                        // Example: SelectData holds two page-down entries with Vaule1 0 and 1; the
                        // item tagged direct 0 takes the Name of the first entry, the item tagged
                        // direct 1 the Name of the second.
                        var SelectedData = SelectData.FindAll(data => data.Value == nv.Value);
                        if (SelectedData.Count == 0) continue;
                        // With several matches the first whose Vaule1 equals direct wins; if none
                        // does, isChecked and ObjectKey stay as they were.
                        if (SelectedData.Count != 1)
                        {
                            for (int i = 0; i < SelectedData.Count; i++)
                            {
                                var sd = SelectedData[i];
                                if ((byte)ExtensionObject.ToInteger(nv.GetTag("direct")) == (byte)ExtensionObject.ToInteger(sd.GetTag("Vaule1")))
                                {
                                    // ObjectKey records the Name of the matching selected entry,
                                    // tying the ticked item to that entry.
                                    nv.SetTag("ObjectKey", sd.Name);
                                    nv.isChecked = true;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            // With one match the item is checked only when the direction agrees,
                            // so a right-side entry does not tick the left-side item.
                            if ((byte)ExtensionObject.ToInteger(nv.GetTag("direct")) == (byte)ExtensionObject.ToInteger(SelectedData[0].GetTag("Vaule1")))
                            {
                                nv.SetTag("ObjectKey", SelectedData[0].Name);
                                nv.isChecked = true;
                            }
                            else
                            {
                                nv.isChecked = false;
                            }
                        }
                    }
                    else
                    {
                        nv.isChecked = false;
                    }
                }
            }
            else
            {
                // Other types have one item per Value, so Value alone decides; Find returns the
                // first entry with that Value.
                foreach (var nv in AddSubItems)
                {
                    if (SelectData.Exists(data => data.Value == nv.Value))
                    {
                        var bt = SelectData.Find(data => data.Value == nv.Value);
                        nv.SetTag("ObjectKey", bt.Name);
                        nv.isChecked = true;
                    }
                    else nv.isChecked = false;
                }
            }
            // Bound after the marking so the list shows each item's check state.
            spKinds.ItemsSource = AddSubItems;
        }

        /// <summary>
        /// 그래픽 서브셋팅 버튼 클릭시
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btndetail_Click(object sender, MouseButtonEventArgs e)
        {
            // Opens the settings dialog modally over the host window; the preview is rebuilt only
            // when it returns true.
            FrmGraphicSpecialSetting frm = new FrmGraphicSpecialSetting();
            frm.Owner = Window.GetWindow(this);
            frm.DrawLoad(Pdata, SpecialButtonDefaultInfo , DrawDataRefs , SelectType); // SpecialButtonDefaultInfo 디자인 데이터 불러오기
            if (frm.ShowDialog() == true) SpeicalButtonPreview();
        }

        /// <summary>
        /// Rebuilds the preview from SpecialButtonDefaultInfo and replaces whatever brPreview held
        /// before. It dereferences that object, so Load must have set it first.
        /// </summary>
        private void SpeicalButtonPreview()
        {
            GraphicSpecialEx gse = new GraphicSpecialEx();
            gse.IsHitTestVisible = false; //미리보기에서는 이벤트가 일어나지 않도록 설정
            gse.DrawLargeType = InsertLargeTypes.SPECIAL;
            gse.DrawType = InsertTypes.SIDE;
            // Inset of 10 on every side; for a 200 by 100 brPreview the corners are (10,10) and
            // (190,90).
            double defaultbuttonsize = 10;
            // This writes into the shared design data, so the stored points are overwritten with
            // preview coordinates on every rebuild.
            SpecialButtonDefaultInfo.GraphicLayer.Point = PointFunc.PointTrans(new sydetro.Type.HwCommList<Point>() {
                new Point(defaultbuttonsize, defaultbuttonsize), new Point(brPreview.ActualWidth - defaultbuttonsize, brPreview.ActualHeight - defaultbuttonsize)
            });
            // The stored points are converted back into the form InitPointItem takes before the
            // design is loaded.
            gse.InitPointItem(PointFunc.PointTrans(SpecialButtonDefaultInfo.GraphicLayer.Point), GroupTypes.GXHW, true, true);
            gse.Load(SpecialButtonDefaultInfo,Pdata);
            if (brPreview.Child != null) brPreview.Child = null; //이미 컨트롤이 등록 되어 있는 경우 파괴
            brPreview.Child = gse;
        }

        #region ObjectTag 관련 함수

        /// <summary>
        /// Keys come out in sorted order, since TagLists is a SortedList.
        /// </summary>
        public string[] TagKeys { get { return TagLists.Keys.ToArray(); } }

        /// <summary>
        /// An existing key is replaced, or removed when Data is null; a new key is added even when
        /// Data is null.
        /// </summary>
        public void SetTag(string Key, object Data)
        {
            if (TagLists == null) TagLists = new SortedList<string, object>();
            if (TagLists == null) return;
            if (TagLists.ContainsKey(Key))
            {
                TagLists.Remove(Key);
                if (Data != null)
                {
                    TagLists.Add(Key, Data);
                }
                return;
            }
            else
            {
                if (TagLists == null) return;
                TagLists.Add(Key, Data);
            }
        }

        /// <summary>
        /// Returns null for a key that trims to empty, for a missing key and for a stored null; it
        /// also creates TagLists when absent.
        /// </summary>
        public object GetTag(string Key)
        {
            if (sydetro.ExtensionString.ToTrim(Key) == "") return null;
            object rt = null;
            if (TagLists == null) TagLists = new SortedList<string, object>();
            if (TagLists == null) return rt;
            if (TagLists.ContainsKey(Key)) rt = TagLists[Key];
            return rt;
        }

        /// <summary>
        /// Returns "" in every case where GetTag would yield null, otherwise the value's ToString.
        /// </summary>
        public string GetTagString(string Key)
        {
            if (sydetro.ExtensionString.ToTrim(Key) == "") return "";
            var temp = GetTag(Key);
            if (temp == null) return "";
            return temp.ToString();
        }
        #endregion
        #region 특수 버튼 구조체 세팅
        /// <summary>
        /// Passes the field for the type by ref, so RefTrans_Enum can replace that list; call this
        /// before Load, which chooses from the fields. Exceptions are caught and ignored.
        /// </summary>
        public void SET_GRAPHICSPECIALSELECTTYPE(ReferenceStruct data, SpButtonLargeType m_SelectType)
        {
            try
            {
                if ( data == null) return;
                switch (m_SelectType) //아이템 추가
                {
                    case SpButtonLargeType.HistoryExplore:
                        ReferenceFileFunc.RefTrans_Enum(data, ref HistoryExplore);
                        break;
                    case SpButtonLargeType.ALRAMEXPLORE:
                        ReferenceFileFunc.RefTrans_Enum(data, ref AlrarmExplore);
                        break;
                    case SpButtonLargeType.LoggingTable:
                        ReferenceFileFunc.RefTrans_Enum(data, ref LoggingTable);
                        break;
                    case SpButtonLargeType.LoggingTrend:
                        ReferenceFileFunc.RefTrans_Enum(data, ref LogginTrend);
                        break;
                    case SpButtonLargeType.SystemLoggingTable:
                        ReferenceFileFunc.RefTrans_Enum(data, ref SystemLoggingTable);
                        break;
                    case SpButtonLargeType.RecipeEditor:
                        ReferenceFileFunc.RefTrans_Enum(data, ref RecipeEditor);
                        break;
                    case SpButtonLargeType.FileManager:
                        ReferenceFileFunc.RefTrans_Enum(data, ref FileManager);
                        break;
                    case SpButtonLargeType.FileList:
                        ReferenceFileFunc.RefTrans_Enum(data, ref FileList);
                        break;
                    case SpButtonLargeType.Multimedia:
                        ReferenceFileFunc.RefTrans_Enum(data, ref Multimedia);
                        break;
                    case SpButtonLargeType.Another:
                        ReferenceFileFunc.RefTrans_Enum(data, ref Another);
                        break;
                    case SpButtonLargeType.ControlKey:
                        ReferenceFileFunc.RefTrans_Enum(data, ref ControlKey);
                        break;
                }
            }
            catch
            {

            }

        }
        /// <summary>
        /// Replaces the width range, lays out Sp_Width from data, and takes data.Default only when
        /// it is numeric: "250" makes Load show 250, while "abc" leaves "100". Exceptions are
        /// caught and ignored.
        /// </summary>
        public void SET_GRAPHICSPECIALSP_WIDTH(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                Sp_WidthNumberArea = ReferenceFileFunc.RefTarns_Range(data, Sp_WidthNumberArea);
                ReferenceFileFunc.LayoutControl(Sp_Width, data);
                if (!ExtensionString.IsNullOrEmpty(data.Default))
                {
                    if (ExtensionString.isNumber(data.Default))
                    {
                        Defalut_Width = data.Default;
                    }
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Same steps for height: the range, the layout of Sp_Height and a numeric Default are
        /// taken from data, and exceptions are caught and ignored.
        /// </summary>
        public void SET_GRAPHICSPECIALSP_HEIGHT(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                Sp_HeightNumberArea = ReferenceFileFunc.RefTarns_Range(data, Sp_HeightNumberArea);
                ReferenceFileFunc.LayoutControl(Sp_Height, data);
                if (!ExtensionString.IsNullOrEmpty(data.Default))
                {
                    if (ExtensionString.isNumber(data.Default))
                    {
                        Defalut_Height = data.Default;
                    }
                }
            }
            catch
            {

            }
        }
        #endregion
    }
}
