using lormeVan.Set.Zamowienia;

namespace lormeVan.Set
{
    public static partial class Fabryka
    {
        /// <summary>
        /// The orders of the ERP: the ERP web service (7). The other ERPs have none in this program.
        /// </summary>
        public static IZamowienia GetZamowienia(int idProgramu)
        {
            switch (idProgramu)
            {
                case 7:
                    return new Zamowienia.WebAPI();
                default:
                    return null;
            }
        }
    }
}
