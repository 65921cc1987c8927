/*
 * Stores a drawing layer, an animation layer and a RulerSetting for one ruler-bearing shape, with
 * field for field the same layout as the half-ellipse and rectangle ruler classes. Only the
 * identity values in the constructor differ. Setters route every real change through
 * ChangeObjectDetail and SetChanged on the GraphicsCommStruct base before storing. InitProperty
 * sets the three references back to null and then clears the recorded changes.
 */
using sydetro.Base;
using sydetro.Type;
using System;
using System.ComponentModel;
using System.Windows;
using ProtoBuf;

namespace LibrarySolution
{
    [Serializable]
    [ProtoContract]
    public class DrawEllipseRuler : GraphicsCommStruct
    {
        /// <summary>
        ///描画レイヤー 
        /// </summary>
        private GraphicsLayer _GraphicLayer = null;
        /// <summary>
        /// アニメーション管理レイヤー 
        /// </summary>
        private AnimaionLayer _Animation = null;
        /// <summary>
        /// 目盛り設定情報
        /// </summary>
        private RulerSetting _RulerSetting = null;

        /// <summary>
        /// 生成子
        /// </summary>
        public DrawEllipseRuler()
            : base()
        {
            // 43228 is the StructID for this class; the two other ruler classes use 43229 and
            // 43227.
            StructID = 43228;
            ProductID = @"SmartDesigner";
            StructVariable = @"DrawEllipseRuler";
            StructName = @"도형 - 원눈금";
            StructDescription = @"";
            Version = 1;
            Mode = GraphicsCommMode.Editing_WPFMode;
        }
        [Category(@"")]
        [Description(@"")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(1, IsRequired = true)]
        public GraphicsLayer GraphicLayer
        {
            set
            {
                // Passing null while the field is already null is skipped here, so clearing an
                // unset layer records nothing.
                if (_GraphicLayer != value)
                {
                    // ChangeObjectDetail sees old and new before _GraphicLayer moves on;
                    // SetChanged runs only when it returns true.
                    if (ChangeObjectDetail(_GraphicLayer, value)) SetChanged("GraphicLayer", _GraphicLayer, value);
                    _GraphicLayer = value;
                }
            }
            get
            {

                return _GraphicLayer;
            }
        }

        [Category(@"")]
        [Description(@"")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(2, IsRequired = true)]
        public AnimaionLayer Animation
        {
            set
            {
                if (_Animation != value)
                {
                    if (ChangeObjectDetail(_Animation, value)) SetChanged("Animation", _Animation, value);
                    _Animation = value;
                }
            }
            get
            {

                return _Animation;
            }
        }

        /// <summary>
        /// ProtoMember 3 is the RulerSetting slot, after the two layers; keeping 1 to 3 stable
        /// keeps stored rulers readable.
        /// </summary>
        [Category(@"")]
        [Description(@"")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(3, IsRequired = true)]
        public RulerSetting RulerSetting
        {
            set
            {
                if (_RulerSetting != value)
                {
                    if (ChangeObjectDetail(_RulerSetting, value)) SetChanged("RulerSetting", _RulerSetting, value);
                    _RulerSetting = value;
                }
            }
            get
            {

                return _RulerSetting;
            }
        }
        /// <summary>
        /// Goes around the setters, so nulling a populated RulerSetting leaves no change record
        /// behind.
        /// </summary>
        public override void InitProperty()
        {
            _GraphicLayer = null;
            _Animation = null;
            _RulerSetting = null;
            ClearChanged();
        }

        protected override void MakeProperty()
        {
            // typeof(DrawEllipseRuler) selects this class's metadata, so AllProperty lists its
            // three properties.
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(DrawEllipseRuler));
        }
    }
}
