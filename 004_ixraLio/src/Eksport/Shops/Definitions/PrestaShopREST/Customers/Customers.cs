/*
 * Maps customer data for XmlSerializer with two classes that both serialize under the root name
 * prestashop: prestashopSendCustomers writes customer elements directly under the root, and
 * prestashop nests them inside a customers wrapper. A customer's associations hold one groups
 * element, which carries nodeType and api attributes and a single group child.
 */
namespace ixraLio.Eksport.Shops.Definitions.PrestaShopREST.Customers
{

    [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false, ElementName = "prestashop")]
    public class prestashopSendCustomers
    {

        /// <summary>
        /// Starts as an empty list so Add works immediately; the backing field is named in the
        /// plural while each serialized element is named customer.
        /// </summary>
        private System.Collections.Generic.List<prestashopCustomer> customersField = new System.Collections.Generic.List<prestashopCustomer>();

        [System.Xml.Serialization.XmlElementAttribute("customer")]
        public System.Collections.Generic.List<prestashopCustomer> customer
        {
            get
            {
                return this.customersField;
            }
            set
            {
                this.customersField = value;
            }
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class prestashop
    {

        /// <summary>
        /// Starts null; a null list writes no customers wrapper, while an empty list writes an
        /// empty one.
        /// </summary>
        private System.Collections.Generic.List<prestashopCustomer> customersField;

        [System.Xml.Serialization.XmlArrayItemAttribute("customer", IsNullable = false)]
        public System.Collections.Generic.List<prestashopCustomer> customers
        {
            get
            {
                return this.customersField;
            }
            set
            {
                this.customersField = value;
            }
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class prestashopCustomerAssociations
    {

        private prestashopCustomerAssociationsGroups groupsField;

        public prestashopCustomerAssociationsGroups groups
        {
            get
            {
                return this.groupsField;
            }
            set
            {
                this.groupsField = value;
            }
        }
    }


    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class prestashopCustomerAssociationsGroups
    {

        /// <summary>
        /// A single group rather than a list, so this type represents exactly one group element
        /// inside groups.
        /// </summary>
        private prestashopCustomerAssociationsGroupsGroup groupField;

        private string nodeTypeField;

        private string apiField;

        public prestashopCustomerAssociationsGroupsGroup group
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
        /// Written as attributes of the groups element; a null value omits the attribute.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string nodeType
        {
            get
            {
                return this.nodeTypeField;
            }
            set
            {
                this.nodeTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string api
        {
            get
            {
                return this.apiField;
            }
            set
            {
                this.apiField = value;
            }
        }
    }

}
