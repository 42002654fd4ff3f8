/*
 * Strips zero-valued or empty product XML elements by exact text replacement, so exported product
 * XML leaves out fields still at their defaults.
 */
using System;
namespace ixraLio.Eksport.Interface.Produkt
{
    public static class ExtensionMethods
    {
        /// <summary>
        /// Matching is literal: "&lt;prod_price&gt;0&lt;/prod_price&gt;" is removed, but
        /// "&lt;prod_price&gt;0.00&lt;/prod_price&gt;" or a tag with different spacing or
        /// attributes stays. A null string throws on the first Replace.
        /// </summary>
        public static string RemoveDefaults(this string xml)
        {
            return xml
                .Replace("<prod_price>0</prod_price>", string.Empty)
                .Replace("<prod_tax_id>0</prod_tax_id>", string.Empty)
                .Replace("<taxpercent>0</taxpercent>", string.Empty)
                .Replace("<prod_buy_price>0</prod_buy_price>", string.Empty)
                .Replace("<prod_buy_price_net>0</prod_buy_price_net>", string.Empty)
                .Replace("<prod_pkwiu xsi:type=\"xsd:string\"></prod_pkwiu>", string.Empty)
                .Replace("<prod_ean />",string.Empty)
                .Replace("<prod_desc_pl />", string.Empty)
                .Replace("<prod_shortdesc_pl xsi:type=\"xsd:string\"></prod_shortdesc_pl>", string.Empty)
                .Replace("<prod_weight>0</prod_weight>", string.Empty)
                .Replace("<prod_views>0</prod_views>", string.Empty)
                ;
        }
    }
}
