/*
 * Carries a keyed payload: a UKey list of strings, a DataGenerator number, a DataTimeInfo
 * timestamp and a byte array, tagged 20, 30, 40 and 70 for protobuf-net. Setters compare,
 * optionally record through SetChanged, then assign. InitProperty builds the UKey list bound to
 * this object and wires its PropertiChange callback to record a UKey change. It then resets the
 * other fields and calls ClearChanged. The lookup methods search AllProperty, which MakeProperty
 * fills.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Net.Sockets;
using System.Xml.Serialization;
using ProtoBuf;

namespace sydetro.Type
{
    [Serializable, ProtoContract]
    public class KeyBaseData:HwCommStruct
    {
        /// <summary>
        /// Null until InitProperty runs. Reading UKey on an object that has not been initialized
        /// gives null rather than an empty list.
        /// </summary>
        private HwCommList<string> _UKey = null;
        private int _DataGenerator = 0;
        private DataTimeInfo _TimeData = null;
        private byte[] _Data = null;

        public KeyBaseData()
        {
			
			// 구조체 ID, 전체에서 고유해야 함.
			this.StructID = 320;     
            this.ProductID = "iasm";
            this.StructVariable = "KeyBaseData";
            this.StructName = "키 데이터 구조체";
            this.StructDescription = "[통신] 키+데이터 구조를 가진 데이터 전송용 클래스";
            this.Version = 1;
			this.UseDBAutomation = HwDBAutomation.KeyPropertyDB;
			this.TableName = "";
			this.UseHistory = false;
        }
        
        /// <summary>
        /// 전체 Unique 키
        /// </summary>
        [Category(""), Description("전체 Unique 키"), Localizable(true), Browsable(true), ProtoMember(20, IsRequired = true)]
		public HwCommList<string> UKey
		{
			get
			{
				return _UKey;
			}
			set
			{
				// A replacement list is compared by reference unless HwCommList overloads !=. A
				// list assigned here does not get the PropertiChange hook, which is installed only
				// in InitProperty.
				if (_UKey != value)
				{
                    if (ChangeObjectDetail(_UKey, value))
                        SetChanged("UKey", _UKey, value);
                    _UKey = value;
				}
			}
		}
        /// <summary>
        /// 0=실데이터,1~=시물레이션데이터
        /// </summary>
        [Category(""), Description("0=실데이터,1~=시물레이션데이터"), Localizable(true), Browsable(true), ProtoMember(30, IsRequired = true)]
		public int DataGenerator
		{
			get
			{
				return _DataGenerator;
			}
			set
			{
				if (_DataGenerator != value)
				{
                    if (ChangeObjectDetail(_DataGenerator, value))
                        SetChanged("DataGenerator", _DataGenerator, value);
                    _DataGenerator = value;
				}
			}
		}
        /// <summary>
        /// Class DataTimeInfo 변수 사용
        /// </summary>
        [Category(""), Description("Class DataTimeInfo 변수 사용"), Localizable(true), Browsable(true), ProtoMember(40, IsRequired = true)]
		public DataTimeInfo TimeData
		{
			get
			{
				return _TimeData;
			}
			set
			{
				if (_TimeData != value)
				{
                    if (ChangeObjectDetail(_TimeData, value))
                        SetChanged("TimeData", _TimeData, value);
                    _TimeData = value;
				}
			}
		}
        /// <summary>
        /// KeyBaseData  값
        /// </summary>
        [Category(""), Description("KeyBaseData  값"), Localizable(true), Browsable(true), ProtoMember(70, IsRequired = true)]
        public byte[] Data
		{
			get
			{
				return _Data;
			}
			set
			{
				if (_Data != value)
				{
                    if (ChangeObjectDetail(_Data , value))
                        SetChanged("Data", _Data , value);
                    _Data = value;
				}
			}
		}
      
        public override void InitProperty()
        {
			this._UKey = new HwCommList<string>(this);
			// Old and new arguments are the same list because in-place edits leave the reference
			// unchanged; the setter never sees such edits, so this callback is what records them
			// under UKey.
			this._UKey.PropertiChange = (ex) => {
													SetChanged("UKey", _UKey, _UKey);
												};
            // The remaining fields are written directly, so they trigger no SetChanged calls.
            this._DataGenerator = 0;
			this._TimeData = null;
			this._Data = null;
            ClearChanged();
        }
		protected override void MakeProperty()
        {
            this.AllProperty = SystemCOMMCODEINFO.GetPropertyInfo(typeof(KeyBaseData));                        
        }
        public TextBoxExSimple GetPropertyInfo(String propertyName)
        {
            propertyName = propertyName.ToTrimLower();
            // Linear search. If several entries share the same Field after ToTrimLower, the first
            // is returned, and no match gives null.
            for (int index = 0; index < AllProperty.Count; index++)
            {
                if(AllProperty[index].Field.ToTrimLower() == propertyName)
                {
                    return AllProperty[index];
                }
            }
            return null;
        }

        public String GetPropertyUnit(String propertyName)
        {
            propertyName = propertyName.ToTrimLower();
            // An unknown name yields an empty string, the same result as an entry whose Unit is
            // empty.
            for (int index = 0; index < AllProperty.Count; index++)
            {
                if (AllProperty[index].Field.ToTrimLower() == propertyName)
                {
                    return AllProperty[index].Unit;
                }
            }
            return "";
        }
    }

    
}
