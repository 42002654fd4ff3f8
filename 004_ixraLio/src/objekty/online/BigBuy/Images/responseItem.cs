/*
 * Holds one image listing item for XmlSerializer: id as an unsigned number, images as a flat run
 * of repeated elements, and key as an attribute of the item element.
 */
namespace ixraLio.objekty.online.BigBuy.Images
{
    using System.Xml.Serialization;

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public class responseItem
    {
        /// <summary>
        /// Because id is a uint, a negative id fails during deserialization.
        /// </summary>
        private uint idField;

        private responseItemImages[] imagesField;

        private int keyField;

        public uint id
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

        /// <summary>
        /// No wrapper element is expected around the images entries; when none appear, the array
        /// stays null rather than empty.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("images")]
        public responseItemImages[] images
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

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int key
        {
            get
            {
                return this.keyField;
            }
            set
            {
                this.keyField = value;
            }
        }
    }
}
