/*
 * XmlSerializer root for a DATA element with no namespace, holding four wrapped lists: the FLAGS,
 * PRODUCERS, ATTRIBUTES_GROUPS and PRODUCTS elements each contain repeated FLAG, PRODUCER, GROUP
 * or PRODUCT children. MadaConnector.SerializeAttributes reads this shape and returns only
 * ATTRIBUTES_GROUPS.
 */
namespace ixraLio.objekty.online.Mada.XML
{

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class DATA
    {

        /// <summary>
        /// The backing lists start as null; a list is filled only if its section element appears in
        /// the XML, so an absent section leaves the property null.
        /// </summary>
        private System.Collections.Generic.List<DATAFLAG> fLAGSField;

        private System.Collections.Generic.List<DATAPRODUCER> pRODUCERSField;

        private System.Collections.Generic.List<DATAGROUP> aTTRIBUTES_GROUPSField;

        private System.Collections.Generic.List<DATAPRODUCT> pRODUCTSField;

        /// <summary>
        /// XmlArrayItem names each child element; IsNullable = false means a null entry is left out
        /// when writing rather than emitted as a nil element.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("FLAG", IsNullable = false)]
        public System.Collections.Generic.List<DATAFLAG> FLAGS
        {
            get
            {
                return this.fLAGSField;
            }
            set
            {
                this.fLAGSField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("PRODUCER", IsNullable = false)]
        public System.Collections.Generic.List<DATAPRODUCER> PRODUCERS
        {
            get
            {
                return this.pRODUCERSField;
            }
            set
            {
                this.pRODUCERSField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("GROUP", IsNullable = false)]
        public System.Collections.Generic.List<DATAGROUP> ATTRIBUTES_GROUPS
        {
            get
            {
                return this.aTTRIBUTES_GROUPSField;
            }
            set
            {
                this.aTTRIBUTES_GROUPSField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("PRODUCT", IsNullable = false)]
        public System.Collections.Generic.List<DATAPRODUCT> PRODUCTS
        {
            get
            {
                return this.pRODUCTSField;
            }
            set
            {
                this.pRODUCTSField = value;
            }
        }
    }
}
