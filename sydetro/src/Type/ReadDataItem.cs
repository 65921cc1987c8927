/*
 * Describes one result of a read: an item key, a list of link keys, the source table name, minimum
 * and maximum DataTimeInfo stamps, a record count and the raw bytes that were read. Each value
 * sits behind a change-tracking setter that stores any differing value and records it when
 * ChangeObjectDetail allows. InitProperty sets things up differently from the field defaults: it
 * creates DataByte as an HwCommList built with this item and hooks the list's PropertiChange
 * callback, so edits to the list's contents are reported as a change of DataByte. MakeProperty
 * loads the property table used by the two name lookups.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;  
 
using System.ComponentModel;
using System.Drawing.Design;

namespace sydetro.Type
{
    /// <summary>
    /// 불러온 데이터 각 항목.
    /// </summary>
    [Serializable, ProtoContract]
    public class ReadDataItem : HwCommStruct
    {
        private string _ItemKey = null; //; 결과 1개당 확인용 키
        /// <summary>
        /// Starts as an empty list, unlike the null default of the other reference fields.
        /// </summary>
        private List<LinkKeyInfo> _Keys = new List<LinkKeyInfo>(); //; Class LinkKeyInfo List 변수 사용
        private string _TableName = null; //; Read 한 내용 테이블 명
        private DataTimeInfo _MinTime = null; //; Class DataTimeInfo 사용
        private DataTimeInfo _MaxTime = null; //; Class DataTimeInfo 사용
        private ulong _RecordCount = 0; //; 현재 버전 전체에 대한 통계
        /// <summary>
        /// Stays null until InitProperty runs, so a freshly constructed item has no byte list and
        /// no content-change hook.
        /// </summary>
        private HwCommList<byte> _DataByte = null; //; Read 한 실제 데이터
        
        public ReadDataItem() : base()
        {
            // Only base metadata is set here; DataByte is not created here.
            base.StructID = 280;
            base.ProductID = "iasm"; 
            base.StructVariable = "ReadDataItem";
            base.StructName = "Read 각 항목";
            base.StructDescription = "각 Read 한개에 대한 Item 설정입니다.";
            base.Version = 1;
            base.UseDBAutomation = HwDBAutomation.KeyPropertyDB;
            base.TableName = "";
            base.UseHistory = false;
        }


        #region Properties
        /// <summary>결과 1개당 확인용 키</summary>
        [Category(""), Description("결과 1개당 확인용 키"), Localizable(true), Browsable(true)]
        [ProtoMember(5, IsRequired = true)]
        public string ItemKey
        {
            get { return this._ItemKey; }
            set
            {                 
                if (this._ItemKey != value)
                {
                    if (this.ChangeObjectDetail(this._ItemKey, value))
                        this.SetChanged("ItemKey", this._ItemKey, value);

                    this._ItemKey = value;
                } 
            }
        }

        /// <summary>Class LinkKeyInfo List 변수 사용</summary>
        [Category(""), Description("Class LinkKeyInfo List 변수 사용"), Localizable(true), Browsable(true)]
        [ProtoMember(10, IsRequired = true)]
        public List<LinkKeyInfo> Keys
        {
            get { return this._Keys; }
            set
            {                 
                // This is a reference comparison on List<T>, so edits made in place to the
                // LinkKeyInfo entries bypass change tracking.
                if (this._Keys != value)
                {
                    if (this.ChangeObjectDetail(this._Keys, value))
                        this.SetChanged("Keys", this._Keys, value);

                    this._Keys = value;
                } 
            }
        }

        /// <summary>Read 한 내용 테이블 명</summary>
        [Category(""), Description("Read 한 내용 테이블 명"), Localizable(true), Browsable(true)]
        [ProtoMember(11, IsRequired = true)]
        public string TableName
        {
            get { return this._TableName; }
            set
            {                 
                if (this._TableName != value)
                {
                    if (this.ChangeObjectDetail(this._TableName, value))
                        this.SetChanged("TableName", this._TableName, value);

                    this._TableName = value;
                } 
            }
        }

        /// <summary>Class DataTimeInfo 사용</summary>
        [Category(""), Description("Class DataTimeInfo 사용"), Localizable(true), Browsable(true)]
        [ProtoMember(21, IsRequired = true)]
        public DataTimeInfo MinTime
        {
            get { return this._MinTime; }
            set
            {                 
                // MinTime and MaxTime each hold a whole DataTimeInfo, with its own four timestamps
                // and its own change record, and both start null.
                if (this._MinTime != value)
                {
                    if (this.ChangeObjectDetail(this._MinTime, value))
                        this.SetChanged("MinTime", this._MinTime, value);

                    this._MinTime = value;
                } 
            }
        }

        /// <summary>Class DataTimeInfo 사용</summary>
        [Category(""), Description("Class DataTimeInfo 사용"), Localizable(true), Browsable(true)]
        [ProtoMember(22, IsRequired = true)]
        public DataTimeInfo MaxTime
        {
            get { return this._MaxTime; }
            set
            {                 
                if (this._MaxTime != value)
                {
                    if (this.ChangeObjectDetail(this._MaxTime, value))
                        this.SetChanged("MaxTime", this._MaxTime, value);

                    this._MaxTime = value;
                } 
            }
        }

        /// <summary>현재 버전 전체에 대한 통계</summary>
        [Category(""), Description("현재 버전 전체에 대한 통계"), Localizable(true), Browsable(true)]
        [ProtoMember(50, IsRequired = true)]
        public ulong RecordCount
        {
            get { return this._RecordCount; }
            set
            {                 
                // An unsigned 64-bit count, so it cannot be negative; 0 is both the default and a
                // valid count.
                if (this._RecordCount != value)
                {
                    if (this.ChangeObjectDetail(this._RecordCount, value))
                        this.SetChanged("RecordCount", this._RecordCount, value);

                    this._RecordCount = value;
                } 
            }
        }

        /// <summary>Read 한 실제 데이터</summary>
        [Category(""), Description("Read 한 실제 데이터"), Localizable(true), Browsable(true)]
        [ProtoMember(60, IsRequired = true)]
        public HwCommList<byte> DataByte
        {
            get { return this._DataByte; }
            set
            {                 
                // Assigning a list here only swaps the reference. Unlike InitProperty, it attaches
                // no PropertiChange hook, so later edits in place to a list assigned this way are
                // not reported by this class.
                if (this._DataByte != value)
                {
                    if (this.ChangeObjectDetail(this._DataByte, value))
                        this.SetChanged("DataByte", this._DataByte, value);

                    this._DataByte = value;
                } 
            }
        }
         

        #endregion


        #region Init

        public override void InitProperty()
        {
            this._ItemKey = null;
            this._Keys = new List<LinkKeyInfo>();
            this._TableName = null;
            this._MinTime = null;
            this._MaxTime = null;
            this._RecordCount = 0;
            // Creates a new list built with this item, replacing any earlier one, so the item
            // always starts with an empty byte buffer after a reset.
            this._DataByte = new HwCommList<byte>(this);
            // The old and new values are the same list because its contents changed, not the
            // reference. The lambda reads _DataByte when it fires, so if the setter later swaps in
            // another list, edits to this list are reported with the newer field.
            this._DataByte.PropertiChange = x => { this.SetChanged("DataByte", _DataByte, _DataByte); };
            // Runs after the list and hook are in place, so the reset itself leaves no pending
            // change.
            this.ClearChanged();
        }

        /// <summary>
        /// Fills base.AllProperty for this type; GetPropertyInfo and GetPropertyUnit read only that
        /// table.
        /// </summary>
        protected override void MakeProperty()
        {
            base.AllProperty = SystemCOMMCODEINFO.GetPropertyInfo(typeof(ReadDataItem));
        }

        /// <summary>
        /// Linear scan of AllProperty that compares ToTrimLower forms of both names; the first hit
        /// wins and a miss returns null.
        /// </summary>
        public TextBoxExSimple GetPropertyInfo(string propertyName)
        {
            propertyName = propertyName.ToTrimLower();
            for (int x = 0; x < base.AllProperty.Count; x++)
            {
                if (base.AllProperty[x].Field.ToTrimLower() == propertyName)
                    return base.AllProperty[x];
            }
            return null;
        }
        /// <summary>
        /// Returns the Unit of the first matching entry; on a miss it returns an empty string
        /// instead of null.
        /// </summary>
        public string GetPropertyUnit(string propertyName)
        {
            propertyName = propertyName.ToTrimLower();
            for (int x = 0; x < base.AllProperty.Count; x++)
            {
                if (base.AllProperty[x].Field.ToTrimLower() == propertyName)
                    return base.AllProperty[x].Unit;
            }
            return "";
        }


        #endregion


    } 
}
