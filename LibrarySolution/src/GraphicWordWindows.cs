/*
 * Holds the serializable settings of a graphic object with only a layer, common settings and a
 * FunctionObjectSetting, built like GraphicBitWindows but without a script key. The constructor
 * sets the inherited identity values, and the setters use the same guard, the ChangeObjectDetail
 * check and SetChanged before storing. InitProperty sets all three fields back to null and calls
 * ClearChanged; MakeProperty loads the property information for this type.
 */
using sydetro.Type;
using System;
using System.ComponentModel;

namespace LibrarySolution
{
    [Serializable, ProtoBuf.ProtoContract]
    public class GraphicWordWindows : GraphicsCommStruct
    {
        public GraphicWordWindows()
        {
            this.StructID = 43272;
            this.ProductID = "SmartDesigner";
            this.StructVariable = "GraphicWordWindows";
            this.StructName = "오브젝트 - 워드 윈도우호출";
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
        /// <summary>
        /// Unlike the other classes here, this Common property has an empty Description, so a
        /// property grid shows no help text for it.
        /// </summary>
        [Category(""), Description(""), Localizable(true), Browsable(true), ProtoBuf.ProtoMember(2, IsRequired = true)]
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
        /// Member 3 is the last number used in this class; any new property needs a number not
        /// already taken.
        /// </summary>
        FunctionObjectSetting _FunctionSetting = null;
        [Category(""), Description(""), Localizable(true), Browsable(true), ProtoBuf.ProtoMember(3, IsRequired = true)]
        public FunctionObjectSetting FunctionSetting
        {
            get { return _FunctionSetting; }
            set
            {
                if (_FunctionSetting != value)
                {
                    if(ChangeObjectDetail(_FunctionSetting, value))
    					SetChanged("FunctionSetting", _FunctionSetting, value);
                    _FunctionSetting = value;
                }
            }
        }
        #endregion
		#region 메서드 재정의 영역
		/// <summary>
		/// All three fields return to null; nothing is allocated during the reset.
		/// </summary>
		public override void InitProperty()
		{
			this._GraphicLayer = null;
			this._Common = null;
			this._FunctionSetting = null;
			// Called after the three fields have been reset.
			ClearChanged();
		}
        protected override void MakeProperty()
        {
			// Requests the property information for GraphicWordWindows by its explicit type.
			this.AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(GraphicWordWindows));
        }
		#endregion
    }
}
