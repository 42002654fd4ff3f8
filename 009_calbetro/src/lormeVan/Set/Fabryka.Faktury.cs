using lormeVan.Set.Faktury;

namespace lormeVan.Set
{
    public static partial class Fabryka
    {
        /// <summary>
        /// The sales-document side of the ERP: nexo (2). The other ERPs have none in this program.
        /// </summary>
        public static IFaktura GetInvoice(int idProgramu)
        {
            switch (idProgramu)
            {
                case 2:
                    return new Faktury.Nexo();
                default:
                    return null;
            }
        }
    }
}
