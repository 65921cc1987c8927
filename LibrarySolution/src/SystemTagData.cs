/*
 * Defines SystemTagData, a protobuf-serializable HwCommStruct that pairs a model name (tag 1) with
 * a list of TagDataSubItem entries (tag 2). The name setter follows the compare,
 * ChangeObjectDetail, SetChanged, store sequence. InitProperty rebuilds the list with this
 * structure as owner and a callback that reports content edits, then calls ClearChanged.
 */
using System;
using System.ComponentModel;
using sydetro.Base;
using sydetro.Type;
using ProtoBuf;

//포함된 네임스페이스 없는 구조체 정보.

namespace LibrarySolution
{
   //-- HwCommStruct.
   [Serializable()]
    [ProtoContract()] //-- 프로토콜 버퍼
    public class SystemTagData : HwCommStruct
    {
        #region 속성
       

        /// <summary>
        /// ctor
        /// </summary>
        public SystemTagData()
        {
            StructID = 43444;
                       
            ProductID = "SmartDesigner";
            StructVariable = "SystemTagData";
            StructName = "시스템에서 사용 될 태그 정보";
            StructDescription = "실제 하드웨어에게 정보를 주지 않음.";
            Version = 1;
            UseDBAutomation = (HwDBAutomation)2;
            TableName = "";
            UseHistory = false;
        }
        #endregion

        //-- 필드
        private String _ModelName = "";
        private HwCommList<TagDataSubItem> _TagItem = null;
        
        /// <summary>
        /// Starts as an empty string rather than null, unlike the string fields in the other
        /// structures. Because string comparison is by content, setting null afterwards counts as a
        /// change.
        /// </summary>
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(1, IsRequired = true)]
        public String ModelName
        {
            get { return _ModelName; }
            set
            {
                if (_ModelName != value)
                {
                    switch (value)
                    {
                        default:
                            if (ChangeObjectDetail(_ModelName, value))
                            { SetChanged("ModelName", _ModelName, value); }
                            _ModelName = value;
                            break;
                    }
                }
            }
        }

        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(2, IsRequired = true)]
        public HwCommList<TagDataSubItem> TagItem
        {
            get { return _TagItem; }
            set
            {
                if (_TagItem != value)
                {
                    switch (value)
                    {
                        default:
                            if (ChangeObjectDetail(_TagItem, value))
                            { SetChanged("TagItem", _TagItem, value); }
                            _TagItem = value;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// 초기화 함수.
        /// </summary>
        public override void InitProperty()
        {
            _ModelName = "";
            // Rebuilt empty on each reset. The callback passes the same list as old and new value
            // because item edits leave the reference unchanged.
            _TagItem = new HwCommList<TagDataSubItem>(this);
           _TagItem.PropertiChange = (ex) => { SetChanged("TagItem", _TagItem, _TagItem); };
            

            ClearChanged();
        }

        protected override void MakeProperty()
        {
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(SystemTagData));
        }
    } //-- end class SystemTagData.
}
