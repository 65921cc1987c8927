/*
 * Carries a request for how many records a read would produce: a job key, a SimNo, a table type, a
 * key set, a limit setting and a list of conditions. Each is stored in a protobuf field and
 * exposed through a change-tracking setter that stores any differing value and records it when
 * ChangeObjectDetail allows. Its fields, types and tags match ReadRequestData one for one, except
 * that ReadRequestData also has Compressor, so both requests can be filled from the same values.
 * InitProperty restores the declared defaults and clears the change record, and MakeProperty loads
 * the property table that the two name lookups search.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;  
 
using System.ComponentModel;
using System.Drawing.Design;

namespace sydetro.Type
{
    /// <summary>
    /// 불러올 데이터의 개수 요청 데이터
    /// </summary>
    [Serializable, ProtoContract]
    public class ReadCountRequestData : HwCommStruct
    {
        /// <summary>
        /// JobKey, Keys and DataLimit start null, so readers must check them before use. Conditions
        /// starts as an empty list, which is null only if a caller assigns null.
        /// </summary>
        private string _JobKey = null; //; ReadCountRequestData 조회 요청 키
        private uint _SimNo = 0; //; 시뮬레이션 작업 여부
        private DataTableType _DataType = DataTableType.OnePointData; //; Enum DataTableType 사용
        private KeySetInfo _Keys = null; //; 전체 Unique 키(다중 지원)
        private DataLimitSetting _DataLimit = null; //; Class DataLimitSetting 변수 사용
        private List<ConditionSetting> _Conditions = new List<ConditionSetting>(); //; Class ConditionSetting List 변수 사용
        
        /// <summary>
        /// Runs after the field initialisers and the base constructor, so only the base metadata is
        /// set here.
        /// </summary>
        public ReadCountRequestData() : base()
        {
            base.StructID = 270;
            base.ProductID = "iasm"; 
            base.StructVariable = "ReadCountRequestData";
            base.StructName = "Read 개수 요청 데이터";
            base.StructDescription = "불러올 데이터에 대한 개수 정보를 가진 구조체입니다.";
            base.Version = 1;
            base.UseDBAutomation = HwDBAutomation.KeyPropertyDB; //기록종류사용금지.
            base.TableName = "";
            base.UseHistory = false;
        }


        #region Properties
        /// <summary>ReadCountRequestData 조회 요청 키</summary>
        [Category(""), Description("ReadCountRequestData 조회 요청 키"), Localizable(true), Browsable(true)]
        [ProtoMember(10, IsRequired = true)]
        public string JobKey
        {
            get { return this._JobKey; }
            set
            {                 
                // String inequality compares by value, so assigning an equal string built
                // elsewhere stores nothing and records nothing.
                if (this._JobKey != value)
                {
                    if (this.ChangeObjectDetail(this._JobKey, value))
                        this.SetChanged("JobKey", this._JobKey, value);

                    this._JobKey = value;
                } 
            }
        }

        /// <summary>시뮬레이션 작업 여부</summary>
        [Category(""), Description("시뮬레이션 작업 여부"), Localizable(true), Browsable(true)]
        [ProtoMember(11, IsRequired = true)]
        public uint SimNo
        {
            get { return this._SimNo; }
            set
            {                 
                // IsRequired on the ProtoMember makes protobuf-net write this value even when it
                // is 0, the default, so a reader always receives SimNo.
                if (this._SimNo != value)
                {
                    if (this.ChangeObjectDetail(this._SimNo, value))
                        this.SetChanged("SimNo", this._SimNo, value);

                    this._SimNo = value;
                } 
            }
        }

        /// <summary>Enum DataTableType 사용</summary>
        [Category(""), Description("Enum DataTableType 사용"), Localizable(true), Browsable(true)]
        [ProtoMember(15, IsRequired = true)]
        public DataTableType DataType
        {
            get { return this._DataType; }
            set
            {                 
                // Enum inequality compares the underlying numeric values, so only a real switch of
                // table type reaches ChangeObjectDetail.
                if (this._DataType != value)
                {
                    if (this.ChangeObjectDetail(this._DataType, value))
                        this.SetChanged("DataType", this._DataType, value);

                    this._DataType = value;
                } 
            }
        }

        /// <summary>전체 Unique 키(다중 지원)</summary>
        [Category(""), Description("전체 Unique 키(다중 지원)"), Localizable(true), Browsable(true)]
        [ProtoMember(20, IsRequired = true)]
        public KeySetInfo Keys
        {
            get { return this._Keys; }
            set
            {                 
                if (this._Keys != value)
                {
                    if (this.ChangeObjectDetail(this._Keys, value))
                        this.SetChanged("Keys", this._Keys, value);

                    this._Keys = value;
                } 
            }
        }

        /// <summary>Class DataLimitSetting 변수 사용</summary>
        [Category(""), Description("Class DataLimitSetting 변수 사용"), Localizable(true), Browsable(true)]
        [ProtoMember(30, IsRequired = true)]
        public DataLimitSetting DataLimit
        {
            get { return this._DataLimit; }
            set
            {                 
                if (this._DataLimit != value)
                {
                    if (this.ChangeObjectDetail(this._DataLimit, value))
                        this.SetChanged("DataLimit", this._DataLimit, value);

                    this._DataLimit = value;
                } 
            }
        }

        /// <summary>Class ConditionSetting List 변수 사용</summary>
        [Category(""), Description("Class ConditionSetting List 변수 사용"), Localizable(true), Browsable(true)]
        [ProtoMember(40, IsRequired = true)]
        public List<ConditionSetting> Conditions
        {
            get { return this._Conditions; }
            set
            {                 
                // List<T> has no overloaded !=, so this compares references. Adding or removing
                // ConditionSetting entries in place never reaches this setter and records nothing;
                // only assigning a different list object does.
                if (this._Conditions != value)
                {
                    if (this.ChangeObjectDetail(this._Conditions, value))
                        this.SetChanged("Conditions", this._Conditions, value);

                    this._Conditions = value;
                } 
            }
        }
         

        #endregion


        #region Init

        /// <summary>
        /// Restores exactly the values of the field initialisers, including a fresh empty
        /// Conditions list, so this object no longer refers to the old list. The fields are written
        /// directly, and ClearChanged then wipes the record.
        /// </summary>
        public override void InitProperty()
        {
            this._JobKey = null;
            this._SimNo = 0;
            this._DataType = DataTableType.OnePointData;
            this._Keys = null;
            this._DataLimit = null;
            this._Conditions = new List<ConditionSetting>();

            this.ClearChanged();
        }

        /// <summary>
        /// The lookups below depend on this table; without it they have nothing to scan.
        /// </summary>
        protected override void MakeProperty()
        {
            base.AllProperty = SystemCOMMCODEINFO.GetPropertyInfo(typeof(ReadCountRequestData));
        }

        /// <summary>
        /// Returns the first AllProperty entry whose ToTrimLower-normalised Field equals the
        /// normalised argument, or null when none does.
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
        /// Gives the matching entry's Unit, or an empty string when no entry matches, so an empty
        /// result can mean either case.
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
