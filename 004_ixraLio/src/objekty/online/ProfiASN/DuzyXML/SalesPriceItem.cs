/*
 * Maps one item element of the ProfiASN sales price XML for XmlSerializer. Each property reads the
 * child element of the same name. Every value, price, inv_qty and ean included, stays as text, so
 * numeric parsing and its culture are left to whoever uses the item. Missing elements leave the
 * property null.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.ProfiASN.DuzyXML
{
    [Serializable()]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    public class SalesPriceItem
    {
        /// <summary>
        /// index and index_o are two separate elements kept side by side; nothing here links one to
        /// the other.
        /// </summary>
        private string indexField;
        private string index_oField;
        private string descriptionField;
        /// <summary>
        /// kod_producent and uom are stored as written in the file, without lookup or
        /// normalization.
        /// </summary>
        private string kod_producentField;
        /// <summary>
        /// No conversion happens on read, so a price written as 12,34 reaches callers exactly as
        /// written, comma included.
        /// </summary>
        private string priceField;
        private string inv_qtyField;
        private string uomField;
        private string eanField;
        /// <summary>
        /// status is free text; no set of allowed values is enforced here.
        /// </summary>
        private string statusField;
        public string index
        {
            get
            {
                return indexField;
            }
            set
            {
                indexField = value;
            }
        }
        public string index_o
        {
            get
            {
                return index_oField;
            }
            set
            {
                index_oField = value;
            }
        }
        public string description
        {
            get
            {
                return descriptionField;
            }
            set
            {
                descriptionField = value;
            }
        }
        public string kod_producent
        {
            get
            {
                return kod_producentField;
            }
            set
            {
                kod_producentField = value;
            }
        }
        public string price
        {
            get
            {
                return priceField;
            }
            set
            {
                priceField = value;
            }
        }
        public string inv_qty
        {
            get
            {
                return inv_qtyField;
            }
            set
            {
                inv_qtyField = value;
            }
        }
        public string uom
        {
            get
            {
                return uomField;
            }
            set
            {
                uomField = value;
            }
        }
        public string ean
        {
            get
            {
                return eanField;
            }
            set
            {
                eanField = value;
            }
        }
        public string status
        {
            get
            {
                return statusField;
            }
            set
            {
                statusField = value;
            }
        }
    }
}
