/*
 * Holds access settings for an object: OnlyOneCheck, UseNoAuthWindow with NoAuthWindowID, a Rank
 * list of RankList entries and UseSaveHide. All are serialized with protobuf and tracked for
 * edits. Scalar setters record a change only when the value differs. Rank is the one member
 * InitProperty builds instead of setting to null. It is created with this struct as argument and
 * given a PropertiChange callback, so edits inside the list are also reported through SetChanged
 * under the name Rank.
 */
using sydetro.Type;
using System;

namespace LibrarySolution
{
    [Serializable]
    [ProtoBuf.ProtoContract]
    public class ObjectAuth : sydetro.Type.HwCommStruct
    {
        /// <summary>
        /// 생성자
        /// </summary>
        public ObjectAuth()
        {
            this.StructID = 0x0000A980;
            this.ProductID = "SmartDesigner";
            this.StructVariable = "ObjectAuth";
            this.StructName = "주요 공통 블록 - 보안 - 권한";
            this.StructDescription = "";
            this.Version = 0x00000001;
            this.UseDBAutomation = sydetro.Type.HwDBAutomation.Global;
            this.TableName = "";
            this.UseHistory = false;
        }

        private bool _OnlyOneCheck = false;
        /// <summary>
        /// 레벨체크로그인 모드
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired = true)]
		[System.ComponentModel.Category("")]
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Localizable(true)]
		[System.ComponentModel.Browsable(true)]
		public bool OnlyOneCheck
        {
            get { return this._OnlyOneCheck; }
            set
            {
                if (this._OnlyOneCheck != value)
                {
                    if (this.ChangeObjectDetail(this._OnlyOneCheck, value))
                        this.SetChanged("OnlyOneCheck", this._OnlyOneCheck, value);
                    this._OnlyOneCheck = value;
                }
            }
        }

        private bool _UseNoAuthWindow = false;
        /// <summary>
        /// 권한없을때 변경
        /// </summary>
        [ProtoBuf.ProtoMember(2, IsRequired = true)]
		[System.ComponentModel.Category("")]
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Localizable(true)]
		[System.ComponentModel.Browsable(true)]
		public bool UseNoAuthWindow
        {
            get { return this._UseNoAuthWindow; }
            set
            {
                if (this._UseNoAuthWindow != value)
                {
                    if (this.ChangeObjectDetail(this._UseNoAuthWindow, value))
                        this.SetChanged("UseNoAuthWindow", this._UseNoAuthWindow, value);
                    this._UseNoAuthWindow = value;
                }
            }
        }

        /// <summary>
        /// NoAuthWindowID is kept whatever UseNoAuthWindow holds, and the flag neither resets nor
        /// checks the ID. Its default is 0.
        /// </summary>
        private int _NoAuthWindowID = 0;
        /// <summary>
        /// 권한이 없을때 사용할 윈도우ID
        /// </summary>
        [ProtoBuf.ProtoMember(3, IsRequired = true)]
		[System.ComponentModel.Category("")]
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Localizable(true)]
		[System.ComponentModel.Browsable(true)]
		public int NoAuthWindowID
        {
            get { return this._NoAuthWindowID; }
            set
            {
                if (this._NoAuthWindowID != value)
                {
                    if (this.ChangeObjectDetail(this._NoAuthWindowID, value))
                        this.SetChanged("NoAuthWindowID", this._NoAuthWindowID, value);
                    this._NoAuthWindowID = value;
                }
            }
        }

        /// <summary>
        /// Rank is null until InitProperty runs, because the field initializer creates no list.
        /// </summary>
        private HwCommList<RankList> _Rank = null;
        /// <summary>
        /// 허용 레벨
        /// </summary>
        [ProtoBuf.ProtoMember(4, IsRequired = true)]
		[System.ComponentModel.Category("")]
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Localizable(true)]
		[System.ComponentModel.Browsable(true)]
		public HwCommList<RankList> Rank
        {
            get { return this._Rank; }
            set
            {
                // A list assigned through this setter does not get the PropertiChange callback
                // that InitProperty attaches, so this class does not report edits made inside such
                // a list under Rank.
                if (this._Rank != value)
                {
                    if (this.ChangeObjectDetail(this._Rank, value))
                        this.SetChanged("Rank", this._Rank, value);
                    this._Rank = value;
                }
            }
        }

        private bool _UseSaveHide = false;
        /// <summary>
        /// 암호없는 레벨 조작 후 숨김
        /// </summary>
        [ProtoBuf.ProtoMember(5, IsRequired = true)]
		[System.ComponentModel.Category("")]
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Localizable(true)]
		[System.ComponentModel.Browsable(true)]
		public bool UseSaveHide
        {
            get { return this._UseSaveHide; }
            set
            {
                if (this._UseSaveHide != value)
                {
                    if (this.ChangeObjectDetail(this._UseSaveHide, value))
                        this.SetChanged("UseSaveHide", this._UseSaveHide, value);
                    this._UseSaveHide = value;
                }
            }
        }


        /// <summary>
        /// 맴버변수 초기화
        /// </summary>
        public override void InitProperty()
        {
            this._OnlyOneCheck = false;
            this._UseNoAuthWindow = false;
            this._NoAuthWindowID = 0;
            // The list is built with this struct as its constructor argument, and the new list
            // replaces any earlier one.
            this._Rank = new HwCommList<RankList>(this);
            // The callback reports in-place edits to the list by passing the same list as both the
            // old and the new value, since no separate old copy exists; the ex argument is not
            // used.
            this._Rank.PropertiChange = (ex) =>
            {
                this.SetChanged("Rank", this._Rank, this._Rank);
            };
            this._UseSaveHide = false;
            // ClearChanged runs last so that neither the new list nor the direct field writes are
            // left as pending changes.
            this.ClearChanged();
        }

        protected override void MakeProperty()
        {
            this.AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(ObjectAuth));
        }
    }
}
