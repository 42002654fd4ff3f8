namespace ixraLio.objekty.online.Allmix.MalyXML
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("Document-ProductCatalogue", Namespace="", IsNullable=false)]
    public partial class DocumentProductCatalogue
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

        [System.Xml.Serialization.XmlArrayAttribute("ProductCatalogue-Lines")]
        [System.Xml.Serialization.XmlArrayItemAttribute("Line", IsNullable=false)]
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class DocumentProductCatalogueProductCatalogueHeader
    {
        private ushort productCatalogueNumberField;
        private System.DateTime productCatalogueDateField;
        private System.DateTime periodStartDateField;
        private string periodStartTimeField;
        private System.DateTime periodEndDateField;
        private string documentFunctionCodeField;
        private string catalogueCurrencyField;
        private string languageCodeField;

        public ushort ProductCatalogueNumber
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

        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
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

        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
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

        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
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

        public string LanguageCode
        {
            get
            {
                return this.languageCodeField;
            }
            set
            {
                this.languageCodeField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class DocumentProductCatalogueLineLineItem
    {
        private ushort lineNumberField;
        private byte lineTypeField;
        private string supplierItemCodeField;
        private ushort stockQuantityField;
        private decimal unitNetPriceField;
        private decimal taxRateField;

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

        public byte LineType
        {
            get
            {
                return this.lineTypeField;
            }
            set
            {
                this.lineTypeField = value;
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

        public ushort StockQuantity
        {
            get
            {
                return this.stockQuantityField;
            }
            set
            {
                this.stockQuantityField = value;
            }
        }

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

        public decimal TaxRate
        {
            get
            {
                return this.taxRateField;
            }
            set
            {
                this.taxRateField = value;
            }
        }
    }

}
