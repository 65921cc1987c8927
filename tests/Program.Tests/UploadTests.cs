using sydetro.Type;
using Xunit;

namespace Program.Tests
{
    public class UploadTests
    {
        [Fact]
        public void AFileBlockFromThePanelReachesTheUploadDialogsHandler()
        {
            // MainWindow.19 hands SW_COMMAND_ACKNAK events to FrmUpload, which keeps code-108 blocks
            COMMDEFINE.CommCommandEventArgs lBlock = null;
            System.EventHandler<COMMDEFINE.CommCommandEventArgs> lHandler = (s, e) => { if (e.CommandType == HwCommType.SW_COMMAND_ACKNAK) lBlock = e; };
            // A shared static setting, 4 as in HwCommTests' Comm(4). The HwComm below leaves
            // UseCommDefine as it is.
            COMMDEFINE.PACKETTYPE = 4;   // as MainWindow.COMMINIT
            // The handler is on a static event, so the finally block removes it before other tests
            // run.
            COMMDEFINE.CommCommandEvent += lHandler;
            try
            {
                var lUdp = new HwComm("", CommHandlerType.UDPCOMM) { ReceiveUseTask = false };
                lUdp.AddBuffering(lUdp.pHand.EnCodePacket(108, new byte[] { 1, 2, 3 }, 0));
                Assert.NotNull(lBlock);
                Assert.Equal(new ushort[] { 108 }, lBlock.ReceiveCommCode);
                // OperationNo 0 is the value given as EnCodePacket's last argument.
                Assert.Equal(0, lBlock.ResponsedPacket.OperationNo);
                Assert.Equal(new byte[] { 1, 2, 3 }, lBlock.ResponsedPacket.Data.Byte);
            }
            finally
            {
                COMMDEFINE.CommCommandEvent -= lHandler;
            }
        }
    }
}
