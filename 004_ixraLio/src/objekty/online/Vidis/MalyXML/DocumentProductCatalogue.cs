/*
 * Maps a product catalogue document with a header, parties, a list of lines and a summary onto
 * classes for XmlSerializer, together with the header and line-item classes. The root class is the
 * entry point: deserializing it fills the header, the Line entries under the lines wrapper and the
 * other parts, each through plain pass-through properties. Hyphenated XML element names are bound
 * to C# property names by attributes, so renaming a property keeps the XML mapping. Numbers, dates
 * and optional values are converted by XmlSerializer at load time, and badly formatted text fails
 * the whole document.
 */
namespace ixraLio.objekty.online.Vidis.MalyXML
{
    /// <summary>
    /// The root element must be named Document-ProductCatalogue with no namespace, so XmlSerializer
    /// rejects a document with another root name or with a namespace on the root.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute("Document-ProductCatalogue", Namespace = "", IsNullable = false)]
    public class DocumentProductCatalogue
    {

        private DocumentProductCatalogueProductCatalogueHeader productCatalogueHeaderField;

        private DocumentProductCatalogueProductCatalogueParties productCataloguePartiesField;

        private DocumentProductCatalogueLine[] productCatalogueLinesField;

        private DocumentProductCatalogueProductCatalogueSummary productCatalogueSummaryField;

        [System.Xml.Serialization.XmlElementAttribute("ProductCatalogue-Header")]
        public DocumentProductCatalogueProductCatalogueHeader ProductCatalogueHeader
        {
            get
            {
                return this.productCatalogueHeaderField;
            }
            set
            {
                this.productCatalogueHeaderField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("ProductCatalogue-Parties")]
        public DocumentProductCatalogueProductCatalogueParties ProductCatalogueParties
        {
            get
            {
                return this.productCataloguePartiesField;
            }
            set
            {
                this.productCataloguePartiesField = value;
            }
        }

        /// <summary>
        /// Reads the ProductCatalogue-Lines wrapper and turns each Line child into one array item;
        /// without the wrapper the array stays null.
        /// </summary>
        [System.Xml.Serialization.XmlArrayAttribute("ProductCatalogue-Lines")]
        [System.Xml.Serialization.XmlArrayItemAttribute("Line", IsNullable = false)]
        public DocumentProductCatalogueLine[] ProductCatalogueLines
        {
            get
            {
                return this.productCatalogueLinesField;
            }
            set
            {
                this.productCatalogueLinesField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("ProductCatalogue-Summary")]
        public DocumentProductCatalogueProductCatalogueSummary ProductCatalogueSummary
        {
            get
            {
                return this.productCatalogueSummaryField;
            }
            set
            {
                this.productCatalogueSummaryField = value;
            }
        }
    }

    /// <summary>
    /// Header values are converted during deserialization, so a wrong format stops the load of the
    /// whole document rather than leaving one field empty.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class DocumentProductCatalogueProductCatalogueHeader
    {
        /// <summary>
        /// ulong accepts 0 to 18446744073709551615; a minus sign, a decimal point or letters in the
        /// number make deserialization fail.
        /// </summary>
        private ulong productCatalogueNumberField;
        private System.DateTime productCatalogueDateField;
        private string documentFunctionCodeField;

        public ulong ProductCatalogueNumber
        {
            get
            {
                return this.productCatalogueNumberField;
            }
            set
            {
                this.productCatalogueNumberField = value;
            }
        }

        /// <summary>
        /// DataType date reads an xs:date value in year-month-day form into a DateTime whose time
        /// of day is zero.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime ProductCatalogueDate
        {
            get
            {
                return this.productCatalogueDateField;
            }
            set
            {
                this.productCatalogueDateField = value;
            }
        }

        public string DocumentFunctionCode
        {
            get
            {
                return this.documentFunctionCodeField;
            }
            set
            {
                this.documentFunctionCodeField = value;
            }
        }
    }

    /// <summary>
    /// One catalogue line item. Value-type members that may be absent have a matching Specified
    /// flag, which XmlSerializer sets to true when the element is present and checks before writing
    /// the element out.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class DocumentProductCatalogueLineLineItem
    {

        /// <summary>
        /// ushort limits LineNumber to 0 through 65535; a larger line number fails deserialization.
        /// </summary>
        private ushort lineNumberField;

        private string supplierItemCodeField;

        /// <summary>
        /// A decimal keeps no leading zeros, so EAN text 0012345 reads back as 12345 and is written
        /// out without the zeros.
        /// </summary>
        private decimal eANField;

        private bool eANFieldSpecified;

        private string functionalNameField;

        private string quantityOnHandField;

        private decimal unitNetPriceField;

        private decimal suggestedPriceField;

        private bool suggestedPriceFieldSpecified;

        private string currencyField;

        private string productGroupCodeField;

        private string productGroupField;

        private string manufacturerItemCodeField;

        private string manufacturerField;

        public ushort LineNumber
        {
            get
            {
                return this.lineNumberField;
            }
            set
            {
                this.lineNumberField = value;
            }
        }

        public string SupplierItemCode
        {
            get
            {
                return this.supplierItemCodeField;
            }
            set
            {
                this.supplierItemCodeField = value;
            }
        }

        public decimal EAN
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
        /// Not an XML element itself: false means no EAN element was read, in which case EAN is 0.
        /// When EAN is assigned in code this flag must also be set to true, or the value is left
        /// out on serialization.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EANSpecified
        {
            get
            {
                return this.eANFieldSpecified;
            }
            set
            {
                this.eANFieldSpecified = value;
            }
        }

        public string FunctionalName
        {
            get
            {
                return this.functionalNameField;
            }
            set
            {
                this.functionalNameField = value;
            }
        }

        /// <summary>
        /// Held as raw text, so any quantity format loads without conversion and callers parse it
        /// themselves.
        /// </summary>
        public string QuantityOnHand
        {
            get
            {
                return this.quantityOnHandField;
            }
            set
            {
                this.quantityOnHandField = value;
            }
        }

        /// <summary>
        /// No Specified flag, so a missing element leaves 0. Decimals use the invariant XML format:
        /// 12.50 loads, 12,50 fails.
        /// </summary>
        public decimal UnitNetPrice
        {
            get
            {
                return this.unitNetPriceField;
            }
            set
            {
                this.unitNetPriceField = value;
            }
        }

        public decimal SuggestedPrice
        {
            get
            {
                return this.suggestedPriceField;
            }
            set
            {
                this.suggestedPriceField = value;
            }
        }

        /// <summary>
        /// Same presence rule as EANSpecified, applied to SuggestedPrice.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SuggestedPriceSpecified
        {
            get
            {
                return this.suggestedPriceFieldSpecified;
            }
            set
            {
                this.suggestedPriceFieldSpecified = value;
            }
        }

        /// <summary>
        /// Plain text with no check against any list of currency codes.
        /// </summary>
        public string Currency
        {
            get
            {
                return this.currencyField;
            }
            set
            {
                this.currencyField = value;
            }
        }

        public string ProductGroupCode
        {
            get
            {
                return this.productGroupCodeField;
            }
            set
            {
                this.productGroupCodeField = value;
            }
        }

        public string ProductGroup
        {
            get
            {
                return this.productGroupField;
            }
            set
            {
                this.productGroupField = value;
            }
        }

        public string ManufacturerItemCode
        {
            get
            {
                return this.manufacturerItemCodeField;
            }
            set
            {
                this.manufacturerItemCodeField = value;
            }
        }

        public string Manufacturer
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
    }
}
