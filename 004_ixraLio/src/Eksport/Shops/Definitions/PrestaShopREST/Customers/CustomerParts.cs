using System.Xml.Schema;
using System.Xml.Serialization;

namespace ixraLio.Eksport.Shops.Definitions.PrestaShopREST.Customers
{
    /// <summary>
    /// One customer of the shop's XML. An id of 0 (a new customer) is not written.
    /// </summary>
    [XmlType(AnonymousType = true)]
    public class prestashopCustomer
    {
        public int id { get; set; }
        public string lastname { get; set; }
        public string firstname { get; set; }
        public string email { get; set; }
        public string company { get; set; }
        public string birthday { get; set; }
        public prestashopCustomerAssociations associations { get; set; }

        public bool ShouldSerializeid()
        {
            return id > 0;
        }
    }

    /// <summary>
    /// The customer's group in the associations list.
    /// </summary>
    public class prestashopCustomerAssociationsGroupsGroup
    {
        [XmlAttribute(Form = XmlSchemaForm.Qualified, Namespace = "http://www.w3.org/1999/xlink")]
        public string href { get; set; }
        public int? id { get; set; }
    }
}
