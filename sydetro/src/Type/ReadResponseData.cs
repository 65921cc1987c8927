/*
 * Carries the answer to a read: the job key and SimNo it belongs to, a success flag and a message,
 * the ReadDataItem results keyed by string, and two counts. Results is a SortedList, so items stay
 * ordered by key and each key can appear only once. ResultsCount and RecordCount are plain
 * integers set by whoever fills the response; nothing here computes them from Results. All fields
 * use the same change-tracking setters as the request types, InitProperty resets them and clears
 * the change record, and MakeProperty fills the table used by the two name lookups.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;  
 
using System.ComponentModel;
using System.Drawing.Design;

namespace sydetro.Type
{
    /// <summary>
    /// 불러온 데이터 최종본
    /// </summary>
    [Serializable, ProtoContract]
    public class ReadResponseData : HwCommStruct
    {
        private string _JobKey = null; //; KeyBaseData 등록 키
        private uint _SimNo = 0; //; 시뮬레이션 구분
        /// <summary>
        /// Starts false, so a response that is never filled in reads as unsuccessful.
        /// </summary>
        private bool _isSuccess = false; //; 시뮬레이션 성공 여부
        private string _Message = null; //; 시뮬레이션 메세지
        /// <summary>
        /// SortedList orders keys with Comparer&lt;string&gt;.Default, which is culture-sensitive.
        /// Add throws on a null or duplicate key, while the indexer setter replaces the existing
        /// item.
        /// </summary>
        private SortedList<string, ReadDataItem> _Results = new SortedList<string, ReadDataItem>(); //; Class <string, ReadDataItem> 변수 사용
        /// <summary>
        /// Nothing here keeps this in step with Results.Count. Following the field note, 4 entries
        /// in Results against a ResultsCount of 10 describes a part of the whole result set.
        /// </summary>
        private int _ResultsCount = 0; //; 전체 대상이 되는 결과 갯수. Results현재 개수 / ResultsCount 로 묶음 전송 사항
        private int _RecordCount = 0; //; KeyBaseData 전체 결과 내용
        
        public ReadResponseData() : base()
        {
            base.StructID = 290;
            base.ProductID = "iasm"; 
            base.StructVariable = "ReadResponseData";
            base.StructName = "Read 결과 데이터";
            base.StructDescription = "각 Read 한개에 대한 결과 구조체입니다.";
            base.Version = 1;
            base.UseDBAutomation = HwDBAutomation.KeyPropertyDB;
            base.TableName = "";
            base.UseHistory = false;
        }


        #region Properties
        /// <summary>KeyBaseData 등록 키</summary>
        [Category(""), Description("KeyBaseData 등록 키"), Localizable(true), Browsable(true)]
        [ProtoMember(10, IsRequired = true)]
        public string JobKey
        {
            get { return this._JobKey; }
            set
            {                 
                if (this._JobKey != value)
                {
                    if (this.ChangeObjectDetail(this._JobKey, value))
                        this.SetChanged("JobKey", this._JobKey, value);

                    this._JobKey = value;
                } 
            }
        }

        /// <summary>시뮬레이션 구분</summary>
        [Category(""), Description("시뮬레이션 구분"), Localizable(true), Browsable(true)]
        [ProtoMember(11, IsRequired = true)]
        public uint SimNo
        {
            get { return this._SimNo; }
            set
            {                 
                if (this._SimNo != value)
                {
                    if (this.ChangeObjectDetail(this._SimNo, value))
                        this.SetChanged("SimNo", this._SimNo, value);

                    this._SimNo = value;
                } 
            }
        }

        /// <summary>시뮬레이션 성공 여부</summary>
        [Category(""), Description("시뮬레이션 성공 여부"), Localizable(true), Browsable(true)]
        [ProtoMember(20, IsRequired = true)]
        public bool isSuccess
        {
            get { return this._isSuccess; }
            set
            {                 
                // Bool inequality means only a real flip between true and false reaches
                // ChangeObjectDetail.
                if (this._isSuccess != value)
                {
                    if (this.ChangeObjectDetail(this._isSuccess, value))
                        this.SetChanged("isSuccess", this._isSuccess, value);

                    this._isSuccess = value;
                } 
            }
        }

        /// <summary>시뮬레이션 메세지</summary>
        [Category(""), Description("시뮬레이션 메세지"), Localizable(true), Browsable(true)]
        [ProtoMember(30, IsRequired = true)]
        public string Message
        {
            get { return this._Message; }
            set
            {                 
                if (this._Message != value)
                {
                    if (this.ChangeObjectDetail(this._Message, value))
                        this.SetChanged("Message", this._Message, value);

                    this._Message = value;
                } 
            }
        }

        /// <summary>Class &lt;string, ReadDataItem&gt; 변수 사용</summary>
        [Category(""), Description("Class <string, ReadDataItem> 변수 사용"), Localizable(true), Browsable(true)]
        [ProtoMember(40, IsRequired = true)]
        public SortedList<string, ReadDataItem> Results
        {
            get { return this._Results; }
            set
            {                 
                // SortedList has no overloaded !=, so this compares references. Items added to the
                // existing Results record no change; only a different SortedList does.
                if (this._Results != value)
                {
                    if (this.ChangeObjectDetail(this._Results, value))
                        this.SetChanged("Results", this._Results, value);

                    this._Results = value;
                } 
            }
        }

        /// <summary>전체 대상이 되는 결과 갯수. Results현재 개수 / ResultsCount 로 묶음 전송 사항</summary>
        [Category(""), Description("전체 대상이 되는 결과 갯수. Results현재 개수 / ResultsCount 로 묶음 전송 사항"), Localizable(true), Browsable(true)]
        [ProtoMember(50, IsRequired = true)]
        public int ResultsCount
        {
            get { return this._ResultsCount; }
            set
            {                 
                // A separate count from Results.Count, so setting it never touches Results.
                if (this._ResultsCount != value)
                {
                    if (this.ChangeObjectDetail(this._ResultsCount, value))
                        this.SetChanged("ResultsCount", this._ResultsCount, value);

                    this._ResultsCount = value;
                } 
            }
        }

        /// <summary>KeyBaseData 전체 결과 내용</summary>
        [Category(""), Description("KeyBaseData 전체 결과 내용"), Localizable(true), Browsable(true)]
        [ProtoMember(60, IsRequired = true)]
        public int RecordCount
        {
            get { return this._RecordCount; }
            set
            {                 
                if (this._RecordCount != value)
                {
                    if (this.ChangeObjectDetail(this._RecordCount, value))
                        this.SetChanged("RecordCount", this._RecordCount, value);

                    this._RecordCount = value;
                } 
            }
        }
         

        #endregion


        #region Init

        /// <summary>
        /// Resets every field directly, with a new empty SortedList so that old results are no
        /// longer referenced, then clears the change record; no setter runs.
        /// </summary>
        public override void InitProperty()
        {
            this._JobKey = null;
            this._SimNo = 0;
            this._isSuccess = false;
            this._Message = null;
            this._Results = new SortedList<string, ReadDataItem>();
            this._ResultsCount = 0;
            this._RecordCount = 0;

            this.ClearChanged();
        }

        /// <summary>
        /// Fills base.AllProperty, which is the only source that GetPropertyInfo and
        /// GetPropertyUnit consult.
        /// </summary>
        protected override void MakeProperty()
        {
            base.AllProperty = SystemCOMMCODEINFO.GetPropertyInfo(typeof(ReadResponseData));
        }

        /// <summary>
        /// Finds the first AllProperty entry whose ToTrimLower-normalised Field matches the
        /// normalised argument; returns null when nothing matches.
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
        /// Returns the matching entry's Unit, or an empty string on a miss, so an empty result does
        /// not show whether the name was known.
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
