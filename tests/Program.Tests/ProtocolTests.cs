using sydetro;
using sydetro.Type;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// Round trips for sydetro structs: copying with CopyHwCommStruct, and ToBytes followed by
    /// FromBytes into a fresh instance.
    /// </summary>
    public class HwCommStructTests
    {
        /// <summary>
        /// Each field gets its own value, so a field that a copy or a read drops or swaps shows up
        /// in the comparison.
        /// </summary>
        static BD_CharData Sample()
        {
            return new BD_CharData { DataType = BD_CharDataType.MultiLanguage, VectorTableKey = 7, VetorTableIndexKey = 3, StaticText = "Lamp 1" };
        }

        [Fact]
        public void CopyHwCommStructGivesAnEqualSeparateObject()
        {
            var lSource = Sample();
            var lCopy = iasm.Convert.CopyHwCommStruct(lSource);
            // The copy must be a new instance. Equal fields alone would also pass if the source
            // itself were returned.
            Assert.NotSame(lSource, lCopy);
            // Comparing the four fields as one object array checks them all in a single assertion
            // and shows every value on failure.
            Assert.Equal(new object[] { BD_CharDataType.MultiLanguage, 7, 3, "Lamp 1" }, new object[] { lCopy.DataType, lCopy.VectorTableKey, lCopy.VetorTableIndexKey, lCopy.StaticText });
        }

        [Fact]
        public void StructBytesReadBackIntoANewStruct()
        {
            var lBytes = Sample().ToBytes(CommWorkMode.FullMode);
            Assert.True(lBytes.isSuccess);
            var lRead = new BD_CharData();
            // FromBytes fills an instance that already exists. Its success flag is checked before
            // the fields are.
            Assert.True(lRead.FromBytes(CommWorkMode.FullMode, lBytes.Result).isSuccess);
            Assert.Equal(new object[] { BD_CharDataType.MultiLanguage, 7, 3, "Lamp 1" }, new object[] { lRead.DataType, lRead.VectorTableKey, lRead.VetorTableIndexKey, lRead.StaticText });
        }

        [Fact]
        public void StructWithAListOfStructsReadsBack()
        {
            // One nested item is enough to check that the list count and the item's own fields
            // both survive the byte round trip.
            var lSource = new BD_ResourceItem { Lang = "ko" };
            lSource.Items.Add(new BD_ResourceItemSub { RowIndex = 2, VectorValue = "On" });
            var lBytes = lSource.ToBytes(CommWorkMode.FullMode);
            Assert.True(lBytes.isSuccess);
            var lRead = new BD_ResourceItem();
            Assert.True(lRead.FromBytes(CommWorkMode.FullMode, lBytes.Result).isSuccess);
            Assert.Equal(new object[] { "ko", 1, 2, "On" }, new object[] { lRead.Lang, lRead.Items.Count, lRead.Items[0].RowIndex, lRead.Items[0].VectorValue });
        }
    }

    public class HwCommTests
    {
        static HwComm Comm(int aPacketType)
        {
            // The tests below read results straight after AddBuffering with no wait, which relies
            // on ReceiveUseTask being false.
            var lComm = new HwComm("", CommHandlerType.UDPCOMM) { ReceiveUseTask = false };
            // With UseCommDefine off, the PACKETTYPE set on this instance applies rather than the
            // shared COMMDEFINE one that UploadTests sets.
            lComm.Config.UseCommDefine = false;
            lComm.Config.PACKETTYPE = aPacketType;
            return lComm;
        }

        [Fact]
        public void AWholeType5PacketIsCutFromTheBuffer()
        {
            var lComm = Comm(5);
            var lFrame = lComm.pHand.EnCodePacket(108, new byte[] { 1, 2, 3 }, 0);
            int lPos = 0;
            var lGot = lComm.pHand.GetPacketBytes(lFrame, ref lPos, lFrame.Length);
            Assert.Equal(lFrame, lGot.Packet);
            // The position must end at the frame's length, so the whole frame is consumed and
            // nothing is left in the buffer.
            Assert.Equal(lFrame.Length, lPos);
        }

        [Fact]
        public void AType7TextFrameDecodesEveryDataByte()
        {
            var lComm = Comm(7);
            // A code wider than one byte (0x123) is encoded and then decoded. All three data bytes
            // must come back.
            var lPacket = lComm.pHand.DeCodePacket(lComm.pHand.EnCodePacket(0x123, new byte[] { 1, 2, 3 }, 0), true);
            Assert.Equal(new byte[] { 1, 2, 3 }, lPacket.Data.Byte);
        }

        [Fact]
        public void AFrameAfterAnAckByteInTheSameChunkIsParsed()
        {
            var lComm = Comm(4);
            byte[] lGot = null;
            lComm.OnReceivePacket += (s, e) => { if (e.isSuccess == PacketReceiveFlag.Success) lGot = e.Packet.Data.Byte; };
            var lFrame = lComm.pHand.EnCodePacket(108, new byte[] { 1, 2, 3 }, 0);
            var lChunk = new byte[lFrame.Length + 1];
            // A lone ACK byte (0x06) comes ahead of the frame in the same chunk. The frame after
            // it must still be found and raised.
            lChunk[0] = 0x06;
            System.Array.Copy(lFrame, 0, lChunk, 1, lFrame.Length);
            lComm.AddBuffering(lChunk);
            Assert.Equal(new byte[] { 1, 2, 3 }, lGot);
        }

        [Fact]
        public void ARestoredCloneIsTheRecordEvenAfterSaveTempData()
        {
            var lRecord = new BD_ResourceItem { Lang = "ko" };
            lRecord.Items.Add(new BD_ResourceItemSub { RowIndex = 2, VectorValue = "On" });
            // The clone is taken first. The SaveTempData call between clone and restore must not
            // change what SaveTempRestoreClone returns.
            lRecord.SaveTempDataClone();
            lRecord.SaveTempData();
            var lClone = (BD_ResourceItem)lRecord.SaveTempRestoreClone();
            Assert.Equal(new object[] { "ko", 1 }, new object[] { lClone.Lang, lClone.Items.Count });
        }
    }
}
