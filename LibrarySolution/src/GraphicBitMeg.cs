/*
 * Holds the serializable settings of a graphic object tied to one address and one BitCondition,
 * together with a single integer script key. The constructor fills the identity values inherited
 * from GraphicsCommStruct, and each setter ignores an unchanged value, lets ChangeObjectDetail
 * decide whether SetChanged runs, and then stores the value. InitProperty restores the defaults
 * and calls ClearChanged, and MakeProperty loads the property information for this type.
 */
using sydetro.Type;
using System;
using System.ComponentModel;

namespace LibrarySolution
{
    [Serializable, ProtoBuf.ProtoContract]
    public class GraphicBitMeg : GraphicsCommStruct
    {
        public GraphicBitMeg()
        {
            this.StructID = 43274;
            this.ProductID = "SmartDesigner";
            this.StructVariable = "GraphicBitMeg";
            this.StructName = "오브젝트 - 비트 메세지";
            this.StructDescription = "";
            this.Version = 1;
            this.UseDBAutomation = sydetro.Type.HwDBAutomation.Table;
            this.TableName = "";
			this.UseHistory = false;
			this.Mode = GraphicsCommMode.Editing_WPFMode;
    	}		
		
 		#region 공통 코드 영역
        GraphicsLayer _GraphicLayer = null;
        [Category(""), Description(""), Localizable(true), Browsable(true), ProtoBuf.ProtoMember(1, IsRequired = true)]
        public GraphicsLayer GraphicLayer
        {
            get { return _GraphicLayer; }
            set
            {
                if (_GraphicLayer != value)
                {
                    if(ChangeObjectDetail(_GraphicLayer, value))
    					SetChanged("GraphicLayer", _GraphicLayer, value);
                    _GraphicLayer = value;
                }
            }
        }
        CommonSetting _Common = null;
        [Category(""), Description("확장설정 - 보안,인터락,옵셋,스크립트"), Localizable(true), Browsable(true), ProtoBuf.ProtoMember(2, IsRequired = true)]
        public CommonSetting Common
        {
            get { return _Common; }
            set
            {
                if (_Common != value)
                {
                    if(ChangeObjectDetail(_Common, value))
    					SetChanged("Common", _Common, value);
                    _Common = value;
                }
            }
        }
        AddressData _Address = null;
        [Category(""), Description(""), Localizable(true), Browsable(true), ProtoBuf.ProtoMember(3, IsRequired = true)]
        public AddressData Address
        {
            get { return _Address; }
            set
            {
                if (_Address != value)
                {
                    if(ChangeObjectDetail(_Address, value))
    					SetChanged("Address", _Address, value);
                    _Address = value;
                }
            }
        }
        /// <summary>
        /// Defaults to BitCondition.On both here and in InitProperty.
        /// </summary>
        BitCondition _Condition = BitCondition.On;
        [Category(""), Description("On, Off"), Localizable(true), Browsable(true), ProtoBuf.ProtoMember(4, IsRequired = true)]
        public BitCondition Condition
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
        /// Here the key is a single int defaulting to 0, not the HwCommList&lt;int&gt; used by the
        /// two ASCII classes, so it needs no owner or change callback.
        /// </summary>
        int _UserConditionScriptKey = 0;
        [Category(""), Description(""), Localizable(true), Browsable(true), ProtoBuf.ProtoMember(5, IsRequired = true)]
        public int UserConditionScriptKey
        {
            get { return _UserConditionScriptKey; }
            set
            {
                // Int and enum values are compared by value, so writing 0 over 0 reports nothing.
                if (_UserConditionScriptKey != value)
                {
                    if(ChangeObjectDetail(_UserConditionScriptKey, value))
    					SetChanged("UserConditionScriptKey", _UserConditionScriptKey, value);
                    _UserConditionScriptKey = value;
                }
            }
        }
        #endregion
		#region 메서드 재정의 영역
		/// <summary>
		/// With no lists to build, resetting is just five direct field writes followed by
		/// ClearChanged; the direct writes bypass the setters' change reporting.
		/// </summary>
		public override void InitProperty()
		{
			this._GraphicLayer = null;
			this._Common = null;
			this._Address = null;
			this._Condition = BitCondition.On;
			this._UserConditionScriptKey = 0;
			ClearChanged();
		}
        protected override void MakeProperty()
        {
			// Requests the property information for GraphicBitMeg by its explicit type.
			this.AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(GraphicBitMeg));
        }
		#endregion
    }
}
