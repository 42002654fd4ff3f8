/*
 * Maps the XML reply to adding a picture. The root element holds response_code and a result
 * element carrying the new picture's id and source.
 */
using System.Xml.Serialization;

namespace ixraLio.Eksport.Interface.Obrazki.HTTP.SkyShopNS.ImagesAddResponse
{
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class SkyShopAPI
    {

        /// <summary>
        /// Backing field for response_code; XmlSerializer reads and writes the public property, not
        /// this field.
        /// </summary>
        private int response_codeField;

        private SkyShopAPIResult resultField;

        /// <remarks/>
        public int response_code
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
        public SkyShopAPIResult result
        {
            get
            {
                return this.resultField;
            }
            set
            {
                this.resultField = value;
            }
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class SkyShopAPIResult
    {

        /// <summary>
        /// img_id is read as an int, so a non-numeric value in the reply makes deserialization
        /// fail.
        /// </summary>
        private int img_idField;

        private string img_srcField;

        /// <remarks/>
        public int img_id
        {
            get
            {
                return this.img_idField;
            }
            set
            {
                this.img_idField = value;
            }
        }

        /// <remarks/>
        public string img_src
        {
            get
            {
                return this.img_srcField;
            }
            set
            {
                this.img_srcField = value;
            }
        }
    }


}
