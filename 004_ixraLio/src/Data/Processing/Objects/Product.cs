using ixraLio.objekty;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using static ixraLio.Data.Processing.Objects.File;

namespace ixraLio.Data.Processing.Objects
{
    /// <summary>
    /// Class of product
    /// </summary>
    public class Product
    {
        /// <summary>
        /// Backing fields for the properties whose setters normalise the incoming value.
        /// </summary>
        private string _productNumber;
        private string _producer;
        private string _ean;
        private string _unit;

        /// <summary>
        /// Flag for delete preloaded products
        /// </summary>
        public bool? RemovePreload { get; set; }
        /// <summary>
        /// 
        /// ID in BD2
        /// </summary>
        public long Id { get; set; }
        /// <summary>
        /// Id in AB Shop Data Bd3 Ecommerce
        /// </summary>
        public uint? IdInShop { get; set; }
        /// <summary>
        /// Product number in e2c system 
        /// </summary>
        public string ProductNumber
        {
            get => _productNumber;
            // Stores at most 50 characters; null becomes an empty string, so the getter never
            // returns null once the property has been set.
            set
            {
                if (!string.IsNullOrEmpty(value))
                {
                    // The check is "> 49" but the cut is 50 characters, so a 50-character value is
                    // kept whole and only longer values are shortened. Example: 60 characters are
                    // stored as the first 50.
                    if (value.Length > 49)
                    {
                        _productNumber = value.Substring(0, 50);
                    }
                    else
                    {
                        _productNumber = value;
                    }
                }
                else
                {
                    // Only null or "" reach here, so the stored value is always string.Empty.
                    _productNumber = value ?? string.Empty;
                }
            }
        }
        /// <summary>
        /// Product name in e2c system
        /// </summary>
        public string ProductName { get; set; }

        /// <summary>
        /// Producer name
        /// </summary>
        public string Producer
        {
            get => _producer;

            // Empty or null input becomes "-", so the stored producer is never empty after
            // assignment. Longer values are cut to 50 characters, the same as ProductNumber.
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    _producer = "-";
                }
                else
                {
                    // Always true here, because the outer branch has already excluded null and
                    // empty values.
                    if (!string.IsNullOrEmpty(value))
                    {
                        if (value.Length > 49)
                        {
                            _producer = value.Substring(0, 50);
                        }
                        else
                        {
                            _producer = value;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Product warranty
        /// </summary>
        public string Warranty { get; set; }

        /// <summary>
        /// Is the product new?
        /// </summary>
        public bool IsNew { get; set; }

        /// <summary>
        /// Is the product on promotion?
        /// </summary>
        public bool? IsInPromotion { get; set; }

        /// <summary>
        /// Is the product the bestseller?
        /// </summary>
        public bool? IsBestseller { get; set; }

        /// <summary>
        /// Date added to the system
        /// </summary>
        public DateTime? Added { get; set; }

        /// <summary>
        /// Date of last modification
        /// </summary>
        public DateTime? Modified { get; set; }

        /// <summary>
        /// Date of last update
        /// </summary>
        public DateTime? Updated { get; set; }

        /// <summary>
        /// Product map ID
        /// </summary>
        public int? Map { get; set; }

        /// <summary>
        /// VAT
        /// </summary>
        public decimal? VAT { get; set; }

        /// <summary>
        /// Retail price or price without discount
        /// </summary>
        public decimal? PriceSRP { get; set; }

        /// <summary>
        /// Weight
        /// </summary>
        public decimal? Weight { get; set; }

        /// <summary>
        /// Markup
        /// </summary>
        public decimal? Markup { get; set; }

        /// <summary>
        /// Fee
        /// </summary>
        public decimal? Charge { get; set; }

        /// <summary>
        /// Flag for export
        /// </summary>
        public bool? Export { get; set; }

        /// <summary>
        /// Flag for the use of regularities
        /// </summary>
        public bool? RegEx { get; set; }

        /// <summary>
        /// PKWiU
        /// </summary>
        public string PKWiU { get; set; }

        /// <summary>
        /// Value of price set by system
        /// </summary>
        public decimal? PriceSet { get; set; }

        public DateTime? Announced { get; set; }

        /// <summary>
        /// EAN code
        /// </summary>
        public string EAN
        {
            // An empty or null value clears the stored code. Any other value is stored as whatever
            // ExtensionsMethods.IsValidEAN returns for it, not as the raw input.
            get => _ean; set
            {
                if (!string.IsNullOrEmpty(value))
                {
                    _ean = ExtensionsMethods.IsValidEAN(value);
                }
                else
                {
                    _ean = null;

                }
            }
        }

        /// <summary>
        /// Product measure unit
        /// </summary>
        public string Unit { get => _unit; set => _unit = (!string.IsNullOrWhiteSpace(value)) ? value : "szt."; }

        /// <summary>
        /// Transaction price
        /// </summary>

        public decimal? Price { get; set; }

        /// <summary>
        /// 
        /// List of Product Attributes
        /// </summary>
        public List<ProductAttributes> Attributes { get; set; }

        /// <summary>
        /// 
        /// List of Product Parameters
        /// </summary>
        public List<ProductParameters> Parameters { get; set; }

        /// <summary>
        /// 
        /// List of Product Images
        /// </summary>
        public List<ProductImages> Images { get; set; }

        /// <summary>
        /// 
        /// List of Product Categories
        /// </summary>
        public List<string> CategorySKU { get; set; }

        /// <summary>
        /// 
        /// List of Product Categories Names
        /// </summary>
        public List<ProductCategories> Category { get; set; }

        /// <summary>
        /// Quantity
        /// </summary>
        public decimal? Quantity { get; set; }

        /// <summary>
        /// Settings
        /// </summary>
        public uint Settings { get; set; }

        /// <summary>
        /// FileTypes
        /// </summary>
        public FileTypes FileTypes { get; set; }

        /// <summary>
        /// Distributor ID
        /// </summary>
        public uint Distributor { get; set; }

        /// <summary>
        /// Product code from manufacturer
        /// </summary>
        public string SKU { get; set; }

        /// <summary>
        /// Product number from supplier
        /// </summary>
        public long? DistibutorNumber { get; set; }

        /// <summary>
        /// Product availability status from supplier
        /// </summary>
        public string StockStatus { get; set; }

        /// <summary>
        /// The name of the method of shipment from the supplier
        /// </summary>
        public string ShippingType { get; set; }

        /// <summary>
        /// Product description
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Product height
        /// </summary>
        public decimal? Height { get; set; }

        /// <summary>
        /// Product width
        /// </summary>
        public decimal? Width { get; set; }

        /// <summary>
        /// Product depth
        /// </summary>
        public decimal? Depth { get; set; }

        /// <summary>
        /// Currency
        /// </summary>
        public string Currency { get; set; }

        /// <summary>
        /// List of categories ID
        /// </summary>
        public List<int> CategoryIds { get; set; }
    }

    /// <summary>
    /// Product attributes class
    /// </summary>
    public class ProductAttributes
    {
        /// <summary>
        /// Distributor ID
        /// </summary>
        public int Distributor { get; set; }

        /// <summary>
        /// Product SKU
        /// </summary>
        public string SKU { get; set; }

        /// <summary>
        /// Atrybut name
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Atrybut 2 name
        /// </summary>
        public string Name2 { get; set; }

        /// <summary>
        /// Atrybut value
        /// </summary>
        public string Value { get; set; }

        /// <summary>
        /// Atrybut 2 value
        /// </summary>
        public string Value2 { get; set; }

        /// <summary>
        /// Nullable, so an attribute without a stock figure stays distinguishable from a quantity
        /// of 0.
        /// </summary>
        public decimal? Quantity { get; set; }

        /// <summary>
        /// Attribute added date
        /// </summary>
        public DateTime Added { get; set; }

        /// <summary>
        /// Attribute update date
        /// </summary>
        public DateTime Updated { get; set; }

        /// <summary>
        /// Attribute stockist ID
        /// </summary>
        public int? Stockist { get; set; }

        /// <summary>
        /// Atrybut price
        /// </summary>
        public decimal? Price { get; set; }

        /// <summary>
        /// Atrybut warehouse ID
        /// </summary>
        public int? Warehouse { get; set; }

        /// <summary>
        /// Atrybut EAN
        /// </summary>
        public string EAN { get; set; }
    }

    /// <summary>
    /// Product category class
    /// </summary>
    public class ProductCategories
    {
        /// <summary>
        /// Category ID
        /// </summary>
        public uint Id { get; set; }

        /// <summary>
        /// Category name
        /// </summary>
        public string Name { get; set; } = string.Empty;

        /// <summary>
        /// Parent Category SKU
        /// </summary>
        public string SKU { get; set; } = string.Empty;

        /// <summary>
        /// List of child categories
        /// </summary>
        public List<ProductCategories> Childrens { get; set; } = new List<ProductCategories>();
    }
}
