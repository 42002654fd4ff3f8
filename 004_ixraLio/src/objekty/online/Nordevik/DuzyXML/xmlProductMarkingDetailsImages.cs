/*
 * Holds up to six marking-detail picture addresses for XmlSerializer as separate child elements.
 * The public properties are named image1 to image6, while their backing fields carry a
 * marking_details prefix. The serializer binds elements by property name, so the XML uses image1
 * to image6.
 */
using System.ComponentModel;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Nordevik.DuzyXML
{
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Serializable()]
    public partial class xmlProductMarkingDetailsImages
    {

        /// <summary>
        /// Backs image1; the field name plays no part in the XML mapping, so renaming it changes
        /// nothing in the document.
        /// </summary>
        private string marking_details_image1Field;

        private string marking_details_image2Field;

        private string marking_details_image3Field;

        private string marking_details_image4Field;

        private string marking_details_image5Field;

        /// <summary>
        /// Sixth and last slot; a seventh image element under this block would not be bound to any
        /// property.
        /// </summary>
        private string marking_details_image6Field;

        /// <remarks/>
        public string image1
        {
            // Returns null when image1 was absent, and an empty string when it was present but
            // empty.
            get
            {
                return this.marking_details_image1Field;
            }
            set
            {
                this.marking_details_image1Field = value;
            }
        }

        /// <remarks/>
        public string image2
        {
            get
            {
                return this.marking_details_image2Field;
            }
            set
            {
                this.marking_details_image2Field = value;
            }
        }

        /// <remarks/>
        public string image3
        {
            get
            {
                return this.marking_details_image3Field;
            }
            set
            {
                this.marking_details_image3Field = value;
            }
        }

        /// <remarks/>
        public string image4
        {
            get
            {
                return this.marking_details_image4Field;
            }
            set
            {
                this.marking_details_image4Field = value;
            }
        }

        /// <remarks/>
        public string image5
        {
            get
            {
                return this.marking_details_image5Field;
            }
            set
            {
                this.marking_details_image5Field = value;
            }
        }

        /// <remarks/>
        public string image6
        {
            get
            {
                return this.marking_details_image6Field;
            }
            set
            {
                this.marking_details_image6Field = value;
            }
        }
    }
}
