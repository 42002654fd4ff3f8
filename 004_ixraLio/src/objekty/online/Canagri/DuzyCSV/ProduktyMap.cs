/*
 * Maps CsvHelper columns to Produkty properties by header name, so the order of columns in the
 * file does not matter. Each header has the same text as its property, except the six image
 * columns.
 */
using CsvHelper.Configuration;

namespace ixraLio.objekty.online.Canagri.DuzyCSV
{
    public sealed class ProduktyMap : ClassMap<Produkty>
    {
        public ProduktyMap()
        {
            Map(m => m.product_code).Name("product_code");
            Map(m => m.active).Name("active");
            Map(m => m.name).Name("name");
            Map(m => m.price).Name("price");
            Map(m => m.vat).Name("vat");
            Map(m => m.unit).Name("unit");
            Map(m => m.category).Name("category");
            Map(m => m.producer).Name("producer");
            Map(m => m.pkwiu).Name("pkwiu");
            Map(m => m.weight).Name("weight");
            Map(m => m.description).Name("description");
            // Headers such as images 1 contain a space, which a property name cannot, so these six
            // columns are bound to images_1 through images_6 by name here.
            Map(m => m.images_1).Name("images 1");
            Map(m => m.images_2).Name("images 2");
            Map(m => m.images_3).Name("images 3");
            Map(m => m.images_4).Name("images 4");
            Map(m => m.images_5).Name("images 5");
            Map(m => m.images_6).Name("images 6");
            Map(m => m.barcode).Name("barcode");
            Map(m => m.currency).Name("currency");
            Map(m => m.producer_code).Name("producer_code");
            Map(m => m.stock).Name("stock");
        }
    }
}
