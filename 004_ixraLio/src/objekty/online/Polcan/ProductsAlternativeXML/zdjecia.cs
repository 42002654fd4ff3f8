/*
 * Binds an element with a single foto child to an object through XmlSerializer. The foto text is
 * kept as an unconverted string, which is null when that child is absent.
 */
using System;
namespace ixraLio.objekty.online.Polcan.ProductsAlternativeXML
{
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class zdjecia
    {

        private string fotoField;

        /// <remarks/>
        public string foto
        {
            get
            {
                return this.fotoField;
            }
            set
            {
                this.fotoField = value;
            }
        }
    }
}
