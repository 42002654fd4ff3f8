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
    public class ResultAddOrderItems
    {
        private ResultOrderItem[] orderItemsField;

        private bool resultField;

        private string textField;

        public ResultOrderItem[] OrderItems
        {
            get
            {
                return orderItemsField;
            }
            set
            {
                orderItemsField = value;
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
