/*
 * Declares a protobuf-marked enum of transfer channels, including TCP and UDP servers and clients,
 * FTP, file saving and several send modes. Some names are aliases that share the server and client
 * values.
 */
using System;
using System.Net.Sockets;

using ProtoBuf;

namespace sydetro.Type
{
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    [Flags]
    public enum TransferType
    {
        [ProtoEnum]
        NoTransfer = 0,
        [ProtoEnum]
        TCP_Server = 1,
        [ProtoEnum]
        UDP_Server = 2,
        [ProtoEnum]
        TCP_Client = 10,
        [ProtoEnum]
        UDP_Client = 11,
        [ProtoEnum]
        FTP = 30,
        [ProtoEnum]
        FileSave = 35,
        /// <summary>
        /// From BigDataSend onward, members carry no [ProtoEnum] attribute, unlike those above.
        /// </summary>
        BigDataSend = 36,
        DataTransfer = 37,
        /// <summary>
        /// These five aliases equal TCP_Server (1) or TCP_Client (10), so ToString on 1 or 10 may
        /// return any of the matching names.
        /// </summary>
        LinkProgram = TCP_Server,
        PoolingServerSend = TCP_Client,
        ProductSend = TCP_Server,
        SEND = TCP_Client,
        STClient = TCP_Client,
        /// <summary>
        /// STLocalSR (43) and XMLFolderUp (44) leave 38–42 unused.
        /// </summary>
        STLocalSR = 43,
        XMLFolderUp = 44
    }   
}
