using System.Data;
using System.Windows.Forms;
using sydetro;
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

    public class GridViewControllerTests
    {
        static GridViewController Controller(DataGridView aGrid)
        {
            aGrid.BindingContext = new BindingContext();
            aGrid.AllowUserToAddRows = false;
            var lController = new GridViewController();
            lController.SetInit(aGrid);
            lController.AddField("Name", "Name");
            lController.AddField("Zone", "Zone");
            return lController;
        }

        // A grid refreshed again with new data keeps one filler column, after the data columns.
        [Fact]
        public void RefreshingAgainKeepsOneFillerColumnAtTheEnd()
        {
            using (var lGrid = new DataGridView())
            {
                var lTable = new DataTable();
                lTable.Columns.Add("Name");
                lTable.Columns.Add("Zone");
                var lController = Controller(lGrid);
                lController.Refresh(lTable, true);
                lController.Refresh(lTable, true);
                Assert.Equal(3, lGrid.Columns.Count);
                Assert.Equal("LASTCOL", lGrid.Columns[2].Name);
            }
        }

        [Fact]
        public void RefreshWithATableWithoutColumnsShowsOnlyTheFillerColumn()
        {
            using (var lGrid = new DataGridView())
            {
                Controller(lGrid).Refresh(new DataTable(), true);
                Assert.Equal("LASTCOL", lGrid.Columns[0].Name);
            }
        }
    }

    public class DataListViewerCheckTests
    {
        // A checked row with RecordNo 0 ahead of a checked row with a positive one. The viewer is
        // made without its constructor, which cannot run under Mono; only its grid is used here.
        [Fact]
        public void CheckedRecordNumbersLeaveOutRowsWithoutAPositiveRecordNo()
        {
            var lViewer = (DataListViewer)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(DataListViewer));
            System.GC.SuppressFinalize(lViewer);
            using (var lGrid = new sydetro.Win.Tool.UI.DataGridViewEx { AllowUserToAddRows = false })
            {
                var lTable = new DataTable();
                lTable.Columns.Add("RecordNo", typeof(int));
                lTable.Rows.Add(0);
                lTable.Rows.Add(5);
                lGrid.BindingContext = new BindingContext();
                lGrid.Columns.Add(new DataGridViewCheckBoxColumn());
                lGrid.DataSource = lTable;
                lGrid.Rows[0].Cells[0].Value = true;
                lGrid.Rows[1].Cells[0].Value = true;
                lViewer.GridView = lGrid;
                Assert.Equal(new[] { 5 }, lViewer.GetCheckedRowsRecordNo());
            }
        }
    }

    public class CompArrangerTests
    {
        // One-line mode: the next free row follows the row just added.
        [Fact]
        public void NextTopIsTheRowAfterTheOneAdded()
        {
            var lArranger = new CompArranger(0, 10, 25, 5);
            lArranger.AddComponent(new Control[] { new Label() }, null, true);
            Assert.Equal(35, lArranger.GetNextTop());
        }

        // Column mode: a label wider than one column gap pushes its field to the next free column.
        [Fact]
        public void AFieldStartsAfterAWideLabel()
        {
            var lArranger = new CompArranger(0, new[] { 0, 100, 200, 300, 400 }, 25, 500);
            var lLabel = new Label { Width = 150 };
            var lField = new TextBox { Width = 50 };
            lArranger.AddComponent(lLabel, 0, -1, lField);
            Assert.Equal(200, lField.Left);
        }
    }

    public class DescriptionGridKeyTests
    {
        // Copy, cut and paste on the description grid with empty cells selected: a null and a
        // database null in a text column, and a null in a column of no set type.
        [Theory]
        [InlineData(Keys.C)]
        [InlineData(Keys.X)]
        [InlineData(Keys.V)]
        public void KeysOnEmptyCellsDoNotThrow(Keys aKey)
        {
            using (var lGrid = new DataGridView { AllowUserToAddRows = false })
            {
                lGrid.Columns.Add("Desc", "Desc");
                lGrid.Columns[0].CellTemplate.ValueType = typeof(string);
                lGrid.Columns.Add("Note", "Note");
                lGrid.Rows.Add(null, null);
                lGrid.Rows.Add(System.DBNull.Value, null);
                lGrid.SelectAll();
                ixlaVel.DEscSqlKeyUp(lGrid, new KeyEventArgs(aKey | Keys.Control));
                if (aKey == Keys.X)
                    Assert.Equal("", lGrid.Rows[1].Cells[0].Value);
            }
        }
    }
}
