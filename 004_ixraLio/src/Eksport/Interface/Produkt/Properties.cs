namespace ixraLio.Eksport.Interface.Produkt
{
    /// <summary>
    /// Identification, logistics and classification data for a product coming from the warehouse.
    /// </summary>
    public class Properties
    {
        /// <summary>
        /// Identyfikator z magazynu
        /// </summary>
        public int p_Id { get; set; }
        /// <summary>
        /// Symbol towaru
        /// </summary>
        public string p_PN { get; set; }
        /// <summary>
        /// Another symbol for the product.
        /// </summary>
        public string p_OtherSKU { get; set; }
        /// <summary>
        /// Cecha towaru
        /// </summary>
        public string p_PNcecha { get; set; }

        /// <summary>
        /// Shop identifier, stored as a long.
        /// </summary>
        public long SklepId { get; set; }
        /// <summary>
        /// [DEPRECATED]
        /// </summary>
        public string p_DataPromocji { get; set; }
        /// <summary>
        /// Dane promocji dla cen hurtowych
        /// </summary>
        public string p_DataPromocjiHurt { get; set; }
        /// <summary>
        /// Dane promocji dla cen detalicznych ([DEPRECATED])
        /// </summary>
        public string p_DataPromocjiStart { get; set; } = string.Empty;
        /// <summary>
        /// Flag name, read together with FlagaWartosc.
        /// </summary>
        public string Flaga { get; set; }
        /// <summary>
        /// Value belonging to Flaga.
        /// </summary>
        public string FlagaWartosc { get; set; }
        /// <summary>
        /// Indentyfikator czy atrybut wymaga tworzenia rozrzedzonego
        /// </summary>
        public int p_Wirtualny { get; set; }
        /// <summary>
        /// Identyfikator atrybutu w magazynie
        /// </summary>
        public long p_AtrybutId { get; set; }

        /// <summary>
        /// Symbol rodzica używany do wyszukiwania rodzica w magazynie
        /// </summary>
        public string symbolRodzica { get; set; }

        /// <summary>
        /// Klucz obcy atrybutu
        /// </summary>
        public string p_KluczObcy { get; set; }

        /// <summary>
        /// Klucz obcy powiazany z kluczem obcym rodzica
        /// </summary>
        public string pro_KluczObcy { get; set; }
        /// <summary>
        /// Numer PKWiU
        /// </summary>
        public string p_PKWIU { get; set; }
        /// <summary>
        /// Waga towaru
        /// </summary>
        public decimal p_Waga { get; set; }
        /// <summary>
        /// Identyfikator produktu w magazynie
        /// </summary>
        public int Produkt { get; set; }
        /// <summary>
        /// Klucz obcy rodzica
        /// </summary>
        public string p_KluczObcyRodzic { get; set; }
        /// <summary>
        /// EAN towaru
        /// </summary>
        public string p_kodkreskowy { get; set; }
        /// <summary>
        /// Kod producenta
        /// </summary>
        public string KodProducenta { get; set; }
        /// <summary>
        /// Nazwa producenta
        /// </summary>
        public string NazwaProducenta { get; set; }
        /// <summary>
        /// Gabaryt towaru
        /// </summary>
        public string Gabaryt { get; set; }
        /// <summary>
        /// Dimension weight, kept as text next to the decimal p_Waga.
        /// </summary>
        public string GabarytWeight { get; set; }
        /// <summary>
        /// Identyfikator kategorii
        /// </summary>
        public string KategoriaId { get; set; }
        /// <summary>
        /// Identyfikator dostawcy
        /// </summary>
        public string p_NumerDostawcy { get; set; }

        /// <summary>
        /// Magazyn dostawy
        /// </summary>
        public string SK { get; set; }
        /// <summary>
        /// Informuje czy produkt ma atrybuty w eMagazynie
        /// </summary>
        public bool czyProduktMaAtrybuty { get; set; }

        /// <summary>
        /// Informuje czy produkt posiada inne ceny pomiędzy ceną bazową a ceną atrybutu
        /// </summary>
        public bool DiffrentPromotionInShoper { get; set; }

        /// <summary>
        /// Przechowuje informacje skąd dystrybytor pobrany jest towar
        /// </summary>
        public int Dystrybutor { get; set; }

        /// <summary>
        /// Przechowuje informacje o dystrybutorze
        /// </summary>
        public string DystrybutorNazwa { get; set; }

        /// <summary>
        /// Url tworzony pod produkt
        /// </summary>
        public string p_URL { get; set; }

        /// <summary>
        /// Wysokosc produktu
        /// </summary>
        public decimal p_Wysokosc { get; set; }
        /// <summary>
        /// Szerokosc produktu
        /// </summary>
        public decimal p_Szerokosc { get; set; }
        /// <summary>
        /// Glebokosc produktu
        /// </summary>
        public decimal p_Glebokosc { get; set; }
        /// <summary>
        /// Nazwa domyslnego obrazka do pobrania z repozytorium
        /// </summary>
        public string DefaultImageName { get; set; }
        /// <summary>
        /// Kod CN towaru
        /// </summary>
        public string CodeCN { get; set; }
        /// <summary>
        /// Kod kraju pochodzenia towaru
        /// </summary>
        public string CountryOfOrigin { get; set; }
        /// <summary>
        /// Uwagi przypisane do produktu
        /// </summary>
        public string Notes { get; set; }

        /// <summary>
        /// String keys start empty rather than null. KategoriaId starts as the text "0" and not as
        /// an empty string.
        /// </summary>
        public Properties()
        {
            p_PN = string.Empty;
            p_KluczObcyRodzic = string.Empty;
            p_PNcecha = string.Empty;
            p_DataPromocji = string.Empty;
            symbolRodzica = string.Empty;
            pro_KluczObcy = string.Empty;
            p_KluczObcy = string.Empty;
            p_PKWIU = string.Empty;
            p_kodkreskowy = string.Empty;
            p_NumerDostawcy = string.Empty;
            // The category is text, so callers compare it with "0", not with the number 0.
            KategoriaId = "0";
            p_Id = 0;
            p_Wirtualny = 0;
            p_AtrybutId = 0;
            Produkt = 0;
            p_Waga = decimal.Zero;
            czyProduktMaAtrybuty = false;
            Dystrybutor = 0;
            p_Wysokosc = decimal.Zero;
            p_Szerokosc = decimal.Zero;
            p_Glebokosc = decimal.Zero;
            this.DefaultImageName = string.Empty;
        }
    }
}
