using sydetro.Type;
using Xunit;

namespace Program.Tests
{
    public class EnumTextTests
    {
        // A key whose type is an int array (Int is another spelling of dIntArray) is an array key,
        // and its type reads as an array: both go by the name the enum declares.
        [Fact]
        public void AnIntArrayKeyIsAnArrayByItsDeclaredName()
        {
            var lSetting = new KeySetting { DataType = PointDataType.dIntArray };
            Assert.True(lSetting.isArrayData);
            Assert.Equal("IntArray", lSetting.DataType.ToText());
            Assert.False(new KeySetting { DataType = PointDataType.dInt }.isArrayData);
        }
    }
}
