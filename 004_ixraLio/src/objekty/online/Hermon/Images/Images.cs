/*
 * XmlSerializer shapes for the XML directory listing that the Chilkat Ftp2.GetXmlDirListing call
 * in online.GetZdjeciaXML returns. That method parses the text into remoteDir through
 * ConversionHelper.XMLStringToObject and then uses only each entry's name. A root remoteDir
 * element holds repeated file elements, and each file carries name, size and lastModTime child
 * elements. The timestamp parts are attributes of lastModTime, and nothing in the shown code reads
 * size or lastModTime.
 */
using System;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Hermon.Images
{
    /// <summary>
    /// The XmlRoot attribute with an empty namespace means the document's root element must be
    /// named remoteDir and carry no namespace, or XmlSerializer rejects the input.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class remoteDir
    {

        private remoteDirFile[] fileField;

        /// <summary>
        /// The file elements sit directly under the root with no wrapping element, and each one
        /// becomes one array entry in document order. GetZdjeciaXML keeps that order when it picks
        /// the default image.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("file")]
        public remoteDirFile[] file
        {
            get
            {
                return this.fileField;
            }
            set
            {
                this.fileField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class remoteDirFile
    {

        /// <summary>
        /// Holds the raw listed file name. It may still contain the $-escapes that
        /// online.DecodeSpecialCharacters turns back into characters before any matching or
        /// storing.
        /// </summary>
        private string nameField;

        /// <summary>
        /// Typed uint, so a negative value or one above uint.MaxValue in the listing makes
        /// deserialization fail for the whole document.
        /// </summary>
        private uint sizeField;

        private remoteDirFileLastModTime lastModTimeField;

        /// <summary>
        /// name, size and lastModTime have no XmlAttribute marker, so each is read from a child
        /// element of the same name.
        /// </summary>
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

        public uint size
        {
            get
            {
                return this.sizeField;
            }
            set
            {
                this.sizeField = value;
            }
        }

        public remoteDirFileLastModTime lastModTime
        {
            get
            {
                return this.lastModTimeField;
            }
            set
            {
                this.lastModTimeField = value;
            }
        }
    }

    /// <summary>
    /// A timestamp given as XML attributes. It holds one free-text form and six separate numeric
    /// parts.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class remoteDirFileLastModTime
    {

        private string fullField;

        /// <summary>
        /// y is a ushort and the other five parts are bytes. An attribute above 65535 or 255
        /// respectively, or one that is not a whole number, fails deserialization.
        /// </summary>
        private ushort yField;

        private byte mField;

        private byte dField;

        private byte hhField;

        private byte mmField;

        private byte ssField;

        /// <summary>
        /// full stays unparsed text; no shown code converts it or checks it against the numeric
        /// parts.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string full
        {
            get
            {
                return this.fullField;
            }
            set
            {
                this.fullField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ushort y
        {
            get
            {
                return this.yField;
            }
            set
            {
                this.yField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public byte m
        {
            get
            {
                return this.mField;
            }
            set
            {
                this.mField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public byte d
        {
            get
            {
                return this.dField;
            }
            set
            {
                this.dField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public byte hh
        {
            get
            {
                return this.hhField;
            }
            set
            {
                this.hhField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public byte mm
        {
            get
            {
                return this.mmField;
            }
            set
            {
                this.mmField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public byte ss
        {
            get
            {
                return this.ssField;
            }
            set
            {
                this.ssField = value;
            }
        }
    }
}
