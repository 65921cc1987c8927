/*
 * Holds the editable settings of an arc shape as a serializable object: a drawing layer, an
 * animation layer, and start and end angles that begin at 90 and 340. The constructor fills the
 * identity fields of the GraphicsCommStruct base. Each setter asks the base whether the swap
 * counts as a change, records it, and then stores the value. InitProperty restores the defaults
 * and clears the record, and MakeProperty gives the base the property metadata of this exact type.
 */
using sydetro.Base;
using sydetro.Type;
using System;
using System.ComponentModel;
using System.Windows;
using ProtoBuf;
namespace LibrarySolution
{
    /// <summary>
    /// With [ProtoContract], protobuf-net identifies each value by its ProtoMember number (1 to 4
    /// below) rather than by its name, so renumbering a member stops earlier saved data from
    /// reading back into it.
    /// </summary>
    [Serializable]
    [ProtoContract]
    public class DrawArc : GraphicsCommStruct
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
        public DrawArc()
            : base()
        {
            // 43226 differs from every other StructID in these classes; DrawChord, which has
            // exactly the same fields, uses 43225.
            StructID = 43226;
            ProductID = @"SmartDesigner";
            StructVariable = @"DrawArc";
            StructName = @"도형 - 호";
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
                    // SetChanged is called before the assignment, so it still receives the old
                    // layer as its second argument; the field is overwritten whether or not
                    // ChangeObjectDetail reports a change.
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
        public float StartAngle
        {
            set
            {
                // float != compares numerically: writing 90 over 90 records and stores nothing,
                // while NaN never equals itself and always passes this guard.
                if (_StartAngle != value)
                {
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
        /// Writes the fields directly rather than through the setters, so none of these resets
        /// reaches SetChanged; 90 and 340 repeat the field initializers and need to stay equal to
        /// them.
        /// </summary>
        public override void InitProperty()
        {
            _GraphicLayer = null;
            _Animation = null;
            _StartAngle = (float)90.0;
            _EndAngle = (float)340.0;
            // Comes after every reset so that the object reports no pending changes.
            ClearChanged();
        }

        protected override void MakeProperty()
        {
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(DrawArc));
        }
    }
}
