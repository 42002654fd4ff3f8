/*
 * Reads a Magento 2 shop's catalogue over its REST API and fills the export DataSet: one row per
 * product in table 0, one row per variant of a configurable product in table 1 and one row per
 * image in table 5. A client is built and authorised from Wejscie and loads tax rates and rules
 * into static fields. A single list request then supplies every product the loop needs, including
 * the variants it looks up by id. Tax lists and attribute definitions sit in static fields, so
 * they are shared by all instances and survive between calls. The remaining classes describe JSON
 * bodies for stock source items and product custom options, and WyslijWersje only logs that it is
 * not implemented.
 */
#region Using directives
using bralaVik.Helpers.New;
using ixraLio.Eksport.Interface.Produkt;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
#endregion

namespace ixraLio.Eksport.Interface.Produkt
{
    partial class Magento2 : IProdukt
    {
        //lista z TaxClass, nie zmieniaj nigdy przypisania na null, odczytywana ponownie dla innego sklepu (lTaxesShop)
        private static List<TaxRatesItem> lTaxes = null;
        /// <summary>
        /// Tax rules read together with lTaxes and replaced together with it; the product mapping
        /// below reads only lTaxes.
        /// </summary>
        private static List<TalRulesItem> lRules = null;
        /// <summary>
        /// IdUstawienia of the shop whose taxes are held in lTaxes and lRules; compared on every
        /// call to decide whether to reload them.
        /// </summary>
        private static int lTaxesShop;
        /// <summary>
        /// Static lists like this one are shared by every instance of the class and keep their
        /// contents from one call to the next.
        /// </summary>
        private static List<SearchProduct> lProduct = new List<SearchProduct>();
        private static List<StoreConfigs> lStoreConfigs = null;
        /// <summary>
        /// Attribute definitions fetched by attribute_id while mapping variant options; entries are
        /// added below and not removed here, so later calls and other configurable products reuse
        /// them without another request.
        /// </summary>
        private static List<AttrItem> lAttribute = new List<AttrItem>();
        private static List<ixraLio.Eksport.Interface.Login.Warehouse> lWarehouses = new List<ixraLio.Eksport.Interface.Login.Warehouse>();
        /// <summary>
        /// Returns the DataSet from ProduktyPomoc.GetDS with whatever rows were built; errors
        /// inside the try are written to evLog instead of being thrown, so a failure part way still
        /// returns the rows added so far.
        /// </summary>
        public DataSet PobierzProdukty()
        {
            DataSet ds = ProduktyPomoc.GetDS();
            try
            {
                // Authorisation must be set and forced before GetTaxes, GetRules and the list
                // request, which all go through this client.
                var xMagento = new Shops.Magento2(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
                xMagento.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);
                xMagento.ForceAuthorizationIfNecessary(Wejscie.Url);
                // Reloaded when still null or read for another shop, so each shop uses its own
                // tax rates and rules.
                if (lTaxes == null || lTaxesShop != Wejscie.IdUstawienia)
                {
                    lTaxes = GetTaxes(xMagento);
                    lRules = GetRules(xMagento);
                    lTaxesShop = Wejscie.IdUstawienia;
                }

                // Ids of variants already written to table 1; a later product with such an id is
                // skipped so it does not also appear as a standalone product.
                List<int> lIdWariant = new List<int>();
                string param = string.Empty;

                // The search text is followed by a percent sign and a like condition, so it
                // matches from the start of the name or SKU; for example "Shirt" finds "Shirt
                // blue" but not "Blue shirt". Without search text the filter entity_id > 0 returns
                // all products.
                if (!string.IsNullOrEmpty(szukajNazwa) && szukajCo == czegoSzukac.nazwa)
                {
                    param = "products?searchCriteria[filterGroups][0][filters][0][field]=name&searchCriteria[filterGroups][0][filters][0][value]=" + szukajNazwa + "%&searchCriteria[filterGroups][0][filters][0][conditionType]=like";
                }
                else if (!string.IsNullOrEmpty(szukajNazwa) && szukajCo == czegoSzukac.symbol)
                {
                    param = "products?searchCriteria[filterGroups][0][filters][0][field]=sku&searchCriteria[filterGroups][0][filters][0][value]=" + szukajNazwa + "%&searchCriteria[filterGroups][0][filters][0][conditionType]=like";
                }
                else
                {
                    param = "products?searchCriteria[filterGroups][0][filters][0][field]=entity_id&searchCriteria[filterGroups][0][filters][0][value]=0&searchCriteria[filterGroups][0][filters][0][conditionType]=gt";
                }

                // Passed as replaceReponse with the zero timestamp as Old and a real date as New,
                // pairing a value that DateTime cannot hold with one it can.
                List<Shops.Magento2.Replace> xReplace = new List<Shops.Magento2.Replace>();
                xReplace.Add(new Shops.Magento2.Replace()
                {
                    New = "\"2000-01-01 00:00:01\"",
                    Old = "\"0000-00-00 00:00:00\""
                });

                // Every product from this one request is in products; variants are later looked up
                // only in this list, so a child filtered out by the name or SKU search is not
                // exported.
                List<Szukaj.Item> products = xMagento.DoListRequest<Szukaj.Items, Szukaj.Item>(param, SendHelperREST.TypeREST.GET, replaceReponse: xReplace);
             

                foreach (var itm in products)
                {
                    try
                    {
                        // Skips products already written as variants of an earlier configurable
                        // product. A variant that comes before its parent is first added here as a
                        // normal row and is taken out of table 0 later, when the parent is
                        // processed.
                        if (lIdWariant.Where(a => a == itm.id).Count() == 0)
                        {
                            List<Szukaj.Custom_Attributes> lCustom_Attributes = itm.custom_attributes.ToList<Szukaj.Custom_Attributes>();

                            DataRow dr = ds.Tables[0].NewRow();
                            dr["Eksport"] = true;
                            dr["JM"] = "szt.";
                            dr["Id"] = itm.id;
                            dr["Symbol_dostawca"] = string.Empty;
                            // With SymbolToId the shop id is the symbol, otherwise the SKU; the
                            // variant lookup further down follows the same choice.
                            if (Wejscie.Opcje.SymbolToId)
                            {
                                dr["Symbol"] = itm.id;
                            }
                            else
                            {
                                dr["Symbol"] = itm.sku;
                            }
                            dr["Nazwa"] = itm.name;
                            // Default VAT of 23 percent, kept when the product has no
                            // tax_class_id, when the value does not parse (taxId stays 0) or when
                            // no entry in lTaxes has that id.
                            decimal _tax = 23;
                            int taxId = 0;

                            Szukaj.Custom_Attributes tmpTax = lCustom_Attributes.Where(a => a.attribute_code == "tax_class_id").FirstOrDefault();
                            if (tmpTax != null)
                            {
                                int.TryParse(tmpTax.value.ToString(), out taxId);

                            }

                            // The tax class id from the product is compared with the id of each
                            // loaded tax rate; for example tax_class_id "2" picks the rate whose
                            // id is 2 and uses its rate.
                            TaxRatesItem taxClass = lTaxes.Where(a => a.id == taxId).FirstOrDefault();
                            if (taxClass != null)
                            {
                                _tax = taxClass.rate;
                            }
                            else
                            {
                                _tax = 23;
                            }

                            dr["Producent"] = string.Empty;
                            dr["Cena netto"] = itm.price;
                            dr["Stawka VAT [%]"] = _tax;
                            dr["Waga"] = itm.weight;
                            string _Description = string.Empty;
                            Szukaj.Custom_Attributes tmpDesc = lCustom_Attributes.Where(a => a.attribute_code == "description").FirstOrDefault();
                            if (tmpDesc != null)
                            {
                                _Description = tmpDesc.value.ToString();
                            }

                            dr["Opis"] = _Description;
                            string _Category = "0";

                            Szukaj.Custom_Attributes tmpCat = lCustom_Attributes.Where(a => a.attribute_code == "category_ids").FirstOrDefault();
                            // An empty category list serialises as "[]", which is skipped so the
                            // category stays "0". Otherwise the first id is taken, so ["12","40"]
                            // gives "12". A value that is not a JSON array makes the cast throw,
                            // which is logged and leaves "0".
                            if (tmpCat != null && tmpCat.value != null && !tmpCat.value.ToString().Contains("[]"))
                            {
                                try
                                {
                                    JArray test = (JArray)tmpCat.value;
                                    if (test != null)
                                    {
                                        List<string> a = test.ToObject<List<string>>();
                                        if (a != null)
                                            _Category = a.FirstOrDefault();
                                    }
                                }
                                catch (Exception ex)
                                {
                                    evLog.Add(new EventLogHelper
                                    {
                                        ErrMsg = "Błąd przy odczytywaniu kategorii na  produkcie:" + itm.sku + ", opis:" + ex.Message,
                                        ShopId = Wejscie.IdUstawienia,
                                        StackTrace = ex.StackTrace,
                                        SKU = itm.sku,
                                        Type = EventType.Błąd
                                    });
                                }
                            }

                            // Only the first category is carried; the four further category
                            // columns are always "0" here.
                            dr["Kategoria"] = _Category;
                            dr["Kategoria2"] = "0";
                            dr["Kategoria3"] = "0";
                            dr["Kategoria4"] = "0";
                            dr["Kategoria5"] = "0";

                            dr["Cena hurt"] = 0;
                            dr["Cena promo"] = 0;
                            dr["Cena zakup"] = 0;
                            dr["EAN"] = string.Empty;

                            if (lCustom_Attributes != null && lCustom_Attributes.Count > 0)
                            {
                                // Takes the first custom attribute whose code contains "ean" in
                                // any case, so codes such as "ean" or "EAN13" both qualify; the
                                // value object is written as it is.
                                var xCus = lCustom_Attributes.Where(x => x.attribute_code.ToLower().Contains("ean")).Select(x => x.value).FirstOrDefault();
                                if (xCus != null)
                                {
                                    dr["EAN"] = xCus;
                                }
                            }

                            // Sum of variant stock, used as the parent quantity; for example
                            // variants with 3 and 5 give 8.
                            decimal _qty_wariant = 0;

                            // Variants are expanded only when the product is configurable and
                            // SendAtrybuty is on; otherwise the product keeps its own stock
                            // quantity and gets no rows in table 1.
                            if (itm.type_id == "configurable" && Wejscie.Opcje.SendAtrybuty)
                            {
                                foreach (var xWariant in itm.extension_attributes.configurable_product_links.ToList<int>())
                                {
                                    // A linked child id that is not among the fetched products is
                                    // skipped without a row.
                                    Szukaj.Item xItm_Sku = products.Where(a => a.id == xWariant).FirstOrDefault();
                                    if (xItm_Sku != null)
                                    {
                                        Szukaj.Item xItm = products.Where(a => a.id == xWariant).FirstOrDefault();
                                        DataRow r1 = ds.Tables[1].NewRow();
                                        // A missing stock item counts as zero in both the variant
                                        // row and the parent sum.
                                        r1["Ilość"] = xItm.extension_attributes?.stock_item?.qty ?? 0;
                                        _qty_wariant += xItm.extension_attributes?.stock_item?.qty ?? 0;


                                        // Only with "#" as the separator are underscores in the
                                        // child SKU changed, so "ABC_RED" becomes "ABC#RED"; with
                                        // any other separator the SKU is kept as it is.
                                        if (Wejscie.Opcje.SeparatorAtrybutu == "#")
                                        {
                                            r1["Symbol"] = xItm_Sku.sku.Replace("_", Wejscie.Opcje.SeparatorAtrybutu);
                                        }
                                        else
                                        {
                                            r1["Symbol"] = xItm_Sku.sku;
                                        }


                                        // Quotes are doubled because DataTable.Select takes an
                                        // expression string. The lookup compares with the id when
                                        // SymbolToId is set and with the SKU otherwise, as the
                                        // product rows do.
                                        string _oldSymbol = Wejscie.Opcje.SymbolToId ? xItm_Sku.id.ToString() : (xItm_Sku.sku ?? string.Empty);
                                        DataRow[] _oldData = ds.Tables[0].Select("Symbol = '" + _oldSymbol.Replace("'", "''") + "'");

                                        // If the child was already added as a standalone product,
                                        // its EAN moves into the variant row and its product row
                                        // is removed. The parent row is not yet in table 0 at this
                                        // point, so it cannot be matched here.
                                        if (_oldData != null && _oldData.Count() > 0)
                                        {
                                            r1["EAN"] = _oldData[0]["EAN"].ToString();
                                            ds.Tables[0].Rows.Remove(_oldData[0]);
                                        }

                                        r1["Cecha"] = string.Empty;
                                        r1["Wartosc"] = string.Empty;
                                        r1["Cecha2"] = string.Empty;
                                        r1["Wartosc2"] = string.Empty;
                                        // Options come from the parent, so every variant gets the
                                        // same attribute names before its own values are filled.
                                        List<Szukaj.Configurable_Product_Options> cpOptions = itm.extension_attributes.configurable_product_options.ToList<Szukaj.Configurable_Product_Options>();
                                        int count = 1;
                                        int iName1 = 0;
                                        int iName2 = 0;
                                        foreach (var xOp in cpOptions)
                                        {
                                            // Only the second option goes to Cecha2; all other
                                            // positions write Cecha.
                                            if (count == 2)
                                            {
                                                r1["Cecha2"] = xOp.label;
                                                // The cache is checked by comparing cached attribute
                                                // codes with the option label after UsunZnaki. On a
                                                // miss the definition is fetched by attribute_id and
                                                // the column takes its attribute code; on a hit the
                                                // column keeps the label.
                                                if (lAttribute.Where(a => a.attribute_code.ToLower() == UsunZnaki(xOp.label.ToLower(), true, true, true)).Count() == 0)
                                                {
                                                    AttrItem _att = GetAttributes(xMagento, xOp.attribute_id, "attribute_id");
                                                    if (_att != null)
                                                    {
                                                        r1["Cecha2"] = _att.attribute_code;
                                                        lAttribute.Add(_att);
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                r1["Cecha"] = xOp.label;


                                                if (lAttribute.Where(a => a.attribute_code.ToLower() == UsunZnaki(xOp.label.ToLower(), true, true, true)).Count() == 0)
                                                {
                                                    AttrItem _att = GetAttributes(xMagento, xOp.attribute_id, "attribute_id");

                                                    if (_att != null)
                                                    {
                                                        r1["Cecha"] = _att.attribute_code;
                                                        lAttribute.Add(_att);
                                                    }
                                                }
                                            }
                                            count++;
                                        }

                                        // Keeps the child's custom attributes whose code matches a
                                        // cached attribute exactly; each is then compared with the
                                        // Cecha and Cecha2 columns through the same UsunZnaki
                                        // normalisation used above.
                                        foreach (var xCecha in xItm.custom_attributes.ToList<Szukaj.Custom_Attributes>().Join(lAttribute, s => s.attribute_code, t => t.attribute_code, (s, t) => new { Magento = s }).Select(a => a.Magento).ToList<Szukaj.Custom_Attributes>())
                                        {
                                            AttrItem Atrybut = lAttribute.Where(a => a.attribute_code == xCecha.attribute_code).FirstOrDefault();


                                            if (xCecha.attribute_code.ToLower() == UsunZnaki(r1["Cecha"].ToString().ToLower(), true, true, true))
                                            {

                                                int _valueAtr = 0;
                                                int.TryParse(xCecha.value.ToString(), out _valueAtr);
                                                // The stored value is an option id; for example "49"
                                                // selects the option whose value is 49, and its
                                                // label becomes Wartosc. An unparsed value stays 0,
                                                // and an unknown id gives an empty Wartosc.
                                                AttrOption xOpt = Atrybut.options.ToList<AttrOption>().Where(a => a.value == _valueAtr).FirstOrDefault();
                                                // When the attribute has frontend labels, the column
                                                // is replaced by the first of them, so Cecha ends as
                                                // a display name rather than a code.
                                                if (Atrybut.frontend_labels != null && Atrybut.frontend_labels.Count() > 0)
                                                {
                                                    r1["Cecha"] = Atrybut.frontend_labels.FirstOrDefault().label;
                                                }

                                                r1["Wartosc"] = xOpt?.label ?? string.Empty;
                                                // Option ids are kept only for child SKUs longer
                                                // than 20 characters, where they are used to build a
                                                // shorter symbol below.
                                                if (xItm_Sku.sku.Length > 20)
                                                {
                                                    int.TryParse(xCecha.value.ToString(), out iName1);
                                                }
                                            }
                                            else if (xCecha.attribute_code.ToLower() == UsunZnaki(r1["Cecha2"].ToString().ToLower(), true, true, true))
                                            {
                                                int _valueAtr2 = 0;
                                                int.TryParse(xCecha.value.ToString(), out _valueAtr2);
                                                AttrOption xOpt = Atrybut.options.ToList<AttrOption>().Where(a => a.value == _valueAtr2).FirstOrDefault();
                                                if (Atrybut.frontend_labels != null && Atrybut.frontend_labels.Count() > 0)
                                                {
                                                    r1["Cecha2"] = Atrybut.frontend_labels.FirstOrDefault().label;
                                                }

                                                r1["Wartosc2"] = xOpt?.label ?? string.Empty;
                                                if (xItm_Sku.sku.Length > 20)
                                                {
                                                    int.TryParse(xCecha.value.ToString(), out iName2);
                                                }
                                            }
                                        }

                                        if (xItm_Sku.sku.Length > 20 && iName1 > 0 && iName2 > 0)
                                        {


                                            // Parent SKU joined with both option ids; for example
                                            // parent "SHIRT", separator "-" and ids 49 and 12 give
                                            // "SHIRT-49-12". With only the first id it is
                                            // "SHIRT-49"; with only the second the earlier symbol
                                            // stays.
                                            string _new_symbol = string.Format("{0}{1}{2}{1}{3}", itm.sku, Wejscie.Opcje.SeparatorAtrybutu, iName1, iName2);

                                            r1["Symbol"] = _new_symbol;
                                        }
                                        else if (xItm_Sku.sku.Length > 20 && iName1 > 0)
                                        {
                                            string _new_symbol = string.Format("{0}{1}{2}", itm.sku, Wejscie.Opcje.SeparatorAtrybutu, iName1);

                                            r1["Symbol"] = _new_symbol;
                                        }

                                        // Produkt links the variant row to the parent's Id in
                                        // table 0, and Id is the child's own shop id.
                                        r1["Produkt"] = itm.id;
                                        r1["Id"] = xItm.id;

                                        ds.Tables[1].Rows.Add(r1);
                                        // Recorded so the child is skipped if it comes later in
                                        // the product list.
                                        lIdWariant.Add(xWariant);

                                    }
                                }
                                dr["Ilość"] = _qty_wariant;

                            }
                            else
                            {
                                dr["Ilość"] = itm.extension_attributes?.stock_item?.qty ?? 0;
                            }

                            // Added only after all variants, which is why the variant lookup above
                            // cannot find the parent's own row.
                            ds.Tables[0].Rows.Add(dr);

                            Szukaj.Media_Gallery_Entries[] Zdjecia = itm.media_gallery_entries;

                            // Only gallery entries of type image are used; a product without a
                            // gallery adds no image rows.
                            IEnumerable<Szukaj.Media_Gallery_Entries> list_Image = Zdjecia?.ToList().Where(a => a.media_type == "image");

                            // Marks the first image as the default one (Domyslne "1") and every
                            // later one "0".
                            bool _Par = true;

                            if (list_Image != null)
                            {
                                foreach (var zdjecie in list_Image)
                                {
                                    DataRow drim = ds.Tables[5].NewRow();

                                    // Images are keyed by SKU even when the product row uses the
                                    // id as its symbol.
                                    drim["symbol"] = itm.sku;
                                    // The file path from the gallery is appended to Url and the
                                    // fixed media folder with no separator added, so Url is taken
                                    // exactly as configured.
                                    drim["Sciezka"] = string.Format("{0}pub/media/catalog/product{1}", Wejscie.Url, zdjecie.file);
                                    drim["Domyslne"] = _Par ? "1" : "0";
                                    drim["IsAttribute"] = 0;
                                    _Par = false;

                                    ds.Tables[5].Rows.Add(drim);
                                }
                            }
                        }

                    }
                    catch (Exception ex)
                    {
                        // Errors on one product are logged with its SKU and the loop moves on;
                        // rows already added for that product, such as variant rows, stay in the
                        // DataSet.
                        evLog.Add(new EventLogHelper
                        {
                            ErrMsg = "Błąd przy na produkcie:" + itm.sku + ", opis:" + ex.Message,
                            ShopId = Wejscie.IdUstawienia,
                            StackTrace = ex.StackTrace,
                            SKU = itm.sku,
                            Type = EventType.Błąd
                        });
                    }


                }
            }
            catch (Exception ex)
            {
                // Failures outside the product loop, such as authorisation, tax loading or the
                // list request, are logged without a SKU, and the method still returns the
                // DataSet.
                evLog.Add(new EventLogHelper
                {
                    ErrMsg = ex.Message,
                    ShopId = Wejscie.IdUstawienia,
                    StackTrace = ex.StackTrace,
                    Type = EventType.Błąd
                });
            }


            return ds;

        }

        /// <summary>
        /// Ignores its arguments, logs an informational "Not implemented" entry and always returns
        /// false.
        /// </summary>
        public bool WyslijWersje(string _lang, string _symbol, string _name)
        {
            evLog.Add(new EventLogHelper
            {
                ErrMsg = "Not implemented",
                ShopId = Wejscie.IdUstawienia,
                Type = EventType.Wiadomości_informacyjne
            });
            return false;
        }

        /// <summary>
        /// One stock entry per SKU and source, serialised with the snake-case names set below.
        /// </summary>
        public sealed class MsiSourceItem
        {
            [JsonProperty("sku")]
            public string Sku { get; set; }

            [JsonProperty("source_code")]
            public string SourceCode { get; set; }

            [JsonProperty("quantity")]
            public decimal Quantity { get; set; }

            [JsonProperty("status")]
            public int Status { get; set; }
        }

        /// <summary>
        /// Wraps the entries under the sourceItems key.
        /// </summary>
        public sealed class SourceItemsRequest
        {
            [JsonProperty("sourceItems")]
            public List<MsiSourceItem> SourceItems { get; set; }
        }
        /// <summary>
        /// A product custom option as read from JSON, with its selectable values in Values;
        /// nullable fields stay null when the JSON has no value.
        /// </summary>
        public class CustomOptionDto
        {
            [Newtonsoft.Json.JsonProperty("option_id")]
            public int OptionId { get; set; }

            [Newtonsoft.Json.JsonProperty("title")]
            public string Title { get; set; }

            [Newtonsoft.Json.JsonProperty("type")]
            public string Type { get; set; }

            [Newtonsoft.Json.JsonProperty("sort_order")]
            public int? SortOrder { get; set; }

            [Newtonsoft.Json.JsonProperty("is_require")]
            public bool? IsRequire { get; set; }

            [Newtonsoft.Json.JsonProperty("max_characters")]
            public int? MaxCharacters { get; set; }

            [Newtonsoft.Json.JsonProperty("image_size_x")]
            public int? ImageSizeX { get; set; }

            [Newtonsoft.Json.JsonProperty("image_size_y")]
            public int? ImageSizeY { get; set; }

            [Newtonsoft.Json.JsonProperty("values")]
            public List<CustomOptionValueDto> Values { get; set; }
        }

        public class CustomOptionValueDto
        {
            [Newtonsoft.Json.JsonProperty("option_type_id")]
            public int OptionTypeId { get; set; }

            [Newtonsoft.Json.JsonProperty("title")]
            public string Title { get; set; }

            [Newtonsoft.Json.JsonProperty("weight")]
            public int Weight { get; set; }

            [Newtonsoft.Json.JsonProperty("sort_order")]
            public int SortOrder { get; set; }

            [Newtonsoft.Json.JsonProperty("price")]
            public decimal Price { get; set; }

            [Newtonsoft.Json.JsonProperty("price_type")]
            public string PriceType { get; set; }

            [Newtonsoft.Json.JsonProperty("sku")]
            public string Sku { get; set; }

            [Newtonsoft.Json.JsonProperty("checked")]
            public int Checked { get; set; }

            [Newtonsoft.Json.JsonProperty("is_visible")]
            public int IsVisible { get; set; }

            [Newtonsoft.Json.JsonProperty("is_qty_decimal")]
            public int IsQtyDecimal { get; set; }

            /// <summary>
            /// The property names Volume and VolumeSKU differ from their JSON names; serialisation
            /// uses the names in the attributes.
            /// </summary>
            [Newtonsoft.Json.JsonProperty("volumetric_pallet_meters")]
            public decimal? Volume { get; set; }

            [Newtonsoft.Json.JsonProperty("volumetric_transport_type")]
            public string VolumeSKU { get; set; }
        }

        /// <summary>
        /// Request body pairing a SKU with the options to write.
        /// </summary>
        public class CustomOptionsUpsertRequest
        {
            [Newtonsoft.Json.JsonProperty("sku")]
            public string Sku { get; set; }

            [Newtonsoft.Json.JsonProperty("options")]
            public List<CustomOptionUpsert> Options { get; set; }
        }

        public partial class CustomOptionUpsert
        {
            /// <summary>
            /// With NullValueHandling.Ignore a null OptionId leaves the option_id key out of the
            /// JSON; the other nullable field, sort_order, is written as null.
            /// </summary>
            [Newtonsoft.Json.JsonProperty("option_id", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
            public int? OptionId { get; set; }

            [Newtonsoft.Json.JsonProperty("title")]
            public string Title { get; set; }

            [Newtonsoft.Json.JsonProperty("type")]
            public string Type { get; set; }

            [Newtonsoft.Json.JsonProperty("sort_order")]
            public int? SortOrder { get; set; }

        }

    }
}
