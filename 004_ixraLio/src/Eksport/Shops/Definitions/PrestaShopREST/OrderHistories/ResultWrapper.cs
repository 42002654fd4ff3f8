/*
 * Declares the order_history record and its two XML shapes. prestashop reads an order_histories
 * wrapper of order_history children. prestashopSendOrderHistories, also rooted at prestashop,
 * writes each order_history element directly under the root. Each record links an order, an order
 * state and an employee by int ids, keeps date_add as text and offers a computed DateTime view of
 * it.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Xml;
using System.Xml.Serialization;

namespace ixraLio.Eksport.Shops.Definitions.PrestaShopREST.OrderHistories
{
    [Obfuscation]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false, ElementName = "prestashop")]
    public class prestashopSendOrderHistories
    {
        [System.Xml.Serialization.XmlElementAttribute("order_history")]
        public List<ixraLio.Eksport.Shops.Definitions.PrestaShopREST.OrderHistories.prestashopOrder_history> order_history
        {
            get
            {
                return this.order_historyField;
            }
            set
            {
                this.order_historyField = value;
            }
        }


        /// <summary>
        /// Starts empty so entries can be added right away; with no entries, the root is written
        /// with no children.
        /// </summary>
        private List<ixraLio.Eksport.Shops.Definitions.PrestaShopREST.OrderHistories.prestashopOrder_history> order_historyField =
            new List<ixraLio.Eksport.Shops.Definitions.PrestaShopREST.OrderHistories.prestashopOrder_history>();
    }



    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class prestashop
    {

        private List<prestashopOrder_history> order_historiesField;

        [System.Xml.Serialization.XmlArrayItemAttribute("order_history", IsNullable = false)]
        public List<prestashopOrder_history> order_histories
        {
            get
            {
                return this.order_historiesField;
            }
            set
            {
                this.order_historiesField = value;
            }
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class prestashopOrder_history
    {
        /// <summary>
        /// Nullable so a record can carry no id at all, unlike the other ids here, which default to
        /// 0.
        /// </summary>
        private int? idField;

        private int id_employeeField;
        
        private int id_order_stateField;
        
        private int id_orderField;

        private string date_addField;

        public int? id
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
        
        public int id_employee
        {
            get
            {
                return this.id_employeeField;
            }
            set
            {
                this.id_employeeField = value;
            }
        }
        
        public int id_order_state
        {
            get
            {
                return this.id_order_stateField;
            }
            set
            {
                this.id_order_stateField = value;
            }
        }
        
        public int id_order
        {
            get
            {
                return this.id_orderField;
            }
            set
            {
                this.id_orderField = value;
            }
        }
        
        public string date_add
        {
            get
            {
                return this.date_addField;
            }
            set
            {
                this.date_addField = value;
            }
        }

        /// <summary>
        /// Has only a getter, so XmlSerializer neither reads nor writes it; its value is derived
        /// from date_add on every access.
        /// </summary>
        public DateTime date_add_serialized
        {
            get
            {
                // TryParse follows the current culture; when date_add is null or cannot be parsed,
                // the result falls back to DateTime.Today, which is today's date at midnight
                // rather than the current time.
                DateTime date_add = DateTime.Now;
                if (DateTime.TryParse(date_addField, out date_add))
                {
                    return date_add;
                }
                else return DateTime.Today;
            }
        }
    }


}
