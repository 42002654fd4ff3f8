using lormeVan.Set.Connection;

namespace lormeVan.Set
{
    public static partial class Fabryka
    {
        /// <summary>
        /// The connection to the ERP: Subiekt GT (1) and WAPRO MAG (3) over SQL, nexo (2) through
        /// Sfera, the ERP web service (7) over HTTP.
        /// </summary>
        public static iConnection GetConn(int idProgramu)
        {
            switch (idProgramu)
            {
                case 1:
                    return new SubiektGT();
                case 2:
                    return new Connection.Nexo();
                case 3:
                    return new WFMAG();
                case 7:
                    return new WebAPI();
                default:
                    return null;
            }
        }
    }
}
