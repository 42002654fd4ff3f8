/*
 * Builds an XML product feed from a shop API and saves it to a file. GetFile first compares a hash
 * of login plus key with pwd. On a match it pages through four lookup modules, 100 rows at a time,
 * and fills dictionaries: producers, product-to-category links, option names and option-value
 * names. It then pages through active products and inventory options, using those dictionaries to
 * resolve names while appending produkt and rozmiary elements to one string. The lookups must
 * finish before these two passes, since the passes read them, and the finished string is parsed
 * with XmlDocument and saved to the given path.
 */
#nullable disable
namespace ixraLio.objekty.online.norreLia
{
    using System;
    using System.Collections.Generic;
    using System.Xml.Serialization;
    using System.Xml;
    using System.Web.Services;
    using System.Xml.Schema;
    using System.Web.Script.Serialization;
    using System.Security;

    public partial class pobierz
    {
        public bool GetFile(string _fileOut)
        {
            // Stays true both when the feed is written and when the credential-error document is
            // written. Only an exception caught below turns it false.
            bool stat = true;
            XmlDocument doc;
            string szOper = string.Empty;
            webserwis webP;

            // producers maps producer id to name, categories maps product id to category id,
            // options maps option id to option name, and options2 maps option-value id to value
            // name. All keys and values are the ToString of the JSON fields.
            Dictionary<string, string> categories, producers, options, options2;

            String szHaslo, wynikDto;

            string szXmlProd = string.Empty;


            try
            {
                doc = new XmlDocument();
                webP = new webserwis();

                producers = new Dictionary<string, string>();
                categories = new Dictionary<string, string>();
                options = new Dictionary<string, string>();
                options2 = new Dictionary<string, string>();

                // The download runs only when this hash of login concatenated with key equals the
                // stored pwd. Otherwise a short error document replaces the feed.
                szHaslo = ixraLio.objekty.AB.plik.HashString(login + key);

                if (pwd == szHaslo)
                {
                    // Every product and size fragment is appended to this header, and the closing
                    // tag is added at the end, before parsing.
                    var szXmlHead = "<?xml version=\"1.0\" standalone=\"yes\"?><produkty>";
                    // stop ends each paging loop, and pos is the row offset sent as
                    // options[offset].
                    var stop = true;
                    var pos = 0;

                    while (stop)
                    {
                        // Form-encoded body that asks for one page of up to 100 producers starting
                        // at offset pos. The same shape, with a different module, is used by every
                        // loop below.
                        szOper = string.Format("key={0}&viewType=json&module=producers&method=select&options[offset]={1}&options[limit]=100", key, pos);
                        wynikDto = string.Empty;

                        wynikDto = webP.POST("https://api2.redcart.pl", szOper);
                        ixraLio.ERP.web.licznikOperacji.Dodaj();
                        // deserializacja JSON => dynamic
                        JavaScriptSerializer jSerializer = new JavaScriptSerializer();
                        // DynamicJsonConverter makes the parsed result dynamic, so member names
                        // like count and producers are resolved at run time. A missing member
                        // throws inside the inner try, which passes it on and fails the download.
                        jSerializer.RegisterConverters(new[] { new DynamicJsonConverter() });
                        dynamic jsonResults = jSerializer.Deserialize(wynikDto, typeof(object));

                        try
                        {
                            int count = 0;
                            // count is the number of rows in this page. If the field does not
                            // parse, count stays 0, no rows are read and the loop ends.
                            int.TryParse(jsonResults.count.ToString(), out count);

                            // A short page is taken as the last one. For example, 250 producers
                            // come back as pages of 100, 100 and 50 at offsets 0, 100 and 200, and
                            // the third page stops the loop. With exactly 200 producers, a third
                            // request returns 0 rows and stops it.
                            if (count < 100)
                            {
                                stop = false;
                            }
                            for (int i = 0; count > i; i++)
                            {

                                // Dictionary.Add throws on a repeated producer id. The catch below
                                // records the message and rethrows, so the whole download fails.
                                producers.Add(jsonResults.producers[i]["id"].ToString(), jsonResults.producers[i]["pr_name"].ToString());

                            }
                        }
                        catch (Exception e)
                        {
                            errMsg = e.Message;
                            throw;
                        }

                        pos = pos + 100;
                    }

                    // pos and stop must be reset before each new loop. Otherwise the loop would
                    // start at the last offset, or not run at all, since stop is false when the
                    // previous loop ends.
                    pos = 0;
                    stop = true;
                    while (stop)
                    {
                        szOper = string.Format("key={0}&viewType=json&module=productsToCategories&method=select&options[offset]={1}&options[limit]=100", key, pos);
                        wynikDto = string.Empty;

                        wynikDto = webP.POST("https://api2.redcart.pl", szOper);
                        ixraLio.ERP.web.licznikOperacji.Dodaj();
                        // deserializacja JSON => dynamic
                        JavaScriptSerializer jSerializer = new JavaScriptSerializer();
                        jSerializer.RegisterConverters(new[] { new DynamicJsonConverter() });
                        dynamic jsonResults = jSerializer.Deserialize(wynikDto, typeof(object));

                        try
                        {
                            int count = 0;
                            int.TryParse(jsonResults.count.ToString(), out count);

                            if (count < 100)
                            {
                                stop = false;
                            }
                            for (int i = 0; count > i; i++)
                            {
                                var category = string.Empty;
                                // A product in several categories keeps only the first category id
                                // seen. For example, rows (5,12) then (5,30) leave product 5
                                // mapped to 12.
                                if (categories.TryGetValue(jsonResults.products_to_categories[i]["products_id"].ToString(), out category) == false)
                                {
                                    categories.Add(jsonResults.products_to_categories[i]["products_id"].ToString(), jsonResults.products_to_categories[i]["categories_id"].ToString());
                                }

                            }
                        }
                        catch (Exception e)
                        {
                            errMsg = e.Message;
                            throw;
                        }

                        pos = pos + 100;
                    }

                    pos = 0;
                    stop = true;
                    while (stop)
                    {
                        // Option names, keyed by option id, are later looked up by the keys of
                        // each inventory options_array.
                        szOper = string.Format("key={0}&viewType=json&module=productsOptions&method=select&options[offset]={1}&options[limit]=100", key, pos);
                        wynikDto = string.Empty;

                        wynikDto = webP.POST("https://api2.redcart.pl", szOper);
                        ixraLio.ERP.web.licznikOperacji.Dodaj();
                        // deserializacja JSON => dynamic
                        JavaScriptSerializer jSerializer = new JavaScriptSerializer();
                        jSerializer.RegisterConverters(new[] { new DynamicJsonConverter() });
                        dynamic jsonResults = jSerializer.Deserialize(wynikDto, typeof(object));

                        try
                        {
                            int count = 0;
                            int.TryParse(jsonResults.count.ToString(), out count);

                            if (count < 100)
                            {
                                stop = false;
                            }
                            for (int i = 0; count > i; i++)
                            {
                                options.Add(jsonResults.products_options[i]["id"].ToString(), jsonResults.products_options[i]["name"].ToString());

                            }
                        }
                        catch (Exception e)
                        {
                            errMsg = e.Message;
                            throw;
                        }

                        pos = pos + 100;
                    }

                    pos = 0;
                    stop = true;
                    while (stop)
                    {
                        // Option-value names, keyed by value id, are later looked up by the values
                        // of each inventory options_array.
                        szOper = string.Format("key={0}&viewType=json&module=productsOptionsValues&method=select&options[offset]={1}&options[limit]=100", key, pos);
                        wynikDto = string.Empty;

                        wynikDto = webP.POST("https://api2.redcart.pl", szOper);
                        ixraLio.ERP.web.licznikOperacji.Dodaj();
                        // deserializacja JSON => dynamic
                        JavaScriptSerializer jSerializer = new JavaScriptSerializer();
                        jSerializer.RegisterConverters(new[] { new DynamicJsonConverter() });
                        dynamic jsonResults = jSerializer.Deserialize(wynikDto, typeof(object));

                        try
                        {
                            int count = 0;
                            int.TryParse(jsonResults.count.ToString(), out count);

                            if (count < 100)
                            {
                                stop = false;
                            }
                            for (int i = 0; count > i; i++)
                            {

                                options2.Add(jsonResults.products_options_values[i]["id"].ToString(), jsonResults.products_options_values[i]["name"].ToString());

                            }
                        }
                        catch (Exception e)
                        {
                            errMsg = e.Message;
                            throw;
                        }

                        pos = pos + 100;
                    }

                    pos = 0;
                    stop = true;
                    // Collects the produkt elements across all product pages, so it is declared
                    // outside the loop.
                    var szXMLProdStatus = string.Empty;
                    while (stop)
                    {
                        // parameters[0][products_status]=1 limits the query to products with
                        // status 1.
                        szOper = string.Format("key={0}&viewType=json&module=products&method=select&parameters[0][products_status]=1&options[offset]={1}&options[limit]=100", key, pos);
                        wynikDto = webP.POST("https://api2.redcart.pl", szOper);
                        ixraLio.ERP.web.licznikOperacji.Dodaj();
                        // deserializacja JSON => dynamic
                        JavaScriptSerializer jSerializer = new JavaScriptSerializer();
                        jSerializer.RegisterConverters(new[] { new DynamicJsonConverter() });
                        dynamic jsonResults = jSerializer.Deserialize(wynikDto, typeof(object));

                        try
                        {
                            int count = 0;
                            int.TryParse(jsonResults.count.ToString(), out count);

                            if (count < 100)
                            {
                                stop = false;
                            }
                            for (int i = 0; count > i; i++)
                            {

                                decimal ilosc = 0;
                                // Swapping the dot for a comma matches a culture whose decimal
                                // separator is a comma, since TryParse here uses the current
                                // culture. If the value does not parse, ilosc stays 0 and the
                                // product is skipped.
                                decimal.TryParse(jsonResults.products[i]["quantity"].ToString().Replace(".", ","), out ilosc);
                                // Only products in stock are written. Products with zero or
                                // negative quantity are left out of the feed.
                                if (ilosc > 0)
                                {
                                    var kategoria = "0";

                                    // When the product has no category row, TryGetValue overwrites
                                    // the "0" default with null. Escape then returns null and
                                    // string.Format writes an empty kategoria element.
                                    categories.TryGetValue(jsonResults.products[i]["products_id"].ToString(), out kategoria);

                                    var szProducerName = string.Empty;
                                    string producerId = jsonResults.products[i]["producer_id"].ToString();

                                    // Producer id "0" means no producer and gives an empty name.
                                    // An id missing from producers leaves the name null, which
                                    // also formats as empty.
                                    if (producerId != "0")
                                    {
                                        producers.TryGetValue(producerId, out szProducerName);
                                    }
                                    else
                                    {
                                        szProducerName = string.Empty;
                                    }

                                    // Both prices get a comma instead of a dot, like the quantity,
                                    // and are written as they are.
                                    var sPriceSrp = jsonResults.products[i]["suggest_price"].ToString().ToString().Replace(".", ",");

                                    var sPrice = jsonResults.products[i]["products_price"].ToString().Replace(".", ",");

                                    // The same short date, in the current culture format, is
                                    // stamped on every product written in this run.
                                    var timeModyf = DateTime.Now.ToShortDateString();

                                    // Name, description and producer go inside CDATA so that
                                    // markup characters in them do not break the document. Other
                                    // fields are escaped, so characters like < or & in them do not
                                    // make LoadXml below fail.
                                    szXMLProdStatus += string.Format("<produkt><id>{0}</id><kod>{1}</kod><ilosc>{2}</ilosc><cenaSRP>{3}</cenaSRP><cena>{4}</cena><modyfikacja>{5}</modyfikacja><nazwa><![CDATA[{6}]]></nazwa><opis><![CDATA[{7}]]></opis><kategoria>{8}</kategoria><producent><![CDATA[{9}]]></producent><waga>{10}</waga><vat>{11}</vat></produkt>",
                                        SecurityElement.Escape(jsonResults.products[i]["products_id"].ToString()),
                                        SecurityElement.Escape(jsonResults.products[i]["products_model"].ToString()),
                                        ilosc > 50 ? "50" : ilosc.ToString(),
                                        sPriceSrp,
                                        sPrice,
                                        timeModyf,
                                        jsonResults.products[i]["products_name"].ToString().Replace("&amp;quot;", "\"").Replace("'", "'''"),
                                        jsonResults.products[i]["products_description"].ToString(),
                                        SecurityElement.Escape(kategoria),
                                        szProducerName,
                                        SecurityElement.Escape(jsonResults.products[i]["weight"].ToString().Replace(".", ",")),
                                        SecurityElement.Escape(jsonResults.products[i]["tax_value"].ToString().Replace("1.0", string.Empty).Replace("1.", string.Empty)));
                                }

                            }
                        }
                        catch (Exception e)
                        {
                            errMsg = e.Message;
                            throw;
                        }

                        pos = pos + 100;
                    }

                    // Products come first in the document, ahead of all size blocks.
                    szXmlHead += szXMLProdStatus;


                    pos = 0;
                    stop = true;
                    var szXmlProdRozmiar = string.Empty;

                    while (stop)
                    {
                        szOper = string.Format("key={0}&viewType=json&module=inventoryOptions&method=select&options[offset]={1}&options[limit]=100", key, pos);
                        wynikDto = webP.POST("https://api2.redcart.pl", szOper);
                        ixraLio.ERP.web.licznikOperacji.Dodaj();
                        // deserializacja JSON => dynamic
                        JavaScriptSerializer jSerializer = new JavaScriptSerializer();
                        jSerializer.RegisterConverters(new[] { new DynamicJsonConverter() });
                        dynamic jsonResults = jSerializer.Deserialize(wynikDto, typeof(object));

                        try
                        {
                            int count = 0;
                            int.TryParse(jsonResults.count.ToString(), out count);

                            if (count < 100)
                            {
                                stop = false;
                            }
                            for (int i = 0; count > i; i++)
                            {

                                // Every inventory row opens its own rozmiary block keyed by this
                                // product id. The block is closed even when no rozmiar element is
                                // added.
                                var products_options = jsonResults.inventory_options[i]["products_id"].ToString();

                                szXmlProdRozmiar += string.Format("<rozmiary produkt=\"{0}\">", products_options);

                                // ileRozmiarow counts the options_array entries. Only the first
                                // two fill the first and second option, and later entries are
                                // counted but ignored.
                                var ileRozmiarow = 0;
                                var nameOption = string.Empty;
                                var nameOption2 = string.Empty;

                                var textOption = string.Empty;
                                var textOption2 = string.Empty;
                                decimal ilosc = 0;

                                var szstock = string.Empty;
                                // Each entry pairs an option id (the key, looked up in options)
                                // with an option-value id (the value, looked up in options2).
                                foreach (var json in jsonResults.inventory_options[i]["options_array"])
                                {
                                    KeyValuePair<string, object> item = json;
                                    // The row quantity is read inside the loop, so it is set only
                                    // when options_array has entries. Otherwise it stays 0.
                                    decimal.TryParse(jsonResults.inventory_options[i]["quantity"].ToString(), out ilosc);

                                    if (ileRozmiarow == 0)
                                    {
                                        if (item.Key != null && item.Value != null)
                                        {
                                            options.TryGetValue(item.Key.ToString(), out nameOption);
                                            options2.TryGetValue(item.Value.ToString(), out textOption);

                                            // stock joins the value ids of the first two entries
                                            // with a dash. For example, entries
                                            // {"3":"15","4":"22"} give "15-22".
                                            szstock += item.Value.ToString();
                                        }
                                    }
                                    else if (ileRozmiarow == 1)
                                    {
                                        if (item.Key != null && item.Value != null)
                                        {
                                            options.TryGetValue(item.Key.ToString(), out nameOption2);
                                            options2.TryGetValue(item.Value.ToString(), out textOption2);

                                            szstock = szstock + "-" + item.Value.ToString();
                                        }
                                    }

                                    ileRozmiarow++;
                                }

                                // A rozmiar element is written only when at least one option value
                                // resolved to a non-empty name. Unresolved values leave an empty
                                // rozmiary block.
                                if (((textOption != null) && (textOption != string.Empty)) || ((textOption2 != null) && (textOption2 != string.Empty)))
                                {
                                    // Attribute values are escaped, so a quote or & in an option
                                    // name does not make LoadXml fail.
                                    szXmlProdRozmiar += string.Format("<rozmiar prefix=\"\" cecha=\"{0}\" wartosc=\"{1}\" cena=\"0\" typ=\"1\" wartoscId=\"0\" prefix2=\"\" cecha2=\"{2}\" wartosc2=\"{3}\" cena2=\"0\" typ2=\"2\" wartoscId2=\"0\" ilosc=\"{4}\" stock=\"{5}\" />",
                                        SecurityElement.Escape(nameOption), SecurityElement.Escape(textOption), SecurityElement.Escape(nameOption2), SecurityElement.Escape(textOption2), ilosc > 50 ? "50" : ilosc.ToString(), SecurityElement.Escape(szstock));
                                }

                                szXmlProdRozmiar += "</rozmiary>";
                            }
                        }
                        catch (Exception e)
                        {
                            errMsg = e.Message;
                            throw;
                        }

                        pos = pos + 100;
                    }

                    // Size blocks follow the products, and the root element is closed last, so the
                    // string is one well-formed document only after this point.
                    szXmlHead += szXmlProdRozmiar;
                    szXmlHead += "</produkty>";

                    // LoadXml parses the whole string before anything is written. Malformed markup
                    // throws here, so Save is never reached and the outer catch returns false.
                    doc.LoadXml(szXmlHead);
                    doc.Save(_fileOut);
                }
                else
                {
                    // Written in place of the feed when the credentials do not match. GetFile
                    // still returns true in this case.
                    szXmlProd = "<?xml version=\"1.0\" standalone=\"yes\"?><error>Błędne dane do logowania, login i hasło są nieprawidłowe.</error>";

                    doc.LoadXml(szXmlProd);
                    doc.Save(_fileOut);
                }

            }
            catch (Exception ex)
            {
                // Reached by every failure, a page the per-page handlers cannot read included
                // (a failed POST gives an empty answer), so no partial feed is saved as whole.
                errMsg = ex.Message;
                stat = false;
            }
            finally
            {
                // Drops references to the document, client and dictionaries. producers is not
                // cleared here.
                doc = null;
                webP = null;
                szOper = string.Empty;
                categories = null;
                options2 = null;
                options = null;

            }

            // True after either document is saved, and false after any exception, with errMsg
            // holding the message.
            return stat;
        }
    }
}
