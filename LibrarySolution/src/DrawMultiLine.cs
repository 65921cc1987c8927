/*
 * Holds the stored state of a multi-line shape, with a graphics layer and an animation layer that
 * start as null. Setters pass real changes to the base class change record, InitProperty nulls
 * both layers and clears that record, and MakeProperty loads metadata for this type.
 */
using ProtoBuf;
using sydetro.Type;
using System;
using System.ComponentModel;

namespace LibrarySolution {
    ///<summary>도형 - 다중선</summary>
    [Serializable]
    [ProtoContract]
    public class DrawMultiLine : GraphicsCommStruct 
    {
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoMember(1, IsRequired = true)]
        public GraphicsLayer GraphicLayer
        { 
            get{ return _GraphicLayer; } 
            // Replacement happens whenever != reports a difference, and ChangeObjectDetail only
            // decides whether SetChanged records the old and new layer.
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


        public DrawMultiLine() {
        		// Each shape class here sets its own StructID; this one is 43219, one above the
        		// straight line.
        		StructID = 43219;
        		ProductID = "SmartDesigner";
        		StructVariable = "DrawMultiLine";
        		StructName = "도형 - 다중선";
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
                AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(DrawMultiLine));
        }
    }
}
