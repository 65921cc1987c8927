/*
 * A WPF settings panel that edits a shared log/alarm display setting object in place. Load must be
 * called before the panel is used: it keeps the project, setting and reference data in fields,
 * gives each color box a handler that writes edits back into the setting, and then fills the boxes
 * from the current values. An event-type selector with codes "0", "1" and "2" sets up the shared
 * date-time view from reference entries for that type and binds it to the matching display object.
 * A separate string-keyed tag store holds arbitrary objects beside the settings.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using LibrarySolution;
using sydetro.Wpf.Tool;
using sydetro.Wpf.Tool.UI;
using sydetro;
using sydetro.Type;

namespace ClientSolution
{
    /// <summary>
    /// UserLogAlarmDisplaySetting.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class UserLogAlarmDisplaySetting : UserControl
    {
        MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;

        private ProjectData Pdata;
        /// <summary>
        /// The setting object that color and date-time edits write into; the handlers read this
        /// field when they run, so they act on whatever Load last stored here.
        /// </summary>
        private LogAlarmTabSetting Data;
        private SortedList<string, ReferenceStruct> DrawDataRefs;
        /// <summary>
        /// Stays null until SetTag or GetTag first creates it.
        /// </summary>
        public SortedList<string, object> TagLists = null;

        public UserLogAlarmDisplaySetting()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 실제 로그알람 그리드의 설정 Property 화면 초기 불러오기
        /// </summary>
        /// <param name="m_Pdata">공통 메인 프로젝트의 정보</param>
        /// <param name="m_Data">공용 로그알람 설정 정보</param>
        /// <param name="m_DrawDataRefs">단위,보조,세분화 색상 및 폰트 등의 정보</param>
        public void Load(ProjectData m_Pdata,LogAlarmTabSetting m_Data,SortedList<string, ReferenceStruct> m_DrawDataRefs)
        {
            Pdata = m_Pdata;
            Data = m_Data;
            DrawDataRefs = m_DrawDataRefs;


            // 로그 또는 알람의 Comfirm 배경 색상 옵션부분
            UIControlFunc.SETColorSelectedMode(ComfirmBackColor, Pdata);
            // Parses the box's ARGB text into a color and stores it on the setting; it is wired
            // before the initial Text is assigned below.
            ComfirmBackColor.EventTextChanged = delegate (TextBoxEx e)
            {
                Data.ComfirmBackColor = e.Text.ToStringARGBToColor();
            };
            // Shows the stored color as text, converted from the stored color form into the box's
            // media-color text.
            ComfirmBackColor.Text = Data.ComfirmBackColor.ToSystemColorTransMediaColor();

            // 로그 또는 알람의 Comfirm 폰트 색상 옵션부분
            UIControlFunc.SETColorSelectedMode(ComfirmForeColor, Pdata);
            ComfirmForeColor.EventTextChanged = delegate (TextBoxEx e)
            {
                Data.ComfirmForeColor = e.Text.ToStringARGBToColor();
            };
            ComfirmForeColor.Text = Data.ComfirmForeColor.ToSystemColorTransMediaColor();

            // 로그 또는 알람의 Repair 배경 색상 옵션부분
            UIControlFunc.SETColorSelectedMode(RepairBackColor, Pdata);
            RepairBackColor.EventTextChanged = delegate (TextBoxEx e)
            {
                Data.RepairBackColor = e.Text.ToStringARGBToColor();
            };
            RepairBackColor.Text = Data.RepairBackColor.ToSystemColorTransMediaColor();

            // 로그 또는 알람의 Repair 폰트 색상 옵션부분
            UIControlFunc.SETColorSelectedMode(RepairForeColor, Pdata);
            RepairForeColor.EventTextChanged = delegate (TextBoxEx e)
            {
                Data.RepairForeColor = e.Text.ToStringARGBToColor();
            };
            RepairForeColor.Text = Data.RepairForeColor.ToSystemColorTransMediaColor();

            #region---------------------------------------------------------------------> 발생, 복구, 인지 시간 관련 설정부분
            // Labels come from the application resource lookup; the codes "0", "1" and "2" are
            // what the selector handler below switches on.
            List<NameValue> EvType = new List<NameValue>();
            EvType.Add(new NameValue(sydetro.iasm.Module.GetAppResource("__SYS_0012", "발생", "", "", ""), "0"));
            EvType.Add(new NameValue(sydetro.iasm.Module.GetAppResource("__SYS_0015", "복구", "", "", ""), "1"));
            EvType.Add(new NameValue(sydetro.iasm.Module.GetAppResource("__SYS_0016", "인지", "", "", ""), "2"));

            txtextypes.ListData = EvType;
            txtextypes.EventTextChanged = delegate (TextBoxEx e)
            {
                //발생
                if (e.Text == "0")
                {
                    // Five formatting options for arise times are read from the reference list
                    // under arise-specific keys and passed to the view before it is bound to the
                    // arise display object.
                    userdatetimeview.SET_DATETIMETYPE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGALARM_ARISEDATETIMEDISPLAY_DATETIMETYPE));
                    userdatetimeview.SET_DISPLAYDATETYPE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGALARM_ARISEDATETIMEDISPLAY_DISPLAYDATETYPE));
                    userdatetimeview.SET_DISPLAYTIMETYPE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGALARM_ARISEDATETIMEDISPLAY_DISPLAYTIMETYPE));
                    userdatetimeview.SET_ISDAY(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGALARM_ARISEDATETIMEDISPLAY_ISDAY));
                    userdatetimeview.SET_ISZEROFILL(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGALARM_ARISEDATETIMEDISPLAY_ISZEROFILL));
                    userdatetimeview.Load(Data.AriseDateTimeDisplay);

                }
                //복구
                else if (e.Text == "1")
                {
                    // Same sequence as the arise branch, using the repair keys and the repair
                    // display object.
                    userdatetimeview.SET_DATETIMETYPE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGALARM_REPAIRDATETIMEDISPLAY_DATETIMETYPE));
                    userdatetimeview.SET_DISPLAYDATETYPE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGALARM_REPAIRDATETIMEDISPLAY_DISPLAYDATETYPE));
                    userdatetimeview.SET_DISPLAYTIMETYPE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGALARM_REPAIRDATETIMEDISPLAY_DISPLAYTIMETYPE));
                    userdatetimeview.SET_ISDAY(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGALARM_REPAIRDATETIMEDISPLAY_ISDAY));
                    userdatetimeview.SET_ISZEROFILL(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGALARM_REPAIRDATETIMEDISPLAY_ISZEROFILL));
                    userdatetimeview.Load(Data.RepairDateTimeDisplay);
                }
                else if (e.Text == "2")
                {
                    // Same sequence using the confirm keys and display object; any code other than
                    // "0", "1" or "2" matches no branch and leaves the view as it was.
                    userdatetimeview.SET_DATETIMETYPE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGALARM_COMFIRMDATETIMEDISPLAY_DATETIMETYPE));
                    userdatetimeview.SET_DISPLAYDATETYPE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGALARM_COMFIRMDATETIMEDISPLAY_DISPLAYDATETYPE));
                    userdatetimeview.SET_DISPLAYTIMETYPE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGALARM_COMFIRMDATETIMEDISPLAY_DISPLAYTIMETYPE));
                    userdatetimeview.SET_ISDAY(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGALARM_COMFIRMDATETIMEDISPLAY_ISDAY));
                    userdatetimeview.SET_ISZEROFILL(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGALARM_COMFIRMDATETIMEDISPLAY_ISZEROFILL));
                    userdatetimeview.Load(Data.ComfirmDateTimeDisplay);
                }
            };
            // Selects the first entry, code "0", after the handler is attached, so a change raised
            // by this assignment reaches the handler and shows arise times first.
            txtextypes.Text = EvType[0].Value;
            #endregion
        }
        /// <summary>
        /// Tag의 Key목록을 반환한다.
        /// </summary>
        public string[] TagKeys
        {
            get
            {
                // No tag has been set or read yet, so an empty array is returned rather than null.
                if (TagLists == null) return new string[0];
                // Keys come back in the list's sorted order, not in the order they were added.
                return TagLists.Keys.ToArray();
            }

        }
        /// <summary>
        /// SetTag
        /// </summary>
        /// <param name="Key"></param>
        /// <param name="Data"></param>
        public void SetTag(string Key, object Data)
        {
            // Creates the store on first use.
            if (TagLists == null) TagLists = new SortedList<string, object>();
            if (TagLists == null) return;

            // For an existing key the old value is always removed, and it is re-added only when
            // Data is not null, so SetTag("A", null) deletes "A".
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
                // A new key is added even when Data is null, so a null value can be stored; GetTag
                // then returns null for it, just as for a missing key.
                TagLists.Add(Key, Data);
            }
        }

        /// <summary>
        /// GetTag
        /// </summary>
        /// <param name="Key"></param>
        /// <returns></returns>
        public object GetTag(string Key)
        {
            // A key that trims to empty returns null without creating or reading the store.
            if (Key.ToTrim() == "") return null;
            object oData = null;
            // Reading also creates the store, so after any GetTag with a non-blank key TagKeys
            // reads an empty list instead of taking its null branch.
            if (TagLists == null) TagLists = new SortedList<string, object>();
            if (TagLists == null) return oData;
            // A missing key leaves oData null.
            if (TagLists.ContainsKey(Key))
                oData = TagLists[Key];

            return oData;
        }

        /// <summary>
        /// GetTagString
        /// </summary>
        /// <param name="Key"></param>
        /// <returns></returns>
        public string GetTagString(string Key)
        {
            // A blank key gives an empty string without calling GetTag.
            if (Key.ToTrim() == "") return "";
            object obj = GetTag(Key);
            // Missing keys and null values both give "", otherwise the value's ToString is
            // returned; after SetTag("A", 5), GetTagString("A") gives "5".
            if (obj == null) return "";
            return obj.ToString();
        }
    }
}
