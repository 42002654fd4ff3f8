/*
 * Maps an item's gtins element. Each repeated gtin child, with no wrapper, becomes one
 * exportItemGtinsGtin holding a number, its unit and a default flag. Unlike the List members of
 * the neighbouring classes, gtin is an array, so adding a code means building a new, longer array.
 */
namespace ixraLio.objekty.online.ScorpioPolska.DuzyXML
{
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    public class exportItemGtins
    {
        private exportItemGtinsGtin[] gtinField;

        [System.Xml.Serialization.XmlElementAttribute("gtin")]
        public exportItemGtinsGtin[] gtin
        {
            get
            {
                return this.gtinField;
            }
            set
            {
                this.gtinField = value;
            }
        }
    }

    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    public class exportItemGtinsGtin
    {
        /// <summary>
        /// The code is kept as a string so that its leading zeros survive reading and writing.
        /// </summary>
        private string numberField;

        private string unitField;

        /// <summary>
        /// Read from the isDefault attribute as an XML boolean (true, false, 1 or 0). It stays
        /// false when the attribute is absent.
        /// </summary>
        private bool isDefaultField;

        [System.Xml.Serialization.XmlAttribute]
        public string number
        {
            get
            {
                return this.numberField;
            }
            set
            {
                this.numberField = value;
            }
        }

        [System.Xml.Serialization.XmlAttribute]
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

        [System.Xml.Serialization.XmlAttribute]
        public bool isDefault
        {
            get
            {
                return this.isDefaultField;
            }
            set
            {
                this.isDefaultField = value;
            }
        }
    }
}
