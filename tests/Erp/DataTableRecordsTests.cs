using System.Data;
using System.Linq;
using lormeVan;
using Record = lormeVan.Get.Ustawienia.Record;
using Xunit;

namespace wapro2sklep.tests.Erp
{
    /// <summary>
    /// Dictionary rows read from the ERP turned into the settings screen's records
    /// (DataTable.SelectRecords), as the sources grid loads warehouses and customer groups.
    /// </summary>
    public class DataTableRecordsTests
    {
        [Fact]
        public void Rows_fill_properties_by_column_name_converting_erp_decimals_and_leaving_nulls_and_unknown_columns()
        {
            var dt = new DataTable();
            dt.Columns.Add("ID", typeof(decimal));
            dt.Columns.Add("name", typeof(string));
            dt.Columns.Add("SKU", typeof(string));
            dt.Columns.Add("Other", typeof(int));
            dt.Rows.Add(7m, "Magazyn główny", "MG", 1);
            dt.Rows.Add(System.DBNull.Value, "Bez id", System.DBNull.Value, 2);

            var records = dt.SelectRecords<Record>().ToList();

            Assert.Equal(2, records.Count);
            Assert.Equal(7, records[0].Id);
            Assert.Equal("Magazyn główny", records[0].Name);
            Assert.Equal("MG", records[0].SKU);
            Assert.Null(records[1].Id);
            Assert.Null(records[1].SKU);
        }
    }
}
