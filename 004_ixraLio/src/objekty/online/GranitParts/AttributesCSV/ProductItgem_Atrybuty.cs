/*
 * Holds one CSV row as seven string properties, and a CsvHelper class map binds each property to a
 * header with the same spelling.
 */
using CsvHelper.Configuration;
using System;

namespace ixraLio.objekty.online.GranitParts.AttributesCSV
{
    public class ProductItem
    {
        public String AS_BESTNR { get; set; }
        public String AS_ASW { get; set; }
        public String AT_ID { get; set; }
        public String AT_BEZ { get; set; }
        public String DATW_Wert { get; set; }
        public String INDEX { get; set; }
        public String CATALOGNUMBER { get; set; }
    }
    public sealed class ProductItemMap : ClassMap<ProductItem>
    {
        public ProductItemMap()
        {
            // Name() matches columns by header text, so their order may change, but a renamed or
            // missing header fails header validation unless the reader's configuration relaxes it.
            Map(m => m.AS_BESTNR).Name("AS_BESTNR");
            Map(m => m.AS_ASW).Name("AS_ASW");
            Map(m => m.AT_ID).Name("AT_ID");
            Map(m => m.AT_BEZ).Name("AT_BEZ");
            Map(m => m.DATW_Wert).Name("DATW_Wert");
            Map(m => m.INDEX).Name("INDEX");
            Map(m => m.CATALOGNUMBER).Name("CATALOGNUMBER");
        }
    }
}
