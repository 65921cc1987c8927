/*
 * Defines a protobuf-net message on top of HwCommStruct with a single byte, ResultCode, under
 * StructID 2001. A sender can pass the byte to the second constructor. InitProperty puts
 * ResultCode back to 0 and then calls ClearChanged, and MakeProperty loads property info for this
 * exact type through COMMCODEINFO.
 */
using sydetro.Type;
using System;

namespace LibrarySolution
{
    [Serializable]
    [ProtoBuf.ProtoContract()]
    public class Comm_FileSendComplte : HwCommStruct
    {
        #region Constructor

        public Comm_FileSendComplte()
        {
            // Both constructors set StructID 2001, so a change to the ID has to be made in both
            // places.
            this.StructID = 2001;
            this.ProductID = "SmartDesigner";
            this.StructVariable = "Comm_FileSendComplte";
            this.StructName = "Comm_FileSendComplte";
            this.StructDescription = "";
            this.Version = 1;
            this.UseDBAutomation = HwDBAutomation.SELECT;
            this.TableName = "";
            this.UseHistory = false;
        }

        /// <summary>
        /// Sets fewer header fields than the parameterless constructor: StructVariable,
        /// UseDBAutomation, TableName and UseHistory keep whatever the base class gave them.
        /// </summary>
        public Comm_FileSendComplte(Byte m_ResultCode)
        {
            this.StructID = 2001;
            this.ProductID = "SmartDesigner";
            this.StructName = "Comm_FileSendComplte";
            this.StructDescription = "";
            this.Version = 1;
            this._ResultCode = m_ResultCode;
        }
        #endregion
        #region Property
        private Byte _ResultCode = 0;
        /// <summary>
        /// Field number 1 is the member's tag on the wire, and with IsRequired protobuf-net writes
        /// the byte even when it is 0.
        /// </summary>
        [System.ComponentModel.Category(@"")]
        [System.ComponentModel.Description(@"")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoBuf.ProtoMember(1, IsRequired = true)]
        public Byte ResultCode
        {
            get
            {
                return this._ResultCode;
            }
            set
            {
                if (this._ResultCode != value)
                {
                    this._ResultCode = value;
                }

            }
        }

		#endregion

		#region Methods

		public override void InitProperty()
		{
			this._ResultCode = 0;
			this.ClearChanged();
		}

		protected override void MakeProperty()
		{
			this.AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(Comm_FileSendComplte));
		}

		#endregion
	}
}
