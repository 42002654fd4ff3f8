/*
 * Describes the XML layout of a product catalogue so that XmlSerializer can map it onto objects. A
 * Document-ProductCatalogue root holds one header, one parties block, a wrapped list of lines and
 * a summary, and each line wraps one Line-Item with codes, text, stock, unit, prices, tax rate and
 * image links. PBSConnector.PrzetworzDuzyXML reads a file into the root type and returns only the
 * Line-Item objects, so that method does not pass on the header, parties or summary. The classes
 * hold no logic: every property just stores what the serializer reads.
 */
using System.Xml.Serialization;

namespace ixraLio.objekty.online.PBS.DuzyXML {
    /// <summary>
    /// The hyphenated root name must match the incoming root element exactly. Because the namespace
    /// is empty, a document whose root declares a namespace is not recognised and the read fails.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("Document-ProductCatalogue", Namespace="", IsNullable=false)]
    public class DocumentProductCatalogue {
        
        private DocumentProductCatalogueProductCatalogueHeader productCatalogueHeaderField;
        
        private DocumentProductCatalogueProductCatalogueParties productCataloguePartiesField;
        
        /// <summary>
        /// Filled from the Line elements inside the ProductCatalogue-Lines wrapper. It stays null
        /// when that wrapper is absent, and PrzetworzDuzyXML then fails in its ToList call; an
        /// empty wrapper gives a zero-length array.
        /// </summary>
        private DocumentProductCatalogueLine[] productCatalogueLinesField;
        
        private DocumentProductCatalogueProductCatalogueSummary productCatalogueSummaryField;
        
        [System.Xml.Serialization.XmlElementAttribute("ProductCatalogue-Header")]
        public DocumentProductCatalogueProductCatalogueHeader ProductCatalogueHeader {
            get {
                return this.productCatalogueHeaderField;
            }
            set {
                this.productCatalogueHeaderField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ProductCatalogue-Parties")]
        public DocumentProductCatalogueProductCatalogueParties ProductCatalogueParties {
            get {
                return this.productCataloguePartiesField;
            }
            set {
                this.productCataloguePartiesField = value;
            }
        }

        /// <summary>
        /// XmlArray together with XmlArrayItem nests every Line inside a single
        /// ProductCatalogue-Lines element, rather than placing the lines directly under the root.
        /// </summary>
        [System.Xml.Serialization.XmlArrayAttribute("ProductCatalogue-Lines")]
        [System.Xml.Serialization.XmlArrayItemAttribute("Line", IsNullable=false)]
        public DocumentProductCatalogueLine[] ProductCatalogueLines {
            get {
                return this.productCatalogueLinesField;
            }
            set {
                this.productCatalogueLinesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ProductCatalogue-Summary")]
        public DocumentProductCatalogueProductCatalogueSummary ProductCatalogueSummary {
            get {
                return this.productCatalogueSummaryField;
            }
            set {
                this.productCatalogueSummaryField = value;
            }
        }
    }
    
    /// <summary>
    /// Every header value is kept as raw text, so any string is accepted and nothing is parsed
    /// here.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class DocumentProductCatalogueProductCatalogueHeader {
        
        private string productCatalogueNumberField;
        
        /// <summary>
        /// The date stays text in whatever format the feed sends; any conversion has to happen
        /// where it is used.
        /// </summary>
        private string productCatalogueDateField;
        
        private string documentFunctionCodeField;
        
        public string ProductCatalogueNumber {
            get {
                return this.productCatalogueNumberField;
            }
            set {
                this.productCatalogueNumberField = value;
            }
        }
        
        public string ProductCatalogueDate {
            get {
                return this.productCatalogueDateField;
            }
            set {
                this.productCatalogueDateField = value;
            }
        }
        
        public string DocumentFunctionCode {
            get {
                return this.documentFunctionCodeField;
            }
            set {
                this.documentFunctionCodeField = value;
            }
        }
    }
    
    /// <summary>
    /// Groups the Buyer and Seller elements; if either element is missing, its property stays null.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class DocumentProductCatalogueProductCatalogueParties {
        
        private DocumentProductCatalogueProductCataloguePartiesBuyer buyerField;
        
        private DocumentProductCatalogueProductCataloguePartiesSeller sellerField;
        
        public DocumentProductCatalogueProductCataloguePartiesBuyer Buyer {
            get {
                return this.buyerField;
            }
            set {
                this.buyerField = value;
            }
        }
        
        public DocumentProductCatalogueProductCataloguePartiesSeller Seller {
            get {
                return this.sellerField;
            }
            set {
                this.sellerField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class DocumentProductCatalogueProductCataloguePartiesBuyer {
        
        /// <summary>
        /// ILN is read as an unsigned 64-bit number. Letters, a minus sign or a value above
        /// ulong.MaxValue make the whole read fail, and an absent element leaves 0.
        /// </summary>
        private ulong iLNField;
        
        public ulong ILN {
            get {
                return this.iLNField;
            }
            set {
                this.iLNField = value;
            }
        }
    }
    
    /// <summary>
    /// Same shape and the same number rules as the buyer's ILN.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class DocumentProductCatalogueProductCataloguePartiesSeller {
        
        private ulong iLNField;
        
        public ulong ILN {
            get {
                return this.iLNField;
            }
            set {
                this.iLNField = value;
            }
        }
    }
    
    /// <summary>
    /// One Line element whose only content is the Line-Item child. A Line without that child
    /// becomes a null entry in the list that PrzetworzDuzyXML returns.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class DocumentProductCatalogueLine {
        
        private DocumentProductCatalogueLineLineItem lineItemField;
        
        [System.Xml.Serialization.XmlElementAttribute("Line-Item")]
        public DocumentProductCatalogueLineLineItem LineItem {
            get {
                return this.lineItemField;
            }
            set {
                this.lineItemField = value;
            }
        }
    }
    
    /// <summary>
    /// Numeric properties follow XmlConvert rules. A present element must hold invariant text such
    /// as 12.50, because 12,50 or an empty element makes the read fail, while an absent element
    /// leaves 0.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class DocumentProductCatalogueLineLineItem {
        
        /// <summary>
        /// LineNumber is an unsigned 16-bit value, so a line number above 65535 or below 0 cannot
        /// be read.
        /// </summary>
        private ushort lineNumberField;
        
        /// <summary>
        /// LineType accepts only values from 0 to 255.
        /// </summary>
        private byte lineTypeField;
        
        /// <summary>
        /// EAN is kept as text, so leading zeros survive.
        /// </summary>
        private string eANField;
        
        private string supplierItemCodeField;
        
        private string itemDescriptionField;
        
        private string categoryPathField;
        
        private string brandNameField;
        
        private string functionalNameField;
        
        private string colorField;
        
        private string sizeField;
        
        private string productTypeField;
        
        /// <summary>
        /// Stock is text rather than a number, so non-numeric values pass through unchanged, and
        /// any numeric use must parse them.
        /// </summary>
        private string stockQuantityField;
        
        private decimal minimalQuantityField;
        
        private string unitOfMeasureField;
        
        /// <summary>
        /// The net, promotional and suggested prices are all decimals, so a missing element cannot
        /// be told apart from an explicit 0.
        /// </summary>
        private decimal unitNetPriceField;
        
        private decimal suggestedPriceField;
        
        private decimal taxRateField;
        
        /// <summary>
        /// Holds the ImageLink items found inside the Images element; it is null when Images is
        /// absent.
        /// </summary>
        private string[] imagesField;
        
        private decimal promotionalPriceField;
        
        public ushort LineNumber {
            get {
                return this.lineNumberField;
            }
            set {
                this.lineNumberField = value;
            }
        }
        
        public byte LineType {
            get {
                return this.lineTypeField;
            }
            set {
                this.lineTypeField = value;
            }
        }
        
        public string EAN {
            get {
                return this.eANField;
            }
            set {
                this.eANField = value;
            }
        }
        
        public string SupplierItemCode {
            get {
                return this.supplierItemCodeField;
            }
            set {
                this.supplierItemCodeField = value;
            }
        }
        
        public string ItemDescription {
            get {
                return this.itemDescriptionField;
            }
            set {
                this.itemDescriptionField = value;
            }
        }
        
        public string CategoryPath {
            get {
                return this.categoryPathField;
            }
            set {
                this.categoryPathField = value;
            }
        }
        
        public string BrandName {
            get {
                return this.brandNameField;
            }
            set {
                this.brandNameField = value;
            }
        }
        
        public string FunctionalName {
            get {
                return this.functionalNameField;
            }
            set {
                this.functionalNameField = value;
            }
        }
        
        public string Color {
            get {
                return this.colorField;
            }
            set {
                this.colorField = value;
            }
        }
        
        public string Size {
            get {
                return this.sizeField;
            }
            set {
                this.sizeField = value;
            }
        }
        
        public string ProductType {
            get {
                return this.productTypeField;
            }
            set {
                this.productTypeField = value;
            }
        }
        
        public string StockQuantity {
            get {
                return this.stockQuantityField;
            }
            set {
                this.stockQuantityField = value;
            }
        }
        
        public decimal MinimalQuantity {
            get {
                return this.minimalQuantityField;
            }
            set {
                this.minimalQuantityField = value;
            }
        }
        
        public string UnitOfMeasure {
            get {
                return this.unitOfMeasureField;
            }
            set {
                this.unitOfMeasureField = value;
            }
        }
        
        public decimal UnitNetPrice {
            get {
                return this.unitNetPriceField;
            }
            set {
                this.unitNetPriceField = value;
            }
        }
        
        public decimal PromotionalPrice {
            get {
                return this.promotionalPriceField;
            }
            set {
                this.promotionalPriceField = value;
            }
        }
        
        public decimal SuggestedPrice {
            get {
                return this.suggestedPriceField;
            }
            set {
                this.suggestedPriceField = value;
            }
        }
        
        public decimal TaxRate {
            get {
                return this.taxRateField;
            }
            set {
                this.taxRateField = value;
            }
        }
        
        /// <summary>
        /// Each link is one ImageLink child of Images. An empty ImageLink element still yields an
        /// empty string rather than null.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("ImageLink", IsNullable=false)]
        public string[] Images {
            get {
                return this.imagesField;
            }
            set {
                this.imagesField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class DocumentProductCatalogueProductCatalogueSummary {
        
        /// <summary>
        /// Nothing in these classes compares TotalLines with the actual count of Line elements. As
        /// a ushort it cannot exceed 65535.
        /// </summary>
        private ushort totalLinesField;
        
        public ushort TotalLines {
            get {
                return this.totalLinesField;
            }
            set {
                this.totalLinesField = value;
            }
        }
    }
}
