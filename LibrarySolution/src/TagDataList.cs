/*
 * Holds all tag groups as one HwCommList of TagData, which InitProperty creates with its
 * PropertiChange set to report an AllTagList change. It carries StructID 43079 and otherwise uses
 * the same setter and reset pattern as TagData.
 */
using ProtoBuf;
using System;
using System.ComponentModel;

namespace LibrarySolution
{
    [Serializable]
    [ProtoContract]
    public class TagDataList : sydetro.Type.HwCommStruct
    {
        private sydetro.Type.HwCommList<TagData> _AllTagList = null;
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
		[ProtoMember(1, IsRequired = true)]
        public sydetro.Type.HwCommList<TagData> AllTagList
        {
            get { return _AllTagList; }
            set
            {
                if (_AllTagList != value)
                {
                    if (ChangeObjectDetail(_AllTagList, value)) SetChanged("AllTagList", _AllTagList, value);
                    _AllTagList = value;
                }
            }
        }

        public TagDataList()
        {
            StructID = 43079;    // 구조체 ID 등록
            ProductID = "SmartDesigner";    // 모듈명 등록
            StructVariable = "TagDataList";
            StructName = "ProjectData - [공통설정] - [태그]";
            StructDescription = "";
            Version = 1;    // 버전 초기화
			UseDBAutomation = (sydetro.Type.HwDBAutomation)2;
			TableName = "";
                UseHistory = false;   // 변경이력 사용안함(false)

        }
       
        public override void InitProperty()
        {
            // Each call replaces the list with a new empty one, so any groups held before are
            // dropped.
            _AllTagList = new sydetro.Type.HwCommList<TagData>(this);
            // Reports the same list as old and new value, so adding or editing a group shows up as
            // an AllTagList change.
            _AllTagList.PropertiChange = (ex) => { SetChanged("AllTagList", _AllTagList, _AllTagList); };
            ClearChanged();
        }

        protected override void MakeProperty()
        {
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(TagDataList));
        }


    }

}
