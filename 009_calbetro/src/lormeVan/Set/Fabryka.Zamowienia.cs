using lormeVan.Set.Zamowienia;

namespace lormeVan.Set
{
    public static partial class Fabryka
    {
        /// <summary>
        /// The orders of the ERP: WAPRO MAG (3, the order import's writers), the ERP web service (7).
        /// The other ERPs have none in this program (Subiekt GT's orders class is not in it).
        /// </summary>
        public static IZamowienia GetZamowienia(int idProgramu)
        {
            switch (idProgramu)
            {
                case 3:
                    return new Zamowienia.ImportDokumentu();
                case 7:
                    return new Zamowienia.WebAPI();
                default:
                    return null;
            }
        }
    }
}
