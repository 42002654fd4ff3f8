namespace subiekt_api.pro
{
    /// <summary>
    /// One picture of a product: its id, its bytes and whether it is the main picture.
    /// </summary>
    public abstract partial class Zdjecie
    {
        /// <summary>Switches the picture table's triggers off before pictures are deleted.</summary>
        protected const string SQLDOMYSLNECZERWONA = "ALTER TABLE ARTYKUL_BLOB DISABLE TRIGGER ALL";
        /// <summary>Deletes the pictures of one catalogue index ({0}, a quoted literal).</summary>
        protected const string SQLUSUNARTYKULBLOB = "DELETE FROM ARTYKUL_BLOB WHERE INDEKS_KATALOGOWY = '{0}'";
        /// <summary>Switches the picture table's triggers back on.</summary>
        protected const string SQLDOMYSLNECZARNA = "ALTER TABLE ARTYKUL_BLOB ENABLE TRIGGER ALL";

        public long Zd_id { get; set; }
        public byte[] Zd_zdjecie { get; set; }
        public bool Zd_glowne { get; set; }

        public abstract bool Dodaj();
        public abstract bool Sprawdz();
    }
}
