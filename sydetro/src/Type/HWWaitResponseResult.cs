/*
 * HWWaitResponseResult holds data for one request that expects a reply. It keeps the send-side
 * fields, the reply fields, a timeout, an elapsed TimeSpan and an AutoResetEvent created
 * unsignaled, so a waiter blocks until Set is called.
 */
using System;
using sydetro.Base.Socket;
using sydetro.Type;
using System.Threading;

namespace sydetro.Type
{
    public class HWWaitResponseResult
    {
        public bool isSuccess = false;
        public bool isSendSuccess = false;
        public bool isReceiveSuccess = false;
        public string ErrorMessage = "";
        public ushort SendDest;
        public int SendOperationNo;
        public ushort SendCode;
        public HWPACKET SendPacket;
        public DateTime SendTime;
        /// <summary>
        /// Each Set releases one waiting thread, and the event then resets itself.
        /// </summary>
        public AutoResetEvent Event = new AutoResetEvent(false);

        public ushort[] ResponseTargetCode;
        public ushort ResponseCode;
        public HWPACKET ResponsePacket;
        public DateTime ResponseTime;
        public int TimeOutSeconds;

        public TimeSpan Times;
    }
}
