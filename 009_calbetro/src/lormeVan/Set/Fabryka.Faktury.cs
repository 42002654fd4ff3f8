using lormeVan.Set.Faktury;

namespace lormeVan.Set
{
    public static partial class Fabryka
    {
        /// <summary>
        /// The sales-document side of the ERP: nexo (2). The other ERPs have none in this program.
        /// Its Dane starts empty (no event log), as the documents console program uses it; the
        /// screens set their own.
        /// </summary>
        public static IFaktura GetInvoice(int idProgramu)
        {
            switch (idProgramu)
            {
                case 2:
                    return new Faktury.Nexo() { Dane = new Connection.Wejcie() };
                default:
                    return null;
            }
        }
    }
}
