/*
 * Stores the blink options UseBlink, BlinkSpeed and BlinkCount as a HwCommStruct that protobuf can
 * serialize and that records edits. Each setter compares the new value with the stored field. It
 * then lets ChangeObjectDetail decide whether SetChanged records the old and new value, and only
 * after that overwrites the field. InitProperty puts the fields back to their declared defaults
 * and then clears the change record. MakeProperty fills AllProperty with the property metadata of
 * this type.
 */
using sydetro.Type;
using System;

namespace LibrarySolution
{
    [Serializable]
    [ProtoBuf.ProtoContract]
    public class BlinkSetting : sydetro.Type.HwCommStruct
    {
        /// <summary>
        /// 생성자
        /// </summary>
        public BlinkSetting()
        {
            // The constructor fixes the identity values for this class, and StructVariable is set
            // to the class name itself.
            this.StructID = 0x0000A985;
            this.ProductID = "SmartDesigner";
            this.StructVariable = "BlinkSetting";
            this.StructName = "주요 공통 블록 - 점멸 설정";
            this.StructDescription = "";
            this.Version = 0x00000001;
        }

        /// <summary>
        /// The ProtoMember tags 1 to 3 on the properties below identify each value in serialized
        /// data, so renumbering or reusing a tag breaks reading data written with the old numbers.
        /// </summary>
        private bool _UseBlink = false;
        /// <summary>
        /// 점멸 사용
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired = true)]
		[System.ComponentModel.Category("")]
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Localizable(true)]
		[System.ComponentModel.Browsable(true)]
		public bool UseBlink
        {
            get { return this._UseBlink; }
            set
            {
                if (this._UseBlink != value)
                {
                    // ChangeObjectDetail and SetChanged run while _UseBlink still holds the old
                    // value, so both values reach the change record. The assignment below happens
                    // whether or not a change was recorded.
                    if (this.ChangeObjectDetail(this._UseBlink, value))
                        this.SetChanged("UseBlink", this._UseBlink, value);
                    this._UseBlink = value;
                }
            }
        }

        private SetBlinkSpeed _BlinkSpeed = SetBlinkSpeed.Slow;
        /// <summary>
        /// 속도
        /// </summary>
        [ProtoBuf.ProtoMember(2, IsRequired = true)]
		[System.ComponentModel.Category("")]
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Localizable(true)]
		[System.ComponentModel.Browsable(true)]
		public SetBlinkSpeed BlinkSpeed
        {
            get { return this._BlinkSpeed; }
            set
            {
                if (this._BlinkSpeed != value)
                {
                    if (this.ChangeObjectDetail(this._BlinkSpeed, value))
                        this.SetChanged("BlinkSpeed", this._BlinkSpeed, value);
                    this._BlinkSpeed = value;
                }
            }
        }

        private int _BlinkCount = 0;
        /// <summary>
        /// 점멸 하는 횟수
        /// </summary>
        [ProtoBuf.ProtoMember(3, IsRequired = true)]
		[System.ComponentModel.Category("")]
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Localizable(true)]
		[System.ComponentModel.Browsable(true)]
		public int BlinkCount
        {
            // Unlike UseBlink and BlinkSpeed, the read goes through COMMDEFINE.GetPropertyValue,
            // passing this property's metadata and the backing field, and casts the result to int.
            // The setter still compares against the raw field, not against this result.
            get { return (int)sydetro.Type.COMMDEFINE.GetPropertyValue(this, this.GetProperty("BlinkCount", false), this._BlinkCount); }
            set
            {
                if (this._BlinkCount != value)
                {
                    if (this.ChangeObjectDetail(this._BlinkCount, value))
                        this.SetChanged("BlinkCount", this._BlinkCount, value);
                    this._BlinkCount = value;
                }
            }
        }


        /// <summary>
        /// 맴버변수 초기화
        /// </summary>
        public override void InitProperty()
        {
            // These values repeat the field initializers above, so a changed default has to be
            // changed in both places.
            this._UseBlink = false;
            this._BlinkSpeed = SetBlinkSpeed.Slow;
            this._BlinkCount = 0;
            // ClearChanged comes last because the fields above were written directly rather than
            // through the setters, so a reset leaves no pending change behind.
            this.ClearChanged();
        }

        protected override void MakeProperty()
        {
            // typeof must name this class so that AllProperty describes this type's own
            // properties.
            this.AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(BlinkSetting));
        }
    }
}
