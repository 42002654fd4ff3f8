/*
 * One Photo item inside a product's csPhotos wrapper: two text values and a small numeric Ord.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.WeldaLio.ProduktyXML
{
    [Serializable]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    public class ProductsProductPhoto
    {
        private string csPhotosGField;
        /// <summary>
        /// Ord is a byte, so only values from 0 to 255 can be read; a larger number in the XML
        /// makes deserialization fail.
        /// </summary>
        private byte ordField;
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

        public byte Ord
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
