/*
 * Defines a protobuf-net message, StructID 2010, with three numbers at tags 1 to 3: a 32-bit
 * BufferSize, a 32-bit TotalFileCount and a 64-bit TotalFileSize. The three-argument constructor
 * takes them in tag order and stores them unchecked, so nothing ties the total size to the count
 * or to the buffer size. InitProperty puts all three back to 0 and then calls ClearChanged.
 */
using sydetro.Type;
using System;

namespace LibrarySolution
{
    [Serializable]
    [ProtoBuf.ProtoContract()]
    public class Comm_Sw_FileSendStart : HwCommStruct
    {
        #region Constructor

        public Comm_Sw_FileSendStart()
        {
            this.StructID = 2010;
            this.ProductID = "SmartDesigner";
            this.StructVariable = "Comm_Sw_FileSendStart";
            this.StructName = "Comm_Sw_FileSendStart";
            this.StructDescription = "";
            this.Version = 1;
            this.UseDBAutomation = HwDBAutomation.SELECT;
            this.TableName = "";
            this.UseHistory = false;
        }

        /// <summary>
        /// StructVariable, UseDBAutomation, TableName and UseHistory are not set here, so they keep
        /// the base class values.
        /// </summary>
        public Comm_Sw_FileSendStart(UInt32 m_BufferSize, UInt32 m_TotalFileCount, UInt64 m_TotalFileSize)
        {
            this.StructID = 2010;
            this.ProductID = "SmartDesigner";
            this.StructName = "Comm_Sw_FileSendStart";
            this.StructDescription = "";
            this.Version = 1;
            this._BufferSize = m_BufferSize;
            this._TotalFileCount = m_TotalFileCount;
            this._TotalFileSize = m_TotalFileSize;
        }
        #endregion
        #region Property
        /// <summary>
        /// A 32-bit buffer size allows values up to 4,294,967,295.
        /// </summary>
        private UInt32 _BufferSize = 0;
        [System.ComponentModel.Category(@"")]
        [System.ComponentModel.Description(@"")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoBuf.ProtoMember(1, IsRequired = true)]
        public UInt32 BufferSize
        {
            get
            {
                return this._BufferSize;
            }
            set
            {
                if (this._BufferSize != value)
                {
                    this._BufferSize = value;
                }

            }
        }
        /// <summary>
        /// 0 is both the default and the reset value; IsRequired makes protobuf-net write it even
        /// then.
        /// </summary>
        private UInt32 _TotalFileCount = 0;
        [System.ComponentModel.Category(@"")]
        [System.ComponentModel.Description(@"")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoBuf.ProtoMember(2, IsRequired = true)]
        public UInt32 TotalFileCount
        {
            get
            {
                return this._TotalFileCount;
            }
            set
            {
                if (this._TotalFileCount != value)
                {
                    this._TotalFileCount = value;
                }

            }
        }
        /// <summary>
        /// 64-bit, so a total such as 5,000,000,000 bytes fits here even though it exceeds the
        /// 4,294,967,295 limit of BufferSize and TotalFileCount.
        /// </summary>
        private UInt64 _TotalFileSize = 0;
        [System.ComponentModel.Category(@"")]
        [System.ComponentModel.Description(@"")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoBuf.ProtoMember(3, IsRequired = true)]
        public UInt64 TotalFileSize
        {
            get
            {
                return this._TotalFileSize;
            }
            set
            {
                if (this._TotalFileSize != value)
                {
                    this._TotalFileSize = value;
                }

            }
        }

		#endregion

		#region Methods

		public override void InitProperty()
		{
			// All three counters return to 0 before ClearChanged runs.
			this._BufferSize = 0;
			this._TotalFileCount = 0;
			this._TotalFileSize = 0;
			this.ClearChanged();
		}

		protected override void MakeProperty()
		{
			// Must name this class so that AllProperty lists BufferSize, TotalFileCount and
			// TotalFileSize.
			this.AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(Comm_Sw_FileSendStart));
		}

		#endregion
	}
}
