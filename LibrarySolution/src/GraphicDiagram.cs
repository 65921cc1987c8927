/*
 * Groups the layer, animation and common settings of a diagram object into one
 * protobuf-serializable GraphicsCommStruct, built in Editing_WPFMode. All three members are
 * references that start null and use change-tracked setters. InitProperty sets them back to null
 * without recording anything and clears the change log.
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
    public class GraphicDiagram: GraphicsCommStruct  
    {
        public GraphicDiagram()
        {
            StructID = 43436;
            ProductID = "SmartDesigner";
            StructVariable = "GraphicDiagram";
            StructName = "오브젝트 - GraphicDiagram";
            StructDescription = "";
			Version = 1;
            UseDBAutomation = HwDBAutomation.TableAndHistoryTable;
            TableName = "";
            UseHistory = false;
            // Mode is assigned here and in GraphicRuler, the two GraphicsCommStruct types in this
            // library; the other structs have no such assignment.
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
                // Reassigning a value equal to the current one records nothing and leaves the
                // field as it is.
                if (_GraphicLayer != value)
                {
                    if (ChangeObjectDetail(_GraphicLayer, value)) SetChanged("GraphicLayer", _GraphicLayer, value);
                    _GraphicLayer = value;
                }
            }
        }
        AnimaionLayer _Animation = null;
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(2, IsRequired = true)]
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
        CommonSetting _Common = null;
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(3, IsRequired = true)]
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
        /// <summary>
        /// Resets to null rather than to fresh instances, so callers must allocate the layer,
        /// animation and common objects before reading their members.
        /// </summary>
        public override void InitProperty()
        {
            _GraphicLayer = null;
            _Animation = null;
            _Common = null;
            ClearChanged();
        }
        protected override void MakeProperty()
        {
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(GraphicDiagram));
        }
    }
}
