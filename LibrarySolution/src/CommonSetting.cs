/*
 * Gathers an object's extended settings into one serializable HwCommStruct whose edits are
 * tracked. These are the VisibleControl and EnableControl condition blocks, an OffsetControl, an
 * ObjectAuth, a ClickOption and two ScriptDatainfo entries for input and output. Every setter
 * follows one pattern: skip when the value is unchanged, let ChangeObjectDetail decide whether
 * SetChanged records the old and new value, then store. InitProperty sets every member to null and
 * clears the change record. MakeProperty loads the metadata for this type into AllProperty.
 */
using sydetro.Type;
using System;

namespace LibrarySolution
{
    [Serializable]
    [ProtoBuf.ProtoContract]
    public class CommonSetting : sydetro.Type.HwCommStruct
    {
        /// <summary>
        /// 생성자
        /// </summary>
        public CommonSetting()
        {
            this.StructID = 0x0000A97F;
            this.ProductID = "SmartDesigner";
            this.StructVariable = "CommonSetting";
            this.StructName = "주요 공통 블록 - 확장설정 - 보안,인터락,옵셋,스크립트";
            this.StructDescription = "주요 공통 블록 - 확장설정 - 보안,인터락,옵셋,스크립트";
            this.Version = 0x00000001;
            // Unlike BlinkSetting, CharData, LineSetting and PointSetting, this constructor also
            // sets UseDBAutomation to Global, an empty TableName and UseHistory to false.
            // VisibleControl, OffsetControl, ObjectAuth and EnableControl set the same three
            // values.
            this.UseDBAutomation = sydetro.Type.HwDBAutomation.Global;
            this.TableName = "";
            this.UseHistory = false;
        }

        /// <summary>
        /// Tags 1 to 7 on the members below fix their positions in serialized data, so new members
        /// need new numbers rather than reused or reordered ones.
        /// </summary>
        private VisibleControl _CMVisible = null;
        /// <summary>
        /// 표시 제어
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired = true)]
		[System.ComponentModel.Category("")]
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Localizable(true)]
		[System.ComponentModel.Browsable(true)]
		public VisibleControl CMVisible
        {
            get { return this._CMVisible; }
            set
            {
                if (this._CMVisible != value)
                {
                    // The old reference is passed on before _CMVisible is replaced, so the change
                    // record can hold both. The assignment happens even when ChangeObjectDetail
                    // returns false.
                    if (this.ChangeObjectDetail(this._CMVisible, value))
                        this.SetChanged("CMVisible", this._CMVisible, value);
                    this._CMVisible = value;
                }
            }
        }

        private OffsetControl _CMOffset = null;
        /// <summary>
        /// 옵셋
        /// </summary>
        [ProtoBuf.ProtoMember(2, IsRequired = true)]
		[System.ComponentModel.Category("")]
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Localizable(true)]
		[System.ComponentModel.Browsable(true)]
		public OffsetControl CMOffset
        {
            get { return this._CMOffset; }
            set
            {
                if (this._CMOffset != value)
                {
                    // Only a change of the whole OffsetControl comes through here; edits made
                    // inside the current instance, such as a new address, are not seen by this
                    // setter.
                    if (this.ChangeObjectDetail(this._CMOffset, value))
                        this.SetChanged("CMOffset", this._CMOffset, value);
                    this._CMOffset = value;
                }
            }
        }

        private ObjectAuth _CMAuth = null;
        /// <summary>
        /// 보안
        /// </summary>
        [ProtoBuf.ProtoMember(3, IsRequired = true)]
		[System.ComponentModel.Category("")]
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Localizable(true)]
		[System.ComponentModel.Browsable(true)]
		public ObjectAuth CMAuth
        {
            get { return this._CMAuth; }
            set
            {
                if (this._CMAuth != value)
                {
                    if (this.ChangeObjectDetail(this._CMAuth, value))
                        this.SetChanged("CMAuth", this._CMAuth, value);
                    this._CMAuth = value;
                }
            }
        }

        private ClickOption _CMClick = null;
        /// <summary>
        /// 클릭
        /// </summary>
        [ProtoBuf.ProtoMember(4, IsRequired = true)]
		[System.ComponentModel.Category("")]
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Localizable(true)]
		[System.ComponentModel.Browsable(true)]
		public ClickOption CMClick
        {
            get { return this._CMClick; }
            set
            {
                if (this._CMClick != value)
                {
                    if (this.ChangeObjectDetail(this._CMClick, value))
                        this.SetChanged("CMClick", this._CMClick, value);
                    this._CMClick = value;
                }
            }
        }

        private EnableControl _CMEnable = null;
        /// <summary>
        /// 제어
        /// </summary>
        [ProtoBuf.ProtoMember(5, IsRequired = true)]
		[System.ComponentModel.Category("")]
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Localizable(true)]
		[System.ComponentModel.Browsable(true)]
		public EnableControl CMEnable
        {
            get { return this._CMEnable; }
            set
            {
                if (this._CMEnable != value)
                {
                    if (this.ChangeObjectDetail(this._CMEnable, value))
                        this.SetChanged("CMEnable", this._CMEnable, value);
                    this._CMEnable = value;
                }
            }
        }

        /// <summary>
        /// CMInputScript and CMOutputScript share the ScriptDatainfo type but are separate fields.
        /// Each has its own tag, 6 and 7, and its own name in SetChanged, so their changes are
        /// recorded apart.
        /// </summary>
        private ScriptDatainfo _CMInputScript = null;
        /// <summary>
        /// 입력이벤트 스크립트
        /// </summary>
        [ProtoBuf.ProtoMember(6, IsRequired = true)]
		[System.ComponentModel.Category("")]
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Localizable(true)]
		[System.ComponentModel.Browsable(true)]
		public ScriptDatainfo CMInputScript
        {
            get { return this._CMInputScript; }
            set
            {
                if (this._CMInputScript != value)
                {
                    if (this.ChangeObjectDetail(this._CMInputScript, value))
                        this.SetChanged("CMInputScript", this._CMInputScript, value);
                    this._CMInputScript = value;
                }
            }
        }

        private ScriptDatainfo _CMOutputScript = null;
        /// <summary>
        /// 출력이벤트 스크립트
        /// </summary>
        [ProtoBuf.ProtoMember(7, IsRequired = true)]
		[System.ComponentModel.Category("")]
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Localizable(true)]
		[System.ComponentModel.Browsable(true)]
		public ScriptDatainfo CMOutputScript
        {
            get { return this._CMOutputScript; }
            set
            {
                if (this._CMOutputScript != value)
                {
                    if (this.ChangeObjectDetail(this._CMOutputScript, value))
                        this.SetChanged("CMOutputScript", this._CMOutputScript, value);
                    this._CMOutputScript = value;
                }
            }
        }


        /// <summary>
        /// 맴버변수 초기화
        /// </summary>
        public override void InitProperty()
        {
            // InitProperty creates no child objects. After a reset every member is null, so code
            // reading, for example, CMOffset or CMAuth must check for null first.
            this._CMVisible = null;
            this._CMOffset = null;
            this._CMAuth = null;
            this._CMClick = null;
            this._CMEnable = null;
            this._CMInputScript = null;
            this._CMOutputScript = null;
            // ClearChanged follows the direct field writes so that the reset itself is not counted
            // as an edit.
            this.ClearChanged();
        }

        protected override void MakeProperty()
        {
            // typeof(CommonSetting) must match this class so that AllProperty lists these seven
            // members.
            this.AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(CommonSetting));
        }
    }
}
