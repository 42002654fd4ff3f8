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
    public class DEOrderDetail
    {
        private string actionOrderIDField;

        private int calculatedWeightField;

        private DateTime createDateField;

        private string customerIDField;

        private string freightBillNumberField;

        private int measuredWeightField;

        private string packIDField;

        private string partnerOrderIDField;

        private string partnerProductIDField;

        private string productIDField;

        private string productNameField;

        private int quantityField;

        private string serialNumberField;

        private string shipperIDField;

        private int weightField;

        private DateTime releaseDateField;

        public string ActionOrderID
        {
            get
            {
                return actionOrderIDField;
            }
            set
            {
                actionOrderIDField = value;
            }
        }

        public int CalculatedWeight
        {
            get
            {
                return calculatedWeightField;
            }
            set
            {
                calculatedWeightField = value;
            }
        }

        public DateTime CreateDate
        {
            get
            {
                return createDateField;
            }
            set
            {
                createDateField = value;
            }
        }

        public string CustomerID
        {
            get
            {
                return customerIDField;
            }
            set
            {
                customerIDField = value;
            }
        }

        public string FreightBillNumber
        {
            get
            {
                return freightBillNumberField;
            }
            set
            {
                freightBillNumberField = value;
            }
        }

        public int MeasuredWeight
        {
            get
            {
                return measuredWeightField;
            }
            set
            {
                measuredWeightField = value;
            }
        }

        public string PackID
        {
            get
            {
                return packIDField;
            }
            set
            {
                packIDField = value;
            }
        }

        public string PartnerOrderID
        {
            get
            {
                return partnerOrderIDField;
            }
            set
            {
                partnerOrderIDField = value;
            }
        }

        public string PartnerProductID
        {
            get
            {
                return partnerProductIDField;
            }
            set
            {
                partnerProductIDField = value;
            }
        }

        public string ProductID
        {
            get
            {
                return productIDField;
            }
            set
            {
                productIDField = value;
            }
        }

        public string ProductName
        {
            get
            {
                return productNameField;
            }
            set
            {
                productNameField = value;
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

        public string SerialNumber
        {
            get
            {
                return serialNumberField;
            }
            set
            {
                serialNumberField = value;
            }
        }

        public string ShipperID
        {
            get
            {
                return shipperIDField;
            }
            set
            {
                shipperIDField = value;
            }
        }

        public int Weight
        {
            get
            {
                return weightField;
            }
            set
            {
                weightField = value;
            }
        }

        public DateTime ReleaseDate
        {
            get
            {
                return releaseDateField;
            }
            set
            {
                releaseDateField = value;
            }
        }
    }
}
