/*
 * Describes one key as it maps onto a database column: the key's UKey and Version, plus a column
 * name, a HiveDB format flag, an index flag and an estimated byte size. Constructors chain to the
 * parameterless one for the HwCommStruct metadata and then assign through the change-tracking
 * setters. The same "UKey,Version" text conversions as for a plain link key are provided. The two
 * constructors that copy from another LinkOneKeyInfo also pass the key through ToTrimUpper, while
 * the others keep the key exactly as given.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace sydetro.Type
{
    [Serializable]
    [ProtoBuf.ProtoContract]
    public class LinkOneKeyInfo : HwCommStruct
    {
        /// <summary>
        /// XmlIgnore keeps this out of XML, and with no ProtoMember tag the protobuf contract
        /// leaves it out too. None of the constructors here assign it, including the one that takes
        /// a KeySetting.
        /// </summary>
        [XmlIgnore]
        public KeySetting Setting = null;
        string _UKey = null;
        int _Version = 0;
        string _ColumnName = null;
        bool _HiveDBType = false;
        bool _UseDBIndex = false;
        int _EstimateByteSize = 0;

        public LinkOneKeyInfo(string key) : this()
        {
            this.UKey = key;
            this.Version = 1;
        }
        /// <summary>
        /// Copies only UKey and Version from linfo, passing the key through ToTrimUpper. The column
        /// name, HiveDB flag, index flag and byte size come from the arguments, with false, false
        /// and 0 when those are omitted.
        /// </summary>
        public LinkOneKeyInfo(LinkOneKeyInfo linfo, string m_ColumnName, bool isHiveDBType = false, bool m_useDBIndex = false, int m_EstimateByteSize = 0) : this()
        {
            this.UKey = linfo.UKey.ToTrimUpper();
            this.Version = linfo.Version;
            this.ColumnName = m_ColumnName;
            this.HiveDBType = isHiveDBType;
            this.UseDBIndex = m_useDBIndex;
            this.EstimateByteSize = m_EstimateByteSize;
        }
        /// <summary>
        /// Works like the previous constructor, except the key is first built by AddLeft with pekey
        /// and only then passed through ToTrimUpper, so ToTrimUpper applies to the combined key,
        /// prefix included.
        /// </summary>
        public LinkOneKeyInfo(string pekey, LinkOneKeyInfo linfo, string m_ColumnName, bool isHiveDBType = false, bool m_useDBIndex = false, int m_EstimateByteSize = 0) : this()
        {
            this.UKey = (linfo.UKey.AddLeft(pekey)).ToTrimUpper();
            this.Version = linfo.Version;
            this.ColumnName = m_ColumnName;
            this.HiveDBType = isHiveDBType;
            this.UseDBIndex = m_useDBIndex;
            this.EstimateByteSize = m_EstimateByteSize;
        }
        /// <summary>
        /// Unlike the copying constructors, this one stores the key without ToTrimUpper and leaves
        /// ColumnName null, with the flags and size at their defaults.
        /// </summary>
        public LinkOneKeyInfo(string key, int version) : this()
        {
            this.UKey = key;
            this.Version = version;
        }
        public LinkOneKeyInfo(KeySetting keySetting) : this()
        {
            this.UKey = keySetting.UKey;
            this.Version = keySetting.Version;
        }
        /// <summary>
        /// Splits at commas and uses the first two parts, so "K7,2" yields UKey "K7" and Version 2,
        /// with ColumnName left null. A string with no comma becomes the UKey with Version 1.
        /// Column data never survives this conversion or the reverse one.
        /// </summary>
        public static implicit operator LinkOneKeyInfo(String ukey)
        {
            if (ukey.indexOfEx(",") >= 0)
            {
                string[] parts = ukey.Split(",");
                return new LinkOneKeyInfo(parts[0], parts[1].ToInteger());
            }
            else return new LinkOneKeyInfo(ukey);
        }
        /// <summary>
        /// Only UKey and Version are written, so converting to text and back loses ColumnName,
        /// HiveDBType, UseDBIndex and EstimateByteSize.
        /// </summary>
        public static implicit operator String(LinkOneKeyInfo info)
        {
            return info.UKey + "," + info.Version.ToString();
        }
        public override string ToString()
        {
            return this.UKey + "," + this.Version.ToString();
        }


        public LinkOneKeyInfo()
        {
            //구조체 고유아이디
            this.StructID = 211;
            //프로그램의 고유아이디
            this.ProductID = "iasm";
            // 변수 명을 입력
            this.StructVariable = "LinkOneKeyInfo";
            // 구조체 표시 명
            this.StructName = "OneKey 연동 정보";
            // 구조체 내용
            this.StructDescription = "그룹에 속한 OneItem에 대한 정보를 설정 합니다.";

            //버젼명 - 기본값으로 사용
            this.Version = 1;
            //DB 자동사용 여부 - 자동화시 DB에 구조체 저장
            this.UseDBAutomation = HwDBAutomation.KeyPropertyDB;

            //DB 저장시 사용할 Table 명을 바꾸고 싶으면 이곳에 입력
            this.TableName = "";
            //히스토리 사용 여부
            this.UseHistory = false;
        }




        /// <summary>
        /// The ProtoMember tags on this class (20, 100, and 110 to 140) define its protobuf layout,
        /// so a new property needs an unused tag.
        /// </summary>
        [System.ComponentModel.Category("키정보")]
        [Description("전체 Unique 키")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoBuf.ProtoMember(20, IsRequired = true)]
        public string UKey
        {
            get
            {
                return this._UKey;
            }
            set
            {
                if (this._UKey != value)
                {
                    if (this.ChangeObjectDetail(this._UKey, value)) this.SetChanged("UKey", this._UKey, value);
                    this._UKey = value;
                }
            }
        }

        [System.ComponentModel.Category("")]
        [Description("버젼 정보")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoBuf.ProtoMember(100, IsRequired = true)]
        public int Version
        {
            get
            {
                return this._Version;
            }
            set
            {
                if (this._Version != value)
                {
                    if (this.ChangeObjectDetail(this._Version, value)) this.SetChanged("Version", this._Version, value);
                    this._Version = value;
                }
            }
        }

        [System.ComponentModel.Category("")]
        [Description("DataBase Column 명")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoBuf.ProtoMember(110, IsRequired = true)]
        public string ColumnName
        {
            get
            {
                return this._ColumnName;
            }
            set
            {
                if (this._ColumnName != value)
                {
                    if (this.ChangeObjectDetail(this._ColumnName, value)) this.SetChanged("ColumnName", this._ColumnName, value);
                    this._ColumnName = value;
                }
            }
        }

        [System.ComponentModel.Category("")]
        [Description("HiveDB 형식 맞춤 사용  여부")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoBuf.ProtoMember(120, IsRequired = true)]
        public bool HiveDBType
        {
            get
            {
                return this._HiveDBType;
            }
            set
            {
                // The bool setters record a change only on an actual flip. Assigning false on a
                // fresh instance records nothing, because the field already holds false.
                if (this._HiveDBType != value)
                {
                    if (this.ChangeObjectDetail(this._HiveDBType, value)) this.SetChanged("HiveDBType", this._HiveDBType, value);
                    this._HiveDBType = value;
                }
            }
        }

        [System.ComponentModel.Category("")]
        [Description("DB 인덱스 포함 여부")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoBuf.ProtoMember(130, IsRequired = true)]
        public bool UseDBIndex
        {
            get
            {
                return this._UseDBIndex;
            }
            set
            {
                if (this._UseDBIndex != value)
                {
                    if (this.ChangeObjectDetail(this._UseDBIndex, value)) this.SetChanged("UseDBIndex", this._UseDBIndex, value);
                    this._UseDBIndex = value;
                }
            }
        }

        [System.ComponentModel.Category("")]
        [Description("DB 관리 크기를 위한 최대 사이즈")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoBuf.ProtoMember(140, IsRequired = true)]
        public int EstimateByteSize
        {
            get
            {
                return this._EstimateByteSize;
            }
            set
            {
                if (this._EstimateByteSize != value)
                {
                    if (this.ChangeObjectDetail(this._EstimateByteSize, value)) this.SetChanged("EstimateByteSize", this._EstimateByteSize, value);
                    this._EstimateByteSize = value;
                }
            }
        }

        #region 내부적으로 필요한 함수들

        /// <summary>
        /// Returns every stored field to its declared default without going through the setters,
        /// then clears the change record. Setting is not reset here.
        /// </summary>
        public override void InitProperty()
        {
           this._UKey = null;
           this._Version = 0;
           this._ColumnName = null;
           this._HiveDBType = false;
           this._UseDBIndex = false;
           this._EstimateByteSize = 0;
            ClearChanged();
        }
        #region 화면 편집용 프로퍼티 함수(필수)

        /// <summary>
        /// 보여주기에 필요한 각 속성에 대한 정보를 설정해주는 함수
        /// </summary>
        protected override void MakeProperty()
        {
           
            this.AllProperty = SystemCOMMCODEINFO.GetPropertyInfo(typeof(LinkOneKeyInfo));
        }

        /// <summary>
        /// 이름을 넣어서 프로퍼티를 확인하는 함수
        /// </summary>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        public TextBoxExSimple GetPropertyInfo(string propertyName)
        {
            // Compares trimmed, lowercased names against each AllProperty field and returns the
            // first match, or null.
            propertyName = propertyName.ToTrimLower();
            for (int i = 0; i < this.AllProperty.Count; i++)
            {
                if (this.AllProperty[i].Field.ToTrimLower() == propertyName) return this.AllProperty[i];
            }
            return null;
        }

        public string GetPropertyUnit(string propertyName)
        {

            propertyName = propertyName.ToTrimLower();
            // Returns the matched field's Unit, or an empty string when no field matches.
            for (int i = 0; i < this.AllProperty.Count; i++)
            {
                if (this.AllProperty[i].Field.ToTrimLower() == propertyName) return this.AllProperty[i].Unit;
            }
            return "";
        }
        #endregion
        #endregion
    }
}
