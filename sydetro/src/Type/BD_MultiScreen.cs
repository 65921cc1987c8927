/*
 * Defines the multi-screen record as a serializable HwCommStruct whose only data is the Keyinfos
 * list of BD_MultiScreenPage items. The constructor stamps the structure metadata. The Keyinfos
 * setter routes replacements through ChangeObjectDetail and SetChanged, and InitProperty resets
 * the list before calling ClearChanged. MakeProperty fills AllProperty, which the two lookup
 * methods scan by field name after passing both sides through ToTrimLower.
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
    public class BD_MultiScreen:HwCommStruct
    {
        /// <summary>
        /// Starts as an empty list, so Keyinfos is not null on a fresh object unless a caller
        /// assigns null.
        /// </summary>
        private List<BD_MultiScreenPage> _Keyinfos = new List<BD_MultiScreenPage>();

        public BD_MultiScreen()
        {
			
			// 구조체 ID, 전체에서 고유해야 함.
			this.StructID = 371;     
            this.ProductID = "iasm";
            this.StructVariable = "BD_MultiScreen";
            this.StructName = "작화 화면 - 다중 화면 정보";
            this.StructDescription = "";
            this.Version = 1;
			this.UseDBAutomation = HwDBAutomation.KeyPropertyDB;
			this.TableName = "";
			this.UseHistory = false;
        }
        
        /// <summary>
        /// 다중 화면의 키 정보를 나타냅니다.
        /// </summary>
        [Category("기본"), Description("다중 화면의 키 정보를 나타냅니다."), Localizable(true), Browsable(true), ProtoMember(10, IsRequired = true)]
		public List<BD_MultiScreenPage> Keyinfos
		{
			get
			{
				return _Keyinfos;
			}
			set
			{
				if (_Keyinfos != value)
				{
                    // The old value is passed before the field is overwritten, and the field is
                    // assigned even when ChangeObjectDetail returns false. Adding items to the
                    // list returned by the getter bypasses this setter, so only replacing the
                    // whole list reaches here.
                    if (ChangeObjectDetail(_Keyinfos, value))
                        SetChanged("Keyinfos", _Keyinfos, value);
                    _Keyinfos = value;
				}
			}
		}
      
        public override void InitProperty()
        {
			this._Keyinfos = new List<BD_MultiScreenPage>();
            ClearChanged();
        }
		protected override void MakeProperty()
        {
            this.AllProperty = SystemCOMMCODEINFO.GetPropertyInfo(typeof(BD_MultiScreen));                        
        }
        public TextBoxExSimple GetPropertyInfo(String propertyName)
        {
            propertyName = propertyName.ToTrimLower();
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
