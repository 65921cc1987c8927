/*
 * Defines a protobuf-net message, StructID 2007, that carries one byte named ValidResult. No
 * meaning is attached to the byte here: the constructor and setter store any value from 0 to 255.
 * InitProperty resets it to 0 before ClearChanged, and MakeProperty loads property info for this
 * class.
 */
using sydetro.Type;
using System;

namespace LibrarySolution
{
    [Serializable]
    [ProtoBuf.ProtoContract()]
    public class Comm_PasswordValid : HwCommStruct
    {
        #region Constructor

        public Comm_PasswordValid()
        {
            this.StructID = 2007;
            this.ProductID = "SmartDesigner";
            this.StructVariable = "Comm_PasswordValid";
            this.StructName = "Comm_PasswordValid";
            this.StructDescription = "";
            this.Version = 1;
            this.UseDBAutomation = HwDBAutomation.SELECT;
            this.TableName = "";
            this.UseHistory = false;
        }

        /// <summary>
        /// Sets the identity fields and ValidResult only; StructVariable, UseDBAutomation,
        /// TableName and UseHistory come from the base class.
        /// </summary>
        public Comm_PasswordValid(Byte m_ValidResult)
        {
            this.StructID = 2007;
            this.ProductID = "SmartDesigner";
            this.StructName = "Comm_PasswordValid";
            this.StructDescription = "";
            this.Version = 1;
            this._ValidResult = m_ValidResult;
        }
        #endregion

        #region Property
        private Byte _ValidResult = 0;
        /// <summary>
        /// Tag 1 with IsRequired means a result of 0 is still written on the wire.
        /// </summary>
        [System.ComponentModel.Category(@"")]
        [System.ComponentModel.Description(@"")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoBuf.ProtoMember(1, IsRequired = true)]
        public Byte ValidResult
        {
            get
            {
                return this._ValidResult;
            }
            set
            {
                // Assigns only when the byte differs; no change notification is raised.
                if (this._ValidResult != value)
                {
                    this._ValidResult = value;
                }

            }
        }

		#endregion

		#region Methods

		public override void InitProperty()
		{
			this._ValidResult = 0;
			this.ClearChanged();
		}

		protected override void MakeProperty()
		{
			this.AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(Comm_PasswordValid));
		}

		#endregion
	}
}
