/*
 * Defines a protobuf-net message, StructID 2005, with a single byte named PasswordNeed. The byte
 * is neither validated nor interpreted here. The byte constructor stores it, InitProperty sets it
 * back to 0 and then calls ClearChanged, and MakeProperty loads property info for this class.
 */
using sydetro.Type;
using System;

namespace LibrarySolution
{
    [Serializable]
    [ProtoBuf.ProtoContract()]
    public class Comm_Hw_RequestPassword : HwCommStruct
    {
        #region Constructor

        public Comm_Hw_RequestPassword()
        {
            this.StructID = 2005;
            this.ProductID = "SmartDesigner";
            this.StructVariable = "Comm_Hw_RequestPassword";
            this.StructName = "Comm_Hw_RequestPassword";
            this.StructDescription = "";
            this.Version = 1;
            this.UseDBAutomation = HwDBAutomation.SELECT;
            this.TableName = "";
            this.UseHistory = false;
        }

        /// <summary>
        /// Leaves StructVariable and the database and history settings to the base class, unlike
        /// the parameterless constructor.
        /// </summary>
        public Comm_Hw_RequestPassword(Byte m_PasswordNeed)
        {
            this.StructID = 2005;
            this.ProductID = "SmartDesigner";
            this.StructName = "Comm_Hw_RequestPassword";
            this.StructDescription = "";
            this.Version = 1;
            this._PasswordNeed = m_PasswordNeed;
        }
        #endregion

        #region Property
        /// <summary>
        /// Defaults to 0, the same value InitProperty restores, and protobuf-net still writes it
        /// because of IsRequired.
        /// </summary>
        private Byte _PasswordNeed = 0;
        [System.ComponentModel.Category(@"")]
        [System.ComponentModel.Description(@"")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoBuf.ProtoMember(1, IsRequired = true)]
        public Byte PasswordNeed
        {
            get
            {
                return this._PasswordNeed;
            }
            set
            {
                if (this._PasswordNeed != value)
                {
                    this._PasswordNeed = value;
                }

            }
        }
        #endregion

		#region Method

		public override void InitProperty()
		{
			this._PasswordNeed = 0;
			this.ClearChanged();
		}

		protected override void MakeProperty()
		{
			// Must keep naming this class if the type is copied to make another message.
			this.AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(Comm_Hw_RequestPassword));
		}

		#endregion
	}
}
