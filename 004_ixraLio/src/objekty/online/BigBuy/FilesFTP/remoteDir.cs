/*
 * Maps an XML directory listing onto objects for XmlSerializer. remoteDir holds the repeated file
 * entries, each remoteDirFile carries a name, a size and a lastModTime element, and
 * remoteDirFileLastModTime reads all its values from attributes. With no XmlRoot attribute, the
 * root element must be named remoteDir, matching the class.
 */
namespace ixraLio.objekty.online.BigBuy.FilesFTP
{
    using System.Xml.Serialization;
    
    public class remoteDir
    {

        private remoteDirFile[] fileField;

        [System.Xml.Serialization.XmlElement("file")]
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

    public class remoteDirFile
    {

        private string nameField;

        /// <summary>
        /// uint allows 0 to 4294967295. A negative or larger value, or an empty size element, makes
        /// the whole deserialization throw.
        /// </summary>
        private uint sizeField;

        /// <summary>
        /// A nested element whose values are carried as attributes, so it is read by the
        /// XmlAttribute mappings of its own class.
        /// </summary>
        private remoteDirFileLastModTime lastModTimeField;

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

    public class remoteDirFileLastModTime
    {
        
        /// <summary>
        /// full stays text and is never compared with the numeric attributes, so the two can
        /// disagree without any error.
        /// </summary>
        private string fullField;
        
        /// <summary>
        /// y is a ushort (0 to 65535) and the byte attributes take 0 to 255. A value outside its
        /// range, or one that is not a number, fails the read, while a missing attribute leaves 0.
        /// </summary>
        private ushort yField;
        
        private byte mField;
        
        private byte dField;
        
        private byte hhField;
        
        private byte mmField;
        
        private byte ssField;
        
        /// <summary>
        /// XmlAttribute reads full from an attribute on the lastModTime element, not from a child
        /// element.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute()]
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
        
        [System.Xml.Serialization.XmlAttribute()]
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
        
        [System.Xml.Serialization.XmlAttribute()]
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
        
        [System.Xml.Serialization.XmlAttribute()]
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
        
        [System.Xml.Serialization.XmlAttribute()]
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
        
        [System.Xml.Serialization.XmlAttribute()]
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
        
        [System.Xml.Serialization.XmlAttribute()]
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
