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
    public class DEOrderGroup
    {
        private string customerIdField;

        private DEOrderGroupItem[] ordersField;

        private int ordersCountField;

        public string CustomerId
        {
            get
            {
                return customerIdField;
            }
            set
            {
                customerIdField = value;
            }
        }

        public DEOrderGroupItem[] Orders
        {
            get
            {
                return ordersField;
            }
            set
            {
                ordersField = value;
            }
        }

        public int OrdersCount
        {
            get
            {
                return ordersCountField;
            }
            set
            {
                ordersCountField = value;
            }
        }
    }
}
