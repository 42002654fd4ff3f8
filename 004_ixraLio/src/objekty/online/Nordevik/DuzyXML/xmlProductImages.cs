/*
 * Holds up to ten picture addresses of a product for XmlSerializer, each in its own child element
 * named image1 through image10 rather than in a repeated list. Each slot is a string field behind
 * a plain get/set property. A product with fewer pictures leaves the later slots null, and an
 * eleventh picture element has no property to bind to, so the serializer treats it as unknown.
 */
using System.ComponentModel;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Nordevik.DuzyXML
{
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class xmlProductImages
    {

        /// <summary>
        /// Slot for the image1 element. The element name comes from the property name, so renaming
        /// the property changes which element it binds to.
        /// </summary>
        private string image1Field;

        private string image2Field;

        private string image3Field;

        private string image4Field;

        private string image5Field;

        private string image6Field;

        private string image7Field;

        private string image8Field;

        private string image9Field;

        /// <summary>
        /// Last of the ten slots; reading every picture means visiting image1 to image10 in turn
        /// and skipping the null ones.
        /// </summary>
        private string image10Field;

        /// <remarks/>
        public string image1
        {
            // An empty image1 element gives an empty string here, while an absent one gives null.
            get
            {
                return this.image1Field;
            }
            // The setter stores the value as given; no address format is enforced.
            set
            {
                this.image1Field = value;
            }
        }

        /// <remarks/>
        public string image2
        {
            get
            {
                return this.image2Field;
            }
            set
            {
                this.image2Field = value;
            }
        }

        /// <remarks/>
        public string image3
        {
            get
            {
                return this.image3Field;
            }
            set
            {
                this.image3Field = value;
            }
        }

        /// <remarks/>
        public string image4
        {
            get
            {
                return this.image4Field;
            }
            set
            {
                this.image4Field = value;
            }
        }

        /// <remarks/>
        public string image5
        {
            get
            {
                return this.image5Field;
            }
            set
            {
                this.image5Field = value;
            }
        }

        /// <remarks/>
        public string image6
        {
            get
            {
                return this.image6Field;
            }
            set
            {
                this.image6Field = value;
            }
        }

        /// <remarks/>
        public string image7
        {
            get
            {
                return this.image7Field;
            }
            set
            {
                this.image7Field = value;
            }
        }

        /// <remarks/>
        public string image8
        {
            get
            {
                return this.image8Field;
            }
            set
            {
                this.image8Field = value;
            }
        }

        /// <remarks/>
        public string image9
        {
            get
            {
                return this.image9Field;
            }
            set
            {
                this.image9Field = value;
            }
        }

        /// <remarks/>
        public string image10
        {
            get
            {
                return this.image10Field;
            }
            set
            {
                this.image10Field = value;
            }
        }
    }
}
