using System.Data.SqlClient;
using System.Globalization;
using System.Reflection;
using System.Threading;
using erp_api.wapro.produkt;
using Xunit;

namespace wapro2sklep.tests.Main
{
    /// <summary>
    /// The import of one shop product into WAPRO (s_produkty.DodajProdukt, as the shop products
    /// screen calls it for each product). No SQL Server runs here: every lookup falls back, and the
    /// import stops at the first price row insert (PriceRecords.Dodaj reads the category markups).
    /// </summary>
    [Collection("Windows Forms display")]
    public class ProductImportTests
    {
        [Fact]
        public void GrossPricesAreNetTimesTheVatRateWhateverTheCultureAndTheImportStopsAtThePriceInsert()
        {
            var wapro = new SqlConnection("Data Source=127.0.0.1,1;Initial Catalog=WAPRO;User ID=sa;Password=x;Connect Timeout=2");
            var emo = new SqlConnection("Data Source=127.0.0.1,1;Initial Catalog=ELRALIN;User ID=sa;Password=x;Connect Timeout=2");
            var prod = new produkty(wapro, null);
            var cena = new PriceRecords(wapro, null);
            var producent = new erp_api.wapro.kontrahenci.kontrahent(wapro, null);
            var raport = new ixraLio.raport.subiekt.Raport();
            var dr = new bralaVik.web.ProduktyPomoc.Produkty { Symbol = "S1", Nazwa = "Kubek", Producent = "ACME", CenaNetto = 100m, CenaZakup = 50m, StawkaVAT = 23m, EAN = "5901234123457", Kategoria = "4" };
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            try
            {
                using (var form = new Formatki.Sklep.s_produkty("", emo))
                {
                    MethodInfo dodaj = typeof(Formatki.Sklep.s_produkty).GetMethod("DodajProdukt", BindingFlags.Instance | BindingFlags.NonPublic, null,
                        new[] { typeof(SqlTransaction), raport.GetType(), typeof(SqlConnection), prod.GetType(), cena.GetType(), producent.GetType(), dr.GetType() }, null);
                    var stop = Assert.Throws<TargetInvocationException>(() => dodaj.Invoke(form, new object[] { null, raport, wapro, prod, cena, producent, dr }));
                    Assert.IsType<SqlException>(stop.InnerException);
                }
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }

            Assert.Equal(23, prod.Tw_idvatsp);           // the VAT lookup's default rate
            Assert.Equal(1, prod.Tw_id);                  // not found: the next id of an empty table
            Assert.True(producent.Kh_Producent);          // an unknown manufacturer is registered
            Assert.Equal(61.5m, prod.Tw_cena_zakupu_brutto);
            Assert.Equal(123m, cena.Tc_cenabrutto0);
            Assert.Equal(123m, cena.Tc_cenabrutto9);
            Assert.Empty(raport.Produkty);
        }
    }
}
