/*
 * Defines a protobuf-net message, StructID 2015, with one byte, HwFlag, at tag 1. Its members
 * match Comm_Hw_ReadyToReceive exactly, so the two are told apart by StructID and their names
 * rather than by their content.
 */
using sydetro.Type;
using System;

namespace LibrarySolution
{
    [Serializable]
    [ProtoBuf.ProtoContract()]
    public class Comm_Hw_ReadyToReceive_Ack : HwCommStruct
    {
        #region Constructor

        public Comm_Hw_ReadyToReceive_Ack()
        {
            // 2015 sits apart from the 2001 to 2014 range used by the other messages in this set,
            // and it must match the value in the second constructor.
            this.StructID = 2015;
            this.ProductID = "SmartDesigner";
            this.StructVariable = "Comm_Hw_ReadyToReceive_Ack";
            this.StructName = "Comm_Hw_ReadyToReceive_Ack";
            this.StructDescription = "";
            this.Version = 1;
            this.UseDBAutomation = HwDBAutomation.SELECT;
            this.TableName = "";
            this.UseHistory = false;
        }

        public Comm_Hw_ReadyToReceive_Ack(Byte m_HwFlag)
        {
            this.StructID = 2015;
            this.ProductID = "SmartDesigner";
            this.StructName = "Comm_Hw_ReadyToReceive_Ack";
            this.StructDescription = "";
            this.Version = 1;
            // The byte is stored without any range check; every value from 0 to 255 is accepted.
            this._HwFlag = m_HwFlag;
        }

        #endregion

        #region Property
        private Byte _HwFlag = 0;
        [System.ComponentModel.Category(@"")]
        [System.ComponentModel.Description(@"")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoBuf.ProtoMember(1, IsRequired = true)]
        public Byte HwFlag
        {
            get
            {
                return this._HwFlag;
            }
            set
            {
                // The inequality check only skips assigning the same byte again; the setter has no
                // other effect.
                if (this._HwFlag != value)
                {
                    this._HwFlag = value;
                }

            }
        }
        #endregion
        #region Method

        public override void InitProperty()
        {
            this._HwFlag = 0;
            this.ClearChanged();
        }
        protected override void MakeProperty()
        {
            this.AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(Comm_Hw_ReadyToReceive_Ack));
        }

        #endregion
    }
}
