using System.Collections.Generic;
using System.Linq;
using LibrarySolution;
using sydetro.Type;
using Xunit;

namespace Program.Tests
{
    // Values the dialogs set under another spelling of a data enum member, read by the library
    // under the declared name.
    public class DataEnumTests
    {
        // Copy and paste collects the media of the pasted fills with the modes the ribbon names
        // (MainWindow.DXRibbon.Toolbox: Normal and Part among them).
        [Fact]
        public void CopiedFillsCarryTheirImageAndPartKeys()
        {
            var lFills = new List<FillSetting>
            {
                new FillSetting { FillMode = FillMode.NormalImageFile, ResourceKey = 7 },
                new FillSetting { FillMode = FillMode.PartsLibrary, PartLibraryKey = 9 },
            };
            var lKeys = ObjectFunc.GetObjectImageNumbers(lFills, new List<FillMode> { FillMode.ClipOne, FillMode.ClipMulti, FillMode.Normal, FillMode.Part, FillMode.Color });
            Assert.Equal(new uint[] { 7, 9 }, lKeys.Select(aKey => aKey.Key).ToArray());
        }

        // The distribution and trend dialogs keep fixed values as Static with an Int16 width.
        [Fact]
        public void AFixedValueKeptAsStaticInt16ShowsItsNumber()
        {
            var lValue = new NumberData { ValueType = NumberValueType.Static, StaticValueType = ByteDataType.Int16, StaticValue = new HwCommList<byte> { 0xFB, 0xFF } };
            Assert.Equal("-5", AddressFunc.GetNumberDataDisplay(null, lValue));
        }

        // The visibility and enable conditions offer BitFalse for "bit off".
        [Fact]
        public void ABitFalseConditionIsTrueWhileTheBitIsOff()
        {
            var lCondition = new BoolConditionList { TransType = TranslateType.BitFalse, BitAddress = new AddressData { Device = new DeviceAddress() } };
            Assert.True(new SimulationFunc().isBoolCondition(lCondition));
        }

        // Choice lists are built from the enum; another spelling of a member is not a second choice.
        [Fact]
        public void TheWordFunctionChoicesNameEachFunctionOnce()
        {
            var lValues = COMMCODEINFO.GetCommCodeListNameValue(typeof(WordFunctionType)).Select(aItem => aItem.Value).ToList();
            Assert.Single(lValues.Where(aValue => aValue == ((int)WordFunctionType.AddNumber).ToString()));
            Assert.Equal(lValues.Count, lValues.Distinct().Count());
        }
    }
}
