/*
 * XmlSerializer mapping for an Axpol product data file: a Root element holding repeated Row
 * elements, one per product. Each row carries prices, categories, titles, descriptions, materials
 * and colours in Polish, English and German columns, plus packaging data and up to twenty image
 * references. Element names must match the property names exactly, because only the Row array is
 * mapped through an attribute.
 */
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Axpol.ProduktyXML
{
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class Root
    {
        /// <summary>
        /// Each Row child element becomes one entry of this array, in document order.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Row")]
        public RootRow[] Row { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public partial class RootRow
    {
        public string CodeERP { get; set; }
        /// <summary>
        /// Decimal fields are read in the invariant XML number format, so a value written with a
        /// comma separator or left empty makes deserialisation of the whole file fail.
        /// </summary>
        public decimal NetPricePLN { get; set; }
        public string EAN { get; set; }
        public decimal CatalogPricePLN { get; set; }
        public string Catalog { get; set; }
        public string MainCategoryPL { get; set; }
        public string SubCategoryPL { get; set; }
        public string MainCategoryEN { get; set; }
        public string SubCategoryEN { get; set; }
        public string MainCategoryDE { get; set; }
        public string SubCategoryDE { get; set; }
        /// <summary>
        /// Promotion, New and Sale are bytes, so these flags must be whole numbers from 0 to 255;
        /// anything else fails deserialisation.
        /// </summary>
        public byte Promotion { get; set; }
        /// <summary>
        /// Declared as object, so the serializer applies no date conversion here.
        /// </summary>
        public object PromotionEnd { get; set; }
        public byte New { get; set; }
        public byte Sale { get; set; }
        public string TitlePL { get; set; }
        public string TitleEN { get; set; }
        public string TitleDE { get; set; }
        public string DescriptionPL { get; set; }
        public string DescriptionEN { get; set; }
        public string DescriptionDE { get; set; }
        public string Page { get; set; }
        public string MaterialPL { get; set; }
        public string MaterialEN { get; set; }
        public string MaterialDE { get; set; }
        public string Dimensions { get; set; }
        public string CountryOfOrigin { get; set; }
        public string CustomCode { get; set; }
        /// <summary>
        /// Weights, carton quantities and battery fields are strings, so their numeric content is
        /// not checked during deserialisation.
        /// </summary>
        public string ItemWeightG { get; set; }
        public string InnerCtnQty { get; set; }
        public string ExportCtnQty { get; set; }
        public string CtnDimensions { get; set; }
        public string CtnWeightKG { get; set; }
        public string IndividualPacking { get; set; }
        public string InkColor { get; set; }
        public string BattIncl { get; set; }
        public string BattQty { get; set; }
        public string BattType { get; set; }
        public string Film { get; set; }
        public string ColorPL { get; set; }
        public string ColorEN { get; set; }
        public string ColorDE { get; set; }
        public string ExtraTextPL { get; set; }
        public string ExtraTextEN { get; set; }
        public string ExtraTextDE { get; set; }
        public string Days { get; set; }
        /// <summary>
        /// The image slots Foto01 to Foto20 are fixed; an element with any other name is not mapped
        /// to a property.
        /// </summary>
        public string Foto01 { get; set; }
        public string Foto02 { get; set; }
        public string Foto03 { get; set; }
        public string Foto04 { get; set; }
        public string Foto05 { get; set; }
        public string Foto06 { get; set; }
        public string Foto07 { get; set; }
        public string Foto08 { get; set; }
        public string Foto09 { get; set; }
        public string Foto10 { get; set; }
        public string Foto11 { get; set; }
        public string Foto12 { get; set; }
        public string Foto13 { get; set; }
        public string Foto14 { get; set; }
        public string Foto15 { get; set; }
        public string Foto16 { get; set; }
        public string Foto17 { get; set; }
        public string Foto18 { get; set; }
        public string Foto19 { get; set; }
        public string Foto20 { get; set; }
    }
}
