/*
 * Holds the settings of one display block as a HwCommStruct: an AddressData, a TranslateType,
 * byte-count and swap options, a character display record, a bit number, a NumberDisplayer and two
 * script identifiers. The constructor stamps the base-class metadata. Every setter follows one
 * pattern: skip equal values, let ChangeObjectDetail decide whether SetChanged records the old and
 * new values, then store the new one. protobuf-net writes the ten properties under tags 1 to 10,
 * and a new member needs an unused tag so that existing data still reads. InitProperty resets all
 * fields at once and clears the change log.
 */
using sydetro.Type;
using System;
using System.Windows;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;
namespace LibrarySolution
{
    [Serializable]
    [ProtoContract]
    public class AddressTransDisplayer : HwCommStruct
    {
        public AddressTransDisplayer()
        {
        	this.StructID = 43374;
        	this.ProductID = "SmartDesigner";
        	this.StructVariable = "AddressTransDisplayer";
        	this.StructName = "주소데이터 해석 및 표시기 Block - 주소해석표시기";
        	this.StructDescription = "";
        	this.Version = 1;
        	this.UseDBAutomation = HwDBAutomation.NotDecide;
        	this.TableName = "";
        	this.UseHistory = false;
        }
        #region Property
        private AddressData _Address = null;
        [Category("")]
        [Description("")]
        [Localizable(true)]
		[Browsable(true)]
		[ProtoMember(1, IsRequired = true)]
        public AddressData Address
        {
        	get
        	{
        		return this._Address;
        	}
        	set
        	{
        		// AddressData is a class, so this test uses that type's != operator. Unless the
        		// type overloads the operator, that means reference identity, and a different but
        		// equal-looking object counts as a change.
        		if(this._Address != value)
        		{
        			if(base.ChangeObjectDetail(this._Address, value))
						base.SetChanged("Address", this._Address, value);
        			this._Address = value;
        		}
   			}
		}
		/// <summary>
		/// BitOn is both the initial value and the value InitProperty restores, so a newly built
		/// object and a reset one agree.
		/// </summary>
		private TranslateType _DataType = TranslateType.BitOn;
        [Category("")]
        [Description("")]
        [Localizable(true)]
		[Browsable(true)]
		[ProtoMember(2, IsRequired = true)]
        public TranslateType DataType
        {
        	get
        	{
        		return this._DataType;
        	}
        	set
        	{
        		if(this._DataType != value)
        		{
        			if(base.ChangeObjectDetail(this._DataType, value))
						base.SetChanged("DataType", this._DataType, value);
        			this._DataType = value;
        		}
   			}
		}
		/// <summary>
		/// The setter stores any int, including zero and negative numbers, with no range check.
		/// Code that reads CountCharByte has to cope with such values.
		/// </summary>
		private int _CountCharByte = 0;
        [Category("")]
        [Description("")]
        [Localizable(true)]
		[Browsable(true)]
		[ProtoMember(3, IsRequired = true)]
        public int CountCharByte
        {
        	get
        	{
        		return this._CountCharByte;
        	}
        	set
        	{
        		if(this._CountCharByte != value)
        		{
        			if(base.ChangeObjectDetail(this._CountCharByte, value))
						base.SetChanged("CountCharByte", this._CountCharByte, value);
        			this._CountCharByte = value;
        		}
   			}
		}
		/// <summary>
		/// Only a real flip of the flag reaches ChangeObjectDetail, because setting it to its
		/// current value returns early.
		/// </summary>
		private bool _SwapCharByte = false;
        [Category("")]
        [Description("")]
        [Localizable(true)]
		[Browsable(true)]
		[ProtoMember(4, IsRequired = true)]
        public bool SwapCharByte
        {
        	get
        	{
        		return this._SwapCharByte;
        	}
        	set
        	{
        		if(this._SwapCharByte != value)
        		{
        			if(base.ChangeObjectDetail(this._SwapCharByte, value))
						base.SetChanged("SwapCharByte", this._SwapCharByte, value);
        			this._SwapCharByte = value;
        		}
   			}
		}
		private bool _CharSequrityExpression = false;
        [Category("")]
        [Description("수치입력기에서도 사용함(암호입력으로사용함)")]
        [Localizable(true)]
		[Browsable(true)]
		[ProtoMember(5, IsRequired = true)]
        public bool CharSequrityExpression
        {
        	get
        	{
        		return this._CharSequrityExpression;
        	}
        	set
        	{
        		if(this._CharSequrityExpression != value)
        		{
        			if(base.ChangeObjectDetail(this._CharSequrityExpression, value))
						base.SetChanged("CharSequrityExpression", this._CharSequrityExpression, value);
        			this._CharSequrityExpression = value;
        		}
   			}
		}
		/// <summary>
		/// Starts as null, and the setter also accepts null, so a reader must check for null before
		/// it uses the character display settings.
		/// </summary>
		private CharData _CharDisplayData = null;
        [Category("")]
        [Description("")]
        [Localizable(true)]
		[Browsable(true)]
		[ProtoMember(6, IsRequired = true)]
        public CharData CharDisplayData
        {
        	get
        	{
        		return this._CharDisplayData;
        	}
        	set
        	{
        		if(this._CharDisplayData != value)
        		{
        			if(base.ChangeObjectDetail(this._CharDisplayData, value))
						base.SetChanged("CharDisplayData", this._CharDisplayData, value);
        			this._CharDisplayData = value;
        		}
   			}
		}
		/// <summary>
		/// Like CountCharByte, this is a plain int with no bounds check in the setter.
		/// </summary>
		private int _BitNumber = 0;
        [Category("")]
        [Description("")]
        [Localizable(true)]
		[Browsable(true)]
		[ProtoMember(7, IsRequired = true)]
        public int BitNumber
        {
        	get
        	{
        		return this._BitNumber;
        	}
        	set
        	{
        		if(this._BitNumber != value)
        		{
        			if(base.ChangeObjectDetail(this._BitNumber, value))
						base.SetChanged("BitNumber", this._BitNumber, value);
        			this._BitNumber = value;
        		}
   			}
		}
		private NumberDisplayer _NumberDisplay = null;
        [Category("")]
        [Description("")]
        [Localizable(true)]
		[Browsable(true)]
		[ProtoMember(8, IsRequired = true)]
        public NumberDisplayer NumberDisplay
        {
        	get
        	{
        		return this._NumberDisplay;
        	}
        	set
        	{
        		if(this._NumberDisplay != value)
        		{
        			if(base.ChangeObjectDetail(this._NumberDisplay, value))
						base.SetChanged("NumberDisplay", this._NumberDisplay, value);
        			this._NumberDisplay = value;
        		}
   			}
		}
		/// <summary>
		/// Starts as the empty string rather than null. String != compares by content, so assigning
		/// an equal string with different identity records nothing, while assigning null over ""
		/// counts as a change and stores null.
		/// </summary>
		private string _InputScriptID = "";
        [Category("")]
        [Description("입력 스크립트 (입력기 종류)")]
        [Localizable(true)]
		[Browsable(true)]
		[ProtoMember(9, IsRequired = true)]
        public string InputScriptID
        {
        	get
        	{
        		return this._InputScriptID;
        	}
        	set
        	{
        		if(this._InputScriptID != value)
        		{
        			if(base.ChangeObjectDetail(this._InputScriptID, value))
						base.SetChanged("InputScriptID", this._InputScriptID, value);
        			this._InputScriptID = value;
        		}
   			}
		}
		/// <summary>
		/// Same rules as InputScriptID: the empty string is the default and the value InitProperty
		/// restores.
		/// </summary>
		private string _PrintScriptID = "";
        [Category("")]
        [Description("출력 스크립트 (모두 사용 가능)")]
        [Localizable(true)]
		[Browsable(true)]
		[ProtoMember(10, IsRequired = true)]
        public string PrintScriptID
        {
        	get
        	{
        		return this._PrintScriptID;
        	}
        	set
        	{
        		if(this._PrintScriptID != value)
        		{
        			if(base.ChangeObjectDetail(this._PrintScriptID, value))
						base.SetChanged("PrintScriptID", this._PrintScriptID, value);
        			this._PrintScriptID = value;
        		}
   			}
		}
		#endregion
		#region Method
        /// <summary>
        /// Restores all ten fields to their initializer values by writing the fields directly,
        /// which bypasses change reporting. ClearChanged comes last, so the object ends with an
        /// empty change log.
        /// </summary>
        public override void InitProperty()  {
			this._Address = null;
			this._DataType = TranslateType.BitOn;
			this._CountCharByte = 0;
			this._SwapCharByte = false;
			this._CharSequrityExpression = false;
			this._CharDisplayData = null;
			this._BitNumber = 0;
			this._NumberDisplay = null;
			this._InputScriptID = "";
			this._PrintScriptID = "";
			base.ClearChanged();
        }
		protected override void MakeProperty() {
			// Passes this class's own type, so the property list matches the members declared
			// above.
			this.AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(AddressTransDisplayer));
		}
		#endregion
    }
}
