/*
 * Holds offset settings: UseOffSet with the OffsetAddress value address, UseRead and UseWrite each
 * with its own AddressData, and an int WriteReturn. All seven members are serialized with protobuf
 * under tags 1 to 7 and tracked for edits. Every setter compares the value with the stored field,
 * lets ChangeObjectDetail decide whether SetChanged records the old and new value, and then stores
 * it. InitProperty resets the flags to false, the addresses to null and WriteReturn to 0, then
 * clears the change record. Nothing in this class ties a flag to its address.
 */
using sydetro.Type;
using System;

namespace LibrarySolution
{
    [Serializable]
    [ProtoBuf.ProtoContract]
    public class OffsetControl : sydetro.Type.HwCommStruct
    {
        /// <summary>
        /// 생성자
        /// </summary>
        public OffsetControl()
        {
            this.StructID = 0x0000A981;
            this.ProductID = "SmartDesigner";
            this.StructVariable = "OffsetControl";
            this.StructName = "주요 공통 블록 - 옵셋 설정";
            this.StructDescription = "";
            this.Version = 0x00000001;
            this.UseDBAutomation = sydetro.Type.HwDBAutomation.Global;
            this.TableName = "";
            this.UseHistory = false;
        }

        /// <summary>
        /// Each Use flag is paired with the AddressData member after it, but turning a flag on
        /// creates no address. Code acting on UseOffSet, UseRead or UseWrite must therefore handle
        /// a null address.
        /// </summary>
        private bool _UseOffSet = false;
        /// <summary>
        /// 옵셋사용
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired = true)]
		[System.ComponentModel.Category("")]
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Localizable(true)]
		[System.ComponentModel.Browsable(true)]
		public bool UseOffSet
        {
            get { return this._UseOffSet; }
            set
            {
                if (this._UseOffSet != value)
                {
                    // The change is offered to ChangeObjectDetail while _UseOffSet still holds the
                    // old value. The field is assigned even if no change is recorded.
                    if (this.ChangeObjectDetail(this._UseOffSet, value))
                        this.SetChanged("UseOffSet", this._UseOffSet, value);
                    this._UseOffSet = value;
                }
            }
        }

        /// <summary>
        /// Addresses start as null and change only by assignment; edits made inside an existing
        /// AddressData do not go through this setter.
        /// </summary>
        private AddressData _OffsetAddress = null;
        /// <summary>
        /// 옵셋값 주소
        /// </summary>
        [ProtoBuf.ProtoMember(2, IsRequired = true)]
		[System.ComponentModel.Category("")]
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Localizable(true)]
		[System.ComponentModel.Browsable(true)]
		public AddressData OffsetAddress
        {
            get { return this._OffsetAddress; }
            set
            {
                if (this._OffsetAddress != value)
                {
                    if (this.ChangeObjectDetail(this._OffsetAddress, value))
                        this.SetChanged("OffsetAddress", this._OffsetAddress, value);
                    this._OffsetAddress = value;
                }
            }
        }

        private bool _UseRead = false;
        /// <summary>
        /// 읽기사용
        /// </summary>
        [ProtoBuf.ProtoMember(3, IsRequired = true)]
		[System.ComponentModel.Category("")]
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Localizable(true)]
		[System.ComponentModel.Browsable(true)]
		public bool UseRead
        {
            get { return this._UseRead; }
            set
            {
                if (this._UseRead != value)
                {
                    if (this.ChangeObjectDetail(this._UseRead, value))
                        this.SetChanged("UseRead", this._UseRead, value);
                    this._UseRead = value;
                }
            }
        }

        private AddressData _ReadAddress = null;
        /// <summary>
        /// 읽기 주소
        /// </summary>
        [ProtoBuf.ProtoMember(4, IsRequired = true)]
		[System.ComponentModel.Category("")]
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Localizable(true)]
		[System.ComponentModel.Browsable(true)]
		public AddressData ReadAddress
        {
            get { return this._ReadAddress; }
            set
            {
                if (this._ReadAddress != value)
                {
                    // Replacing ReadAddress is checked the same way, so assigning the same
                    // AddressData instance again records nothing.
                    if (this.ChangeObjectDetail(this._ReadAddress, value))
                        this.SetChanged("ReadAddress", this._ReadAddress, value);
                    this._ReadAddress = value;
                }
            }
        }

        private bool _UseWrite = false;
        /// <summary>
        /// 쓰기사용
        /// </summary>
        [ProtoBuf.ProtoMember(5, IsRequired = true)]
		[System.ComponentModel.Category("")]
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Localizable(true)]
		[System.ComponentModel.Browsable(true)]
		public bool UseWrite
        {
            get { return this._UseWrite; }
            set
            {
                if (this._UseWrite != value)
                {
                    if (this.ChangeObjectDetail(this._UseWrite, value))
                        this.SetChanged("UseWrite", this._UseWrite, value);
                    this._UseWrite = value;
                }
            }
        }

        private AddressData _WriteAddress = null;
        /// <summary>
        /// 쓰기 주소
        /// </summary>
        [ProtoBuf.ProtoMember(6, IsRequired = true)]
		[System.ComponentModel.Category("")]
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Localizable(true)]
		[System.ComponentModel.Browsable(true)]
		public AddressData WriteAddress
        {
            get { return this._WriteAddress; }
            set
            {
                if (this._WriteAddress != value)
                {
                    if (this.ChangeObjectDetail(this._WriteAddress, value))
                        this.SetChanged("WriteAddress", this._WriteAddress, value);
                    this._WriteAddress = value;
                }
            }
        }

        /// <summary>
        /// WriteReturn is a plain int with no range check, so negative values and 0 are stored as
        /// given.
        /// </summary>
        private int _WriteReturn = 0;
        /// <summary>
        /// 쓰기 복귀 옵셋
        /// </summary>
        [ProtoBuf.ProtoMember(7, IsRequired = true)]
		[System.ComponentModel.Category("")]
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Localizable(true)]
		[System.ComponentModel.Browsable(true)]
		public int WriteReturn
        {
            get { return this._WriteReturn; }
            set
            {
                if (this._WriteReturn != value)
                {
                    if (this.ChangeObjectDetail(this._WriteReturn, value))
                        this.SetChanged("WriteReturn", this._WriteReturn, value);
                    this._WriteReturn = value;
                }
            }
        }


        /// <summary>
        /// 맴버변수 초기화
        /// </summary>
        public override void InitProperty()
        {
            // These writes bypass the setters, so they make no change entries, and their values
            // match the field initializers above.
            this._UseOffSet = false;
            this._OffsetAddress = null;
            this._UseRead = false;
            this._ReadAddress = null;
            this._UseWrite = false;
            this._WriteAddress = null;
            this._WriteReturn = 0;
            // ClearChanged comes last so that the reset itself is not reported as an edit.
            this.ClearChanged();
        }

        protected override void MakeProperty()
        {
            // typeof(OffsetControl) keeps AllProperty in line with the seven members of this
            // class.
            this.AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(OffsetControl));
        }
    }
}
