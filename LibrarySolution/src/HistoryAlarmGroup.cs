/*
 * Describes one history alarm group: a name, a numeric group ID and the list of HistoryAlarmList
 * entries in the group. Its reset creates that list and connects the list's change callback to the
 * group's own change tracking, so edits inside the list mark the group as changed.
 */
using sydetro.Type;
using System;
using System.ComponentModel;
using System.Windows;

using ProtoBuf;

namespace LibrarySolution
{
    [Serializable]
    [ProtoContract()]
    public class HistoryAlarmGroup: HwCommStruct
    {
        public HistoryAlarmGroup()
        {
            StructID = 43049;
            ProductID = "SmartDesigner";
            StructVariable = "HistoryAlarmGroup";
            StructName = "ProjectData - 이력알람 그룹 항목";
            StructDescription = "";
            Version = 1;
            UseDBAutomation = HwDBAutomation.NotUse;
            TableName = "";
            UseHistory = false;
        }


		private string _GroupName = "";
        [Category("")]
        [Description("겹치지 않는 실제 내부 동작 ID")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(1, IsRequired = true)]
        public string GroupName
        {
            get { return _GroupName;}
            set
            {
                if (_GroupName != value)
                {
                    // Strings are compared by value here, so assigning an equal string is not
                    // reported as a change.
                    if (ChangeObjectDetail(_GroupName, value)) SetChanged("GroupName", _GroupName, value);
                    _GroupName = value;
                }
            }
        }



		private int _AlarmGroupID = 0;
        [Category("")]
        [Description("1부터 순차적으로 생성됨")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(2, IsRequired = true)]
        public int AlarmGroupID
        {
            get { return _AlarmGroupID;}
            set
            {
                if (_AlarmGroupID != value)
                {
                    if (ChangeObjectDetail(_AlarmGroupID, value)) SetChanged("AlarmGroupID", _AlarmGroupID, value);
                    _AlarmGroupID = value;
                }
            }
        }



		private HwCommList<HistoryAlarmList> _AlarmList = null;
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(3, IsRequired = true)]
        public HwCommList<HistoryAlarmList> AlarmList
        {
            get { return _AlarmList;}
            set
            {
                // This setter does not attach a change callback. Only the list created in
                // InitProperty is connected to the group's change tracking by this class.
                if (_AlarmList != value)
                {
                    if (ChangeObjectDetail(_AlarmList, value)) SetChanged("AlarmList", _AlarmList, value);
                    _AlarmList = value;
                }
            }
        }



		public override void InitProperty()
        {
            _GroupName = "" ;
            _AlarmGroupID = 0 ;
            // The list is created with this group as its owner argument. Until InitProperty runs,
            // the field initializer leaves AlarmList null.
            _AlarmList = new HwCommList<HistoryAlarmList>(this);
            // A change inside the list is reported as a change of AlarmList. The same list is
            // passed as both the old and the new value, because only its contents differ.
            _AlarmList.PropertiChange = (ex) => { SetChanged("AlarmList", _AlarmList, _AlarmList); };
            // Runs last, so the group starts with no recorded changes after the reset.
            ClearChanged();
        }

        protected override void MakeProperty()
        {
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(HistoryAlarmGroup));
        }
    }
}
