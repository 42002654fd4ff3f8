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
    public class ResultOrderItem
    {
        private decimal priceField;

        private string productIdField;

        private int quantityField;

        private decimal reservedPriceField;

        private int reservedQuantityField;

        private bool resultField;

        private string textField;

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

        public decimal ReservedPrice
        {
            get
            {
                return reservedPriceField;
            }
            set
            {
                reservedPriceField = value;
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

        public bool Result
        {
            get
            {
                return resultField;
            }
            set
            {
                resultField = value;
            }
        }

        public string Text
        {
            get
            {
                return textField;
            }
            set
            {
                textField = value;
            }
        }
    }
}
