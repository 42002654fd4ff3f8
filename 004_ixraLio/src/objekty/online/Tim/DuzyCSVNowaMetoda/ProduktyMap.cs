/*
 * Maps each column of the product CSV feed onto the same-named property of Produkty, nineteen in
 * all, through CsvHelper. Headers are matched by the strings given here, so the order of columns
 * in the file is irrelevant. A C# property can be renamed as long as its string here still matches
 * the file header.
 */
using CsvHelper.Configuration;

namespace ixraLio.objekty.online.Tim.DuzyCSVNowaMetoda
{
    public sealed class ProduktyMap : ClassMap<Produkty>
    {
        public ProduktyMap()
        {
			Map(m => m.ID).Name("ID");
			Map(m => m.SKU).Name("SKU");
			Map(m => m.name).Name("name");
			Map(m => m.reference_number).Name("reference_number");
			Map(m => m.EAN).Name("EAN");
			Map(m => m.can_be_returned).Name("can_be_returned");
			Map(m => m.producer_name).Name("producer_name");
			Map(m => m.category).Name("category");
			Map(m => m.is_wire).Name("is_wire");
			Map(m => m.shipping).Name("shipping");
			Map(m => m.package_size).Name("package_size");
			Map(m => m.available).Name("available");
			Map(m => m.logistic_height).Name("logistic_height");
			Map(m => m.logistic_width).Name("logistic_width");
			Map(m => m.logistic_length).Name("logistic_length");
			Map(m => m.logistic_weight).Name("logistic_weight");
			Map(m => m.is_vendor).Name("is_vendor");
			Map(m => m.available_in_parcel_locker).Name("available_in_parcel_locker");
			Map(m => m.default_image).Name("default_image");
        }
    }
}
