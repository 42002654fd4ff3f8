namespace lormeVan.Set.Kontrahent
{
    public partial class Nexo
    {
        // Set by the constructor (Nexo.ChangeCustomerAndPhone.cs); nothing reads them.
        private bool gij;
        private bool gik;
        private string gim;
    }
}
