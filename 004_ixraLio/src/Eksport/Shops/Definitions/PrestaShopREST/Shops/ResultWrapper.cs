/*
 * Reads the shops XML: the prestashop root holds a shops wrapper, and each shop child inside it
 * becomes a prestashopShop. Unlike the record types in the other namespaces here, every
 * numeric-looking value of a shop, including active and deleted, is parsed as an int. Only name
 * and theme_name stay as text.
 */
using System.Collections.Generic;
using System.Reflection;
using System.Xml;
using System.Xml.Serialization;

namespace ixraLio.Eksport.Shops.Definitions.PrestaShopREST.Shops {
    [Obfuscation]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class prestashop
    {

        /// <summary>
        /// Null until the serializer assigns it from a shops element.
        /// </summary>
        private List<prestashopShop> shopsField;

        [System.Xml.Serialization.XmlArrayItemAttribute("shop", IsNullable = false)]
        public List<prestashopShop> shops
        {
            get
            {
                return this.shopsField;
            }
            set
            {
                this.shopsField = value;
            }
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class prestashopShop
    {

        /// <summary>
        /// An absent element leaves these int fields at 0, the same as an explicit 0.
        /// </summary>
        private int idField;

        private int id_shop_groupField;

        private int id_categoryField;

        /// <summary>
        /// active and deleted are ints, so 0 or 1 parse directly, while text such as true makes
        /// deserialization throw.
        /// </summary>
        private int activeField;

        private int deletedField;

        private string nameField;

        private string theme_nameField;

        public int id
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

        public int id_shop_group
        {
            get
            {
                return this.id_shop_groupField;
            }
            set
            {
                this.id_shop_groupField = value;
            }
        }

        public int id_category
        {
            get
            {
                return this.id_categoryField;
            }
            set
            {
                this.id_categoryField = value;
            }
        }

        public int active
        {
            get
            {
                return this.activeField;
            }
            set
            {
                this.activeField = value;
            }
        }

        public int deleted
        {
            get
            {
                return this.deletedField;
            }
            set
            {
                this.deletedField = value;
            }
        }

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

        public string theme_name
        {
            get
            {
                return this.theme_nameField;
            }
            set
            {
                this.theme_nameField = value;
            }
        }
    }




}
