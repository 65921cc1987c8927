using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace sydetro.Type
{
    /// <summary>
    /// Tags 10 to 40 identify the stored members. Reusing or renumbering one would make earlier
    /// saved projects read into the wrong member.
    /// </summary>
    [ProtoContract]// 프로토 버퍼 공통 클래스를 상속받음
    [Serializable]
    public class BD_Project : HwCommStruct
    {

        /// <summary>
        /// 코드 생성기로 만들어진 클래스 입니다.
        /// </summary>
        public BD_Project()
            : base()
        {
            StructID = 380;
            ProductID = "iasm";
            StructVariable = "BD_Project";
            StructName = "프로젝트 정보";
            StructDescription = "모든 작화 및 모니터링 데이터를 표현 하기 위한 정보를 가지고 있는 클래스 입니다.";
            Version = 1;
            UseDBAutomation = HwDBAutomation.KeyPropertyDB;
            TableName = "";
            UseHistory = false;
        }

        /// <summary>
        /// 모니터링 화면들의 정보를 배열로 가지고 있습니다.
        /// </summary>
        private List<BD_ScreenData> _ALLScreens = new List<BD_ScreenData>();

        /// <summary>
        /// 모니터링 화면들의 정보를 배열로 가지고 있습니다.
        /// </summary>
        [Category("화면")]
        [Description("모니터링 화면들의 정보를 배열로 가지고 있습니다.")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(10, IsRequired = true)]
        public List<BD_ScreenData> ALLScreens
        {
            get { return _ALLScreens; }
            set
            {
                if (_ALLScreens == value) return;

                // A List is compared by reference, so replacing it with a new list holding the
                // same screens still reaches the change check. Adding to or removing from the
                // existing list never passes through this setter.
                if (ChangeObjectDetail(_ALLScreens, value)) SetChanged("ALLScreens", _ALLScreens, value);

                _ALLScreens = value;

            }
        }

        /// <summary>
        /// 프로젝트 기본 정보(이름, 키 등등)
        /// </summary>
        private BD_ProjectInfo _Info = new BD_ProjectInfo();

        /// <summary>
        /// 프로젝트 기본 정보(이름, 키 등등)
        /// </summary>
        [Category("설정")]
        [Description("프로젝트 기본 정보(이름, 키 등등)")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(20, IsRequired = true)]
        public BD_ProjectInfo Info
        {
            get { return _Info; }
            set
            {
                if (_Info == value) return;

                // Info starts as a new object rather than null, so code reading Info right after
                // construction or InitProperty finds an empty object. AllResource and
                // ResoruceSetting start as null and must be checked before use.
                if (ChangeObjectDetail(_Info, value)) SetChanged("Info", _Info, value);

                _Info = value;

            }
        }

        /// <summary>
        /// 다국어 테이블을 관리 하는 변수 입니다.
        /// </summary>
        private BD_ResourceSetting _AllResource = null;

        /// <summary>
        /// 다국어 테이블을 관리 하는 변수 입니다.
        /// </summary>
        [Category("테이블")]
        [Description("다국어 테이블을 관리 하는 변수 입니다.")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(30, IsRequired = true)]
        public BD_ResourceSetting AllResource
        {
            get { return _AllResource; }
            set
            {
                if (_AllResource == value) return;

                if (ChangeObjectDetail(_AllResource, value)) SetChanged("AllResource", _AllResource, value);

                _AllResource = value;

            }
        }


        /// <summary>
        /// 다국어 테이블에 관한 환경 설정을 가지고 있는 정보 입니다.
        /// </summary>
        private BD_ResourceTableSetting _ResoruceSetting = null;

        /// <summary>
        /// 다국어 테이블에 관한 환경 설정을 가지고 있는 정보 입니다.
        /// </summary>
        [Category("설정")]
        [Description("다국어 테이블에 관한 환경 설정을 가지고 있는 정보 입니다.")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(40, IsRequired = true)]
        public BD_ResourceTableSetting ResoruceSetting
        {
            get { return _ResoruceSetting; }
            set
            {
                if (_ResoruceSetting == value) return;

                if (ChangeObjectDetail(_ResoruceSetting, value)) SetChanged("ResoruceSetting", _ResoruceSetting, value);

                _ResoruceSetting = value;

            }
        }

        /// <summary>
        /// 코드 생성기로 만들어진 클래스 입니다.
        /// </summary>
        public override void InitProperty()
        {
            // These defaults must match the field initializers. Otherwise a reset object and a
            // newly built one would differ.
            _ALLScreens = new List<BD_ScreenData>();
            _Info = new BD_ProjectInfo();
            _AllResource = null;
            _ResoruceSetting = null;
            ClearChanged();
        }

        protected override void MakeProperty()
        {
            AllProperty = SystemCOMMCODEINFO.GetPropertyInfo(typeof(BD_Project));
        }

        //입력 검증용 속성 정보 획득
        public TextBoxExSimple GetPropertyInfo(string propertyName)
        {

            // Lookup ignores case and surrounding spaces. A null result means no property of that
            // name.
            propertyName = propertyName.ToTrimLower();

            for (int i = 0; i < AllProperty.Count; i++)
            {
                if (AllProperty[i].Field.ToTrimLower() == propertyName) return AllProperty[i];
            }

            return null;

        }

        //입력 검증용 속성 정보 획득
        public string GetPropertyUnit(string propertyName)
        {

            propertyName = propertyName.ToTrimLower();

            for (int i = 0; i < AllProperty.Count; i++)
            {
                // Only the first entry whose name matches is used, even if several entries share
                // the name.
                if (AllProperty[i].Field.ToTrimLower() == propertyName) return AllProperty[i].Unit;
            }

            return "";

        }

    }
}
