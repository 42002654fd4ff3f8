namespace ixraLio.Eksport.Interface.Magazyn
{
    /// <summary>
    /// Warehouse step of this platform: like its Stany sibling, the quick stock update is not implemented.
    /// </summary>
    class Shopify : IMagazyn
    {
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public string ErrMsg { get; set; }
        public Shopify()
        {
            Wejscie = new input();
            Wyjscie = new output();
            ErrMsg = string.Empty;
        }

        public bool Szybko()
        {
            ErrMsg = "Metoda nie jest zaimplementowana.";
            return false;
        }
    }
}
