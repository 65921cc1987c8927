/*
 * Holds a numeric area record as a HwCommStruct: a flag, two NumberLineData bounds and a fill
 * colour. Setters report real changes to the base class before storing the value. The colour is
 * not serialized directly; protobuf-net reads and writes it as an ARGB int through a private
 * companion property under tag 4, next to tags 1 to 3 for the other members.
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
    public class NumberAreaLineData : HwCommStruct
    {
        public NumberAreaLineData()
        {
        	this.StructID = 43377;
        	this.ProductID = "SmartDesigner";
        	this.StructVariable = "NumberAreaLineData";
        	this.StructName = "주소데이터 해석기(숫자Only) - 숫자영역데이터";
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
        		if(this._UseValue != value)
        		{
        			if(base.ChangeObjectDetail(this._UseValue, value))
						base.SetChanged("UseValue", this._UseValue, value);
        			this._UseValue = value;
        		}
   			}
		}
		/// <summary>
		/// MinValue and MaxValue both start as null, and nothing in this class compares them to
		/// each other.
		/// </summary>
		private NumberLineData _MinValue = null;
        [Category("")]
        [Description("")]
        [Localizable(true)]
		[Browsable(true)]
		[ProtoMember(2, IsRequired = true)]
        public NumberLineData MinValue
        {
        	get
        	{
        		return this._MinValue;
        	}
        	set
        	{
        		if(this._MinValue != value)
        		{
        			if(base.ChangeObjectDetail(this._MinValue, value))
						base.SetChanged("MinValue", this._MinValue, value);
        			this._MinValue = value;
        		}
   			}
		}
		private NumberLineData _MaxValue = null;
        [Category("")]
        [Description("")]
        [Localizable(true)]
		[Browsable(true)]
		[ProtoMember(3, IsRequired = true)]
        public NumberLineData MaxValue
        {
        	get
        	{
        		return this._MaxValue;
        	}
        	set
        	{
        		if(this._MaxValue != value)
        		{
        			if(base.ChangeObjectDetail(this._MaxValue, value))
						base.SetChanged("MaxValue", this._MaxValue, value);
        			this._MaxValue = value;
        		}
   			}
		}
		/// <summary>
		/// This property carries no ProtoMember attribute, so protobuf-net never writes the Color
		/// itself. It travels only through FillColorSerialized below.
		/// </summary>
		private System.Drawing.Color _FillColor = System.Drawing.Color.Black;
        [Category("")]
        [Description("")]
        [Localizable(true)]
		[Browsable(true)]
        public System.Drawing.Color FillColor
        {
        	get
        	{
        		return this._FillColor;
        	}
        	set
        	{
        		// Color's != also compares the colour's name and known-colour state, not just
        		// ARGB. Color.FromArgb(Color.Black.ToArgb()) therefore counts as different from
        		// Color.Black and is reported as a change even though the pixels are identical.
        		if(this._FillColor != value)
        		{
        			if(base.ChangeObjectDetail(this._FillColor, value))
						base.SetChanged("FillColor", this._FillColor, value);
        			this._FillColor = value;
        		}
   			}
		}
	    /// <summary>
	    /// Writes FillColor as ToArgb, with alpha in the top byte. Black becomes 0xFF000000, which
	    /// as a signed int is -16777216. Reading goes back through the public FillColor setter, so
	    /// a deserialized colour passes through change reporting. Because of the Color equality
	    /// rule above, even the default black is reported.
	    /// </summary>
	    [ProtoMember(4, IsRequired = true)]
	    int FillColorSerialized
	    {
	        get { return FillColor.ToArgb(); }
	        set { FillColor = System.Drawing.Color.FromArgb(value); }
	    }
		#endregion
		#region Method
        /// <summary>
        /// Restores the four fields directly, with FillColor back to the named Color.Black, then
        /// clears the change log so the reset leaves no entries.
        /// </summary>
        public override void InitProperty()  {
			this._UseValue = false;
			this._MinValue = null;
			this._MaxValue = null;
			this._FillColor = System.Drawing.Color.Black;
			base.ClearChanged();
        }
		protected override void MakeProperty() {
			this.AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(NumberAreaLineData));
		}
		#endregion
    }
}
