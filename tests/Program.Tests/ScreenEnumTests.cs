using LibrarySolution;
using sydetro.Type;
using Xunit;

namespace Program.Tests
{
    public class ScreenEnumTests
    {
        // MainWindow.NewScreen asks for RefProjectList.baseproject_screen and hands the list to
        // init_ScreenData (which names WPF types, so Mono can't run it); the list must hold the
        // base-screen setting keys that init_ScreenData reads.
        [Fact]
        public void NewBaseScreenGetsTheBaseScreenSettingKeys()
        {
            var lRefs = new RefComSetting
            {
                ShapeReference = new HwCommList<ReferenceStruct>(),
                ObjectReference = new HwCommList<ReferenceStruct>(),
                CommomReference = new HwCommList<ReferenceStruct>(),
                ProjectReference = new HwCommList<ReferenceStruct> { new ReferenceStruct { Key = "BASESCREENSETTING_OTHERSETTING_RANKS", Default = "3" } },
                OtherReference = new HwCommList<ReferenceStruct>()
            };
            var lModel = new ModelSetting { ReferenceComm = lRefs };
            ReferenceFileFunc.Init();
            ReferenceFileFunc.AllRefDatasSet(lModel);

            var lKeys = ReferenceFileFunc.Get_ProjectSetting_KeyList(lModel, RefProjectList.baseproject_screen);

            Assert.Equal("3", ReferenceFileFunc.GetRefDefalut(lKeys, ReferenceFileFunc.BASESCREENSETTING_OTHERSETTING_RANKS));
        }
    }
}
