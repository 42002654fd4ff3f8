/*
 * Maps one article group element for XmlSerializer: name, code and three path strings are child
 * elements, and the group id and depth are XML attributes. Both NecessaryComponentsToBuildProduct
 * and eHurtowniaSportowaConnector deserialize the ArticleGroups root and turn its ArticleGroup
 * collection into a list of this type.
 */
using System;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.eHurtowniaSportowa.KategorieXML
{
    /// <summary>
    /// AnonymousType = true makes this the inline type of the ArticleGroup element rather than a
    /// named schema type.
    /// </summary>
    [System.Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    public class ArticleGroupsArticleGroup
    {

        private string nameField;

        private string codeField;

        /// <summary>
        /// The path strings are kept as plain text; nothing here splits them into parts.
        /// </summary>
        private string namesFullPathField;

        private string codesFullPathField;

        private string fullPathField;

        /// <summary>
        /// Read from the ArticleGroupId attribute; a missing attribute leaves it at 0.
        /// </summary>
        private int articleGroupIdField;

        /// <summary>
        /// Stored as a byte, so Depth must be 0 to 255; a larger, negative or non-numeric value
        /// makes deserialization fail.
        /// </summary>
        private byte depthField;

        /// <remarks/>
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

        /// <remarks/>
        public string Code
        {
            get
            {
                return this.codeField;
            }
            set
            {
                this.codeField = value;
            }
        }

        /// <remarks/>
        public string NamesFullPath
        {
            get
            {
                return this.namesFullPathField;
            }
            set
            {
                this.namesFullPathField = value;
            }
        }

        /// <remarks/>
        public string CodesFullPath
        {
            get
            {
                return this.codesFullPathField;
            }
            set
            {
                this.codesFullPathField = value;
            }
        }

        /// <remarks/>
        public string FullPath
        {
            get
            {
                return this.fullPathField;
            }
            set
            {
                this.fullPathField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int ArticleGroupId
        {
            get
            {
                return this.articleGroupIdField;
            }
            set
            {
                this.articleGroupIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public byte Depth
        {
            get
            {
                return this.depthField;
            }
            set
            {
                this.depthField = value;
            }
        }
    }
}
