/*
 * Maps a BioPlanet product entry and its pictures for XmlSerializer. rootProdukty holds one
 * product: its plain string properties read child elements of the same name. Its three array
 * properties read wrapper elements whose items become rootProduktyAtrybutyAtrybut,
 * rootProduktyId_KategoriaKategoria and rootProduktyZdjeciaZdjecie objects. Every scalar value,
 * prices and weights included, is kept as text, so callers do all number and date parsing. Element
 * names match property names case-sensitively, so renaming a property changes which element it
 * reads.
 */
using System.Xml.Serialization;

namespace ixraLio.objekty.online.BioPlanet.DuzyXML
{
    /// <summary>
    /// AnonymousType marks an element type declared inline under the feed root rather than a named
    /// schema type. Serializable and DesignerCategory have no effect on XmlSerializer.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class rootProdukty {

        /// <summary>
        /// Backing fields hold exactly what the serializer assigned; an element missing from the
        /// product leaves its field null, not empty.
        /// </summary>
        private rootProduktyAtrybutyAtrybut[] atrybutyField;

        private string cenaDetalicznaBruttoField;

        private string cenaPoRabacieNettoField;

        private string cenaPrzedRabatemNettoField;

        private string cenaStandardNettoField;

        private string dostepnyOdField;

        private string eANPrzepisMatkaField;

        private string gwaranTerminPrzydatDniField;

        private rootProduktyId_KategoriaKategoria[] id_kategoriaField;

        private string jednostkaPodstawowaField;

        private string kategoriaField;

        private string kod_CNField;

        private string krajPochodzeniaSkladnikowField;

        private string linkDoProduktuField;

        private string masaBruttoField;

        private string masaNettoField;

        private string naStanieField;

        private string naZamowienieField;

        private string objetoscBruttoField;

        private string objetoscNettoField;

        private string orientacyjny_termin_przydatnosciField;

        private string producentField;

        private string producent_nazwa_i_adresField;

        private string terminPrzydatAktualnyPromoWyprzePrzeceField;

        private rootProduktyZdjeciaZdjecie[] zdjeciaField;

        private string zdjecieGlowneLinkUrlField;

        private string iloscField;

        private string ilosc_w_opakowaniuField;

        private string kodField;

        private string kod_kreskowyField;

        private string minimum_logistyczneField;

        private string nazwaField;

        private string opisField;

        private string produkt_idField;

        private string vatField;

        private string wagaField;

        private string wymagane_OZField;

        /// <summary>
        /// XmlArrayItem means the XML has a wrapper element Atrybuty whose children are named
        /// atrybut. With two atrybut children the array has length 2, and if the wrapper is absent
        /// the property stays null.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("atrybut", IsNullable=false)]
        public rootProduktyAtrybutyAtrybut[] Atrybuty {
            get {
                return this.atrybutyField;
            }
            set {
                this.atrybutyField = value;
            }
        }

        /// <summary>
        /// Prices stay strings, so for a value like 12,50 the decimal separator and culture are
        /// left to the caller. Nothing here checks that the text is a number.
        /// </summary>
        public string CenaDetalicznaBrutto {
            get {
                return this.cenaDetalicznaBruttoField;
            }
            set {
                this.cenaDetalicznaBruttoField = value;
            }
        }

        public string CenaPoRabacieNetto {
            get {
                return this.cenaPoRabacieNettoField;
            }
            set {
                this.cenaPoRabacieNettoField = value;
            }
        }

        public string CenaPrzedRabatemNetto {
            get {
                return this.cenaPrzedRabatemNettoField;
            }
            set {
                this.cenaPrzedRabatemNettoField = value;
            }
        }

        public string CenaStandardNetto {
            get {
                return this.cenaStandardNettoField;
            }
            set {
                this.cenaStandardNettoField = value;
            }
        }

        /// <summary>
        /// DostepnyOd is text too, with no date format enforced, so any date must be parsed by the
        /// consumer.
        /// </summary>
        public string DostepnyOd {
            get {
                return this.dostepnyOdField;
            }
            set {
                this.dostepnyOdField = value;
            }
        }

        public string EANPrzepisMatka {
            get {
                return this.eANPrzepisMatkaField;
            }
            set {
                this.eANPrzepisMatkaField = value;
            }
        }

        public string GwaranTerminPrzydatDni {
            get {
                return this.gwaranTerminPrzydatDniField;
            }
            set {
                this.gwaranTerminPrzydatDniField = value;
            }
        }

        /// <summary>
        /// Id_Kategoria reads a wrapper element Id_Kategoria with kategoria items, while the
        /// Kategoria property below reads a separate Kategoria text element. The two are
        /// independent, and because XML names are case-sensitive, kategoria items never fill
        /// Kategoria.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("kategoria", IsNullable=false)]
        public rootProduktyId_KategoriaKategoria[] Id_Kategoria {
            get {
                return this.id_kategoriaField;
            }
            set {
                this.id_kategoriaField = value;
            }
        }

        public string JednostkaPodstawowa {
            get {
                return this.jednostkaPodstawowaField;
            }
            set {
                this.jednostkaPodstawowaField = value;
            }
        }

        public string Kategoria {
            get {
                return this.kategoriaField;
            }
            set {
                this.kategoriaField = value;
            }
        }

        public string Kod_CN {
            get {
                return this.kod_CNField;
            }
            set {
                this.kod_CNField = value;
            }
        }

        public string KrajPochodzeniaSkladnikow {
            get {
                return this.krajPochodzeniaSkladnikowField;
            }
            set {
                this.krajPochodzeniaSkladnikowField = value;
            }
        }

        public string LinkDoProduktu {
            get {
                return this.linkDoProduktuField;
            }
            set {
                this.linkDoProduktuField = value;
            }
        }

        public string MasaBrutto {
            get {
                return this.masaBruttoField;
            }
            set {
                this.masaBruttoField = value;
            }
        }

        public string MasaNetto {
            get {
                return this.masaNettoField;
            }
            set {
                this.masaNettoField = value;
            }
        }

        /// <summary>
        /// NaStanie and NaZamowienie are plain text; whatever flag or count they carry is not
        /// interpreted here.
        /// </summary>
        public string NaStanie {
            get {
                return this.naStanieField;
            }
            set {
                this.naStanieField = value;
            }
        }

        public string NaZamowienie {
            get {
                return this.naZamowienieField;
            }
            set {
                this.naZamowienieField = value;
            }
        }

        public string ObjetoscBrutto {
            get {
                return this.objetoscBruttoField;
            }
            set {
                this.objetoscBruttoField = value;
            }
        }

        public string ObjetoscNetto {
            get {
                return this.objetoscNettoField;
            }
            set {
                this.objetoscNettoField = value;
            }
        }

        public string Orientacyjny_termin_przydatnosci {
            get {
                return this.orientacyjny_termin_przydatnosciField;
            }
            set {
                this.orientacyjny_termin_przydatnosciField = value;
            }
        }

        public string Producent {
            get {
                return this.producentField;
            }
            set {
                this.producentField = value;
            }
        }

        public string Producent_nazwa_i_adres {
            get {
                return this.producent_nazwa_i_adresField;
            }
            set {
                this.producent_nazwa_i_adresField = value;
            }
        }

        public string TerminPrzydatAktualnyPromoWyprzePrzece {
            get {
                return this.terminPrzydatAktualnyPromoWyprzePrzeceField;
            }
            set {
                this.terminPrzydatAktualnyPromoWyprzePrzeceField = value;
            }
        }

        /// <summary>
        /// Item elements here are named Zdjecie with a capital Z, unlike the lower-case atrybut and
        /// kategoria items; each one becomes a rootProduktyZdjeciaZdjecie.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("Zdjecie", IsNullable=false)]
        public rootProduktyZdjeciaZdjecie[] Zdjecia {
            get {
                return this.zdjeciaField;
            }
            set {
                this.zdjeciaField = value;
            }
        }

        /// <summary>
        /// Kept apart from Zdjecia, so a product can have a main picture link even when the picture
        /// list is empty or absent.
        /// </summary>
        public string ZdjecieGlowneLinkUrl {
            get {
                return this.zdjecieGlowneLinkUrlField;
            }
            set {
                this.zdjecieGlowneLinkUrlField = value;
            }
        }

        /// <summary>
        /// From here on the properties have lower-case names, so the XML elements must be lower
        /// case too. For example, an element named Ilosc would not be read into ilosc, and the
        /// value would stay null.
        /// </summary>
        public string ilosc {
            get {
                return this.iloscField;
            }
            set {
                this.iloscField = value;
            }
        }

        public string ilosc_w_opakowaniu {
            get {
                return this.ilosc_w_opakowaniuField;
            }
            set {
                this.ilosc_w_opakowaniuField = value;
            }
        }

        public string kod {
            get {
                return this.kodField;
            }
            set {
                this.kodField = value;
            }
        }

        /// <summary>
        /// Keeping the barcode as text preserves leading zeros that a numeric type would drop, so a
        /// code starting with 0 keeps its full length.
        /// </summary>
        public string kod_kreskowy {
            get {
                return this.kod_kreskowyField;
            }
            set {
                this.kod_kreskowyField = value;
            }
        }

        public string minimum_logistyczne {
            get {
                return this.minimum_logistyczneField;
            }
            set {
                this.minimum_logistyczneField = value;
            }
        }

        public string nazwa {
            get {
                return this.nazwaField;
            }
            set {
                this.nazwaField = value;
            }
        }

        public string opis {
            get {
                return this.opisField;
            }
            set {
                this.opisField = value;
            }
        }

        public string produkt_id {
            get {
                return this.produkt_idField;
            }
            set {
                this.produkt_idField = value;
            }
        }

        /// <summary>
        /// vat is a string as well; rates are not converted or validated here.
        /// </summary>
        public string vat {
            get {
                return this.vatField;
            }
            set {
                this.vatField = value;
            }
        }

        public string waga {
            get {
                return this.wagaField;
            }
            set {
                this.wagaField = value;
            }
        }

        public string wymagane_OZ {
            get {
                return this.wymagane_OZField;
            }
            set {
                this.wymagane_OZField = value;
            }
        }
    }

    /// <summary>
    /// One picture entry inside Zdjecia. Its four values come from the child elements LinkOryginal,
    /// Id, Nazwa and Rozmiar and are all kept as text.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class rootProduktyZdjeciaZdjecie {

        private string linkOryginalField;

        private string idField;

        private string nazwaField;

        private string rozmiarField;

        public string LinkOryginal {
            get {
                return this.linkOryginalField;
            }
            set {
                this.linkOryginalField = value;
            }
        }

        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }

        public string Nazwa {
            get {
                return this.nazwaField;
            }
            set {
                this.nazwaField = value;
            }
        }

        /// <summary>
        /// Rozmiar, like the other values, is not parsed, so its unit or format is whatever the
        /// feed supplies.
        /// </summary>
        public string Rozmiar {
            get {
                return this.rozmiarField;
            }
            set {
                this.rozmiarField = value;
            }
        }
    }
}
