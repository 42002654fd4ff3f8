/*
 * Root of a product list for XmlSerializer: a Products element in no namespace that holds repeated
 * Product elements plus four single values. The three integer values default to 0 when their
 * element is absent, and PhotoURL stays text.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.WeldaLio.ProduktyXML
{
    [Serializable]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    [XmlRoot(Namespace = "", IsNullable = false)]
    public class Products
    {
        private ProductsProduct[] productField;
        private int pageSizeField;
        private int pageNoField;
        private int totalField;
        private string photoURLField;

        /// <summary>
        /// XmlElement makes each Product a direct child of the root with no wrapper; a document
        /// without Product elements leaves the array null, not empty.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Product")]
        public ProductsProduct[] Product
        {
            get
            {
                return productField;
            }
            set
            {
                productField = value;
            }
        }

        /// <summary>
        /// PageSize, PageNo and Total are parsed as Int32, so non-numeric text in any of them makes
        /// deserialization fail.
        /// </summary>
        public int PageSize
        {
            get
            {
                return pageSizeField;
            }
            set
            {
                pageSizeField = value;
            }
        }

        public int PageNo
        {
            get
            {
                return pageNoField;
            }
            set
            {
                pageNoField = value;
            }
        }

        public int Total
        {
            get
            {
                return totalField;
            }
            set
            {
                totalField = value;
            }
        }

        public string PhotoURL
        {
            get
            {
                return photoURLField;
            }
            set
            {
                photoURLField = value;
            }
        }
    }
}
