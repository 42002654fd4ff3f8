/*
 * Holds one category item: an integer Id, a text ParentId, a name and two path strings. Properties
 * bind to child elements of the same name.
 */
using System;

namespace ixraLio.objekty.online.Powerbike.KategorieXML
{
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class itemsItem
    {

        /// <summary>
        /// Id must parse as Int32. An empty or non-numeric element makes deserialization throw
        /// InvalidOperationException.
        /// </summary>
        private int idField;

        /// <summary>
        /// ParentId is text rather than int, so an empty or missing parent loads without error.
        /// Matching it against Id needs the caller to parse it first.
        /// </summary>
        private string parentIdField;

        private string nameField;

        /// <summary>
        /// The path values are stored as delivered. Nothing here splits them into separate ids or
        /// names.
        /// </summary>
        private string pathB2BIdField;

        private string pathB2BNameField;

        public int Id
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

        public string ParentId
        {
            get
            {
                return this.parentIdField;
            }
            set
            {
                this.parentIdField = value;
            }
        }

        public string Name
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

        public string PathB2BId
        {
            get
            {
                return this.pathB2BIdField;
            }
            set
            {
                this.pathB2BIdField = value;
            }
        }

        public string PathB2BName
        {
            get
            {
                return this.pathB2BNameField;
            }
            set
            {
                this.pathB2BNameField = value;
            }
        }
    }
}
