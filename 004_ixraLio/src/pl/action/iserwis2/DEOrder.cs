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
    public class DEOrder
    {
        private DEOrderHeader headerField;

        private DEOrderItem[] itemsField;

        public DEOrderHeader Header
        {
            get
            {
                return headerField;
            }
            set
            {
                headerField = value;
            }
        }

        public DEOrderItem[] Items
        {
            get
            {
                return itemsField;
            }
            set
            {
                itemsField = value;
            }
        }
    }
}
