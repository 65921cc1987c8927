/*
 * Defines a protobuf-net message, StructID 2009, with one string, Passwords, at tag 1. Unlike
 * ProjectID and FileName elsewhere in this set, it starts as an empty string, and InitProperty
 * resets it to an empty string rather than null. The string constructor can still store null.
 */
using sydetro.Type;
using System;

namespace LibrarySolution
{
    [Serializable]
    [ProtoBuf.ProtoContract()]
    public class Comm_SendPassword : HwCommStruct
    {
        #region Constructor

        public Comm_SendPassword()
        {
            this.StructID = 2009;
            this.ProductID = "SmartDesigner";
            this.StructVariable = "Comm_SendPassword";
            this.StructName = "Comm_SendPassword";
            this.StructDescription = "";
            this.Version = 1;
            this.UseDBAutomation = HwDBAutomation.SELECT;
            this.TableName = "";
            this.UseHistory = false;
        }

        /// <summary>
        /// Stores the string as given, with no checks; besides it, only the identity fields are
        /// set.
        /// </summary>
        public Comm_SendPassword(String m_Passwords)
        {
            this.StructID = 2009;
            this.ProductID = "SmartDesigner";
            this.StructName = "Comm_SendPassword";
            this.StructDescription = "";
            this.Version = 1;
            this._Passwords = m_Passwords;
        }

        #endregion

        #region Property
        private String _Passwords = "";
        [System.ComponentModel.Category(@"")]
        [System.ComponentModel.Description(@"")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoBuf.ProtoMember(1, IsRequired = true)]
        public String Passwords
        {
            get
            {
                return this._Passwords;
            }
            set
            {
                // String != compares by value, so assigning an equal string is skipped.
                if (this._Passwords != value)
                {
                    this._Passwords = value;
                }

            }
        }

		#endregion

		#region Methods

		public override void InitProperty()
		{
			this._Passwords = "";
			this.ClearChanged();
		}

		protected override void MakeProperty()
		{
			// typeof must name this class for AllProperty to match it.
			this.AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(Comm_SendPassword));
		}

		#endregion
	}
}
