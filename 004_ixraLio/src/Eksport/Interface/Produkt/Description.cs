using System.Collections.Generic;

namespace ixraLio.Eksport.Interface.Produkt
{
    /// <summary>
    /// A name, descriptions, SEO data and a URL in one language, keyed by its ISO code.
    /// </summary>
    public class LangDesc
    {
        /// <summary>
        /// Kod ISO jezyka
        /// </summary>
        public string Language { get; set; }
        /// <summary>
        /// Nazwa towaru
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// Skrót towaru
        /// </summary>
        public string Short { get; set; }
        /// <summary>
        /// Opis towaru
        /// </summary>
        public string Description { get; set; }
        /// <summary>
        /// Wartości SEO
        /// </summary>
        public string SEO_Title { get; set; }
        /// <summary>
        /// SEO description, in the same language as Language.
        /// </summary>
        public string SEO_Desc { get; set; }
        /// <summary>
        /// SEO keywords, in the same language as Language.
        /// </summary>
        public string SEO_Keywords { get; set; }
        /// <summary>
        /// Url po przetłumaczeniu
        /// </summary>
        public string Url { get; set; }
    }

    /// <summary>
    /// One extra field as a name/value pair.
    /// </summary>
    public class Field
    {
        /// <summary>
        /// Nazwa pola dodatkowego
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// Wartość pola dodatkowego
        /// </summary>
        public string Value { get; set; }
    }
    /// <summary>
    /// Text and grouping data for a product. Languages is not created in the constructor and can be
    /// null.
    /// </summary>
    public class Description
    {
        public List<LangDesc> Languages { get; set; }
        /// <summary>
        /// Urzywane przez Wizendi jako opis
        /// Uwaga towaru
        /// </summary>
        public string p_Uwaga { get; set; }
        /// <summary>
        /// Nazwa towaru
        /// </summary>
        public string p_Nazwa { get; set; }
        /// <summary>
        /// Produktu ze zdefiniowanymi atrybutami
        /// </summary>
        public string FullName { get; set; } = string.Empty;
        /// <summary>
        /// Skrót towaru
        /// </summary>
        public string p_Skrot { get; set; }
        /// <summary>
        /// Opis towaru
        /// </summary>
        public string p_Opis { get; set; }
        /// <summary>
        /// Jezyk opisu
        /// Wymagany
        /// </summary>
        public string Jezyk { get; set; }
        /// <summary>
        /// Nazwa grupy towaru z eMagazynu
        /// </summary>
        public string p_Grupa { get; set; }
        /// <summary>
        /// Identyfikator grupy towaru w mapowaniu w sklepie internetowym
        /// </summary>
        public int p_GrupaId { get; set; }
        /// <summary>
        /// Identyfikator producenta w mapowaniu w sklepie internetowym
        /// </summary>
        public int? p_MapSetId { get; set; }

        /// <summary>
        /// Nazwa producenta towaru
        /// </summary>
        public string p_Producent { get; set; }

        /// <summary>
        /// Jednostka miary do eksportu
        /// </summary>
        public string p_JM { get; set; }

        /// <summary>
        /// Dystrybutor towaru
        /// </summary>
        public string p_Dystrybutor { get; set; }

        /// <summary>
        /// Meta values start as empty strings rather than null.
        /// </summary>
        public string MetaKeywords { get; set; }
        public string MetaDescription { get; set; }
        public string MetaTitle { get; set; }
        public string MetaTag { get; set; }

        public List<Field> Fields { get; set; } = new List<Field>();

        /// <summary>
        /// Przeliczenie ceny jednostkowjej
        /// </summary>
        public decimal PrzelicznikCenyJednostkowej { get; set; }
        /// <summary>
        /// Czy FW ma wylać cene jednostkowa
        /// </summary>
        public bool CenaJednostkowa { get; set; }
        /// <summary>
        /// Miara do ceny jednostkowej
        /// </summary>
        public string MiaraCenyJednostkowej { get; set; }

        /// <summary>
        /// PrzelicznikCenyJednostkowej starts at 1, so a unit price equals the price until a factor
        /// is set. p_MapSetId and FullName also have defaults.
        /// </summary>
        public Description()
        {
            CenaJednostkowa = false;
            // With a factor of 1, a price of 10.00 gives a unit price of 10.00. It must not
            // default to 0, or every unit price would become 0.
            PrzelicznikCenyJednostkowej = decimal.One;
            p_Nazwa = string.Empty;
            p_Skrot = string.Empty;
            p_Opis = string.Empty;
            MiaraCenyJednostkowej = string.Empty;
            // Jezyk is required and defaults to "pl".
            Jezyk = "pl";
            p_Grupa = string.Empty;
            p_Producent = string.Empty;
            p_JM = string.Empty;
            p_GrupaId = 0;
            p_Dystrybutor = string.Empty;
            MetaKeywords = string.Empty;
            MetaDescription = string.Empty;
            MetaTitle = string.Empty;
            MetaTag = string.Empty;
        }
    }
}
