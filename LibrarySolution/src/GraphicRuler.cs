/*
 * Carries a ruler object's settings as four nullable references on a GraphicsCommStruct in
 * Editing_WPFMode: graphic layer, common settings, animation and ruler settings. Every setter
 * skips equal values, records old and new through SetChanged when ChangeObjectDetail allows it,
 * and then stores the value. InitProperty nulls all four fields directly and clears the change
 * log. MakeProperty loads AllProperty for this type.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Windows.Forms;
using sydetro.Type;
using ProtoBuf;

namespace LibrarySolution
{
    [Serializable()]
    [ProtoContract]
    public class GraphicRuler: GraphicsCommStruct  
    {
        public GraphicRuler()
        {
            // StructID 43435 sits one below GraphicDiagram's 43436 and must stay distinct from the
            // other structs' IDs.
            StructID = 43435;
            ProductID = "SmartDesigner";
            StructVariable = "GraphicRuler";
            StructName = "오브젝트 - 눈금자";
            StructDescription = "";
			Version = 1;
            UseDBAutomation = HwDBAutomation.TableAndHistoryTable;
            TableName = "";
            UseHistory = false;
            Mode = GraphicsCommMode.Editing_WPFMode;
        }
        GraphicsLayer _GraphicLayer = null;
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(1, IsRequired = true)]
        public GraphicsLayer GraphicLayer
        {
            get { return _GraphicLayer; }
            set
            {
                if (_GraphicLayer != value)
                {
                    if (ChangeObjectDetail(_GraphicLayer, value)) SetChanged("GraphicLayer", _GraphicLayer, value);
                    _GraphicLayer = value;
                }
            }
        }
        /// <summary>
        /// Tags here are independent of GraphicDiagram. In this class Common is tag 2 and Animation
        /// is tag 3, the reverse of that class, so data written by one class does not line up with
        /// the other's members.
        /// </summary>
        CommonSetting _Common = null;
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(2, IsRequired = true)]
        public CommonSetting Common
        {
            get { return _Common; }
            set
            {
                if (_Common != value)
                {
                    if (ChangeObjectDetail(_Common, value)) SetChanged("Common", _Common, value);
                    _Common = value;
                }
            }
        }
        AnimaionLayer _Animation = null;
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(3, IsRequired = true)]
        public AnimaionLayer Animation
        {
            get { return _Animation; }
            set
            {
                if (_Animation != value)
                {
                    if (ChangeObjectDetail(_Animation, value)) SetChanged("Animation", _Animation, value);
                    _Animation = value;
                }
            }
        }
        /// <summary>
        /// The ruler-specific settings. Like the other members, it starts null and InitProperty
        /// does not allocate it.
        /// </summary>
        RulerSetting _Ruler = null;
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(4, IsRequired = true)]
        public RulerSetting Ruler
        {
            get { return _Ruler; }
            set
            {
                if (_Ruler != value)
                {
                    if (ChangeObjectDetail(_Ruler, value)) SetChanged("Ruler", _Ruler, value);
                    _Ruler = value;
                }
            }
        }
        public override void InitProperty()
        {
            _GraphicLayer = null;
            _Common = null;
            _Animation = null;
            _Ruler = null;
            ClearChanged();
        }
        /// <summary>
        /// Passes typeof(GraphicRuler) explicitly, so the property list is always the one for
        /// GraphicRuler, whatever the runtime type.
        /// </summary>
        protected override void MakeProperty()
        {
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(GraphicRuler));
        }
    }
}
