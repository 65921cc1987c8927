/*
 * Holds the serializable settings of a graphic object made up of a layer, common settings, a
 * FunctionObjectSetting and a single integer script key. The constructor sets the inherited
 * identity values, and every setter ignores an unchanged value, calls SetChanged only when
 * ChangeObjectDetail allows it, and stores the new value regardless. InitProperty resets the four
 * fields and clears the change state; MakeProperty fills AllProperty for this type.
 */
using sydetro.Type;
using System;
using System.ComponentModel;

namespace LibrarySolution
{
    [Serializable, ProtoBuf.ProtoContract]
    public class GraphicBitWindows : GraphicsCommStruct
    {
        public GraphicBitWindows()
        {
            this.StructID = 43271;
            this.ProductID = "SmartDesigner";
            this.StructVariable = "GraphicBitWindows";
            this.StructName = "오브젝트 - 비트 윈도우호출";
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
        /// <summary>
        /// Null both initially and after InitProperty; no FunctionObjectSetting is created here.
        /// </summary>
        FunctionObjectSetting _FunctionSetting = null;
        [Category(""), Description(""), Localizable(true), Browsable(true), ProtoBuf.ProtoMember(3, IsRequired = true)]
        public FunctionObjectSetting FunctionSetting
        {
            get { return _FunctionSetting; }
            set
            {
                // Reference comparison unless FunctionObjectSetting overloads !=, so assigning the
                // same instance again reports nothing.
                if (_FunctionSetting != value)
                {
                    if(ChangeObjectDetail(_FunctionSetting, value))
    					SetChanged("FunctionSetting", _FunctionSetting, value);
                    _FunctionSetting = value;
                }
            }
        }
        /// <summary>
        /// A single int key, 0 by default and after InitProperty, serialized as member 4.
        /// </summary>
        int _UserConditionScriptKey = 0;
        [Category(""), Description(""), Localizable(true), Browsable(true), ProtoBuf.ProtoMember(4, IsRequired = true)]
        public int UserConditionScriptKey
        {
            get { return _UserConditionScriptKey; }
            set
            {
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
		/// Fields are reset directly rather than through the properties, so ClearChanged is the
		/// only change-state call made here.
		/// </summary>
		public override void InitProperty()
		{
			this._GraphicLayer = null;
			this._Common = null;
			this._FunctionSetting = null;
			this._UserConditionScriptKey = 0;
			ClearChanged();
		}
        protected override void MakeProperty()
        {
			// The type is named explicitly, so subclasses would get this class's property
			// information.
			this.AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(GraphicBitWindows));
        }
		#endregion
    }
}
