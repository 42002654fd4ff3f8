/*
 * Describes one product of the Lange full XML feed as a class that XmlSerializer fills, with each
 * property binding the child element of the same name. Three values (detal, price and inpackage)
 * are decimals parsed while the feed is read. The rest, including the stock level, are kept as the
 * feed's raw text.
 */
using System;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Lange.DuzyXML
{
    /// <summary>
    /// AnonymousType = true keeps the class name out of the XML, so renaming the class does not
    /// change which elements it reads.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class offerProduct
    {

        private string titleField;

        private string categoryField;

        private string itemnumberField;

        private string eanField;

        private string instockField;

        private string descriptionField;

        private string specificationField;

        private decimal detalField;

        private decimal priceField;

        private string unitField;

        private decimal inpackageField;

        private string imageField;

        private string fileimageField;

        private string manufacturerField;

        private string statusField;

        public string title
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

        public string category
        {
            get
            {
                return this.categoryField;
            }
            set
            {
                this.categoryField = value;
            }
        }

        /// <summary>
        /// Kept as text, so leading zeros and letters in the item number survive loading.
        /// </summary>
        public string itemnumber
        {
            get
            {
                return this.itemnumberField;
            }
            set
            {
                this.itemnumberField = value;
            }
        }

        public string ean
        {
            get
            {
                return this.eanField;
            }
            set
            {
                this.eanField = value;
            }
        }

        /// <summary>
        /// instock is text, not a number, so a count or a word both load without error; the code
        /// that reads it decides what it means.
        /// </summary>
        public string instock
        {
            get
            {
                return this.instockField;
            }
            set
            {
                this.instockField = value;
            }
        }

        public string description
        {
            get
            {
                return this.descriptionField;
            }
            set
            {
                this.descriptionField = value;
            }
        }

        public string specification
        {
            get
            {
                return this.specificationField;
            }
            set
            {
                this.specificationField = value;
            }
        }

        /// <summary>
        /// detal, price and inpackage are parsed by XmlConvert in invariant format. 19.99 reads as
        /// 19.99, while 19,99 or an empty element stops deserialization of the whole file with an
        /// exception.
        /// </summary>
        public decimal detal
        {
            get
            {
                return this.detalField;
            }
            set
            {
                this.detalField = value;
            }
        }

        public decimal price
        {
            get
            {
                return this.priceField;
            }
            set
            {
                this.priceField = value;
            }
        }

        public string unit
        {
            get
            {
                return this.unitField;
            }
            set
            {
                this.unitField = value;
            }
        }

        /// <summary>
        /// Stays 0 when the element is absent, which cannot be told apart from an explicit 0 in the
        /// feed.
        /// </summary>
        public decimal inpackage
        {
            get
            {
                return this.inpackageField;
            }
            set
            {
                this.inpackageField = value;
            }
        }

        /// <summary>
        /// image and fileimage are separate text elements, each null when its own element is
        /// missing.
        /// </summary>
        public string image
        {
            get
            {
                return this.imageField;
            }
            set
            {
                this.imageField = value;
            }
        }

        public string fileimage
        {
            get
            {
                return this.fileimageField;
            }
            set
            {
                this.fileimageField = value;
            }
        }

        public string manufacturer
        {
            get
            {
                return this.manufacturerField;
            }
            set
            {
                this.manufacturerField = value;
            }
        }

        /// <summary>
        /// Kept as raw text, so no set of allowed status values is enforced on load.
        /// </summary>
        public string status
        {
            get
            {
                return this.statusField;
            }
            set
            {
                this.statusField = value;
            }
        }
    }
}
