/*
 * Sends UDP broadcasts on active network interfaces and listens for datagrams on the next port up.
 * Start stores the port, closes any earlier receiver and binds a new one to port + 1.
 * StartListening posts an asynchronous receive, and ReceiveData completes it, raises
 * ReceiveResponse with the sender's address and bytes, and posts the next receive, so receives run
 * one after another. Send targets the stored port on each subnet's broadcast address, which
 * getBroadcastIP computes from the addresses GetInetAddress lists. Stop closes and nulls the
 * shared udpReceive field, which ends the receive chain.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace sydetro.Base.Extension
{
    public class UDPBroadcast
    {

        public class ReceiveResponseArgs : EventArgs
        {
            public string IP;
            public byte[] ReceiveBytes;

            public ReceiveResponseArgs(string _IP, byte[] _ReceiveBytes)
            {
                IP = _IP;
                ReceiveBytes = _ReceiveBytes;

                // Each args object writes the sender's address to the console when constructed.
                Console.WriteLine(IP);
            }
        }

        public event EventHandler<ReceiveResponseArgs> ReceiveResponse;
        public void OnReceiveResponse(ReceiveResponseArgs e)
        {
            if (ReceiveResponse != null)
                ReceiveResponse(this, e);
        }

        // Receive
        private UdpClient udpReceive = null;
        /// <summary>
        /// This is the port broadcasts go to. The receiver binds to this value plus one, so with
        /// 15000 it listens on 15001.
        /// </summary>
        private int PORT_NUMBER = 15000;
        private bool isServerStop = true;
        private bool useALLMask = true;

        public UDPBroadcast()
        {
        }
        public bool Start(int _PORT_NUMBER)
        {
            bool bRet = false;
            PORT_NUMBER = _PORT_NUMBER;
            // Closing any earlier receiver first lets Start be called again with a new port.
            Stop();
            try
            {
                udpReceive = new UdpClient(PORT_NUMBER + 1);
                udpReceive.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                StartListening();
                bRet = true;
            }
            catch
            {
            }
            // Any failure while binding or arming is swallowed and shows only as a false return.
            return bRet;
        }
        public void Stop()
        {
            isServerStop = true;
            try
            {
                if (udpReceive != null)
                {
                    udpReceive.Close();
                    // Nulling the field makes ReceiveData return without re-arming.
                    udpReceive = null;
                }
            }
            catch { }
        }
        private void StartListening()
        {
            if (udpReceive == null) return;

            try {
                IAsyncResult ar_ = udpReceive.BeginReceive(ReceiveData, null);
            }
            catch (SocketException)
            {
            }
        }

        public void ReceiveData(IAsyncResult ar)
        {
            try
            {
                // Receives that complete after Stop see a null field and end here.
                if (udpReceive == null) return;
                IPEndPoint receiveIPGroup = new IPEndPoint(IPAddress.Any, 0);
                try
                {
                    byte[] receiveBytes = udpReceive.EndReceive(ar, ref receiveIPGroup);
                    OnReceiveResponse(new ReceiveResponseArgs(receiveIPGroup.Address.ToString(), receiveBytes));
                    // Listening is re-armed only after a successful EndReceive. If EndReceive or a
                    // handler throws, the inner catch swallows it and no further receive is posted
                    // until Start runs again.
                    StartListening();
                }
                catch { }
            }
            catch (SocketException)
            {
            }
        }

        public void Send(string message)
        {
            // Code to send packet over subnet broadcast IPAddress

            byte[] sendBytess = System.Text.Encoding.UTF8.GetBytes(message);
            Send(sendBytess);

        }

        public void Send(byte[] bytes)
        {
            // Code to send packet over subnet broadcast IPAddress
            var hosts = GetInetAddress();
            for (var i = 0; i < hosts.Length; ++i)
            {
                var host = hosts[i];
                var bcast = getBroadcastIP(host.Item1, host.Item2);
                var endpoint = new IPEndPoint(bcast, PORT_NUMBER);
                try
                {  // SEND PACKET
                    // A separate client is created, used once and closed for each address, so a
                    // SocketException on one does not stop sends to the others.
                    UdpClient udpSend = new UdpClient();
                    udpSend.EnableBroadcast = true;
                    udpSend.Send(bytes, bytes.Length, endpoint);
                    udpSend.Close();
                }
                catch (SocketException)
                {
                }
            }
        }
        public Tuple<IPAddress, IPAddress>[] GetInetAddress()
        {
            var list = new List<Tuple<IPAddress, IPAddress>>();
            var nis = System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces();
            foreach (var ni in nis)
            {
                // Keeps interfaces that are up and are neither loopback nor of type value 53, and
                // lists every unicast address of each kept interface with its IPv4 mask.
                if (ni.NetworkInterfaceType != System.Net.NetworkInformation.NetworkInterfaceType.Loopback
                    && ni.OperationalStatus == System.Net.NetworkInformation.OperationalStatus.Up
                    && ni.NetworkInterfaceType != (System.Net.NetworkInformation.NetworkInterfaceType)53)
                {
                    foreach (var ip in ni.GetIPProperties().UnicastAddresses)
                    {
                        list.Add(Tuple.Create(ip.Address, ip.IPv4Mask));
                    }
                }
            }
            return list.ToArray();
        }

        public IPAddress getBroadcastIP(IPAddress hostIP, IPAddress maskIP)
        {
            if (maskIP == null || hostIP == null) return null;
            var maskedIP = new byte[4];
            var ip = new byte[4];
            for (var i = 0; i < 4; ++i)
            {
                maskedIP[i] = (byte)~maskIP.GetAddressBytes().ElementAt(i);
                ip[i] = (byte)(hostIP.GetAddressBytes().ElementAt(i) | maskedIP[i]);
            }
            return new IPAddress(ip);
        }

    }

}
