/*
 * Image block of an offer: main maps to a single main child, and the array i gets one entry for
 * each i element repeated directly inside imgs, with no wrapper.
 */
namespace ixraLio.objekty.online.ActivESHOP.DuzyXMLnew
{
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;

    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true)]
    public partial class offersOImgs
    {

        private offersOImgsMain mainField;

        private offersOImgsI[] iField;

        public offersOImgsMain main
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

        [XmlElementAttribute("i")]
        public offersOImgsI[] i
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
