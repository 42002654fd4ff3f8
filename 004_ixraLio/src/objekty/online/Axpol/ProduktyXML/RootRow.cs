namespace ixraLio.objekty.online.Axpol.ProduktyXML
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;

    [GeneratedCode("xsd", "4.8.3761.0")]
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    public partial class RootRow
    {
        private string ean_codeField;
        private string nameField;
        private string barcodeField;
        private RootRowQuantity_sold quantity_soldField;
        private string vatField;
        private RootRowProduct_number product_numberField;
        private RootRowPhoto photoField;
        private string gross_priceField;
        private string brand_nameField;
        private string gross_priceXField;
        private RootRowPack_size pack_sizeField;
        public string ean_code
        {
            get
            {
                return this.ean_codeField;
            }
            set
            {
                this.ean_codeField = value;
            }
        }
        public string name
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
        public string barcode
        {
            get
            {
                return this.barcodeField;
            }
            set
            {
                this.barcodeField = value;
            }
        }
        public RootRowQuantity_sold quantity_sold
        {
            get
            {
                return this.quantity_soldField;
            }
            set
            {
                this.quantity_soldField = value;
            }
        }
        public string vat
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
        public RootRowProduct_number product_number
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
        public RootRowPhoto photo
        {
            get
            {
                return this.photoField;
            }
            set
            {
                this.photoField = value;
            }
        }
        public string gross_price
        {
            get
            {
                return this.gross_priceField;
            }
            set
            {
                this.gross_priceField = value;
            }
        }
        public string brand_name
        {
            get
            {
                return this.brand_nameField;
            }
            set
            {
                this.brand_nameField = value;
            }
        }
        public string gross_price_x
        {
            get
            {
                return this.gross_priceXField;
            }
            set
            {
                this.gross_priceXField = value;
            }
        }
        public RootRowPack_size pack_size
        {
            get
            {
                return this.pack_sizeField;
            }
            set
            {
                this.pack_sizeField = value;
            }
        }
    }
}
