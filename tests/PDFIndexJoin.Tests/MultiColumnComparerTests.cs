using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PDFIndexJoin.Tests
{
    public class MultiColumnComparerTests
    {
        [Fact]
        public void Sort_ByTwoKeys_NullFirstWhenAscending_AndDescendingKey()
        {
            // Without the new-row placeholder only the four data rows take part in the sort.
            using (var grid = new DataGridView { AllowUserToAddRows = false })
            {
                grid.Columns.Add("Folder", "Folder");
                grid.Columns.Add("FileName", "FileName");
                grid.Rows.Add("/b", "2.pdf");
                grid.Rows.Add(null, "9.pdf");
                grid.Rows.Add("/b", "1.pdf");
                grid.Rows.Add("/a", "3.pdf");

                string[] FileNames() => grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["FileName"].Value).ToArray();

                grid.Sort(new MultiColumnComparer(new SortKey("Folder"), new SortKey("FileName")));
                // Ascending puts the null folder first. Rows with the same folder are ordered by
                // FileName.
                Assert.Equal(new[] { "9.pdf", "3.pdf", "1.pdf", "2.pdf" }, FileNames());

                grid.Sort(new MultiColumnComparer(new SortKey("Folder", false), new SortKey("FileName")));
                // Descending by folder moves null last while FileName stays ascending.
                Assert.Equal(new[] { "1.pdf", "2.pdf", "3.pdf", "9.pdf" }, FileNames());
            }
        }
    }
}
