/*
 * One Photo item inside a product's csPhotos wrapper: two text values plus an integer Ord, each
 * read from a child element of the same name.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.WeldaLio.ProductsXML
{
    [Serializable]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    public class ArrayOfProductsProductProductsProductPhoto
    {
        private string csPhotosGField;
        /// <summary>
        /// Ord is an int, so a missing Ord element reads as 0 and any value in the Int32 range is
        /// accepted.
        /// </summary>
        private int ordField;
        private string localFileNameField;

        public string csPhotosG
        {
            get
            {
                return csPhotosGField;
            }
            set
            {
                csPhotosGField = value;
            }
        }

        public int Ord
        {
            get
            {
                return ordField;
            }
            set
            {
                ordField = value;
            }
        }

        public string LocalFileName
        {
            get
            {
                return localFileNameField;
            }
            set
            {
                localFileNameField = value;
            }
        }
    }
}
