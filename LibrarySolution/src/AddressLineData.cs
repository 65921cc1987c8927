/*
 * Holds one record made of an on/off flag, an integer index, an AddressData and a LineSetting,
 * built on HwCommStruct. The constructor fills in the base-class metadata. Each property setter
 * reports a real change to the base class before it stores the value. InitProperty puts every
 * field back to its starting value without reporting anything. protobuf-net writes the four
 * properties under tags 1 to 4, in the order they are declared.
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
    public class AddressLineData : HwCommStruct
    {
        public AddressLineData()
        {
        	// StructID 43375 differs from the number stamped by each of the other classes shown,
        	// and the remaining assignments fill the rest of the base-class metadata.
        	this.StructID = 43375;
        	this.ProductID = "SmartDesigner";
        	this.StructVariable = "AddressLineData";
        	this.StructName = "주소데이터 해석기(숫자Only) - 주소라인데이터";
        	this.StructDescription = "";
        	this.Version = 1;
        	this.UseDBAutomation = HwDBAutomation.NotDecide;
        	this.TableName = "";
        	this.UseHistory = false;
        }
        #region Property
        private bool _UseValue = false;
        [Category("")]
        [Description("")]
        [Localizable(true)]
		[Browsable(true)]
		[ProtoMember(1, IsRequired = true)]
        public bool UseValue
        {
        	get
        	{
        		return this._UseValue;
        	}
        	set
        	{
        		// An equal value returns early, so assigning the current value records nothing.
        		// Otherwise ChangeObjectDetail decides whether SetChanged logs the old and new
        		// values, and the field is overwritten either way.
        		if(this._UseValue != value)
        		{
        			if(base.ChangeObjectDetail(this._UseValue, value))
						base.SetChanged("UseValue", this._UseValue, value);
        			this._UseValue = value;
        		}
   			}
		}
		private int _Index = 0;
        [Category("")]
        [Description("")]
        [Localizable(true)]
		[Browsable(true)]
		[ProtoMember(2, IsRequired = true)]
        public int Index
        {
        	get
        	{
        		return this._Index;
        	}
        	set
        	{
        		if(this._Index != value)
        		{
        			if(base.ChangeObjectDetail(this._Index, value))
						base.SetChanged("Index", this._Index, value);
        			this._Index = value;
        		}
   			}
		}
		private AddressData _Address = null;
        [Category("")]
        [Description("")]
        [Localizable(true)]
		[Browsable(true)]
		[ProtoMember(3, IsRequired = true)]
        public AddressData Address
        {
        	get
        	{
        		return this._Address;
        	}
        	set
        	{
        		if(this._Address != value)
        		{
        			if(base.ChangeObjectDetail(this._Address, value))
						base.SetChanged("Address", this._Address, value);
        			this._Address = value;
        		}
   			}
		}
		private LineSetting _Shape = null;
        [Category("")]
        [Description("")]
        [Localizable(true)]
		[Browsable(true)]
		[ProtoMember(4, IsRequired = true)]
        public LineSetting Shape
        {
        	get
        	{
        		return this._Shape;
        	}
        	set
        	{
        		if(this._Shape != value)
        		{
        			if(base.ChangeObjectDetail(this._Shape, value))
						base.SetChanged("Shape", this._Shape, value);
        			this._Shape = value;
        		}
   			}
		}
		#endregion
		#region Method
        /// <summary>
        /// Writes the backing fields directly instead of going through the setters, so no change is
        /// reported. ClearChanged then drops anything recorded earlier. The values here match the
        /// field initializers, and the two places must change together.
        /// </summary>
        public override void InitProperty()  {
			this._UseValue = false;
			this._Index = 0;
			this._Address = null;
			this._Shape = null;
			base.ClearChanged();
        }
		protected override void MakeProperty() {
			// The typeof names this class, so a copy of this method placed in another class must
			// change it, or the metadata describes the wrong type.
			this.AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(AddressLineData));
		}
		#endregion
    }
}
