/*
 * Checks that the filter string SELRIVANQueryDataSet builds from its AddFilter calls selects the
 * intended rows through DataTable.Select, with a Guid value, a name containing an apostrophe, and
 * a null value.
 */
using System;
using System.Data;
using SELRIVAN.Commons.ElreVel.Commons;
using SELRIVAN.Commons.ElreVel.Datasets;
using Xunit;

namespace SELRIVANRemoteDesktop.Tests.ElreVel
{
    public class SELRIVANQueryDataSetTests
    {
        [Fact]
        public void FilterSelectsTheRowsItNames()
        {
            Guid parent = Guid.NewGuid();
            DataTable table = new DataTable("Host");
            table.Columns.Add("ParentRowID", typeof(Guid));
            table.Columns.Add("Name", typeof(string));
            // The apostrophe has to survive quoting in the filter expression; each row differs
            // from row 0 in one column, so a correct filter matches one row.
            table.Rows.Add(parent, "O'Neil");
            table.Rows.Add(parent, "other");
            table.Rows.Add(DBNull.Value, "O'Neil");

            SELRIVANQueryDataSet query = new SELRIVANQueryDataSet();
            // Both filters apply together, so a row must match the parent and the name; only row 0
            // does.
            query.AddFilter("ParentRowID", SELRIVANCommon.FilterMethodEnum.Equals, parent);
            query.AddFilter("Name", SELRIVANCommon.FilterMethodEnum.Equals, "O'Neil");
            Assert.Same(table.Rows[0], Assert.Single(table.Select(query.GetFilter())));

            query = new SELRIVANQueryDataSet();
            // A null value matches DBNull, so only the row without a parent is selected.
            query.AddFilter("ParentRowID", SELRIVANCommon.FilterMethodEnum.Equals, null);
            Assert.Same(table.Rows[2], Assert.Single(table.Select(query.GetFilter())));
        }
    }
}
