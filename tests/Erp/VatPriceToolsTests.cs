/*
 * These look-ups are run in two ways. The first three tests give each call a connection that is
 * never opened, and its two-second timeout keeps any attempt short. The last two tests open a
 * TdsLoginServer instead. Its Results function returns a one-row table when a query contains the
 * chosen text, and null for any other query, so only those answers reach the code.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using erp_api.wapro;
using SqlServerStandIn;
using Xunit;

namespace wapro2sklep.tests.Erp
{
    /// <summary>
    /// The WAPRO look-ups (VatPriceTools, called as erp_api.wapro.sys) that the product and order
    /// imports rest on, when WAPRO can't be read (no SQL Server runs here): each keeps the value
    /// its callers take for "failed".
    /// </summary>
    public class VatPriceToolsTests
    {
        static readonly SqlConnection Wapro = new SqlConnection("Data Source=127.0.0.1,1;Initial Catalog=WAPRO;User ID=sa;Password=x;Connect Timeout=2");

        [Fact]
        public void VatLookupsFallBackToTheStandardRate()
        {
            // Both overloads of znajdzVAT return 23, whatever rate or country they are given.
            Assert.Equal(23m, sys.znajdzVAT(8m, Wapro, null));
            Assert.Equal(23m, sys.znajdzVAT("DE", 19m, Wapro, null));
            Assert.Equal(23m, sys.znajdzVATProduktu(5, Wapro, null));
            // The code look-ups return text rather than a rate: "23" for a rate and "PTU_S" for a
            // symbol.
            Assert.Equal("23", sys.znajdzKodVAT(8m, Wapro, null));
            Assert.Equal("PTU_S", sys.znajdzKodVAT("A", Wapro, null));
        }

        [Fact]
        public void FailedLookupsAndNewIds()
        {
            // Failed searches and numbering give -1, but IdentityTw gives 1.
            Assert.Equal(-1, sys.znajdzTowar("SYMBOL", "S1", 1, Wapro, null));
            Assert.Equal(-1, sys.ZnajdzKontrahenta("ACME", "", 1, Wapro, null));
            Assert.Equal(-1, sys.IdentityNumeracja(2, 1, 2025, Wapro, null));
            Assert.Equal(1, sys.IdentityTw(Wapro, null));
        }

        [Fact]
        public void OrderHeaderKeepsTheErrorForTheImport()
        {
            // Dok_oblWgCen is set as "True" and reads back as "1" after Dodaj, even though the
            // insert failed.
            var zamowienie = new erp_api.wapro.dokumenty.zamowienia.dokument(Wapro, null) { Dok_oblWgCen = "True" };

            Assert.False(zamowienie.Dodaj());
            Assert.False(string.IsNullOrEmpty(zamowienie.ErrMsgWF));
            Assert.Equal("1", zamowienie.Dok_oblWgCen);
        }

        /// <summary>
        /// This builds one column typed by the value's runtime type, with one row. A null value
        /// would throw at GetType.
        /// </summary>
        static DataTable Row(string column, object value)
        {
            var t = new DataTable();
            t.Columns.Add(column, value.GetType());
            t.Rows.Add(value);
            return t;
        }

        [Fact]
        public void AProductRateWithoutAnActiveVatCodeKeepsTheStandardRate()
        {
            // The product's rate query gets "5" and the count of VAT codes gets 0, so no active
            // code matches and the result stays 23.
            using (var sql = new TdsLoginServer
            {
                Results = text =>
                    text.Contains("select cecha_stawka_vat from ARTYKUL8") ? Row("cecha_stawka_vat", "5") :
                    text.Contains("COUNT(*)") && text.Contains("[STAWKA_VAT]") ? Row("value", 0) : null
            })
            using (var conn = new SqlConnection(sql.ConnStr))
            {
                conn.Open();
                Assert.Equal(23m, sys.znajdzVATProduktu(5, conn, null));
            }
        }

        [Fact]
        public void AForeignCurrencyOrderWithoutAQuotedRateIsNotApproved()
        {
            // Only the document-type query is answered (3). The exchange-rate query gets no rows,
            // so approval stops before the stored procedure is called, and the last assertion
            // checks that in sql.Requests.
            using (var sql = new TdsLoginServer
            {
                Results = text => text.Contains("[TYP_DOKUMENTU_MAGAZYNOWEGO]") ? Row("value", 3) : null
            })
            using (var conn = new SqlConnection(sql.ConnStr))
            {
                conn.Open();
                var zamowienie = new erp_api.wapro.dokumenty.zamowienia.dokument(conn, null) { Dok_Id = 900, Dok_Waluta = "EUR", Dok_DataWyst = new DateTime(2026, 12, 10), Dok_Sygnatura = "ZO" };

                Assert.False(zamowienie.ZatwierdzZam());
                Assert.False(string.IsNullOrEmpty(zamowienie.ErrMsgWF));
                Assert.DoesNotContain(sql.Requests, q => q.Contains("RM_ZatwierdzZamowienie"));
            }
        }
    }
}
