/*
 * Holds one product entry of the FDDistribution feed as XmlSerializer fills it. Each property maps
 * to a child element of the same name, except id, which comes from an attribute, and zdjecie_url,
 * which comes from repeated sibling elements. The declared type of each member decides how its
 * text is parsed: byte, int and decimal members reject text that does not fit, strings keep the
 * text as it is, and object members keep raw XML nodes. FDDConnector gets these objects as the
 * items of dane.produkty.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.FDDistribution.Products
{
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class daneProdukt
    {

        /// <summary>
        /// Parsed as int, so the element must hold a whole number between -2147483648 and
        /// 2147483647. An empty element makes deserialization fail, and a missing one leaves 0.
        /// </summary>
        private int kategoria_idField;

        /// <summary>
        /// A byte accepts only whole numbers from 0 to 255. Text such as 256 or -1 stops the whole
        /// document from deserializing, not just this product.
        /// </summary>
        private byte producent_idField;

        /// <summary>
        /// Strings take the element text unchanged. A missing element leaves null, and an empty
        /// element gives an empty string.
        /// </summary>
        private string nazwaField;

        private string charakterystykaField;

        /// <summary>
        /// Decimal text is read in culture-independent XML number form. For example, 12.50 becomes
        /// 12.50m, while 12,50 or a value with a currency sign makes deserialization fail.
        /// </summary>
        private decimal cenaField;

        /// <summary>
        /// Another byte member, limited to 0 to 255. A missing element reads as 0, which cannot be
        /// told apart from an explicit 0 in the feed.
        /// </summary>
        private byte wyswietlenieField;

        private string kod_producentaField;

        /// <summary>
        /// Follows the same decimal rules as cenaField. When the element is absent the value is 0m,
        /// so a reader cannot tell an absent value from a zero.
        /// </summary>
        private decimal cena_poprzedniaField;

        /// <summary>
        /// Held as a byte, so a fractional value such as 5.5 fails to parse. Only whole numbers
        /// from 0 to 255 are accepted.
        /// </summary>
        private byte stawka_vatField;

        /// <summary>
        /// The html_ strings are copied verbatim after the XML reader has decoded entities. For
        /// example, &amp;amp; in the feed arrives here as &amp;.
        /// </summary>
        private string html_titleField;

        private string html_descriptionField;

        private string html_keywordsField;

        private string tekst_promocyjnyField;

        /// <summary>
        /// Markup escaped inside the element arrives as plain text after XML decoding. For example,
        /// &amp;lt;b&amp;gt; in the file becomes &lt;b&gt; in this field.
        /// </summary>
        private string opisField;

        private string opis_skroconyField;

        private string urlField;

        /// <summary>
        /// Whole numbers from 0 to 255 only. A missing element leaves 0.
        /// </summary>
        private byte zdjecie_nrField;

        private string zdjecia_katalogField;

        private string promocjaField;

        private byte promocja_kategoriiField;

        private string dostawaField;

        private string produkt_htaccessField;

        /// <summary>
        /// Declared decimal rather than int, so a value with a fractional part, such as 2.5, is
        /// kept instead of failing to parse.
        /// </summary>
        private decimal liczba_egzemplarzyField;

        /// <summary>
        /// Typed object, so XmlSerializer stores the element content as an XmlNode array when the
        /// element carries no xsi:type, rather than as a number. Code reading waga must unwrap
        /// those nodes to get the text.
        /// </summary>
        private object wagaField;

        private byte gabarytField;

        private string opis_filmyField;

        private string symbol_produktuField;

        private byte rabat_grupa_idField;

        /// <summary>
        /// The three cena_poziom members get the same object handling as wagaField, so none of them
        /// is parsed as a decimal and each holds raw nodes.
        /// </summary>
        private object cena_poziom1Field;

        private object cena_poziom2Field;

        private object cena_poziom3Field;

        /// <summary>
        /// ilosc_karta_produktu and ilosc_dokladnosc are bytes, so they share the 0 to 255 limit,
        /// and any text other than digits in that range breaks deserialization.
        /// </summary>
        private byte ilosc_karta_produktuField;

        private byte ilosc_dokladnoscField;

        /// <summary>
        /// ilosc_min and ilosc_przyrost are decimals parsed by the same culture-independent rules
        /// as cenaField. A value of 0.5 is accepted, but 0,5 is not.
        /// </summary>
        private decimal ilosc_minField;

        private decimal ilosc_przyrostField;

        /// <summary>
        /// A byte member. A missing element leaves 0, and a value above 255 fails the whole
        /// document.
        /// </summary>
        private byte jednostka_miaryField;

        private string sposob_wyswietlania_wariantowField;

        /// <summary>
        /// Kept as a string, so leading zeros in the code survive. A numeric type would drop them.
        /// </summary>
        private string kod_eanField;

        /// <summary>
        /// Byte range 0 to 255, parsed like the other byte members.
        /// </summary>
        private byte bdk_idField;

        private string bdk_zdjecieField;

        /// <summary>
        /// sklep_podstawowy, blokada_platnosci, blokada_dostawy and stan_id are all bytes. Text
        /// such as true or false is rejected, and only digits forming 0 to 255 parse.
        /// </summary>
        private byte sklep_podstawowyField;

        private byte blokada_platnosciField;

        private byte blokada_dostawyField;

        private byte stan_idField;

        /// <summary>
        /// Unlike blokada_platnosci and blokada_dostawy, this member is a string, so any text is
        /// accepted and no numeric check happens.
        /// </summary>
        private string import_blokadaField;

        private string dostepnoscField;

        private string aukcja_zdjecieField;

        private string producentField;

        private string do_porownywarekField;

        private string zdjeciaField;

        /// <summary>
        /// Filled from zdjecie_url elements that sit directly inside the product element, with one
        /// list entry per element, in document order.
        /// </summary>
        private List<string> zdjecie_urlField;

        /// <summary>
        /// Read from the id attribute of the product element, not from a child element. It is kept
        /// as a string with no numeric parsing.
        /// </summary>
        private string idField;

        public int kategoria_id
        {
            get
            {
                return this.kategoria_idField;
            }
            set
            {
                this.kategoria_idField = value;
            }
        }

        public byte producent_id
        {
            get
            {
                return this.producent_idField;
            }
            set
            {
                this.producent_idField = value;
            }
        }

        public string nazwa
        {
            get
            {
                return this.nazwaField;
            }
            set
            {
                this.nazwaField = value;
            }
        }

        public string charakterystyka
        {
            get
            {
                return this.charakterystykaField;
            }
            set
            {
                this.charakterystykaField = value;
            }
        }

        /// <summary>
        /// The property passes values straight through, with no rounding or validation on set, so
        /// code may store any decimal, including negative ones.
        /// </summary>
        public decimal cena
        {
            get
            {
                return this.cenaField;
            }
            set
            {
                this.cenaField = value;
            }
        }

        public byte wyswietlenie
        {
            get
            {
                return this.wyswietlenieField;
            }
            set
            {
                this.wyswietlenieField = value;
            }
        }

        public string kod_producenta
        {
            get
            {
                return this.kod_producentaField;
            }
            set
            {
                this.kod_producentaField = value;
            }
        }

        public decimal cena_poprzednia
        {
            get
            {
                return this.cena_poprzedniaField;
            }
            set
            {
                this.cena_poprzedniaField = value;
            }
        }

        public byte stawka_vat
        {
            get
            {
                return this.stawka_vatField;
            }
            set
            {
                this.stawka_vatField = value;
            }
        }

        public string html_title
        {
            get
            {
                return this.html_titleField;
            }
            set
            {
                this.html_titleField = value;
            }
        }

        public string html_description
        {
            get
            {
                return this.html_descriptionField;
            }
            set
            {
                this.html_descriptionField = value;
            }
        }

        public string html_keywords
        {
            get
            {
                return this.html_keywordsField;
            }
            set
            {
                this.html_keywordsField = value;
            }
        }

        public string tekst_promocyjny
        {
            get
            {
                return this.tekst_promocyjnyField;
            }
            set
            {
                this.tekst_promocyjnyField = value;
            }
        }

        public string opis
        {
            get
            {
                return this.opisField;
            }
            set
            {
                this.opisField = value;
            }
        }

        public string opis_skrocony
        {
            get
            {
                return this.opis_skroconyField;
            }
            set
            {
                this.opis_skroconyField = value;
            }
        }

        public string url
        {
            get
            {
                return this.urlField;
            }
            set
            {
                this.urlField = value;
            }
        }

        public byte zdjecie_nr
        {
            get
            {
                return this.zdjecie_nrField;
            }
            set
            {
                this.zdjecie_nrField = value;
            }
        }

        public string zdjecia_katalog
        {
            get
            {
                return this.zdjecia_katalogField;
            }
            set
            {
                this.zdjecia_katalogField = value;
            }
        }

        public string promocja
        {
            get
            {
                return this.promocjaField;
            }
            set
            {
                this.promocjaField = value;
            }
        }

        public byte promocja_kategorii
        {
            get
            {
                return this.promocja_kategoriiField;
            }
            set
            {
                this.promocja_kategoriiField = value;
            }
        }

        public string dostawa
        {
            get
            {
                return this.dostawaField;
            }
            set
            {
                this.dostawaField = value;
            }
        }

        public string produkt_htaccess
        {
            get
            {
                return this.produkt_htaccessField;
            }
            set
            {
                this.produkt_htaccessField = value;
            }
        }

        public decimal liczba_egzemplarzy
        {
            get
            {
                return this.liczba_egzemplarzyField;
            }
            set
            {
                this.liczba_egzemplarzyField = value;
            }
        }

        /// <summary>
        /// Returns whatever was stored. After deserialization this is the node array described at
        /// wagaField, not a number, so a cast to decimal fails.
        /// </summary>
        public object waga
        {
            get
            {
                return this.wagaField;
            }
            set
            {
                this.wagaField = value;
            }
        }

        public byte gabaryt
        {
            get
            {
                return this.gabarytField;
            }
            set
            {
                this.gabarytField = value;
            }
        }

        public string opis_filmy
        {
            get
            {
                return this.opis_filmyField;
            }
            set
            {
                this.opis_filmyField = value;
            }
        }

        public string symbol_produktu
        {
            get
            {
                return this.symbol_produktuField;
            }
            set
            {
                this.symbol_produktuField = value;
            }
        }

        public byte rabat_grupa_id
        {
            get
            {
                return this.rabat_grupa_idField;
            }
            set
            {
                this.rabat_grupa_idField = value;
            }
        }

        public object cena_poziom1
        {
            get
            {
                return this.cena_poziom1Field;
            }
            set
            {
                this.cena_poziom1Field = value;
            }
        }

        public object cena_poziom2
        {
            get
            {
                return this.cena_poziom2Field;
            }
            set
            {
                this.cena_poziom2Field = value;
            }
        }

        public object cena_poziom3
        {
            get
            {
                return this.cena_poziom3Field;
            }
            set
            {
                this.cena_poziom3Field = value;
            }
        }

        public byte ilosc_karta_produktu
        {
            get
            {
                return this.ilosc_karta_produktuField;
            }
            set
            {
                this.ilosc_karta_produktuField = value;
            }
        }

        public byte ilosc_dokladnosc
        {
            get
            {
                return this.ilosc_dokladnoscField;
            }
            set
            {
                this.ilosc_dokladnoscField = value;
            }
        }

        public decimal ilosc_min
        {
            get
            {
                return this.ilosc_minField;
            }
            set
            {
                this.ilosc_minField = value;
            }
        }

        public decimal ilosc_przyrost
        {
            get
            {
                return this.ilosc_przyrostField;
            }
            set
            {
                this.ilosc_przyrostField = value;
            }
        }

        public byte jednostka_miary
        {
            get
            {
                return this.jednostka_miaryField;
            }
            set
            {
                this.jednostka_miaryField = value;
            }
        }

        public string sposob_wyswietlania_wariantow
        {
            get
            {
                return this.sposob_wyswietlania_wariantowField;
            }
            set
            {
                this.sposob_wyswietlania_wariantowField = value;
            }
        }

        public string kod_ean
        {
            get
            {
                return this.kod_eanField;
            }
            set
            {
                this.kod_eanField = value;
            }
        }

        public byte bdk_id
        {
            get
            {
                return this.bdk_idField;
            }
            set
            {
                this.bdk_idField = value;
            }
        }

        public string bdk_zdjecie
        {
            get
            {
                return this.bdk_zdjecieField;
            }
            set
            {
                this.bdk_zdjecieField = value;
            }
        }

        public byte sklep_podstawowy
        {
            get
            {
                return this.sklep_podstawowyField;
            }
            set
            {
                this.sklep_podstawowyField = value;
            }
        }

        public byte blokada_platnosci
        {
            get
            {
                return this.blokada_platnosciField;
            }
            set
            {
                this.blokada_platnosciField = value;
            }
        }

        public byte blokada_dostawy
        {
            get
            {
                return this.blokada_dostawyField;
            }
            set
            {
                this.blokada_dostawyField = value;
            }
        }

        public byte stan_id
        {
            get
            {
                return this.stan_idField;
            }
            set
            {
                this.stan_idField = value;
            }
        }

        public string import_blokada
        {
            get
            {
                return this.import_blokadaField;
            }
            set
            {
                this.import_blokadaField = value;
            }
        }

        public string dostepnosc
        {
            get
            {
                return this.dostepnoscField;
            }
            set
            {
                this.dostepnoscField = value;
            }
        }

        public string aukcja_zdjecie
        {
            get
            {
                return this.aukcja_zdjecieField;
            }
            set
            {
                this.aukcja_zdjecieField = value;
            }
        }

        public string producent
        {
            get
            {
                return this.producentField;
            }
            set
            {
                this.producentField = value;
            }
        }

        public string do_porownywarek
        {
            get
            {
                return this.do_porownywarekField;
            }
            set
            {
                this.do_porownywarekField = value;
            }
        }

        public string zdjecia
        {
            get
            {
                return this.zdjeciaField;
            }
            set
            {
                this.zdjeciaField = value;
            }
        }

        /// <summary>
        /// Without a wrapper element, XmlSerializer collects every zdjecie_url child of the product
        /// into this list.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("zdjecie_url")]
        public List<string> zdjecie_url
        {
            get
            {
                return this.zdjecie_urlField;
            }
            set
            {
                this.zdjecie_urlField = value;
            }
        }

        /// <summary>
        /// Making id an attribute means a child element named id would not fill it.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }
    }
}
