namespace bralaVik.web.ProduktyPomoc
{
    /// <summary>
    /// A related product row of the "powiazane" table.
    /// </summary>
    public class Powiazane
    {
        public int Produkt { get; set; }
        public int Powiazany { get; set; }
    }
}
