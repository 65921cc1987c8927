using LibrarySolution;
using sydetro.Type;
using Xunit;

// The classes under test keep static state (reference key lists, packet settings, free ports taken
// by servers), as the program runs them from one thread: test classes run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Program.Tests
{
    // SmartDesignerLibrary under Mono: only classes and methods that use no WPF type when they run.
    // (ProBufFunc.LoadRefFile, which reads HMI.ref.RRR, can't be compiled by Mono: its missing-file
    // branch calls WPF's MessageBox.)
    public class ShapeReferenceTests
    {
        [Fact]
        public void InitFillsTheShapeKeyListsThatPickAShapesReferencesFromTheModel()
        {
            var lRefs = new RefComSetting
            {
                ShapeReference = new HwCommList<ReferenceStruct> { new ReferenceStruct { Key = "GRAPHICBITLAMP_COMMEFFECT_BLINK_SPEED", Default = "2" } },
                ObjectReference = new HwCommList<ReferenceStruct> { new ReferenceStruct { Key = "GRAPHICWORDLAMP_COMMEFFECT_BLINK_SPEED", Default = "3" } },
                CommomReference = new HwCommList<ReferenceStruct>(),
                ProjectReference = new HwCommList<ReferenceStruct>(),
                OtherReference = new HwCommList<ReferenceStruct>()
            };
            var lModel = new ModelSetting { ReferenceComm = lRefs };
            ReferenceFileFunc.Init();
            ReferenceFileFunc.AllRefDatasSet(lModel);

            var lKeys = ReferenceFileFunc.GetKeyList(lModel, ObjectList.GraphicBitLamp);
            Assert.Equal(new[] { "GRAPHICBITLAMP_COMMEFFECT_BLINK_SPEED" }, lKeys.Keys);
            Assert.Equal("2", ReferenceFileFunc.GetRefDefalut(lKeys, ReferenceFileFunc.GRAPHICBITLAMP_COMMEFFECT_BLINK_SPEED));
            Assert.Equal("", ReferenceFileFunc.GetRefDefalut(lKeys, ReferenceFileFunc.GRAPHICWORDLAMP_COMMEFFECT_BLINK_SPEED));
        }
    }

    public class SimulationConditionTests
    {
        static NumberData Fixed(int aValue)
        {
            return new NumberData { UseValue = true, ValueType = NumberValueType.Fixed, StaticValueType = ByteDataType.Tint, StaticValue = DisplayFunc.StringNumberDataToBytes(ByteDataType.Tint, aValue.ToString()) };
        }

        static NumberTranser Condition(int aStart, OperationTerms aFirst, int aMiddle, OperationTerms aSecond, int? aEnd)
        {
            var lArea = new NumberAreaValue { StartValue = Fixed(aStart), StartOperator = aFirst, EndOperator = aSecond };
            if (aEnd.HasValue) lArea.EndValue = Fixed(aEnd.Value);
            return new NumberTranser { NumberArea = lArea, MiddleValue = Fixed(aMiddle) };
        }

        // A word condition "A op1 B op2 C" (as OperFunc.RefreshOper shows it) is checked with both operators.
        [Theory]
        [InlineData(10, 20, 20, true)]
        [InlineData(10, 20, 19, false)]
        public void ThreeTermConditionUsesEachOfItsOperators(int aStart, int aMiddle, int aEnd, bool aExpected)
        {
            var lSim = new SimulationFunc();
            Assert.Equal(aExpected, lSim.isNumberTranser(Condition(aStart, OperationTerms.Less_than, aMiddle, OperationTerms.Less_than_or_Equal_to, aEnd)));
        }

        [Fact]
        public void TwoTermConditionIgnoresTheEndOperator()
        {
            var lSim = new SimulationFunc();
            Assert.True(lSim.isNumberTranser(Condition(5, OperationTerms.Greater_than_or_Equal_to, 5, OperationTerms.Less_than, null)));
            Assert.False(lSim.isNumberTranser(Condition(4, OperationTerms.Greater_than_or_Equal_to, 5, OperationTerms.Less_than, null)));
        }
    }

    public class NumberDataTests
    {
        [Fact]
        public void NarrowingTheValueTypeHoldsTheValueToTheNewRange()
        {
            var lData = new NumberData { StaticValueType = ByteDataType.Tint, StaticValue = DisplayFunc.StringNumberDataToBytes(ByteDataType.Tint, "70000") };
            lData.StaticValueType = ByteDataType.TShort;
            DisplayFunc.NumberDataValueCheck(lData);
            Assert.Equal(2, lData.StaticValue.Count);
            Assert.Equal("32767", DisplayFunc.BytesToStringNumberData(lData));
            lData.StaticValueType = ByteDataType.TUbyte;
            lData.StaticValue = DisplayFunc.StringNumberDataToBytes(ByteDataType.TShort, "-5");
            DisplayFunc.NumberDataValueCheck(lData);
            Assert.Equal("0", DisplayFunc.BytesToStringNumberData(lData));
        }

        [Fact]
        public void TextThatIsNoNumberIsWrittenAsZero()
        {
            Assert.Equal("0", DisplayFunc.BytesToStringNumberData(ByteDataType.TShort, DisplayFunc.StringNumberDataToBytes(ByteDataType.TShort, "abc")));
        }
    }

    public class AddressTests
    {
        [Theory]
        [InlineData(AddressFunc.inputNumberTypes.T_Hex, 0x1Au, false, "__1A")]
        [InlineData(AddressFunc.inputNumberTypes.T_octal, 8u, true, "0010")]
        public void AddressTextInItsRadixReadsBackAsTheSameNumber(AddressFunc.inputNumberTypes aType, uint aValue, bool aZeroFill, string aText)
        {
            var lText = AddressFunc.ValueDisplay(aType, aValue, aZeroFill, false, 4);
            Assert.Equal(aText, lText);
            Assert.Equal(aValue, AddressFunc.DisplayConvertToNumber(aType, lText));
        }

        static PlcElementInfo Element(uint aMax)
        {
            return new PlcElementInfo { pElementRangeMin = new HwCommList<uint> { 0 }, pElementRangeMax = new HwCommList<uint> { aMax } };
        }

        [Fact]
        public void DeviceAddressSplitsIntoItsElementsAndJoinsBack()
        {
            var lDevice = new PLCDeviceInfo { pElementInfo = new HwCommList<PlcElementInfo> { Element(99), Element(9), Element(15) } };
            var lElements = AddressFunc.DevAddressTransPlcElementInfos(lDevice, 0, 1, 1000);
            Assert.Equal(new[] { 6, 2, 8 }, new[] { lElements[0].Value, lElements[1].Value, lElements[2].Value });
            Assert.Equal(0, lDevice.pElementInfo[0].Value);
            Assert.Equal(1000u, AddressFunc.PlcElementInfoToReverse(lElements));
        }
    }

    public class SpecialButtonTests
    {
        [Fact]
        public void SpecialFunctionIdKeepsItsFourBytesInOrder()
        {
            int lId = SpeicalButtonFunc.SETSpecialFunctionIDByte(1, 3, 7);
            Assert.Equal(0x00070301, lId);
            Assert.Equal(new byte[] { 1, 3, 7, 0 }, SpeicalButtonFunc.GETSpecialFunctionIDByte(lId));
        }
    }
}
