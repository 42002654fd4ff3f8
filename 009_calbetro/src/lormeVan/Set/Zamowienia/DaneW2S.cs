using System.Data.SqlClient;

namespace lormeVan.Set.Zamowienia
{
    /// <summary>
    /// The program's own side of an order import: the ERP firm and user it runs as, how quantities
    /// are converted between units, and the connection to the program's database.
    /// </summary>
    public class DaneW2S
    {
        public int FirmaId { get; set; }

        public int UzytkownikId { get; set; }

        public bool PrzeliczajNaDomyslnaJednostke { get; set; }

        public bool PrzeliczajNaGlownaJednostke { get; set; }

        public SqlConnection W2SConnection { get; set; }
    }
}
