using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using sydetro;
using sydetro.DB;
using sydetro.Type;
using Xunit;

namespace Program.Tests
{
    public class SQLiteTests
    {
        [Fact]
        public void RowsWrittenAreReadBackIntoATable()
        {
            // A new file name on every run means no table from an earlier run exists.
            var lFile = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".db");
            var lDb = new CSQLite();
            Assert.True(lDb.OpenDataBase(lFile, "3", "", false));
            Assert.False(lDb.ExecuteNoneQuery("CREATE TABLE Tag (Name TEXT, Address INTEGER)").Error);
            // RowEffected counts the rows the insert changed, which is one.
            Assert.Equal(1, lDb.ExecuteNoneQuery("INSERT INTO Tag VALUES ('Lamp', 40001)").RowEffected);
            var lFill = lDb.Fill("SELECT Name, Address FROM Tag");
            Assert.False(lFill.Error);
            Assert.Equal("Lamp", lFill.Result.Rows[0]["Name"]);
            // SQLite returns INTEGER as Int64, so the expected value is a long; an int 40001 would
            // not compare equal.
            Assert.Equal(40001L, lFill.Result.Rows[0]["Address"]);
            lDb.CloseDataBase();
        }

        [Fact]
        public void FaultySqlIsReportedNotThrown()
        {
            var lDb = new CSQLite();
            // An in-memory database leaves no file behind and ends with its connection.
            Assert.True(lDb.OpenDataBase("Data Source=:memory:;Version=3;", false));
            // Table Missing does not exist, so the failure must come back in the result instead of
            // as an exception.
            var lResult = lDb.ExecuteNoneQuery("INSERT INTO Missing VALUES (1)");
            Assert.True(lResult.Error);
            Assert.True(lResult.SqlError);
            // The error text names the missing table.
            Assert.Contains("Missing", lResult.SqlException);
            lDb.CloseDataBase();
        }
    }
    // SqlCommander builds the INSERT/UPDATE text from the fields it was given, checked against the
    // table's schema, and runs it on the connection.
    public class SqlCommanderTests
    {
        [Fact]
        public void AnInsertWhoseLastFieldIsUpdateOnlyIsWritten()
        {
            // The commander is given no connection, and its row is read back from this shared
            // instance.
            var lDb = ixlaVel.SQLite;
            Assert.True(lDb.OpenDataBase("Data Source=:memory:;Version=3;", false));
            Assert.False(lDb.ExecuteNoneQuery("CREATE TABLE LampLog (Name TEXT, Zone TEXT)").Error);
            var lCmd = new SqlCommander("LampLog", CommanderType.Insert, DataBaseType.SQLite);
            lCmd.Add("Name", "Lamp");
            lCmd.Add("Zone", "A");
            lCmd.AddOnlyUpdateField("Zone");   // sorted last, and left out of an insert

            // SQLERR supplies the failure text if Execute returns false.
            Assert.True(lCmd.Execute(false), lCmd.SQLERR);
            Assert.Equal("Lamp", lDb.Fill("SELECT Name FROM LampLog").Result.Rows[0]["Name"]);
            lDb.CloseDataBase();
        }
    }

    // BulkManager gathers rows per key and writes them to SQL Server with SqlBulkCopy.
    public class BulkManagerTests
    {
        static DataTable Schema()
        {
            var lTable = new DataTable("TagLog");
            lTable.Columns.Add("Name", typeof(string));
            lTable.Columns.Add("Value", typeof(double));
            return lTable;
        }

        [Fact]
        public void ARowAddedWhileAFlushIsDueWaitsWithoutBlockingTheFlush()
        {
            var lBulk = new BulkManager(true);
            var lData = lBulk.CreateBulk("tag", "TagLog", Schema());
            // One row is queued before the flush.
            lBulk.AddData("tag", new object[] { "Lamp", 1.0 });

            // As the manager's timer does when a flush is due: the table is marked, then flushed.
            lData.BulkTableCopying = true;
            // This AddData is expected to wait while BulkTableCopying is set, so it runs on its
            // own thread. The thread is a background thread so a hang cannot keep the test process
            // alive.
            var lAdder = new Thread(() => lBulk.AddData("tag", new object[] { "Lamp", 2.0 })) { IsBackground = true };
            lAdder.Start();
            // This gives the adder time to start waiting before the flush begins.
            Thread.Sleep(500);
            var lFlush = Task.Run(() => lBulk.DoBulk(lData));

            // The time limits turn a deadlock into a failed assertion instead of a hung run.
            Assert.True(lFlush.Wait(5000), "the flush hangs");
            Assert.True(lAdder.Join(5000), "the added row hangs");
            // The first row was flushed, so the table now holds only the row added during the
            // flush.
            Assert.Equal(2.0, lData.table.Rows[0]["Value"]);
        }

        [Fact]
        public void FailedFlushesDoNotStopLaterOnes()
        {
            var lBulk = new BulkManager(new BULKSETTING { MaxCount = 0, MaxSeconds = 60 });
            var lData = lBulk.CreateBulk("tag", "TagLog", Schema());
            // Eleven rounds of adding a row and a failing flush.
            for (int i = 0; i < 11; i++)
            {
                lBulk.AddData("tag", new object[] { "Lamp", (double)i });
                Assert.ThrowsAny<Exception>(() => lBulk.DoBulk("tag"));   // no server to write to
            }

            // No failure may leave work counted or the table marked as bulking.
            Assert.Equal(0, lBulk.BulkDoingWork);
            Assert.False(lData.Bulking);
            lBulk.AddData("tag", new object[] { "Lamp", 11.0 });
            // After all those failures, a new row must still call for a flush.
            Assert.True(lBulk.NeedBulk(lData));
        }
    }
    // CChart turns a chart's settings into its query and the table its data is read into.
    public class ChartTests
    {
        [Fact]
        public void ACalendarHeatmapOfTheLatestValuePerItemGetsOneColumnPerValue()
        {
            var lChart = new ChartConfig
            {
                ChartType = ChartTypeEnum.CarlendarHeatmap, YType = ValueFieldType.Field, YMergeTop = YMergeType_Top.TopByDate,
                XFieldName = "Line", XDataList = new[] { "Line1", "Line2" }, YisFieldName = new[] { "Temp" },
                DateField = "LogTime", DbTable = "TagLog", SourceType = ChartSourceEnum.MemoryTable,
            };
            var lResult = ixlaVel.Chart.MakeChartResult(lChart, false, null, DataBaseType.MsSql, isServerPool: true);

            // Column order is checked: lastdate, X, SourceX and Sort, then one Y column per name
            // in YisFieldName. Here that is Temp, giving Y1.
            Assert.Equal(new[] { "lastdate", "X", "SourceX", "Sort", "Y1" }, lResult.Source.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
        }
    }
}
