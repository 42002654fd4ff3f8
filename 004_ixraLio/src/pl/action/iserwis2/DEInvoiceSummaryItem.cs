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
    public class DEInvoiceSummaryItem
    {
        private string invoiceIdField;

        private string actionOrderIdField;

        private DateTime transferDateField;

        private DateTime pDFDateField;

        private DateTime orderDateField;

        private DateTime invoiceDateField;

        public string InvoiceId
        {
            get
            {
                return invoiceIdField;
            }
            set
            {
                invoiceIdField = value;
            }
        }

        public string ActionOrderId
        {
            get
            {
                return actionOrderIdField;
            }
            set
            {
                actionOrderIdField = value;
            }
        }

        public DateTime TransferDate
        {
            get
            {
                return transferDateField;
            }
            set
            {
                transferDateField = value;
            }
        }

        public DateTime PDFDate
        {
            get
            {
                return pDFDateField;
            }
            set
            {
                pDFDateField = value;
            }
        }

        public DateTime OrderDate
        {
            get
            {
                return orderDateField;
            }
            set
            {
                orderDateField = value;
            }
        }

        public DateTime InvoiceDate
        {
            get
            {
                return invoiceDateField;
            }
            set
            {
                invoiceDateField = value;
            }
        }
    }
}
