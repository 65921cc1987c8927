/*
 * Carries a raw payload as a byte array together with a DataGenerator number and a DataTimeInfo
 * timestamp, serialized under protobuf tags 30, 40 and 70. It shares those tags and that field
 * layout with KeyBaseData but has no key list. Setters record changes through ChangeObjectDetail
 * and SetChanged, and InitProperty restores zero and nulls. The lookup methods search AllProperty,
 * which MakeProperty fills.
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
    public class CoreData:HwCommStruct
    {
        /// <summary>
        /// Every field starts at zero or null, and InitProperty restores exactly those values, so a
        /// fresh object and a reset one hold the same data.
        /// </summary>
        private int _DataGenerator = 0;
        private DataTimeInfo _TimeData = null;
        private byte[] _Data = null;

        public CoreData()
        {
			
			// 구조체 ID, 전체에서 고유해야 함.
			this.StructID = 330;     
            this.ProductID = "iasm";
            this.StructVariable = "CoreData";
            this.StructName = "순수 데이터 전송";
            this.StructDescription = "[통신] 키+데이터 구조를 가진 데이터 전송용 클래스";
            this.Version = 1;
			this.UseDBAutomation = HwDBAutomation.KeyPropertyDB;
			this.TableName = "";
			this.UseHistory = false;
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
				// Whether two DataTimeInfo values count as equal here depends on that type's own
				// operators; without an overload this compares references.
				if (_TimeData != value)
				{
                    if (ChangeObjectDetail(_TimeData, value))
                        SetChanged("TimeData", _TimeData, value);
                    _TimeData = value;
				}
			}
		}
        /// <summary>
        /// CoreData 값
        /// </summary>
        [Category(""), Description("CoreData 값"), Localizable(true), Browsable(true), ProtoMember(70, IsRequired = true)]
        public byte[] Data
		{
			get
			{
				return _Data;
			}
			set
			{
				// Arrays compare by reference. Replacing the payload with a new array holding
				// identical bytes still reaches ChangeObjectDetail, and writing into the existing
				// array never reaches this setter.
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
            // Fields are assigned directly, so the reset makes no SetChanged calls before
            // ClearChanged.
            this._DataGenerator = 0;
			this._TimeData = null;
			this._Data = null;
            ClearChanged();
        }
		protected override void MakeProperty()
        {
            this.AllProperty = SystemCOMMCODEINFO.GetPropertyInfo(typeof(CoreData));                        
        }
        public TextBoxExSimple GetPropertyInfo(String propertyName)
        {
            propertyName = propertyName.ToTrimLower();
            // Both sides go through ToTrimLower before comparing. The first match wins, and an
            // unknown name returns null.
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
            // Returns an empty string instead of null when nothing matches.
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
