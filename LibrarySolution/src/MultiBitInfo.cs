/*
 * Pairs one bit device address with the bit state to test for, as one entry of a multi-bit check,
 * serialized with protobuf-net tags 1 and 2. Setters skip unchanged values, call SetChanged only
 * when ChangeObjectDetail allows, and always store the new value. InitProperty puts back a null
 * address and false before calling ClearChanged.
 */
using sydetro.Base;
using sydetro.Type;
using System;
using System.ComponentModel;
using System.Diagnostics.Contracts;

namespace LibrarySolution
{
    /// <summary>
    /// 다중 비트 검사 정보
    /// </summary>
    [System.Serializable()]
    [ProtoBuf.ProtoContract()]
    public class MultiBitInfo : HwCommStruct
    {
        public MultiBitInfo() : base()
        {
            this.StructID = 43415;
            this.ProductID = "SmartDesigner";
            this.StructVariable = "MultiBitInfo";
            this.StructName = "주요 공통 블록 - 인터락 - 다중비트 정보";
            this.StructDescription = "주요 공통 블록 - 인터락 - 다중비트 정보 (비트 디바이스, 비트 상태값)";

            this.Version = 1;
            this.UseDBAutomation = HwDBAutomation.NONE;
            this.TableName = "";
            this.UseHistory = false;
        }

        private LibrarySolution.AddressData _Address = null;
        /// <summary>
        /// 비트 디바이스
        /// </summary>
		[ProtoBuf.ProtoMember(1, IsRequired = true)]
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        public LibrarySolution.AddressData Address
        {
            get { return _Address; }
            set
            {
                // Only references are compared here, so a new AddressData instance with the same
                // contents still counts as a change.
                if (!Object.ReferenceEquals(_Address, value))
                {
                    if (ChangeObjectDetail(_Address, value))
                        SetChanged("Address", _Address, value);
                    _Address = value;
                }
            }
        }

        /// <summary>
        /// false is both the field default and the value InitProperty restores, so a fresh or reset
        /// entry expects the bit not to be on.
        /// </summary>
        private System.Boolean _isBiton = false;
        /// <summary>
        /// True = On, FALSE = FALSE
        /// </summary>
		[ProtoBuf.ProtoMember(2, IsRequired = true)]
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        public System.Boolean isBiton
        {
            get { return _isBiton; }
            set
            {
                if (!Object.Equals(_isBiton, value))
                {
                    if (ChangeObjectDetail(_isBiton, value))
                        SetChanged("isBiton", _isBiton, value);
                    _isBiton = value;
                }
            }
        }


        public override void InitProperty()
        {
            _Address = null;
            _isBiton = false;
            ClearChanged();
        }

        protected override void MakeProperty()
        {
            // Passes typeof(MultiBitInfo) so the metadata lookup is made for this class.
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(MultiBitInfo));
        }

    }
}
