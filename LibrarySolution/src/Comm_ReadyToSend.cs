/*
 * Defines a protobuf-net message, StructID 2008, that describes one file through five fields at
 * tags 1 to 5: a 32-bit number, a ProjectFileType value, a name, a 64-bit size and a 16-bit block
 * count. The five-argument constructor fills them all at once. InitProperty returns each field to
 * its initializer value, with FileType set back to ProjectFileType.None and FileName to null, and
 * then calls ClearChanged. No field is checked against another, so the size and block count are
 * stored exactly as given.
 */
using sydetro.Type;
using System;

namespace LibrarySolution
{
    [Serializable]
    [ProtoBuf.ProtoContract()]
    public class Comm_ReadyToSend : HwCommStruct
    {
        #region Constructor

        public Comm_ReadyToSend()
        {
            this.StructID = 2008;
            this.ProductID = "SmartDesigner";
            this.StructVariable = "Comm_ReadyToSend";
            this.StructName = "Comm_ReadyToSend";
            this.StructDescription = "";
            this.Version = 1;
            this.UseDBAutomation = HwDBAutomation.SELECT;
            this.TableName = "";
            this.UseHistory = false;
        }

        /// <summary>
        /// Takes the fields in tag order; StructVariable and the database and history settings are
        /// left to the base class.
        /// </summary>
        public Comm_ReadyToSend(UInt32 m_FileNo, ProjectFileType m_FileType, String m_FileName, UInt64 m_FileSize, UInt16 m_FileBlockCount)
        {
            this.StructID = 2008;
            this.ProductID = "SmartDesigner";
            this.StructName = "Comm_ReadyToSend";
            this.StructDescription = "";
            this.Version = 1;
            this._FileNo = m_FileNo;
            this._FileType = m_FileType;
            this._FileName = m_FileName;
            this._FileSize = m_FileSize;
            this._FileBlockCount = m_FileBlockCount;
        }
        #endregion

        #region Property
        /// <summary>
        /// Each tag here is the field's identity on the wire, so reordering the properties in
        /// source is harmless but renumbering a tag is not.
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
                if (this._FileNo != value)
                {
                    this._FileNo = value;
                }

            }
        }
        /// <summary>
        /// Defaults to ProjectFileType.None, both here and in InitProperty.
        /// </summary>
        private ProjectFileType _FileType = ProjectFileType.None;
        [System.ComponentModel.Category(@"")]
        [System.ComponentModel.Description(@"")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoBuf.ProtoMember(2, IsRequired = true)]
        public ProjectFileType FileType
        {
            get
            {
                return this._FileType;
            }
            set
            {
                if (this._FileType != value)
                {
                    this._FileType = value;
                }

            }
        }
        /// <summary>
        /// Null by default and after InitProperty, so a reader must handle a missing name.
        /// </summary>
        private String _FileName = null;
        [System.ComponentModel.Category(@"")]
        [System.ComponentModel.Description(@"")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoBuf.ProtoMember(3, IsRequired = true)]
        public String FileName
        {
            get
            {
                return this._FileName;
            }
            set
            {
                if (this._FileName != value)
                {
                    this._FileName = value;
                }

            }
        }
        /// <summary>
        /// UInt64 allows sizes past 4 GB, for example 5,000,000,000 bytes, which would not fit the
        /// 32-bit type used for FileNo.
        /// </summary>
        private UInt64 _FileSize = 0;
        [System.ComponentModel.Category(@"")]
        [System.ComponentModel.Description(@"")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoBuf.ProtoMember(4, IsRequired = true)]
        public UInt64 FileSize
        {
            get
            {
                return this._FileSize;
            }
            set
            {
                if (this._FileSize != value)
                {
                    this._FileSize = value;
                }

            }
        }
        /// <summary>
        /// UInt16 caps the count at 65535; a caller converting an int with an unchecked cast would
        /// wrap, so 65536 would arrive as 0.
        /// </summary>
        private UInt16 _FileBlockCount = 0;
        [System.ComponentModel.Category(@"")]
        [System.ComponentModel.Description(@"")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoBuf.ProtoMember(5, IsRequired = true)]
        public UInt16 FileBlockCount
        {
            get
            {
                return this._FileBlockCount;
            }
            set
            {
                if (this._FileBlockCount != value)
                {
                    this._FileBlockCount = value;
                }

            }
        }

		#endregion

		#region Method

		public override void InitProperty()
		{
			this._FileNo = 0;
			this._FileType = ProjectFileType.None;
			this._FileName = null;
			this._FileSize = 0;
			this._FileBlockCount = 0;
			this.ClearChanged();
		}

		protected override void MakeProperty()
		{
			// typeof must stay this class so that AllProperty lists these five members.
			this.AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(Comm_ReadyToSend));
		}

		#endregion
	}
}
