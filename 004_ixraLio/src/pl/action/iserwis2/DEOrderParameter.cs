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
    public class DEOrderParameter
    {
        private string actionOrderIdField;

        private string customerIdField;

        private string parameterNameField;

        private string parameterValueField;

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

        public string ParameterName
        {
            get
            {
                return parameterNameField;
            }
            set
            {
                parameterNameField = value;
            }
        }

        public string ParameterValue
        {
            get
            {
                return parameterValueField;
            }
            set
            {
                parameterValueField = value;
            }
        }
    }
}
