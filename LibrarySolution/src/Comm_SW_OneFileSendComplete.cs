/*
 * Defines a protobuf-net message, StructID 2014, whose only content is a 32-bit FileNo at tag 1.
 * The number constructor stores it directly, InitProperty resets it to 0 before ClearChanged, and
 * MakeProperty loads property info for this class. FileNo has the same type as the FileNo in
 * Comm_ReadyToSend.
 */
using sydetro.Type;
using System;

namespace LibrarySolution
{
    [Serializable]
    [ProtoBuf.ProtoContract()]
    public class Comm_SW_OneFileSendComplete : HwCommStruct
    {
        #region Constructor

        public Comm_SW_OneFileSendComplete()
        {
            this.StructID = 2014;
            this.ProductID = "SmartDesigner";
            this.StructVariable = "Comm_SW_OneFileSendComplete";
            this.StructName = "Comm_SW_OneFileSendComplete";
            this.StructDescription = "";
            this.Version = 1;
            this.UseDBAutomation = HwDBAutomation.SELECT;
            this.TableName = "";
            this.UseHistory = false;
        }

        /// <summary>
        /// Sets no StructVariable, UseDBAutomation, TableName or UseHistory, unlike the
        /// parameterless constructor.
        /// </summary>
        public Comm_SW_OneFileSendComplete(UInt32 m_FileNo)
        {
            this.StructID = 2014;
            this.ProductID = "SmartDesigner";
            this.StructName = "Comm_SW_OneFileSendComplete";
            this.StructDescription = "";
            this.Version = 1;
            this._FileNo = m_FileNo;
        }

        #endregion

        #region Property
        /// <summary>
        /// 0 is both the default and the reset value, and IsRequired makes protobuf-net write it
        /// anyway.
        /// </summary>
        private UInt32 _FileNo = 0;
        [System.ComponentModel.Category(@"")]
        [System.ComponentModel.Description(@"")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoBuf.ProtoMember(1, IsRequired = true)]
        public UInt32 FileNo
        {
            get
            {
                return this._FileNo;
            }
            set
            {
                // Only skips assigning an equal number; the setter has no other effect.
                if (this._FileNo != value)
                {
                    this._FileNo = value;
                }

            }
        }

		#endregion

		#region Methods

		public override void InitProperty()
		{
			this._FileNo = 0;
			this.ClearChanged();
		}

		protected override void MakeProperty()
		{
			this.AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(Comm_SW_OneFileSendComplete));
		}

		#endregion
	}
}
