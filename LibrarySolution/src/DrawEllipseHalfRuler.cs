/*
 * Holds the settings of a shape whose only data beyond its two layers is a RulerSetting object,
 * and all three start null. The constructor sets the identity fields of the GraphicsCommStruct
 * base. Each setter records a change through the base before storing the new reference.
 * InitProperty nulls all three fields and clears the change record, and MakeProperty gives the
 * base this type's property metadata.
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
    public class DrawEllipseHalfRuler : GraphicsCommStruct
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
        public DrawEllipseHalfRuler()
            : base()
        {
            // 43229 belongs to this class only; DrawEllipseRuler and DrawRectRuler have the same
            // three fields but use 43228 and 43227.
            StructID = 43229;
            ProductID = @"SmartDesigner";
            StructVariable = @"DrawEllipseHalfRuler";
            StructName = @"도형 - 반원눈금";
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
                if (_GraphicLayer != value)
                {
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

        [Category(@"")]
        [Description(@"")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(3, IsRequired = true)]
        public RulerSetting RulerSetting
        {
            set
            {
                // RulerSetting is a reference type, so unless it overloads !=, a distinct object
                // with equal contents still passes this guard and ChangeObjectDetail decides
                // whether it counts.
                if (_RulerSetting != value)
                {
                    // The outgoing setting is handed over before the field is replaced, so the
                    // change record can still see what was there.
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
        /// Direct field writes reset all three members without any SetChanged call, and
        /// ClearChanged afterwards wipes records left from earlier edits.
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
            // Reads the metadata from DrawEllipseHalfRuler itself, which includes the RulerSetting
            // member that the draw classes without a ruler lack.
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(DrawEllipseHalfRuler));
        }
    }
}
