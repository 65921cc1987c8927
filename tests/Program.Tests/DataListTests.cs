using System.Data;
using System.Windows.Forms;
using sydetro.Win.DBControls;
using sydetro.Win.Extension;
using Xunit;

namespace Program.Tests
{
    public class DataListSearchTests
    {
        // As a search list sets up a combo filter: the filter is registered, then its items are added.
        [Fact]
        public void ItemsAreAddedToAFilterRegisteredWithAddFilter()
        {
            using (var lSearch = new DataListSearch())
            {
                lSearch.AddFilter("Zone", "Zone", 80);
                lSearch.AddFilterItem("Zone", "A", "Zone A");
                Assert.Equal("A", lSearch.GetFilterData("Zone").Datas[0].Value);
            }
        }
    }
}
