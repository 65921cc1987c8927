using LibrarySolution;
using sydetro.Type;
using Xunit;

namespace Program.Tests
{
    public class ObjectListTests
    {
        // The ruler number dialog (FrmRullerNumberAutoCreate) takes its text settings from the key
        // list asked for under ObjectList.Text: that is the text shape's list.
        [Fact]
        public void TextKeyListIsTheTextShapes()
        {
            var lRefs = new RefComSetting
            {
                ShapeReference = new HwCommList<ReferenceStruct> { new ReferenceStruct { Key = "TEXT_BASE_VETOR_FONTSIZE", Default = "24" } },
                ObjectReference = new HwCommList<ReferenceStruct>(),
                CommomReference = new HwCommList<ReferenceStruct>(),
                ProjectReference = new HwCommList<ReferenceStruct>(),
                OtherReference = new HwCommList<ReferenceStruct>()
            };
            var lModel = new ModelSetting { ReferenceComm = lRefs };
            ReferenceFileFunc.Init();
            ReferenceFileFunc.AllRefDatasSet(lModel);

            var lKeys = ReferenceFileFunc.GetKeyList(lModel, ObjectList.Text);
            Assert.Equal("24", ReferenceFileFunc.GetRefDefalut(lKeys, ReferenceFileFunc.TEXT_BASE_VETOR_FONTSIZE));
        }
    }
}
