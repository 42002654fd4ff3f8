using lormeVan.Set.Kontrahent;

namespace lormeVan.Set
{
    public static partial class Fabryka
    {
        /// <summary>
        /// The customers of the ERP: Subiekt GT (1) over SQL, nexo (2) through Sfera.
        /// </summary>
        public static iKontrahent GetKlient(int idProgramu)
        {
            switch (idProgramu)
            {
                case 1:
                    return new Kontrahent.SubiektGT();
                case 2:
                    return new Kontrahent.Nexo();
                default:
                    return null;
            }
        }
    }
}
