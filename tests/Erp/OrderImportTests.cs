using lormeVan.Set.Zamowienia;
using Xunit;

namespace wapro2sklep.tests.Erp
{
    /// <summary>
    /// The order write into the ERP (ImportDokumentu.Make), as the orders screen calls it.
    /// </summary>
    public class OrderImportTests
    {
        [Fact]
        public void Make_refuses_an_erp_other_than_wapro_mag_before_touching_the_connection()
        {
            var import = new ImportDokumentu();
            var wynik = new DaneOut();

            bool ok = import.Make(new bralaVik.web.dok { Numer = "Z/1" }, null, new DaneInput { IdProgramu = 1 }, ref wynik);

            Assert.False(ok);
            Assert.Contains("1", import.ErrMsg);
            Assert.Equal(0, wynik.Id);
            Assert.Equal(0, wynik.EventID);
        }
    }
}
