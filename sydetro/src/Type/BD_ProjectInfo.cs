/*
 * Holds the descriptive properties of a project (key, location, name, author and description), all
 * strings that start as null. It is a protobuf contract whose members are tagged 10 to 50. Every
 * setter follows the same path: return on an equal value, let ChangeObjectDetail decide whether
 * SetChanged records the property name with the old and new values, then store. InitProperty puts
 * all five fields back to null, and GetPropertyInfo and GetPropertyUnit scan the AllProperty list
 * that MakeProperty builds from SystemCOMMCODEINFO for this type.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace sydetro.Type
{
    /// <summary>
    /// The ProtoMember numbers on the five properties identify them in serialized data, so new
    /// properties need unused numbers and existing ones must keep theirs to read earlier data.
    /// </summary>
    [ProtoContract]// 프로토 버퍼 공통 클래스를 상속받음
    [Serializable]
    public class BD_ProjectInfo : HwCommStruct
    {

        /// <summary>
        /// 코드 생성기로 만들어진 클래스 입니다.
        /// </summary>
        public BD_ProjectInfo()
            : base()
        {
            StructID = 390;
            ProductID = "iasm";
            StructVariable = "BD_ProjectInfo";
            StructName = "프로젝트 속성";
            StructDescription = "프로젝트 속성 정보 클래스 입니다.";
            Version = 1;
            UseDBAutomation = HwDBAutomation.KeyPropertyDB;
            TableName = "";
            UseHistory = false;
        }

        /// <summary>
        /// 프로젝트를 구분 하기 위한 고유키 입니다.
        /// </summary>
        private string _ProjectKey = null;

        /// <summary>
        /// 프로젝트를 구분 하기 위한 고유키 입니다.
        /// </summary>
        [Category("기본")]
        [Description("프로젝트를 구분 하기 위한 고유키 입니다.")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(10, IsRequired = true)]
        public string ProjectKey
        {
            get { return _ProjectKey; }
            set
            {
                // String == compares contents, so setting an equal string, even a different
                // instance, records nothing; null compared with null also returns here.
                if (_ProjectKey == value) return;

                // The change is reported while _ProjectKey still holds the old value, which is why
                // the assignment comes after.
                if (ChangeObjectDetail(_ProjectKey, value)) SetChanged("ProjectKey", _ProjectKey, value);

                _ProjectKey = value;

            }
        }


        /// <summary>
        /// 프로젝트 위치 정보 입니다.
        /// </summary>
        private string _ProjectLocation = null;

        /// <summary>
        /// 프로젝트 위치 정보 입니다.
        /// </summary>
        [Category("기본")]
        [Description("프로젝트 위치 정보 입니다.")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(20, IsRequired = true)]
        public string ProjectLocation
        {
            get { return _ProjectLocation; }
            set
            {
                if (_ProjectLocation == value) return;

                if (ChangeObjectDetail(_ProjectLocation, value)) SetChanged("ProjectLocation", _ProjectLocation, value);

                _ProjectLocation = value;

            }
        }


        /// <summary>
        /// 트리뷰에 프로젝트 이름을 표시 하고자 할 경우에 사용
        /// </summary>
        private string _ProjectName = null;

        /// <summary>
        /// 트리뷰에 프로젝트 이름을 표시 하고자 할 경우에 사용
        /// </summary>
        [Category("기본")]
        [Description("트리뷰에 프로젝트 이름을 표시 하고자 할 경우에 사용")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(30, IsRequired = true)]
        public string ProjectName
        {
            get { return _ProjectName; }
            set
            {
                if (_ProjectName == value) return;

                if (ChangeObjectDetail(_ProjectName, value)) SetChanged("ProjectName", _ProjectName, value);

                _ProjectName = value;

            }
        }


        /// <summary>
        /// 프로젝트 소유자 정보
        /// </summary>
        private string _ProjectAuthor = null;

        /// <summary>
        /// 프로젝트 소유자 정보
        /// </summary>
        [Category("기본")]
        [Description("프로젝트 소유자 정보")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(40, IsRequired = true)]
        public string ProjectAuthor
        {
            get { return _ProjectAuthor; }
            set
            {
                if (_ProjectAuthor == value) return;

                if (ChangeObjectDetail(_ProjectAuthor, value)) SetChanged("ProjectAuthor", _ProjectAuthor, value);

                _ProjectAuthor = value;

            }
        }


        /// <summary>
        /// 프로젝트 상세 정보를 나타냅니다.
        /// </summary>
        private string _ProjectDescription = null;

        /// <summary>
        /// 프로젝트 상세 정보를 나타냅니다.
        /// </summary>
        [Category("기본")]
        [Description("프로젝트 상세 정보를 나타냅니다.")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(50, IsRequired = true)]
        public string ProjectDescription
        {
            get { return _ProjectDescription; }
            set
            {
                if (_ProjectDescription == value) return;

                if (ChangeObjectDetail(_ProjectDescription, value)) SetChanged("ProjectDescription", _ProjectDescription, value);

                _ProjectDescription = value;

            }
        }

        /// <summary>
        /// 코드 생성기로 만들어진 클래스 입니다.
        /// </summary>
        public override void InitProperty()
        {
            // Fields are written directly instead of through the properties, so resetting does not
            // pass each value to ChangeObjectDetail or SetChanged; ClearChanged then runs once at
            // the end.
            _ProjectKey = null;
            _ProjectLocation = null;
            _ProjectName = null;
            _ProjectAuthor = null;
            _ProjectDescription = null;
            ClearChanged();
        }

        protected override void MakeProperty()
        {
            // AllProperty is set only here in this class, so the lookup methods depend on
            // MakeProperty having run before them.
            AllProperty = SystemCOMMCODEINFO.GetPropertyInfo(typeof(BD_ProjectInfo));
        }

        //입력 검증용 속성 정보 획득
        public TextBoxExSimple GetPropertyInfo(string propertyName)
        {

            propertyName = propertyName.ToTrimLower();

            for (int i = 0; i < AllProperty.Count; i++)
            {
                // Matching applies ToTrimLower to both the argument and each Field, so callers may
                // pass the name in any form that this normalization maps to the stored Field.
                if (AllProperty[i].Field.ToTrimLower() == propertyName) return AllProperty[i];
            }

            // Null signals an unknown property name; the loop returns the first match, so
            // duplicates after it are never returned.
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

            // Unlike GetPropertyInfo, a miss returns an empty string, so a caller cannot tell an
            // unknown name from a property whose Unit is empty.
            return "";

        }

    }
}
