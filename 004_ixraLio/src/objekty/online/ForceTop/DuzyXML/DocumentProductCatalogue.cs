/*
 * Describes, for XmlSerializer, the shape of a ForceTop product catalogue XML document: a
 * Document-ProductCatalogue root holding a header, parties, a wrapped list of Line elements and a
 * summary. ForceTopConnector deserializes a file into DocumentProductCatalogue and keeps only the
 * LineItem of each line. Every property is a plain get/set over a private field, so the types
 * carry no logic of their own. What they control is how elements are named and how values are
 * parsed while the XML is read.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.ForceTop.DuzyXML
{
    /// <summary>
    /// Root type. XmlRoot fixes the element name to Document-ProductCatalogue with an empty
    /// namespace, so XmlSerializer rejects a document whose root has another name or sits in a
    /// namespace.
    /// </summary>
    [System.Serializable()]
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
        /// The XML holds a ProductCatalogue-Lines wrapper whose children are Line elements, and
        /// each Line becomes one array entry in document order. With IsNullable false, a null entry
        /// gets no element when written, rather than a nil element.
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
    /// No header property gives an element name, so each one maps to a child element spelled
    /// exactly like the property, case included.
    /// </summary>
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class DocumentProductCatalogueProductCatalogueHeader
    {

        private string productCatalogueNumberField;

        private System.DateTime productCatalogueDateField;

        private System.DateTime periodStartDateField;

        private string periodStartTimeField;

        private System.DateTime periodEndDateField;

        private string documentFunctionCodeField;

        private string catalogueCurrencyField;

        private string catalogueLanguageIdField;

        public string ProductCatalogueNumber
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
        /// DataType date makes XmlSerializer read and write the value as xs:date in yyyy-MM-dd form
        /// with no time part. Because the field is a value type, an absent element leaves
        /// DateTime's default value.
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

        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime PeriodStartDate
        {
            get
            {
                return this.periodStartDateField;
            }
            set
            {
                this.periodStartDateField = value;
            }
        }

        /// <summary>
        /// Kept as a string, so the start time is neither parsed nor checked. Callers get the raw
        /// element text, or null when the element is absent.
        /// </summary>
        public string PeriodStartTime
        {
            get
            {
                return this.periodStartTimeField;
            }
            set
            {
                this.periodStartTimeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime PeriodEndDate
        {
            get
            {
                return this.periodEndDateField;
            }
            set
            {
                this.periodEndDateField = value;
            }
        }

        /// <summary>
        /// The function code, currency and language are also raw strings, and no list of allowed
        /// values is enforced here.
        /// </summary>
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

        public string CatalogueCurrency
        {
            get
            {
                return this.catalogueCurrencyField;
            }
            set
            {
                this.catalogueCurrencyField = value;
            }
        }

        public string CatalogueLanguageId
        {
            get
            {
                return this.catalogueLanguageIdField;
            }
            set
            {
                this.catalogueLanguageIdField = value;
            }
        }
    }
}
