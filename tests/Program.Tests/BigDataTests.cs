/*
 * Tests for the big data store and its outgoing message handler. Memory is saved to a file and
 * restored, a reading is processed when the store setting lacks blocks, the key pre-check runs
 * again after a pass that threw, a failed send still writes its save-path copy, and a group value
 * with a missing link leaves no bytes behind. The tests share static state in BD_DEFINE: the key
 * table, the program settings, SystemInfo and PacketCONF. For that reason each test sets what it
 * reads, and several clear it again at the end. AddKey registers a key, Receive pushes a value
 * into live and recent memory, and Values reads both back in one array for comparison.
 */
using System;
using System.IO;
using System.Linq;
using sydetro;
using sydetro.Base.Extension;
using sydetro.Type;
using Xunit;

namespace Program.Tests
{
    // The big data store's memory file: values put in live and recent memory as CBigData.ProcessBDData
    // puts them, saved by SaveMemoryData and restored by LoadMemoryData (as CBigData starts up).
    public class BigDataTests
    {
        /// <summary>
        /// Builds a KeyInfo and one version-1 KeySetting that point at each other (setting.info and
        /// info.Settings[1]), then registers the info in the global key table under the key. Tests
        /// clear that table before adding, so the same key can be added in every test.
        /// </summary>
        static KeySetting AddKey(string aKey, PointDataType aType)
        {
            var lInfo = new KeyInfo { UKey = aKey, Version = 1 };
            var lSetting = new KeySetting { UKey = aKey, Version = 1, DataType = aType, info = lInfo };
            lInfo.Settings.Add(1, lSetting);
            BD_DEFINE.ALL_KEYINFO.Add(aKey, lInfo);
            return lSetting;
        }

        // A value as it arrives: its bytes read through the key's setting.
        static void Receive(KeySetting aSetting, int aValue, DateTime aTime)
        {
            // Writes the int into one byte buffer and reads those bytes back through the setting,
            // so the item has the shape of a value read for that key's data type.
            var lBytes = new ByteControl(false, true, false);
            lBytes.Add(aValue);
            var lData = BD_DEFINE.ReadBDData(new ByteControl(lBytes.ResultBytes, false, false), aSetting).Result;
            // The time is set after reading, with data time and creation time equal. Two calls at
            // lNow and lNow plus one second give two separate samples of the same key.
            lData.TimeData = new BDTimeInfo { DataTime = aTime, TimeCreate = aTime };
            BD_DEFINE.UpdateRealMemory(lData);
            BD_DEFINE.UpdateRecentMemory(lData, 60, 10);
        }

        /// <summary>
        /// Returns the live value first and then each recent value in list order; for example, {23,
        /// 21, 23} means live 23, then recent 21 and 23.
        /// </summary>
        static object[] Values(KeySetting aSetting)
        {
            return new object[] { aSetting.Real.Value }.Concat(aSetting.RecentList.Select(d => d.Value)).ToArray();
        }

        [Fact]
        public void MemorySavedToItsFileIsRestoredAfterItIsCleared()
        {
            BD_DEFINE.SystemInfo.useBDSystem = true;
            // The info file goes in a random folder under the temp path. The folder is created up
            // front so the save has somewhere to write.
            BD_DEFINE.SystemInfo.infoFile = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName(), "bd.info");
            Directory.CreateDirectory(Path.GetDirectoryName(BD_DEFINE.SystemInfo.infoFile));
            BD_DEFINE.ALL_KEYINFO.Clear();
            var lTemp = AddKey("PLANT.TEMP", PointDataType.dInt);
            var lSpeed = AddKey("PLANT.SPEED", PointDataType.dInt);
            var lNow = DateTime.Now;
            Receive(lTemp, 21, lNow);
            Receive(lTemp, 23, lNow.AddSeconds(1));
            Receive(lSpeed, 1500, lNow);
            // Two temperature readings, 21 then 23, leave 23 as the live value and both readings
            // in the recent list, the older one first.
            Assert.Equal(new object[] { 23, 21, 23 }, Values(lTemp));

            ixlaVel.BigData.SaveMemoryData(BD_FS_MODE.KeyData_RealAadRecent, 0, false);
            // Live memory, recent memory and each key's dead band pool are emptied while the key
            // table stays, so the values checked below can only come from the file just saved.
            BD_DEFINE.REAL_DATA.Clear();
            BD_DEFINE.RECENT_DATA.Clear();
            lTemp.DeadBandPool.Clear();
            lSpeed.DeadBandPool.Clear();
            var lResult = ixlaVel.BigData.LoadMemoryData(true, 0);

            Assert.True(lResult.isSuccess, lResult.Message);
            Assert.Equal(new object[] { 23, 21, 23 }, Values(lTemp));
            // Speed had one reading, so its live value and its single recent value are both 1500.
            Assert.Equal(new object[] { 1500, 1500 }, Values(lSpeed));

            // After the info file name is changed to one that was never written, the load reports
            // failure instead of success.
            BD_DEFINE.SystemInfo.infoFile += ".other";
            Assert.False(ixlaVel.BigData.LoadMemoryData(true, 0).isSuccess);
        }

        /// <summary>
        /// Makes "PGM" both the current program ID and the only program setting, with product
        /// "PLANT". Tests that use it clear ALL_PGM_SETTING when they finish.
        /// </summary>
        static BD_PGMSetting UsePgm()
        {
            var lPgm = new BD_PGMSetting { PgmID = "PGM", ProductID = "PLANT" };
            BD_DEFINE.SystemInfo.PGMID = "PGM";
            BD_DEFINE.ALL_PGM_SETTING.Clear();
            BD_DEFINE.ALL_PGM_SETTING.Add("PGM", lPgm);
            return lPgm;
        }

        [Fact]
        public void ReadingIsProcessedWhenTheStoreSettingLacksSettingBlocks()
        {
            // The program runs with UseNullValue, so a new store setting holds no setting blocks.
            COMMDEFINE.NullHandleMode = NullHandle.UseNullValue;
            var lStore = new DataStoreSetting();
            // The mode is put back right after the store setting is built, so objects made later
            // are created as usual.
            COMMDEFINE.NullHandleMode = NullHandle.AutoCreateInstance;
            lStore.RealSetting = new RealDataSetting { UseReal = true, Compress = new DataCompressorSetting() };
            lStore.HistorySetting = new HistoryDataSetting { UseHistory = true, Compress = new DataCompressorSetting() };
            UsePgm().ALLStoreSetting.Add("", lStore);
            BD_DEFINE.ALL_KEYINFO.Clear();
            var lTemp = AddKey("PLANT.TEMP", PointDataType.dInt);
            var lBytes = new ByteControl(false, true, false);
            lBytes.Add(21);
            var lData = BD_DEFINE.ReadBDData(new ByteControl(lBytes.ResultBytes, false, false), lTemp).Result;
            lData.TimeData = new BDTimeInfo { DataTime = DateTime.Now, TimeCreate = DateTime.Now };
            lData.comminfo = new BD_COMMINFO { HEADERMODE = BD_HEADERTYPE.SimSTEP };

            // No recent block, then no block at all.
            ixlaVel.BigData.ProcessBDData(lData, new GlobalBDProcess(), BDDataSaveMode.NONE, false, null);
            // The first pass has real and history blocks but no recent block, and it still sets
            // the live value to 21.
            Assert.Equal(21, lTemp.Real.Value);
            lStore.RealSetting = null;
            lStore.HistorySetting = null;
            var lProcess = new GlobalBDProcess();
            // The second pass has both blocks null; the same setting object must still be listed
            // in the process's AllKeys under its key.
            ixlaVel.BigData.ProcessBDData(lData, lProcess, BDDataSaveMode.NONE, false, null);
            Assert.Same(lTemp, lProcess.AllKeys["PLANT.TEMP"]);
            BD_DEFINE.ALL_PGM_SETTING.Clear();
        }

        [Fact]
        public void PoolingPassRunsAgainAfterAPassFails()
        {
            UsePgm().ALLStoreSetting.Add("", new DataStoreSetting());
            // A fresh list is assigned so that PreCheckKeys has a list to add packet settings to.
            BD_DEFINE.PacketCONF = new System.Collections.Generic.List<sydetro.Base.Socket.PacketConfig>();
            BD_DEFINE.ALL_KEYINFO.Clear();
            // A key with no setting for its version stops the pass with an exception.
            BD_DEFINE.ALL_KEYINFO.Add("PLANT.TEMP", new KeyInfo { UKey = "PLANT.TEMP", Version = 2 });
            // The info says version 2 but has no setting for that version, and the pass throws.
            Assert.ThrowsAny<Exception>(() => ixlaVel.BigData.PreCheckKeys());

            BD_DEFINE.ALL_KEYINFO.Clear();
            BD_DEFINE.PacketCONF.Clear();
            // With the key table cleared, the next pass completes and adds exactly one packet
            // setting, taken from the program's product ID "PLANT".
            ixlaVel.BigData.PreCheckKeys();
            Assert.Equal("PLANT", Assert.Single(BD_DEFINE.PacketCONF).ProductID);
            // PacketCONF and the program settings are reset so later tests do not see them.
            BD_DEFINE.PacketCONF = null;
            BD_DEFINE.ALL_PGM_SETTING.Clear();
        }

        [Fact]
        public void FailedSendStillWritesTheCopyToTheSavePath()
        {
            // The directory ends with a separator because SavePath is built by string
            // concatenation from it. Creating SavePath also creates this parent folder.
            string lDir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()) + Path.DirectorySeparatorChar;
            BD_DEFINE.SystemInfo.FilePoolDir = lDir;
            // A client setting whose client is not registered, so its send fails.
            var lSetting = new SendDataSetting { HashCode = "SEND", UseSend = TransferType.TCP_Client, ST_ServerAddr = "127.0.0.1", SavePath = lDir + "save" + Path.DirectorySeparatorChar };
            Directory.CreateDirectory(lSetting.SavePath);
            var lProcess = new GlobalBDProcess();
            // One send check, with a handler built on BD_HEADER2, is all TransferData is given to
            // send.
            lProcess.SendCheck.Add(new CheckSendData { config = lSetting, hand = new BDDataHanddler(false, new BD_HEADER2()) });

            ixlaVel.BigData.TransferData(lProcess, null, null, new string[0]);

            // Exactly one file named "FileSave!*.filepool" must be in the save path, written even
            // though the send failed.
            Assert.Single(Directory.GetFiles(lSetting.SavePath, "FileSave!*.filepool"));
        }
    }

    // A group value added to an outgoing message (BDDataHanddler), whose links are checked as they are written.
    public class BDDataHanddlerTests
    {
        [Fact]
        public void GroupWithAMissingLinkKeyLeavesNoBytesBehind()
        {
            var lTemp = new KeyInfo { UKey = "PLANT.TEMP", Version = 1 };
            lTemp.Settings.Add(1, new KeySetting { UKey = "PLANT.TEMP", Version = 1, DataType = PointDataType.dInt, info = lTemp });
            var lGroup = new KeySetting { UKey = "PLANT.GROUP", Version = 1, DataType = PointDataType.dGroupData };
            lGroup.LinkKeys.Add(new LinkOneKeyInfo("PLANT.TEMP"));
            lGroup.LinkKeys.Add(new LinkOneKeyInfo("PLANT.SPEED"));
            var lHandler = new BDDataHanddler(false, new BD_HEADER3());

            // The key list passed in holds only PLANT.TEMP, so the first link resolves and the
            // second, PLANT.SPEED, does not.
            var lResult = lHandler.AddData(lGroup, new object[] { 21, 1500 }, new System.Collections.Generic.SortedList<string, KeyInfo> { { "PLANT.TEMP", lTemp } });

            Assert.False(lResult.isSuccess);
            // The buffer is empty, so bytes written for the first link were not left in it when
            // the second link failed.
            Assert.Empty(lHandler.bb.ResultBytes);
        }
    }
}
