/*
 * Fetches the TelForceOne catalogue through the pl.telforceone.webapi service and reads it back.
 * online loads login, password and token from registry settings. GetCheck only logs in and out to
 * test them. GetFile logs in, picks the pl-PL language and PLN currency, collects categories,
 * device brands, the product list and category bindings, then requests product details in batches
 * to build a SchematyXML.emo.duzyXML.TelForceOneProdukty, written as JSON only if every step
 * succeeded. TFOConnector reads such JSON into the DuzyXML classes. Failures return false with the
 * reason in ErrMsg.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ixraLio.objekty.online.TelForceOne
{
    class TFOConnector
    {
        /// <summary>
        /// Reads the whole file into memory and deserializes it in one step; read or JSON errors
        /// are not caught here and reach the caller.
        /// </summary>
        public TelForceOne.DuzyXML.TelForceOneProdukty PrzetworzDuzyXML(String file)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<TelForceOne.DuzyXML.TelForceOneProdukty>(System.IO.File.ReadAllText(file));
        }
    }
    public class online
    {
        /// <summary>
        /// Holds the message of the last failure in GetCheck or GetFile. Neither method clears it,
        /// so it is meaningful only after a call returned false.
        /// </summary>
        private string errMsg;
        public string ErrMsg { get => errMsg; set => errMsg = value; }

        private string login = String.Empty;
        private string pwd = String.Empty;
        private string token = String.Empty;

        /// <summary>
        /// The three values are read with the same setting id and connection, and all three are
        /// sent together on every doLogin call.
        /// </summary>
        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            login = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "TelForceOneLogin", true, Conn);
            pwd = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "TelForceOnePwd", true, Conn);
            token = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "TelForceOneToken", true, Conn);
        }

        public bool GetCheck()
        {
            bool result = true;
            pl.telforceone.webapi.WebAPI api = null;
            pl.telforceone.webapi.resultDoLogin res = null;
            try
            {
                api = new pl.telforceone.webapi.WebAPI();
                api.Timeout = 10000;
                res = new pl.telforceone.webapi.resultDoLogin();
                res = api.doLogin(token, login, pwd, false);
                // Login counts as good only when ErrorCode, trimmed and lowercased, equals "ok"
                // and a session key came back. So " OK " passes, but "ok" with an empty key fails.
                // Any exception, including one from a null ErrorCode, lands in the catch and
                // becomes ErrMsg.
                if (res.ErrorCode.ToLower().Trim() != "ok" || String.IsNullOrEmpty(res.SessionKey))
                {
                    this.errMsg = res.ErrorMessage;
                    result = false;
                }
                else
                {
                    // Logout runs only when a session was opened.
                    api.doLogout(res.SessionKey);
                }
            }
            catch (Exception e)
            {
                this.errMsg = e.Message;
                result = false;
            }
            finally
            {
                api = null;
                res = null;
            }
            return result;
        }

        public bool GetFile(string _file)
        {
            bool result = true;
            pl.telforceone.webapi.WebAPI api = null;
            pl.telforceone.webapi.resultDoLogin res = null;
            try
            {
                api = new pl.telforceone.webapi.WebAPI();
                api.Timeout = 10000;
                res = new pl.telforceone.webapi.resultDoLogin();
                res = api.doLogin(token, login, pwd, true);
                if (res.ErrorCode.ToLower().Trim() != "ok" || String.IsNullOrEmpty(res.SessionKey))
                {
                    this.errMsg = res.ErrorMessage;
                    result = false;
                }
                // Everything below needs the session key, so it runs only after a good login.
                if (result)
                {
                    pl.telforceone.webapi.resultGetLanguages langRes = new pl.telforceone.webapi.resultGetLanguages();
                    String lang = String.Empty;
                    langRes = api.getLanguages(res.SessionKey);
                    // lang stays empty when the service lists no "pl-PL" entry, and that empty
                    // value is then passed to every later call that takes a language.
                    foreach (String l in langRes.Langs)
                    {
                        if (l.Trim() == "pl-PL") lang = l.Trim();
                    }

                    pl.telforceone.webapi.resultGetCurrencyList curRes = new pl.telforceone.webapi.resultGetCurrencyList();
                    String currency = String.Empty;
                    curRes = api.getCurrencyList(res.SessionKey);
                    // Matched case-insensitively against "pln", but the service's own spelling is
                    // kept, trimmed, for later calls; currency stays empty if nothing matches.
                    foreach (String c in curRes.Currency)
                    {
                        if (c.ToLower().Trim() == "pln") currency = c.Trim();
                    }

                    pl.telforceone.webapi.resultGetCategoryList catRes = new pl.telforceone.webapi.resultGetCategoryList();
                    catRes = api.getCategoryList(res.SessionKey, lang);

                    SchematyXML.emo.duzyXML.TelForceOneProdukty file = new SchematyXML.emo.duzyXML.TelForceOneProdukty();
                    foreach (pl.telforceone.webapi.rowCategoryList r in catRes.Cat)
                    {
                        SchematyXML.emo.duzyXML.kategoria kat = new SchematyXML.emo.duzyXML.kategoria();
                        // The category Ordinal is stored as Poziom and ParentId as Rodzic, all as
                        // strings.
                        kat.Id = r.Id.ToString(); kat.Nazwa = r.Name; kat.Rodzic = r.ParentId.ToString(); kat.Poziom = r.Ordinal.ToString();
                        file.Kategorie.Add(kat);
                    }

                    Dictionary<string, string> producenci = new Dictionary<string, string>();
                    string producent = string.Empty;
                    pl.telforceone.webapi.resultGetDeviceBrandList pRes = new pl.telforceone.webapi.resultGetDeviceBrandList();
                    pRes = api.getDeviceBrandList(res.SessionKey, 0, lang);
                    // A "Brak" producer is added first, so products with no known maker, which get
                    // "Brak" below, still match an entry.
                    SchematyXML.emo.duzyXML.producent prod = new SchematyXML.emo.duzyXML.producent();
                    prod.Id = "Brak"; prod.Nazwa = "Brak";
                    file.Producenci.Add(prod);
                    producenci.Add("Brak", "Brak");
                    foreach (pl.telforceone.webapi.rowDeviceBrandList r in pRes.Brands)
                    {
                        producent = string.Empty;
                        prod = new SchematyXML.emo.duzyXML.producent();
                        prod.Id = r.Id.ToString(); prod.Nazwa = r.Name;
                        file.Producenci.Add(prod);
                        // file.Producenci gets every brand row, but the producenci dictionary
                        // keeps each name only once. Products later add a producer only when their
                        // name is not yet a key.
                        if (!producenci.TryGetValue(r.Name, out producent)) producenci.Add(r.Name, r.Name);
                    }

                    pl.telforceone.webapi.resultGetProductList prodRes = new pl.telforceone.webapi.resultGetProductList();
                    // The timeout is raised before the long list and detail calls and stays raised
                    // for the rest of GetFile.
                    api.Timeout = 9999999;
                    prodRes = api.getProductList(res.SessionKey, lang, currency, 0);

                    pl.telforceone.webapi.resultGetCategoryProductBindings catBind = new pl.telforceone.webapi.resultGetCategoryProductBindings();
                    catBind = api.getCategoryProductBindings(res.SessionKey, 0);


                    // Product ids are joined with ";" and sent to getProductInfo whenever v is a
                    // multiple of 500 or the last id is reached. With 1200 products the batches
                    // hold 1 id (v = 0), 500 (v = 1–500), 500 (v = 501–1000) and 199 (v =
                    // 1001–1199). With no products the loop is skipped and the file holds only
                    // categories and producers.
                    int size = prodRes.Products.Count();
                    var idsStr = String.Empty;
                    // ex ends the loop both after the last item and after an error in a batch.
                    bool ex = size == 0;
                    for (int v = 0; !ex; v++)
                    {
                        try
                        {
                            if (v > 0) idsStr += ";";
                            // Set before the flush check so that the last, partial batch is sent.
                            if (v + 1 == size) ex = true; // last item
                            idsStr += prodRes.Products[v].Id.ToString();

                            if (v % 500 == 0 || ex)
                            {
                                pl.telforceone.webapi.resultGetProductInfo prodInfo = new pl.telforceone.webapi.resultGetProductInfo();
                                pl.telforceone.webapi.rowProductInfo[] prods = api.getProductInfo(res.SessionKey, lang, currency, idsStr).Products;

                                foreach (pl.telforceone.webapi.rowProductInfo item in prods)
                                {
                                    producent = string.Empty;
                                    SchematyXML.emo.duzyXML.TelForceOneProduct p = new SchematyXML.emo.duzyXML.TelForceOneProduct();
                                    SchematyXML.emo.duzyXML.produktKategoria kategoria = new SchematyXML.emo.duzyXML.produktKategoria();
                                    p.Id = item.Id.ToString();
                                    p.Nazwa = item.Name;
                                    p.Kod = item.Code;
                                    p.Opis = item.Description;
                                    p.EAN = item.EANCode;
                                    // The producer comes from the first compatibility entry's
                                    // BrandName when that is not empty. Otherwise it comes from
                                    // the value of the first attribute named "producent", in any
                                    // letter case. The next line turns a still-empty value into
                                    // "Brak".
                                    p.Producent = !String.IsNullOrEmpty(item.Compatibility.Select(delegate (pl.telforceone.webapi.rowProductCompatibility r) { return r.BrandName; }).FirstOrDefault()) ? item.Compatibility.Select(delegate (pl.telforceone.webapi.rowProductCompatibility r) { return r.BrandName; }).FirstOrDefault() : item.Attr.Where(r => r.Name.ToLower() == "producent").Select(r => r.Value).FirstOrDefault();
                                    p.Producent = string.IsNullOrWhiteSpace(p.Producent) ? "Brak" : p.Producent;
                                    // A name not seen before, e.g. one taken from an attribute, is
                                    // added with the name as both Id and Nazwa, so every product's
                                    // producer has an entry.
                                    if (!producenci.TryGetValue(p.Producent, out producent))
                                    {
                                        prod = new SchematyXML.emo.duzyXML.producent();
                                        prod.Id = p.Producent; prod.Nazwa = p.Producent;
                                        file.Producenci.Add(prod);
                                        producenci.Add(p.Producent, p.Producent);
                                    }
                                    p.Vat = item.VatRate.ToString();
                                    p.Cena = item.PriceNett.ToString();

                                    // Categories come from the bindings fetched once before the
                                    // loop, filtered by product id for each product.
                                    foreach (var id in catBind.Bind.Where(r => r.ProductId == item.Id).Select(n => n.CategoryId).ToList())
                                    {
                                        p.Kategorie.Add(id);
                                    }

                                    // The status text is compared in lower case; any status not
                                    // listed here gives a quantity of 0.
                                    if (item.StockStatus.ToLower() == "unavailable") { p.Ilosc = "0"; }
                                    else if (item.StockStatus.ToLower() == "productisending") { p.Ilosc = "1"; }
                                    else if (item.StockStatus.ToLower() == "available") { p.Ilosc = "10"; }
                                    else if (item.StockStatus.ToLower() == "alot") { p.Ilosc = "50"; }
                                    else { p.Ilosc = "0"; }

                                    foreach (pl.telforceone.webapi.rowProductAttr a in item.Attr)
                                    {
                                        SchematyXML.emo.duzyXML.atrybut attr = new SchematyXML.emo.duzyXML.atrybut();
                                        attr.Nazwa = a.Name;
                                        attr.Wartosc = a.Value;
                                        p.Atrybuty.Add(attr);
                                    }
                                    if (item.Compatibility.Count() > 0)
                                    {
                                        var detailResults = item.Compatibility.Select(a => new SchematyXML.emo.duzyXML.Compatibility
                                        {
                                            BrandId = a.BrandId,
                                            BrandName = a.BrandName,
                                            ModelId = a.ModelId,
                                            ModelName = a.ModelName,
                                            TypeId = a.TypeId,
                                            TypeName = a.TypeName
                                        }).ToList();
                                    }

                                    // Only the first image URL is marked as the default ("1");
                                    // later ones get "0".
                                    var isCover = true;
                                    foreach (String img in item.ImgURL)
                                    {
                                        SchematyXML.emo.duzyXML.zdjecie z = new SchematyXML.emo.duzyXML.zdjecie();
                                        z.Domyslne = isCover ? "1" : "0";
                                        z.Url = img;
                                        isCover = false;
                                        p.Zdjecia.Add(z);
                                    }

                                    file.Produkt.Add(p);
                                }
                                // Cleared so that the next batch starts with new ids only.
                                idsStr = string.Empty;
                            }
                        }
                        catch (Exception e_)
                        {
                            // An error in one batch is recorded and ends the loop, so no file is
                            // written and GetFile returns false.
                            this.errMsg = e_.Message;
                            result = false;
                            ex = true;
                        }
                    }

                    // The JSON text is built in every case. The session is logged out here even
                    // after a batch error, because that error is caught inside the loop.
                    var res2 = Newtonsoft.Json.JsonConvert.SerializeObject(file);
                    if (result) System.IO.File.WriteAllText(_file, res2);
                    api.doLogout(res.SessionKey);

                }
            }
            catch (Exception e)
            {
                // Catches failures outside the batch loop, e.g. in doLogin or in the list calls.
                this.errMsg = e.Message;
                result = false;
            }
            finally
            {
                api = null;
                res = null;
            }
            return result;
        }
    }
}
