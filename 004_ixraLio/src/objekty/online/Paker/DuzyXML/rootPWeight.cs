/*
 * Maps a weight element for XmlSerializer: its unit attribute goes to unit and its text content
 * goes to Value.
 */
namespace ixraLio.objekty.online.Paker.DuzyXML
{
    using System.Xml.Serialization;


    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class rootPWeight
    {

        private string unitField;

        /// <summary>
        /// An int read from the element's text. For example, &lt;weight
        /// unit="kg"&gt;2&lt;/weight&gt; gives Value 2 and unit "kg", while a text of 2.5 makes
        /// Deserialize throw.
        /// </summary>
        private int valueField;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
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

        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public int Value
        {
            get
            {
                return this.valueField;
            }
            set
            {
                this.valueField = value;
            }
        }
    }
}
