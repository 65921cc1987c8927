using System.IO;
using sydetro;
using sydetro.DB;
using Xunit;

namespace Program.Tests
{
    public class SQLiteTests
    {
        [Fact]
        public void RowsWrittenAreReadBackIntoATable()
        {
            var lFile = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".db");
            var lDb = new CSQLite();
            Assert.True(lDb.OpenDataBase(lFile, "3", "", false));
            Assert.False(lDb.ExecuteNoneQuery("CREATE TABLE Tag (Name TEXT, Address INTEGER)").Error);
            Assert.Equal(1, lDb.ExecuteNoneQuery("INSERT INTO Tag VALUES ('Lamp', 40001)").RowEffected);
            var lFill = lDb.Fill("SELECT Name, Address FROM Tag");
            Assert.False(lFill.Error);
            Assert.Equal("Lamp", lFill.Result.Rows[0]["Name"]);
            Assert.Equal(40001L, lFill.Result.Rows[0]["Address"]);
            lDb.CloseDataBase();
        }

        [Fact]
        public void FaultySqlIsReportedNotThrown()
        {
            var lDb = new CSQLite();
            Assert.True(lDb.OpenDataBase("Data Source=:memory:;Version=3;", false));
            var lResult = lDb.ExecuteNoneQuery("INSERT INTO Missing VALUES (1)");
            Assert.True(lResult.Error);
            Assert.True(lResult.SqlError);
            Assert.Contains("Missing", lResult.SqlException);
            lDb.CloseDataBase();
        }
    }
}
