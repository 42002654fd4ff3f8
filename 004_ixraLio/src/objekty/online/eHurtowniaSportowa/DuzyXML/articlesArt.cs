/*
 * Maps the art elements of the article feed onto classes that XmlSerializer fills. Almost all
 * article data arrives as XML attributes, while four child elements add descriptions, per-variant
 * features, photos and group links. Features carry an EAN and an available quantity per variant,
 * groups tie the article to group ids with a default marker, and descriptions hold text per
 * language id. Numeric attributes are parsed in the invariant XML format. These classes have no
 * Specified flags, so a missing value-type attribute loads as 0.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.eHurtowniaSportowa.DuzyXML
{
    [Serializable()]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    public class articlesArt
    {

        /// <summary>
        /// Filled from the descriptions child element; it stays null when the article has none.
        /// </summary>
        private articlesArtDescriptions descriptionsField;

        /// <summary>
        /// The features, photos and groups arrays each read a wrapper element with one named child
        /// per item. A missing wrapper leaves the array null, so callers must check before
        /// indexing.
        /// </summary>
        private articlesArtFeature[] featuresField;

        private articlesArtPhoto[] photosField;

        private articlesArtGroup[] groupsField;

        private int gIDNumerField;

        /// <summary>
        /// Type, EShopStatus and BasicUnitId are bytes, so their attribute values must be whole
        /// numbers from 0 to 255. Anything else, such as 256 or 1.0, makes deserialization throw.
        /// </summary>
        private byte typeField;

        private string nameField;

        /// <summary>
        /// Code and CatalogueNumber are kept as strings, so leading zeros and letters survive
        /// loading unchanged.
        /// </summary>
        private string codeField;

        private string catalogueNumberField;

        /// <summary>
        /// BrandID and ProducerID are only copied from the feed; nothing here checks them against
        /// BrandName or ProducerName.
        /// </summary>
        private int brandIDField;

        private string brandNameField;

        private int producerIDField;

        private string producerNameField;

        private byte eShopStatusField;

        private byte basicUnitIdField;

        private string basicUnitSymbolField;

        /// <summary>
        /// BasicUnitWeight is a decimal attribute, so 0.25 loads, but 0,25 with a comma makes
        /// deserialization throw.
        /// </summary>
        private decimal basicUnitWeightField;

        /// <summary>
        /// This single group id is separate from the groups array, and nothing in these classes
        /// keeps it equal to the group marked as default.
        /// </summary>
        private int articleGroupIdField;

        /// <summary>
        /// NetPrice and GrossPrice are read as given and are never computed from each other or from
        /// the VAT attributes. A feed with NetPrice 100, SalesVat 23 and GrossPrice 120 therefore
        /// loads unchanged.
        /// </summary>
        private decimal netPriceField;

        private decimal grossPriceField;

        /// <summary>
        /// SalesVat and PurchaseVat are decimals, so fractional values load without rounding.
        /// </summary>
        private decimal salesVatField;

        private decimal purchaseVatField;

        /// <summary>
        /// FeaturesQuantity is read from its own attribute and is not compared with the number of
        /// feature elements, so the two values can differ.
        /// </summary>
        private byte featuresQuantityField;

        private string producentKodField;

        public articlesArtDescriptions descriptions
        {
            get
            {
                return this.descriptionsField;
            }
            set
            {
                this.descriptionsField = value;
            }
        }

        [XmlArrayItem("feature", IsNullable = false)]
        public articlesArtFeature[] features
        {
            get
            {
                return this.featuresField;
            }
            set
            {
                this.featuresField = value;
            }
        }

        [XmlArrayItem("photo", IsNullable = false)]
        public articlesArtPhoto[] photos
        {
            get
            {
                return this.photosField;
            }
            set
            {
                this.photosField = value;
            }
        }

        [XmlArrayItem("group", IsNullable = false)]
        public articlesArtGroup[] groups
        {
            get
            {
                return this.groupsField;
            }
            set
            {
                this.groupsField = value;
            }
        }

        /// <summary>
        /// GIDNumer is an int attribute, so a value above 2147483647 or one with a fractional part
        /// makes deserialization throw.
        /// </summary>
        [XmlAttribute()]
        public int GIDNumer
        {
            get
            {
                return this.gIDNumerField;
            }
            set
            {
                this.gIDNumerField = value;
            }
        }

        [XmlAttribute()]
        public byte Type
        {
            get
            {
                return this.typeField;
            }
            set
            {
                this.typeField = value;
            }
        }

        [XmlAttribute()]
        public string Name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }

        [XmlAttribute()]
        public string Code
        {
            get
            {
                return this.codeField;
            }
            set
            {
                this.codeField = value;
            }
        }

        [XmlAttribute()]
        public string CatalogueNumber
        {
            get
            {
                return this.catalogueNumberField;
            }
            set
            {
                this.catalogueNumberField = value;
            }
        }

        [XmlAttribute()]
        public int BrandID
        {
            get
            {
                return this.brandIDField;
            }
            set
            {
                this.brandIDField = value;
            }
        }

        [XmlAttribute()]
        public string BrandName
        {
            get
            {
                return this.brandNameField;
            }
            set
            {
                this.brandNameField = value;
            }
        }

        [XmlAttribute()]
        public int ProducerID
        {
            get
            {
                return this.producerIDField;
            }
            set
            {
                this.producerIDField = value;
            }
        }

        [XmlAttribute()]
        public string ProducerName
        {
            get
            {
                return this.producerNameField;
            }
            set
            {
                this.producerNameField = value;
            }
        }

        [XmlAttribute()]
        public byte EShopStatus
        {
            get
            {
                return this.eShopStatusField;
            }
            set
            {
                this.eShopStatusField = value;
            }
        }

        [XmlAttribute()]
        public byte BasicUnitId
        {
            get
            {
                return this.basicUnitIdField;
            }
            set
            {
                this.basicUnitIdField = value;
            }
        }

        [XmlAttribute()]
        public string BasicUnitSymbol
        {
            get
            {
                return this.basicUnitSymbolField;
            }
            set
            {
                this.basicUnitSymbolField = value;
            }
        }

        [XmlAttribute()]
        public decimal BasicUnitWeight
        {
            get
            {
                return this.basicUnitWeightField;
            }
            set
            {
                this.basicUnitWeightField = value;
            }
        }

        [XmlAttribute()]
        public int ArticleGroupId
        {
            get
            {
                return this.articleGroupIdField;
            }
            set
            {
                this.articleGroupIdField = value;
            }
        }

        [XmlAttribute()]
        public decimal NetPrice
        {
            get
            {
                return this.netPriceField;
            }
            set
            {
                this.netPriceField = value;
            }
        }

        [XmlAttribute()]
        public decimal GrossPrice
        {
            get
            {
                return this.grossPriceField;
            }
            set
            {
                this.grossPriceField = value;
            }
        }

        [XmlAttribute()]
        public decimal SalesVat
        {
            get
            {
                return this.salesVatField;
            }
            set
            {
                this.salesVatField = value;
            }
        }

        [XmlAttribute()]
        public decimal PurchaseVat
        {
            get
            {
                return this.purchaseVatField;
            }
            set
            {
                this.purchaseVatField = value;
            }
        }

        [XmlAttribute()]
        public byte FeaturesQuantity
        {
            get
            {
                return this.featuresQuantityField;
            }
            set
            {
                this.featuresQuantityField = value;
            }
        }

        [XmlAttribute()]
        public string ProducentKod
        {
            get
            {
                return this.producentKodField;
            }
            set
            {
                this.producentKodField = value;
            }
        }
    }


    /// <summary>
    /// The description text lives in the Description attribute rather than in element content. Any
    /// markup in it must therefore be escaped in the feed, and it comes back unescaped as a plain
    /// string. LanguageID is a byte from 0 to 255.
    /// </summary>
    [Serializable()]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    public class articlesArtDescriptionsDesc
    {

        private byte languageIDField;

        private string descriptionField;

        [XmlAttribute()]
        public byte LanguageID
        {
            get
            {
                return this.languageIDField;
            }
            set
            {
                this.languageIDField = value;
            }
        }

        [XmlAttribute()]
        public string Description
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
    }

    /// <summary>
    /// Holds one variant of the article: its label, its own EAN and its available quantity.
    /// </summary>
    [Serializable()]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    public class articlesArtFeature
    {

        private string featureField;

        private string eANField;

        private decimal availQuantityField;

        [XmlAttribute()]
        public string Feature
        {
            get
            {
                return this.featureField;
            }
            set
            {
                this.featureField = value;
            }
        }

        [XmlAttribute()]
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

        /// <summary>
        /// AvailQuantity is a decimal rather than an integer, so a value like 2.5 loads as is. A
        /// missing attribute reads as 0, the same as an explicit 0.
        /// </summary>
        [XmlAttribute()]
        public decimal AvailQuantity
        {
            get
            {
                return this.availQuantityField;
            }
            set
            {
                this.availQuantityField = value;
            }
        }
    }

    /// <summary>
    /// Links the article to one group id. Default is a byte, not a bool, so numeric values such as
    /// 1 load, while the text true makes deserialization throw. Which value marks the default is
    /// not decided in this class.
    /// </summary>
    [Serializable()]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    public class articlesArtGroup
    {

        private int articleGroupIdField;

        private byte defaultField;

        [XmlAttribute()]
        public int ArticleGroupId
        {
            get
            {
                return this.articleGroupIdField;
            }
            set
            {
                this.articleGroupIdField = value;
            }
        }

        [XmlAttribute()]
        public byte Default
        {
            get
            {
                return this.defaultField;
            }
            set
            {
                this.defaultField = value;
            }
        }
    }
}
