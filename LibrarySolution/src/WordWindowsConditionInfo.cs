/*
 * Holds a serializable pair of a NumberTranser condition and an integer ScreenID. It derives from
 * HwCommStruct rather than GraphicsCommStruct, so the constructor sets the identity values but no
 * Mode. Its two setters follow the same guard, ChangeObjectDetail and SetChanged pattern,
 * InitProperty resets both fields before ClearChanged, and MakeProperty loads this type's property
 * information.
 */
using sydetro.Type;
using System;
using System.ComponentModel;

namespace LibrarySolution
{
    [Serializable, ProtoBuf.ProtoContract]
    public class WordWindowsConditionInfo : HwCommStruct
    {
        public WordWindowsConditionInfo()
        {
            this.StructID = 43273;
            this.ProductID = "SmartDesigner";
            this.StructVariable = "WordWindowsConditionInfo";
            this.StructName = "워드 윈도우 조건에 대한 창 조건";
            this.StructDescription = "";
            this.Version = 1;
            this.UseDBAutomation = sydetro.Type.HwDBAutomation.Table;
            this.TableName = "";
			this.UseHistory = false;
    	}		
		
 		#region 공통 코드 영역
        /// <summary>
        /// Null both initially and after InitProperty; this class never creates a NumberTranser.
        /// </summary>
        NumberTranser _Condition = null;
        [Category(""), Description(""), Localizable(true), Browsable(true), ProtoBuf.ProtoMember(1, IsRequired = true)]
        public NumberTranser Condition
        {
            get { return _Condition; }
            set
            {
                if (_Condition != value)
                {
                    if(ChangeObjectDetail(_Condition, value))
    					SetChanged("Condition", _Condition, value);
                    _Condition = value;
                }
            }
        }
        /// <summary>
        /// 0 by default and after InitProperty; the value is compared and stored as given, with no
        /// range check.
        /// </summary>
        int _ScreenID = 0;
        [Category(""), Description(""), Localizable(true), Browsable(true), ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int ScreenID
        {
            get { return _ScreenID; }
            set
            {
                if (_ScreenID != value)
                {
                    if(ChangeObjectDetail(_ScreenID, value))
    					SetChanged("ScreenID", _ScreenID, value);
                    _ScreenID = value;
                }
            }
        }
        #endregion
		#region 메서드 재정의 영역
		/// <summary>
		/// Resets both fields directly, without change reporting, and then calls ClearChanged.
		/// </summary>
		public override void InitProperty()
		{
			this._Condition = null;
			this._ScreenID = 0;
			ClearChanged();
		}
        protected override void MakeProperty()
        {
			this.AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(WordWindowsConditionInfo));
        }
		#endregion
    }
}
