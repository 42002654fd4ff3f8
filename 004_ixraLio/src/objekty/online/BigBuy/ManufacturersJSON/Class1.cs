namespace ixraLio.objekty.online.BigBuy.ManufacturersJSON
{
    /// <summary>
    /// A manufacturer of the catalogue, as the manufacturers call answers it and the reader saves
    /// it: id, name, reference and logo address.
    /// </summary>
    public class Class1
    {
        public int id { get; set; }
        public string name { get; set; }
        public string reference { get; set; }
        public string urlImage { get; set; }
    }
}
