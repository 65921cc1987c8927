/*
 * Holds two per-axis flags for a 3D graph, which the property descriptions call log-use flags, as
 * a serializable, change-tracked record. Both are plain bools serialized under protobuf tags 10
 * and 20. Each setter records a change through ChangeObjectDetail and SetChanged before storing
 * the value, InitProperty resets both to false without tracking, and the lookups search
 * AllProperty, which MakeProperty builds from this type.
 */
namespace sydetro.Type
{
    using System;
    using System.ComponentModel;

    using ProtoBuf;

    /// <summary>
    /// 3D 그래프 로그 정보
    /// </summary>
    [ProtoContract]
    [Serializable]
    public class BD_3DLogInfo : HwCommStruct
    {
        bool _UseXlog = false;

        /// <summary>
        /// 로그 사용 여부 정보 입니다.
        /// </summary>
        [Category("X축")]
        [Description("로그 사용 여부 정보 입니다.")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(10, IsRequired = true)]
        public bool UseXlog
        {
            get { return _UseXlog; }
            set 
            {
                // Setting a flag to its current state never reaches change tracking.
                if (_UseXlog != value)
                {
                    // Old and new values are reported while the field still holds the old one; the
                    // assignment below happens even if ChangeObjectDetail returns false.
                    if (ChangeObjectDetail(_UseXlog, value)) SetChanged("UseXlog", _UseXlog, value);
                    _UseXlog = value;
                }
            }
        }

        bool _UseYLog = false;

        /// <summary>
        /// 로그 사용 여부 정보 입니다.
        /// </summary>
        [Category("Y축")]
        [Description("로그 사용 여부 정보 입니다.")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(20, IsRequired = true)]
        public bool UseYLog
        {
            get { return _UseYLog; }
            set 
            {
                if (_UseYLog != value)
                {
                    if (ChangeObjectDetail(_UseYLog, value)) SetChanged("UseYLog", _UseYLog, value);
                    _UseYLog = value;
                }
            }
        }

        /// <summary>
        /// 생성자입니다.
        /// 자동생성DB 사용시 DB의 테이블명은 "iasm_BD_3DLogInfo" 입니다.
        /// </summary> 
        public BD_3DLogInfo()
        {
            this.StructID = 762;
            this.ProductID = @"iasm";
            this.StructVariable = @"BD_3DLogInfo";
            this.StructName = "3D 그래프 로그  정보";
            this.StructDescription = @"3D 그래프에서 로그 정보를 가지고 있는 클래스 입니다.";
            this.Version = 1;
            this.UseDBAutomation = HwDBAutomation.KeyPropertyDB;
            this.TableName = "";
            this.UseHistory = false;
        }

        /// <summary>
        /// 인스턴스의 속성을 초기값으로 초기화합니다.
        /// </summary>
        public override void InitProperty()
        {
            // Both flags are reset without the setters; ClearChanged then drops any changes
            // recorded before the reset.
            this._UseXlog = false;
            this._UseYLog = false;

            this.ClearChanged();
        }

        /// <summary>
        /// 속성 정보를 만듭니다.
        /// </summary>
        protected override void MakeProperty()
        {
            this.AllProperty = SystemCOMMCODEINFO.GetPropertyInfo(typeof(BD_3DLogInfo));
        }

        /// <summary>
        /// 속성의 이름으로 정보를 가져옵니다.
        /// </summary>
        /// <param name="propertyName">속성의 이름</param>
        /// <returns>속성의 정보</returns>
        public TextBoxExSimple GetPropertyInfo(string propertyName)
        {
            // ToTrimLower is applied to both the argument and each Field so they compare in the
            // same form; the first match is returned, or null after a full scan.
            propertyName = propertyName.ToTrimLower();
            for (int i = 0; i < this.AllProperty.Count; i++)
                if (this.AllProperty[i].Field.ToTrimLower() == propertyName) return this.AllProperty[i];
            return null;
        }        

        /// <summary> 속성의 이름으로 단위를 가져옵니다. </summary>
        /// <param name="propertyName">속성의 이름</param>
        /// <returns>속성의 단위</returns>
        public string GetPropertyUnit(string propertyName)
        {
            // Same scan as GetPropertyInfo, but returns the Unit, or an empty string when nothing
            // matches.
            propertyName = propertyName.ToTrimLower();
            for (int i = 0; i < this.AllProperty.Count; i++)
                if (this.AllProperty[i].Field.ToTrimLower() == propertyName) return this.AllProperty[i].Unit;
            return "";
        }
    }
}
