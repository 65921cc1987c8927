/*
 * Defines a protobuf-net message, StructID 2012, with a Boolean isSuccess at tag 1, a Boolean Code
 * at tag 2 and a string Message at tag 3. Unlike the other messages here, its StructName adds text
 * to the class name and its StructDescription is not empty; both constructors set the same text.
 * InitProperty clears both flags to false and sets Message to an empty string before ClearChanged.
 */
using sydetro.Type;
using System;

namespace LibrarySolution
{
    [Serializable]
    [ProtoBuf.ProtoContract()]
    public class CommandResult : HwCommStruct
    {
        #region Constructor

        public CommandResult()
        {
            this.StructID = 2012;
            this.ProductID = "SmartDesigner";
            this.StructVariable = "CommandResult";
            this.StructName = "CommandResult 구조체";
            this.StructDescription = "일반적인 명령에 대한 결과값";
            this.Version = 1;
            this.UseDBAutomation = HwDBAutomation.SELECT;
            this.TableName = "";
            this.UseHistory = false;
        }

        /// <summary>
        /// Stores the three values unchecked, so Message can become null here even though the field
        /// starts as an empty string.
        /// </summary>
        public CommandResult(Boolean m_isSuccess, Boolean m_Code, String m_Message)
        {
            this.StructID = 2012;
            this.ProductID = "SmartDesigner";
            this.StructName = "CommandResult 구조체";
            this.StructDescription = "일반적인 명령에 대한 결과값";
            this.Version = 1;
            this._isSuccess = m_isSuccess;
            this._Code = m_Code;
            this._Message = m_Message;
        }

        #endregion

        #region Property
        private Boolean _isSuccess = false;
        [System.ComponentModel.Category(@"")]
        [System.ComponentModel.Description(@"")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoBuf.ProtoMember(1, IsRequired = true)]
        public Boolean isSuccess
        {
            get
            {
                return this._isSuccess;
            }
            set
            {
                if (this._isSuccess != value)
                {
                    this._isSuccess = value;
                }

            }
        }
        /// <summary>
        /// Code is a Boolean, so it carries only two states, not a numeric code.
        /// </summary>
        private Boolean _Code = false;
        [System.ComponentModel.Category(@"")]
        [System.ComponentModel.Description(@"")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoBuf.ProtoMember(2, IsRequired = true)]
        public Boolean Code
        {
            get
            {
                return this._Code;
            }
            set
            {
                if (this._Code != value)
                {
                    this._Code = value;
                }

            }
        }
        /// <summary>
        /// Starts as an empty string, and InitProperty restores an empty string rather than null.
        /// </summary>
        private String _Message = "";
        [System.ComponentModel.Category(@"")]
        [System.ComponentModel.Description(@"")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoBuf.ProtoMember(3, IsRequired = true)]
        public String Message
        {
            get
            {
                return this._Message;
            }
            set
            {
                // String != compares text, so an equal message is not reassigned.
                if (this._Message != value)
                {
                    this._Message = value;
                }

            }
        }

		#endregion

		#region Method

		public override void InitProperty()
		{
			this._isSuccess = false;
			this._Code = false;
			this._Message = "";
			this.ClearChanged();
		}

		protected override void MakeProperty()
		{
			// Must keep naming this class for AllProperty to list isSuccess, Code and Message.
			this.AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(CommandResult));
		}

		#endregion
	}
}
