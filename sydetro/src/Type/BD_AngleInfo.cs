using System;
using System.ComponentModel;
using ProtoBuf;

namespace sydetro.Type
{
    /// <summary>
    /// Used takes tag 5, which comes before the other tags. Tags must stay fixed so saved rotation
    /// and mirroring data still reads back correctly.
    /// </summary>
    [ProtoContract]// 프로토 버퍼 공통 클래스를 상속받음
    [Serializable]
    public class BD_AngleInfo : HwCommStruct
    {

        /// <summary>
        /// 코드 생성기로 만들어진 클래스 입니다.
        /// </summary>
        public BD_AngleInfo()
            : base()
        {
            StructID = 420;
            ProductID = "iasm";
            StructVariable = "BD_AngleInfo";
            StructName = "각도 정보";
            StructDescription = "객체의 회전 및 대칭 정보를 가지고 있는 클래스 입니다.";
            Version = 1;
            UseDBAutomation = HwDBAutomation.KeyPropertyDB;
            TableName = "";
            UseHistory = false;
        }

        /// <summary>
        /// 각도 및 반전 사용 여부를 나타 냅니다.
        /// </summary>
        private bool _Used = false;

        /// <summary>
        /// 각도 및 반전 사용 여부를 나타 냅니다.
        /// </summary>
        [Category("기본")]
        [Description("각도 및 반전 사용 여부를 나타 냅니다.")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(5, IsRequired = true)]
        public bool Used
        {
            get { return _Used; }
            set
            {
                if (_Used == value) return;

                if (ChangeObjectDetail(_Used, value)) SetChanged("Used", _Used, value);

                _Used = value;

            }
        }


        /// <summary>
        /// 각도 정보를 나타냅니다.(0,90,180,270도만 사용)
        /// </summary>
        private float _Angle = 0;

        /// <summary>
        /// 각도 정보를 나타냅니다.(0,90,180,270도만 사용)
        /// </summary>
        [Category("각도")]
        [Description("각도 정보를 나타냅니다.(0,90,180,270도만 사용)")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(10, IsRequired = true)]
        public float Angle
        {
            get { return _Angle; }
            set
            {
                // Float equality is exact, so 90 and 90.0001 count as different. The setter does
                // not limit values to 0, 90, 180 or 270.
                if (_Angle == value) return;

                if (ChangeObjectDetail(_Angle, value)) SetChanged("Angle", _Angle, value);

                _Angle = value;

            }
        }


        /// <summary>
        /// 가로 방향 반전 정보 나타냅니다.(-1 또는 1)
        /// </summary>
        private int _ScaleX = 1;

        /// <summary>
        /// 가로 방향 반전 정보 나타냅니다.(-1 또는 1)
        /// </summary>
        [Category("반전")]
        [Description("가로 방향 반전 정보 나타냅니다.(-1 또는 1)")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(20, IsRequired = true)]
        public int ScaleX
        {
            get { return _ScaleX; }
            set
            {
                // The setter accepts any int, including 0. Only the description restricts the
                // value to -1 or 1.
                if (_ScaleX == value) return;

                if (ChangeObjectDetail(_ScaleX, value)) SetChanged("ScaleX", _ScaleX, value);

                _ScaleX = value;

            }
        }


        /// <summary>
        /// 세로 방향 반전 정보 나타냅니다.(-1또는 1)
        /// </summary>
        private int _ScaleY = 1;

        /// <summary>
        /// 세로 방향 반전 정보 나타냅니다.(-1또는 1)
        /// </summary>
        [Category("반전")]
        [Description("세로 방향 반전 정보 나타냅니다.(-1또는 1)")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(30, IsRequired = true)]
        public int ScaleY
        {
            get { return _ScaleY; }
            set
            {
                // As with ScaleX, no check keeps the value at -1 or 1.
                if (_ScaleY == value) return;

                if (ChangeObjectDetail(_ScaleY, value)) SetChanged("ScaleY", _ScaleY, value);

                _ScaleY = value;

            }
        }

        /// <summary>
        /// 코드 생성기로 만들어진 클래스 입니다.
        /// </summary>
        public override void InitProperty()
        {
            // The reset matches the field initializers. Unused, no rotation, no mirroring on
            // either axis.
            _Used = false;
            _Angle = 0;
            _ScaleX = 1;
            _ScaleY = 1;
            // The setters are bypassed and ClearChanged runs last, so the reset leaves no change
            // recorded.
            ClearChanged();
        }

        protected override void MakeProperty()
        {
            AllProperty = SystemCOMMCODEINFO.GetPropertyInfo(typeof(BD_AngleInfo));
        }

        //입력 검증용 속성 정보 획득
        public TextBoxExSimple GetPropertyInfo(string propertyName)
        {

            // Matching ignores case and surrounding spaces. The first matching entry is returned,
            // or null.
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
                // Returns the first matching field's unit, or an empty string for an unknown name.
                if (AllProperty[i].Field.ToTrimLower() == propertyName) return AllProperty[i].Unit;
            }

            return "";

        }

    }
}
