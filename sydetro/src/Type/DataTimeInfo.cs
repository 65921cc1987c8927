/*
 * Holds four timestamps for one piece of data as a protobuf-serialisable HwCommStruct. Each
 * property setter stores a new value when it differs from the old one, and records the old and new
 * values through SetChanged under the property name only when ChangeObjectDetail accepts the
 * change. The constructor writes the struct's identity and metadata onto the base. InitProperty
 * resets every time to the current clock and then clears the change record. MakeProperty fills
 * base.AllProperty, which GetPropertyInfo and GetPropertyUnit then scan by normalised field name.
 */
using System;
using ProtoBuf;
 
using System.ComponentModel;
using System.Drawing.Design;

namespace sydetro.Type
{
    /// <summary>
    /// 시간에 대한 클래스
    /// </summary>
    [Serializable, ProtoContract]
    public class DataTimeInfo : HwCommStruct
    {
        /// <summary>
        /// Every field starts at DateTime.Now, read when the object is built, so no time is ever
        /// empty and the four can differ from each other by a few ticks.
        /// </summary>
        private DateTime _TimeCreate = DateTime.Now; //; ex> 일리안의 센서
        private DateTime _TimeRemote = DateTime.Now; //; ex> fenbetia 서버
        private DateTime _TimeServer = DateTime.Now; //; ex> zalvelia 서버
        private DateTime _TimeReceive = DateTime.Now; //; ex> 빅데이터 수신시간
        
        /// <summary>
        /// Field initialisers have already run and the base constructor has finished when this body
        /// runs, so these assignments replace whatever base metadata the base set.
        /// </summary>
        public DataTimeInfo() : base()
        {
            base.StructID = 300;
            base.ProductID = "iasm";
            base.StructVariable = "DataTimeInfo";
            base.StructName = "시간에 대한 클래스";
            base.StructDescription = "데이터가 여러가지 시간을 가질수 있으므로 모두 표시 및 기록 (1900년은 없는값으로)";
            base.Version = 1;
            base.UseDBAutomation = HwDBAutomation.KeyPropertyDB;
            base.TableName = "";
            base.UseHistory = false;
        }


        #region Properties
        /// <summary>ex> 일리안의 센서</summary>
        [Category("시간"), Description("ex> 일리안의 센서"), Localizable(true), Browsable(true)]
        [ProtoMember(40, IsRequired = true)]
        public DateTime TimeCreate
        {
            get { return this._TimeCreate; }
            set
            {                 
                // DateTime inequality compares ticks only, so assigning the same instant with a
                // different Kind counts as no change and keeps the stored Kind.
                if (this._TimeCreate != value)
                {
                    // The change is recorded before the assignment so that SetChanged still sees
                    // the old value. The field itself is updated whether or not ChangeObjectDetail
                    // approves; only the record depends on it.
                    if (this.ChangeObjectDetail(this._TimeCreate, value))
                        this.SetChanged("TimeCreate", this._TimeCreate, value);

                    this._TimeCreate = value;
                } 
            }
        }

        /// <summary>ex> fenbetia 서버</summary>
        [Category("시간"), Description("ex> fenbetia 서버"), Localizable(true), Browsable(true)]
        [ProtoMember(45, IsRequired = true)]
        public DateTime TimeRemote
        {
            get { return this._TimeRemote; }
            set
            {                 
                if (this._TimeRemote != value)
                {
                    if (this.ChangeObjectDetail(this._TimeRemote, value))
                        this.SetChanged("TimeRemote", this._TimeRemote, value);

                    this._TimeRemote = value;
                } 
            }
        }

        /// <summary>ex> zalvelia 서버</summary>
        [Category("시간"), Description("ex> zalvelia 서버"), Localizable(true), Browsable(true)]
        [ProtoMember(50, IsRequired = true)]
        public DateTime TimeServer
        {
            get { return this._TimeServer; }
            set
            {                 
                if (this._TimeServer != value)
                {
                    if (this.ChangeObjectDetail(this._TimeServer, value))
                        this.SetChanged("TimeServer", this._TimeServer, value);

                    this._TimeServer = value;
                } 
            }
        }

        /// <summary>ex> 빅데이터 수신시간</summary>
        [Category("시간"), Description("ex> 빅데이터 수신시간"), Localizable(true), Browsable(true)]
        [ProtoMember(60, IsRequired = true)]
        public DateTime TimeReceive
        {
            get { return this._TimeReceive; }
            set
            {                 
                if (this._TimeReceive != value)
                {
                    if (this.ChangeObjectDetail(this._TimeReceive, value))
                        this.SetChanged("TimeReceive", this._TimeReceive, value);

                    this._TimeReceive = value;
                } 
            }
        }
         

        #endregion


        #region Init

        /// <summary>
        /// Writes the fields directly instead of going through the setters, so no change entries
        /// are produced here, and ClearChanged then drops any entries that earlier setter calls
        /// left. Each DateTime.Now is read separately.
        /// </summary>
        public override void InitProperty()
        {
            this._TimeCreate = DateTime.Now;
            this._TimeRemote = DateTime.Now;
            this._TimeServer = DateTime.Now;
            this._TimeReceive = DateTime.Now;

            this.ClearChanged();
        }

        /// <summary>
        /// GetPropertyInfo and GetPropertyUnit iterate base.AllProperty, so it must be filled here
        /// before either of them is called.
        /// </summary>
        protected override void MakeProperty()
        {
            base.AllProperty = SystemCOMMCODEINFO.GetPropertyInfo(typeof(DataTimeInfo));
        }

        /// <summary>
        /// Runs both the argument and each entry's Field through ToTrimLower and returns the first
        /// entry that matches in list order, so a duplicate later entry is never reached; returns
        /// null when nothing matches.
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
        /// Uses the same scan as GetPropertyInfo but returns the Unit. An unknown name gives an
        /// empty string, which looks the same as a known property whose unit is empty.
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
