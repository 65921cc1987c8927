/*
 * Carries the settings for a bit window call: an address, a screen number, an On/Off condition, a
 * popup type and an alignment, all serialized with protobuf-net tags 1 to 5. Every setter compares
 * the stored value with the new one, asks ChangeObjectDetail whether to call SetChanged with the
 * old and new value, and then stores the new value. InitProperty resets the backing fields to the
 * same values as their initializers and then calls ClearChanged. MakeProperty fetches the property
 * metadata for this class.
 */
using sydetro.Base;
using sydetro.Type;
using System;
using System.ComponentModel;
using System.Diagnostics.Contracts;

namespace LibrarySolution
{
    /// <summary>
    /// 비트 윈도우 호출 (기본탭, 확장탭) 설정 작업
    /// </summary>
    [System.Serializable()]
    [ProtoBuf.ProtoContract()]
    public class BitWindowSetting : HwCommStruct
    {
        public BitWindowSetting() : base()
        {
            this.StructID = 43419;
            this.ProductID = "SmartDesigner";
            this.StructVariable = "BitWindowSetting";
            this.StructName = "Function Block - 비트 윈도우호출 (기본탭)";
            this.StructDescription = "비트 윈도우호출 오브젝트의 [기본탭] 설정 정보";

            this.Version = 1;
            this.UseDBAutomation = HwDBAutomation.NONE;
            this.TableName = "";
            this.UseHistory = false;
        }

        /// <summary>
        /// Starts null, and nothing in this class creates an AddressData, so readers must allow for
        /// a missing address.
        /// </summary>
        private LibrarySolution.AddressData _Address = null;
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
                // Compares references, so a different AddressData instance counts as a change even
                // when its contents match the current one. Editing the contents of the same
                // instance never reaches this setter.
                if (!Object.ReferenceEquals(_Address, value))
                {
                    if (ChangeObjectDetail(_Address, value))
                        SetChanged("Address", _Address, value);
                    _Address = value;
                }
            }
        }

        private System.Int32 _ScreenID = 0;
		[ProtoBuf.ProtoMember(2, IsRequired = true)]
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        public System.Int32 ScreenID
        {
            get { return _ScreenID; }
            set
            {
                if (!Object.Equals(_ScreenID, value))
                {
                    if (ChangeObjectDetail(_ScreenID, value))
                        SetChanged("ScreenID", _ScreenID, value);
                    _ScreenID = value;
                }
            }
        }

        /// <summary>
        /// Defaults to BitCondition.On both here and in InitProperty; the two places must agree for
        /// a reset object to look like a new one.
        /// </summary>
        private LibrarySolution.BitCondition _WindwosType = LibrarySolution.BitCondition.On;
        /// <summary>
        /// On,Off 설정
        /// </summary>
		[ProtoBuf.ProtoMember(3, IsRequired = true)]
        [Category("")]
        [Description("On,Off 설정")]
        [Localizable(true)]
        [Browsable(true)]
        public LibrarySolution.BitCondition WindwosType
        {
            get { return _WindwosType; }
            set
            {
                if (!Object.Equals(_WindwosType, value))
                {
                    if (ChangeObjectDetail(_WindwosType, value))
                        SetChanged("WindwosType", _WindwosType, value);
                    _WindwosType = value;
                }
            }
        }

        private LibrarySolution.BitWindowsPopupTypes _PopupType = LibrarySolution.BitWindowsPopupTypes.Popup;
        /// <summary>
        /// 팝업, 겹침
        /// </summary>
		[ProtoBuf.ProtoMember(4, IsRequired = true)]
        [Category("")]
        [Description("팝업, 겹침")]
        [Localizable(true)]
        [Browsable(true)]
        public LibrarySolution.BitWindowsPopupTypes PopupType
        {
            get { return _PopupType; }
            set
            {
                if (!Object.Equals(_PopupType, value))
                {
                    if (ChangeObjectDetail(_PopupType, value))
                        SetChanged("PopupType", _PopupType, value);
                    _PopupType = value;
                }
            }
        }

        private LibrarySolution.WindowsAlign _WindowsAlign = LibrarySolution.WindowsAlign.TopLeft;
		/// <summary>
		/// protobuf-net matches members by these numbers, so changing or reusing a tag breaks
		/// reading data written before the change.
		/// </summary>
		[ProtoBuf.ProtoMember(5, IsRequired = true)]
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        public LibrarySolution.WindowsAlign WindowsAlign
        {
            get { return _WindowsAlign; }
            set
            {
                if (!Object.Equals(_WindowsAlign, value))
                {
                    if (ChangeObjectDetail(_WindowsAlign, value))
                        SetChanged("WindowsAlign", _WindowsAlign, value);
                    _WindowsAlign = value;
                }
            }
        }


        public override void InitProperty()
        {
            // Writes the fields directly instead of going through the setters, so a reset makes no
            // comparison, ChangeObjectDetail or SetChanged call for any field.
            _Address = null;
            _ScreenID = 0;
            _WindwosType = LibrarySolution.BitCondition.On;
            _PopupType = LibrarySolution.BitWindowsPopupTypes.Popup;
            _WindowsAlign = LibrarySolution.WindowsAlign.TopLeft;
            ClearChanged();
        }

        protected override void MakeProperty()
        {
            // The type passed here must be this class; a copied structure that keeps the old
            // typeof would get the wrong property metadata.
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(BitWindowSetting));
        }

    }
}
