/*
 * Describes one drawn button: its text, the mouse state it is in, and whether it is enabled, with
 * isClickCheck derived from that state.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;
namespace sydetro.Type
{
    [Serializable]
    [ProtoBuf.ProtoContract]
    public class DrawButtonInfo
    {
        /// <summary>
        /// True only while Type is MouseClick; every other MouseEventFlag value, including the
        /// MouseNormal default, gives false.
        /// </summary>
        [XmlIgnore]
        [ProtoBuf.ProtoIgnore]
        public bool isClickCheck { get {
            bool result = false;
            if (this.Type == MouseEventFlag.MouseClick)
            {
                result = true;
            }
            return result;
        } }
        [XmlIgnore]
        [ProtoBuf.ProtoIgnore]
        public string Text = "";
        [XmlIgnore]
        [ProtoBuf.ProtoIgnore]
        public MouseEventFlag Type = MouseEventFlag.MouseNormal;
        [XmlIgnore]
        [ProtoBuf.ProtoIgnore]
        public bool isEnable = true;
        public DrawButtonInfo(string m_Text , MouseEventFlag m_Type)
        {
            this.Text = m_Text;
            this.Type = m_Type;
        }
    }
}
