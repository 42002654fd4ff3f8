/*
 * Describes the warehouse product XML for XmlSerializer: a Warehouse root with a Warehouse-Header
 * element and a Warehouse-Positions list of Position elements, where each position's item is a
 * WarehousePositionPositionItem. online.GetFileProdukty reads two such files, takes the
 * PositionItem of every position and passes the merged items to BigBuy.online.WriteToXmlFile.
 */
using System;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Arkus.ProduktyXML
{
    /// <summary>
    /// The document element must be named Warehouse with no namespace, otherwise deserialization
    /// fails.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Warehouse
    {
        private WarehouseWarehouseHeader warehouseHeaderField;

        private WarehousePosition[] warehousePositionsField;

		[System.Xml.Serialization.XmlElementAttribute("Warehouse-Header")]
        public WarehouseWarehouseHeader WarehouseHeader
        {
            get
            {
                return this.warehouseHeaderField;
            }
            set
            {
                this.warehouseHeaderField = value;
            }
        }

		/// <summary>
		/// XmlArray names the wrapper and XmlArrayItem the per-entry element; a file missing the
		/// wrapper leaves this null, and online.GetFileProdukty then throws in ToList, ending that
		/// run through its catch.
		/// </summary>
		[System.Xml.Serialization.XmlArrayAttribute("Warehouse-Positions")]
        [System.Xml.Serialization.XmlArrayItemAttribute("Position", IsNullable = false)]
        public WarehousePosition[] WarehousePositions
        {
            get
            {
                return this.warehousePositionsField;
            }
            set
            {
                this.warehousePositionsField = value;
            }
        }
    }

    /// <summary>
    /// Fields without an attribute bind to same-named child elements; numeric ones are parsed while
    /// reading, so a bad value fails the whole file rather than one item.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class WarehousePositionPositionItem
    {
        /// <summary>
        /// A byte holds 0 to 255, so a Warehouse value such as 300 or -1 in the XML makes
        /// deserialization throw; a missing element leaves 0.
        /// </summary>
        private byte warehouseField;

        private string supplierItemCodeField;

        private string eANField;

        private string itemDescriptionField;

        private string itemDecriptionContField;

        private string itemSpecyficationField;

        /// <summary>
        /// Quantity stays a string, so values like 5,5 or blanks load without error and must be
        /// parsed by the consumer.
        /// </summary>
        private string quantityField;

        private string unitOfMeasureField;

        /// <summary>
        /// XmlSerializer reads decimals in the invariant XML format: 12.50 parses, 12,50 throws;
        /// absent prices default to 0.
        /// </summary>
        private decimal netPriceField;

        private decimal grossPriceField;

        private string taxCategoryCodeField;

        /// <summary>
        /// TaxRate shares the byte range limit, so a rate written as 23 loads but 23.0 or 8.5 fails
        /// the read.
        /// </summary>
        private byte taxRateField;

        /// <summary>
        /// Holds the nested tax reference element; null when the position has none.
        /// </summary>
        private WarehousePositionPositionItemTaxReference taxReferenceField;

		public byte Warehouse
        {
            get
            {
                return this.warehouseField;
            }
            set
            {
                this.warehouseField = value;
            }
        }

		public string SupplierItemCode
        {
            get
            {
                return this.supplierItemCodeField;
            }
            set
            {
                this.supplierItemCodeField = value;
            }
        }

		public string EAN
        {
            get
            {
                return this.eANField;
            }
            set
            {
                this.eANField = value;
            }
        }

		public string ItemDescription
        {
            get
            {
                return this.itemDescriptionField;
            }
            set
            {
                this.itemDescriptionField = value;
            }
        }

		public string ItemDecriptionCont
        {
            get
            {
                return this.itemDecriptionContField;
            }
            set
            {
                this.itemDecriptionContField = value;
            }
        }

		public string ItemSpecyfication
        {
            get
            {
                return this.itemSpecyficationField;
            }
            set
            {
                this.itemSpecyficationField = value;
            }
        }

		public string Quantity
        {
            get
            {
                return this.quantityField;
            }
            set
            {
                this.quantityField = value;
            }
        }

		public string UnitOfMeasure
        {
            get
            {
                return this.unitOfMeasureField;
            }
            set
            {
                this.unitOfMeasureField = value;
            }
        }

		public decimal NetPrice
        {
            get
            {
                return this.netPriceField;
            }
            set
            {
                this.netPriceField = value;
            }
        }

		public decimal GrossPrice
        {
            get
            {
                return this.grossPriceField;
            }
            set
            {
                this.grossPriceField = value;
            }
        }

		public string TaxCategoryCode
        {
            get
            {
                return this.taxCategoryCodeField;
            }
            set
            {
                this.taxCategoryCodeField = value;
            }
        }

		public byte TaxRate
        {
            get
            {
                return this.taxRateField;
            }
            set
            {
                this.taxRateField = value;
            }
        }

		public WarehousePositionPositionItemTaxReference TaxReference
        {
            get
            {
                return this.taxReferenceField;
            }
            set
            {
                this.taxReferenceField = value;
            }
        }
    }
}
