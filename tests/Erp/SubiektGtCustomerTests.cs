using System.Data.SqlClient;
using lormeVan.Set;
using lormeVan.Set.Kontrahent;
using Xunit;

namespace wapro2sklep.tests.Erp
{
    /// <summary>
    /// A customer's phone changed in Subiekt GT (Fabryka.GetKlient(1).ZmienTelefon, as the parcel
    /// screen's delivery-address window calls it) when the database can't take the new number.
    /// </summary>
    public class SubiektGtCustomerTests
    {
        [Fact]
        public void A_new_phone_the_database_does_not_take_is_reported_as_not_saved()
        {
            iKontrahent klient = Fabryka.GetKlient(1);
            klient.Conn = new SqlConnection();   // the connection to Subiekt GT is no longer open
            klient.Trans = null;

            bool saved = klient.ZmienTelefon(new Telefon { IdKontrahenta = 12, IdAdresu = 40, Numer = "600 100 200", CzyPodstawowy = true });

            Assert.False(saved);
            Assert.StartsWith("Adres telefon: ", klient.ErrMsg);
        }
    }
}
