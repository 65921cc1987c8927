using NetWorkerBase;
using Xunit;

namespace Program.Tests
{
    public class NetWorkerBaseTests
    {
        [Fact]
        public void SuperIdIsTheFixedSuperUser()
        {
            Assert.Equal("superuser", FENBEMEX.SuperID);
        }
    }
}
