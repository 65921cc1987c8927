using System.Collections.Generic;
using System.Linq;
using LibrarySolution;
using sydetro.Type;
using Xunit;

namespace Program.Tests
{
    // Values the dialogs set under another spelling of a CommonEnum/COMM_ENUM member, read by
    // the library under the declared name.
    public class DialogEnumTests
    {
        // The link-device dialog (UserLinkDeviceSetting) asks for the connected device's
        // channels under CONNECTED_CHANNEL.
        [Fact]
        public void TheLinkDialogListsTheConnectedDevices()
        {
            var lProject = new ProjectData { TargetMachine = new ModelSetting(), TargetDevices = new HwCommList<DeviceSetting>(null) };
            lProject.TargetDevices.Add(new DeviceSetting { ChannelKey = 1, PlcModelName = "PLC" });
            var lChannels = AddressFunc.CreateChannelListMode(CustomAuthMods.User, lProject, null, ChannelModes.CONNECTED_CHANNEL);
            Assert.Equal(new[] { "[CH1] PLC" }, lChannels.Select(aItem => aItem.Name).ToArray());
        }

        // The project converter gives its serial devices RS232c; the model check counts them
        // against the model's RS-232C limit.
        [Fact]
        public void ConvertedRs232DevicesCountAgainstTheModelsRs232Limit()
        {
            var lModel = new ModelSetting { ReferenceComm = new RefComSetting { DeviceInputMaxCounter = 8, DeviceInput422485MaxCount = 2, DeviceInputSerialMaxCount = 1 } };
            var lDevices = new List<DeviceSetting> { new DeviceSetting { IF = CommInterface.RS232c }, new DeviceSetting { IF = CommInterface.RS232c } };
            string lMessage = "";
            Assert.False(ConnectedDeviceFunc.CheckInvaildDeviceList(lModel, lDevices, ref lMessage));
        }
    }
}
