using System.IO;
using System.Net;
using System.Net.Sockets;
using sydetro.Base.Socket;
using sydetro.DB;
using sydetro.Win.Forms;
using sydetro.Win.Tool.UI;
using Xunit;

namespace Program.Tests
{
    public class FaultTests
    {
        // As TextBoxEx's name/value array input does: the list is edited, OK, then opened again with its own result.
        [Fact]
        public void NameValueListOpensAgainWithItsOwnResult()
        {
            // Items are separated by CRLF, and each name and value by "||".
            var lForm = new FrmNameValueListAdmin("Name/Value", "", "Name", "Value", "Speed||100\r\nTemp||25");
            // Find with true also searches nested controls for the one named "nvAdmin".
            var lResult = ((NameValueListAdmin)lForm.Controls.Find("nvAdmin", true)[0]).GetResultString();
            lForm.Dispose();
            // The result must equal the input exactly so it can be passed back in.
            Assert.Equal("Speed||100\r\nTemp||25", lResult);
            // Opening again with that result must not throw.
            new FrmNameValueListAdmin("Name/Value", "", "Name", "Value", lResult).Dispose();
        }

        [Fact]
        public void SQLiteCreateDataBaseReportsTheFileItMade()
        {
            var lFile = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".db");
            Assert.True(new CSQLite().CreateDataBase(lFile));
            Assert.True(File.Exists(lFile));
            File.Delete(lFile);
        }

        // A raw peer that never logs in gets no answer: the server drops it.
        [Fact]
        public void ServerDropsAPeerThatSendsWithoutLogin()
        {
            var lServer = new SocketServer();
            // Port 0 lets the OS pick a free port. The listener is stopped so the server can bind
            // that port.
            var lListener = new TcpListener(IPAddress.Loopback, 0);
            lListener.Start();
            int lPort = ((IPEndPoint)lListener.LocalEndpoint).Port;
            lListener.Stop();
            Assert.True(lServer.StartServer(lPort, false).isSuccess);
            // The handler answers any packet that reaches it, so a reply would show that the
            // unlogged peer was served.
            lServer.OnReceiveServer += (s, e) => lServer.Send(e.Client, 1001, "pong", null, e.Packet.OperationNo);
            try
            {
                using (var lPeer = new TcpClient("127.0.0.1", lPort))
                {
                    var lStream = lPeer.GetStream();
                    // The 5-second read limit makes a silent but open connection fail instead of
                    // hang.
                    lStream.ReadTimeout = 5000;
                    // The packet is encoded with a client's handler, and no login is sent first.
                    var lPacket = new SocketClient().Manager.pHandler.EnCodePacket(1000, "ping", null, 1);
                    lStream.Write(lPacket, 0, lPacket.Length);
                    // A read of 0 bytes means the server closed the connection without sending
                    // anything.
                    Assert.Equal(0, lStream.Read(new byte[4096], 0, 4096));
                }
            }
            finally
            {
                lServer.StopServer();
            }
        }
    }
}
