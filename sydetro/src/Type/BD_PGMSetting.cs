/*
 * Holds the settings record for one program in the system: a short and a full name, a program
 * type, a management ID, a product ID and a sorted map of DataStoreSetting entries keyed by
 * string. Every property setter follows one pattern. It ignores an equal value, asks
 * ChangeObjectDetail whether the change counts, records it through SetChanged with the old and new
 * values, and then stores the new value. InitProperty resets the backing fields directly and then
 * clears the change record. MakeProperty and the two lookup methods serve the property list used
 * for on-screen editing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace sydetro.Type
{
    /// <summary>
    /// Marked for both .NET serialization and protobuf-net. The ProtoMember tag numbers on the
    /// properties below form the wire layout, so they must stay unique within the class and
    /// unchanged once data has been written.
    /// </summary>
    [Serializable]
    [ProtoBuf.ProtoContract]
    public class BD_PGMSetting :  HwCommStruct
    {
        string _SimpleName = null; //프로그램 간단하게 작성
        string _FullName = null; //프로그램명을 상세하게 작성
        BD_PGMType _PgmType = BD_PGMType.MainServer; //프로그램 작성한 툴 명칭
        string _PgmID = null; //프로그램 관리용 고유 번호

        string _ProductID = null; //프로그램 고유 ID
        /// <summary>
        /// SortedList keeps entries ordered by key, so Add rejects a duplicate key and enumeration
        /// comes back sorted.
        /// </summary>
        SortedList<String, DataStoreSetting> _ALLStoreSetting = new SortedList<string, DataStoreSetting>(); //OEM키별 동작 설정

        

        /// <summary>
        /// Sets the metadata inherited from HwCommStruct. ProductID here resolves to the property
        /// declared in this class, so the assignment passes through its change-tracking setter like
        /// any other edit.
        /// </summary>
        public BD_PGMSetting()
        {
            //구조체 고유아이디
            this.StructID = 5;
            //프로그램의 고유아이디
            this.ProductID = "iasm";
            // 변수 명을 입력
            this.StructVariable = "BD_PGMSetting";
            // 구조체 표시 명
            this.StructName = "BD 프로그램 설정";
            // 구조체 내용
            this.StructDescription = "시스템에 사용되는 각 프로그램에 대해 설정합니다.";

            //버젼명 - 기본값으로 사용
            this.Version = 1;
            //DB 자동사용 여부 - 자동화시 DB에 구조체 저장
            this.UseDBAutomation = HwDBAutomation.KeyPropertyDB;

            //DB 저장시 사용할 Table 명을 바꾸고 싶으면 이곳에 입력
            this.TableName = "";
            //히스토리 사용 여부
            this.UseHistory = false;
        }


        #region 구조체에서 사용하는 변수들

        [System.ComponentModel.Category("")]
        [Description("프로그램명을 간단하게 작성")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoBuf.ProtoMember(10, IsRequired = true)]
        public string SimpleName
        {
            get
            {
                return this._SimpleName;
            }
            set
            {
                // Strings compare by content, so assigning the same text again records nothing.
                // SetChanged runs before the field is overwritten, so it still receives the old
                // value. The field is updated even when ChangeObjectDetail returns false.
                if (this._SimpleName != value)
                {
                    if (this.ChangeObjectDetail(this._SimpleName, value)) this.SetChanged("SimpleName", this._SimpleName, value);
                    this._SimpleName = value;
                }
            }
        }

        [System.ComponentModel.Category("")]
        [Description("프로그램명을 상세하게 작성")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoBuf.ProtoMember(20, IsRequired = true)]
        public string FullName
        {
            get
            {
                return this._FullName;
            }
            set
            {
                if (this._FullName != value)
                {
                    if (this.ChangeObjectDetail(this._FullName, value)) this.SetChanged("FullName", this._FullName, value);
                    this._FullName = value;
                }
            }
        }

        [System.ComponentModel.Category("")]
        [Description("프로그램 작성한 툴 명칭")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoBuf.ProtoMember(30, IsRequired = true)]
        public BD_PGMType PgmType
        {
            get
            {
                return this._PgmType;
            }
            set
            {
                if (this._PgmType != value)
                {
                    if (this.ChangeObjectDetail(this._PgmType, value)) this.SetChanged("PgmType", this._PgmType, value);
                    this._PgmType = value;
                }
            }
        }

        [System.ComponentModel.Category("")]
        [Description("프로그램 관리용 고유 번호")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoBuf.ProtoMember(40, IsRequired = true)]
        public string PgmID
        {
            get
            {
                return this._PgmID;
            }
            set
            {
                if (this._PgmID != value)
                {
                    if (this.ChangeObjectDetail(this._PgmID, value)) this.SetChanged("PgmID", this._PgmID, value);
                    this._PgmID = value;
                }
            }
        }

        [System.ComponentModel.Category("")]
        [Description("통신에 필요한 고유 프로그램 고유 ID")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoBuf.ProtoMember(50, IsRequired = true)]
        public string ProductID
        {
            get
            {
                return this._ProductID;
            }
            set
            {
                if (this._ProductID != value)
                {
                    if (this.ChangeObjectDetail(this._ProductID, value)) this.SetChanged("ProductID", this._ProductID, value);
                    this._ProductID = value;
                }
            }
        }

        [System.ComponentModel.Category("")]
        [Description("OEM키별 동작 설정")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoBuf.ProtoMember(70, IsRequired = true)]
        public SortedList<String, DataStoreSetting> ALLStoreSetting
        {
            get
            {
                return this._ALLStoreSetting;
            }
            set
            {
                // This compares list references, not contents. Adding or removing entries on the
                // returned list never reaches this setter; only assigning a different list object
                // is recorded as a change.
                if (this._ALLStoreSetting != value)
                {
                    if (this.ChangeObjectDetail(this._ALLStoreSetting, value)) this.SetChanged("ALLStoreSetting", this._ALLStoreSetting, value);
                    this._ALLStoreSetting = value;
                }
            }
        }


        #endregion

        #region 내부적으로 필요한 함수들

        /// <summary>
        /// Writes the backing fields instead of the properties so the reset itself records no
        /// change, then ClearChanged empties the record. ProductID returns to null here rather than
        /// to the value the constructor assigns. A new SortedList replaces the old one, leaving any
        /// outside reference to the old map untouched.
        /// </summary>
        public override void InitProperty()
        {
            this._SimpleName = null;
            this._FullName = null;
            this._PgmType = BD_PGMType.MainServer;
            this._PgmID = null;
            this._ProductID = null;
            this._ALLStoreSetting = new SortedList<string, DataStoreSetting>();
            ClearChanged();
        }
        #region 화면 편집용 프로퍼티 함수(필수)

        /// <summary>
        /// 보여주기에 필요한 각 속성에 대한 정보를 설정해주는 함수
        /// </summary>
        protected override void MakeProperty()
        {
           
            this.AllProperty = SystemCOMMCODEINFO.GetPropertyInfo(typeof(BD_PGMSetting));
        }

        /// <summary>
        /// 이름을 넣어서 프로퍼티를 확인하는 함수
        /// </summary>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        public TextBoxExSimple GetPropertyInfo(string propertyName)
        {
            // Both sides are trimmed and lowercased before comparing, so " SimpleName " matches a
            // field simplename. The scan over AllProperty, which MakeProperty assigns, returns the
            // first match in list order, or null when none matches.
            propertyName = propertyName.ToTrimLower();
            for (int i = 0; i < this.AllProperty.Count; i++)
            {
                if (this.AllProperty[i].Field.ToTrimLower() == propertyName) return this.AllProperty[i];
            }
            return null;
        }

        public string GetPropertyUnit(string propertyName)
        {

            // Uses the same case-insensitive scan as GetPropertyInfo but returns the matching
            // entry's Unit. It returns an empty string when no field matches, so to the caller a
            // missing property and an empty unit look alike.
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
