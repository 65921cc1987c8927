using LibrarySolution;
using sydetro;
using sydetro.DB;
using sydetro.Type;
using Xunit;

namespace Program.Tests
{
    public class CommEnumTests
    {
        [Fact]
        public void ANewProjectSendsOverSerialAndFailsWithNoPortOpen()
        {
            // MainWindow.19 and FrmDownload pick SERIALCOMM when the option reads Serial, UDPCOMM for Ethernet/UDP
            var lOption = new CommunicationOption();
            // A new option defaults to Serial.
            Assert.True(lOption.CommType == CommOptionTypes.Serial);
            lOption.CommType = CommOptionTypes.Ethernet;
            // Setting Ethernet reads back as UDP, so both names compare equal.
            Assert.True(lOption.CommType == CommOptionTypes.UDP);

            var lSerial = new HwComm("", CommHandlerType.SERIALCOMM);   // as MainWindow.9 builds it
            // With no port open, Send returns a failure with a message instead of throwing.
            var lResult = lSerial.Send(10, new byte[] { 1, 2 }, 1, 100);
            Assert.False(lResult.isSuccess);
            Assert.NotEqual("", lResult.ErrorMessage);
        }

        [Fact]
        public void AnSQLiteConnectionStringPicksTheSQLiteType()
        {
            var lDb = new CSQLite();
            Assert.True(lDb.OpenDataBase("Data Source=:memory:;Version=3;", false));
            // Opening the database sets the shared DBType.
            Assert.True(ixlaVel.DBType == DataBaseType.SQLLite3);
            lDb.CloseDataBase();
        }
    }
}
