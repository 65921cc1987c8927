/*
 * Stores a rounded rectangle shape: graphics and animation layers plus an EdgeRound amount of 50
 * by default. Setters log real changes through the base class, InitProperty restores every field
 * to its initial value and clears the log, and MakeProperty loads metadata for this type.
 */
using ProtoBuf;
using sydetro.Type;
using System;
using System.ComponentModel;

namespace LibrarySolution {
    ///<summary>도형 - 둥근 사각형</summary>
    [Serializable]
    [ProtoContract]
    public class DrawRoundRectangle : GraphicsCommStruct 
    {
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoMember(1, IsRequired = true)]
        public GraphicsLayer GraphicLayer
        { 
            get{ return _GraphicLayer; } 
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

        /// <summary>
        /// Tag 3 follows the two layers, and protobuf-net reads it back into EdgeRound by this
        /// number.
        /// </summary>
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoMember(3, IsRequired = true)]
        public float EdgeRound
        { 
            get{ return _EdgeRound; } 
            // The float comparison is exact: setting 50F on a fresh object does nothing, while any
            // other value replaces the field and is logged if ChangeObjectDetail returns true.
            set{ if(_EdgeRound != value) { if( ChangeObjectDetail(_EdgeRound, value) ) SetChanged( "EdgeRound", _EdgeRound, value ); _EdgeRound = value; }}}


        GraphicsLayer _GraphicLayer = null;

        AnimaionLayer _Animation = null;

        /// <summary>
        /// The same 50F appears in InitProperty, so both must change together.
        /// </summary>
        float _EdgeRound = 50F;


        public DrawRoundRectangle() {
        		StructID = 43221;
        		ProductID = "SmartDesigner";
        		StructVariable = "DrawRoundRectangle";
        		StructName = "도형 - 둥근 사각형";
        		StructDescription = "";
        		Version = 1;

				// Mode is set only in the constructor, and InitProperty does not touch it.
				Mode = GraphicsCommMode.Editing_WPFMode;
        }


		public override void InitProperty()
		{
			_GraphicLayer = null;
			_Animation = null;
			_EdgeRound = 50F;
				ClearChanged();
		}

        protected override void MakeProperty()
        {
                AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(DrawRoundRectangle));
        }
    }
}
