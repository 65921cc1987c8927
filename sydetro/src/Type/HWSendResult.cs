/*
 * HWSendResult records the outcome of one send: whether it succeeded, an error message, the bytes
 * sent, the packet as an HWPACKET value, a timeout value and the send time. It is a class, so it
 * is passed by reference, while the packet it holds is a struct that is copied on every read of
 * SendPacket.
 */
using System;
using System.ComponentModel;
using sydetro.Base.Socket;
using sydetro.Type;
namespace sydetro.Type
{
    public class HWSendResult
    {
        bool _isSuccess;
        /// <summary>
        /// Starts empty rather than null, so callers can read ErrorMessage before any failure is
        /// recorded.
        /// </summary>
        string _ErrorMessage = "";
        byte[] _SendByte;
        /// <summary>
        /// A public field beside the SendPacket property: C# does not allow assigning a member of
        /// the copy a property getter returns, so in-place changes such as _SendPacket.Code = 5
        /// have to go through this field.
        /// </summary>
        public HWPACKET _SendPacket;

        int _dwTimeout = 0;
        DateTime _SendTime;


        [Description("타임아웃")]
        [Category("IASM")]
        [Browsable(true)]
        public int dwTimeout
        {
            get
            {
                return _dwTimeout;
            }
            set
            {
                if (_dwTimeout != value)
                {
                    _dwTimeout = value;
                }
            }
        }



        [Description("설명")]
        [Category("IASM")]
        [Browsable(true)]
        public bool isSuccess
        {
            get
            {
                return _isSuccess;
            }
            set
            {
                if (_isSuccess != value)
                {
                    _isSuccess = value;
                }
            }
        }

        [Description("설명")]
        [Category("IASM")]
        [Browsable(true)]
        public string ErrorMessage
        {
            get
            {
                return _ErrorMessage;
            }
            set
            {
                if (_ErrorMessage != value)
                {
                    _ErrorMessage = value;
                }
            }
        }



        [Description("설명")]
        [Category("IASM")]
        [Browsable(true)]
        public byte[] SendByte
        {
            get
            {
                return _SendByte;
            }
            set
            {
                if (_SendByte != value)
                {
                    _SendByte = value;
                }
            }
        }


        [Description("설명")]
        [Category("IASM")]
        [Browsable(true)]
        public HWPACKET SendPacket
        {
            get
            {
                return _SendPacket;
            }
            set
            {
                // There is no equality guard here because HWPACKET defines no == or != operator;
                // the whole struct is copied in on each set.
                _SendPacket = value;
            }
        }


        /// <summary>
        /// Holds DateTime.MinValue until it is set.
        /// </summary>
        [Description("설명")]
        [Category("IASM")]
        [Browsable(true)]
        public DateTime SendTime
        {
            get
            {
                return _SendTime;
            }
            set
            {
                if (_SendTime != value)
                {
                    _SendTime = value;
                }
            }
        }

    }

}
