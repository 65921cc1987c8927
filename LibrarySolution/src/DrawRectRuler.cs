using sydetro.Base;
using sydetro.Type;
using System;
using System.ComponentModel;
using System.Windows;
using ProtoBuf;

namespace LibrarySolution
{
    /// <summary>
    /// Property set for a rectangular ruler shape: drawing layer, animation layer and ruler
    /// settings.
    /// </summary>
    [Serializable]
    [ProtoContract]
    public class DrawRectRuler : GraphicsCommStruct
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
        public DrawRectRuler()
            : base()
        {
            // StructID 43227 belongs to this class and must not be shared with another class.
            StructID = 43227;
            ProductID = @"SmartDesigner";
            StructVariable = @"DrawRectRuler";
            StructName = @"도형 - 사각눈금";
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
                // != compares references here, so only a different instance, or a change between
                // null and an instance, is considered.
                if (_GraphicLayer != value)
                {
                    // SetChanged runs only when ChangeObjectDetail returns true and before the
                    // assignment, so it receives the old value.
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
        /// Ruler settings are stored as required protobuf member 3.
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
        /// Every member defaults to null. ClearChanged runs after the fields are cleared so the
        /// reset is not tracked as an edit.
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
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(DrawRectRuler));
        }
    }
}
