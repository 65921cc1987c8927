using sydetro;
using sydetro.Type;
using Xunit;

namespace Program.Tests
{
    public class HwCommStructTests
    {
        static BD_CharData Sample()
        {
            return new BD_CharData { DataType = BD_CharDataType.MultiLanguage, VectorTableKey = 7, VetorTableIndexKey = 3, StaticText = "Lamp 1" };
        }

        [Fact]
        public void CopyHwCommStructGivesAnEqualSeparateObject()
        {
            var lSource = Sample();
            var lCopy = iasm.Convert.CopyHwCommStruct(lSource);
            Assert.NotSame(lSource, lCopy);
            Assert.Equal(new object[] { BD_CharDataType.MultiLanguage, 7, 3, "Lamp 1" }, new object[] { lCopy.DataType, lCopy.VectorTableKey, lCopy.VetorTableIndexKey, lCopy.StaticText });
        }

        [Fact]
        public void StructBytesReadBackIntoANewStruct()
        {
            var lBytes = Sample().ToBytes(CommWorkMode.FullMode);
            Assert.True(lBytes.isSuccess);
            var lRead = new BD_CharData();
            Assert.True(lRead.FromBytes(CommWorkMode.FullMode, lBytes.Result).isSuccess);
            Assert.Equal(new object[] { BD_CharDataType.MultiLanguage, 7, 3, "Lamp 1" }, new object[] { lRead.DataType, lRead.VectorTableKey, lRead.VetorTableIndexKey, lRead.StaticText });
        }

        [Fact]
        public void StructWithAListOfStructsReadsBack()
        {
            var lSource = new BD_ResourceItem { Lang = "ko" };
            lSource.Items.Add(new BD_ResourceItemSub { RowIndex = 2, VectorValue = "On" });
            var lBytes = lSource.ToBytes(CommWorkMode.FullMode);
            Assert.True(lBytes.isSuccess);
            var lRead = new BD_ResourceItem();
            Assert.True(lRead.FromBytes(CommWorkMode.FullMode, lBytes.Result).isSuccess);
            Assert.Equal(new object[] { "ko", 1, 2, "On" }, new object[] { lRead.Lang, lRead.Items.Count, lRead.Items[0].RowIndex, lRead.Items[0].VectorValue });
        }
    }
}
