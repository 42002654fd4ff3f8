/*
 * Deserializes a local XML file of posts into a data object through ConversionHelper.XMLToObject.
 * The root element is data, and each repeated post child becomes one dataPost.
 */
using ixraLio.Helpers;
using ixraLio.objekty.online.SlodyczeReklamowe.DuzyXML;
using System;
using System.Collections.Generic;

namespace ixraLio.objekty.online.SlodyczeReklamowe
{
    class SRConnector
    {
        public data PrzetworzDuzyXML(string file)
        {
            return ConversionHelper.XMLToObject<data>(file);
        }
    }
}

namespace ixraLio.objekty.online.SlodyczeReklamowe.DuzyXML
{
    using System.Xml.Serialization;


    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class data
    {

        private System.Collections.Generic.List<dataPost> postField;

        /// <summary>
        /// XmlElement with no wrapper: every post directly under data is added to this list in
        /// document order.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("post")]
        public System.Collections.Generic.List<dataPost> post
        {
            get
            {
                return this.postField;
            }
            set
            {
                this.postField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class dataPost
    {

        private string titleField;

        private string contentField;

        private string imageURLField;

        /// <summary>
        /// Title, Content and ImageURL carry no XML attributes, so XmlSerializer reads them from
        /// child elements of post with exactly these names, case included.
        /// </summary>
        public string Title
        {
            get
            {
                return this.titleField;
            }
            set
            {
                this.titleField = value;
            }
        }

        public string Content
        {
            get
            {
                return this.contentField;
            }
            set
            {
                this.contentField = value;
            }
        }

        /// <summary>
        /// ImageURL is kept as text; nothing here downloads or checks it.
        /// </summary>
        public string ImageURL
        {
            get
            {
                return this.imageURLField;
            }
            set
            {
                this.imageURLField = value;
            }
        }
    }
}
