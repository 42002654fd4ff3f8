using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace ixraLio.pl.action.iserwis2
{
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [GeneratedCode("System.Xml", "4.8.4161.0")]
    [SerializableAttribute]
    [XmlTypeAttribute(Namespace = "AIS.WS.ADE")]
    public class DEOrderItem
    {
        private int vatPercentField;

        private DEBackOrderType backOrderTypeField;

        private string bundleProductIdField;

        private DECurrency currencyField;

        private DEProductStore productStoreField;

        private bool isBundleField;

        private decimal largeField;

        private int lineNumberField;

        private int orderItemIdField;

        private string partnerOrderIdField;

        private string partnerProductIdField;

        private decimal priceField;

        private string productIdField;

        private int quantityField;

        private int reservedQuantityField;

        private decimal smallPalletField;

        public int VatPercent
        {
            get
            {
                return vatPercentField;
            }
            set
            {
                vatPercentField = value;
            }
        }

        public DEBackOrderType BackOrderType
        {
            get
            {
                return backOrderTypeField;
            }
            set
            {
                backOrderTypeField = value;
            }
        }

        public string BundleProductId
        {
            get
            {
                return bundleProductIdField;
            }
            set
            {
                bundleProductIdField = value;
            }
        }

        public DECurrency Currency
        {
            get
            {
                return currencyField;
            }
            set
            {
                currencyField = value;
            }
        }

        public DEProductStore ProductStore
        {
            get
            {
                return productStoreField;
            }
            set
            {
                productStoreField = value;
            }
        }

        public bool IsBundle
        {
            get
            {
                return isBundleField;
            }
            set
            {
                isBundleField = value;
            }
        }

        public decimal Large
        {
            get
            {
                return largeField;
            }
            set
            {
                largeField = value;
            }
        }

        public int LineNumber
        {
            get
            {
                return lineNumberField;
            }
            set
            {
                lineNumberField = value;
            }
        }

        public int OrderItemId
        {
            get
            {
                return orderItemIdField;
            }
            set
            {
                orderItemIdField = value;
            }
        }

        public string PartnerOrderId
        {
            get
            {
                return partnerOrderIdField;
            }
            set
            {
                partnerOrderIdField = value;
            }
        }

        public string PartnerProductId
        {
            get
            {
                return partnerProductIdField;
            }
            set
            {
                partnerProductIdField = value;
            }
        }

        public decimal Price
        {
            get
            {
                return priceField;
            }
            set
            {
                priceField = value;
            }
        }

        public string ProductId
        {
            get
            {
                return productIdField;
            }
            set
            {
                productIdField = value;
            }
        }

        public int Quantity
        {
            get
            {
                return quantityField;
            }
            set
            {
                quantityField = value;
            }
        }

        public int ReservedQuantity
        {
            get
            {
                return reservedQuantityField;
            }
            set
            {
                reservedQuantityField = value;
            }
        }

        public decimal SmallPallet
        {
            get
            {
                return smallPalletField;
            }
            set
            {
                smallPalletField = value;
            }
        }
    }
}
