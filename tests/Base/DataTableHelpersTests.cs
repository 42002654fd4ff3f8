/*
 * Checks that DataTableToList fills objects from query rows. Columns match properties by name or
 * through an old-to-new rename list, and values are converted between types. A row that fails to
 * convert is skipped and its reason goes into the static ErrMsg. It also checks that
 * EscapeLikeValue makes %, *, brackets and quotes literal inside a DataTable LIKE filter.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using ixraLio.ExtensionMethods.DataTable;
using ixraLio.Helpers;
using Xunit;

namespace wapro2sklep.tests.Base
{
    // DataTableToObject.DataTableToList, which the product and picture export turns query results
    // with, and StringExtensions.EscapeLikeValue, which guards the LIKE filters of the grids.
    public class DataTableHelpersTests
    {
        public class Row
        {
            public int Id { get; set; }
            public string Name { get; set; }
            public decimal? Price { get; set; }
        }

        /// <summary>
        /// Every column type differs from its property: long to int, double to nullable decimal,
        /// and p_Nazwa matches no property until it is renamed.
        /// </summary>
        private static DataTable Table()
        {
            var t = new DataTable();
            t.Columns.Add("Id", typeof(long));
            t.Columns.Add("p_Nazwa", typeof(string));
            t.Columns.Add("Price", typeof(double));
            return t;
        }

        [Fact]
        public void DataTableToList_MapsColumnsByNameOrByRenaming()
        {
            var t = Table();
            t.Rows.Add(1L, "Kubek", 12.5);
            t.Rows.Add(2L, "Talerz", System.DBNull.Value);

            // The rename maps column p_Nazwa onto property Name. DBNull gives null for the
            // nullable Price, and 12.5 converts from double to decimal.
            var rows = t.DataTableToList<Row>(new List<DataTableToObject.Names> { new DataTableToObject.Names { Old = "p_Nazwa", New = "Name" } });

            Assert.Equal(string.Empty, DataTableToObject.ErrMsg);
            Assert.Equal(2, rows.Count);
            Assert.Equal(1, rows[0].Id);
            Assert.Equal("Kubek", rows[0].Name);
            Assert.Equal(12.5m, rows[0].Price);
            Assert.Null(rows[1].Price);
        }

        [Fact]
        public void DataTableToList_SkipsRowsThatDoNotConvert_AndReportsWhy()
        {
            var t = new DataTable();
            t.Columns.Add("Id", typeof(string));
            t.Columns.Add("Name", typeof(string));
            t.Columns.Add("Price", typeof(string));
            t.Rows.Add("1", "Kubek", "3");
            // "x" cannot become the int Id, so this row is dropped while "1" and "3" convert.
            t.Rows.Add("x", "Talerz", "4");

            var rows = t.DataTableToList<Row>();

            Assert.Single(rows);
            Assert.Equal("Kubek", rows[0].Name);
            Assert.NotEqual(string.Empty, DataTableToObject.ErrMsg);

            // An empty table gives an empty list, not null.
            var noColumn = Table().DataTableToList<Row>();
            Assert.Empty(noColumn);
        }

        [Fact]
        public void EscapeLikeValue_MakesWildcardsAndQuotesLiteralInAFilter()
        {
            var t = new DataTable();
            t.Columns.Add("Name", typeof(string));
            foreach (var n in new[] { "Rabat 50%", "Rabat 500", "O'Neil", "[A] kubek", "A kubek", "Kubek*", "Kubek2" })
                t.Rows.Add(n);

            // Builds the filter the way a grid search would, with the user's text wrapped in %
            // wildcards.
            string[] Find(string text) => t.Select("Name LIKE '%" + text.EscapeLikeValue() + "%'").Select(r => (string)r["Name"]).ToArray();

            // Unescaped, % and * are wildcards: "50%" would also match "Rabat 500" and "Kubek*"
            // would match "Kubek2". Brackets would form a character set and a lone quote would
            // break the filter.
            Assert.Equal(new[] { "Rabat 50%" }, Find("50%"));
            Assert.Equal(new[] { "O'Neil" }, Find("O'N"));
            Assert.Equal(new[] { "[A] kubek" }, Find("[A]"));
            Assert.Equal(new[] { "Kubek*" }, Find("Kubek*"));
        }
    }
}
