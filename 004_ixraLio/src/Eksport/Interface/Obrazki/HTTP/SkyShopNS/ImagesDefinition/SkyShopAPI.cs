/*
 * Maps the XML reply listing picture definitions. The root holds a response code and any number of
 * results elements, each giving a product id and its image entries.
 */
using System.Xml.Serialization;

namespace ixraLio.Eksport.Interface.Obrazki.HTTP.SkyShopNS.ImagesDefinition
{
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class SkyShopAPI
    {

        /// <summary>
        /// response_code is a byte here, so a code above 255 cannot be deserialized into it.
        /// </summary>
        private byte response_codeField;

        /// <summary>
        /// XmlElement on an array places each results element directly under the root, with no
        /// wrapper element around them.
        /// </summary>
        private SkyShopAPIResults[] resultsField;

        /// <remarks/>
        public byte response_code
        {
            get
            {
                return this.response_codeField;
            }
            set
            {
                this.response_codeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("results")]
        public SkyShopAPIResults[] results
        {
            get
            {
                return this.resultsField;
            }
            set
            {
                this.resultsField = value;
            }
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class SkyShopAPIResults
    {

        private int productIdField;

        /// <summary>
        /// Each images element inside a results element becomes one string, in document order.
        /// </summary>
        private string[] imagesField;

        /// <remarks/>
        public int productId
        {
            get
            {
                return this.productIdField;
            }
            set
            {
                this.productIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("images")]
        public string[] images
        {
            get
            {
                return this.imagesField;
            }
            set
            {
                this.imagesField = value;
            }
        }
    }


}
