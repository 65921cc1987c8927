/*
 * Integration tests that start a real socket server on a loopback port and drive a real client
 * against it. They cover a login with one request and reply, a refused login, file transfers in
 * both directions, and the splitting and joining of packets. Each test starts its own server on a
 * fresh port and tears the client and server down in a finally block, so a failed assert does not
 * leave a listener bound for later tests.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using sydetro.Base.Socket;
using Xunit;

namespace Program.Tests
{
    public class SocketServerClientTests
    {
        const ushort Request = 1000, Response = 1001;

        /// <summary>
        /// Binds to port 0 so the OS picks an unused port, then releases it so the server can bind
        /// it. Nothing holds the port between Stop and the server's start.
        /// </summary>
        static int FreePort()
        {
            var lListener = new TcpListener(IPAddress.Loopback, 0);
            lListener.Start();
            int lPort = ((IPEndPoint)lListener.LocalEndpoint).Port;
            lListener.Stop();
            return lPort;
        }

        static SocketServer StartServer(out int aPort)
        {
            var lServer = new SocketServer();
            aPort = FreePort();
            // The second argument is false here and true in Transfer, the only test that also does
            // file transfers.
            var lStart = lServer.StartServer(aPort, false);
            // Puts the server's exception text in the failure message so a bind error shows why.
            Assert.True(lStart.isSuccess, lStart.ExceptionMessage);
            return lServer;
        }

        [Fact]
        public void ClientLogsInAndTheServerAnswersItsRequest()
        {
            var lServer = StartServer(out int lPort);
            var lClient = new SocketClient();
            try
            {
                string lLoggedIn = null;
                // Records the client ID from the login request so the test can check which login
                // the server saw.
                lServer.ClientConnectAuth += (s, e) => lLoggedIn = e.RequestInfo.ClientID;
                lServer.OnReceiveServer += (s, e) =>
                {
                    // Answers only the request code. It echoes the packet's OperationNo so the
                    // client's SendWaitResponse can pair the reply with its request.
                    if (e.Packet.Code == Request)
                        lServer.Send(e.Client, Response, "pong:" + e.Packet.Data.StringArray[0], null, e.Packet.OperationNo);
                };
                lClient.Connect("127.0.0.1", lPort, "FenbemexSw", "panel1", "pw", "Panel", "Company", "", false);
                // WAIT_Connect is signalled by the client. The test waits on it before checking
                // isConnected, so the checks don't race the handshake.
                Assert.True(lClient.DATA.WAIT_Connect.WaitOne(5000));
                Assert.True(lClient.DATA.isConnected);
                Assert.Equal("panel1", lLoggedIn);
                Assert.NotNull(lServer.SearchClient("FenbemexSw", "panel1"));

                // Sends "ping" under Request and blocks until a Response packet arrives or the
                // wait of 5 runs out; the handler above turns it into "pong:ping".
                var lAnswer = lClient.Manager.SendWaitResponse(Request, Response, new[] { "ping" }, null, 5);
                Assert.True(lAnswer.isSuccess, lAnswer.ErrorMessage);
                Assert.Equal("pong:ping", lAnswer.ResponsePacket.Data.String);
            }
            finally
            {
                lClient.DisConnect();
                lServer.StopServer();
            }
        }

        [Fact]
        public void RefusedLoginEndsInAConnectErrorAndTheServerDropsTheClient()
        {
            var lServer = StartServer(out int lPort);
            var lClient = new SocketClient();
            try
            {
                // Rejects every login with a fail code and a message. The test expects the client
                // to see this as AUTH_COMM_FAIL carrying the same message.
                lServer.ClientConnectAuth += (s, e) => { e.ResultCode = AuthResultCode.AUTH_NONE_FAIL; e.ResultMessage = "unknown panel"; };
                ConnectErrorEventArgs lError = null;
                // Signalled from the client's error event, which runs off the test thread, so the
                // asserts wait for it instead of polling.
                var lDone = new ManualResetEvent(false);
                lClient.OnConnectError += (s, e) => { lError = e; lDone.Set(); };
                lClient.Connect("127.0.0.1", lPort, "FenbemexSw", "panel1", "pw", "Panel", "Company", "", false);
                Assert.True(lDone.WaitOne(5000));
                Assert.Equal(ConnectErrorCode.AUTH_COMM_FAIL, lError.Code);
                Assert.Equal("unknown panel", lError.Message);
                Assert.False(lClient.DATA.isConnected);
                // A refused client must not stay in the server's client list.
                Assert.Null(lServer.SearchClient("FenbemexSw", "panel1"));
            }
            finally
            {
                lClient.DisConnect();
                lServer.StopServer();
            }
        }

        /// <summary>Runs one transfer through a file server in this process and returns its result once it finishes.</summary>
        static FileTransResult Transfer(FileSendDirection aDirection, string aFileName, string aRemoteFile, long aFileSize)
        {
            var lServer = new SocketServer();
            int lPort = FreePort();
            Assert.True(lServer.StartServer(lPort, true).isSuccess);
            var lClient = new SocketClient();
            try
            {
                lClient.Connect("127.0.0.1", lPort, "FenbemexSw", "panel1", "pw", "Panel", "Company", "", false);
                Assert.True(lClient.DATA.WAIT_Connect.WaitOne(5000));
                // Points the client's file transfer at the port after the command port.
                lClient.Manager.ServerFileListenPort = lPort + 1;
                var lInfo = new FileTransResult { SendDir = aDirection, FileName = aFileName, RemoteFile = aRemoteFile, FileSize = aFileSize, FileNo = "1", FileRndNo = "1", PID = "FenbemexSw", UID = "panel1" };
                // Runs the client side of the transfer on a background thread so a stuck transfer
                // cannot keep the test process alive. The outcome lands in lInfo, which is
                // signalled through FinishEvent.
                new Thread(new SocketFileThread { parent = lClient.Manager, info = lInfo }.ClientThread) { IsBackground = true }.Start();
                Assert.True(lInfo.FinishEvent.WaitOne(5000));
                return lInfo;
            }
            finally
            {
                lClient.DisConnect();
                lServer.StopServer();
            }
        }

        [Theory]
        [InlineData(FileSendDirection.ClientToServer)]
        [InlineData(FileSendDirection.ServerToClient)]
        public void AnEmptyFileCrossesEitherWayWithoutHanging(FileSendDirection aDirection)
        {
            // The source sits inside the folder from a default server config, so the server
            // accepts the path. A zero-length file checks that an empty transfer still finishes
            // and signals.
            string lSource = Path.Combine(new SocketServerConfig().FileFolder, Path.GetRandomFileName()), lTarget = lSource + ".out";
            try
            {
                File.WriteAllText(lSource, "");
                Assert.Null(Transfer(aDirection, lSource, lTarget, 0).ErrorCode);
            }
            finally
            {
                File.Delete(lSource);
                File.Delete(lTarget);
            }
        }

        [Theory]
        [InlineData(FileSendDirection.ClientToServer)]
        [InlineData(FileSendDirection.ServerToClient)]
        public void TheServerRefusesAFileOutsideItsFolder(FileSendDirection aDirection)
        {
            // A temp file lies outside the server's folder. Both directions must report an
            // ErrorCode and write no target file.
            string lSource = Path.GetTempFileName(), lTarget = lSource + ".out";
            try
            {
                File.WriteAllText(lSource, "data");
                Assert.NotNull(Transfer(aDirection, lSource, lTarget, 4).ErrorCode);
                Assert.False(File.Exists(lTarget));
            }
            finally
            {
                File.Delete(lSource);
                File.Delete(lTarget);
            }
        }

        [Fact]
        public void APacketSplitOverTwoReadsIsJoinedAndTwoPacketsInOneReadAreParted()
        {
            var lClient = new SocketClient();
            var lReceived = new List<string>();
            lClient.OnReceiveClient += (s, e) => lReceived.Add(e.Packet.Code + ":" + e.Packet.Data.String);
            // A 3000-character body makes the first packet long enough to cut in the middle of its
            // data. The numbers 1 and 2 are the operation numbers.
            var lFirst = lClient.Manager.pHandler.EnCodePacket(Request, new string('a', 3000), null, 1);
            var lSecond = lClient.Manager.pHandler.EnCodePacket(Response, "b", null, 2);
            var lStream = lFirst.Concat(lSecond).ToArray();
            // The cut falls inside the first packet. The first read then holds no complete packet,
            // and the second holds the rest of the first packet plus all of the second.
            int lCut = lFirst.Length / 2;
            lClient.Manager.ReceiveBytes(lStream.Take(lCut).ToArray(), lCut);
            // No event may fire until the first packet is complete.
            Assert.Empty(lReceived);
            lClient.Manager.ReceiveBytes(lStream.Skip(lCut).ToArray(), lStream.Length - lCut);
            // Both packets must arrive whole and in the order they were sent.
            Assert.Equal(new[] { Request + ":" + new string('a', 3000), Response + ":b" }, lReceived);
        }
    }
}
