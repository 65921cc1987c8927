/*
 * Pairs two BD_Keyinfo values, an origin key and a mapping key, as a protobuf contract with tags
 * 10 and 20. Both setters skip an assignment equal to the current value. Otherwise they let
 * ChangeObjectDetail decide whether SetChanged receives the name with the old and new key, and
 * then store the new key. InitProperty sets both keys back to null, and the lookups search
 * AllProperty as filled by MakeProperty.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace sydetro.Type
{
    [ProtoContract]// 프로토 버퍼 공통 클래스를 상속받음
    [Serializable]
    public class BD_MultiPageKeyinfo : HwCommStruct
    {

        /// <summary>
        /// 코드 생성기로 만들어진 클래스 입니다.
        /// </summary>
        public BD_MultiPageKeyinfo()
            : base()
        {
            StructID = 373;
            ProductID = "iasm";
            StructVariable = "BD_MultiPageKeyinfo";
            StructName = "작화 화면 - 다중 화면 하위키";
            StructDescription = "";
            Version = 1;
            UseDBAutomation = HwDBAutomation.KeyPropertyDB;
            TableName = "";
            UseHistory = false;
        }

        /// <summary>
        /// 원본키 정보 입니다.
        /// </summary>
        private BD_Keyinfo _OriginKey = null;

        /// <summary>
        /// 원본키 정보 입니다.
        /// </summary>
        [Category("기본")]
        [Description("원본키 정보 입니다.")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(10, IsRequired = true)]
        public BD_Keyinfo OriginKey
        {
            get { return _OriginKey; }
            set
            {
                if (_OriginKey == value) return;

                // The old key is passed to SetChanged before _OriginKey is overwritten; reversing
                // these two lines would report the new key as both old and new.
                if (ChangeObjectDetail(_OriginKey, value)) SetChanged("OriginKey", _OriginKey, value);

                _OriginKey = value;

            }
        }


        /// <summary>
        /// 매핑키 정보 입니다.
        /// </summary>
        private BD_Keyinfo _MappingKey = null;

        /// <summary>
        /// 매핑키 정보 입니다.
        /// </summary>
        [Category("기본")]
        [Description("매핑키 정보 입니다.")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(20, IsRequired = true)]
        public BD_Keyinfo MappingKey
        {
            get { return _MappingKey; }
            set
            {
                if (_MappingKey == value) return;

                if (ChangeObjectDetail(_MappingKey, value)) SetChanged("MappingKey", _MappingKey, value);

                _MappingKey = value;

            }
        }

        /// <summary>
        /// 코드 생성기로 만들어진 클래스 입니다.
        /// </summary>
        public override void InitProperty()
        {
            _OriginKey = null;
            // Both keys start and reset as null, so callers reading OriginKey or MappingKey must
            // allow for null; the direct field writes skip the setters' change handling.
            _MappingKey = null;
            ClearChanged();
        }

        protected override void MakeProperty()
        {
            AllProperty = SystemCOMMCODEINFO.GetPropertyInfo(typeof(BD_MultiPageKeyinfo));
        }

        //입력 검증용 속성 정보 획득
        public TextBoxExSimple GetPropertyInfo(string propertyName)
        {

            propertyName = propertyName.ToTrimLower();

            for (int i = 0; i < AllProperty.Count; i++)
            {
                if (AllProperty[i].Field.ToTrimLower() == propertyName) return AllProperty[i];
            }

            // Returns null when no Field matches the normalized name; with duplicate names the
            // first entry is returned.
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

            // An unmatched name yields an empty string rather than null.
            return "";

        }

    }
}
