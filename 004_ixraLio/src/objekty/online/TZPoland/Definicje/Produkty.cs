/*
 * Holds the row classes and CsvHelper header maps for the two TZPoland CSV feeds: a full product
 * catalogue (Produkty with ProduktyMap) and a shorter price and flag list (Small with SmallMap).
 * TZPolandConnector names these types as strings, together with this namespace, when it configures
 * its CSV helper, and gets back lists of Produkty or Small. Each Map call ties a property to one
 * header cell by its exact text, so a renamed column in the feed has to be changed in the Name
 * string, not in the property.
 */
using CsvHelper.Configuration;

namespace ixraLio.objekty.online.TZPoland.Definicje
{
    /// <summary>
    /// One row of the short feed, read by TZPolandConnector.PrzetworzSmall. The connector refers to
    /// this class and to SmallMap only through the strings "Small" and "SmallMap", so renaming
    /// either is not caught by the compiler.
    /// </summary>
    public class Small
    {
        /// <summary>
        /// Kept as a string here, while Produkty.ProductID is an int, so matching rows of the two
        /// feeds by ID needs a conversion.
        /// </summary>
        public string ProductID { get; set; }
        /// <summary>
        /// PrzetworzSmall sets no culture, so the decimal separator accepted for both prices is not
        /// fixed by the shown code.
        /// </summary>
        public decimal WholesaleGrossPrice { get; set; }
        public decimal WholesaleNetPrice { get; set; }
        public string Promotion { get; set; }
        public string Discount { get; set; }
        public string Distinguished { get; set; }
        public string Special { get; set; }
        public string Availability { get; set; }
    }

    /// <summary>
    /// Maps each Small property to the column header it is read from.
    /// </summary>
    public sealed class SmallMap : ClassMap<Small>
    {
        public SmallMap()
        {
            Map(m => m.ProductID).Name("Product ID");
            Map(m => m.WholesaleGrossPrice).Name("Wholesale gross price");
            Map(m => m.WholesaleNetPrice).Name("Wholesale net price");
            Map(m => m.Promotion).Name("Promotion");
            Map(m => m.Discount).Name("Discount");
            Map(m => m.Distinguished).Name("Distinguished");
            Map(m => m.Special).Name("Special");
            Map(m => m.Availability).Name("Availability");
        }
    }

    /// <summary>
    /// One row of the full product feed, read by TZPolandConnector.PrzetworzProdukty. Most columns
    /// stay plain strings, so IDs, flags and priorities are kept exactly as written in the file.
    /// </summary>
    public class Produkty
    {
        /// <summary>
        /// The only integer ID in the class; a cell that does not parse as an int makes the read
        /// throw, and PrzetworzProdukty then returns an empty list.
        /// </summary>
        public int ProductID { get; set; }
        public string ProductCodes { get; set; }
        public string Taxcode { get; set; }
        public string CodeDisplayed { get; set; }
        public string ProducerID { get; set; }
        public string ProducerName { get; set; }
        public string CategoryID { get; set; }
        public string CategoryName { get; set; }
        public string Currency { get; set; }
        /// <summary>
        /// Parsed with the en-US culture that PrzetworzProdukty sets, so "12.50" reads as 12.5 and
        /// a comma separator does not give that value.
        /// </summary>
        public decimal Price { get; set; }
        public string ProductName { get; set; }
        public string ProductDescription { get; set; }
        public string Promotion { get; set; }
        public string Discount { get; set; }
        public string Distinguished { get; set; }
        public string Special { get; set; }
        public string Parameters { get; set; }
        public string ParameterID { get; set; }
        public string ParameterName { get; set; }
        public string ParameterPriority { get; set; }
        public string ParameterType { get; set; }
        public string ParameterDistinction { get; set; }
        public string ParameterGroupDistinction { get; set; }
        public string ParameterProjectorHide { get; set; }
        public string ParameterAuctionTemplateHide { get; set; }
        public string ParameterValueID { get; set; }
        public string ParameterValueName { get; set; }
        public string ParameterValuePriority { get; set; }
        public string URL { get; set; }
        public string Images { get; set; }
        public string CodeProducer { get; set; }
        public string GroupID { get; set; }
        public string GroupName { get; set; }
        public string NameInGroup { get; set; }
        public string CategoryIdoSellID { get; set; }
        public string CategoryIdoSellName { get; set; }
    }

    /// <summary>
    /// Maps Produkty properties to the headers of the full feed; the connector selects this map by
    /// the string "ProduktyMap".
    /// </summary>
    public sealed class ProduktyMap : ClassMap<Produkty>
    {
        public ProduktyMap()
        {
            Map(m => m.ProductID).Name("Product ID");
            Map(m => m.ProductCodes).Name("Product codes");
            Map(m => m.Taxcode).Name("Taxcode");
            Map(m => m.CodeDisplayed).Name("Code displayed in product tab");
            Map(m => m.ProducerID).Name("Producer ID");
            Map(m => m.ProducerName).Name("Producer name");
            Map(m => m.CategoryID).Name("Category ID");
            Map(m => m.CategoryName).Name("Category name");
            Map(m => m.Currency).Name("Currency");
            Map(m => m.Price).Name("Price");
            Map(m => m.ProductName).Name("Product name");
            Map(m => m.ProductDescription).Name("Product description");
            Map(m => m.Discount).Name("Discount");
            Map(m => m.Special).Name("Special");
            Map(m => m.Parameters).Name("Parameters");
            Map(m => m.ParameterID).Name("Parameter ID");
            Map(m => m.ParameterName).Name("Parameter name");
            Map(m => m.ParameterPriority).Name("Parameter priority");
            Map(m => m.ParameterType).Name("Parameter type");
            Map(m => m.ParameterDistinction).Name("Parameter distinction");
            Map(m => m.ParameterGroupDistinction).Name("Parameter group distinction");
            Map(m => m.ParameterProjectorHide).Name("Parameter projector hide");
            Map(m => m.ParameterAuctionTemplateHide).Name("Parameter auction template hide");
            Map(m => m.ParameterValueID).Name("Parameter value ID");
            Map(m => m.ParameterValueName).Name("Parameter value name");
            Map(m => m.ParameterValuePriority).Name("Parameter value priority");
            Map(m => m.URL).Name("URL");
            Map(m => m.Images).Name("Images");
            Map(m => m.CodeProducer).Name("Code producer");
            Map(m => m.GroupID).Name("Group ID");
            Map(m => m.GroupName).Name("Group name");
            Map(m => m.NameInGroup).Name("Name in group");
            // The two IdoSell category columns sit beside Category ID and Category name and are
            // mapped to their own properties.
            Map(m => m.CategoryIdoSellID).Name("Category IdoSell ID");
            Map(m => m.CategoryIdoSellName).Name("Category IdoSell name");
        }
    }
}
