/*
 * Event-argument and result types for socket communication: one carries a PACKET to be sent, one
 * asks a handler for a network message form, and one holds a client's authentication outcome.
 * NeedNetMessageFormEventArgs works in two modes chosen by its constructor, and isCreate tells the
 * handler which set of fields is filled.
 */
using System;
using System.Collections.Generic;
using sydetro.Type;

namespace sydetro.Base.Socket
{
    public class OnSendClientEventArgs : EventArgs
    {
        public PACKET Packet = new PACKET();

        public OnSendClientEventArgs()
        {
        }

        public OnSendClientEventArgs(PACKET packet)
        {
            Packet = packet;
        }
    }

    public class NeedNetMessageFormEventArgs : EventArgs
    {
        /// <summary>
        /// True only when the object is built by the client-details constructor. The other two
        /// constructors leave it false, and then resultForm and Message are the fields that matter.
        /// </summary>
        public bool isCreate = false;
        public FrmNetMessage resultForm = null;

        public SocketClient Client = null;
        public string Title = "";
        public string Desc = "";
        public string PRODUCTID = "";
        public string CLIENTID = "";
        public string CLIENTNAME = "";
        public string MY_CLIENTNAME = "";
        public string Message = "";

        public int agb = 0;


        public NeedNetMessageFormEventArgs()
        {
        }

        public NeedNetMessageFormEventArgs(FrmNetMessage _resultForm, string _Message, int _agb)
        {
            isCreate = false;
            resultForm = _resultForm;
            Message = _Message;
            agb = _agb;
        }

        /// <summary>
        /// Fills the fields needed to build a new form, so resultForm stays null and Message stays
        /// empty.
        /// </summary>
        public NeedNetMessageFormEventArgs(SocketClient _Client, string _Title, string _Desc,
            string _PRODUCTID, string _CLIENTID, string _CLIENTNAME, string _MY_CLIENTNAME)
        {
            isCreate = true;
            Client = _Client;
            Title = _Title;
            Desc = _Desc;
            PRODUCTID = _PRODUCTID;
            CLIENTID = _CLIENTID;
            CLIENTNAME = _CLIENTNAME;
            MY_CLIENTNAME = _MY_CLIENTNAME;
        }

    }

    public class ClintAuthResult
    {
        public AuthResultCode ResultCode;
        public string Message;
        public ComputerInfoData InUserData;
        public List<NameValue> MoreData = new List<NameValue>();
        public List<NameBytes> MoreBytes = new List<NameBytes>();
    }

}
