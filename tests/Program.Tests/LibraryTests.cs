/*
 * Tests for LibrarySolution helpers: reference key lists built from a model, simulation
 * conditions, number range checks, PLC address display, splitting and stepping, auto fill, special
 * button IDs, and the ObjectInitFunc steps that convert a project to a target model. Tests that
 * need reference keys call ReferenceFileFunc.Init and then AllRefDatasSet with a freshly built
 * model, so the static key lists hold only that test's entries. The helpers build fixed-value
 * number data, single-range device elements, and minimal projects with an empty device list.
 */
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
            // All five reference lists are set, even empty ones. The bit lamp key sits in the
            // shape list with default "2", and the word lamp key in the object list with default
            // "3".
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

            // The key list for a bit lamp holds only the bit lamp key, taken from the shape
            // references.
            var lKeys = ReferenceFileFunc.GetKeyList(lModel, ObjectList.GraphicBitLamp);
            Assert.Equal(new[] { "GRAPHICBITLAMP_COMMEFFECT_BLINK_SPEED" }, lKeys.Keys);
            Assert.Equal("2", ReferenceFileFunc.GetRefDefalut(lKeys, ReferenceFileFunc.GRAPHICBITLAMP_COMMEFFECT_BLINK_SPEED));
            // The word lamp key is not in the bit lamp's list, so its default comes back as an
            // empty string, not the "3" from the object list.
            Assert.Equal("", ReferenceFileFunc.GetRefDefalut(lKeys, ReferenceFileFunc.GRAPHICWORDLAMP_COMMEFFECT_BLINK_SPEED));
        }
    }

    public class SimulationConditionTests
    {
        /// <summary>
        /// Builds a used, fixed NumberData of type Tint whose bytes are produced from the int's
        /// decimal text.
        /// </summary>
        static NumberData Fixed(int aValue)
        {
            return new NumberData { UseValue = true, ValueType = NumberValueType.Fixed, StaticValueType = ByteDataType.Tint, StaticValue = DisplayFunc.StringNumberDataToBytes(ByteDataType.Tint, aValue.ToString()) };
        }

        /// <summary>
        /// When aEnd is null, EndValue is left unset and the condition has two terms; EndOperator
        /// is still set either way.
        /// </summary>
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
            // First row: 10 < 20 and 20 <= 20, so true. Second row: 10 < 20 holds but 20 <= 19
            // fails, so false. The second operator is applied with the middle value on its left.
            Assert.Equal(aExpected, lSim.isNumberTranser(Condition(aStart, OperationTerms.Less_than, aMiddle, OperationTerms.Less_than_or_Equal_to, aEnd)));
        }

        [Fact]
        public void TwoTermConditionIgnoresTheEndOperator()
        {
            var lSim = new SimulationFunc();
            // 5 >= 5 is true and 4 >= 5 is false. Less_than with no end value has no effect on
            // either result.
            Assert.True(lSim.isNumberTranser(Condition(5, OperationTerms.Greater_than_or_Equal_to, 5, OperationTerms.Less_than, null)));
            Assert.False(lSim.isNumberTranser(Condition(4, OperationTerms.Greater_than_or_Equal_to, 5, OperationTerms.Less_than, null)));
        }
    }

    public class NumberDataTests
    {
        [Fact]
        public void NarrowingTheValueTypeHoldsTheValueToTheNewRange()
        {
            // 70000 is stored as a four-byte Tint, then the type is changed to TShort before the
            // check.
            var lData = new NumberData { StaticValueType = ByteDataType.Tint, StaticValue = DisplayFunc.StringNumberDataToBytes(ByteDataType.Tint, "70000") };
            lData.StaticValueType = ByteDataType.TShort;
            DisplayFunc.NumberDataValueCheck(lData);
            // The check cuts the bytes to the short's two and holds the value at the short
            // maximum, 32767.
            Assert.Equal(2, lData.StaticValue.Count);
            Assert.Equal("32767", DisplayFunc.BytesToStringNumberData(lData));
            lData.StaticValueType = ByteDataType.TUbyte;
            // -5 is written as short bytes under the unsigned byte type, and the check raises it
            // to that type's minimum, 0.
            lData.StaticValue = DisplayFunc.StringNumberDataToBytes(ByteDataType.TShort, "-5");
            DisplayFunc.NumberDataValueCheck(lData);
            Assert.Equal("0", DisplayFunc.BytesToStringNumberData(lData));
        }

        [Fact]
        public void TextThatIsNoNumberIsWrittenAsZero()
        {
            // Text that does not parse is stored as 0.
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
            // 0x1A is shown in hex at width 4 without zero fill as "__1A"; 8 in octal is "10",
            // zero-filled to "0010". Each text parses back to its number.
            var lText = AddressFunc.ValueDisplay(aType, aValue, aZeroFill, false, 4);
            Assert.Equal(aText, lText);
            Assert.Equal(aValue, AddressFunc.DisplayConvertToNumber(aType, lText));
        }

        static PlcElementInfo Element(uint aMax)
        {
            // Builds an element with a single range from 0 to aMax.
            return new PlcElementInfo { pElementRangeMin = new HwCommList<uint> { 0 }, pElementRangeMax = new HwCommList<uint> { aMax } };
        }

        [Fact]
        public void DeviceAddressSplitsIntoItsElementsAndJoinsBack()
        {
            var lDevice = new PLCDeviceInfo { pElementInfo = new HwCommList<PlcElementInfo> { Element(99), Element(9), Element(15) } };
            var lElements = AddressFunc.DevAddressTransPlcElementInfos(lDevice, 0, 1, 1000);
            // The element sizes are 100, 10 and 16. 1000 mod 16 is 8, leaving 62; 62 mod 10 is 2,
            // leaving 6; so the elements are 6, 2, 8.
            Assert.Equal(new[] { 6, 2, 8 }, new[] { lElements[0].Value, lElements[1].Value, lElements[2].Value });
            // The device's own first element is still 0, so the split did not write its result
            // into the device's elements.
            Assert.Equal(0, lDevice.pElementInfo[0].Value);
            // Joining back gives (6 × 10 + 2) × 16 + 8, which is 1000.
            Assert.Equal(1000u, AddressFunc.PlcElementInfoToReverse(lElements));
        }

        // 0:1,14 on a device of elements 0..99 and 0..15, three steps on: 0:2,1, with the surplus of
        // the wrap counted, both from the project's device list and from a decoded element list.
        [Fact]
        public void AddressAdvancedByMoreStepsThanItsLastElementHoldsCarriesTheSurplus()
        {
            var lDevice = new PLCDeviceInfo { devCode = 1, pElementInfo = new HwCommList<PlcElementInfo> { Element(99), Element(15) } };
            var lProject = new ProjectData { TargetMachine = new ModelSetting { AddressSetting = new HwCommList<PLCDeviceInfo> { lDevice } }, TargetDevices = new HwCommList<DeviceSetting>(null) };
            var lAddress = new AddressData { AddressType = AddressTargetType.DeviceAddress, Device = new DeviceAddress { ChannelNo = 0, DevCode = 1, DevAddress = 30 } };
            // 30 splits as 1 × 16 + 14. Adding 3 gives 17 in the last element, which holds 16
            // values, so 1 is carried and 1 stays: 2 × 16 + 1 = 33.
            Assert.True(AddressFunc.AddressincreseCalCul(lProject, ref lAddress, 3));
            Assert.Equal(33u, lAddress.Device.DevAddress);

            var lFast = new AddressData { AddressType = AddressTargetType.DeviceAddress, Device = new DeviceAddress { ChannelNo = 0, DevCode = 1, DevAddress = 30 } };
            var lElements = AddressFunc.DevAddressTransPlcElementInfos(lDevice, 0, 1, 30);
            // The fast path takes the element list already decoded from 30 and must reach the same
            // 33.
            Assert.True(AddressFunc.AddressincreseCalCulFast(lProject, ref lFast, lElements, 3));
            Assert.Equal(33u, lFast.Device.DevAddress);
        }
    }

    public class AutoFillTests
    {
        // Two seeds give the step of the series: it goes on in their direction, down the list or up it
        // (an upward fill passes the lower seed first).
        [Theory]
        [InlineData("10", "8", true, new[] { "6", "4" })]
        [InlineData("3", "1", false, new[] { "-1", "-3" })]
        [InlineData("8", "10", false, new[] { "12", "14" })]
        public void TwoSeedsGoOnInTheirOwnDirection(string aStart, string aEnd, bool aDown, string[] aExpected)
        {
            // Seeds 10 and 8 step by -2 to give 6 and 4. For the upward fill, 3 and 1 step by -2
            // to give -1 and -3, and 8 and 10 step by +2 to give 12 and 14.
            Assert.Equal(aExpected, AutoFillFunc.CoreAutoFillDouble(new TagDataList { AllTagList = new HwCommList<TagData>() }, 0, 2, aStart, aEnd, aDown));
        }

        [Fact]
        public void TwoSeedsFillWithoutATagList()
        {
            // With no tag list, the number at the end of the text sets the step: Tag1 and Tag3
            // give a step of 2, then Tag5 and Tag7.
            Assert.Equal(new[] { "Tag5", "Tag7" }, AutoFillFunc.CoreAutoFillDouble(null, 0, 2, "Tag1", "Tag3", true));
        }
    }

    public class RecipeConversionTests
    {
        /// <summary>
        /// Returns an enabled reference entry with default "1", keyed by the name's Value.
        /// </summary>
        static ReferenceStruct On(NameValue aKey)
        {
            return new ReferenceStruct { Key = aKey.Value, Default = "1", IsEnable = true };
        }

        // Converting a project to a model whose recipe flags are on keeps the addresses the user set.
        [Fact]
        public void ConversionKeepsTheRecipeAddressesTheUserSet()
        {
            var lRefs = new RefComSetting
            {
                ShapeReference = new HwCommList<ReferenceStruct>(),
                ObjectReference = new HwCommList<ReferenceStruct>(),
                CommomReference = new HwCommList<ReferenceStruct> { On(ReferenceFileFunc.COMMON_RECIPE_SETTING_USEREADSTART), On(ReferenceFileFunc.COMMON_RECIPE_SETTING_PRINTERRORADDRESS), On(ReferenceFileFunc.COMMON_RECIPE_SETTING_PRINTBACKUPSTARTADDRESS), On(ReferenceFileFunc.COMMON_RECIPE_SETTING_PRINTBACKUPCOMPLETEADDRESS) },
                ProjectReference = new HwCommList<ReferenceStruct>(),
                OtherReference = new HwCommList<ReferenceStruct>()
            };
            var lModel = new ModelSetting { ReferenceComm = lRefs };
            ReferenceFileFunc.Init();
            ReferenceFileFunc.AllRefDatasSet(lModel);
            var lRecipe = new RecipeSetting { UseReadStart = true, ReadStartAddress = new AddressData(), PrintErrorAddress = new AddressData(), PrintBackupStartAddress = new AddressData(), PrintBackupCompleteAddress = new AddressData() };
            // The four addresses are separate AddressData objects, and their references are kept
            // for comparison after the conversion.
            var lKept = new[] { lRecipe.ReadStartAddress, lRecipe.PrintErrorAddress, lRecipe.PrintBackupStartAddress, lRecipe.PrintBackupCompleteAddress };
            var lProject = new ProjectData { TargetMachine = lModel, TargetDevices = new HwCommList<DeviceSetting>(null), Recipe = lRecipe };

            ObjectInitFunc.Trans_Recipe(lProject);

            var lAfter = new[] { lRecipe.ReadStartAddress, lRecipe.PrintErrorAddress, lRecipe.PrintBackupStartAddress, lRecipe.PrintBackupCompleteAddress };
            // Assert.Same checks that the conversion left each of the user's address objects in
            // place instead of replacing it.
            for (int i = 0; i < lKept.Length; i++) Assert.Same(lKept[i], lAfter[i]);
        }
    }

    // A project brought to a target model (the Trans_ steps of ObjectInitFunc and their checks
    // against the model's reference entries).
    public class ModelConversionTests
    {
        /// <summary>
        /// Builds a model with the given common and project references and reloads the static key
        /// lists from it. The returned project has an empty device list.
        /// </summary>
        static ProjectData Project(HwCommList<ReferenceStruct> aCommon, HwCommList<ReferenceStruct> aProject)
        {
            var lModel = new ModelSetting
            {
                ReferenceComm = new RefComSetting
                {
                    ShapeReference = new HwCommList<ReferenceStruct>(),
                    ObjectReference = new HwCommList<ReferenceStruct>(),
                    CommomReference = aCommon,
                    ProjectReference = aProject,
                    OtherReference = new HwCommList<ReferenceStruct>()
                }
            };
            ReferenceFileFunc.Init();
            ReferenceFileFunc.AllRefDatasSet(lModel);
            return new ProjectData { TargetMachine = lModel, TargetDevices = new HwCommList<DeviceSetting>(null) };
        }

        [Fact]
        public void AValueOnTheBoundOfItsRangeIsKept()
        {
            var lRefs = new System.Collections.Generic.SortedList<string, ReferenceStruct>
            {
                { ReferenceFileFunc.GRAPHICREALDISTRIBUTION_DATAGETDELAY_VALUETYPE_STATICVALUE.Value, new ReferenceStruct { Key = ReferenceFileFunc.GRAPHICREALDISTRIBUTION_DATAGETDELAY_VALUETYPE_STATICVALUE.Value, IsEnable = true, RangeOrList = new HwCommList<int> { 0, 100 }, Default = "50" } }
            };
            // The range is 0 to 100 with default 50. A value of 100, on the upper bound, comes
            // back as 100, not as the default.
            var lMax = PropertySetFunc.TransFunc_NumberCheckBytes(ReferenceFileFunc.GRAPHICREALDISTRIBUTION_DATAGETDELAY_VALUETYPE_STATICVALUE, lRefs, DisplayFunc.StringNumberDataToBytes(ByteDataType.Tint, "100"), ByteDataType.Tint);
            Assert.Equal("100", DisplayFunc.BytesToStringNumberData(ByteDataType.Tint, lMax));
        }

        [Fact]
        public void SurplusStatesAreDroppedWhenAWordMessageHasNoTextStyles()
        {
            var lProject = Project(new HwCommList<ReferenceStruct>(), new HwCommList<ReferenceStruct>());
            lProject.TargetMachine.ReferenceComm.VectorFonts = new HwCommList<string> { "Gulim" };
            // StateCounter is 1 but three background and outline entries are given, one more than
            // the conversion keeps.
            var lMessage = new GraphicWordMeg { StateCounter = 1 };
            for (int i = 0; i < 3; i++)
            {
                lMessage.GraphicLayer.Background.Add(new FillSetting());
                lMessage.GraphicLayer.OutLine.Add(new LineSetting());
            }

            ObjectInitFunc.Trans_GraphicWordMeg(lProject, new System.Collections.Generic.SortedList<string, ReferenceStruct>(), ref lMessage);

            Assert.Equal(2, lMessage.GraphicLayer.Background.Count);
            Assert.Equal(2, lMessage.GraphicLayer.OutLine.Count);
            // With StateCounter 1, background, outline and char lists all end with two entries,
            // and char was filled up from empty.
            Assert.Equal(2, lMessage.GraphicLayer.Char.Count);
        }

        [Fact]
        public void FontTableRowsAreCutToTheRowLimitNotTheTableLimit()
        {
            // The table limit is 1 and the row limit is 1000; the single table has three rows.
            var lProject = Project(new HwCommList<ReferenceStruct>
            {
                new ReferenceStruct { Key = "COMMON_VECTORFONTTABLES_TABLECOUNTER", Default = "1" },
                new ReferenceStruct { Key = "COMMON_VECTORFONTTABLES_ROWCOUNTER", Default = "1000" }
            }, new HwCommList<ReferenceStruct>());
            var lLanguage = new ResourceItem { Lang = "en" };
            for (int i = 0; i < 3; i++) lLanguage.Items.Add(new ResourceItemSub { RowIndex = i, VectorValue = "row" + i });
            var lTable = new ResouceTable();
            lTable.Items.Add(lLanguage);
            lProject.AllResource = new ResourceSetting();
            lProject.AllResource.VectorFontTables.Add(lTable);

            ObjectInitFunc.Trans_Table(lProject);

            Assert.Single(lProject.AllResource.VectorFontTables);
            // All three rows stay, since 3 is within the row limit of 1000; a cut to the table
            // limit of 1 would have left one row.
            Assert.Equal(3, lProject.AllResource.VectorFontTables[0].Items[0].Items.Count);
        }

        [Fact]
        public void MenuKeysOverTheAllowedCountAreCutToIt()
        {
            var lProject = Project(new HwCommList<ReferenceStruct>(), new HwCommList<ReferenceStruct>
            {
                new ReferenceStruct { Key = "PROJECT_AUXILIARY_MENUKEYLOCATION", RangeOrList = new HwCommList<int> { 1, 2, 3, 4 }, ValueArray1 = new HwCommList<string> { "1" } }
            });
            lProject.CommonSetting = new ProjectDataComm { AssistanceSetting = new AuxiliarySetting() };
            // Four menu key locations are given and the conversion leaves one.
            lProject.CommonSetting.AssistanceSetting.MenuKeyLocation.AddRange(new[] { MenuKeyLocation.TopLeft, MenuKeyLocation.TopRight, MenuKeyLocation.BottomLeft, MenuKeyLocation.BottomRight });

            ObjectInitFunc.Trans_AuxiliarySetting(lProject);

            Assert.Single(lProject.CommonSetting.AssistanceSetting.MenuKeyLocation);
        }

        // A log table whose column count the model (5 to 10 columns) raises from 3 to 5: widths
        // follow the new count and the value column's number format stays on its column.
        [Fact]
        public void ALogTableRefreshedToMoreColumnsRebuildsItsWidthsAndKeepsItsFormats()
        {
            var lProject = Project(new HwCommList<ReferenceStruct>(), new HwCommList<ReferenceStruct>());
            lProject.TargetMachine.ReferenceComm.VectorFonts = new HwCommList<string> { "Gulim" };
            var lRefs = new System.Collections.Generic.SortedList<string, ReferenceStruct>
            {
                { "GRAPHICLOGTABLE_COLUMNNUMBER", new ReferenceStruct { Key = "GRAPHICLOGTABLE_COLUMNNUMBER", RangeOrList = new HwCommList<int> { 5, 10 }, Default = "5" } }
            };
            // The column count of 3 is below the model's range of 5 to 10.
            var lTable = new GraphicLogTable { GraphicLayer = new GraphicsLayer(), TableSetting = new LogTableSetting { RowNumber = 10, ColumnNumber = 3 } };
            lTable.GraphicLayer.Point = new HwCommList<double> { 0, 0, 0, 500, 300, 0 };
            lTable.GraphicLayer.Background.Add(new FillSetting());
            lTable.GraphicLayer.FigureEffects = new CommonEffect();
            lTable.TableSetting.ColumnWidth.AddRange(new double[] { 100, 200, 200 });
            lTable.TableSetting.ColumnDisplayInfos.Add(new LogTableNumberDisplay { LogIndex = 7, NumberDisplay = new NumberExpressionType() });

            ObjectInitFunc.Trans_GraphicLogTable(lProject, lRefs, ref lTable);

            // Five widths of 100 replace the given 100, 200 and 200, which also add up to 500.
            Assert.Equal(new double[] { 100, 100, 100, 100, 100 }, lTable.TableSetting.ColumnWidth);
            // Three display infos remain after conversion, and the original one with LogIndex 7 is
            // still first.
            Assert.Equal(3, lTable.TableSetting.ColumnDisplayInfos.Count);
            Assert.Equal(7, lTable.TableSetting.ColumnDisplayInfos[0].LogIndex);
        }

        // Pasting an overlap screen (or a key screen) from another model converts its fill with its
        // own screen kind's setting keys.
        [Theory]
        [InlineData(ScreenType.OverlapWindows, RefProjectList.OverlapScreen, "OVERLABSCREENSETTING_BACK_FILL_TYPE")]
        [InlineData(ScreenType.KeyWindows, RefProjectList.KeyGuideScreen, "KEYSCREENSETTING_BACK_FILL_TYPE")]
        public void AScreensFillIsConvertedWithItsOwnScreenKindsKeys(ScreenType aType, RefProjectList aList, string aKey)
        {
            var lProject = Project(new HwCommList<ReferenceStruct>(), new HwCommList<ReferenceStruct>
            {
                new ReferenceStruct { Key = aKey, Default = ((int)FillMode.Gradient).ToString() }
            });
            // The screen starts with a solid fill, and its key's default is the Gradient mode
            // written as its int text.
            var lScreen = new ScreenData { Type = aType, Fill = new FillSetting { FillMode = FillMode.SolidFill } };

            ObjectInitFunc.Trans_ScreenData(lProject, ReferenceFileFunc.Get_ProjectSetting_KeyList(lProject.TargetMachine, aList), lScreen);

            // Gradient shows that the fill was converted with the key belonging to that kind of
            // screen.
            Assert.Equal(FillMode.Gradient, lScreen.Fill.FillMode);
        }

        [Fact]
        public void AProjectWithNoDevicesAndNoLinkSettingIsConverted()
        {
            var lProject = Project(new HwCommList<ReferenceStruct>
            {
                new ReferenceStruct { Key = "COMMON_LINKDEVICE_MAXCOUNTER", Default = "8" }
            }, new HwCommList<ReferenceStruct>());
            lProject.LinkDevice = null;

            // With no link setting and a maximum counter of 8, the conversion completes and does
            // not create a link setting.
            ObjectInitFunc.Trans_LineDeivce(lProject);

            Assert.Null(lProject.LinkDevice);
        }
    }

    public class SpecialButtonTests
    {
        [Fact]
        public void SpecialFunctionIdKeepsItsFourBytesInOrder()
        {
            // The first argument becomes the low byte, so 1, 3 and 7 give 0x00070301.
            int lId = SpeicalButtonFunc.SETSpecialFunctionIDByte(1, 3, 7);
            Assert.Equal(0x00070301, lId);
            // Reading the ID back gives its bytes low first, with the unused top byte as 0.
            Assert.Equal(new byte[] { 1, 3, 7, 0 }, SpeicalButtonFunc.GETSpecialFunctionIDByte(lId));
        }
    }

    // sydetro extensions: arrays read back from bytes (Convert.ReadArray) and dates checked as
    // TextBoxEx's date inputs check them.
    public class SydetroExtensionTests
    {
        [Fact]
        public void AnArrayOfStructsIsReadBack()
        {
            var lStream = new System.IO.MemoryStream();
            var lWriter = new System.IO.BinaryWriter(lStream);
            foreach (int v in new[] { 2, 1, 2, 3, 4 }) lWriter.Write(v);
            lStream.Position = 0;
            // The first int, 2, is read as the element count, and the next 16 bytes give the two
            // Points (1,2) and (3,4).
            Assert.Equal(new[] { new System.Drawing.Point(1, 2), new System.Drawing.Point(3, 4) }, sydetro.ExtensionByte.ReadArray<System.Drawing.Point>(new System.IO.BinaryReader(lStream)));
        }

        [Fact]
        public void ADayPastTheEndOfTheMonthIsNotAValidDate()
        {
            Assert.False(sydetro.ExtensionString.DateValidate("2008-2-31 00:00:00").isValid);
        }
    }
}
