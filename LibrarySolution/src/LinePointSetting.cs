/*
 * Pairs a LineSetting with a PointSetting in one HwCommStruct record. Both start as null, both
 * setters report real changes to the base class before storing the value, and protobuf-net writes
 * them under tags 1 and 2.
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
    public class LinePointSetting : HwCommStruct
    {
        public LinePointSetting()
        {
        	this.StructID = 43376;
        	this.ProductID = "SmartDesigner";
        	this.StructVariable = "LinePointSetting";
        	this.StructName = "주소데이터 해석기(숫자Only) - 라인/점 설정";
        	this.StructDescription = "";
        	this.Version = 1;
        	this.UseDBAutomation = HwDBAutomation.NotDecide;
        	this.TableName = "";
        	this.UseHistory = false;
        }
        #region Property
        private LineSetting _Line = null;
        [Category("")]
        [Description("")]
        [Localizable(true)]
		[Browsable(true)]
		[ProtoMember(1, IsRequired = true)]
        public LineSetting Line
        {
        	get
        	{
        		return this._Line;
        	}
        	set
        	{
        		// An equal value, judged by LineSetting's != operator, is ignored. Any other
        		// value, null included, is offered to ChangeObjectDetail and then stored.
        		if(this._Line != value)
        		{
        			if(base.ChangeObjectDetail(this._Line, value))
						base.SetChanged("Line", this._Line, value);
        			this._Line = value;
        		}
   			}
		}
		private PointSetting _Point = null;
        [Category("")]
        [Description("")]
        [Localizable(true)]
		[Browsable(true)]
		[ProtoMember(2, IsRequired = true)]
        public PointSetting Point
        {
        	get
        	{
        		return this._Point;
        	}
        	set
        	{
        		if(this._Point != value)
        		{
        			if(base.ChangeObjectDetail(this._Point, value))
						base.SetChanged("Point", this._Point, value);
        			this._Point = value;
        		}
   			}
		}
		#endregion
		#region Method
        /// <summary>
        /// Sets both references back to null without calling the setters, then clears the change
        /// log, so a reset produces no change entries.
        /// </summary>
        public override void InitProperty()  {
			this._Line = null;
			this._Point = null;
			base.ClearChanged();
        }
		protected override void MakeProperty() {
			this.AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(LinePointSetting));
		}
		#endregion
    }
}
