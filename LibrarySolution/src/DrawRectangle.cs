/*
 * Stores a rectangle shape's graphics layer and animation layer, which start null. Property
 * setters report real changes to the base class, InitProperty returns both layers to null and
 * clears the change record, and MakeProperty loads metadata for this type.
 */
using ProtoBuf;
using sydetro.Type;
using System;
using System.ComponentModel;

namespace LibrarySolution {
    ///<summary>도형 - 사각형</summary>
    [Serializable]
    [ProtoContract]
    public class DrawRectangle : GraphicsCommStruct 
    {
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoMember(1, IsRequired = true)]
        public GraphicsLayer GraphicLayer
        { 
            get{ return _GraphicLayer; } 
            // ChangeObjectDetail gets the old and new layer, and a false result skips SetChanged,
            // but the field is still overwritten.
            set{ if(_GraphicLayer != value) { if( ChangeObjectDetail(_GraphicLayer, value) ) SetChanged( "GraphicLayer", _GraphicLayer, value ); _GraphicLayer = value; }}}

        [Category("")]
        [Description("")]
        [Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoMember(2, IsRequired = true)]
        public AnimaionLayer Animation
        { 
            get{ return _Animation; } 
            set{ if(_Animation != value) { if( ChangeObjectDetail(_Animation, value) ) SetChanged( "Animation", _Animation, value ); _Animation = value; }}}


        GraphicsLayer _GraphicLayer = null;

        AnimaionLayer _Animation = null;


        public DrawRectangle() {
        		// 43220 sits between the multi-line value 43219 and the rounded rectangle value
        		// 43221, and each of these shape classes uses its own number.
        		StructID = 43220;
        		ProductID = "SmartDesigner";
        		StructVariable = "DrawRectangle";
        		StructName = "도형 - 사각형";
        		StructDescription = "";
        		Version = 1;

				Mode = GraphicsCommMode.Editing_WPFMode;
        }


		public override void InitProperty()
		{
			_GraphicLayer = null;
			_Animation = null;
				ClearChanged();
		}

        protected override void MakeProperty()
        {
                AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(DrawRectangle));
        }
    }
}
