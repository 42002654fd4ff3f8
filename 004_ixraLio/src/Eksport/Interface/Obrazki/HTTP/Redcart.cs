/*
 * Sends product images to the Redcart API and reads back product and gallery data, all as
 * form-encoded POSTs to one endpoint with JSON replies. Send checks whether an image is already in
 * a product's gallery by a derived file name, and uploads it only if it isn't. Pobierz makes two
 * paged passes: the first maps product ids to symbols, and the second lists gallery images into a
 * table using that map. Every request carries the url property as its key value and is followed by
 * a call to ERP.web.licznikOperacji.Dodaj(). Errors are stored, not thrown: Send writes them to
 * atrybuty.odebrane.errMsg and Pobierz adds them to evLog.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Script.Serialization;
using bralaVik.Helpers.New;
using ixraLio.objekty;

namespace ixraLio.Eksport.Interface.Obrazki.HTTP
{
    class Redcart : iHTTP
    {
        #region Zmienne
        public bool Sandbox { get; set; }
        public long MagazynId { get; set; }
        public string url { get; set; }
        public string auth_user { get; set; }
        public string auth_pwd { get; set; }
        public string TypWebserwisu { get; set; }
        /// <summary>
        /// Holds the image to send (product id, base64 data, main-image flag), the SymbolFK switch
        /// used by Pobierz, and the odebrane object that receives error text from Send.
        /// </summary>
        public zdjecie atrybuty { get; set; }
        /// <summary>
        /// Written as ShopId on every log entry that Pobierz adds to evLog.
        /// </summary>
        public int IdUstawienia { get; set; }
        /// <summary>
        /// Created empty in the constructor, so Pobierz can add to it without a null check. It is
        /// never cleared here, so entries build up across calls.
        /// </summary>
        public List<EventLogHelper> evLog { get; set; }
        public string App { get; set; }
        public string ConnStr { get; set; }
        public string client_id { get; set; }
        public string client_secret { get; set; }
        #endregion

        public Redcart()
        {
            evLog = new List<EventLogHelper>();
        }

        #region Publiczne

        /// <summary>
        /// Returns true when the image is already in the gallery or the add call reports a count
        /// above zero. Any other result, or an exception inside the try blocks, returns false.
        /// </summary>
        public bool Send()
        {
            bool retVal = false;
            objekty.webserwis rest = new objekty.webserwis();
            System.Collections.Hashtable parametry = new System.Collections.Hashtable();
            parametry.Add("products_id", atrybuty.po_Produkt);
            // The file name is a hash of the base64 data joined with the product id, plus ".jpg".
            // The same picture for the same product gives the same name, which lets the select
            // below spot an earlier upload.
            parametry.Add("image", string.Format("{0}.jpg", objekty.AB.plik.HashString(atrybuty.base64 + atrybuty.po_Produkt)));
            string parametr = string.Empty;
            // The parameter order follows Hashtable enumeration, not the order of the Add calls.
            // The values in this select are not URL-encoded, unlike the ones in the add request
            // below.
            foreach (DictionaryEntry item in parametry)
            {
                parametr += string.Format("&parameters[0][{0}]={1}", item.Key, item.Value);
            }
            string dane = string.Format("key={0}&viewType=json&module=gallery&method=select{1}", url, parametr);
            string response = string.Empty;
            response = rest.POST(@"https://api2.redcart.pl", dane);
            ERP.web.licznikOperacji.Dodaj();
            JavaScriptSerializer js = new JavaScriptSerializer();
            js.RegisterConverters(new[] { new DynamicJsonConverter() });
            // The response is parsed before the try, so a reply that cannot be deserialized is not
            // caught by the handlers in this method.
            dynamic odpowiedz = js.Deserialize(response, typeof(object));
            try
            {
                Int32 iloscProduktow = 0;
                Int32.TryParse((odpowiedz["count"]).ToString(), out iloscProduktow);
                // A count of 1 or more means a gallery entry with this product id and image name
                // already exists, so nothing is uploaded.
                if (iloscProduktow > 0)
                {
                    retVal = true;
                } else
                {
                    System.Collections.Hashtable parametry2 = new System.Collections.Hashtable();
                    parametry2.Add("products_id", atrybuty.po_Produkt);
                    parametry2.Add("image_ext", "jpg");
                    parametry2.Add("image_data", atrybuty.base64);
                    // A main image gets ordering "0" and any other image gets "1".
                    parametry2.Add("ordering", atrybuty.glowne ? "0" : "1");
                    parametr = string.Empty;
                    foreach (DictionaryEntry item in parametry2)
                    {
                        // The values are URL-encoded here because the base64 data can contain '+',
                        // '/' and '=', which would otherwise corrupt the form body.
                        parametr += string.Format("&parameters[0][{0}]={1}", item.Key, HttpUtility.UrlEncode(item.Value.ToString()));
                    }
                    dane = string.Format("key={0}&viewType=json&module=gallery&method=add{1}", url, parametr);
                    response = rest.POST(@"https://api2.redcart.pl", dane);
                    ERP.web.licznikOperacji.Dodaj();
                    // An empty reply is retried once with the same body. A second empty reply
                    // reaches the parser unchanged.
                    if (string.IsNullOrEmpty(response))
                    {
                        response = rest.POST(@"https://api2.redcart.pl", dane);
                        ERP.web.licznikOperacji.Dodaj();
                    }

                    js = new JavaScriptSerializer();
                    js.RegisterConverters(new[] { new DynamicJsonConverter() });
                    odpowiedz = js.Deserialize(response, typeof(object));
                    try
                    {
                        iloscProduktow = 0;
                        Int32.TryParse((odpowiedz["count"]).ToString(), out iloscProduktow);
                        if (iloscProduktow > 0)
                        {
                            retVal = true;
                        } else
                        {
                            retVal = false;
                        }
                    }
                    catch (Exception ex)
                    {
                        // The error text goes to the image's odebrane object instead of being
                        // thrown, and the outer catch does the same.
                        atrybuty.odebrane.errMsg = ex.Message;
                        retVal = false;
                    }
                }

            }
            catch (Exception ex)
            {
                retVal = false;
                atrybuty.odebrane.errMsg = ex.Message;
            }

            return retVal;
        }

        public void SendCollectedImages()
        {
        }
        // Tworzy tabelę z informacjami o produktach
        public DataTable Pobierz(DataTable dtProdukty, string szukajNazwa, Eksport.Interface.Produkt.czegoSzukac szukajCo, bool NowyAlgorytm)
        {
            // Rows are added to this table with the columns symbol, Produkt, Sciezka and Domyslne.
            DataTable dbProd = pomoc.dtZdjecia();
            #region Zmienne

            bool maMore = true;
            int i = 0;
            // This map records which product ids have already produced a row in the second loop,
            // so that only the first image of each product is marked as default.
            Dictionary<string, string> slownikProduktZdj = new Dictionary<string, string>();
            // This map goes from products_id to a symbol. The first loop fills it and the second
            // loop reads it.
            Dictionary<string, string> slownikFkProdukt = new Dictionary<string, string>();
            #endregion

            objekty.webserwis rest = new objekty.webserwis();
            while (maMore)
            {
                #region Pobierz 100
                string parametr = string.Empty;
                // Without a search name, the whole product list is paged.
                if (szukajNazwa != string.Empty)
                {
                    System.Collections.Hashtable parametry = new System.Collections.Hashtable();
                    // A search by symbol goes by products_model. Every other choice searches
                    // by products_name.
                    if (szukajCo == Eksport.Interface.Produkt.czegoSzukac.symbol)
                    {
                        parametry.Add("products_model", szukajNazwa);
                    }
                    else
                    {
                        parametry.Add("products_name", szukajNazwa);
                    }
                    foreach (DictionaryEntry item in parametry)
                    {
                        parametr += string.Format("&parameters[0][{0}]={1}", item.Key, item.Value);
                    }
                }
                // Each page asks for up to 100 products starting at offset i. The parameter list
                // is slot {2} and the offset is slot {1}.
                string dane = string.Format("key={0}&viewType=json&module=products&method=select{2}&options[offset]={1}&options[limit]=100", url, i, parametr);
                string response = string.Empty;
                response = rest.POST(@"https://api2.redcart.pl", dane);
                ERP.web.licznikOperacji.Dodaj();
                JavaScriptSerializer js = new JavaScriptSerializer();
                js.RegisterConverters(new[] { new DynamicJsonConverter() });
                dynamic odpowiedz = js.Deserialize(response, typeof(object));
                #endregion

                //Lista produktów
                try
                {
                    Int32 iloscProduktow = 0;
                    // Setting maMore to false before reading the count stops the loop if the count
                    // itself cannot be read.
                    maMore = false;
                    Int32.TryParse((odpowiedz["count"]).ToString(), out iloscProduktow);
                    // Only a full page of 100 makes the loop ask for more. For example, counts of
                    // 100 then 37 fetch offsets 0 and 100 and then stop.
                    maMore = iloscProduktow >= 100;
                    for (int a = 0; iloscProduktow > a; a++)
                    {
                        if (atrybuty.SymbolFK)
                        {
                            // With SymbolFK set, the symbol is fk_symbol; otherwise it is
                            // products_model. A products_id seen twice makes Add throw, which
                            // sends control to the catch and ends that page.
                            slownikFkProdukt.Add((odpowiedz["products"])[a]["products_id"].ToString(), (odpowiedz["products"])[a]["fk_symbol"].ToString());
                        }
                        else
                        {
                            slownikFkProdukt.Add((odpowiedz["products"])[a]["products_id"].ToString(), (odpowiedz["products"])[a]["products_model"].ToString());
                        }
                    }

                }
                catch (Exception ex)
                {
                    // Errors are logged, not thrown. i still advances, so a page that fails after
                    // its count is read is skipped and the paging goes on.
                    evLog.Add(new EventLogHelper()
                    {
                        ErrMsg = "Błąd przy pobierania zdjęć. Opis" + ex.Message,
                        ShopId = IdUstawienia,
                        StackTrace = ex.StackTrace,
                        Type = EventType.Error
                    });
                }
                i += 100;
            }

            // The second pass starts again at offset 0 and uses the same rule of continuing while
            // a page is full.
            maMore = true;
            i = 0;
            #region Pobierz produkty i zdjęcia
            while (maMore)
            {
                #region Pobierz 100
                string parametr = string.Empty;
                if (szukajNazwa != string.Empty)
                {
                    System.Collections.Hashtable parametry = new System.Collections.Hashtable();
                    parametry.Add("products_id", szukajNazwa);

                    // With a search name, one products_id parameter is added for each product
                    // found in the first pass, and every one uses index [0]. The search name is
                    // not sent itself.
                    foreach (string x in slownikFkProdukt.Keys)
                    {
                        foreach (DictionaryEntry item in parametry)
                        {
                            parametr += string.Format("&parameters[0][{0}]={1}", item.Key, x);
                        }
                    }
                }
                string dane = string.Format("key={0}&viewType=json&module=gallery&method=select{2}&options[offset]={1}&options[limit]=100", url, i, parametr);
                string response = string.Empty;
                response = rest.POST(@"https://api2.redcart.pl", dane);
                ERP.web.licznikOperacji.Dodaj();
                JavaScriptSerializer js = new JavaScriptSerializer();
                js.RegisterConverters(new[] { new DynamicJsonConverter() });
                dynamic odpowiedz = js.Deserialize(response, typeof(object));
                #endregion

                //Lista produktów
                try
                {
                    Int32 iloscProduktow = 0;
                    maMore = false;
                    Int32.TryParse((odpowiedz["count"]).ToString(), out iloscProduktow);
                    maMore = iloscProduktow >= 100;
                    //petla for
                    for (int a = 0; iloscProduktow > a; a++)
                    {
                        // symbol is a working variable here; it is overwritten by the lookup in
                        // slownikFkProdukt further down.
                        string symbolIdProduktu;
                        string symbol = string.Empty;
                        symbolIdProduktu = (odpowiedz["gallery"])[a]["products_id"].ToString();
                        Int32 idProduktu = 0;
                        // Produkt stays 0 when products_id is not a whole number.
                        Int32.TryParse(symbolIdProduktu, out idProduktu);
                        Boolean domyslnyPostac = false;

                        // The first gallery entry met for a product id is marked as default, and
                        // later ones are marked 0. Which one comes first depends on the order the
                        // API returns them in.
                        if (!slownikProduktZdj.TryGetValue(symbolIdProduktu, out symbol))
                        {
                            domyslnyPostac = true;
                            slownikProduktZdj.Add(symbolIdProduktu, (odpowiedz["gallery"])[a]["products_id"].ToString());
                        }
                        DataRow dr = dbProd.NewRow();
                        // When the id is not in the map from the first pass, TryGetValue sets
                        // symbol to null, and that null is written to the symbol column.
                        slownikFkProdukt.TryGetValue(((odpowiedz["gallery"])[a]["products_id"]).ToString(), out symbol);
                        dr["symbol"] = symbol;
                        dr["Produkt"] = idProduktu;
                        // Sciezka holds the image value from the gallery reply exactly as
                        // returned.
                        dr["Sciezka"] = ((odpowiedz["gallery"])[a]["image"]).ToString();
                        dr["Domyslne"] = domyslnyPostac ? "1" : "0";
                        dbProd.Rows.Add(dr);
                    }
                }
                catch (Exception ex)
                {
                    evLog.Add(new EventLogHelper()
                    {
                        ErrMsg = "Błąd przy pobierania zdjęć.Opis" + ex.Message,
                        ShopId = IdUstawienia,
                        StackTrace = ex.StackTrace,
                        Type = EventType.Error
                    });
                }
                // The offset moves forward even after an error, so one failed page does not stop
                // the paging.
                i += 100;
            }
            #endregion

            // The table can hold images from both passes' pages. It is empty when every request
            // failed or returned nothing.
            return dbProd;
        }

        public List<string> PobierzTylkoZdjecia()
        {
            List<string> zdjecia = new List<string>();

            return zdjecia;
        }

        public bool CheckImage()
        {
            return false;
        }
        #endregion
    }
}
