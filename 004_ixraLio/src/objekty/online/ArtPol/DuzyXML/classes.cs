/*
 * These classes let XmlSerializer read the offers feed. The root offers element has a
 * generationDate attribute and one group element, and each offer is an offersGroupO. Text, image
 * and stock data sit in an offer's child elements, while its scalar values sit in its attributes.
 * Attributes typed decimal or int are converted while the document is read, so a value that will
 * not parse as a number makes the whole deserialization fail. An absent attribute leaves its
 * property at 0. ArtPolConnector deserializes into offers and flattens group.o into a list.
 */
using System;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.ArtPol.DuzyXML
{
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public partial class offers
    {

        /// <summary>
        /// This is the single group element. It stays null when the element is missing, and
        /// ArtPolConnector then fails when it reads group.o.
        /// </summary>
        private offersGroup groupField;

        private string generationDateField;

        public offersGroup group
        {
            get
            {
                return this.groupField;
            }
            set
            {
                this.groupField = value;
            }
        }

        /// <summary>
        /// Kept as the raw attribute text. No date parsing happens here, so any format is accepted.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string generationDate
        {
            get
            {
                return this.generationDateField;
            }
            set
            {
                this.generationDateField = value;
            }
        }
    }

    [Serializable]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public partial class offersGroupO
    {
        private string catField;
        private string breadcrumbtrailField;
        private string nameField;
        private string sizeField;
        private string packageField;
        private string manufacturerField;
        private string colorField;
        private string materialsField;
        /// <summary>
        /// Holds the nested imgs element, which contains one main element and any number of i
        /// elements. It is null when the offer has no imgs element.
        /// </summary>
        private offersGroupOImgs imgsField;
        private offersGroupOStock[] stocksField;
        private int idField;
        private string urlField;
        private decimal priceField;
        private decimal availField;
        private decimal setField;
        private decimal weightField;
        private decimal stockField;
        private string currencyField;
        private string symbolField;
        private string eanField;
        private string cnField;
        private decimal package_amountField;

        /// <summary>
        /// A property without an XML attribute marker is read from the child element of the same
        /// name inside the offer element. The properties marked XmlAttribute further down are read
        /// from attributes of the offer element instead.
        /// </summary>
        public string cat
        {
            get
            {
                return this.catField;
            }
            set
            {
                this.catField = value;
            }
        }

        public string breadcrumbtrail
        {
            get
            {
                return this.breadcrumbtrailField;
            }
            set
            {
                this.breadcrumbtrailField = value;
            }
        }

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

        public string size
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

        public string package
        {
            get
            {
                return this.packageField;
            }
            set
            {
                this.packageField = value;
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

        public string color
        {
            get
            {
                return this.colorField;
            }
            set
            {
                this.colorField = value;
            }
        }

        public string materials
        {
            get
            {
                return this.materialsField;
            }
            set
            {
                this.materialsField = value;
            }
        }

        public offersGroupOImgs imgs
        {
            get
            {
                return this.imgsField;
            }
            set
            {
                this.imgsField = value;
            }
        }

        /// <summary>
        /// Read from a stocks wrapper element that holds one stock element per entry. A wrapper
        /// with two stock children gives a two-item array. With no stocks element, the array stays
        /// null.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("stock", IsNullable = false)]
        public offersGroupOStock[] stocks
        {
            get
            {
                return this.stocksField;
            }
            set
            {
                this.stocksField = value;
            }
        }

        /// <summary>
        /// Read from the id attribute. Non-integer text such as 12.0 fails deserialization, and a
        /// missing attribute leaves 0.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string url
        {
            get
            {
                return this.urlField;
            }
            set
            {
                this.urlField = value;
            }
        }

        /// <summary>
        /// Attribute text is converted with XmlConvert rules, so the decimal separator is a dot.
        /// For example, 12.50 reads as 12.50, but 12,50 fails the whole document.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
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

        /// <summary>
        /// Also decimal, so the value must be numeric text such as 3 or 2.5. A word instead of a
        /// number fails deserialization.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal avail
        {
            get
            {
                return this.availField;
            }
            set
            {
                this.availField = value;
            }
        }

        /// <summary>
        /// The @ prefix lets the C# keyword serve as a property name. The XML attribute read is
        /// named set.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal @set
        {
            get
            {
                return this.setField;
            }
            set
            {
                this.setField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal weight
        {
            get
            {
                return this.weightField;
            }
            set
            {
                this.weightField = value;
            }
        }

        /// <summary>
        /// A single decimal attribute on the offer, separate from the stocks element array above.
        /// Both can be present in the same offer.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal stock
        {
            get
            {
                return this.stockField;
            }
            set
            {
                this.stockField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string currency
        {
            get
            {
                return this.currencyField;
            }
            set
            {
                this.currencyField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string symbol
        {
            get
            {
                return this.symbolField;
            }
            set
            {
                this.symbolField = value;
            }
        }

        /// <summary>
        /// Kept as text, so leading zeros survive: 0123 stays 0123 rather than becoming 123.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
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

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string cn
        {
            get
            {
                return this.cnField;
            }
            set
            {
                this.cnField = value;
            }
        }

        /// <summary>
        /// Decimal like the other amount attributes. An absent attribute gives 0, which cannot be
        /// told apart from an explicit 0.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal package_amount
        {
            get
            {
                return this.package_amountField;
            }
            set
            {
                this.package_amountField = value;
            }
        }
    }

    [Serializable]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public partial class offersGroupOImgs
    {

        private offersGroupOImgsMain mainField;

        private offersGroupOImgsI[] iField;

        /// <summary>
        /// The single main image element inside imgs. It is null when that element is absent.
        /// </summary>
        public offersGroupOImgsMain main
        {
            get
            {
                return this.mainField;
            }
            set
            {
                this.mainField = value;
            }
        }

        /// <summary>
        /// XmlElement without a wrapper means each i element sits directly inside imgs, next to
        /// main. Three i elements give a three-item array; with none, the array stays null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("i")]
        public offersGroupOImgsI[] i
        {
            get
            {
                return this.iField;
            }
            set
            {
                this.iField = value;
            }
        }
    }
}
