/*
 * Carries the stored state of a fan shape: graphics and animation layers plus a start and end
 * angle, 90 and 360 by default. Each setter ignores unchanged values and logs real ones through
 * the base class. InitProperty puts every field back to its initializer value before clearing the
 * change record, and MakeProperty loads metadata for this type.
 */
using ProtoBuf;
using sydetro.Type;
using System;
using System.ComponentModel;

namespace LibrarySolution {
    ///<summary>도형 - 부채꼴</summary>
    [Serializable]
    [ProtoContract]
    public class DrawFan : GraphicsCommStruct 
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

        [Category("")]
        [Description("")]
        [Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoMember(3, IsRequired = true)]
        public float StartAngle
        { 
            get{ return _StartAngle; } 
            // Float comparison is exact, so going from 90F to 90.0001F counts as a change, and a
            // NaN never equals itself, so it always passes this check. The field is set even when
            // ChangeObjectDetail returns false.
            set{ if(_StartAngle != value) { if( ChangeObjectDetail(_StartAngle, value) ) SetChanged( "StartAngle", _StartAngle, value ); _StartAngle = value; }}}

        [Category("")]
        [Description("")]
        [Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoMember(4, IsRequired = true)]
        public float EndAngle
        { 
            get{ return _EndAngle; } 
            set{ if(_EndAngle != value) { if( ChangeObjectDetail(_EndAngle, value) ) SetChanged( "EndAngle", _EndAngle, value ); _EndAngle = value; }}}


        GraphicsLayer _GraphicLayer = null;

        AnimaionLayer _Animation = null;

        /// <summary>
        /// This must match the value InitProperty restores, or a reset object would differ from a
        /// new one.
        /// </summary>
        float _StartAngle = 90F;

        float _EndAngle = 360F;


        public DrawFan() {
        		StructID = 43224;
        		ProductID = "SmartDesigner";
        		StructVariable = "DrawFan";
        		StructName = "도형 - 부채꼴";
        		StructDescription = "";
        		Version = 1;

				Mode = GraphicsCommMode.Editing_WPFMode;
        }


		public override void InitProperty()
		{
			_GraphicLayer = null;
			_Animation = null;
			_StartAngle = 90F;
			_EndAngle = 360F;
				// This is called last, after the fields are written directly and so bypass the
				// setters, so nothing from the reset is left as a change.
				ClearChanged();
		}

        protected override void MakeProperty()
        {
                AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(DrawFan));
        }
    }
}
