/*
 * Describes one responsible-party entry in the large feed's responsibles section for
 * XmlSerializer, with an id and name plus postal and contact details. Each property maps to a
 * child element of the same name and is kept as raw text. A missing element leaves its property
 * null.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Artimex.DuzyXML
{
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class productsResponsiblesResponsible
    {

        /// <summary>
        /// id is the value that product entries carry in their responsible_id element, and nothing
        /// here enforces that the two match.
        /// </summary>
        private string idField;

        private string nameField;

        /// <summary>
        /// street, post_code and city are separate elements, and there is no combined address
        /// field.
        /// </summary>
        private string streetField;

        /// <summary>
        /// post_code is a string, so codes with letters, hyphens or leading zeros are kept exactly.
        /// </summary>
        private string post_codeField;

        private string cityField;

        /// <summary>
        /// country_code is not checked against any list of codes.
        /// </summary>
        private string country_codeField;

        /// <summary>
        /// email and phone are stored as given, without format checks.
        /// </summary>
        private string emailField;

        private string phoneField;

        /// <remarks/>
        public string id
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

        /// <remarks/>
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

        /// <remarks/>
        public string street
        {
            get
            {
                return this.streetField;
            }
            set
            {
                this.streetField = value;
            }
        }

        /// <remarks/>
        public string post_code
        {
            get
            {
                return this.post_codeField;
            }
            set
            {
                this.post_codeField = value;
            }
        }

        /// <remarks/>
        public string city
        {
            get
            {
                return this.cityField;
            }
            set
            {
                this.cityField = value;
            }
        }

        /// <remarks/>
        public string country_code
        {
            get
            {
                return this.country_codeField;
            }
            set
            {
                this.country_codeField = value;
            }
        }

        /// <remarks/>
        public string email
        {
            get
            {
                return this.emailField;
            }
            set
            {
                this.emailField = value;
            }
        }

        /// <remarks/>
        public string phone
        {
            get
            {
                return this.phoneField;
            }
            set
            {
                this.phoneField = value;
            }
        }
    }
}
