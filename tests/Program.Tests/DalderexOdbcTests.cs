using System;
using System.Data;
using System.IO;
using Dalderex.Data.ZalnoNex;
using Xunit;

namespace Program.Tests
{
    public class DalderexOdbcTests
    {
        [Fact]
        public void StatementsRunThroughUnixOdbcAndAFaultIsReported()
        {
            // A DSN for Debian's SQLite3 ODBC driver; unixODBC reads its ini files from ODBCSYSINI.
            var lDir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(lDir);
            // Needs the libsqlite3odbc driver installed on the machine.
            File.WriteAllText(Path.Combine(lDir, "odbcinst.ini"), "[SQLite3]\nDriver=libsqlite3odbc.so\n");
            File.WriteAllText(Path.Combine(lDir, "odbc.ini"), "[DalderexTest]\nDriver=SQLite3\nDatabase=" + Path.Combine(lDir, "test.db") + "\n");
            // Must be set before Open so unixODBC finds the DSN in the temp folder.
            Environment.SetEnvironmentVariable("ODBCSYSINI", lDir);

            using (var lConn = new DalderexConnection("DSN=DalderexTest"))
            {
                lConn.Open();
                new DalderexCommand("CREATE TABLE Tag (Id INTEGER, Name VARCHAR(20), Value DOUBLE)", lConn).ExecuteNonQuery();
                // The markers are positional, so parameters bind in the order they are added.
                var lInsert = new DalderexCommand("INSERT INTO Tag VALUES (?, ?, ?)", lConn);
                lInsert.Parameters.Add(new DalderexParameter("id", DalderexType.Integer) { Value = 7 });
                lInsert.Parameters.Add(new DalderexParameter("name", DalderexType.NVarChar) { Value = "Lamp" });
                lInsert.Parameters.Add(new DalderexParameter("value", DalderexType.Double) { Value = 2.5 });
                Assert.Equal(1, lInsert.ExecuteNonQuery());

                var lTable = new DataTable();
                new DalderexDataAdapter("SELECT Id, Name, Value FROM Tag", lConn).Fill(lTable);
                Assert.Equal(1, lTable.Rows.Count);
                Assert.Equal(7, Convert.ToInt32(lTable.Rows[0]["Id"]));
                Assert.Equal("Lamp", lTable.Rows[0]["Name"]);
                Assert.Equal(2.5, Convert.ToDouble(lTable.Rows[0]["Value"]));

                // A bad statement surfaces as a DataException from ExecuteReader, and its message
                // names the table.
                var lFault = Assert.Throws<DataException>(() => new DalderexCommand("SELECT * FROM Missing", lConn).ExecuteReader());
                Assert.Contains("Missing", lFault.Message);
            }
        }
    }
}
