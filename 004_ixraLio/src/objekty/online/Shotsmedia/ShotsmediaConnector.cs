/*
 * Turns two kinds of XML into typed lists with XmlSerializer: a product feed read from a file, and
 * a currency rate table passed in as a string. ShotsmediaConnector holds no state, and each call
 * builds its own serializer, so the two methods can be called in any order. The classes in the
 * KursWalut and DuzyXML namespaces only mirror the XML shape. Element and attribute names must
 * match the property names, or the XmlElement and XmlAttribute overrides where these are given.
 * Typed properties (ushort, decimal, DateTime) are converted during deserialization, so one bad
 * value makes the whole call throw.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ixraLio.objekty.online.Shotsmedia.DuzyXML;
using System.Xml.Serialization;
using System.IO;
using ixraLio.objekty.online.Shotsmedia.KursWalut;

namespace ixraLio.objekty.online.Shotsmedia
{
    /// <summary>
    /// Stateless helper. Both methods return the deserialized array as a new List, so the root
    /// object is dropped once the call returns.
    /// </summary>
    class ShotsmediaConnector
    {
        /// <summary>
        /// Reads the whole feed into memory at once. For the root element name and the flat list of
        /// product elements it expects, see products below.
        /// </summary>
        public List<productsProduct> PrzetworzDuzyXML(string _file)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(products));

            products duzy;
            // FileMode.Open throws FileNotFoundException when the path does not exist. The using
            // block closes the stream before the list is built, so the file is no longer held open
            // when the method returns.
            using (FileStream fs = new FileStream(_file, FileMode.Open))
            {
                // XmlSerializer wraps malformed XML, a wrong root element or an unconvertible
                // number in an InvalidOperationException, which reaches the caller unhandled.
                duzy = (products)serializer.Deserialize(fs);
            }

            // When the root holds no product element, the array stays null and ToList throws
            // ArgumentNullException instead of returning an empty list.
            return duzy.product.ToList();
        }

        /// <summary>
        /// Parses an XML text that is already in memory, such as the string returned by
        /// GetExchangeRates in the Shotsmedia online class.
        /// </summary>
        public List<tabela_kursowPozycja> PrzetworzKursWalut(string _content)
        {
            XmlSerializer ser = new XmlSerializer(typeof(tabela_kursow));
            tabela_kursow elem = null;

            // The input is already a .NET string, so any encoding named in the XML declaration is
            // not used for decoding. The text must have been decoded correctly before it is passed
            // in.
            using (TextReader reader = new StringReader(_content))
            {
                elem = (tabela_kursow)ser.Deserialize(reader);
            }

            // As with the product feed, a table with no pozycja elements leaves the array null,
            // and ToList then throws.
            return elem.pozycja.ToList();
        }

    }
}
namespace ixraLio.objekty.online.Shotsmedia.KursWalut
{
    /// <summary>
    /// Root of the rate table. With no name in XmlRoot, the root element must be called
    /// tabela_kursow and carry no namespace. typ and uid are read from attributes on that root, and
    /// the other members are read from its child elements.
    /// </summary>
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class tabela_kursow
    {
        /// <summary>
        /// Kept as text, so its content is not checked or converted.
        /// </summary>
        private string numer_tabeliField;

        /// <summary>
        /// Bound with DataType "date", so the element must hold a date alone in the XML form
        /// yyyy-MM-dd. The resulting DateTime has a zero time of day.
        /// </summary>
        private System.DateTime data_publikacjiField;

        /// <summary>
        /// Filled from repeated pozycja elements placed directly under the root, with no wrapping
        /// element around them.
        /// </summary>
        private tabela_kursowPozycja[] pozycjaField;

        /// <summary>
        /// Read from the typ attribute of the root element, not from a child element.
        /// </summary>
        private string typField;

        /// <summary>
        /// Read from the uid attribute of the root element. It stays null when the attribute is
        /// absent.
        /// </summary>
        private string uidField;

        /// <remarks/>
        public string numer_tabeli
        {
            get
            {
                return this.numer_tabeliField;
            }
            set
            {
                this.numer_tabeliField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime data_publikacji
        {
            get
            {
                return this.data_publikacjiField;
            }
            set
            {
                this.data_publikacjiField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("pozycja")]
        public tabela_kursowPozycja[] pozycja
        {
            get
            {
                return this.pozycjaField;
            }
            set
            {
                this.pozycjaField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string typ
        {
            get
            {
                return this.typField;
            }
            set
            {
                this.typField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string uid
        {
            get
            {
                return this.uidField;
            }
            set
            {
                this.uidField = value;
            }
        }
    }

    /// <remarks/>
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class tabela_kursowPozycja
    {

        /// <summary>
        /// One pozycja element. Its four children are matched by name. A child that is missing
        /// leaves strings null and przelicznik at 0.
        /// </summary>
        private string nazwa_walutyField;

        /// <summary>
        /// Declared as ushort, so the element must hold a whole number from 0 to 65535. A value
        /// such as 1.5, -1 or an empty element makes the whole table fail to deserialize.
        /// </summary>
        private ushort przelicznikField;

        /// <summary>
        /// Plain text, so codes of any length or case pass through unchanged.
        /// </summary>
        private string kod_walutyField;

        /// <summary>
        /// Left as a string and not converted to a number. A caller doing arithmetic must parse it,
        /// and must choose the decimal separator itself.
        /// </summary>
        private string kurs_sredniField;

        /// <remarks/>
        public string nazwa_waluty
        {
            get
            {
                return this.nazwa_walutyField;
            }
            set
            {
                this.nazwa_walutyField = value;
            }
        }

        /// <remarks/>
        public ushort przelicznik
        {
            get
            {
                return this.przelicznikField;
            }
            set
            {
                this.przelicznikField = value;
            }
        }

        /// <remarks/>
        public string kod_waluty
        {
            get
            {
                return this.kod_walutyField;
            }
            set
            {
                this.kod_walutyField = value;
            }
        }

        /// <remarks/>
        public string kurs_sredni
        {
            get
            {
                return this.kurs_sredniField;
            }
            set
            {
                this.kurs_sredniField = value;
            }
        }
    }


}
namespace ixraLio.objekty.online.Shotsmedia.DuzyXML
{

    /// <summary>
    /// Root of the product feed. The root element must be named products, and each product is a
    /// product element directly beneath it.
    /// </summary>
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class products
    {

        /// <summary>
        /// Backing array for the repeated product elements. Its order follows the order of the
        /// elements in the file.
        /// </summary>
        private productsProduct[] productField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("product")]
        public productsProduct[] product
        {
            get
            {
                return this.productField;
            }
            set
            {
                this.productField = value;
            }
        }
    }

    /// <remarks/>
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class productsProduct
    {

        /// <summary>
        /// Missing elements leave value-type fields at 0 and string fields null, so a 0 here cannot
        /// be told apart from an absent element. nr is a ushort, so values above 65535 abort the
        /// parse.
        /// </summary>
        private ushort nrField;

        /// <summary>
        /// As a ushort, product_id only accepts 0 to 65535. A larger identifier in the feed makes
        /// PrzetworzDuzyXML throw.
        /// </summary>
        private ushort product_idField;

        /// <summary>
        /// Kept as text, so identifiers with letters or leading zeros survive unchanged.
        /// </summary>
        private string product_numberField;

        private string product_groupField;

        private string product_nameField;

        private string product_urlField;

        /// <summary>
        /// XmlSerializer converts decimals in the invariant XML format: 12.50 parses, but 12,50 or
        /// an empty element throws.
        /// </summary>
        private decimal priceField;

        /// <summary>
        /// Same decimal rules as price. A comma decimal separator fails the whole file.
        /// </summary>
        private decimal bp_priceField;

        /// <summary>
        /// Same invariant decimal parsing as price and bp_price.
        /// </summary>
        private decimal bp_grosspriceField;

        private string descriptionField;

        private string manufacturerField;

        private string categoryField;

        /// <summary>
        /// Declared as ushort, so a negative stock such as -1 or a value above 65535 makes the feed
        /// fail to load.
        /// </summary>
        private ushort stockField;

        /// <summary>
        /// ushort as well, with the same 0 to 65535 range and the same failure on negative or
        /// fractional text.
        /// </summary>
        private ushort in_productionField;

        /// <summary>
        /// Stored as a string, so leading zeros in an EAN code are kept. A numeric type would drop
        /// them.
        /// </summary>
        private string eancodeField;

        /// <summary>
        /// Dates are kept as raw strings, so no date format is enforced. Callers that need a
        /// DateTime must parse date_added and date_available themselves.
        /// </summary>
        private string date_addedField;

        private string date_availableField;

        /// <summary>
        /// Up to four image addresses, each in its own element, image_1 to image_4. Unused slots
        /// stay null when the element is missing.
        /// </summary>
        private string image_1Field;

        private string image_2Field;

        private string image_3Field;

        private string image_4Field;

        /// <summary>
        /// Decimal with invariant parsing, like the prices.
        /// </summary>
        private decimal vat_valueField;

        /// <summary>
        /// Weight and the three package dimensions are all decimals. Each must use a dot as the
        /// separator, and an empty element throws.
        /// </summary>
        private decimal package_weightField;

        private decimal package_lengthField;

        private decimal package_widthField;

        private decimal package_heightField;

        /// <summary>
        /// Unlike the package dimensions, volume is text, so it may contain units or be empty
        /// without breaking the parse.
        /// </summary>
        private string product_volumeField;

        private string colorsField;

        /// <summary>
        /// Free-text fields from here to hs_code are copied as they appear, with no conversion.
        /// </summary>
        private string clothing_sizeField;

        private string specificationsField;

        private string materialsField;

        private string washingField;

        private string hs_codeField;

        private string composite_productField;

        /// <summary>
        /// Five separate bullet elements, bulletpoint1 to bulletpoint5. Each one is independent,
        /// and any of them may be null.
        /// </summary>
        private string bulletpoint1Field;

        private string bulletpoint2Field;

        private string bulletpoint3Field;

        private string bulletpoint4Field;

        private string bulletpoint5Field;

        /// <summary>
        /// Tags are one string. Any separator inside it is left for the caller to split.
        /// </summary>
        private string tagsField;

        /// <remarks/>
        public ushort nr
        {
            get
            {
                return this.nrField;
            }
            set
            {
                this.nrField = value;
            }
        }

        /// <remarks/>
        public ushort product_id
        {
            get
            {
                return this.product_idField;
            }
            set
            {
                this.product_idField = value;
            }
        }

        /// <remarks/>
        public string product_number
        {
            get
            {
                return this.product_numberField;
            }
            set
            {
                this.product_numberField = value;
            }
        }

        /// <remarks/>
        public string product_group
        {
            get
            {
                return this.product_groupField;
            }
            set
            {
                this.product_groupField = value;
            }
        }

        /// <remarks/>
        public string product_name
        {
            get
            {
                return this.product_nameField;
            }
            set
            {
                this.product_nameField = value;
            }
        }

        /// <remarks/>
        public string product_url
        {
            get
            {
                return this.product_urlField;
            }
            set
            {
                this.product_urlField = value;
            }
        }

        /// <remarks/>
        public decimal price
        {
            get
            {
                return this.priceField;
            }
            set
            {
                this.priceField = value;
            }
        }

        /// <remarks/>
        public decimal bp_price
        {
            get
            {
                return this.bp_priceField;
            }
            set
            {
                this.bp_priceField = value;
            }
        }

        /// <remarks/>
        public decimal bp_grossprice
        {
            get
            {
                return this.bp_grosspriceField;
            }
            set
            {
                this.bp_grosspriceField = value;
            }
        }

        /// <remarks/>
        public string description
        {
            get
            {
                return this.descriptionField;
            }
            set
            {
                this.descriptionField = value;
            }
        }

        /// <remarks/>
        public string manufacturer
        {
            get
            {
                return this.manufacturerField;
            }
            set
            {
                this.manufacturerField = value;
            }
        }

        /// <remarks/>
        public string category
        {
            get
            {
                return this.categoryField;
            }
            set
            {
                this.categoryField = value;
            }
        }

        /// <remarks/>
        public ushort stock
        {
            get
            {
                return this.stockField;
            }
            set
            {
                this.stockField = value;
            }
        }

        /// <remarks/>
        public ushort in_production
        {
            get
            {
                return this.in_productionField;
            }
            set
            {
                this.in_productionField = value;
            }
        }

        /// <remarks/>
        public string eancode
        {
            get
            {
                return this.eancodeField;
            }
            set
            {
                this.eancodeField = value;
            }
        }

        /// <remarks/>
        public string date_added
        {
            get
            {
                return this.date_addedField;
            }
            set
            {
                this.date_addedField = value;
            }
        }

        /// <remarks/>
        public string date_available
        {
            get
            {
                return this.date_availableField;
            }
            set
            {
                this.date_availableField = value;
            }
        }

        /// <remarks/>
        public string image_1
        {
            get
            {
                return this.image_1Field;
            }
            set
            {
                this.image_1Field = value;
            }
        }

        /// <remarks/>
        public string image_2
        {
            get
            {
                return this.image_2Field;
            }
            set
            {
                this.image_2Field = value;
            }
        }

        /// <remarks/>
        public string image_3
        {
            get
            {
                return this.image_3Field;
            }
            set
            {
                this.image_3Field = value;
            }
        }

        /// <remarks/>
        public string image_4
        {
            get
            {
                return this.image_4Field;
            }
            set
            {
                this.image_4Field = value;
            }
        }

        /// <remarks/>
        public decimal vat_value
        {
            get
            {
                return this.vat_valueField;
            }
            set
            {
                this.vat_valueField = value;
            }
        }

        /// <remarks/>
        public decimal package_weight
        {
            get
            {
                return this.package_weightField;
            }
            set
            {
                this.package_weightField = value;
            }
        }

        /// <remarks/>
        public decimal package_length
        {
            get
            {
                return this.package_lengthField;
            }
            set
            {
                this.package_lengthField = value;
            }
        }

        /// <remarks/>
        public decimal package_width
        {
            get
            {
                return this.package_widthField;
            }
            set
            {
                this.package_widthField = value;
            }
        }

        /// <remarks/>
        public decimal package_height
        {
            get
            {
                return this.package_heightField;
            }
            set
            {
                this.package_heightField = value;
            }
        }

        /// <remarks/>
        public string product_volume
        {
            get
            {
                return this.product_volumeField;
            }
            set
            {
                this.product_volumeField = value;
            }
        }

        /// <remarks/>
        public string colors
        {
            get
            {
                return this.colorsField;
            }
            set
            {
                this.colorsField = value;
            }
        }

        /// <remarks/>
        public string clothing_size
        {
            get
            {
                return this.clothing_sizeField;
            }
            set
            {
                this.clothing_sizeField = value;
            }
        }

        /// <remarks/>
        public string specifications
        {
            get
            {
                return this.specificationsField;
            }
            set
            {
                this.specificationsField = value;
            }
        }

        /// <remarks/>
        public string materials
        {
            get
            {
                return this.materialsField;
            }
            set
            {
                this.materialsField = value;
            }
        }

        /// <remarks/>
        public string washing
        {
            get
            {
                return this.washingField;
            }
            set
            {
                this.washingField = value;
            }
        }

        /// <remarks/>
        public string hs_code
        {
            get
            {
                return this.hs_codeField;
            }
            set
            {
                this.hs_codeField = value;
            }
        }

        /// <remarks/>
        public string composite_product
        {
            get
            {
                return this.composite_productField;
            }
            set
            {
                this.composite_productField = value;
            }
        }

        /// <remarks/>
        public string bulletpoint1
        {
            get
            {
                return this.bulletpoint1Field;
            }
            set
            {
                this.bulletpoint1Field = value;
            }
        }

        /// <remarks/>
        public string bulletpoint2
        {
            get
            {
                return this.bulletpoint2Field;
            }
            set
            {
                this.bulletpoint2Field = value;
            }
        }

        /// <remarks/>
        public string bulletpoint3
        {
            get
            {
                return this.bulletpoint3Field;
            }
            set
            {
                this.bulletpoint3Field = value;
            }
        }

        /// <remarks/>
        public string bulletpoint4
        {
            get
            {
                return this.bulletpoint4Field;
            }
            set
            {
                this.bulletpoint4Field = value;
            }
        }

        /// <remarks/>
        public string bulletpoint5
        {
            get
            {
                return this.bulletpoint5Field;
            }
            set
            {
                this.bulletpoint5Field = value;
            }
        }

        /// <remarks/>
        public string tags
        {
            get
            {
                return this.tagsField;
            }
            set
            {
                this.tagsField = value;
            }
        }
    }


}
