/*
 * XmlSerializer model for product entries in the Expression Online feed, with nested category and
 * picture records. rootProdukty maps each child element of a product to a property with exactly
 * the same name, including case, such as EAN or JednostkaPodstawowa. Prices, stock and pack
 * quantity are kept as strings, so number parsing is left to the code that reads them. Numeric
 * fields such as vat and produkt_id must fit their types, or deserialization of the whole file
 * fails. ExpressionOnlineConnector returns a list of these objects.
 */
using System.Xml.Serialization;


namespace ixraLio.objekty.online.Expression_Online.DuzyXML
{
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class rootProdukty
    {

        /// <summary>
        /// Kept as text, so leading zeros in the code are not lost.
        /// </summary>
        private string eANField;

        private string opisField;

        private string jednostkaPodstawowaField;

        /// <summary>
        /// Net price is kept exactly as written in the feed, so no culture-specific decimal parsing
        /// happens here.
        /// </summary>
        private string cena_nettoField;

        /// <summary>
        /// Gross price is also text, so it is not checked against cena_netto and vat.
        /// </summary>
        private string cena_bruttoField;

        /// <summary>
        /// Stock is text, so a value that is not a number still loads without error.
        /// </summary>
        private string stanField;

        /// <summary>
        /// vat is a byte, so the element must hold a whole number from 0 to 255; for example, 8
        /// loads, but 8.5 makes the load throw.
        /// </summary>
        private byte vatField;

        /// <summary>
        /// The WidoczneKategorie element wraps repeated kategorie children, and each child becomes
        /// one rootProduktyKategorie.
        /// </summary>
        private rootProduktyKategorie[] widoczneKategorieField;

        /// <summary>
        /// The zdjecia element wraps repeated Zdjecie children, and each child becomes one
        /// rootProduktyZdjecie.
        /// </summary>
        private rootProduktyZdjecie[] zdjeciaField;

        /// <summary>
        /// produkt_id is a ushort, so ids must lie between 0 and 65535 for the file to load; for
        /// example, 70000 fails.
        /// </summary>
        private ushort produkt_idField;

        private string nazwaField;

        private string kodField;

        /// <summary>
        /// Pack quantity stays text, like the prices, so a value such as 0,5 is read without
        /// parsing.
        /// </summary>
        private string ilosc_w_opakowaniuField;

        private string opis2Field;

        private string producentField;

        /// <remarks/>
        public string EAN
        {
            get
            {
                return this.eANField;
            }
            set
            {
                this.eANField = value;
            }
        }

        /// <remarks/>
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

        /// <remarks/>
        public string JednostkaPodstawowa
        {
            get
            {
                return this.jednostkaPodstawowaField;
            }
            set
            {
                this.jednostkaPodstawowaField = value;
            }
        }

        /// <remarks/>
        public string cena_netto
        {
            get
            {
                return this.cena_nettoField;
            }
            set
            {
                this.cena_nettoField = value;
            }
        }

        /// <remarks/>
        public string cena_brutto
        {
            get
            {
                return this.cena_bruttoField;
            }
            set
            {
                this.cena_bruttoField = value;
            }
        }

        /// <remarks/>
        public string stan
        {
            get
            {
                return this.stanField;
            }
            set
            {
                this.stanField = value;
            }
        }

        /// <remarks/>
        public byte vat
        {
            get
            {
                return this.vatField;
            }
            set
            {
                this.vatField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("kategorie", IsNullable = false)]
        public rootProduktyKategorie[] WidoczneKategorie
        {
            get
            {
                return this.widoczneKategorieField;
            }
            set
            {
                this.widoczneKategorieField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Zdjecie", IsNullable = false)]
        public rootProduktyZdjecie[] zdjecia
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

        /// <remarks/>
        public ushort produkt_id
        {
            get
            {
                return this.produkt_idField;
            }
            set
            {
                this.produkt_idField = value;
            }
        }

        /// <remarks/>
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

        /// <remarks/>
        public string kod
        {
            get
            {
                return this.kodField;
            }
            set
            {
                this.kodField = value;
            }
        }

        /// <remarks/>
        public string ilosc_w_opakowaniu
        {
            get
            {
                return this.ilosc_w_opakowaniuField;
            }
            set
            {
                this.ilosc_w_opakowaniuField = value;
            }
        }

        /// <remarks/>
        public string opis2
        {
            get
            {
                return this.opis2Field;
            }
            set
            {
                this.opis2Field = value;
            }
        }

        /// <remarks/>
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
    }


    /// <summary>
    /// One kategorie item inside WidoczneKategorie. It carries only the category path text from its
    /// Sciezka child.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class rootProduktyKategorie
    {

        private string sciezkaField;

        /// <remarks/>
        public string Sciezka
        {
            get
            {
                return this.sciezkaField;
            }
            set
            {
                this.sciezkaField = value;
            }
        }
    }

    /// <summary>
    /// One Zdjecie item inside zdjecia, giving the picture's original link, id, name and size.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class rootProduktyZdjecie
    {

        private string linkOryginalField;

        /// <summary>
        /// Picture Id is a ushort, so it must lie between 0 and 65535.
        /// </summary>
        private ushort idField;

        private string nazwaField;

        /// <summary>
        /// Rozmiar is a uint, so a negative value or one above 4294967295 makes deserialization
        /// fail.
        /// </summary>
        private uint rozmiarField;

        /// <remarks/>
        public string LinkOryginal
        {
            get
            {
                return this.linkOryginalField;
            }
            set
            {
                this.linkOryginalField = value;
            }
        }

        /// <remarks/>
        public ushort Id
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

        /// <remarks/>
        public string Nazwa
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

        /// <remarks/>
        public uint Rozmiar
        {
            get
            {
                return this.rozmiarField;
            }
            set
            {
                this.rozmiarField = value;
            }
        }
    }


}
