using lormeVan.Set.Zamowienia.Zestaw;

namespace lormeVan.Set
{
    public static partial class Fabryka
    {
        /// <summary>
        /// The kits' components of the ERP: nexo (2) from the kit configurator, the ERP web
        /// service (7) from nexo's price lists.
        /// </summary>
        public static iZestaw GetZestaw(int idProgramu)
        {
            switch (idProgramu)
            {
                case 2:
                    return new NEXO();
                case 7:
                    return new Zamowienia.Zestaw.WebAPI();
                default:
                    return null;
            }
        }
    }
}
