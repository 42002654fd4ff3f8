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
    public class ResultExportOrderImage
    {
        private byte[] fileField;

        private long fileLengthField;

        private string fileNameField;

        private bool resultField;

        private string textField;

        [XmlElementAttribute(DataType = "base64Binary")]
        public byte[] File
        {
            get
            {
                return fileField;
            }
            set
            {
                fileField = value;
            }
        }

        public long FileLength
        {
            get
            {
                return fileLengthField;
            }
            set
            {
                fileLengthField = value;
            }
        }

        public string FileName
        {
            get
            {
                return fileNameField;
            }
            set
            {
                fileNameField = value;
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
