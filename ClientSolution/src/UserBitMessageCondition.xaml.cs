/*
 * Binds one bit condition of a GraphicBitMeg to an enum-backed text control, and keeps an optional
 * key/value tag store for callers. Load must run first, because the change callback writes
 * straight into the held GraphicBitMeg. The two SET_ methods apply reference layout data to the
 * group box and to the condition control, and discard any exception raised inside them. Tags live
 * in a sorted list that SetTag or GetTag creates on first use.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using LibrarySolution;
using sydetro;
using sydetro.Type;
using sydetro.Wpf.Tool.UI;

namespace ClientSolution
{
    /// <summary>
    /// UserBitMessageCondition.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class UserBitMessageCondition : UserControl
    {
        MainWindow main = (MainWindow)LibrarySolution.PROJECTDEFINE.ClientMain;
        LibrarySolution.GraphicBitMeg Data;
        /// <summary>
        /// Name/value entries built from the BitCondition enum; the condition control lists these,
        /// and SET_GRAPHICBITMEG_BITCONDITION may replace the list through its ref argument.
        /// </summary>
        List<NameValue> ConditionListData = LibrarySolution.COMMCODEINFO.GetCommCodeListNameValue(typeof(BitCondition));
        public SortedList<string, object> TagLists = null;
        public UserBitMessageCondition()
        {
            InitializeComponent();
        }

        public void Load(LibrarySolution.GraphicBitMeg m_Data)
        {
            Data = m_Data;
            txtexCondition.ListData = ConditionListData;

            // The callback parses the control text as an integer and casts it to BitCondition, so
            // a text of "2" stores the member whose value is 2; it dereferences Data, which is why
            // Data is assigned above.
            txtexCondition.EventTextChanged = (e) =>
            {
                Data.Condition = (LibrarySolution.BitCondition)e.Text.ToInteger();
            };
            // The control text carries the enum's integer value, not its name.
            txtexCondition.Text = Data.Condition.ToInteger().ToString();
        }

        public void SET_GRAPHICBITMEG_GROUPBOX(LibrarySolution.ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                //전체
                 LibrarySolution.ReferenceFileFunc.LayoutControl(grcondition, data);

            }
            catch
            {
            }
        }
        public void SET_GRAPHICBITMEG_BITCONDITION(LibrarySolution.ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // Load copies ConditionListData into txtexCondition.ListData, so a new list
                // assigned to the field here only reaches the control if Load runs afterwards.
                LibrarySolution.ReferenceFileFunc.RefTrans_Enum(data, ref ConditionListData);
                LibrarySolution.ReferenceFileFunc.LayoutControl(txtexCondition, data);
            }
            catch
            {
            }
        }




        #region Tag 저장 / 불러오기
        /// <summary>
        /// Keys come back in the sorted order the SortedList keeps.
        /// </summary>
        public string[] TagKeys { get { return TagLists.Keys.ToArray(); } }
        /// <summary>
        /// Tag 데이터 저장.
        /// </summary>
        public void SetTag(string Key, object Data)
        {
            if (TagLists == null) TagLists = new System.Collections.Generic.SortedList<string, object>();

            if (TagLists == null) return;
            // An existing key is removed and re-added only when Data is non-null, so SetTag(key,
            // null) deletes that key; a new key is added even with a null value.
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
        /// Tag 데이터 불러오기. (없으면 NULL)
        /// </summary>
        public object GetTag(string Key)
        {
            // A key that ToTrim turns into an empty string yields null before the list is created.
            if (Key.ToTrim() == "") return null;

            object rvalue = null;
            if (TagLists == null) TagLists = new System.Collections.Generic.SortedList<string, object>();
            if (TagLists == null) return rvalue;

            // A missing key and a key stored with a null value both return null.
            if (TagLists.ContainsKey(Key))
                rvalue = TagLists[Key];

            return rvalue;
        }
        /// <summary>
        /// Tag 데이터 불러오기 (없으면 Empty)
        /// </summary>
        public string GetTagString(string Key)
        {
            if (Key.ToTrim() == "") return "";
            object rvalue = GetTag(Key);
            // An empty string covers a blank key, a missing key and a null value alike.
            if (rvalue == null) return "";
            return rvalue.ToString();
        }
        #endregion 
    }
}
