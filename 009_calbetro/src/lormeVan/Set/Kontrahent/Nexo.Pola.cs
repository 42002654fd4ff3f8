namespace lormeVan.Set.Kontrahent
{
    public partial class Nexo
    {
        // Set by the constructor (Nexo.7.cs); nothing in the first commit reads them.
        private bool gij;
        private bool gik;
        private string gim;
    }
}
