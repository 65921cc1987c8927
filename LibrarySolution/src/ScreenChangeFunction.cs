/*
 * Describes a screen change, serialized under protobuf-net tags 1 to 3. ScreenFunction selects how
 * the target screen is found, Address holds a device address and FixedScreen holds a fixed screen
 * number. Address and FixedScreen are both stored and serialized whatever ScreenFunction holds;
 * nothing here clears or checks the one not in use. Setters report changes through
 * ChangeObjectDetail and SetChanged, and InitProperty restores Device, null and 0.
 */
using sydetro.Base;
using sydetro.Type;
using System;
using System.ComponentModel;
using System.Diagnostics.Contracts;

namespace LibrarySolution
{
    /// <summary>
    /// 화면전환 작업
    /// </summary>
    [System.Serializable()]
    [ProtoBuf.ProtoContract()]
    public class ScreenChangeFunction : HwCommStruct
    {
        public ScreenChangeFunction() : base()
        {
            this.StructID = 43416;
            this.ProductID = "SmartDesigner";
            this.StructVariable = "ScreenChangeFunction";
            this.StructName = "Function Block - 화면전환작업";
            this.StructDescription = "화면전환 스위치 (기본탭 설정정보)";

            this.Version = 1;
            this.UseDBAutomation = HwDBAutomation.NONE;
            this.TableName = "";
            this.UseHistory = false;
        }

        /// <summary>
        /// Defaults to Device while Address starts null, so a new or reset object selects the
        /// device path with no address set.
        /// </summary>
        private LibrarySolution.ScreenFunctionType _ScreenFunction = LibrarySolution.ScreenFunctionType.Device;
		[ProtoBuf.ProtoMember(1, IsRequired = true)]
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        public LibrarySolution.ScreenFunctionType ScreenFunction
        {
            get { return _ScreenFunction; }
            set
            {
                if (!Object.Equals(_ScreenFunction, value))
                {
                    if (ChangeObjectDetail(_ScreenFunction, value))
                        SetChanged("ScreenFunction", _ScreenFunction, value);
                    _ScreenFunction = value;
                }
            }
        }

        private LibrarySolution.AddressData _Address = null;
        /// <summary>
        /// 화면 전환 종류를 디바이스로 설정한 경우에만 사용.
        /// </summary>
		[ProtoBuf.ProtoMember(2, IsRequired = true)]
        [Category("")]
        [Description("화면 전환 종류를 디바이스로 설정한 경우에만 사용.")]
        [Localizable(true)]
        [Browsable(true)]
        public LibrarySolution.AddressData Address
        {
            get { return _Address; }
            set
            {
                // Compares references, so assigning a copy with the same contents is still treated
                // as a change.
                if (!Object.ReferenceEquals(_Address, value))
                {
                    if (ChangeObjectDetail(_Address, value))
                        SetChanged("Address", _Address, value);
                    _Address = value;
                }
            }
        }

        /// <summary>
        /// 0 is the default and is stored like any other screen number; no range check is made.
        /// </summary>
        private System.Int32 _FixedScreen = 0;
        /// <summary>
        /// 화면 전환 종류를 고정으로 설정한 경우에만 사용.
        /// </summary>
		[ProtoBuf.ProtoMember(3, IsRequired = true)]
        [Category("")]
        [Description("화면 전환 종류를 고정으로 설정한 경우에만 사용.")]
        [Localizable(true)]
        [Browsable(true)]
        public System.Int32 FixedScreen
        {
            get { return _FixedScreen; }
            set
            {
                if (!Object.Equals(_FixedScreen, value))
                {
                    if (ChangeObjectDetail(_FixedScreen, value))
                        SetChanged("FixedScreen", _FixedScreen, value);
                    _FixedScreen = value;
                }
            }
        }


        public override void InitProperty()
        {
            // Resets the fields directly, bypassing the setters, so switching back to Device here
            // records no change before ClearChanged runs.
            _ScreenFunction = LibrarySolution.ScreenFunctionType.Device;
            _Address = null;
            _FixedScreen = 0;
            ClearChanged();
        }

        protected override void MakeProperty()
        {
            // typeof names this class so the property lookup is made for ScreenChangeFunction.
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(ScreenChangeFunction));
        }

    }
}
