/*
 * Identifies a linked key by its UKey string and an integer Version, and converts to and from the
 * text form "UKey,Version". Every constructor chains to the parameterless one, which fills the
 * HwCommStruct metadata, and then sets the key and version through the change-tracking setters.
 * Implicit conversions let a string be used wherever a LinkKeyInfo is expected, and back again.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace sydetro.Type
{
    [Serializable]
    [ProtoBuf.ProtoContract]
    public class LinkKeyInfo : HwCommStruct
    {
        string _UKey = null; 
        int _Version = 0;

        /// <summary>
        /// this() has already set Version to 1, so assigning 1 again is an equal value and the
        /// setter records nothing; only UKey counts as a change.
        /// </summary>
        public LinkKeyInfo(string key) : this()
        {
            this.UKey = key;
            this.Version = 1;
        }
        /// <summary>
        /// The key is the result of AddLeft on linfo.UKey with pekey, and the version is copied
        /// unchanged from linfo.
        /// </summary>
        public LinkKeyInfo(string pekey, LinkKeyInfo linfo) : this()
        {
            this.UKey = linfo.UKey.AddLeft(pekey);
            this.Version = linfo.Version;
        }
        public LinkKeyInfo(string key,int version) : this()
        {
            this.UKey = key;
            this.Version = version;
        }
        public LinkKeyInfo(KeySetting keySetting) : this()
        {
            this.UKey = keySetting.UKey;
            this.Version = keySetting.Version;
        }
        /// <summary>
        /// A string with a comma is split and its first two parts are used, so "A1,3" gives UKey
        /// "A1" with Version 3. Without a comma, the whole string becomes the key with Version 1.
        /// Any parts after the second are ignored.
        /// </summary>
        public static implicit operator LinkKeyInfo(String ukey)
        {
            if (ukey.indexOfEx(",") >= 0)
            { 
                string[] parts = ukey.Split(",");
                return new LinkKeyInfo(parts[0],parts[1].ToInteger());
            }
            else return new LinkKeyInfo(ukey);
        }
        /// <summary>
        /// Produces the same text as ToString, so "A1,3" converts to an object and back to "A1,3"
        /// as long as the key itself has no comma.
        /// </summary>
        public static implicit operator String(LinkKeyInfo info)
        {
            return info.UKey + "," + info.Version.ToString();
        }
        public override string ToString()
        {
            return this.UKey + "," + this.Version.ToString();
        }


        public LinkKeyInfo()
        {
            //구조체 고유아이디
            this.StructID = 210;
            //프로그램의 고유아이디
            this.ProductID = "iasm";
            // 변수 명을 입력
            this.StructVariable = "LinkKeyInfo";
            // 구조체 표시 명
            this.StructName = "링크 키 정보";
            // 구조체 내용
            this.StructDescription = "링크 키에 대한 정보를 설정합니다. (2개 항목)";

            //버젼명 - 기본값으로 사용
            this.Version = 1;
            //DB 자동사용 여부 - 자동화시 DB에 구조체 저장
            this.UseDBAutomation = HwDBAutomation.KeyPropertyDB;

            //DB 저장시 사용할 Table 명을 바꾸고 싶으면 이곳에 입력
            this.TableName = "";
            //히스토리 사용 여부
            this.UseHistory = false;
        }


        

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



        #region 내부적으로 필요한 함수들

        /// <summary>
        /// Sets Version to 0, not the 1 the constructor assigns. It writes the fields directly, so
        /// the reset itself is not recorded before ClearChanged runs.
        /// </summary>
        public override void InitProperty()
        {
           this._UKey = null;
           this._Version = 0;
            ClearChanged();
        }
        #region 화면 편집용 프로퍼티 함수(필수)

        /// <summary>
        /// 보여주기에 필요한 각 속성에 대한 정보를 설정해주는 함수
        /// </summary>
        protected override void MakeProperty()
        {
           
            this.AllProperty = SystemCOMMCODEINFO.GetPropertyInfo(typeof(LinkKeyInfo));
        }

        /// <summary>
        /// 이름을 넣어서 프로퍼티를 확인하는 함수
        /// </summary>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        public TextBoxExSimple GetPropertyInfo(string propertyName)
        {
            // Matches trimmed, lowercased names against the AllProperty fields; the first match
            // wins, and null means no field has that name.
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
