namespace bralaVik.web.ProduktyPomoc
{
    /// <summary>
    /// An image row of the "zdjecia" table; Base64 holds the image bytes, Sufix the file extension.
    /// </summary>
    public class Images
    {
        public string Symbol { get; set; }
        public string Name { get; set; }
        public string Sciezka { get; set; }
        public string Domyslne { get; set; }
        public byte[] Base64 { get; set; }
        public string Sufix { get; set; }
        public int Order { get; set; }
        public long Produkt { get; set; }
        public int IsAttribute { get; set; }
    }
}
