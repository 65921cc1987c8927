/*
 * Carries the settings of a chord shape: drawing layer, animation layer, start angle 90 and end
 * angle 340 by default. These are the same members and defaults as the arc class, with StructID
 * 43225 and its own display name. Values enter through setters that report to the
 * GraphicsCommStruct base before storing. InitProperty returns everything to the defaults without
 * reporting, and MakeProperty builds the base's property list from this type.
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
    public class DrawChord : GraphicsCommStruct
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
        /// 始点角度
        /// </summary>
        private float _StartAngle = (float)90.0;
        /// <summary>
        /// 終点角度
        /// </summary>
        private float _EndAngle = (float)340.0;

        /// <summary>
        /// 生成子
        /// </summary>
        public DrawChord()
            : base()
        {
            // Together with StructVariable and StructName below, this is what tells a DrawChord
            // apart from a DrawArc, because their data members match one for one.
            StructID = 43225;
            ProductID = @"SmartDesigner";
            StructVariable = @"DrawChord";
            StructName = @"도형 - 현";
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

        /// <summary>
        /// IsRequired = true makes protobuf-net write StartAngle even when it holds a default such
        /// as 0, so a reader never falls back to its own default for this value.
        /// </summary>
        [Category(@"")]
        [Description(@"")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(3, IsRequired = true)]
        public float StartAngle
        {
            // protobuf-net fills this member through the setter, so a loaded angle that differs
            // from the current one goes through ChangeObjectDetail and SetChanged just as an edit
            // would.
            set
            {
                if (_StartAngle != value)
                {
                    // The old angle is passed while _StartAngle still holds it; swapping this line
                    // with the next would record the new value as both old and new.
                    if (ChangeObjectDetail(_StartAngle, value)) SetChanged("StartAngle", _StartAngle, value);
                    _StartAngle = value;
                }
            }
            get
            {

                return _StartAngle;
            }
        }
        [Category(@"")]
        [Description(@"")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(4, IsRequired = true)]
        public float EndAngle
        {
            set
            {
                if (_EndAngle != value)
                {
                    if (ChangeObjectDetail(_EndAngle, value)) SetChanged("EndAngle", _EndAngle, value);
                    _EndAngle = value;
                }
            }
            get
            {

                return _EndAngle;
            }
        }
        /// <summary>
        /// Setters are bypassed here, so resetting a changed angle back to 90 or 340 produces no
        /// change record.
        /// </summary>
        public override void InitProperty()
        {
            _GraphicLayer = null;
            _Animation = null;
            _StartAngle = (float)90.0;
            _EndAngle = (float)340.0;
            // Clears whatever the earlier setters recorded, leaving the reset object with no
            // pending changes.
            ClearChanged();
        }

        protected override void MakeProperty()
        {
            // typeof(DrawChord) is passed explicitly, so the metadata describes this class's own
            // four properties and not the base type.
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(DrawChord));
        }
    }
}
