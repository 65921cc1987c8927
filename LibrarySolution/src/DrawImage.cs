/*
 * Keeps the two settings of an image shape, a drawing layer and an animation layer, both null at
 * first. The constructor stamps the GraphicsCommStruct identity fields. Each setter reports a real
 * change to the base and then stores it. InitProperty nulls both fields and clears the change
 * record, and MakeProperty derives the base's property list from this type.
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
    public class DrawImage : GraphicsCommStruct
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
        /// 生成子
        /// </summary>
        public DrawImage()
            : base()
        {
            // 43230 is unique among the StructIDs set in these classes; DrawText has the same two
            // fields and uses 43231.
            StructID = 43230;
            ProductID = @"SmartDesigner";
            StructVariable = @"DrawImage";
            StructName = @"도형 - 이미지";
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
                    // SetChanged receives the previous layer because the assignment happens on the
                    // next line, after the report.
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
        /// Both fields are nulled directly, so the reset never reaches SetChanged, and ClearChanged
        /// then empties any earlier record.
        /// </summary>
        public override void InitProperty()
        {
            _GraphicLayer = null;
            _Animation = null;
            ClearChanged();
        }

        protected override void MakeProperty()
        {
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(DrawImage));
        }
    }
}
