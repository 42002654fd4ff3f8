/*
 * Reads product stock records from the Shoper REST API for one product, optionally narrowed to a
 * single code, and offers two HtmlAgilityPack helpers that inspect div elements in an HTML string.
 * One helper collects the outer HTML of divs with a given lang attribute. The other reports
 * whether a div carries lang="en" or a title attribute. The file also declares two plain data
 * holders. The static methods share no state and need no particular call order.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using ixraLio.DataNew;
using ixraLio.Eksport.Shops;
using ixraLio.Eksport.Shops.Definitions.ShoperRest.ProductPromo;
using ixraLio.Eksport.Shops.Definitions.ShoperRest.Products;
using ixraLio.ERP;
using HtmlAgilityPack;
using Newtonsoft.Json;
using System.Linq;

using Newtonsoft.Json.Linq;
using System.Security.Policy;
using static ixraLio.Eksport.Shops.Definitions.ShoperRest.ProductStocks.List;
using ixraLio.Eksport.Shops.Definitions.ShoperRest.ProductStocks;
using ixraLio.Eksport.Shops.Definitions.ShoperRest.Gauges;
using Options = ixraLio.Eksport.Shops.Definitions.ShoperRest.Options;
using ixraLio.Eksport.Shops.Definitions.ShoperRest.Availabilities;
using OptionGroup = ixraLio.Eksport.Shops.Definitions.ShoperRest.OptionGroups.OptionGroup;
using Shoper_PhysicalLInk = ixraLio.Eksport.Shops.Definitions.ShoperRest.Products.Product;
using ixraLio.Eksport.Shops.Definitions.ShoperRest.Taxes;
using Newtonsoft.Json.Serialization;

namespace ixraLio.Eksport.Interface.Produkt
{
    #region ShoperREST
    internal partial class ShoperREST : IProdukt
    {


        public class OtherUpdate
        {
            public int ProductId { get; set; }
            public int StockId { get; set; }
        }


        /// <summary>
        /// Always filters by product_id and adds the code filter only when sku has non-blank text.
        /// It then issues a GET list request against "product-stocks" through the connection's
        /// DoListRequest, which returns the ProductStock items.
        /// </summary>
        public static List<ProductStock> GetStocks(Shops.ShoperREST conn, int product_id, bool enableUrlEncode, string sku = null)
        {
            Shops.Definitions.ShoperRest.Filtering.ProductStocks.Filters filters = new Shops.Definitions.ShoperRest.Filtering.ProductStocks.Filters();
            filters.product_id = product_id;

            // A null, empty or whitespace-only sku leaves code unset, so the request is filtered
            // by product alone.
            if (!string.IsNullOrWhiteSpace(sku))
            {
                filters.code = sku;
            }

            return conn.DoListRequest<ixraLio.Eksport.Shops.Definitions.ShoperRest.ProductStocks.List, ProductStock>("product-stocks", SendHelperREST.TypeREST.GET, filters);
        }

    
        /// <summary>
        /// Appends to the caller's list rather than a new one and returns that same list. Each
        /// matching div adds its full outer markup in document order, so repeated calls accumulate
        /// results.
        /// </summary>
        public static List<string> ExtractTexts(string html, string lang, List<string> texts)
        {
            HtmlAgilityPack.HtmlDocument doc = new HtmlAgilityPack.HtmlDocument();
            doc.LoadHtml(html);

            HtmlNodeCollection nodes = doc.DocumentNode.SelectNodes("//div[@lang='" + lang + "']");

            // HtmlAgilityPack's SelectNodes returns null, not an empty collection, when nothing
            // matches. Without this check the loop would throw, and with it the list comes back
            // unchanged.
            if (nodes != null)
            {
                foreach (HtmlNode node in nodes)
                {
                    texts.Add(node.OuterHtml);
                }
            }

            return texts;
        }
        /// <summary>
        /// Scans every div, with the attribute argument choosing the test. For "lang", result
        /// becomes true once any div has lang="en". For "title", the last div carrying a title
        /// wins: divs titled "a" then "b" leave attributeValue as "b". Any other attribute value
        /// leaves the defaults.
        /// </summary>
        public static void ContainsDivWithLangEn(string htmlContent, string attribute, out bool result, out string attributeValue)
        {
            // The out parameters must be assigned before any return. These values are also the
            // answer when the document has no divs.
            result = false;
            attributeValue = string.Empty;
            HtmlAgilityPack.HtmlDocument doc = new HtmlAgilityPack.HtmlDocument();
            doc.LoadHtml(htmlContent);

            HtmlNodeCollection nodes = doc.DocumentNode.SelectNodes("//div");

            if (nodes != null)
            {
                foreach (HtmlNode node in nodes)
                {
                    switch (attribute)
                    {
                        case "lang":
                            // The string comparison is case-sensitive, so lang="EN" does not
                            // match. The inner break leaves only the switch, so the loop keeps
                            // scanning, but result stays true.
                            if (node.Attributes.Contains(attribute) && node.Attributes[attribute].Value == "en")
                            {
                                result = true;
                                break;
                            }
                            break;
                        case "title":
                            // A title attribute with an empty value still sets result to true,
                            // with attributeValue empty.
                            if (node.Attributes.Contains(attribute))
                            {
                                attributeValue = node.Attributes[attribute].Value;
                                result = true;
                            }
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Klasa przechowujaca cały zestaw produktu unifikujący składowe 
        /// </summary>
        public class UnifiedAttribute
        {
            /// <summary>
            /// These are plain auto-properties with no validation. Until assigned, strings are
            /// null, the decimal and numeric fields are 0 and the bools are false.
            /// </summary>
            public string Producent { get; set; }
            public string PN { get; set; }
            public string PNCecha { get; set; }
            public string AtrybutNazwa { get; set; }
            public string AtrybutNazwa2 { get; set; }
            public string AtrybutNazwa3 { get; set; }
            public string AtrybutNazwa4 { get; set; }
            public string AtrybutNazwa5 { get; set; }
            public string AtrybutWartosc { get; set; }
            public string AtrybutWartosc2 { get; set; }
            public string AtrybutWartosc3 { get; set; }
            public string AtrybutWartosc4 { get; set; }
            public string AtrybutWartosc5 { get; set; }
            public decimal CenaBrutto { get; set; }
            public decimal CenaNetto { get; set; }
            public decimal Cena2Brutto { get; set; }
            public decimal Cena2Netto { get; set; }
            public decimal Cena3Brutto { get; set; }
            public decimal Cena3Netto { get; set; }
            public decimal CenaPromoBrutto { get; set; }
            public decimal CenaZakupuNetto { get; set; }
            public decimal CenaZakupuBrutto { get; set; }
            public decimal UsrednionaCenaZakupu { get; set; }
            public decimal UsrednionaCenaZakupuBrutto { get; set; }
            public bool Promocja { get; set; }
            public decimal Ilosc { get; set; }
            public bool Widok { get; set; }
            public string EAN { get; set; }
            public decimal Waga { get; set; }
            public string StatusDostepnosci { get; set; }
            public string CzasDostepnosci { get; set; }
            public int Dystrybutor { get; set; }
            public string Nazwa { get; set; }
            public int KluczObcy { get; set; }
            public int SklepId { get; set; }
            public long AtrybutId { get; set; }
            public decimal Sprzedano { get; set; }
            public decimal CenaSRPNetto { get; set; }
            public decimal CenaSRPBrutto { get; set; }
        }
    }
    #endregion
}
