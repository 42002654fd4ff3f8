/*
 * Defines the produkty entity for the produkty table, plus three plain classes that carry
 * flattened data without entity attributes. produkty holds its own scalar columns and many child
 * collections and single references, and its constructor creates every collection empty.
 * ProductModelView is a flat bag of scalar values with no navigation properties, and
 * ToFileProductModelView extends it with two text fields. ProductAtrybutModelView repeats the four
 * attribute name and value properties found on ProductModelView.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ixraLio.Data.ELRALIN
{
    [Table("produkty")]
    public class produkty
    {
        /// <summary>
        /// Creates every collection navigation as an empty HashSet, so a new product can take child
        /// rows at once. Single references such as producent, sklepy and produkty_Eksport stay null
        /// until they are set or loaded.
        /// </summary>
        public produkty()
        {
            this.log_produkty = new HashSet<log_produkty>();
            this.produkty_Ceny = new HashSet<produkty_Ceny>();
            this.produkty_Kategoria = new HashSet<produkty_Kategoria>();
            this.produkty_Zdjecia = new HashSet<produkty_Zdjecia>();
            this.produkty_Komplet = new HashSet<produkty_Komplet>();
            this.produkty_Rozmiary = new HashSet<produkty_Rozmiary>();
            this.produkty_w_sklepie = new HashSet<produkty_w_sklepie>();
            this.produkty_zmiana = new HashSet<produkty_zmiana>();
        }

        /// <summary>
        /// Long key with no DatabaseGenerated override, so by convention the database assigns it on
        /// insert. produkty_Eksport and produkty_wlasne use application-supplied long keys for
        /// their one-to-one rows.
        /// </summary>
        [Key]
        public long p_Id { get; set; }
        public Nullable<int> p_Sklep { get; set; }
        [StringLength(50)]
        public string p_PN { get; set; }
        [StringLength(255)]
        public string p_Nazwa { get; set; }
        public Nullable<int> p_Producent { get; set; }
        [StringLength(50)]
        public string p_Gwarancja { get; set; }
        /// <summary>
        /// p_Nowosc is a plain bool, so its column is non-nullable and a new object defaults to
        /// false. The flags that follow are nullable and can hold null.
        /// </summary>
        public bool p_Nowosc { get; set; }
        public Nullable<bool> p_Promocja { get; set; }
        public Nullable<bool> p_BestSeller { get; set; }
        public Nullable<bool> p_Zapowiedz { get; set; }
        public Nullable<System.DateTime> p_Dodanie { get; set; }
        public Nullable<System.DateTime> p_Modyfikacja { get; set; }
        public Nullable<System.DateTime> p_Aktualizacja { get; set; }
        public Nullable<int> p_Mapa { get; set; }
        /// <summary>
        /// These decimal columns are nullable. Copying them into the plain decimal members of
        /// ProductModelView needs a fallback; for example, a null p_CenaSRP with ?? 0 gives CenaSRP
        /// 0.
        /// </summary>
        public Nullable<decimal> p_VAT { get; set; }
        public Nullable<decimal> p_CenaSRP { get; set; }
        public Nullable<decimal> p_Waga { get; set; }
        public Nullable<decimal> p_Marza { get; set; }
        public Nullable<decimal> p_Oplata { get; set; }
        public Nullable<bool> p_Eksport { get; set; }
        public Nullable<bool> p_RegEx { get; set; }
        [StringLength(255)]
        public string p_PKWiU { get; set; }
        public Nullable<decimal> p_CenaStala { get; set; }
        public Nullable<System.DateTime> p_DataZapowiedzi { get; set; }
        [StringLength(50)]
        public string p_Ean { get; set; }
        /// <summary>
        /// p_Jednostka is a non-nullable int, so every product row stores a value, and a new object
        /// starts at 0 unless it is set.
        /// </summary>
        public int p_Jednostka { get; set; }

        public Nullable<decimal> p_Wysokosc { get; set; }

        public Nullable<decimal> p_Szerokosc { get; set; }

        public Nullable<decimal> p_Glebokosc { get; set; }

        public virtual ICollection<log_produkty> log_produkty { get; set; }
        public virtual producent producent { get; set; }
        public virtual ICollection<produkty_Ceny> produkty_Ceny { get; set; }
        /// <summary>
        /// Single references on both sides pair each product with at most one produkty_Eksport row
        /// and one produkty_wlasne row.
        /// </summary>
        public virtual produkty_Eksport produkty_Eksport { get; set; }
        public virtual ICollection<produkty_Kategoria> produkty_Kategoria { get; set; }
        public virtual ICollection<produkty_Zdjecia> produkty_Zdjecia { get; set; }
        public virtual sl_jednostki sl_jednostki { get; set; }
        public virtual ICollection<produkty_Komplet> produkty_Komplet { get; set; }
        public virtual ICollection<produkty_Rozmiary> produkty_Rozmiary { get; set; }
        public virtual sklepy sklepy { get; set; }
        public virtual ICollection<produkty_w_sklepie> produkty_w_sklepie { get; set; }
        public virtual produkty_wlasne produkty_wlasne { get; set; }
        public virtual ICollection<produkty_zmiana> produkty_zmiana { get; set; }
    }

    /// <summary>
    /// Carries two attribute name and value pairs with the same property names as on
    /// ProductModelView, so the values can be copied across by name.
    /// </summary>
    public class ProductAtrybutModelView
    {
        public string Atrybut { get; set; }
        public string Atrybut2 { get; set; }

        public string Wartosc { get; set; }

        public string Wartosc2 { get; set; }
    }

    /// <summary>
    /// Adds Opis and Zdjecia as strings to ProductModelView. As a subclass, it can be passed
    /// anywhere a ProductModelView is accepted.
    /// </summary>
    public class ToFileProductModelView : ProductModelView
    {
        public string Opis { get; set; }
        public string Zdjecia { get; set; }
    }

    /// <summary>
    /// Flat class with no entity attributes and no navigation properties. Value-type members
    /// default to 0 or false and strings to null unless they are assigned.
    /// </summary>
    public class ProductModelView
    {
        public long Id { get; set; }

        /// <summary>
        /// IdAtrybutBaza starts at 0 and AtrybutId at null, so an unset value reads as 0 in the
        /// first and as null in the second.
        /// </summary>
        public long IdAtrybutBaza { get; set; } = 0;

        public bool Eksport { get; set; }
        public bool Wykluczenie { get; set; }
        public bool WSklepie { get; set; }

        /// <summary>
        /// The nullable members here can hold no value, whereas plain decimals such as Marza and
        /// CenaZakupu always hold a number, which is 0 when not assigned.
        /// </summary>
        public long? IdS { get; set; }

        public decimal? CenaSklep { get; set; }
        public decimal? IloscSklep { get; set; }

        public long? AtrybutId { get; set; } = null;

        public string Typ { get; set; }

        public string PartNo { get; set; }
        public string EAN { get; set; }
        public string Nazwa { get; set; }
        public string Dystrybutor { get; set; }
        public int? DystrybutorId { get; set; }
        public string Symbol { get; set; }
        public string KodDostawcyOrig { get; set; }
        public string SymbolRodzica { get; set; }

        public string Atrybut { get; set; }
        public string Atrybut2 { get; set; }

        public string Wartosc { get; set; }

        public string Wartosc2 { get; set; }

        public decimal Marza { get; set; }

        public DateTime? Modyfikacja { get; set; }

        public DateTime? Aktualizacja { get; set; }

        public decimal CenaZakupu { get; set; }

        public decimal CenaPLN { get; set; }

        public decimal CenaSprzedazy { get; set; }

        public decimal CenaSRP { get; set; }

        public decimal CenaUstalona { get; set; }

        public decimal CenaBrutto { get; set; }

        public decimal VAT { get; set; }

        public string Waluta { get; set; }

        public decimal Kurs { get; set; }

        public bool Nowosc { get; set; }

        public bool Promocja { get; set; }

        public bool Bestseller { get; set; }

        public decimal Dostepnosc { get; set; }

        public string OpisDostepnosci { get; set; }

        public string CzasDostepny { get; set; }

        public string CzasNiedostepny { get; set; }

        public int IdCzasJest { get; set; }
        public int IdCzasNieMa { get; set; }
        public string CzasWartoscDostepny { get; set; }
        public string CzasWartoscNiedostepny { get; set; }

        public string JednostkaMiary { get; set; }

        public string SklepStatus { get; set; }

        public int SklepRealizacja { get; set; }

        public string Producent { get; set; }

        public int ProducentId { get; set; }

        public int Rodzic { get; set; }

        /// <summary>
        /// Oplata stays nullable, matching p_Oplata on produkty, so a null p_Oplata can be assigned
        /// to it directly without a fallback.
        /// </summary>
        public decimal? Oplata { get; set; }

        public string Kategoria { get; set; }

        public string KategoriaSciezka { get; set; }

        public string SymbolKategorii { get; set; }

        public int? KategoriaId { get; set; }

        /// <summary>
        /// Waga, Wysokosc, Szerokosc and Glebokosc are plain decimals while p_Waga, p_Wysokosc,
        /// p_Szerokosc and p_Glebokosc are nullable. Assigning one from the other needs a fallback;
        /// for example, null with ?? 0 gives 0.
        /// </summary>
        public decimal Waga { get; set; }

        public string Gwarancja { get; set; }

        public int MapaRodzicaKategorii { get; set; }

        /// <summary>
        /// PKWIU here and PKWiU further down are separate properties because C# is case-sensitive,
        /// so each can hold a different value.
        /// </summary>
        public string PKWIU { get; set; }

        public DateTime? DataZapowiedzi { get; set; }
        public DateTime? DataWprowadzenia { get; set; }

        public bool Ukryj { get; set; } = false;
        public bool WCenniku { get; set; } = false;
        public decimal PoprzedniaCena { get; set; } = 0;
        public decimal PoprzedniaDostepnosc { get; set; } = 0;

        public bool PoprzedniWidok { get; set; } = false;

        public string KodProducenta { get; set; }

        public decimal? ProducentaMarza { get; set; }

        /// <summary>
        /// Both filter values start null, so a null check separates an unset filter from a set one.
        /// For example, FiltrStanDystrybutor = 0 counts as set.
        /// </summary>
        public decimal? FiltrCenaZakupuDystrybutor { get; set; } = null;
        public decimal? FiltrStanDystrybutor { get; set; } = null;


        public string SposobDostawy { get; set; }
        public string PlanowanaDostawa { get; set; }

        public string Prefiks { get; set; }

        /// <summary>
        /// Cena2 through Cena10 and CenaHurt default to 0, so an unassigned level reads the same as
        /// an explicit 0.
        /// </summary>
        public decimal Cena2 { get; set; } = 0;
        public decimal Cena3 { get; set; } = 0;
        public decimal Cena4 { get; set; } = 0;
        public decimal Cena5 { get; set; } = 0;
        public decimal Cena6 { get; set; } = 0;
        public decimal Cena7 { get; set; } = 0;
        public decimal Cena8 { get; set; } = 0;
        public decimal Cena9 { get; set; } = 0;
        public decimal Cena10 { get; set; } = 0;
        public decimal CenaHurt { get; set; } = 0;


        public string GTU { get; set; }
        public string CN { get; set; }
        public string PKWiU { get; set; }
        public decimal SprzedazMinimalna { get; set; }

        public string AtrybutSymbol { get; set; }


        public string SciezkaDoPliku { get; set; }

        public bool NazwaProduktuJakoDuzeZnaki { get; set; }
        public bool DodajSymbolDoNazwy { get; set; }

        /// <summary>
        /// SumaDostpenosci is spelled as it stands; any code that binds by name must use this exact
        /// spelling.
        /// </summary>
        public decimal SumaDostpenosci { get; set; } = 0;

        public decimal Wysokosc { get; set; }

        public decimal Szerokosc { get; set; }

        public decimal Glebokosc { get; set; }
    }
}
