using LibrarySolution;
using sydetro.Type;
using Xunit;

namespace Program.Tests
{
    // Values the scans and address boxes read under another spelling of a declared library enum member.
    public class MiscEnumTests
    {
        // The vector-font scan (MainWindow.VectorFontSave.cs) takes number displays and inputs under
        // Display_Number / Input_Number, with the kind GetObjectObjectList gives the object.
        [Fact]
        public void NumberObjectsAreTheKindsTheFontScanNames()
        {
            Assert.Equal(ObjectList.Display_Number, ObjectFunc.GetObjectObjectList(new GraphicNumberDisplay()));
            Assert.Equal(ObjectList.Input_Number, ObjectFunc.GetObjectObjectList(new GraphicNumberInput()));
        }

        // An address box given no area list (UserAddress.Load without a list) parses with
        // AddressRange.NONE: a typed tag is taken.
        [Fact]
        public void AnAddressBoxWithNoAreaListTakesATag()
        {
            var lTag = new TagData { GroupKey = 2, TagItem = new HwCommList<TagDataSubItem> { new TagDataSubItem { TagName = "Level", DevCode = 0x50, DeviceAddress = 7 } } };
            var lProject = new ProjectData { AllTag = new TagDataList { AllTagList = new HwCommList<TagData> { lTag } } };
            var lAddress = new AddressData();
            Assert.True(AddressFunc.GetStringAddress(lProject, "=level", AddressFunc.AddressRange.NONE, ref lAddress));
            Assert.Equal(7u, lAddress.Device.DevAddress);
        }
    }
}
