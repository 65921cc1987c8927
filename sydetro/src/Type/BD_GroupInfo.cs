/*
 * Stores one group entry: a group key, an object key, a flag telling whether it is a group, and a
 * list of child BD_GroupInfo entries, so entries can nest to any depth. Every setter skips equal
 * values, asks ChangeObjectDetail whether to record the change, passes the property name with the
 * old and new values to SetChanged, and only then stores the value. InitProperty restores the
 * field defaults, and the two lookup methods search AllProperty, which MakeProperty fills for this
 * type.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace sydetro.Type
{
    /// <summary>
    /// Serialized data is matched by the ProtoMember numbers 10 to 40 below, so renumbering a
    /// property breaks reading of data written earlier.
    /// </summary>
    [ProtoContract]// 프로토 버퍼 공통 클래스를 상속받음
    [Serializable]
    public class BD_GroupInfo : HwCommStruct
    {

        /// <summary>
        /// 코드 생성기로 만들어진 클래스 입니다.
        /// </summary>
        public BD_GroupInfo()
            : base()
        {
            StructID = 410;
            ProductID = "iasm";
            StructVariable = "BD_GroupInfo";
            StructName = "그룹 정보";
            StructDescription = "작화 객체의 공용 그룹 정보 입니다.";
            Version = 1;
            UseDBAutomation = HwDBAutomation.KeyPropertyDB;
            TableName = "";
            UseHistory = false;
        }

        /// <summary>
        /// 그룹키 정보 입니다.
        /// </summary>
        private string _Groupkey = null;

        /// <summary>
        /// 그룹키 정보 입니다.
        /// </summary>
        [Category("기본")]
        [Description("그룹키 정보 입니다.")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(10, IsRequired = true)]
        public string Groupkey
        {
            get { return _Groupkey; }
            set
            {
                if (_Groupkey == value) return;

                // SetChanged is called before the assignment so it still receives the previous
                // value; every setter here keeps this order.
                if (ChangeObjectDetail(_Groupkey, value)) SetChanged("Groupkey", _Groupkey, value);

                _Groupkey = value;

            }
        }


        /// <summary>
        /// 객체의 고유키 정보 입니다.
        /// </summary>
        private string _ObjectKey = null;

        /// <summary>
        /// 객체의 고유키 정보 입니다.
        /// </summary>
        [Category("기본")]
        [Description("객체의 고유키 정보 입니다.")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(20, IsRequired = true)]
        public string ObjectKey
        {
            get { return _ObjectKey; }
            set
            {
                if (_ObjectKey == value) return;

                if (ChangeObjectDetail(_ObjectKey, value)) SetChanged("ObjectKey", _ObjectKey, value);

                _ObjectKey = value;

            }
        }


        /// <summary>
        /// 그룹 여부 정보 입니다.
        /// </summary>
        private bool _isGroup = false;

        /// <summary>
        /// 그룹 여부 정보 입니다.
        /// </summary>
        [Category("기본")]
        [Description("그룹 여부 정보 입니다.")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(30, IsRequired = true)]
        public bool isGroup
        {
            get { return _isGroup; }
            set
            {
                if (_isGroup == value) return;

                if (ChangeObjectDetail(_isGroup, value)) SetChanged("isGroup", _isGroup, value);

                _isGroup = value;

            }
        }


        /// <summary>
        /// 그룹화된 하위 목록 정보 입니다.
        /// </summary>
        private List<BD_GroupInfo> _items = new List<BD_GroupInfo>();

        /// <summary>
        /// 그룹화된 하위 목록 정보 입니다.
        /// </summary>
        [Category("기본")]
        [Description("그룹화된 하위 목록 정보 입니다.")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(40, IsRequired = true)]
        public List<BD_GroupInfo> items
        {
            get { return _items; }
            set
            {
                // List == compares references, so adding or removing items in the current list
                // never passes through this setter or records a change.
                if (_items == value) return;

                if (ChangeObjectDetail(_items, value)) SetChanged("items", _items, value);

                _items = value;

            }
        }

        /// <summary>
        /// 코드 생성기로 만들어진 클래스 입니다.
        /// </summary>
        public override void InitProperty()
        {
            _Groupkey = null;
            _ObjectKey = null;
            _isGroup = false;
            // A new list replaces the old one, so a caller holding the previous list keeps its
            // items; fields are written directly, so the setters' change handling does not run
            // during the reset.
            _items = new List<BD_GroupInfo>();
            ClearChanged();
        }

        protected override void MakeProperty()
        {
            AllProperty = SystemCOMMCODEINFO.GetPropertyInfo(typeof(BD_GroupInfo));
        }

        //입력 검증용 속성 정보 획득
        public TextBoxExSimple GetPropertyInfo(string propertyName)
        {

            propertyName = propertyName.ToTrimLower();

            for (int i = 0; i < AllProperty.Count; i++)
            {
                // The argument and each Field go through the same ToTrimLower call, and the first
                // match is returned, so a repeated name hides later entries.
                if (AllProperty[i].Field.ToTrimLower() == propertyName) return AllProperty[i];
            }

            // No match gives null here but an empty string from GetPropertyUnit.
            return null;

        }

        //입력 검증용 속성 정보 획득
        public string GetPropertyUnit(string propertyName)
        {

            propertyName = propertyName.ToTrimLower();

            for (int i = 0; i < AllProperty.Count; i++)
            {
                if (AllProperty[i].Field.ToTrimLower() == propertyName) return AllProperty[i].Unit;
            }

            return "";

        }

    }
}
