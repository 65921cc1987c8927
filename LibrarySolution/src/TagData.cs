/*
 * Describes one tag group: a TagDataType, a group name, a group key and a list of TagDataSubItem
 * entries. The setters follow the shared pattern of comparing, then reporting, then storing.
 * InitProperty creates the item list and sends its PropertiChange on as a TagItem change, and then
 * clears the change state.
 */
using ProtoBuf;
using System;
using System.ComponentModel;


namespace LibrarySolution
{
    [Serializable]
    [ProtoContract]
    public class TagData : sydetro.Type.HwCommStruct
    {
        /// <summary>
        /// Defaults to TagDataType.NewAdd, both here and in InitProperty.
        /// </summary>
        private TagDataType _TagType = TagDataType.NewAdd;
        [Category("")]
        [Description("1:기본태그, 2:시스템태그, 3:일반태그")]
        [Localizable(true)]
        [Browsable(true)]
		[ProtoMember(1, IsRequired = true)]
        public TagDataType TagType
        {
            get { return _TagType; }
            set
            {
                if (_TagType != value)
                {
                    if (ChangeObjectDetail(_TagType, value)) SetChanged("TagType", _TagType, value);
                    _TagType = value;
                }
            }
        }

        private string _GroupName = "";
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
		[ProtoMember(2, IsRequired = true)]
        public string GroupName
        {
            get { return _GroupName; }
            set
            {
                // For strings, != compares text, so assigning an equal string from another
                // instance is ignored; null counts as different from the empty default.
                if (_GroupName != value)
                {
                    if (ChangeObjectDetail(_GroupName, value)) SetChanged("GroupName", _GroupName, value);
                    _GroupName = value;
                }
            }
        }

        /// <summary>
        /// Null until InitProperty runs; a list passed to the setter gets no PropertiChange hook
        /// from this class.
        /// </summary>
        private sydetro.Type.HwCommList<TagDataSubItem> _TagItem = null;
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
		[ProtoMember(3, IsRequired = true)]
        public sydetro.Type.HwCommList<TagDataSubItem> TagItem
        {
            get { return _TagItem; }
            set
            {
                if (_TagItem != value)
                {
                    if (ChangeObjectDetail(_TagItem, value)) SetChanged("TagItem", _TagItem, value);
                    _TagItem = value;
                }
            }
        }

        private int _GroupKey = 0;
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
		[ProtoMember(4, IsRequired = true)]
        public int GroupKey
        {
            get { return _GroupKey; }
            set
            {
                if (_GroupKey != value)
                {
                    if (ChangeObjectDetail(_GroupKey, value)) SetChanged("GroupKey", _GroupKey, value);
                    _GroupKey = value;
                }
            }
        }

        public TagData()
        {
            StructID = 43080;    // 구조체 ID 등록
            ProductID = "SmartDesigner";    // 모듈명 등록
            StructVariable = "TagData";
            StructName = "ProjectData - [태그] - 태그 그룹";
            StructDescription = "";
            Version = 1;    // 버전 초기화
			UseDBAutomation = (sydetro.Type.HwDBAutomation)2;
			TableName = "";
                UseHistory = false;   // 변경이력 사용안함(false)


        }


        public override void InitProperty()
        {
            _TagType = TagDataType.NewAdd;
            _GroupName = "";
            // Each call replaces the list with a new empty one, so any sub-items held before are
            // dropped.
            _TagItem = new sydetro.Type.HwCommList<TagDataSubItem>(this);
            // Reports the same list as both old and new value; this is how edits to the list's
            // contents come out as a TagItem change.
            _TagItem.PropertiChange = (ex) => { SetChanged("TagItem", _TagItem, _TagItem); };
            _GroupKey = 0;
            ClearChanged();
        }

        protected override void MakeProperty()
        {
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(TagData));
        }


    }
}
