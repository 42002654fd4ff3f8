/*
 * Describes, for XmlSerializer, a ForceTop inventory report: a Document-InventoryReport root with
 * a header, parties, a wrapped list of Line elements and a summary. It also defines the line item
 * type that ForceTopConnector.PrzetworzMalyXML returns. Each property only gets or sets its
 * private field, so deserialization is the only place in these types where values are checked.
 * Stock quantities and prices are kept as strings, so their text passes through unparsed and any
 * number conversion happens in the code that reads the items.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.ForceTop.MalyXML
{
    /// <summary>
    /// The root element must be named Document-InventoryReport and sit in no namespace;
    /// XmlSerializer rejects a document with any other root.
    /// </summary>
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute("Document-InventoryReport", Namespace = "", IsNullable = false)]
    public class DocumentInventoryReport
    {
        /// <summary>
        /// Backing fields for the four top-level sections, which XmlSerializer fills through the
        /// public properties.
        /// </summary>
        private DocumentInventoryReportInventoryReportHeader inventoryReportHeaderField;
        private DocumentInventoryReportInventoryReportParties inventoryReportPartiesField;
        private DocumentInventoryReportLine[] inventoryReportLinesField;
        private DocumentInventoryReportInventoryReportSummary inventoryReportSummaryField;

        /// <summary>
        /// Header, parties and summary are single elements, and a missing one leaves its property
        /// null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("InventoryReport-Header")]
        public DocumentInventoryReportInventoryReportHeader InventoryReportHeader
        {
            get
            {
                return this.inventoryReportHeaderField;
            }
            set
            {
                this.inventoryReportHeaderField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("InventoryReport-Parties")]
        public DocumentInventoryReportInventoryReportParties InventoryReportParties
        {
            get
            {
                return this.inventoryReportPartiesField;
            }
            set
            {
                this.inventoryReportPartiesField = value;
            }
        }

        /// <summary>
        /// Lines arrive in an InventoryReport-Lines wrapper with one Line child per entry, kept in
        /// document order. With IsNullable false, a null entry gets no element when written, rather
        /// than a nil element.
        /// </summary>
        [System.Xml.Serialization.XmlArrayAttribute("InventoryReport-Lines")]
        [System.Xml.Serialization.XmlArrayItemAttribute("Line", IsNullable = false)]
        public DocumentInventoryReportLine[] InventoryReportLines
        {
            get
            {
                return this.inventoryReportLinesField;
            }
            set
            {
                this.inventoryReportLinesField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("InventoryReport-Summary")]
        public DocumentInventoryReportInventoryReportSummary InventoryReportSummary
        {
            get
            {
                return this.inventoryReportSummaryField;
            }
            set
            {
                this.inventoryReportSummaryField = value;
            }
        }
    }

    /// <summary>
    /// Header values map to child elements named exactly as the properties. The report date and the
    /// period dates use xs:date, while the report time is left as text.
    /// </summary>
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class DocumentInventoryReportInventoryReportHeader
    {
        private string inventoryReportNumberField;
        private System.DateTime inventoryReportDateField;
        private string inventoryReportTimeField;
        private System.DateTime periodStartDateField;
        private System.DateTime periodEndDateField;
        private string documentFunctionCodeField;
        private string currencyField;

        public string InventoryReportNumber
        {
            get
            {
                return this.inventoryReportNumberField;
            }
            set
            {
                this.inventoryReportNumberField = value;
            }
        }

        /// <summary>
        /// Read as xs:date in yyyy-MM-dd form without a time part. Because the field is a value
        /// type, a missing element leaves DateTime's default value.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime InventoryReportDate
        {
            get
            {
                return this.inventoryReportDateField;
            }
            set
            {
                this.inventoryReportDateField = value;
            }
        }

        /// <summary>
        /// Kept as a string, so the time is not validated, and it is null when the element is
        /// absent.
        /// </summary>
        public string InventoryReportTime
        {
            get
            {
                return this.inventoryReportTimeField;
            }
            set
            {
                this.inventoryReportTimeField = value;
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

        /// <summary>
        /// Currency and the document function code are stored as given, with no code list checked
        /// here.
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
    }

    /// <summary>
    /// Groups the Buyer, Seller and Warehouse child elements; any of them absent from the XML stays
    /// null.
    /// </summary>
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class DocumentInventoryReportInventoryReportParties
    {
        private DocumentInventoryReportInventoryReportPartiesBuyer buyerField;
        private DocumentInventoryReportInventoryReportPartiesSeller sellerField;
        private DocumentInventoryReportInventoryReportPartiesWarehouse warehouseField;

        public DocumentInventoryReportInventoryReportPartiesBuyer Buyer
        {
            get
            {
                return this.buyerField;
            }
            set
            {
                this.buyerField = value;
            }
        }

        public DocumentInventoryReportInventoryReportPartiesSeller Seller
        {
            get
            {
                return this.sellerField;
            }
            set
            {
                this.sellerField = value;
            }
        }

        public DocumentInventoryReportInventoryReportPartiesWarehouse Warehouse
        {
            get
            {
                return this.warehouseField;
            }
            set
            {
                this.warehouseField = value;
            }
        }
    }

    /// <summary>
    /// One stock line as found inside each Line element; PrzetworzMalyXML collects instances of
    /// this type. Its element names are the property names, case included.
    /// </summary>
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class DocumentInventoryReportLineLineItem
    {

        /// <summary>
        /// LineNumber is text too, so ordering by it sorts as strings, and "10" comes before "2".
        /// </summary>
        private string lineNumberField;

        /// <summary>
        /// The EAN keeps its exact text, so any leading zeros are preserved, where a numeric type
        /// would drop them.
        /// </summary>
        private string eANField;

        private string itemDescriptionField;

        private string supplierItemCodeField;

        private string manufacturerItemCodeField;

        private string quantityOnHandField;

        private string actualStockField;

        private string unitOfMeasureField;

        private string unitNetPriceField;

        private string unitRetailPriceField;

        private DocumentInventoryReportLineLineItemAvailability availabilityField;

        public string LineNumber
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

        public string ItemDescription
        {
            get
            {
                return this.itemDescriptionField;
            }
            set
            {
                this.itemDescriptionField = value;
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

        /// <summary>
        /// QuantityOnHand and ActualStock are separate elements kept as raw text. Nothing here
        /// relates one to the other or checks that they hold numbers.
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

        public string ActualStock
        {
            get
            {
                return this.actualStockField;
            }
            set
            {
                this.actualStockField = value;
            }
        }

        /// <summary>
        /// The unit of measure is free text stored unchecked next to the quantities.
        /// </summary>
        public string UnitOfMeasure
        {
            get
            {
                return this.unitOfMeasureField;
            }
            set
            {
                this.unitOfMeasureField = value;
            }
        }

        /// <summary>
        /// Prices stay strings, so a value such as 12,50 or 12.50 is accepted as written. Handling
        /// the decimal separator is left to whatever code reads the item.
        /// </summary>
        public string UnitNetPrice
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

        public string UnitRetailPrice
        {
            get
            {
                return this.unitRetailPriceField;
            }
            set
            {
                this.unitRetailPriceField = value;
            }
        }

        /// <summary>
        /// Availability is a nested element mapped to its own type; it is null when the line has no
        /// Availability child.
        /// </summary>
        public DocumentInventoryReportLineLineItemAvailability Availability
        {
            get
            {
                return this.availabilityField;
            }
            set
            {
                this.availabilityField = value;
            }
        }
    }
}
