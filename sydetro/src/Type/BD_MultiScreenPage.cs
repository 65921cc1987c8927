/*
 * Describes one page of a multi-screen record: a Name, a UKey and a Keys list of
 * BD_MultiPageKeyinfo items, all tagged for protobuf serialization. Each setter records a change
 * only through ChangeObjectDetail and SetChanged. InitProperty restores the defaults directly,
 * then calls ClearChanged. MakeProperty loads AllProperty for this type, which GetPropertyInfo and
 * GetPropertyUnit search.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Net.Sockets;
using System.Xml.Serialization;
using ProtoBuf;

namespace sydetro.Type
{
    [Serializable, ProtoContract]
    public class BD_MultiScreenPage:HwCommStruct
    {
        /// <summary>
        /// Name and UKey start null, while Keys starts as an empty list; InitProperty restores the
        /// same three defaults.
        /// </summary>
        private String _Name = null;
        private List<BD_MultiPageKeyinfo> _Keys = new List<BD_MultiPageKeyinfo>();
        private String _UKey = null;

        public BD_MultiScreenPage()
        {
			
			// 구조체 ID, 전체에서 고유해야 함.
			this.StructID = 372;     
            this.ProductID = "iasm";
            this.StructVariable = "BD_MultiScreenPage";
            this.StructName = "작화 화면 - 다중 화면 정보의 하위 키 정보";
            this.StructDescription = "";
            this.Version = 1;
			this.UseDBAutomation = HwDBAutomation.KeyPropertyDB;
			this.TableName = "";
			this.UseHistory = false;
        }
        
        /// <summary>
        /// 이름
        /// </summary>
        [Category("기본"), Description("이름"), Localizable(true), Browsable(true), ProtoMember(10, IsRequired = true)]
		public String Name
		{
			get
			{
				return _Name;
			}
			set
			{
				// String != compares content, so assigning an equal string built elsewhere does
				// nothing and records no change.
				if (_Name != value)
				{
                    if (ChangeObjectDetail(_Name, value))
                        SetChanged("Name", _Name, value);
                    _Name = value;
				}
			}
		}
        /// <summary>
        /// 키 정보를 나타냅니다.
        /// </summary>
        [Category("키"), Description("키 정보를 나타냅니다."), Localizable(true), Browsable(true), ProtoMember(20, IsRequired = true)]
		public List<BD_MultiPageKeyinfo> Keys
		{
			get
			{
				return _Keys;
			}
			set
			{
				if (_Keys != value)
				{
                    // For the list, != compares references. A different list with the same items
                    // still goes through ChangeObjectDetail, and items added to the current list
                    // in place never pass through here.
                    if (ChangeObjectDetail(_Keys, value))
                        SetChanged("Keys", _Keys, value);
                    _Keys = value;
				}
			}
		}
        /// <summary>
        /// 고유키 정보 입니다.
        /// </summary>
        [Category("기본"), Description("고유키 정보 입니다."), Localizable(true), Browsable(true), ProtoMember(30, IsRequired = true)]
		public String UKey
		{
			get
			{
				return _UKey;
			}
			set
			{
				if (_UKey != value)
				{
                    if (ChangeObjectDetail(_UKey, value))
                        SetChanged("UKey", _UKey, value);
                    _UKey = value;
				}
			}
		}
      
        public override void InitProperty()
        {
			// Fields are written directly rather than through the setters, so this reset makes no
			// SetChanged calls of its own before ClearChanged runs.
			this._Name = null;
			this._Keys = new List<BD_MultiPageKeyinfo>();
			this._UKey = null;
            ClearChanged();
        }
		protected override void MakeProperty()
        {
            this.AllProperty = SystemCOMMCODEINFO.GetPropertyInfo(typeof(BD_MultiScreenPage));                        
        }
        public TextBoxExSimple GetPropertyInfo(String propertyName)
        {
            propertyName = propertyName.ToTrimLower();
            // Linear scan of AllProperty. If two entries have the same Field after ToTrimLower,
            // the first one wins. A name with no match returns null, unlike GetPropertyUnit, which
            // returns an empty string.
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
