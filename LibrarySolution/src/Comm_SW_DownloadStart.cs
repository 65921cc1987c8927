/*
 * Defines a protobuf-net message, StructID 2013, with a byte SendType at tag 1 and a Boolean
 * LogClear at tag 2. Unlike the other messages in this set, its parameterless constructor sets no
 * UseDBAutomation, TableName or UseHistory. Those fields therefore keep the base class values in
 * both constructors.
 */
using sydetro.Type;
using System;

namespace LibrarySolution
{
    [Serializable]
    [ProtoBuf.ProtoContract()]
    public class Comm_SW_DownloadStart : HwCommStruct
    {
        #region Constructor

        public Comm_SW_DownloadStart()
        {
            this.StructID = 2013;
            this.ProductID = "SmartDesigner";
            this.StructVariable = "Comm_SW_DownloadStart";
            this.StructName = "Comm_SW_DownloadStart";
            this.StructDescription = "";
            this.Version = 1;
        }

        /// <summary>
        /// The first argument is stored as SendType and the second as LogClear, despite the
        /// parameter names.
        /// </summary>
        public Comm_SW_DownloadStart(Byte _HWNO, Boolean _AllDataDelFlag)
        {
            this.StructID = 2013;
            this.ProductID = "SmartDesigner";
            this.StructName = "Comm_SW_DownloadStart";
            this.StructDescription = "";
            this.Version = 1;
            this._SendType = _HWNO;
            this._LogClear = _AllDataDelFlag;
        }
        #endregion

        #region Property
        private Byte _SendType = 0;
        /// <summary>
        /// 다운로드 전송 종류를 지정합니다.
        /// </summary>
        [System.ComponentModel.Category(@"")]
        [System.ComponentModel.Description(@"다운로드 전송 종류를 지정합니다.")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoBuf.ProtoMember(1, IsRequired = true)]
        public Byte SendType
        {
            get
            {
                return this._SendType;
            }
            set
            {
                // Any byte from 0 to 255 is accepted; no value is checked.
                if (this._SendType != value)
                {
                    this._SendType = value;
                }

            }
        }
        /// <summary>
        /// False by default and after InitProperty; with IsRequired, protobuf-net still writes
        /// false.
        /// </summary>
        private Boolean _LogClear = false;
        [System.ComponentModel.Category(@"")]
        [System.ComponentModel.Description(@"")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoBuf.ProtoMember(2, IsRequired = true)]
        public Boolean LogClear
        {
            get
            {
                return this._LogClear;
            }
            set
            {
                if (this._LogClear != value)
                {
                    this._LogClear = value;
                }

            }
        }
        #endregion
        #region Method

        /// <summary>
        /// Returns both fields to their initializer values before calling ClearChanged.
        /// </summary>
        public override void InitProperty()
        {
            this._SendType = 0;
            this._LogClear = false;
            this.ClearChanged();
        }

        protected override void MakeProperty()
        {
            // The typeof argument must remain this class for AllProperty to hold SendType and
            // LogClear.
            this.AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(Comm_SW_DownloadStart));
        }

        #endregion
    }
}
