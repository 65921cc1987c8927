using LibrarySolution;
using sydetro.Type;
using Xunit;

namespace Program.Tests
{
    // Values the pages pass under another spelling of a declared library enum member.
    public class PageEnumTests
    {
        // A bit alarm's address box (FlowAndHistoryAlarmFunc) parses with AddressRange.BitChoice.
        [Fact]
        public void ABitAlarmTakesABitTagByName()
        {
            var lTag = new TagData { GroupKey = 2, TagItem = new HwCommList<TagDataSubItem> { new TagDataSubItem { TagName = "Lamp", DevCode = 0x10, DeviceAddress = 5 } } };
            var lProject = new ProjectData { AllTag = new TagDataList { AllTagList = new HwCommList<TagData> { lTag } } };
            var lAddress = new AddressData();
            Assert.True(AddressFunc.GetStringAddress(lProject, "=lamp", AddressFunc.AddressRange.BitChoice, ref lAddress));
            Assert.Equal(5u, lAddress.Device.DevAddress);
        }
    }
}
