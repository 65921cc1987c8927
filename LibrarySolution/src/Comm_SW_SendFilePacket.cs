/*
 * Defines a protobuf-net message, StructID 2011, carrying a byte array, FileByte, at tag 1. The
 * array is held by reference: the constructor and the setter keep the caller's own array, so any
 * later writes the caller makes to it show up in this message.
 */
using sydetro.Type;
using System;

namespace LibrarySolution
{
    [Serializable]
    [ProtoBuf.ProtoContract()]
    public class Comm_SW_SendFilePacket : HwCommStruct
    {
        #region Constructor

        public Comm_SW_SendFilePacket()
        {
            this.StructID = 2011;
            this.ProductID = "SmartDesigner";
            this.StructVariable = "Comm_SW_SendFilePacket";
            this.StructName = "Comm_SW_SendFilePacket";
            this.StructDescription = "";
            this.Version = 1;
            this.UseDBAutomation = HwDBAutomation.SELECT;
            this.TableName = "";
            this.UseHistory = false;
        }

        /// <summary>
        /// Sets only the identity fields and the array; StructVariable and the database and history
        /// settings come from the base class.
        /// </summary>
        public Comm_SW_SendFilePacket(Byte[] m_FileByte)
        {
            this.StructID = 2011;
            this.ProductID = "SmartDesigner";
            this.StructName = "Comm_SW_SendFilePacket";
            this.StructDescription = "";
            this.Version = 1;
            this._FileByte = m_FileByte;
        }
        #endregion
        #region Property
        /// <summary>
        /// Null by default and after InitProperty, so readers must handle a missing packet.
        /// </summary>
        private Byte[] _FileByte = null;
        [System.ComponentModel.Category(@"")]
        [System.ComponentModel.Description(@"")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoBuf.ProtoMember(1, IsRequired = true)]
        public Byte[] FileByte
        {
            get
            {
                return this._FileByte;
            }
            set
            {
                // Compares array references, not contents, so a different array holding the same
                // bytes is still assigned.
                if (this._FileByte != value)
                {
                    this._FileByte = value;
                }

            }
        }

        #endregion

        #region Method

        public override void InitProperty()
        {
            this._FileByte = null;
            this.ClearChanged();
        }

        protected override void MakeProperty()
        {
            this.AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(Comm_SW_SendFilePacket));
        }

        #endregion
    }
}
