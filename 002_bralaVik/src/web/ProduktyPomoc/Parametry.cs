namespace bralaVik.web.ProduktyPomoc
{
    /// <summary>
    /// A parameter row of the "parametry" table.
    /// </summary>
    public class Parametry
    {
        public int Produkt { get; set; }
        public string Lang { get; set; }
        public string Name { get; set; }
        public string Value { get; set; }
    }
}
